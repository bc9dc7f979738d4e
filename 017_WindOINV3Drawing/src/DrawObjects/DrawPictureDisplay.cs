/*
 * Draws a picture display part, which shows one picture from a list of picture IDs chosen by the
 * part's ChangeState. Each paint first makes sure the parallel name and library lists exist and
 * agree with the picture manager. It then hides the part if layer selection or display authority
 * forbid it, widens flat shapes to at least two pixels, and renders the chosen picture or a ghost
 * shape. The isFirstRefresh flag forces a full picture check on the first visible paint and again
 * after each hidden one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.PictureManager;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawPictureDisplay : DrawPartObject
    {
        #region Variables
        private const int ZERO = 0;
        private const int ONE = 1;
        private const int TWO = 2;

        /// <summary>
        /// Set by Paint and ResizeEntity. ProcessResize and
        /// InitializePictureNameListFromPictureIdList read it, so one of those must run first.
        /// </summary>
        PartObjectComponent pictureDisplayComponent = null;
        /// <summary>
        /// True until a paint completes, and set back to true whenever the part is hidden, so the
        /// next visible paint checks every picture again.
        /// </summary>
        private bool isFirstRefresh = true;
        #endregion

        #region Constructor
        public DrawPictureDisplay(Point @from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(@from, to, site, ComponentTypeName)
        {
        }
        #endregion

        #region Properties
        #endregion

        public override void ProcessResize(Point endpt, Point refpoint)
        {
            var pictureDisplayCDC = (PartLabelCDC)pictureDisplayComponent.partDataCDC;
            Size Minsize = new Size(2, 2);
            // Keeps the picture at least 2 by 2 pixels while resizing.
            ResizeRectangle(endpt, refpoint, Minsize);
        }

        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            pictureDisplayComponent = (PartObjectComponent)datacomponent;
            PictureDisplayCDC pictureDisplayCDC = pictureDisplayComponent.partDataCDC as PictureDisplayCDC;
            
            if (pictureDisplayCDC.SettingsPictureNameList.Count == ZERO)
            {  //Loading from version 2
                // An empty name list is rebuilt from the ID list, so that later code can index
                // names and libraries by the same position as IDs.
                InitializePictureNameListFromPictureIdList();
            }

            if (!DrawingSite.IsPartLibScreenPanel)
            {
                CheckAndAddPicturesToPictureManager(pictureDisplayCDC);
            }

            // Return if draw from other instance is not allowed.
            if (DrawingSite.DrawObject.raccdc != null && !(DrawingSite.DrawObject.raccdc.IsFrontLayerSelected) && pictureDisplayComponent.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ||
                (!DrawingSite.IsPartLibScreenPanel && Helper.GetDisplayAuthorityForComponant(pictureDisplayCDC.DisplaySecurity) == false))
            {
                // Deselects the hidden part and resets isFirstRefresh so the pictures are checked
                // again once it becomes visible.
                this.IsSelected = false;
                this.isFirstRefresh = true;
                return;
            }

            #region Graphics settings
            graphics.PageUnit = GraphicsUnit.Pixel;
            graphics.PageScale = DrawingSite.ScaleZoom;
            graphics.SmoothingMode = SmoothingMode.None;
            #endregion

            #region Update cdc
            objRACCDC = DrawingSite.DrawObject.raccdc;
            DefaultFont = DrawingSite.font;
            pictureDisplayCDC.ptStart = StartCoordinate;
            pictureDisplayCDC.ptEnd = EndCoordinate;
            // need at least two to be visible on screen when it goes to refresh eg ..flat objects 
            bool drawDefault = false;

            // A zero-height or zero-width shape is forced to two pixels in that direction. For
            // example, with start (10,5), end (40,5) and a selection width of 31, ptEnd becomes
            // (40,6).
            if (this.StartCoordinate.Y == this.EndCoordinate.Y)
            {
                this.SelectionRectangle.Height = TWO;
                drawDefault = true;
            }
            if (this.StartCoordinate.X == this.EndCoordinate.X)
            {
                this.SelectionRectangle.Width = TWO;
                drawDefault = true;
            }
            if (drawDefault)
            {
                UpdateEndCoordinate(pictureDisplayCDC);
            }
            #endregion

            #region Paint
            // Shows a ghost shape when the list is empty or holds only zero IDs, unless preview
            // mode is on.
            if (pictureDisplayCDC.SettingsPictureIDList.Count > ZERO)
            {
                if ((from picID in pictureDisplayCDC.SettingsPictureIDList where picID != ZERO select picID).Any())
                {
                    // ChangeState picks which picture to show. An index at or past the list's end
                    // draws nothing here.
                    int index = pictureDisplayCDC.ChangeState;
                    if (!(pictureDisplayCDC.SettingsPictureIDList.Count <= index))
                    {
                        // A zero ID at the chosen index means no picture is set for that state.
                        if (pictureDisplayCDC.SettingsPictureIDList[index] == ZERO && !this.PreviewMode)
                        {
                            DrawGhostShape(graphics);
                        }
                        else
                        {

                            // The render area is one pixel wider and taller than the selection
                            // rectangle.
                            Rectangle rect = new Rectangle(this.SelectionRectangle.X, this.SelectionRectangle.Y, (this.SelectionRectangle.Width + 1),
                                (this.SelectionRectangle.Height + 1));

                            PictureManager.PictureManager.Default.RenderPictureImage(graphics,
                                pictureDisplayCDC.SettingsPictureIDList[index], rect.Width, rect.Height, rect,
                                DrawingSite.GridRect, DrawingSite.IsPartLibScreenPanel);
                        }
                    }
                }
                else if (!PreviewMode)
                {
                    // Displaying ghost shape of picture component if its has no image set.
                    DrawGhostShape(graphics);
                }
            }
            else if (!PreviewMode)
            {
                // Displaying ghost shape of picture component if its has no image set.
                DrawGhostShape(graphics);
            }

            ShowInfo(graphics, pictureDisplayCDC, pictureDisplayCDC.TriggerDevice, true, true, true);
            // Only a completed, visible paint clears the first-refresh flag.
            this.isFirstRefresh = false;
            #endregion
        }

        /// <summary>
        /// Checks the pictures only when the picture manager reports a change or this is the first
        /// visible paint. The image argument is not read, and the given file type is returned
        /// unchanged.
        /// </summary>
        protected override ePictureFileType CheckAndAddPicturesToPictureManager(PartLabelCDC partLabelCDC, eImage image = eImage.ESettings, ePictureFileType pictureFileType = ePictureFileType.E_PNG)
        {
            var selectedPictureFileType = pictureFileType;
            bool checkPicturesCached = (PictureManager.PictureManager.Default.IsModifiedForPictureDisplay) || isFirstRefresh;
            if (checkPicturesCached)
            {
                var displayCdc = (PictureDisplayCDC)partLabelCDC;
                for (var counter = 0; counter < displayCdc.SettingsPictureIDList.Count; counter++)
                {
                    #region PictureDisplay Check conditions
                    // Zero IDs mark empty slots and are skipped. The name and library lists are
                    // indexed by the same counter, so they must be at least as long as the ID
                    // list.
                    if (displayCdc.SettingsPictureIDList[counter] != ZERO)
                    {
                        //Reload the picture to the resource manager if the ID used by the current pid file is missing (EG. when entered as blank in the database)
                        //This will help to maintain picture ID relationship with the pid file.
                        if (!PictureManager.PictureManager.Default.IsPictureExists(displayCdc.SettingsPictureIDList[counter]) && !string.IsNullOrEmpty(displayCdc.SettingsPictureNameList[counter]))
                        {
                            // If the manager lacks this ID but a name was stored, the picture
                            // entry is recreated from the stored name, ID and library.
                            PictureManager.PictureManager.Default.CreatePictureCDCUsingPictureNameAndPictureID(displayCdc.SettingsPictureIDList[counter], displayCdc.SettingsPictureNameList[counter],
                                                                                                                    displayCdc.SettingsPictureLibList[counter], displayCdc, null);
                        }
                        else
                        {
                            // Otherwise the stored name and library are refreshed from the
                            // manager, so renamed pictures stay in step.
                            displayCdc.SettingsPictureNameList[counter] = PictureManager.PictureManager.Default.GetPictureNameFromPictureID(displayCdc.SettingsPictureIDList[counter]);
                            displayCdc.SettingsPictureLibList[counter] = PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId(displayCdc.SettingsPictureIDList[counter]);
                        }
                    }
                    #endregion
                }
            }
            return selectedPictureFileType;
        }
        /// <summary>
        /// Rebuilds both lists with exactly one entry per ID, keeping all three lists
        /// index-aligned. Zero IDs get empty strings.
        /// </summary>
        public void InitializePictureNameListFromPictureIdList()
        {
            var settingsCDC = pictureDisplayComponent.partDataCDC as PictureDisplayCDC;
            settingsCDC.SettingsPictureNameList.Clear();
            settingsCDC.SettingsPictureLibList.Clear();
            for (var counter = 0; counter < settingsCDC.SettingsPictureIDList.Count; counter++)
            {
                if (settingsCDC.SettingsPictureIDList[counter] != ZERO)
                {
                    if (!DrawingSite.IsPartLibScreenPanel)
                    {
                        settingsCDC.SettingsPictureNameList.Add(PictureManager.PictureManager.Default.GetPictureNameFromPictureID(settingsCDC.SettingsPictureIDList[counter]));
                        settingsCDC.SettingsPictureLibList.Add(PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId(settingsCDC.SettingsPictureIDList[counter]));
                    }
                    else
                    {
                        // The part library panel looks up names and libraries through part-library
                        // picture data instead of the general manager lookups.
                        var partLibPictureCDC = PictureManager.PictureManager.Default.ToGetPartLibPictureCDC(settingsCDC.SettingsPictureIDList[counter]);
                        settingsCDC.SettingsPictureNameList.Add(partLibPictureCDC.PictureName);
                        settingsCDC.SettingsPictureLibList.Add(partLibPictureCDC.LibraryName);
                    }
                }
                else
                {
                    settingsCDC.SettingsPictureNameList.Add(string.Empty);
                    settingsCDC.SettingsPictureLibList.Add(string.Empty);
                }
            }
        }

        /// <summary>
        /// Derives the end point as start plus size minus one. It then syncs EndCoordinate and
        /// resets the connection points to the new bounds.
        /// </summary>
        private void UpdateEndCoordinate(PictureDisplayCDC pictureDisplayCDC)
        {
            pictureDisplayCDC.ptEnd = new Point(this.StartCoordinate.X + this.SelectionRectangle.Width - ONE,
                this.StartCoordinate.Y + this.SelectionRectangle.Height - ONE);
            this.EndCoordinate = pictureDisplayCDC.ptEnd;
            ResetConnectionPoints();
        }

        /// <summary>
        /// Resizing picture entity based on the resizing parameter
        /// </summary>
        /// <param name="endPoint"> Resizing end point </param>
        public override void ResizeEntity(Point endPoint)
        {
            // Refreshes the cached component before delegating, so later ProcessResize calls see
            // current data.
            pictureDisplayComponent = (PartObjectComponent)datacomponent;
            var pictureDisplayCDC = (PartLabelCDC)pictureDisplayComponent.partDataCDC;
            ResizeEntity(endPoint, pictureDisplayCDC);
        }
    }
}
