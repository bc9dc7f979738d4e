/*
 * Draws a message switching display part, whose text and plate color come from the message list
 * entry picked by the current state number. Paint hides the part when layer or display-security
 * checks rule it out; otherwise it draws through the base class and then shows trigger-device
 * info. DrawRepresentationForScreens stores a clone of the display data in
 * drawMessageSwitchingDisplayCDC and sets the plate color on that clone. The per-line background
 * pass then reads its plate color from the clone. Text placement and the dashed outline use the
 * multi-state total size where the data asks for it, and each line's own bitmap width otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.CommonInterface;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using System.Drawing.Drawing2D;
using WindOINV3.Data;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.PictureManager;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawMessageSwitchingDisplay : DrawPartObject
    {
        /// <summary>
        /// Cached from datacomponent by Paint and ResizeEntity. ProcessResize reads it without
        /// assigning it, so it depends on one of those two having run first.
        /// </summary>
        private PartObjectComponent MessageSwitchingDisplayComponent;

        public DrawMessageSwitchingDisplay(Point from, Point to, DrawingPanel site, string ComponentTypeName): base(from, to, site, ComponentTypeName)
        {
        }

        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Resizes using the label data of the component cached by an earlier Paint or
            // ResizeEntity call.
            PartLabelCDC partLabelCDC = (PartLabelCDC)MessageSwitchingDisplayComponent.partDataCDC;
            ProcessResize(endpt, refpoint, partLabelCDC);
        }

        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER, bool isDrawingOnNMF = false)
        {
            MessageSwitchingDisplayComponent = (PartObjectComponent)datacomponent;
            MessageSwitchingDisplayCDC messageSwitchingDisplayCDC = (MessageSwitchingDisplayCDC)MessageSwitchingDisplayComponent.partDataCDC;
            // The part is skipped in two cases. The first is when the front layer is not selected
            // and this part sits on the front layer. The second is, outside the part library
            // panel, when the current user lacks display authority for the part's security
            // setting.
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && MessageSwitchingDisplayComponent.LayerOrder == LayerOrderFrontBack.FRONT_LAYER) ||
                (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(messageSwitchingDisplayCDC.DisplaySecurity)))
            {
                // Clearing selection here means a part that is not drawn is also not left
                // selected.
                IsSelected = false;
                return;
            }
            base.Paint(graphics, messageSwitchingDisplayCDC);
            // Runs after the base paint, with the trigger device of this display's data.
            ShowInfo(graphics, messageSwitchingDisplayCDC, messageSwitchingDisplayCDC.TriggerDevice, true, true, true);
        }

        public override void ResizeEntity(Point endPoint)
        {
            // Refreshes the cached component before resizing, so a later ProcessResize sees the
            // current data.
            MessageSwitchingDisplayComponent = (PartObjectComponent)datacomponent;
            PartLabelCDC partLabelCDC = (PartLabelCDC)MessageSwitchingDisplayComponent.partDataCDC;
            ResizeEntity(endPoint, partLabelCDC);
        }


        protected override void DrawTextImage(System.Drawing.Graphics graphics, DrawBitmapFontStruct bitmapFontParam,
    PartLabelCDC partLabelCDC, System.Drawing.Rectangle rectActBox, bool drawDashRect = true)
        {
            bool isOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType));
            float dashRectangeX = 0.0f;
            float dashRectangeY = 0;
            MessageSwitchingDisplayCDC messageSwitchingDisplayCDC = (MessageSwitchingDisplayCDC)partLabelCDC;
            int totalTextHeight;
            int messageSwitchingTextHeight = 0;
            int messageSwitchingTextLongestWidth = 0;
            float xStartPosition = 0;
            int longestLineIndex = 0;
            int longestLineWidth = 0;

            // The lines array comes back alongside bitmapList and is indexed in step with it, one
            // string per bitmap line.
            List<List<System.Drawing.Bitmap>> bitmapList = GetBitmapListAndLines(bitmapFontParam, isOutlineFont, partLabelCDC.OutlineFontSize, out string[] lines);
            //if it is streamlined method the bitmaplist is ignored
            if (partLabelCDC.UseTextBrowser == eCheckState.E_CHECKED || ((MessageSwitchingDisplayCDC)partLabelCDC).SwitchingMethod == eSwitchingMethod.StreamlineMethod)
            {
                ((IGetTextSize)partLabelCDC).CalculateMultiStateTotalSizeByTextManager(DrawingSite.ScaleZoom, ref messageSwitchingTextLongestWidth, ref messageSwitchingTextHeight, DrawingSite.IsPartLibScreenPanel);
            }
            else
            {
                ((IMultiStateTextSizeCalculation)partLabelCDC).CalculateMultiStateBitmapFontTotalSize(bitmapFontParam, ref messageSwitchingTextLongestWidth, ref messageSwitchingTextHeight, partLabelCDC.OutlineFontSize, partLabelCDC.LineSpacing);
            }

            Helper.GetLongestLineInfo(bitmapList, bitmapFontParam.fontIndex, bitmapFontParam.xMagnification, ref longestLineIndex, ref longestLineWidth, partLabelCDC.VerticalWriting == eCheckState.E_CHECKED);
            // Line height is the tallest glyph of the longest line, applied to every line. For
            // example, 3 lines with a tallest glyph of 16 give 48.
            totalTextHeight = bitmapList.Count * (bitmapList[longestLineIndex].Count > 0 ? bitmapList[longestLineIndex].Max(m => m.Height) : 0);
            if (isOutlineFont)
            {
                // Outline fonts add spacing between lines only, so in the example above a spacing
                // of 2 adds 2 × (3 − 1) = 4, giving 52.
                totalTextHeight += partLabelCDC.LineSpacing * (bitmapList.Count - 1);
            }

            //Variables only used for vertical text 
            int verticalCharWidth = 0;
            if (bitmapFontParam.isVertical)
            {
                // In vertical writing each glyph takes a fixed column width. For outline fonts
                // that is the width of 'A' at the outline size; for bitmap fonts it is the
                // helper's width at the font index and magnification.
                if (isOutlineFont)
                    verticalCharWidth = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), partLabelCDC.OutlineFontSize, bitmapFontParam.fontIndex, true, false, 0).Width;
                else //if bitmap font
                    verticalCharWidth = Helper.GetTextBitmapFontWidth(string.Empty, true, bitmapFontParam.fontIndex, bitmapFontParam.xMagnification);
            }

            // For color pictures, a first pass paints the plate-color background line by line. The
            // second pass, which always runs, then draws the text over it.
            if (partLabelCDC.ImageType == eImageType.ColorPicture)
            {
                DrawContentOrBackgroundColorForText(graphics, bitmapFontParam, bitmapList, lines, partLabelCDC,
                               rectActBox, verticalCharWidth, messageSwitchingTextLongestWidth, totalTextHeight, messageSwitchingTextHeight, ref dashRectangeX, ref dashRectangeY, ref xStartPosition, isOutlineFont, false);
            }
            DrawContentOrBackgroundColorForText(graphics, bitmapFontParam, bitmapList, lines, partLabelCDC,
                rectActBox, verticalCharWidth, messageSwitchingTextLongestWidth, totalTextHeight, messageSwitchingTextHeight, ref dashRectangeX, ref dashRectangeY, ref xStartPosition, isOutlineFont, true);

            using (Pen redPen = new Pen(Color.Black))
            {
            redPen.DashStyle = DashStyle.Dash;
            // The dashed outline uses the multi-state size and the position worked out on the
            // first line, not the size of the text just drawn. It is left out in preview mode or
            // when the caller turns it off.
            if (!previewMode & drawDashRect)
                graphics.DrawRectangle(redPen, dashRectangeX, dashRectangeY, messageSwitchingTextLongestWidth, messageSwitchingTextHeight);
            }
        }

        /// <summary>
        /// Draw content or background color for a text, draw background color if the parameter isDrawTextContect is false.
        /// </summary>
        private void DrawContentOrBackgroundColorForText(System.Drawing.Graphics graphics, DrawBitmapFontStruct bitmapFontParam, List<List<System.Drawing.Bitmap>> bitmapList, string[] lines, PartLabelCDC partLabelCDC,
            System.Drawing.Rectangle rectActBox, int verticalCharWidth, int messageSwitchingTextLongestWidth, int totalTextHeight, int messageSwitchingTextHeight, ref float dashRectangeX,
            ref float dashRectangeY, ref float xStartPosition, bool isOutlineFont, bool isDrawTextContent)
        {
            // The x, y and dash-rectangle positions are reset at the start of each call, so the
            // background and text passes lay out identically.
            int totalLineHeight = 0;
            float x = 0.0f;
            float y = 0.0f;
            string strLine = string.Empty;
            

            for (int i = 0; i < bitmapList.Count; i++)
            {
                totalLineHeight = 0;
                // Assumes lines has at least as many entries as bitmapList has lines.
                strLine = lines[i];

                // Calculate total line width
                int bitmapLineWidth = 0;
                foreach (var bitmap in bitmapList[i])
                {
                    // In vertical writing every glyph counts as verticalCharWidth; otherwise each
                    // glyph's bitmap width is used. For example, three 8-pixel glyphs give 24.
                    bitmapLineWidth += bitmapFontParam.isVertical ? verticalCharWidth : bitmap.Width;
                }
                // Update horizontal align
                if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
                    UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, messageSwitchingTextLongestWidth, rectActBox, ref x);
                else
                    UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, bitmapLineWidth, rectActBox, ref x);

                // Update vertical align only for lines[0]
                if (i == 0)
                {
                    // Vertical alignment is computed once, from the multi-state height or from
                    // totalTextHeight. Later lines follow by advancing y.
                    if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
                        UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, messageSwitchingTextHeight, rectActBox, ref y);
                    else
                        UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, totalTextHeight, rectActBox, ref y);

                    // The dashed outline is aligned with the multi-state width and height in the
                    // same way as the text, so it frames the aligned area.
                    UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, messageSwitchingTextLongestWidth, rectActBox, ref dashRectangeX);
                    UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, messageSwitchingTextHeight, rectActBox, ref dashRectangeY);
                    // Vertical writing keeps the first line's aligned x for every line, while
                    // horizontal text uses 0 as its start.
                    xStartPosition = partLabelCDC.VerticalWriting == eCheckState.E_CHECKED ? x : 0;
                }
                // The background variants take their color from drawMessageSwitchingDisplayCDC,
                // the clone prepared in DrawRepresentationForScreens, rather than from
                // partLabelCDC.
                if (partLabelCDC.VerticalWriting == eCheckState.E_CHECKED)
                {
                    if (isDrawTextContent)
                        DrawVerticalTextImageByLine(graphics, bitmapList[i], xStartPosition, y, bitmapFontParam.fontIndex,
                             bitmapFontParam.xMagnification, partLabelCDC.OutlineFontSize, ref totalLineHeight, strLine, isOutlineFont);
                    else
                        DrawVerticalTextBackgroundColorByLine(graphics, bitmapList[i], xStartPosition, y, bitmapFontParam.fontIndex,
                             bitmapFontParam.xMagnification, partLabelCDC.OutlineFontSize, ref totalLineHeight, strLine, isOutlineFont, drawMessageSwitchingDisplayCDC.PlateColor);
                }
                else
                {
                    if (isDrawTextContent)
                        DrawMessageTextImageByLine(graphics, bitmapList[i], x, y, ref totalLineHeight, strLine);
                    else
                        DrawMessageTextBackgroundColorByLine(graphics, bitmapList[i], x, y, ref totalLineHeight, strLine, drawMessageSwitchingDisplayCDC.PlateColor);

                }
                // totalLineHeight is filled in by the line drawing call. Outline fonts add
                // LineSpacing on top, matching how totalTextHeight was summed.
                y += isOutlineFont ? (partLabelCDC.LineSpacing + totalLineHeight) : totalLineHeight;
            }
        }


        /// <summary>
        /// Draw stroke or segment text content.
        /// </summary>
        protected override void DrawStrokeOrSegmentText(Graphics graphics, PartLabelCDC partLabelCDC, string[] lineArray, Rectangle rectActBox, Font textFont, Color textColor, ref Rectangle dashRect)
        {
            // Stroke and segment fonts go through the shared multi-state drawing path.
            DrawStrokeOrSegmentTextForMultiStateObject(graphics, partLabelCDC, lineArray, rectActBox, textFont, textColor, ref dashRect);
        }


        /// <summary>
        /// Draw Win font text content
        /// </summary>
        protected override void DrawWinFontText(Graphics graphics, PartLabelCDC partLabelCDC, string[] lineArray, Rectangle rectActBox,
                  WindowsFontCDC winFontCDC, Color textColor, ref Rectangle dashRect)
        {
            // Windows fonts also use the multi-state path, which fills dashRect for the caller.
            DrawWinFontTextForMultiStateObject(graphics, partLabelCDC, lineArray, rectActBox, winFontCDC, textColor, ref dashRect);

        }

        private void SetPlateColor(PartLabelCDC partLabelCDC)
        {
            MessageSwitchingDisplayCDC messageSwitchingDisplayCDC = (MessageSwitchingDisplayCDC)partLabelCDC;
            if (messageSwitchingDisplayCDC.messagelist != null && messageSwitchingDisplayCDC.messagelist.Count > 0)
            {
                // An out-of-range state falls back to the last message. With 3 messages and state
                // 5, entry 2 supplies the color.
                int currentStateNumber = messageSwitchingDisplayCDC.messagelist.Count > messageSwitchingDisplayCDC.CurrentStateNumber ?
                    messageSwitchingDisplayCDC.CurrentStateNumber : messageSwitchingDisplayCDC.messagelist.Count - 1;

                // The entry's own plate color is used only when its changeColor text equals the
                // localized resource string. Any other value uses the view-tab plate color.
                if (messageSwitchingDisplayCDC.messagelist[currentStateNumber].changeColor == XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
                {
                    partLabelCDC.PlateColor = messageSwitchingDisplayCDC.messagelist[currentStateNumber].plateColor;
                }
                else
                {
                    partLabelCDC.PlateColor = partLabelCDC.ViewTabPlateClr;
                }
            }
            else
            {
                // With no messages, the view-tab plate color is used.
                partLabelCDC.PlateColor = partLabelCDC.ViewTabPlateClr;
            }
        }

        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            MessageSwitchingDisplayCDC messageSwitchDisplayCDC = (MessageSwitchingDisplayCDC)partLabelCDC;
            if (messageSwitchDisplayCDC.messagelist != null && messageSwitchDisplayCDC.messagelist.Count > 0)
            {
                int currentStateNumber = 0;
                if (messageSwitchDisplayCDC.messagelist != null)
                {
                    // Unlike SetPlateColor, an out-of-range state falls back to the first message.
                    // With 3 messages and state 5, entry 0's text ID is drawn.
                    currentStateNumber = messageSwitchDisplayCDC.messagelist.Count > messageSwitchDisplayCDC.CurrentStateNumber ? messageSwitchDisplayCDC.CurrentStateNumber : 0;
                }  
                DrawMessageDisplayText(graphics, partLabelCDC, messageSwitchDisplayCDC.DisplayMessage, messageSwitchDisplayCDC.messagelist[currentStateNumber].textID);
            }
            else if (messageSwitchDisplayCDC.SwitchingMethod == eSwitchingMethod.StreamlineMethod &&
                messageSwitchDisplayCDC.CurrentStateNumber > 0)
            {
                // With an empty message list under the streamline method, a positive state number
                // is passed directly as the text ID. A state of 0 or less draws nothing.
                DrawMessageDisplayText(graphics, partLabelCDC, messageSwitchDisplayCDC.DisplayMessage, messageSwitchDisplayCDC.CurrentStateNumber);
            }
        }

        protected override void DrawRepresentationForScreens(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            MessageSwitchingDisplayCDC messageSwitchDisplayCDC = (MessageSwitchingDisplayCDC)partLabelCDC;
            // Drawing works on the object returned by Clone, so the plate color set below is
            // written to that object and not to messageSwitchDisplayCDC.
            drawMessageSwitchingDisplayCDC = messageSwitchDisplayCDC.Clone() as MessageSwitchingDisplayCDC;
            if (messageSwitchDisplayCDC.ImageType == eImageType.ColorPicture)
            {
                // Plate color is chosen per state only for color pictures; other image types keep
                // the cloned value.
                SetPlateColor(drawMessageSwitchingDisplayCDC);
            }
            // The base drawing receives the clone, so the per-line background drawing reads the
            // plate color set above.
            base.DrawRepresentationForScreens(drawMessageSwitchingDisplayCDC, graphics);
        }
    }
}
