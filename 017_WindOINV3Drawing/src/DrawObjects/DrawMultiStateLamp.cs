namespace WindOINV3.Drawing.DrawObjects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;


    using System.Windows.Forms;
    using WindOINV3.Global;
    using WindOINV3.CDC;
    using WindOINV3.FontManager;
    using WindOINV3.FontManager.Fonts;
    using WindOINV3.Data;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.RepManager;
    using WindOINV3.ProjectDB;
    using WindOINV3.PictureManager;
    using WindOINV3.Common;
    using WindOINV3.Common.CommonInterface;

    using System.Resources;

    /// <summary>
    /// Draws a multi-state lamp, loads the pictures for its states and lays out its multi-line
    /// state text.
    /// </summary>
    public class DrawMultiStateLamp : DrawPartObject
    {
        PartObjectComponent multiStateLampComponent;

        public DrawMultiStateLamp(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
           
        }

        /// <summary>
        /// This function process resizing of text out put
        /// </summary>
        /// <param name="endpt"></param>
        /// <param name="refpoint"></param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // multiStateLampComponent is set in Paint or ResizeEntity, so one of them has to run
            // before this.
            PartLabelCDC partLabelCDC = (PartLabelCDC)(multiStateLampComponent.partDataCDC);
            ProcessResize(endpt, refpoint, partLabelCDC);
        }


        /// <summary>
        /// This function draws the Multi state Lamp (MSL) on the Screen
        /// </summary>
        /// <param name="graphics">handle to the graphics</param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            multiStateLampComponent = (PartObjectComponent)datacomponent;
            MultiStateLampCDC multiStateLampCDC = (MultiStateLampCDC)(multiStateLampComponent.partDataCDC);

            // Same layer and security test as the button: && binds tighter than ||, so the
            // security part applies even when raccdc is null.
            if ((DrawingSite.DrawObject.raccdc != null) &&
                (!DrawingSite.DrawObject.raccdc.IsFrontLayerSelected &&
                    multiStateLampComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER) ||
                (!DrawingSite.IsPartLibScreenPanel &&
                 !Helper.GetDisplayAuthorityForComponant(multiStateLampCDC.DisplaySecurity)))
            {
                IsSelected = false;
                return;
            }

            // Draw the MSL only if it has no negative change state
            if ((multiStateLampCDC.ChangeState + 2) <= multiStateLampCDC.StateDataArray.Count)
            {
                // The lamp is drawn only when ChangeState + 2 is no more than the number of
                // states; with 3 states, ChangeState may be at most 1.
                base.Paint(graphics, multiStateLampCDC);
                if (multiStateLampCDC.ImageType == eImageType.Bitmap && !DrawingSite.IsPartLibScreenPanel)
                {
                    // State pictures are registered only for bitmap lamps outside the part-library
                    // panel.
                    this.CheckAndAddPicturesToPictureManager(multiStateLampCDC);
                }
            }
            else if (!this.PreviewMode)
            {
                // An out-of-range state shows as a ghost outline in the editor but as nothing in
                // preview.
                this.DrawGhostShape(graphics);
            }

            // The trigger device label is drawn in every case, even when the lamp body was
            // skipped.
            this.ShowInfo(graphics, multiStateLampCDC, multiStateLampCDC.STriggerDeviceID);
        }



        /// <summary>
        /// This function resizes the lamp up to the given end point
        /// </summary>
        /// <param name="endPoint">new end point</param>
        public override void ResizeEntity(Point endPoint)
        {
            multiStateLampComponent = (PartObjectComponent)datacomponent;
            PartLabelCDC multiStateLampCDC = (PartLabelCDC)(multiStateLampComponent.partDataCDC);
            ResizeEntity(endPoint, multiStateLampCDC);
        }


        /// <summary>
        /// This function draws the text image for registration text
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="bitmapFontParam"></param>
        /// <param name="partLabelCDC"></param>
        /// <param name="SelectionRectangle"></param>
        protected override void DrawTextImageForRegistrationText(Graphics graphics, DrawBitmapFontStruct bitmapFontParam, PartLabelCDC partLabelCDC, Rectangle SelectionRectangle)
        {
            // Lines are stacked downward: each line starts at the previous Y plus the height it
            // reported back.
            int drawnLineHeight = 0; // Height of the line drawn last
            float textXpos = 0.0f;
            float textYpos = 0.0f;
            int textSizeX = 0; // Maximum horizontal size for all the lines in the text
            int textSizeY = 0; // total vertical Size for all the lines in the text

            List<List<Bitmap>> imgListByLine;
            bool isOutline = IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType));
            if (isOutline)
            {
                // Outline fonts are drawn at OutlineFontSize; bitmap fonts take their size from
                // bitmapFontParam.
                imgListByLine = WNV4OutlineFont.Default.GetOutlineImgList(bitmapFontParam.textToBeDrawn, partLabelCDC.OutlineFontSize, bitmapFontParam.fontIndex,
                                                                          bitmapFontParam.textColor);
            }
            else
            {
                imgListByLine = WNV3FontManager.GetBitmapList(bitmapFontParam);
            }
            if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                ((IGetTextSize)partLabelCDC).CalculateMultiStateTotalSizeByTextManager(DrawingSite.ScaleZoom, ref textSizeX, ref textSizeY, false);
            }
            else
            {
                ((IMultiStateTextSizeCalculation)partLabelCDC).CalculateMultiStateBitmapFontTotalSize(bitmapFontParam, ref textSizeX, ref textSizeY, partLabelCDC.OutlineFontSize, partLabelCDC.LineSpacing);
            }
            // get the longest line
            int longestLineIndex = 0;
            int longestLineStringIndex = 0;
            // The tallest glyph of the longest line sets the height used for every line in the
            // vertical layout.
            Helper.GetLongestLineInfo(imgListByLine, bitmapFontParam.fontIndex, bitmapFontParam.xMagnification, ref longestLineIndex, ref longestLineStringIndex, false);
            // A longest line with no glyphs gives height 0, so totalHeightSize is 0 as well.
            int heightOfLongestLine = imgListByLine[longestLineIndex].Count > 0 ? imgListByLine[longestLineIndex].Select(pic => pic.Height).Max() : 0;
            //calculate total height
            int totalHeightSize = imgListByLine.Count * heightOfLongestLine;

            if (isOutline)
            {
                // Line spacing is added only between outline lines: 3 lines of height 16 with
                // spacing 2 give 3*16 + 2*2 = 52.
                totalHeightSize += partLabelCDC.LineSpacing * (imgListByLine.Count - 1);
            }

            // No need to set the smoothingmode in the drawtextimage, instead it should be set once in here to avoid setting it again and again
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Each line is aligned on its own horizontally, while the vertical position is worked
            // out once for the block.
            for (int drawLineLoopIndex = 0; drawLineLoopIndex < imgListByLine.Count; drawLineLoopIndex++)
            {
                // Line width is width of one line which has more than one bitmap (ie more than one character is present)
                int sumLineWidth = 0;
                foreach (Bitmap bitmap in imgListByLine[drawLineLoopIndex])
                {
                    sumLineWidth = sumLineWidth + bitmap.Width;
                }

                // When the text size must be computed, all lines are aligned against the widest
                // size textSizeX, not against their own width.
                if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
                {
                    RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, textSizeX, SelectionRectangle, ref textXpos);
                }
                else
                {
                    RepresentationManager.Default.UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, sumLineWidth, SelectionRectangle, ref textXpos);
                }

                // Ypos will be calculated only for the top line. For other lines concept of multiline comes into play.
                // The top left corner of the image is used for drawing it as the drawimage draws from that point.
                if (drawLineLoopIndex == 0)
                {
                    // The top Y comes from the computed textSizeY or from totalHeightSize,
                    // matching the choice made for X.
                    if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
                    {
                        RepresentationManager.Default.UpdateDrawRegistrationTextYpos(partLabelCDC.TextAlignVertical, textSizeY, SelectionRectangle, ref textYpos);
                    }                    
                    else
                    {
                        RepresentationManager.Default.UpdateDrawRegistrationTextYpos(partLabelCDC.TextAlignVertical, totalHeightSize, SelectionRectangle, ref textYpos);
                    }
                }

                DrawTextImageByLine(graphics, imgListByLine[drawLineLoopIndex], textXpos, textYpos, ref drawnLineHeight, false);
                
                // Must match the spacing used in totalHeightSize, or vertical alignment drifts
                // from what is drawn.
                textYpos += (isOutline ? partLabelCDC.LineSpacing + drawnLineHeight : drawnLineHeight);
            }
            // The smoothing mode is set back to None, which the rest of the canvas drawing
            // expects.
            graphics.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// This method draws the stroke/segment text for the MSL
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="partLabelCDC"></param>
        /// <param name="lineArray"></param>
        /// <param name="rectActBox"></param>
        /// <param name="textFont"></param>
        /// <param name="textColor"></param>
        /// <param name="dashRect"></param>
        protected override  void DrawStrokeOrSegmentText(Graphics graphics, PartLabelCDC partLabelCDC, string[] lineArray, Rectangle rectActBox, Font textFont, Color textColor, ref Rectangle dashRect)
        {
            // Lamp text is drawn by the shared multi-state routine so the state lines lay out like
            // the other multi-state parts.
            DrawStrokeOrSegmentTextForMultiStateObject(graphics, partLabelCDC, lineArray, rectActBox, textFont, textColor, ref dashRect);
        }

        /// <summary>
        /// This method draws windows font text for MSL
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="partLabelCDC"></param>
        /// <param name="lineArray"></param>
        /// <param name="rectActBox"></param>
        /// <param name="winFontCDC"></param>
        /// <param name="textColor"></param>
        /// <param name="dashRect"></param>
        protected override void DrawWinFontText(Graphics graphics, PartLabelCDC partLabelCDC, string[] lineArray, Rectangle rectActBox, WindowsFontCDC winFontCDC, Color textColor, ref Rectangle dashRect)
        {
            DrawWinFontTextForMultiStateObject(graphics, partLabelCDC, lineArray, rectActBox, winFontCDC, textColor, ref dashRect);
        }

        /// <summary>
        /// Walks every state; registers a picture not yet known, or copies the name and library
        /// path of a known one back into the state.
        /// </summary>
        protected override ePictureFileType CheckAndAddPicturesToPictureManager(PartLabelCDC partLabelCDC, eImage image = eImage.AlarmList, ePictureFileType pictureFileType = ePictureFileType.UnAvailable)
        {
            MultiStateLampCDC stateDataPartLabelCdc = (MultiStateLampCDC)(partLabelCDC);
            MultiStateLampCDC.STATEDATA_STRUCT stateData;
            for (int loopIndex = 0; loopIndex < stateDataPartLabelCdc.StateDataArray.Count; loopIndex++)
            {
                stateData = stateDataPartLabelCdc.StateDataArray[loopIndex];
                if (PictureManager.Default.IsPictureExists(stateData.ImageID) == false && !String.IsNullOrEmpty(stateData.ImageName))
                {
                    // A missing picture is registered only when its ImageID is positive; otherwise
                    // the state stays unchanged.
                    if (stateData.ImageID > 0)
                    {
                        PictureManager.Default.CreatePictureCDCUsingPictureNameAndPictureID(stateData.ImageID, stateData.ImageName, stateDataPartLabelCdc.StateLibPath[loopIndex], partLabelCDC);
                    }
                }
                else
                {
                    // This branch also runs when ImageName is empty, so a blank name gets filled
                    // in from the picture ID.
                    stateDataPartLabelCdc.StateLibPath[loopIndex] = WindOINV3.PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId((int)stateData.ImageID);
                    stateData.ImageName = PictureManager.Default.GetPictureNameFromPictureID((int)stateData.ImageID);
                }

                // STATEDATA_STRUCT is a struct, so the changed copy has to be written back into
                // the array.
                stateDataPartLabelCdc.StateDataArray[loopIndex] = stateData;
            }

            return base.CheckAndAddPicturesToPictureManager(partLabelCDC, image, pictureFileType);
        }
    }
}
