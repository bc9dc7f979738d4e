/*
 * Draws the design-time preview of a data log display part: a grid with an optional label header
 * row and one sample data row for each column, plus optional grid lines and a dashed outline of
 * the used area. Paint stores the part's data component and decides visibility. The text pass,
 * when a logged channel is set, calls DrawTextAndLine. That method first has
 * CalculateIntuitiveDetails fill three parallel column lists and a layout struct, then draws each
 * column's header and sample text, then the lines and the dashed outline. Text is drawn either as
 * bitmap or outline glyph images or as Windows font text, and anything too wide or tall becomes an
 * omit mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawDataLogDisplay : DrawCompositShapeComponent
    {
        /// <summary>
        /// Text put in place of a label or sample that does not fit; GetOmitMark shortens it to the
        /// allowed width.
        /// </summary>
        private const string omitMark = "...";
        /// <summary>
        /// Pixel gaps used in the layout arithmetic: lineSeperator is one pixel per grid line and
        /// the sampling column's extra width, spaceSeperator is extra row padding, and
        /// columnSeperator is the padding added to each data column's width.
        /// </summary>
        private const int lineSeperator = 1;
        private const int spaceSeperator = 1;
        private const int columnSeperator = 3;
        /// <summary>
        /// Set on every Paint call; ProcessResize reads it too, so Paint must have run at least
        /// once before a resize.
        /// </summary>
        private PartObjectComponent dataLogDisplay;

        /// <summary>
        /// Layout result of CalculateIntuitiveDetails: rcPlate is the part's whole box in drawing
        /// coordinates, rcDotted is the smaller area the fitted columns and rows really use,
        /// charHeight is the pitch of one data row, rowCount is how many data rows fit and
        /// headerHeight is the label band's height including its separator.
        /// </summary>
        private struct IntuitiveDetailsStruct
        {
            public Rectangle rcDotted;
            public Rectangle rcPlate;
            public short charHeight;
            public short rowCount;
            public float headerHeight;
        }

        /// <summary>
        /// Pixel width of each drawn column, including its separator; when a sampling column exists
        /// it is entry 0.
        /// </summary>
        private List<int> listColumnWidthWidthRatio = null;
        /// <summary>
        /// Width in characters of each drawn column, in the same order as
        /// listColumnWidthWidthRatio; used as the byte or character limit for its text.
        /// </summary>
        private List<int> listColumnWidth = null;
        /// <summary>
        /// Indexes of the shown data settings that fit, one per data column; unlike the two width
        /// lists it never holds the sampling column, which is why DrawTextAndLine subtracts one
        /// when that column exists.
        /// </summary>
        private List<int> listShowedLabels = null;
        /// <summary>
        /// Horizontal and vertical glyph scale factors worked out by CalculateIntuitiveDetails and
        /// reused by the width and text drawing steps.
        /// </summary>
        private float xMagnification = 0;
        private float yMagnification = 0;
        /// <summary>
        /// Height of one outline-font line, measured from the letter 'A'; only set and only read
        /// when outline fonts are enabled.
        /// </summary>
        private float singleLineHeight = 0;

        public DrawDataLogDisplay(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
        }

        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            // Cached for ProcessResize; the cast assumes the data component is always a
            // PartObjectComponent here.
            dataLogDisplay = (PartObjectComponent)datacomponent;

            DataLogDisplayCDC dataLogDisplayCDC = (DataLogDisplayCDC)dataLogDisplay.partDataCDC;

            // Display / not display
            if ((DrawingSite.DrawObject.raccdc != null) && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected &&
                    (dataLogDisplay.LayerOrder == LayerOrderFrontBack.BACK_LAYER) ||
                        (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(dataLogDisplayCDC.DisplaySecurity)))
            {
                // A hidden part is also deselected so it cannot stay selected while invisible.
                IsSelected = false;
                return;
            }

            base.Paint(graphics, dataLogDisplayCDC);
            this.ShowInfo(graphics, dataLogDisplayCDC, string.Empty, false, false, true);
        }

        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            if (!DrawingSite.IsPartLibScreenPanel)
            {
                DataLogDisplayCDC dataDisplayLogCDC = (DataLogDisplayCDC)partLabelCDC;
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    // Stored in the field before DrawTextAndLine runs, because the layout and the
                    // outline glyph drawing both read it.
                    singleLineHeight = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), (short)(dataDisplayLogCDC.OutlineFontSize), (short)dataDisplayLogCDC.FontIndex, false, false, (int)0).Height;
                }
                // ChannelNo is one-based, with 0 meaning no channel, so the array is read at
                // ChannelNo - 1; text and grid are drawn only when that channel has logging
                // switched on.
                if ((dataDisplayLogCDC.ChannelNo != 0) &&
                    (ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[dataDisplayLogCDC.ChannelNo - 1].LogFunction == eEnableStatus.E_ENABLE))
                {
                    DrawTextAndLine(graphics, dataDisplayLogCDC);
                }
            }
        }

        /// <summary>
        /// Rebuilds the three column lists on every call and fills the struct from the part's
        /// flange box, the magnifications and the font metrics. Rows are fitted first from the
        /// height, then columns from the width.
        /// </summary>
        private void CalculateIntuitiveDetails(DataLogDisplayCDC dataLogDisplayCDC, ref IntuitiveDetailsStruct intuitiveDetailsStruct)
        {
            bool isOutlineFont = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            listColumnWidthWidthRatio = new List<int>();
            listColumnWidth = new List<int>();
            listShowedLabels = new List<int>();
            Rectangle partRect = new Rectangle(0, 0, 0, 0);
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(dataLogDisplayCDC, ref partRect);

            // The half-size setting maps to 0.5; every other enum value is used directly as its
            // numeric factor.
            this.xMagnification = dataLogDisplayCDC.WidthMagnification == eMagnification.E_MAGNIFICATION_0_5 ? (float)0.5 : (int)dataLogDisplayCDC.WidthMagnification;
            this.yMagnification = dataLogDisplayCDC.HeightMagnification == eMagnification.E_MAGNIFICATION_0_5 ? (float)0.5 : (int)dataLogDisplayCDC.HeightMagnification;

            float headerTextHeight = 0;
            int rowNumber = 0;
            if (dataLogDisplayCDC.UseLabel == eCheckState.E_CHECKED)
            {
                if (dataLogDisplayCDC.AdjustHeightManually == eLineHeight.Auto)
                {
                    rowNumber = this.GetRowNumber(dataLogDisplayCDC, isOutlineFont);
                    // Header height is the row count times the line height (16 pixels scaled by
                    // yMagnification for bitmap fonts, or the measured outline line height), plus
                    // the line spacing between rows in outline mode only. Example: DotsNumber 32
                    // at yMagnification 1 gives 2 rows and 32 pixels.
                    headerTextHeight = isOutlineFont ? singleLineHeight * rowNumber : (float)(yMagnification * 16) * rowNumber;
                    headerTextHeight += isOutlineFont ? dataLogDisplayCDC.LineSpacing * (rowNumber - 1) : 0;
                }
                else
                {
                    // In manual mode the header height is DotsNumber pixels, with no row rounding.
                    headerTextHeight = dataLogDisplayCDC.DotsNumber;
                }
            }

            // One pixel for the header's bottom line, added even when labels are off.
            headerTextHeight += lineSeperator;

            // A data row is one text line plus a grid line and a space pixel, so 18 pixels for a
            // bitmap font at yMagnification 1.
            float dataHeight = isOutlineFont ? singleLineHeight + lineSeperator + spaceSeperator : ((16 * yMagnification) + lineSeperator + spaceSeperator);
            int rowCount = 0;

            if (dataLogDisplayCDC.UseLabel == eCheckState.E_CHECKED)
            {
                if (partRect.Height > headerTextHeight)
                {
                    // Each row also takes one extra pixel in the divisor. Example: part height
                    // 100, header 33, row 18 gives (100 - 33) / 19 = 3 rows; if the header is not
                    // shorter than the part, rowCount stays 0.
                    rowCount = (int)((partRect.Height - headerTextHeight) / (dataHeight + 1));
                }
            }
            else
            {
                rowCount = (int)(partRect.Height / (dataHeight + 1));
            }

            // Adds one pixel per row to match the divisor above. Continuing the example: 3 * 18 +
            // 33 + 3 = 90, so the dashed box is 90 pixels high inside the 100-pixel part.
            int wholeHeight = dataLogDisplayCDC.UseLabel == eCheckState.E_CHECKED ? (int)(rowCount * dataHeight + headerTextHeight + rowCount) : (int)(rowCount * dataHeight + rowCount);

            int wholeWidth = 0;
            int totalWidthCount = 0;

            // Sampling Part Width
            int samWidthInRatio = 0;
            // A non-zero SamplingWidth adds the sampling date/time column as the first column; it
            // is added without checking whether it fits the width.
            if (dataLogDisplayCDC.SamplingWidth != 0)
            {
                samWidthInRatio = this.CalculateRatioSingleColumnWidth(dataLogDisplayCDC.SamplingWidth, true, dataLogDisplayCDC.OutlineFontSize, dataLogDisplayCDC.FontIndex);
                wholeWidth = samWidthInRatio;
                listColumnWidth.Add(dataLogDisplayCDC.SamplingWidth);
                listColumnWidthWidthRatio.Add(samWidthInRatio);
                totalWidthCount += samWidthInRatio;
            }

            // Only settings with showCondition set are candidates; the loop index itself is
            // recorded so later lookups reach the matching channel setting.
            for (int i = 0; i < dataLogDisplayCDC.DataSettings.Count; i++)
            {
                if (dataLogDisplayCDC.DataSettings[i].showCondition)
                {
                    samWidthInRatio = this.CalculateRatioSingleColumnWidth(dataLogDisplayCDC.DataSettings[i].columnWidth, false, dataLogDisplayCDC.OutlineFontSize, dataLogDisplayCDC.FontIndex);
                    totalWidthCount += samWidthInRatio;
                    // Columns are added until the running width passes the part's width. The
                    // count check keeps the first shown setting even when it is too wide, so at
                    // least one data column is tried. Any later column that does not fit stops the
                    // loop, and every column after it is dropped too.
                    if (totalWidthCount > partRect.Width && listShowedLabels.Count != 0)
                    {
                        break;
                    }
                    wholeWidth += samWidthInRatio;
                    listColumnWidthWidthRatio.Add(samWidthInRatio);
                    listColumnWidth.Add(dataLogDisplayCDC.DataSettings[i].columnWidth);
                    listShowedLabels.Add(i);
                }
            }

            // The flange box is relative to the part; adding ptStart moves both rectangles into
            // drawing coordinates.
            partRect.X += dataLogDisplayCDC.ptStart.X;
            partRect.Y += dataLogDisplayCDC.ptStart.Y;
            intuitiveDetailsStruct.rcPlate = partRect;
            intuitiveDetailsStruct.rcDotted.X = partRect.X;
            intuitiveDetailsStruct.rcDotted.Y = partRect.Y;
            // The dotted rectangle uses only the fitted columns and rows, so it can be smaller
            // than rcPlate.
            intuitiveDetailsStruct.rcDotted.Width = wholeWidth;
            intuitiveDetailsStruct.rcDotted.Height = wholeHeight;
            // Both values are narrowed to short; row counts and heights are expected to stay
            // within that range.
            intuitiveDetailsStruct.rowCount = (short)rowCount;
            intuitiveDetailsStruct.charHeight = (short)dataHeight;
            intuitiveDetailsStruct.headerHeight = headerTextHeight;
        }

        /// <summary>
        /// Works out how many label lines fit in DotsNumber pixels. For outline fonts the spacing
        /// sits only between lines, so one spacing is added to the top before dividing: DotsNumber
        /// 40, spacing 2, line height 12 gives 42 / 14 = 3 rows.
        /// </summary>
        private int GetRowNumber(DataLogDisplayCDC dataLogDisplayCDC, bool isOutlineFont)
        {
            int rowNumber = 0;
            if (isOutlineFont)
            {
                // This local measurement hides the singleLineHeight field; the field is not
                // changed here.
                int singleLineHeight = WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), dataLogDisplayCDC.OutlineFontSize, (short)dataLogDisplayCDC.FontIndex, false, false, 0).Height;
                rowNumber = (short)((dataLogDisplayCDC.DotsNumber + dataLogDisplayCDC.LineSpacing) / (singleLineHeight + dataLogDisplayCDC.LineSpacing));
            }
            else
            {
                float yMagnification = 0;
                yMagnification = dataLogDisplayCDC.HeightMagnification == eMagnification.E_MAGNIFICATION_0_5 ? (float)0.5 : (int)dataLogDisplayCDC.HeightMagnification;
                // Bitmap rows are 16 pixels scaled by yMagnification, so DotsNumber 40 at
                // magnification 1 gives 2 rows, with the fraction dropped.
                rowNumber = (short)(dataLogDisplayCDC.DotsNumber / (yMagnification * 16));
            }
            return rowNumber;
        }

        /// <summary>
        /// Turns a column width in characters into pixels plus a trailing separator: one pixel for
        /// the sampling column and three pixels for data columns.
        /// </summary>
        private int CalculateRatioSingleColumnWidth(int singleColumnWidth, bool isSampling, int size, int fontIndex)
        {
            int result = 0;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                // Outline fonts use the measured width of 'A' as the width of one character.
                result = (singleColumnWidth * WNV4OutlineFont.GetOutlineTextSize('A'.ToString(), (short)size, (short)fontIndex, false, false, 0).Width) + (isSampling ? lineSeperator : columnSeperator);
            }
            else
            {
                // Bitmap characters are 8 pixels wide before scaling. Example: 5 characters at
                // xMagnification 2 give 5 * 2 * 8 + 3 = 83 pixels for a data column.
                result = (int)((float)singleColumnWidth * xMagnification * 8 + (isSampling ? lineSeperator : columnSeperator));
            }
            return result;
        }

        /// <summary>
        /// Runs the layout, then draws the columns left to right. For each column it resolves the
        /// header text and the sample text, draws the header in the top band, draws one sample in
        /// the first data row, and moves right. Grid lines and the dashed outline are drawn last.
        /// </summary>
        private void DrawTextAndLine(Graphics graphics, DataLogDisplayCDC dataDisplayLogCDC)
        {
            Font tempFont = null;
            // Zero-based index of the logged channel; its settings supply every label and sample
            // string.
            int channelNumber = dataDisplayLogCDC.ChannelNo - 1;
            WindowsFontCDC winFontCDC = null;
            string samplingDate = Helper.GetDate(dataDisplayLogCDC.SamplingDateType);
            string samplingTime = Helper.GetTime(dataDisplayLogCDC.SamplingTimeData);
            eTextStyle textStyle = eTextStyle.E_INVALID_STYLE;
            int fontIndex = 0;
            uint fontInfo = 0;
            Rectangle channelRect = new Rectangle(0, 0, 0, 0);
            Rectangle cell = new Rectangle(0, 0, 0, 0);
            textStyle = dataDisplayLogCDC.TextStyle;
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(dataDisplayLogCDC, ref channelRect);
            channelRect.X += this.SelectionRect.X;
            channelRect.Y += this.SelectionRect.Y;
            IntuitiveDetailsStruct intuitiveDetails = new IntuitiveDetailsStruct();
            // Must run before the loop, because it fills the column lists and the magnification
            // fields the loop and the text drawing depend on.
            this.CalculateIntuitiveDetails(dataDisplayLogCDC, ref intuitiveDetails);
            fontIndex = dataDisplayLogCDC.FontIndex;

            // draw the lines
            cell.X = intuitiveDetails.rcDotted.X + lineSeperator;
            // Cells start one pixel inside the dotted rectangle so text does not overlap the
            // outline.
            cell.Y = intuitiveDetails.rcDotted.Y + lineSeperator;
            for (int i = 0; i < listColumnWidthWidthRatio.Count; i++)
            {
                string dataString = string.Empty;
                string dataExample = string.Empty;
                // With no sampling column, list position i maps straight to listShowedLabels[i]
                // and to listColumnWidth[i].
                if (dataDisplayLogCDC.SamplingWidth == 0)
                {
                    // A fresh font description is made for each column, so one column's
                    // text-manager font settings do not carry into the next.
                    winFontCDC = new WindowsFontCDC();
                    dataString = this.GetDataLabelText(channelNumber, listShowedLabels[i], dataDisplayLogCDC, ref winFontCDC, ref tempFont, ref fontIndex, ref fontInfo, listColumnWidth[i]);
                    dataExample = this.GetDataExampleText(channelNumber, listShowedLabels[i], dataDisplayLogCDC.FontIndex, listColumnWidth[i]);
                }
                else
                {
                    winFontCDC = new WindowsFontCDC();
                    if (i == 0)
                    {
                        dataString = this.GetSimplingLabelText(channelNumber, dataDisplayLogCDC, ref winFontCDC, ref tempFont, ref fontIndex, ref fontInfo, listColumnWidth[i]);
                        // Builds the sample timestamp. When the date is empty the last check
                        // overwrites the result with the time, so with both empty the sample is
                        // the empty time string and nothing is drawn.
                        if ((!string.IsNullOrEmpty(samplingDate)) && (!string.IsNullOrEmpty(samplingTime)))
                        {
                            dataExample = string.Format("{0} {1}", samplingDate, samplingTime);
                        }
                        else if (string.IsNullOrEmpty(samplingTime))
                        {
                            dataExample = samplingDate;
                        }
                        if (string.IsNullOrEmpty(samplingDate))
                        {
                            dataExample = samplingTime;
                        }
                    }
                    else
                    {
                        // The sampling column shifts the data columns one place to the right in
                        // the width lists only, so the label index is taken one back while the
                        // width still uses i.
                        int index = i - 1;
                        dataString = this.GetDataLabelText(channelNumber, listShowedLabels[index], dataDisplayLogCDC, ref winFontCDC, ref tempFont, ref fontIndex, ref fontInfo, listColumnWidth[i]);
                        dataExample = this.GetDataExampleText(channelNumber, listShowedLabels[index], dataDisplayLogCDC.FontIndex, listColumnWidth[i]);
                    }
                }

                // Subtracting the separator that CalculateRatioSingleColumnWidth added leaves the
                // pure text width; an 83-pixel data column becomes an 80-pixel cell.
                cell.Width = ((dataDisplayLogCDC.SamplingWidth != 0) && (i == 0)) ? listColumnWidthWidthRatio[i] - lineSeperator : listColumnWidthWidthRatio[i] - columnSeperator;
                // The header cell is DotsNumber pixels scaled by yMagnification; in manual height
                // mode it is not rounded to whole lines.
                cell.Height = (int)(dataDisplayLogCDC.DotsNumber * yMagnification);

                if (dataDisplayLogCDC.UseLabel == eCheckState.E_CHECKED)
                {
                    this.DrawLabelLogDisplayLabel(graphics, dataDisplayLogCDC, dataDisplayLogCDC.LabelColor, dataString, fontIndex, fontInfo, tempFont, winFontCDC, textStyle, cell, dataDisplayLogCDC.LabelAlignCombobox, true);
                    // Moves the cell below the header band and its separator pixels, so the sample
                    // lands in the first data row.
                    cell.Y += (int)intuitiveDetails.headerHeight + lineSeperator + spaceSeperator;
                }

                // Only one sample row is drawn, and only when at least one data row fits.
                if (intuitiveDetails.rowCount > 0)
                {
                    cell.Height = (int)intuitiveDetails.charHeight;
                    DrawLabelLogDisplayLabel(graphics, dataDisplayLogCDC, dataDisplayLogCDC.DataColor, dataExample, dataDisplayLogCDC.FontIndex, fontInfo, tempFont, winFontCDC, textStyle, cell, dataDisplayLogCDC.DataAlignComboox, false);
                }

                // Moves to the next column, and the next line puts Y back to the top because the
                // header step moved it down.
                cell.X += cell.Width + columnSeperator;
                cell.Y = intuitiveDetails.rcDotted.Y + lineSeperator;
            }

            // draw lines
            if (dataDisplayLogCDC.UseLineColor == eCheckState.E_CHECKED)
            {
                DrawLines(graphics, intuitiveDetails, dataDisplayLogCDC, dataDisplayLogCDC.UseLabel);
            }
            // Draw dash rectangle
            DrawDashRectangle(graphics, intuitiveDetails.rcDotted.X, intuitiveDetails.rcDotted.Y, intuitiveDetails.rcDotted.Width, intuitiveDetails.rcDotted.Height);
            // A font from the text manager comes from GetFont and is not disposed here; only an
            // Arial font made by this class is released. That font is the last one created,
            // because earlier ones were released when they were replaced.
            if ((tempFont != null) && (ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].UseTextManager != eCheckState.E_CHECKED))
            {
                tempFont.Dispose();
            }
        }

        /// <summary>
        /// Draws grid lines in the line color: one horizontal line under the header, one under each
        /// data row, and a vertical line between each pair of adjacent columns. Lines run the full
        /// width or height of the part box but are skipped once they start past the visible edge.
        /// </summary>
        private void DrawLines(Graphics graphics, IntuitiveDetailsStruct intuitiveDetails, DataLogDisplayCDC dataDisplayLogCDC, eCheckState isLabelchecked)
        {
            Point startPoint = new Point(0, 0);
            Point endPoint = new Point(0, 0);
            Pen pen = new Pen(dataDisplayLogCDC.LineColor);
            startPoint.X = intuitiveDetails.rcDotted.X;
            startPoint.Y = intuitiveDetails.rcDotted.Y + lineSeperator;
            // Horizontal lines end at the part width, not at the width of the fitted columns.
            endPoint.X = intuitiveDetails.rcDotted.X + intuitiveDetails.rcPlate.Width;
            if (isLabelchecked == eCheckState.E_CHECKED)
            {
                // Horizontal
                startPoint.Y = (int)(startPoint.Y + intuitiveDetails.headerHeight);
                endPoint.Y = startPoint.Y;
                // The header line is skipped when it would sit on or below the dotted rectangle's
                // bottom, for example when no data row fits.
                if (startPoint.Y < intuitiveDetails.rcDotted.Y + intuitiveDetails.rcDotted.Height)
                {
                    graphics.DrawLine(pen, startPoint, endPoint);
                }
            }

            for (int i = 0; i <= intuitiveDetails.rowCount - 1; i++)
            {
                // Row lines step by charHeight plus one pixel, the same pitch
                // CalculateIntuitiveDetails used to count rows.
                startPoint.Y += intuitiveDetails.charHeight + lineSeperator;
                endPoint.Y = startPoint.Y;
                // A line must start above both the used area's bottom and the part's bottom.
                int visibleBottomPos = Math.Min(intuitiveDetails.rcDotted.Bottom, intuitiveDetails.rcPlate.Bottom);
                if (startPoint.Y < visibleBottomPos)
                {
                    graphics.DrawLine(pen, startPoint, endPoint);
                }
            }

            Point startPointV = new Point(0, 0);
            Point endPointV = new Point(0, 0);
            startPointV.X = intuitiveDetails.rcDotted.X;
            startPointV.Y = intuitiveDetails.rcDotted.Y;
            endPointV.Y = intuitiveDetails.rcDotted.Y + intuitiveDetails.rcPlate.Height;
            // Vertical
            if (intuitiveDetails.rcDotted.Height != 0)
            {
                // Stops one short of the column count because no divider follows the last column.
                for (int i = 0; i < listColumnWidthWidthRatio.Count - 1; i++)
                {
                    if ((dataDisplayLogCDC.SamplingWidth != 0) && (i == 0))
                    {
                        // The sampling column's boundary is pushed one pixel further right than
                        // its stored width.
                        startPointV.X = startPointV.X + listColumnWidthWidthRatio[i] + lineSeperator;
                    }
                    else
                    {
                        startPointV.X += listColumnWidthWidthRatio[i];
                    }
                    int visibleRightPos = Math.Min(intuitiveDetails.rcDotted.Right, intuitiveDetails.rcPlate.Right);
                    if (startPointV.X < visibleRightPos)
                    {
                        graphics.DrawLine(pen, startPointV.X, startPointV.Y, startPointV.X, endPointV.Y);
                    }
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Resolves the sampling column header. With the text manager it takes the font and text
        /// for the channel's title text ID and limits non-Windows fonts to the column width.
        /// Otherwise it uses the channel's plain title string with a 7-point Arial font scaled by
        /// the zoom.
        /// </summary>
        private string GetSimplingLabelText(int channelNumber, DataLogDisplayCDC datalogCDC, ref WindowsFontCDC windowsFontCDC, ref Font tempFont, ref int fontIndex,
            ref uint fontInfo, int settingWidth)
        {
            string dataLogString = string.Empty;
            if (ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].UseTextManager == eCheckState.E_CHECKED)
            {
                DrawingSite.DrawObject.GetFont((int)ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].TitleTextID, ref tempFont, ref fontIndex, datalogCDC.TextStyle, ref windowsFontCDC);
                DrawingSite.DrawObject.GetText((int)ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].TitleTextID, ref dataLogString);
                fontInfo = windowsFontCDC.FontInfo;
                // Windows font text is not cut to the column width here; it is checked against the
                // cell size when drawn.
                dataLogString = fontIndex != (int)eFonts.WIN_FONT ? DrawNewString(dataLogString, (int)ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].TitleTextID, settingWidth) : dataLogString;
            }
            else
            {
                fontInfo = PartDataCDC.FontInfo;
                tempFont = new Font("Arial", 7 * DrawingSite.ScaleZoom);
                dataLogString = ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].TitleString;
                // Round-trips the title through the default encoding, so the title is reduced to
                // what that encoding can represent.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(dataLogString);
                dataLogString = System.Text.Encoding.Default.GetString(bytes);
                fontIndex = datalogCDC.FontIndex;
            }

            return dataLogString;
        }

        /// <summary>
        /// Resolves a data column header from the channel's advanced setting at index. An index
        /// outside that array leaves the text empty and the font outputs unchanged. In the
        /// plain-text path a label whose byte count exceeds the column width becomes the omit mark.
        /// </summary>
        private string GetDataLabelText(int channelNumber, int index, DataLogDisplayCDC datalogCDC, ref WindowsFontCDC windowsFontCDC, ref Font tempFont, ref int fontIndex,
                                        ref uint fontInfo, int settingWidth)
        {
            string dataLogString = string.Empty;
            if ((index >= 0) && (index < ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].AdvancedChannelSettingArray.Count))
            {
                if (ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].UseTextManager == eCheckState.E_CHECKED)
                {
                    int textId = (int)ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].AdvancedChannelSettingArray[index].TextID;
                    DrawingSite.DrawObject.GetFont(textId, ref tempFont, ref fontIndex, datalogCDC.TextStyle, ref windowsFontCDC);
                    DrawingSite.DrawObject.GetText(textId, ref dataLogString);
                    fontInfo = windowsFontCDC.FontInfo;
                    dataLogString = fontIndex != (int)eFonts.WIN_FONT ? DrawNewString(dataLogString, textId, settingWidth) : dataLogString;
                }
                else
                {
                    fontIndex = datalogCDC.FontIndex;
                    Encoding encoding = Helper.GetEncoding(fontIndex, eEntityType.E_DATALOGDISPLAY, 0, DrawingSite.IsPartLibScreenPanel);
                    dataLogString = ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].AdvancedChannelSettingArray[index].Label;
                    // The limit is in encoded bytes, so in a multi-byte encoding a label can have
                    // fewer characters than the width and still be cut.
                    dataLogString = Helper.GetByteCount(dataLogString, encoding) > settingWidth ? GetOmitMark(settingWidth) : dataLogString;
                    fontInfo = PartDataCDC.FontInfo;
                    // The previous column's Arial font is released before it is replaced, so only
                    // one such font is live at a time.
                    if (tempFont != null)
                    {
                        tempFont.Dispose();
                    }
                    tempFont = new Font("Arial", 7 * DrawingSite.ScaleZoom);
                }
            }
            return dataLogString;
        }

        /// <summary>
        /// Returns the text unchanged when its longest line fits within settingWidth bytes in the
        /// text ID's encoding; otherwise the whole text becomes the omit mark. Example: width 4
        /// with lines "AB" and "ABCDE" gives 5 &gt; 4, so the result is "...".
        /// </summary>
        private string DrawNewString(string dataString, int textID, int settingWidth)
        {
            string[] lines =
                dataString.Contains(Environment.NewLine) ? dataString.Split(new[] {Environment.NewLine}, StringSplitOptions.None) : new[] {dataString};

            Encoding encoding = Helper.GetEncodingForTextID(Helper.GlobalMessageBrowserCDC, textID,
                Helper.GlobalMessageBrowserCDC.DisplayTextGroupIndex, DrawingSite.IsPartLibScreenPanel);

            if (lines.ToList().Max(s => Helper.GetByteCount(s, encoding)) <= settingWidth)
            {
                return dataString;
            }
            return GetOmitMark(settingWidth);
        }

        /// <summary>
        /// Takes the sample output string of the setting at index, or empty when the index is out
        /// of range. Unlike the labels, it is measured in characters rather than bytes.
        /// </summary>
        private string GetDataExampleText(int channelNumber, int index, int fontIndex, int settingWidth)
        {
            string dataLogString = string.Empty;
            if ((index >= 0) && (index < ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].AdvancedChannelSettingArray.Count))
            {
                dataLogString = ProjectCDC.Instance.ChannelDataSettingCDC.ChannelDataArray[channelNumber].AdvancedChannelSettingArray[index].OutputSample;
            }
            dataLogString = dataLogString.Length > settingWidth ? GetOmitMark(settingWidth) : dataLogString;
            return dataLogString;
        }

        /// <summary>
        /// Fits the omit mark to settingWidth: a width of 3 or more gives all three dots, 1 or 2
        /// gives that many dots, and zero or a negative width gives an empty string.
        /// </summary>
        private string GetOmitMark(int settingWidth)
        {
            string omitString = string.Empty;
            if (settingWidth >= omitMark.Length)
            {
                omitString = omitMark;
            }
            else if (settingWidth > 0)
            {
                omitString = omitMark.Substring(0, settingWidth);
            }
            return omitString;
        }

        /// <summary>
        /// Draws one cell's text. Bitmap fonts, with outline glyphs when that mode is on, are drawn
        /// line by line as images aligned in the cell. The Windows font is handed to the Windows
        /// font routine. Empty text and any other font index draw nothing.
        /// </summary>
        private void DrawLabelLogDisplayLabel(Graphics graphics, DataLogDisplayCDC dataDisplayLogCDC, Color titleColor, string titleText, int fontIndex, uint fontInfo, Font textFont, WindowsFontCDC winFontCDC,
                                              eTextStyle textStyle, Rectangle cell, eTextAlign align, bool isHeader)
        {
            bool isOutlineFont = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            if (!String.IsNullOrEmpty(titleText))
            {
                if (Helper.isBitMapFont(fontIndex))
                {
                    DrawBitmapFontStruct structBitmapFont = new DrawBitmapFontStruct();
                    structBitmapFont.textToBeDrawn = titleText;
                    structBitmapFont.fontIndex = fontIndex;
                    structBitmapFont.fontInfo = fontInfo;
                    structBitmapFont.xMagnification = xMagnification;
                    structBitmapFont.yMagnification = yMagnification;
                    structBitmapFont.textStyle = textStyle;
                    structBitmapFont.textColor = titleColor;
                    structBitmapFont.backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr;
                    structBitmapFont.shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr;
                    List<List<Bitmap>> convertedBitmapList;
                    var currentOIType = CurrentOITypeHelper.Instance.CurrentOIType;
                    bool isCurrentOITypeOutlineFontEnabled = currentOIType.IsOutlineFontEnabled();
                    int lineHeight = 0;
                    float xPos = 0;
                    float heightAndLineSpacing = 0;
                    if (isCurrentOITypeOutlineFontEnabled)
                    {
                        convertedBitmapList = WNV4OutlineFont.Default.GetOutlineImgList(structBitmapFont.textToBeDrawn, (short)(dataDisplayLogCDC.OutlineFontSize), (short)fontIndex, structBitmapFont.textColor);
                        // The outline text height counts the spacing only between lines, matching
                        // the header height formula in CalculateIntuitiveDetails.
                        heightAndLineSpacing = convertedBitmapList.Count * singleLineHeight + dataDisplayLogCDC.LineSpacing * (convertedBitmapList.Count - 1);
                    }
                    else
                    {
                        convertedBitmapList = WNV3FontManager.GetBitmapList(structBitmapFont);
                        heightAndLineSpacing = convertedBitmapList.Count * 16 * yMagnification;
                    }
                    // Label box is too short: draw the omit mark instead
                    if (isHeader && (heightAndLineSpacing > dataDisplayLogCDC.DotsNumber))
                    {
                        // The mark's length is limited by the original text length, so a
                        // one-character label becomes a single dot.
                        structBitmapFont.textToBeDrawn = GetOmitMark(titleText.Length);
                        if (isCurrentOITypeOutlineFontEnabled)
                        {
                            convertedBitmapList = WNV4OutlineFont.Default.GetOutlineImgList(structBitmapFont.textToBeDrawn, (short)(dataDisplayLogCDC.OutlineFontSize), (short)fontIndex, structBitmapFont.textColor);
                        }
                        else
                        {
                            convertedBitmapList = WNV3FontManager.GetBitmapList(structBitmapFont);
                        }
                    }

                    // For each line the glyph widths are summed to align it, and the cell's Y
                    // moves down by the drawn line height, plus the line spacing in outline mode.
                    for (int i = 0; i < convertedBitmapList.Count; i++)
                    {   
                        int width = 0;
                        foreach (Bitmap item in convertedBitmapList[i])
                        {
                            width += item.Width;
                        }
                        UpdateDrawRegistrationTextXpos(align, width, cell, ref xPos);
                        DrawTextImageByLine(graphics, convertedBitmapList[i], xPos, cell.Y, ref lineHeight, false);
                        cell.Y += lineHeight;
                        if (isOutlineFont)
                        {
                            cell.Y += dataDisplayLogCDC.LineSpacing;
                        }


                    }
                }
                else if (fontIndex == (int)eFonts.WIN_FONT)
                {
                    // The Windows font's pitch and line spacing come from the resolved font
                    // description, and its alignment and overflow check use the cell.
                    DrawWinFontTextForDataLogDisplay(graphics, Helper.GetLineArray(titleText), winFontCDC.WinLogFont, titleColor, cell.X, cell.Y, (int)winFontCDC.CharacterPitch,
                                     (int)winFontCDC.SpaceBetweenLines, winFontCDC.CodePage, cell, align);
                }
            }
        }

        #region DRAW WIN FONT
        /// <summary>
        /// Sets the x position of a text line based on the alignment
        /// </summary>
        /// <param name="align">Alignment type</param>
        /// <param name="lineWidth">Text line width</param>
        /// <param name="switchRect">Display Rectangle</param>
        /// <param name="posX">Resulting x position</param>
        public void UpdateDrawRegistrationTextXpos(eTextAlign align, int lineWidth, Rectangle switchRect, ref float posX)
        {
            // Alignment is integer arithmetic on the rectangle. Centering a 20-pixel line in a
            // cell at X 10 that is 40 wide gives 10 + (20 - 10) = 20; any unlisted alignment is
            // treated as left.
            switch (align)
            {
                default:
                case eTextAlign.E_ALIGN_LEFT:
                    posX = switchRect.X;
                    break;

                case eTextAlign.E_ALIGN_RIGHT:
                    posX = switchRect.Right - lineWidth;
                    break;

                case eTextAlign.E_ALIGN_CENTER:
                    posX = switchRect.X + ((switchRect.Width / 2) - (lineWidth / 2));
                    break;
            }
        }

        /// <summary>
        /// Method to draw winfont text for data log display on the canvas
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="lines"></param>
        /// <param name="textFont"></param>
        /// <param name="textColor"></param>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        /// <param name="characterPitch"></param>
        /// <param name="spaceBetweenLines"></param>
        /// <param name="codePage"></param>
        /// <param name="cell"></param>
        /// <param name="align"></param>
        /// <param name="backColor"></param>
        private void DrawWinFontTextForDataLogDisplay(Graphics graphics, String[] lines, LOGFONT textFont, Color textColor, float posX, float posY, int characterPitch,
            int spaceBetweenLines, int codePage, Rectangle cell, eTextAlign align, Color backColor = new Color())
        {
            // Device context and font handles filled by PrepareDrawWinfontText; both branches
            // below release them through ReleaseWinfontObject.
            IntPtr hdcDevice = IntPtr.Zero;
            IntPtr hFont = IntPtr.Zero;

            // To prepare device context for winfont
            WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics,
                                                               textFont, textColor, ref hdcDevice, ref hFont, false, backColor);

            //Encode Text
            Encoding encoding = Helper.GetWindowsEncoding(codePage, DrawingSite.IsPartLibScreenPanel);

            // Lines are re-encoded for the font's code page before measuring, so measuring and
            // drawing use the same text.
            lines = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(lines, encoding);

            // To get the size ot text
            System.Drawing.Size size = new Size();
            System.Drawing.Size rect = new Size();
            // Character pitch and line spacing are scaled by the zoom, because measuring and
            // drawing happen in screen pixels.
            int charWidth = Convert.ToInt32(characterPitch * DrawingSite.ScaleZoom);
            WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(hdcDevice,
                                                                             lines, ref size, ref rect, charWidth, Convert.ToInt32(spaceBetweenLines * DrawingSite.ScaleZoom));
            // When the measured block is larger than the cell in either direction, the text is
            // replaced by a bitmap-font omit mark instead of being clipped.
            if (size.Height > cell.Height || size.Width > cell.Width)
            {
                posX = posX * DrawingSite.ScaleZoom + DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX;
                posY = posY * DrawingSite.ScaleZoom + DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY;
                int lineHeight = 0;

                // The Windows font objects are released before the omit mark is drawn as bitmaps,
                // since that path does not use them.
                WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref hdcDevice, ref hFont);

                List<List<Bitmap>> convertedBitmapList = WNV3FontManager.GetBitmapList(new DrawBitmapFontStruct()
                {
                    textToBeDrawn = omitMark,
                    xMagnification = xMagnification,
                    yMagnification = yMagnification,
                    textStyle = eTextStyle.Normal,
                    textColor = textColor,
                    backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                    shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                });
                int width = 0;
                // Assumes the omit mark yields at least one bitmap line; its glyph widths are
                // summed for alignment.
                foreach (var item in convertedBitmapList.FirstOrDefault())
                {
                    width += item.Width;
                }
                UpdateDrawRegistrationTextXpos(align, width, cell, ref posX);
                DrawTextImageByLine(graphics, convertedBitmapList.FirstOrDefault(), posX, posY, ref lineHeight, false);
            }
            else
            {
                posX = posX * DrawingSite.ScaleZoom + DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX;
                posY = posY * DrawingSite.ScaleZoom + DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY;
                // Each line is aligned in cell coordinates and then mapped to the screen through
                // the zoom, scroll position and overlay offset before drawing.
                foreach (string line in lines)
                {
                    int overhang1 = 0;
                    int overhang2 = 0;
                    int minheight = 0;
                    WNV3WindowsStrokeFont.CalculateHeightAndOverhang(hdcDevice, ref minheight, ref overhang1, ref overhang2, line);

                    // In compatible mode every line is aligned by the width of the whole block;
                    // otherwise each line is aligned by its own width.
                    if (Helper.IsWinFontCompatible())
                    {
                        UpdateDrawRegistrationTextXpos(align, size.Width, cell, ref posX);
                    }
                    else
                    {
                        Size allLineSize = new Size();
                        WNV3WindowsStrokeFont.GetTextExtentPoint32(hdcDevice, line, line.Length, ref allLineSize);
                        // A line's width is its extent plus both overhangs plus the pitch gaps
                        // between characters. Example: "ABC" with extent 30, overhangs 1 and 2 and
                        // pitch 2 gives 30 + 3 + 4 = 37.
                        UpdateDrawRegistrationTextXpos(align, allLineSize.Width + overhang1 + overhang2 + (line.Length - 1) * charWidth, cell, ref posX);
                    }

                    posX = posX * DrawingSite.ScaleZoom + DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX;
                    // Shifting by the left overhang keeps slanted glyphs from starting left of the
                    // aligned position.
                    posX += overhang1;
                    WNV3WindowsStrokeFont.DrawLineForWinFont(hdcDevice, line, (int)posX, (int)posY, charWidth, 0, false, null);
                    // Advances by the measured line height plus the zoomed line spacing.
                    posY += rect.Height + spaceBetweenLines * DrawingSite.ScaleZoom;
                }

                WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref hdcDevice, ref hFont);
            }
        }
        #endregion

        /// <summary>
        /// Draw Text for DataLog Display
        /// </summary>
        /// <param name="graphics">Graphics object to draw the text on</param>
        /// <param name="bitmapList">Bitmaps of the text line</param>
        protected void DrawDataLogTextImageByLine(Graphics graphics, List<Bitmap> bitmapList, float startX, float startY, ref int lineHeight)
        {
            // Draws a line's glyph bitmaps side by side from startX. lineHeight ends as the
            // tallest bitmap or its incoming value, whichever is larger, so callers should pass 0
            // for a fresh line.
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            for (int index = 0; index < bitmapList.Count; index++)
            {
                graphics.DrawImage(bitmapList[index], new Rectangle((int)(startX), (int)(startY), bitmapList[index].Width, bitmapList[index].Height));
                startX += bitmapList[index].Width;
                lineHeight = (lineHeight < bitmapList[index].Height) ? bitmapList[index].Height : lineHeight;
            }
            // The smoothing mode is set to None afterwards, whatever it was before the call.
            graphics.SmoothingMode = SmoothingMode.None;
        }

        private void DrawDashRectangle(Graphics graphics, float dashRectangeX, float dashRectangeY, float lineWidth, float totalHeight)
        {
            // Preview mode skips the blue dashed outline of the used area.
            if (!previewMode)
            {
                Pen pen = new Pen(Color.Blue);
                pen.DashStyle = DashStyle.Dash;
                graphics.DrawRectangle(pen, dashRectangeX, dashRectangeY, lineWidth, totalHeight);
                pen.Dispose();
            }
        }

        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Uses the component cached by Paint, so this needs an earlier Paint call.
            PartLabelCDC dataLogDisplayCDC = (PartLabelCDC)dataLogDisplay.partDataCDC;

            RepresentationManager.Default.SetPartCurrentName(dataLogDisplay.partDataCDC.EntityType);
            // The representation is found by the part's current name and its OFF image ID.
            Representation foundRepresentation = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)dataLogDisplayCDC.OFFImageID);

            // Without an alternate flange, the flange's minimum size is copied into the
            // representation found above, so that representation keeps the new MinSize after this
            // call.
            if (dataLogDisplayCDC.UseAlternateFlange == false)
            {
                foundRepresentation.MinSize = ((ComplexRepresentation)foundRepresentation).FlangeRepresentation.MinSize;
            }

            // Resizing is limited by the representation's minimum size.
            this.ResizeRectangle(endpt, refpoint, foundRepresentation.MinSize);
        }
    }
}
