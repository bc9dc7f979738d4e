/*
 * Draws the alarm list display part on a drawing panel: Paint casts the bound component to its
 * alarm list data, hides it when its layer or display security rules it out, lets the base class
 * draw the frame, then draws the first available alarm message or the OFF label with list row
 * lines and a dashed blue outline. The message is taken from the component's own alarm channel
 * blocks or from the project-wide alarm log channels, depending on MessageSetting. Text goes down
 * a bitmap/outline path or a Windows font path, and both paths end with row lines from
 * DrawDisplayLine. ProcessResize reads the component field that Paint sets, so Paint must have run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawAlramListDisplay : DrawCompositShapeComponent
    {
        #region Private members
        /// <summary>
        /// Left null until Paint assigns it; ProcessResize dereferences it.
        /// </summary>
        Data.DataObjects.PartObjectComponent AlramListDisplayComponent = null;
        /// <summary>
        /// Localized label that marks an alarm channel as disabled; channels whose alarmFunction
        /// equals it are skipped during message lookup.
        /// </summary>
        string disable = XMLResourceManager.Default.GetMLString("WNV_DISABLE_ALARM_50");
        #endregion

        #region CONSTRUCTOR
        public DrawAlramListDisplay(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
        }
        #endregion
        #region METHODS
        public override void Paint(System.Drawing.Graphics graphics, bool isConnectionPointCorrect = true, CDC.LayerOrderFrontBack layer = CDC.LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            AlramListDisplayComponent = (Data.DataObjects.PartObjectComponent)datacomponent;
            AlarmListDisplayCDC alarmListDisplayCDC = (AlarmListDisplayCDC)AlramListDisplayComponent.partDataCDC;
            // Because && binds tighter than ||, the part is hidden either when it sits on the back
            // layer while the front layer is not selected, or when it is outside the part library
            // panel and the user lacks display authority.
            if (DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && AlramListDisplayComponent.LayerOrder == CDC.LayerOrderFrontBack.BACK_LAYER
                || (!DrawingSite.IsPartLibScreenPanel && !CDC.Helper.GetDisplayAuthorityForComponant(alarmListDisplayCDC.DisplaySecurity)))
            {
                // Clears selection so a hidden part does not stay selected.
                IsSelected = false;
                return;
            }
            
            base.Paint(graphics, alarmListDisplayCDC);

            // Message text and row lines are drawn only on normal screens, never in the part
            // library panel.
            if (!DrawingSite.IsPartLibScreenPanel)
            {
                DrawtextForAlarmListDisplay(graphics, alarmListDisplayCDC);
            }

            // This writes to the shared data object on every paint, so InputSecurity stays 0 after
            // drawing.
            alarmListDisplayCDC.InputSecurity = 0;
            ShowInfo(graphics, alarmListDisplayCDC,string.Empty, false, false, true);
        }

        /// <summary>
        /// Picks the text to show, gets its font and draws it inside the part's active box. The
        /// first non-empty message found wins, and later channels are never read.
        /// </summary>
        private void DrawtextForAlarmListDisplay(System.Drawing.Graphics graphics, AlarmListDisplayCDC alarmListDisplayCDC)
        {
            Font font = null;
            // The OFF label is set below as the fallback text when no enabled channel or log
            // channel gives a message.
            string text = string.Empty;
            float magnificationX = 1;
            float magnificationY = 1;
            int drawFontIndex = 0;
            uint fontInfo = 0;
            Color fontColor = Color.Black;
            Rectangle rectActBox = new Rectangle(0, 0, 0, 0);
            WindowsFontCDC winLogFont = null;
            int dashRectangeHeight = 0;
            int textID = alarmListDisplayCDC.StartTextID;
            // The active box comes back relative to the part and is moved by the selection
            // rectangle's origin into panel coordinates; for example a box at (4,6) in a part at
            // (100,50) ends up at (104,56).
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(alarmListDisplayCDC, ref rectActBox);
            rectActBox = new Rectangle(rectActBox.X + base.SelectionRect.X, rectActBox.Y + base.SelectionRect.Y, rectActBox.Width, rectActBox.Height);
            fontColor = alarmListDisplayCDC.OFFLabelColor;
            // Magnification is looked up only when FontIndex is not 8; otherwise both factors stay
            // 1.
            if (alarmListDisplayCDC.FontIndex != 8)
            {
                Helper.GetMagnification(ref magnificationX, ref magnificationY, alarmListDisplayCDC);
            }

            // New message list mode with at least one block: walk each block's channels in order
            // and stop at the first enabled channel whose message string is non-empty.
            if (alarmListDisplayCDC.MessageSetting == eMessageSetting.E_NEW_MESSAGE_LIST && alarmListDisplayCDC.MessageBlockNo >= 1)
            {
                for (int b = 0; b < alarmListDisplayCDC.AlarmBlockSetting.Count; b++)
                {
                    for(int c=0; c< alarmListDisplayCDC.AlarmBlockSetting[b].objAlarmChannelList.Count; c++)
                    {
                        AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT  objAlarmChannelList = alarmListDisplayCDC.AlarmBlockSetting[b].objAlarmChannelList[c];
                        if(objAlarmChannelList.alarmFunction != disable)
                        {
                            // The channel's textID is treated as one-based, so ID 5 reads message
                            // index 4 of the current display text group.
                            text = Helper.GlobalMessageBrowserCDC.GetMessageString(Helper.GlobalMessageBrowserCDC.DisplayTextGroupIndex, (objAlarmChannelList.textID - 1));
                            if (!string.IsNullOrEmpty(text))
                            {
                                break;
                            }
                        }
                    }
                    // Leaves the outer block loop too once a message has been found.
                    if (!string.IsNullOrEmpty(text))
                    {
                        break;
                    }
                }
            }
            else if (alarmListDisplayCDC.MessageSetting == eMessageSetting.E_USE_ALARM_LOG && ProjectCDC.Instance.AlarmLogSettingsCDC.NoOfBlocks >= 1)
            {
                for (int b = 0; b < ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray.Count; b++)
                {
                    // TextID > 0 keeps the index TextID - 1 from going negative; disabled channels
                    // are skipped.
                    if (ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray[b].EnableStatus == CDC.eEnableStatus.E_ENABLE && ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray[b].TextID > 0)
                    {
                        text = Helper.GlobalMessageBrowserCDC.GetMessageString(Helper.GlobalMessageBrowserCDC.DisplayTextGroupIndex, (ProjectCDC.Instance.AlarmLogSettingsCDC.AlarmLogChannelArray[b].TextID - 1));
                        if (!string.IsNullOrEmpty(text))
                        {
                            break;
                        }
                    }
                }

            }
            if (string.IsNullOrEmpty(text))
                text = alarmListDisplayCDC.OFFLabel;
            winLogFont = new WindowsFontCDC();
            // The font is resolved from StartTextID and TextStyle, not from the channel that
            // supplied the message.
            DrawingSite.DrawObject.GetFont(textID, ref font, ref drawFontIndex, alarmListDisplayCDC.TextStyle, ref winLogFont);
            fontInfo = winLogFont.FontInfo;
            fontColor = winLogFont.FontColor;
            // Alignment is forced to left/top on the data object itself, and both drawing paths
            // below read these values.
            alarmListDisplayCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            alarmListDisplayCDC.TextAlignVertical = eTextAlign.E_ALIGN_TOP;

            if (!string.IsNullOrEmpty(text))
            {


                // Bitmap fonts go through DrawTextImage, which draws its own row lines and
                // outline; everything else uses the Windows stroke font path.
                if (Helper.isBitMapFont(drawFontIndex))
                {
                    DrawBitmapFontStruct strBitmapFontStructParam = new DrawBitmapFontStruct()
                    {
                        textToBeDrawn = text,
                        fontIndex = drawFontIndex,
                        fontInfo = fontInfo,
                        xMagnification = magnificationX,
                        yMagnification = magnificationY,
                        textStyle = alarmListDisplayCDC.TextStyle,                
                        textColor = (alarmListDisplayCDC.DispWithSameTextColor == eCheckState.E_CHECKED) ? alarmListDisplayCDC.ClrTextColor : fontColor,
                        backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                    };
                     DrawTextImage(graphics, strBitmapFontStructParam, alarmListDisplayCDC, rectActBox);                        

                }
                else
                {
                    int dashRectangeHeightbeforadd = 0;
                    // Row lines are drawn first here; the returned height sets the height of the
                    // dashed outline drawn after the text.
                    DrawDisplayLine(graphics, alarmListDisplayCDC, ref dashRectangeHeightbeforadd, rectActBox);
                    float lineWidth = rectActBox.Width - 2;
                    fontColor = (alarmListDisplayCDC.DispWithSameTextColor == eCheckState.E_CHECKED) ? alarmListDisplayCDC.ClrTextColor : fontColor;
                    IntPtr outlinePen = IntPtr.Zero;
                    IntPtr hBrush = IntPtr.Zero;
                    // The pen and brush handles created here must be handed back through
                    // ReleaseWinfontObject once the text is drawn.
                    WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, winLogFont.WinLogFont, fontColor, ref outlinePen, ref hBrush);
                    Size strSize = new Size();
                    Point dashrec = new Point();
                    Point screenPoint = new Point();
                    Point previewPoint = new Point();

                    // Text is split into lines, then each line is re-encoded with the font's code
                    // page before drawing.
                    string[] arrStr = Helper.GetLineArray(text);
                    System.Text.Encoding Eng = Helper.GetWindowsEncoding(winLogFont.CodePage, DrawingSite.IsPartLibScreenPanel);

                    arrStr = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(arrStr, Eng);

                    WindOINV3.FontManager.Fonts.WNV3WindowsStrokeFont.CalculatePosition updateDrawingTextXposForZoom = UpdateDrawingTextXposForZoom;
                    WindOINV3.FontManager.Fonts.WNV3WindowsStrokeFont.CalculatePosition updateDrawingTextYposForZoom = UpdateDrawingTextYposForZoom;

                    // Scroll position plus overlay offset is passed as the drawing origin; dashrec
                    // receives the point used as the dashed outline's top-left corner.
                    WNV3WindowsStrokeFont.DrawWinFontText(outlinePen, arrStr, alarmListDisplayCDC.TextAlignHorizontal,
                            alarmListDisplayCDC.TextAlignVertical, rectActBox, (int)winLogFont.CharacterPitch, (int)winLogFont.SpaceBetweenLines,
                            DrawingSite.ScaleZoom, ref screenPoint, ref strSize,
                            ref dashrec, DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX, DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY,
                            updateDrawingTextXposForZoom, updateDrawingTextYposForZoom, new WindOINV3.FontManager.Fonts.WNV3WindowsStrokeFont.DrawBackGround(), winLogFont,
                            true, out previewPoint, DrawingSite.IsPartLibScreenPanel);
                    WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref outlinePen, ref hBrush);
                    
                    // The dashed outline is an editing aid and is left out in preview mode.
                    if (!PreviewMode)
                    {
                        DrawDashRectangle(graphics, dashrec.X, dashrec.Y, lineWidth, dashRectangeHeightbeforadd);
                    }
                }
            }
            else
            {
                // With no text at all, only the row lines are drawn.
                DrawDisplayLine(graphics, alarmListDisplayCDC, ref dashRectangeHeight, rectActBox);
            }
        }

     

        /// <summary>
        /// Draws multi-line text from per-line glyph bitmaps, then row lines and the dashed
        /// outline. bitmapList must hold at least one line, since Max on an empty sequence throws
        /// InvalidOperationException.
        /// </summary>
        private void DrawTextImage(System.Drawing.Graphics graphics, DrawBitmapFontStruct bitmapFontParam, 
            AlarmListDisplayCDC partLabelCDC, System.Drawing.Rectangle rectActBox)
        {
            List<List<Bitmap>> bitmapList;
            int drawY = 0;
            float xPos = 0, yPos = 0, xDrawPos = 0, rectaX = 0;
            
            var isOutLineFont = IsDrawOutlineFont(Helper.IsOutLineFont(partLabelCDC.FontType));
            if (isOutLineFont)
            {
                bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(bitmapFontParam.textToBeDrawn, partLabelCDC.OutlineFontSize,
                    bitmapFontParam.fontIndex, bitmapFontParam.textColor);
            }
            else
            {
                bitmapList = WNV3FontManager.GetBitmapList(bitmapFontParam);
            }

            // The list is passed by ref, so it may be replaced before any measuring.
            GetMaxLineBitMapList(ref bitmapList, partLabelCDC.LineHeightOfList, isOutLineFont, partLabelCDC.LineSpacing);
            // Finds the first line with the most glyph bitmaps; this is the line with the most
            // glyphs, not necessarily the widest in pixels.
            var indexMaxLine = bitmapList.IndexOf(bitmapList
                .FirstOrDefault(l => l.Count == bitmapList
                    .Select(lst => lst.Count).Max()));

            int remainingHeight = 0;
            // Despite its name, remainingHeight is the summed pixel width of that longest line.
            foreach (var item in bitmapList[indexMaxLine])
            {
                remainingHeight += item.Width;
            }
            int totalHeight = 0;
            // Block height is line count times the tallest glyph of the longest line; for example
            // 3 lines with a tallest glyph of 16 give 48.
            totalHeight = (bitmapList.Count) * (bitmapList[indexMaxLine].Select(pic => pic.Height).Max());
            for (int line = 0; line < bitmapList.Count; line++)
            {
                int lineWidth = 0;
                foreach (var item in bitmapList[line])
                {
                    lineWidth += item.Width;
                }
                // For right alignment every line is placed by the longest line's width, so all
                // lines share one left edge; other alignments place each line by its own width.
                if (partLabelCDC.TextAlignHorizontal == eTextAlign.E_ALIGN_RIGHT)
                {
                    UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, remainingHeight, rectActBox, ref xPos);
                }
                else
                {
                    UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, lineWidth, rectActBox, ref xPos);
                }
                // Vertical position is worked out once from the whole block height; later lines
                // only move down from it.
                if (line == 0)
                {
                    UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, totalHeight, rectActBox, ref yPos);
                    // rectaX keeps the block's top Y and becomes the dashed outline's Y.
                    rectaX = yPos;
                }
                // The outline's X is taken from the longest line's start.
                xDrawPos = line == indexMaxLine ? xPos : xDrawPos;
                DrawTextImageByLine(graphics, bitmapList[line], xPos, yPos, ref drawY);
                // Each line moves yPos down by the height reported by DrawTextImageByLine; outline
                // fonts also add LineSpacing.
                yPos += drawY;
                if(isOutLineFont)
                    yPos = yPos + partLabelCDC.LineSpacing;
            }
            int dashRectangeHeight = 0;
            float dashRectangeY = rectaX;
            float lineWidth1 = rectActBox.Width - 2;
            DrawDisplayLine(graphics, partLabelCDC, ref dashRectangeHeight, rectActBox);


            if (!PreviewMode)
            {
                DrawDashRectangle(graphics, xDrawPos, dashRectangeY, lineWidth1, dashRectangeHeight);
            }
            return;
        }
        /// <summary>
        /// Draws a blue dashed rectangle and disposes the pen straight after.
        /// </summary>
        private void DrawDashRectangle(System.Drawing.Graphics graphics, float dashRectangeX, float dashRectangeY, float lineWidth, float totalHeight)
        {
            Pen dPen = new Pen(Color.Blue);
            dPen.DashStyle = DashStyle.Dash;
            graphics.DrawRectangle(dPen, dashRectangeX, dashRectangeY, lineWidth, totalHeight);
            dPen.Dispose();
            return;
        }
        /// <summary>
        /// Draws horizontal row separators across the box and returns the height of the rows that
        /// fit. Example: LineHeightOfList 18 gives LineHeight 20; a box 105 high holds 105 / 21 = 5
        /// rows, separators at Top+20, +41, +62, +83, and the height is 5 * 20 + 4 = 104.
        /// </summary>
        private void DrawDisplayLine(System.Drawing.Graphics graphics, AlarmListDisplayCDC alarmListDisplayCDC, ref int DashRectangleHeight, Rectangle activeBox)
        {
            int LineHeight = alarmListDisplayCDC.LineHeightOfList + 2;
            // Each row takes LineHeight plus a 1-pixel separator, and integer division drops a
            // partial row.
            int numberOfLines = activeBox.Height / (LineHeight + 1);
            Pen linePen = new Pen(alarmListDisplayCDC.ClrlineColor);
            int initialX, finalX, initialY;

            // Separators are drawn only when LineColor is checked, but the height is still
            // computed either way.
            if (alarmListDisplayCDC.LineColor == eCheckState.E_CHECKED)
            {
                for (int i = 1; i < numberOfLines; i++)
                {
                    finalX = activeBox.Left;
                    initialY = activeBox.Top + i * LineHeight + i - 1;
                    initialX = activeBox.Right;
                    graphics.DrawLine(linePen, new Point(finalX, initialY), new Point(initialX, initialY));
                }
            }
            linePen.Dispose();
            // A box shorter than one row still reports one LineHeight.
            if (numberOfLines > 0)
                DashRectangleHeight = numberOfLines * LineHeight + numberOfLines - 1;
            else
                DashRectangleHeight = LineHeight;
            return;
        }

        public override void ProcessShift(Point p)
        {
            base.ProcessShift(p);
        }
        public override void Shift(Point p)
        {
            base.Shift(p);
        }
        public override void Move(Point p)
        {
            base.Move(p);
        }
        /// <summary>
        /// Minimum size comes from the flange representation unless UseAlternateFlange is set, in
        /// which case the representation's own MinSize is used; the chosen size is written back
        /// before resizing.
        /// </summary>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            PartLabelCDC alarmListDisplayCDC = (PartLabelCDC)AlramListDisplayComponent.partDataCDC;
            RepresentationManager.Default.SetPartCurrentName(AlramListDisplayComponent.partDataCDC.EntityType);
            // The representation is looked up by the current part name and the OFF image ID.
            Representation complexRep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)alarmListDisplayCDC.OFFImageID);
            Size minSize;
            if (!((PartImageCDC)AlramListDisplayComponent.partDataCDC).UseAlternateFlange)
            {
                minSize = ((ComplexRepresentation)complexRep).FlangeRepresentation.MinSize;
            }
            else
            {
                minSize = complexRep.MinSize;
            }
            complexRep.MinSize = minSize;
            ResizeRectangle(endpt, refpoint, minSize);
        }
        public override void ResizeEntity(Point endPoint)
        {
            base.ResizeEntity(endPoint);
        }
        public override void SetComponent(IComponent component)
        {
            base.SetComponent(component);
        }

        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            string text = string.Empty;
            text = ((AlarmListDisplayCDC)partLabelCDC).OFFLabel;
        }
        #endregion
    }
}
