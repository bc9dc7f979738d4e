/*
 * Renders a calendar part on the drawing panel and builds its display text from the current date
 * and time. Paint first checks layer locking and display security, then hands drawing to the base
 * part painter. The overridden DrawTextForDataDisplays hook draws the text. The text comes from
 * the CDC's example string. Each item in it splits into an identifier code and a trailing
 * separator. GetNumberAndSeparator turns the code into live clock values or fixed placeholder
 * digits. The pieces are then drawn as a row of bitmap images, one bitmap-font string, outline
 * seven-segment images or stroke text, chosen by font index and font type. The month, weekday and
 * AM/PM name fields are refilled by DrawCalendarText before any text is built, and the text
 * builders depend on that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace WindOINV3.Drawing.DrawObjects
{
    #region CAlendar
    /// <summary>
    /// Drawing object for calendar parts; it reads its settings from a CalendarCDC held by the part
    /// component and keeps only name lists and a cached component between calls.
    /// </summary>
    public class DrawCalendar : DrawPartObject
    {
        #region Declaration
        /// <summary>
        /// Twelve month names in January to December order, rebuilt from the CDC by
        /// GetCDCTextBoxList and read by GetMonth through GetNumberAndSeparator.
        /// </summary>
        List<string> montList;
        /// <summary>
        /// Seven weekday names starting with Sunday, rebuilt by GetCDCTextBoxList; null until
        /// DrawCalendarText has run once.
        /// </summary>
        List<string> weekList;
        /// <summary>
        /// AM text at index 0 and PM text at index 1, passed to the TT helper when hours or the t0
        /// item are built.
        /// </summary>
        List<string> ampmList;
        /// <summary>
        /// Component cached by Paint and ResizeEntity; ProcessResize reads it without setting it,
        /// so one of those two must have run first.
        /// </summary>
        WindOINV3.Data.DataObjects.PartObjectComponent CalendarComponent;

        #endregion

        #region Constructors

        /// <summary>
        /// Passes everything to the base part constructor; no calendar state is set, so the name
        /// lists and CalendarComponent stay null until painting or resizing.
        /// </summary>
        public DrawCalendar(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Precondition: CalendarComponent must already hold the part component, set by an earlier
        /// Paint or ResizeEntity; its CDC is cast to PartLabelCDC for the shared resize logic.
        /// </summary>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            CDC.PartLabelCDC _partImageCDC = (CDC.PartLabelCDC)this.CalendarComponent.partDataCDC;
            this.ProcessResize(endpt, refpoint, _partImageCDC);
        }

        /// <summary>
        /// Draws the calendar only when locking and security allow it; otherwise it clears the
        /// selection so a hidden calendar cannot stay selected.
        /// </summary>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, CDC.LayerOrderFrontBack layer = CDC.LayerOrderFrontBack.BACK_LAYER, bool isDrawingOnNMF = false)
        {
            // Re-read on every paint so the cached component and CDC match the current data
            // component, which ProcessResize later relies on.
            this.CalendarComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)this.datacomponent;
            // The condition below passes the lock check if there is no raccdc, if the front layer
            // is selected, or if this part is not on the front layer; it also needs either the
            // part-library screen panel or display authority for DisplaySecurity.
            CDC.CalendarCDC _calendarCDC = (CDC.CalendarCDC)this.CalendarComponent.partDataCDC;
            // Lock security should not allow the user at that security level to bypass the Lock object
            if ((!(this.DrawingSite.DrawObject.raccdc != null)
                || this.DrawingSite.DrawObject.raccdc.IsFrontLayerSelected
                || (!(this.CalendarComponent.LayerOrder == (CDC.LayerOrderFrontBack.FRONT_LAYER))))
                && ((this.DrawingSite.IsPartLibScreenPanel)
                || (CDC.Helper.GetDisplayAuthorityForComponant(_calendarCDC.DisplaySecurity))))
            {
                //Issue - The Multi Part generated with legacy WindO/I 3.0 are displayed overlapping each other, But the multi parts generated from WindO/I 3.2 are displaying correctly. 
                //Lap low issue - WindO/I 3.2 doesn't display Multi Part and Part library parts correctly, but WindO/I 3.0 display is correct.
                if (_calendarCDC.CalendarType == CDC.CalendarType.Template)
                {
                    // A template calendar is drawn with an invisible frame line, and
                    // DrawTextForDataDisplays also skips its text, so only the base image remains.
                    _calendarCDC.ImageType = CDC.eImageType.ImageInvisibleLine;
                }
                // The base painter draws the frame and image; calendar text comes through the
                // DrawTextForDataDisplays override.
                base.Paint(graphics, _calendarCDC);

                // to paint the Security Parameter
                ShowInfo(graphics, ((Data.DataObjects.ShapeComponents.ShapeComponent)this.CalendarComponent).partDataCDC, string.Empty, false, true, true);
            }
            else
            {
                // Deselecting here keeps a calendar the user may not see or reach from staying
                // selected for editing.
                this.IsSelected = false;
            }
        }

        /// <summary>
        /// Ignores the passed device name and display-device flag and chooses them from the
        /// calendar type; trigger and security info are always requested.
        /// </summary>
        protected override void ShowInfo(Graphics graphics, CDC.PartDataCDC objCDC, string deviceName, bool isForDisplayDevice = false, bool hasTrigger = true, bool hasSecurity = true)
        {
            CDC.CalendarCDC calendarCDCInfo = (CDC.CalendarCDC)objCDC;
            // Types not listed below show no info at all, because no base call is made for them.
            switch (calendarCDCInfo.CalendarType)
            {
                // Both template kinds show the report device text as a display-device label.
                case CDC.CalendarType.Template:
                case CDC.CalendarType.ParameterLinkedTemplate:
                    {
                        base.ShowInfo(graphics, calendarCDCInfo,
                            (calendarCDCInfo).ReportDeviceText, true, true, true);
                    }
                    break;
                case CDC.CalendarType.Clock:
                    {
                        // A clock shows its device text only when the use-value-in-device option
                        // is checked; otherwise only the non-device info is drawn.
                        if (calendarCDCInfo.UseValueInDeviceChk)
                        {
                            base.ShowInfo(graphics, calendarCDCInfo,
                                (calendarCDCInfo).UseValueInDeviceText, true, true, true);
                        }
                        else
                        {
                            base.ShowInfo(graphics, calendarCDCInfo, string.Empty, false, true, true);
                        }
                    }
                    break;
                // Integer-value calendars always show the use-value device text.
                case CDC.CalendarType.IntegerValue:
                    {
                        base.ShowInfo(graphics, calendarCDCInfo,
                            (calendarCDCInfo).UseValueInDeviceText, true, true, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Method to resize the calendar object when it is resized in design studio.
        /// </summary>
        /// <param name="endPoint">End Point of the resize</param>
        public override void ResizeEntity(System.Drawing.Point endPoint)
        {
            // Caches the component here as well, so a resize started before any paint still gives
            // ProcessResize a component to use.
            this.CalendarComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)this.datacomponent;
            CDC.PartLabelCDC _partLabelCDC = (CDC.PartLabelCDC)this.CalendarComponent.partDataCDC;
            this.ResizeEntity(endPoint, _partLabelCDC);
        }
        #region DrawCalendar

        /// <summary>
        /// This method is used draw calendar
        /// </summary>
        /// <param name="partLabelCDC">PartLabelCDC </param>
        /// <param name="graphics">Graphics g</param>
        protected override void DrawTextForDataDisplays(CDC.PartLabelCDC partLabelCDC, Graphics graphics)
        {
            // Template calendars draw no text; every other type goes to DrawCalendarText.
            if (((CDC.CalendarCDC)partLabelCDC).CalendarType != CDC.CalendarType.Template)
            {
                this.DrawCalendarText(graphics, partLabelCDC);
            }
        }

        /// <summary>
        /// This method is used draw calendar
        /// </summary>
        /// <param name="graphics">Graphics g</param>
        /// <param name="partLabelCDC">PartLabelCDC </param>
        private void DrawCalendarText(Graphics graphics, CDC.PartLabelCDC partLabelCDC)
        {
            // Must run first: GetShownTime and GetWholeDrawnTxtBitmapList read the month, weekday
            // and AM/PM lists through GetNumberAndSeparator.
            this.GetCDCTextBoxList((CDC.CalendarCDC)partLabelCDC);
            SolidBrush tempSolidBrush;
            Font fCalendar = null;
            float posX = 0;
            string fontDisplay = string.Empty;
            float xMagnification = 1f;
            float yMagnification = 1f;
            int index = 0;
            Rectangle actBoxRectangle = new Rectangle(0, 0, 0, 0);
            // The brush carries the CDC text colour, which is copied into every bitmap or outline
            // draw below.
            tempSolidBrush = new SolidBrush((((CDC.PartCommonDataCDC)((CDC.CalendarCDC)partLabelCDC)).TextColor));
            // The font index picks the drawing path: 1 to 4 use per-item bitmap images, other
            // bitmap fonts use one string, and the rest use stroke or outline fonts.
            index = CDC.Helper.GetFontIndexByFontType(partLabelCDC.FontType);

            fCalendar = GetFont(partLabelCDC);
            // Fills actBoxRectangle with the text area inside the selection rectangle; all
            // alignment below is measured against it.
            GetActBoxRectangle(partLabelCDC, this.SelectionRect, ref actBoxRectangle);
            if (IsDrawSize(index))
            {
                // Each non-empty number or separator becomes its own bitmap request, and the
                // magnification used is returned through the ref arguments.
                List<DrawBitmapFontStruct> calendarList = GetWholeDrawnTxtBitmapList((CDC.CalendarCDC)partLabelCDC, index, tempSolidBrush, ref xMagnification, ref yMagnification);
                // An empty list, for example when no item yields text, draws nothing.
                if (calendarList.Count > 0)
                {
                    this.DrawFlexibleTextImageForCalendar(calendarList, partLabelCDC.TextAlignHorizontal, partLabelCDC.TextAlignVertical, graphics, actBoxRectangle, ref posX, partLabelCDC.OutlineFontSize, CDC.Helper.IsOutLineFont(partLabelCDC.FontType));
                }
            }
            else
            {
                // Other bitmap fonts draw the whole text in one call, with magnification taken
                // from the CDC through the helper.
                if (CDC.Helper.isBitMapFont(index))
                {
                    //convert calendar to text of format based on calendar type and calendar time.
                    fontDisplay = GetShownTime((CDC.CalendarCDC)partLabelCDC);
                    CDC.Helper.GetMagnification(ref xMagnification, ref yMagnification, partLabelCDC);
                    DrawBitmapFontStruct bitmapFontParam = new DrawBitmapFontStruct
                    {
                        textToBeDrawn = fontDisplay,
                        fontIndex = index,
                        fontInfo = CDC.PartDataCDC.FontInfo,
                        xMagnification = xMagnification,
                        yMagnification = yMagnification,
                        textStyle = partLabelCDC.TextStyle,
                        textColor = tempSolidBrush.Color,
                        backgroundColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        shadowColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                    };
                    // A calendar whose dialog builds no example text (an alarm) draws nothing, as
                    // an empty item list does above.
                    if (fontDisplay.Length > 0)
                    {
                        this.DrawTextImage(graphics, bitmapFontParam, partLabelCDC, actBoxRectangle, false);
                    }
                }
                else //Windows/Stroke Font and Seven Segment Outline fonts
                {
                    // Failures in the stroke and outline path are logged and swallowed, so the
                    // calendar text is skipped but painting goes on.
                    try
                    {
                        float posY = 0;

                        int len = 0;
                        string tmpLongestLine = string.Empty;

                        //Stroke fonts use the same parameters as windows true type fonts
                        fontDisplay = GetShownTime((CDC.CalendarCDC)partLabelCDC);
                        // Only one line is passed, so tmpLongestLine is the whole display text and
                        // len is used below as the index of the outline line to measure.
                        WindOINV3.CDC.Helper.GetLongestLineInfoByStroke(new string[] { fontDisplay }, ref len, ref tmpLongestLine);

                        int lgWidth = 0;
                        int lgHeight = 0;

                        List<List<Bitmap>> outlineListBit7 = new List<List<Bitmap>>();

                        // Outline seven-segment fonts are measured from their images; other fonts
                        // are measured from the font width.
                        if (IsDrawOutlineFont(CDC.Helper.IsOutLineFont(partLabelCDC.FontType)))
                        {
                            outlineListBit7 = FontManager.Fonts.WNV4OutlineFont.Default.GetOutline7SegImgList(
                        fontDisplay,
                        partLabelCDC.OutlineFontSize,
                        ((CDC.CalendarCDC)partLabelCDC).TextColor);

                            // Width of the measured outline line is the sum of its glyph image
                            // widths.
                            outlineListBit7[len].ForEach(u =>
                            {
                                lgWidth += u.Width;
                            });

                            // Line height is taken from the size of the single character A at the
                            // same outline size and font index.
                            lgHeight = FontManager.Fonts.WNV4OutlineFont.GetOutlineTextSize(
                                'A'.ToString(),
                                partLabelCDC.OutlineFontSize,
                                partLabelCDC.FontIndex).Height;
                        }
                        else
                        {
                            // Example: a 10-character line with FontWidth 8 gives lgWidth 80 and
                            // lgHeight 16.
                            lgWidth = System.Convert.ToInt32(tmpLongestLine.Length * partLabelCDC.FontWidth);
                            //calendar font width and height already 2 times magnified automatically on change of Font index.
                            lgHeight = partLabelCDC.FontWidth * 2;
                        }

                        // posX and posY start at 0, and alignment moves them within the act box
                        // for the measured width and height.
                        UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, lgWidth, actBoxRectangle, ref posX);
                        UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, lgHeight, actBoxRectangle, ref posY);

                        if (IsDrawOutlineFont(CDC.Helper.IsOutLineFont(partLabelCDC.FontType)))
                        {
                            int totalWidth = 0;
                            // Each outline line is drawn at posY, and posY then advances by the
                            // value DrawTextImageByLine returns through totalWidth.
                            for (int i = 0; i < outlineListBit7.Count; i++)
                            {
                                DrawTextImageByLine(graphics, outlineListBit7[i],
                                    posX, posY, ref totalWidth);
                                posY += totalWidth;
                            }
                        }
                        else
                        {
                            // Stroke text is drawn in zoomed coordinates, and the scroll position
                            // plus overlay offset are passed separately as the origin shift.
                            FontManager.Fonts.WNV3WindowsStrokeFont.DrawStrokeFontOrSevenSegmentFontText(graphics
                                , fCalendar
                                , fontDisplay
                                , System.Convert.ToInt32(partLabelCDC.FontWidth * this.DrawingSite.ScaleZoom)
                                , tempSolidBrush.Color
                                , System.Convert.ToInt32(posX * this.DrawingSite.ScaleZoom)
                                , System.Convert.ToInt32(posY * this.DrawingSite.ScaleZoom)
                                , this.DrawingSite.AutoScrollPosition.X + this.DrawingSite.OverlayOffsetX
                                , this.DrawingSite.AutoScrollPosition.Y + this.DrawingSite.OverlayOffsetY, null);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // The exception message and stack trace go to the shared error log as an
                        // Exception entry.
                        TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                            new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message,
                                ex.StackTrace,
                                WindLDR.Globals.Enums.ErrorType.Exception));
                    }
                }
            }
        }

        /// <summary>
        /// This method is used to draw the flexible text image.
        /// </summary>
        /// <param name="bitmapFontParamList">List of DrawBitmapFontStruct</param>
        /// <param name="horizontal">eTextAlign value</param>
        /// <param name="vertical">eTextAlign value</param>
        /// <param name="graphics">Graphics g</param>
        /// <param name="rectActBox">Rectangle maxRect</param>
        /// <param name="posX">float posX</param>
        /// <param name="outFontSize">outline font size</param>
        /// <param name="isOutLineFont">bool</param>
        private void DrawFlexibleTextImageForCalendar(List<DrawBitmapFontStruct> bitmapFontParamList, CDC.eTextAlign horizontal, CDC.eTextAlign vertical, Graphics graphics, Rectangle rectActBox, ref float posX, int outFontSize, bool isOutLineFont)
        {
            // Sum of all item widths, used to align the whole row as one block.
            int lgWidth = 0;
            // -1 marks that no height has been taken yet; the first bitmap of the first item sets
            // it.
            int height = -1;
            float posY = 0;
            List<int> totalWidth = new List<int>();
            List<List<Bitmap>> tempBitmapList = new List<List<Bitmap>>();
            List<List<List<Bitmap>>> sourceImgPosBitMapImg = new List<List<List<Bitmap>>>();

            // First pass: render every item and measure its first line, since layout needs the
            // total width before anything is drawn.
            for (int i = 0; i < bitmapFontParamList.Count; i++)
            {
                int width = 0;

                if (IsDrawOutlineFont(isOutLineFont))
                {
                    tempBitmapList =
                        FontManager.Fonts.WNV4OutlineFont.Default.GetOutlineImgList(
                            bitmapFontParamList[i].textToBeDrawn,
                            outFontSize,
                            bitmapFontParamList[i].fontIndex,
                            bitmapFontParamList[i].textColor);
                }
                else
                {
                    tempBitmapList = FontManager.WNV3FontManager.GetBitmapList(bitmapFontParamList[i]);
                }

                sourceImgPosBitMapImg.Add(tempBitmapList);
                // Only the first line of each item's bitmap list is measured and later drawn.
                foreach (Bitmap b in tempBitmapList.FirstOrDefault())
                {
                    width = width + b.Width;
                    lgWidth = lgWidth + b.Width;

                    // Row height comes from the first bitmap only, so all items are assumed to
                    // share that height.
                    if (height == -1)
                    {
                        height = b.Height;
                    }
                }
                totalWidth.Add(width);
            }
            // Alignment is done once for the whole row, not per item.
            this.UpdateDrawingTextXpos(horizontal, lgWidth, rectActBox, ref posX);
            this.UpdateDrawingTextYpos(vertical, height, rectActBox, ref posY);
            // Second pass: items are drawn left to right on one line; for example, widths 16, 8
            // and 16 start at posX, posX+16 and posX+24.
            for (int i = 0; i < bitmapFontParamList.Count; i++)
            {
                tempBitmapList = sourceImgPosBitMapImg[i];
                DrawTextImageByLine(
                    graphics,
                    tempBitmapList[0],
                    posX,
                    posY,
                    ref height);
                // Because posX is a ref argument, the caller's posX ends at the right edge of the
                // drawn row.
                posX = posX + totalWidth[i];
            }
        }

        /// <summary>
        /// this method is used to check whether the size is to be drawn.
        /// </summary>
        /// <param name="fontIndex"></param>
        /// <returns></returns>
        private bool IsDrawSize(int fontIndex)
        {
            // True only for font indexes 1 to 4, which select the per-item bitmap path in
            // DrawCalendarText; any other index returns false.
            bool retVal = false;
            switch (fontIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    retVal = true;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// This method is used to get DrawBitmapFontStruct for each item of the calendar
        /// </summary>
        /// <param name="calendarCDC">Cal</param>
        /// <param name="fontIndex">int </param>
        /// <param name="tempBrush">instance of SolidBrush</param>
        /// <returns> List of DrawBitmapFontStruct </returns>
        private List<DrawBitmapFontStruct> GetWholeDrawnTxtBitmapList(CDC.CalendarCDC calendarCDC, int fontIndex, SolidBrush tempBrush, ref float xMagnification, ref float yMagnification)
        {
            List<DrawBitmapFontStruct> bitmapFontParamList = new List<DrawBitmapFontStruct>();
            DrawBitmapFontStruct bitmapFontParam;
            string drawText = string.Empty;
            // The example string is split into items, and each item gives one number tuple and one
            // separator tuple, both in display order.
            List<string> exampleTextList = WindOINV3.CDC.Helper.GetCalendarDisplayArray(calendarCDC.TotalExampleString);

            for (int i = 0; i < exampleTextList.Count; i++)
            {
                string exampleText = exampleTextList[i];
                List<Tuple<string, bool>> numberAndSeparator = this.GetNumberAndSeparator(exampleText, calendarCDC.CalendarType,
                    calendarCDC.Time, calendarCDC.ClockType);

                for (int j = 0; j < numberAndSeparator.Count; j++)
                {
                    Tuple<string, bool> item = numberAndSeparator[j];

                    drawText = item.Item1;

                    // [Instable]Instable Display - Sometimes Calendar object with 7SegOutline font not display correct.
                    if (item.Item2 && calendarCDC.FontSizeIndex == 1) //the separator of the calendar should be change full char.
                    {
                        // Item2 is true for numeric parts such as hours, minutes, seconds, year,
                        // day and numeric month or weekday, and false for separators and name
                        // text, so only those numeric parts turn into full-width characters at
                        // font size index 1.
                        drawText = WindOINV3.CDC.Helper.ConvertToFullChar(drawText);
                    }

                    // Magnifications are rounded to whole numbers; for example, 1.6 becomes 2. The
                    // same values are written for every item, so the ref outputs keep their values
                    // from the caller when no item exists.
                    xMagnification = System.Convert.ToInt32(calendarCDC.WidthMagnification);
                    yMagnification = System.Convert.ToInt32(calendarCDC.HeightMagnification);

                    // A zero magnification, after rounding, falls back to the helper's default
                    // bitmap magnification.
                    if (xMagnification == 0)
                    {
                        xMagnification = CDC.Helper.BitmapDefaultMagnificationValue;
                    }
                    if (yMagnification == 0)
                    {
                        yMagnification = CDC.Helper.BitmapDefaultMagnificationValue;
                    }

                    // Empty pieces are dropped, such as a blank separator or an identifier that
                    // matched no case.
                    if (!string.IsNullOrEmpty(drawText))
                    {
                        bitmapFontParam = new DrawBitmapFontStruct
                        {
                            textToBeDrawn = drawText,
                            fontIndex = fontIndex,
                            fontInfo = CDC.PartDataCDC.FontInfo,
                            xMagnification = xMagnification,
                            yMagnification = yMagnification,
                            textStyle = calendarCDC.TextStyle,
                            textColor = tempBrush.Color,
                            backgroundColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            shadowColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                        };
                        bitmapFontParamList.Add(bitmapFontParam);
                    }
                }
            }
            // The list may be empty, and the caller then draws nothing.
            return bitmapFontParamList;
        }

        /// <summary>
        /// This method is used to get all the month, week calendar text box
        /// </summary>
        /// <param name="calendarCDC">CalendarCDC</param>
        private void GetCDCTextBoxList(CDC.CalendarCDC calendarCDC)
        {
            // New lists are built on every call, so edits to the CDC names take effect at the next
            // draw.
            this.montList = new List<string>();
            montList.Add(calendarCDC.January);
            montList.Add(calendarCDC.February);
            montList.Add(calendarCDC.March);
            montList.Add(calendarCDC.April);
            montList.Add(calendarCDC.May);
            montList.Add(calendarCDC.June);
            montList.Add(calendarCDC.July);
            montList.Add(calendarCDC.August);
            montList.Add(calendarCDC.September);
            montList.Add(calendarCDC.October);
            montList.Add(calendarCDC.November);
            montList.Add(calendarCDC.December);

            // Sunday comes first, matching the order of System.DayOfWeek, which GetDayOfWeek
            // receives for the current day.
            this.weekList = new List<string>();
            weekList.Add(calendarCDC.Sunday);
            weekList.Add(calendarCDC.Monday);
            weekList.Add(calendarCDC.Tuesday);
            weekList.Add(calendarCDC.Wednesday);
            weekList.Add(calendarCDC.Thursday);
            weekList.Add(calendarCDC.Friday);
            weekList.Add(calendarCDC.Saturday);

            // Index 0 is AM and index 1 is PM, the order the TT helper calls use.
            this.ampmList = new List<string>();
            ampmList.Add(calendarCDC.Am);
            ampmList.Add(calendarCDC.Pm);
        }

        /// <summary>
        /// This method is used to get new time text to be drawn.
        /// </summary>
        /// <param name="calendarCDC"></param>
        /// <returns></returns>
        public string GetShownTime(CDC.CalendarCDC calendarCDC)
        {
            // Produces the same pieces as GetWholeDrawnTxtBitmapList but joins them into one
            // string, including any empty pieces, which add nothing.
            List<string> exampleTextList = WindOINV3.CDC.Helper.GetCalendarDisplayArray(calendarCDC.TotalExampleString);
            System.Text.StringBuilder showTimeStringBuilder = new System.Text.StringBuilder();
            // Precondition: the name lists must already be filled by GetCDCTextBoxList, or
            // weekday, month and AM/PM items hit null lists.
            foreach (string item in exampleTextList)
            {
                List<Tuple<string, bool>> numberAndSeparator = this.GetNumberAndSeparator(item, calendarCDC.CalendarType,
                    calendarCDC.Time, calendarCDC.ClockType);
                foreach (Tuple<string, bool> tuple in numberAndSeparator)
                {
                    // Numbers and separators are appended in order, so items "h0" with ":" and
                    // "m0" at 09:05 give "09:05".
                    showTimeStringBuilder.Append(tuple.Item1);
                }
            }

            // An empty result means no item produced text; the bitmap-font path then skips
            // drawing.
            return showTimeStringBuilder.ToString();
        }

        /// <summary>
        /// This method is used to get the exact year,month,day,hour,minute,second, week day and TT from the calendar string.
        /// </summary>
        /// <param name="item">string</param>
        /// <param name="caledarType">CalendarType</param>
        /// <param name="calendarTime">CalenderTime</param>
        /// <param name="clockType">ClockType</param>
        /// <returns>Tuple of string (string, bool)</returns>
        private List<Tuple<string, bool>> GetNumberAndSeparator(string item, CDC.CalendarType caledarType,
            CDC.CalenderTime calendarTime, CDC.ClockType clockType)
        {
            // The clock is read once per item, so different items of one display are not read from
            // one shared instant.
            System.DateTime time = System.DateTime.Now;
            string year = time.Year.ToString();

            Tuple<string, bool> number = new Tuple<string, bool>(string.Empty, true);
            Tuple<string, bool> separator = new Tuple<string, bool>(string.Empty, true);

            List<Tuple<string, bool>> numberAndSeprator = new List<Tuple<string, bool>>();
            // The helper splits an item into the identifier code at index 0 and its trailing
            // separator at index 1.
            List<string> identifyAndSeparator = WindOINV3.CDC.Helper.GetIdentifyAndSeparator(item);

            string identify = identifyAndSeparator[0];
            string s1 = identifyAndSeparator[1];

            // A separate copy, because the TT helper may change the hour through its ref argument.
            int hour = time.Hour;
            switch (identify)
            {
                case "h0":
                case "h1":
                case "h2":
                case "h3":
                    {
                        string s = string.Empty;
                        // Clock and parameter-linked calendars show the live hour; integer-value
                        // calendars show placeholders; any other type leaves the number empty but
                        // still keeps the separator.
                        if (caledarType == CDC.CalendarType.Clock
                            || caledarType == CDC.CalendarType.ParameterLinkedTemplate)
                        {
                            s = time.Hour.ToString();

                            // With TT selected, the helper adjusts the hour through the ref
                            // argument before it is formatted.
                            if (WindOINV3.CDC.Helper.IsTTSelected(caledarType, calendarTime, clockType))
                            {
                                WindOINV3.CDC.Helper.GetDisplayCalendarTTWithSepartor(ampmList[0], ampmList[1], ref hour);
                                s = hour.ToString();
                            }
                            // Example: hour 9 becomes "09"; the second PadLeft below leaves that
                            // unchanged.
                            s = s.PadLeft(2, '0');
                            //Calendar item will be created according to the difference of the calendars format.
                            number = System.Tuple.Create(s.PadLeft(2, '0'), true);
                        }
                        else if (caledarType == CDC.CalendarType.IntegerValue)
                        {
                            // Placeholder digit count follows the identifier: h0 to h3 give one to
                            // four 2s; the default branch cannot be reached because the outer case
                            // admits only these four.
                            switch (identify)
                            {
                                case "h0":
                                    {
                                        s = "2";
                                    }
                                    break;
                                case "h1":
                                    {
                                        s = "22";
                                    }
                                    break;
                                case "h2":
                                    {
                                        s = "222";
                                    }
                                    break;
                                case "h3":
                                    {
                                        s = "2222";
                                    }
                                    break;
                                default:
                                    {
                                        s = "2";
                                    }
                                    break;
                            }
                            //Calendar item will be created according to the difference of the calendars format.
                            number = System.Tuple.Create(s, true);
                        }
                        // Every hour item keeps its separator, even when the number is empty.
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "m0":
                    {
                        string s = string.Empty;
                        // Minutes follow the same type rules as hours, with "33" as the
                        // integer-value placeholder; there is no TT handling here.
                        if (caledarType == CDC.CalendarType.Clock
                            || caledarType == CDC.CalendarType.ParameterLinkedTemplate)
                        {
                            s = time.Minute.ToString();
                            s = s.PadLeft(2, '0');
                        }
                        else if (caledarType == CDC.CalendarType.IntegerValue)
                        {
                            s = "33";
                        }
                        //Calendar item will be created according to the difference of the calendars format.
                        number = System.Tuple.Create(s, true);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "s0":
                    {
                        string s = string.Empty;
                        if (caledarType == CDC.CalendarType.Clock
                            || caledarType == CDC.CalendarType.ParameterLinkedTemplate)
                        {
                            // Seconds are padded to two digits, for example 7 becomes "07", and
                            // use "44" as the integer-value placeholder.
                            s = time.Second.ToString();
                            s = s.PadLeft(2, '0');
                        }
                        else if (caledarType == CDC.CalendarType.IntegerValue)
                        {
                            s = "44";
                        }
                        //Calendar item will be created according to the difference of the calendars format.
                        number = System.Tuple.Create(s, true);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "W4":
                case "W3":
                case "W2":
                case "W1":
                case "W0":
                    {
                        // Weekday text is the same for every calendar type and is chosen by format
                        // code from the helper's list for today.
                        string day = GetDayOfWeek(identify, time.DayOfWeek, weekList);
                        bool isNumber = false;
                        // Only W1 and W2 count as numeric for full-width conversion; W0, W3 and W4
                        // are treated as name text.
                        if (identify.Equals("W2") || identify.Equals("W1"))
                        {
                            isNumber = true;
                        }
                        //Calendar item will be created according to the difference of the calendars format.
                        number = System.Tuple.Create(day, isNumber);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "t0":
                    {
                        // The helper returns the AM or PM text for the current hour, flagged as
                        // non-numeric.
                        number = System.Tuple.Create(CDC.Helper.GetDisplayCalendarTTWithSepartor(ampmList[0], ampmList[1], ref hour), false);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "M0":
                case "M1":
                case "M2":
                case "M3":
                    {
                        // The month number is passed as unpadded text, "1" to "12", and formatted
                        // through the month name list.
                        string m = GetMonth(identify, time.Month.ToString(), montList);
                        bool isNumber = false;
                        // M0, M1 and M2 count as numeric; M3 is treated as name text.
                        if (identify.Equals("M1") || identify.Equals("M2") || identify.Equals("M0"))
                        {
                            isNumber = true;
                        }
                        //Calendar item will be created according to the difference of the calendars format.
                        number = System.Tuple.Create(m, isNumber);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "Y0":
                    {
                        // Drops the first two characters; for example, 2024 gives "24".
                        number = System.Tuple.Create(year.Substring(2, time.Year.ToString().Length - 2), true);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "Y1":
                    {
                        // The full year is used, for example "2024".
                        number = System.Tuple.Create(year, true);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "D0":
                    {
                        // The day is padded to two digits, for example 5 becomes "05".
                        number = System.Tuple.Create(time.Day.ToString().PadLeft(2, '0'), true);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
                case "d0":
                    {
                        // d0 always shows "11" whatever the calendar type or date.
                        number = System.Tuple.Create("11", true);
                        separator = System.Tuple.Create(s1, false);
                    }
                    break;
            }
            // Exactly two tuples are always returned; an unmatched identifier gives two empty
            // tuples flagged true.
            numberAndSeprator.Add(number);
            numberAndSeprator.Add(separator);

            return numberAndSeprator;
        }

        /// <summary>
        /// This method is used to change the current month into different format.
        /// </summary>
        /// <param name="monthFormat">Month Format</param>
        /// <param name="month">Current Month</param>
        /// <param name="monthList">The month list</param>
        /// <returns>The current month</returns>
        private string GetMonth(string monthFormat, string month, List<string> monthList)
        {
            // Stays empty for any format code other than M0 to M3.
            string m = string.Empty;
            // The helper returns the month in several formats for the given month number, indexed
            // by format code.
            List<string> monthNow = CDC.Helper.GetNewMonth(month, monthList);
            // M0 to M3 pick entries 0 to 3 of that list.
            switch (monthFormat)
            {
                case "M0":
                    m = monthNow[0];
                    break;
                case "M1":
                    m = monthNow[1];
                    break;
                case "M2":
                    m = monthNow[2];
                    break;
                case "M3":
                    m = monthNow[3];
                    break;
            }
            return m;
        }

        /// <summary>
        /// This method is used to change the current week format into different format.
        /// </summary>
        /// <param name="weekFormat">Week Format</param>
        /// <param name="day">Current Week Day</param>
        /// <param name="dayList">The week day list</param>
        /// <returns>The current week day</returns>
        private string GetDayOfWeek(string weekFormat, System.DayOfWeek day, List<string> dayList)
        {
            // Stays empty for any format code other than W0 to W4.
            string d = string.Empty;

            // The helper returns the given weekday in several formats, using the Sunday-first name
            // list.
            List<string> dayNow = CDC.Helper.ChangeWeekFormat(day, dayList);
            // W0 to W4 pick entries 0 to 4 of that list.
            switch (weekFormat)
            {
                case "W0":
                    d = dayNow[0];
                    break;
                case "W1":
                    d = dayNow[1];
                    break;
                case "W2":
                    d = dayNow[2];
                    break;
                case "W3":
                    d = dayNow[3];
                    break;
                case "W4":
                    d = dayNow[4];
                    break;
            }
            return d;
        }
        #endregion
        #endregion
    }
    #endregion
}
