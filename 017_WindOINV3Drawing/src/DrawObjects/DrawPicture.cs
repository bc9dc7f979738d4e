using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Draw Picture On Screen
    /// </summary>
    public class DrawPicture : DrawShape
    {
        //Picture Component object for current drawing object
        private PictureComponent pictureComponent;

        //To Store Showing Picture Name
        private Rectangle pictureNameRect;

        //File type of the picture being drawn
        private ePictureFileType pictureFileType;

        /// <summary>
        /// Constructor for Draw Picture
        /// </summary>
        public DrawPicture(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName)
        {

        }

        /// <summary>
        /// This function is used to paint over the drawing pictures
        /// </summary>
        /// <param name="graphics">Graphics in which the Drawing Is Happening</param>
        /// <param name="isConnectionPointCorrect"></param>
        /// <param name="layer"></param>
        /// <param name="isDrawingOnNMF"></param>
        public override void Paint(System.Drawing.Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            // Fix the page unit and scale first, so every coordinate below is in unzoomed pixels
            // and GDI+ applies the panel zoom.
            graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
            graphics.PageScale = DrawingSite.ScaleZoom;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            // Nearest-neighbour sampling keeps scaled bitmap pixels hard-edged instead of blurred.
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.pictureComponent = (PictureComponent)this.datacomponent;

            // While the front layer is not selected, reference-layer pictures are neither drawn
            // nor selectable, so selection is cleared before returning.
            if (this.DrawingSite.DrawObject.raccdc != null && !this.DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && this.pictureComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER)
            {
                this.IsSelected = false;
                return;
            }

            // A picture ID of zero means no picture is assigned; only the part-library object name
            // is drawn then.
            if (this.pictureComponent.PDBitmapCDC.PictureID != 0)
            {
                // Clamp the selection to at least 1x1 so the renderer is never asked for a zero or
                // negative size.
                this.SelectionRectangle.Width = (this.SelectionRectangle.Width < 1) ? 1 : this.SelectionRectangle.Width;
                this.SelectionRectangle.Height = (this.SelectionRectangle.Height < 1) ? 1 : this.SelectionRectangle.Height;
                
                // Part-library panels skip registering the picture with the picture manager and
                // skip the name label.
                if (!this.DrawingSite.IsPartLibScreenPanel)
                {
                    this.CheckAndAddPicturesToPictureManager(this.pictureComponent.PDBitmapCDC, eImage.E_OFF_IMAGE, ePictureFileType.E_BMP);
                }

                // Raster pictures are rendered one pixel wider and taller to cover the right and
                // bottom edge; SVG is drawn at the exact size. Example: a 40x30 BMP renders at
                // 41x31.
                int extraPixel = (this.pictureFileType == ePictureFileType.E_WMF) ? 0 : 1;
                Rectangle renderRect = new Rectangle(this.SelectionRectangle.X, this.SelectionRectangle.Y, this.SelectionRectangle.Width + extraPixel, this.SelectionRectangle.Height + extraPixel);
                // The ID is narrowed to ushort, so the picture manager only addresses IDs in
                // 0..65535.
                PictureManager.PictureManager.Default.RenderPictureImage(graphics, (ushort)(this.pictureComponent.PDBitmapCDC.PictureID), renderRect.Width, renderRect.Height, renderRect, this.DrawingSite.GridRect, this.DrawingSite.IsPartLibScreenPanel);
                if (!this.DrawingSite.IsPartLibScreenPanel)
                {
                    this.ShowPictureName(graphics, this.pictureComponent.PDBitmapCDC.PictureName);
                }

                // Copy the current coordinates back into the stored picture data so saved
                // positions follow the drawn ones.
                this.pictureComponent.PDBitmapCDC.ptStart = StartCoordinate;
                this.pictureComponent.PDBitmapCDC.ptEnd = EndCoordinate;
                
            }
            this.ShowObjectNameInPartLib(graphics, 2);
        }

        /// <summary>
        /// Process Resize
        /// </summary>
        /// <param name="endpt"></param>
        /// <param name="refpoint"></param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            base.ProcessResize(endpt, refpoint);
            // Mark the picture data modified so the resize is persisted.
            this.pictureComponent.PDBitmapCDC.Is_Modified = true;
        }
        /// <summary>
        /// This function is used to resize the drawing pictures
        /// </summary>
        /// <param name="endPoint">end point</param>
        public override void ResizeEntity(Point endPoint)
        {
            // Refresh the cached component before resizing, since it is otherwise only set during
            // Paint.
            this.pictureComponent = (PictureComponent)this.datacomponent;
            base.ResizeEntity(endPoint);
        }

        /// <summary>
        /// This function is used to draw picture name
        /// </summary>
        /// <param name="graphics">Graphics In Which Drawing Is Happening</param>
        /// <param name="pictureName">Picture Name</param>
        public void ShowPictureName(Graphics graphics, string pictureName)
        {
            try
            {
                RACCDC raccdc = this.DrawingSite.DrawObject.raccdc;
                this.pictureNameRect = new Rectangle();
                // The label is drawn only when part names are shown; otherwise the name rectangle
                // stays empty.
                if (raccdc.ShowPartName)
                {
                    // The label font is 7 points scaled by the zoom, and the black box is sized to
                    // the measured text at the selection's top-left corner.
                    using (Font nameFont = new Font(ConfigurationDataBase.Default.FontNameForShowHide, 7f * this.DrawingSite.ScaleZoom))
                    using (SolidBrush backBrush = new SolidBrush(Color.Black))
                    {
                        this.pictureNameRect = new Rectangle(new Point(this.SelectionRectangle.Left, this.SelectionRectangle.Top), Size.Ceiling(graphics.MeasureString(pictureName, nameFont)));
                        graphics.FillRectangle(backBrush, this.pictureNameRect);
                        graphics.DrawString(pictureName.ToString(), nameFont, this.SolidBrush, this.pictureNameRect);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Checks if Picture Exists in the picture manager, if not then creates it there
        /// </summary>
        ///<para>add the pictures to the picture manager if it does not exixt in the manager</para>
        /// <param name="pDBitmapCDC"></param>
        /// <param name="image"></param>
        /// <param name="fileType"></param>
        protected override void CheckAndAddPicturesToPictureManager(PDBitmapCDC pDBitmapCDC, eImage image, ePictureFileType fileType)
        {
            // An unknown ID is created from the stored name and path and keeps the file type
            // passed in; a known ID takes its name and file type from the manager, overwriting the
            // stored name.
            if (!PictureManager.PictureManager.Default.IsPictureExists((ushort)pDBitmapCDC.PictureID))
            {
                this.pictureFileType = fileType;
                PictureManager.PictureManager.Default.CreatePictureCDCUsingPictureNameAndPictureID((ushort)pDBitmapCDC.PictureID, pDBitmapCDC.PictureName, pDBitmapCDC.OffPictureLibPath, (PartLabelCDC)null, pDBitmapCDC);
            }
            else
            {
                pDBitmapCDC.PictureName = PictureManager.PictureManager.Default.GetPictureNameFromPictureID((int)pDBitmapCDC.PictureID);
                this.pictureFileType = PictureManager.PictureManager.Default.PictureBrowserCDC.PicNameToPicture[pDBitmapCDC.PictureName].PictureFileType;
            }
        }
    }
}
