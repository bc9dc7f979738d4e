/*
 * Draws a line-chart part on the drawing panel: grid, X and Y axes with ticks, tick numbers and
 * labels, one zigzag sample trace per pen channel, a cursor line, and date/time text built from
 * the current clock. Paint calls DrawLineChartForSelectedProperties, which first runs
 * GetValuesForSelectedProperties to fill the shared layout state (channelRegion, the 0/1 flags stx
 * and slx, the date band height hdx, and the per-axis dictionaries keyed by Y axis number 1 to 4).
 * Only then can the draw methods run, because they read that state. DrawXAxisTicks records major
 * tick positions in tickTimeStampList, and the date/time stamp step reads them later in the same
 * call. The Y axes are drawn one after another with a single rectangle passed by ref, which widens
 * outward as each axis adds its ticks, numbers and label, so the next axis starts outside the
 * previous one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using WindOINV3.CDC;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.Common.CDC;
using WindOINV3.TriggerConditionManager;
using WindLDR.Globals.Enums;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Draw object for a line-chart part. Every Paint call recomputes all layout fields from the
    /// component's LineChartCDC, so none of the state kept between calls is trusted across paints.
    /// The trace shapes are fixed zigzags, not plotted data.
    /// </summary>
    public class DrawLineChart : DrawPartObject
    {
        #region Data
        /// <summary>
        /// Set at the start of Paint and read by ProcessResize and ResizeEntity, so those two need
        /// Paint to have run at least once before them.
        /// </summary>
        private Data.DataObjects.PartObjectComponent lineChartComponent;
        /// <summary>
        /// The brush and pen fields below are replaced with new objects on each draw call that uses
        /// them. Only the channel pair is disposed after use. DrawYAxis and the tick helpers draw
        /// with penForYTick, so DrawYAxisTicks must create it before they run.
        /// </summary>
        private Brush brushForXGridColor;
        private Pen penForXGridLine;
        private Brush brushForYGridColor;
        private Pen penForYGridLine;
        private Brush brushForYTickColor;
        private Pen penForYTick;
        private Brush brushForXTickColor;
        private Pen penForXTick;
        private Brush brushForChannel;
        private Pen penForChannel;
        private Brush brushForCursor;
        private Pen penForCursor;
        /// <summary>
        /// Left inset of the action box rectangle, taken from its X offset before the offset is
        /// added to the selection position.
        /// </summary>
        private int flangeLeftRegion;
        /// <summary>
        /// The smaller of the action box's X and Y insets. Layout code subtracts it from the
        /// boundary width and height as the frame thickness on the right and bottom.
        /// </summary>
        private int flangeWidth;
        /// <summary>
        /// Number of date/time text lines under the cursor: 0 when hidden, 1 for time only or date
        /// only, 2 for date and time. Set by GetDateAndTimeTextLines.
        /// </summary>
        private int curosr_dt_lines;
        /// <summary>
        /// Same count for the date/time stamps drawn at the X-axis major ticks.
        /// </summary>
        private int stamp_dt_lines;
        /// <summary>
        /// X-axis major and minor division counts, copied from the X scale page during layout.
        /// stamp_div_x is majors + 1, the number of major tick lines.
        /// </summary>
        private int mjr_div_x, sub_div_x, stamp_div_x;
        /// <summary>
        /// Y-axis division counts. They are overwritten per axis by layout, grid and tick drawing.
        /// The tick-number code reads mjr_div_y, so it always refers to the axis most recently set
        /// up.
        /// </summary>
        private int mjr_div_y, sub_div_y;
        /// <summary>
        /// stx is 1 when X ticks are shown and slx is 1 when the X label is shown, else 0. Being
        /// 0/1, they are used as multipliers to switch heights on and off in the layout arithmetic.
        /// </summary>
        private int stx, slx;
        /// <summary>
        /// Height reserved for date/time text below the X axis: the larger of the cursor and stamp
        /// text heights, from GetDateTimeRegionHeight.
        /// </summary>
        private int hdx;
        /// <summary>
        /// Plot area inside the axes. Grid, channels, cursor and label centring are all measured
        /// from it. It is recomputed by GetValuesForSelectedProperties on every paint.
        /// </summary>
        private Rectangle channelRegion;
        /// <summary>
        /// The six dictionaries are keyed by Y axis number 1 to 4. wny holds the tick-number
        /// character width and hny its height, sly, sty and sny are 0/1 flags for label, ticks and
        /// numbers shown, and dny holds the tick-number character count.
        /// </summary>
        private Dictionary<int, int> wny = new Dictionary<int, int>();
        private Dictionary<int, int> hny = new Dictionary<int, int>();
        private Dictionary<int, int> sly = new Dictionary<int, int>();
        private Dictionary<int, int> sty = new Dictionary<int, int>();
        private Dictionary<int, int> sny = new Dictionary<int, int>();
        private Dictionary<int, int> dny = new Dictionary<int, int>();
        /// <summary>
        /// X positions of major X ticks, recorded only while date/time stamps are on.
        /// DrawXAxisTicks clears and refills it, and DrawDateAndTimeDataStampText reads it.
        /// </summary>
        private List<Point> tickTimeStampList = new List<Point>();
        /// <summary>
        /// Height of the X-axis label row. Paint sets it to 27 for outline fonts and 19 otherwise,
        /// before any layout uses it.
        /// </summary>
        private int lblHeight = 0;
        #endregion Data

        /// <summary>
        /// Seeds keys 1 to 4 in every per-axis dictionary with 0. Later code reads them with the
        /// indexer, for example wny[index], and a missing key would throw there.
        /// </summary>
        public DrawLineChart(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
            for (int i = 1; i <= 4; i++)
            {
                wny.Add(i, 0);
                sly.Add(i, 0);
                sty.Add(i, 0);
                sny.Add(i, 0);
                dny.Add(i, 0);
                hny.Add(i, 0);
            }
        }

        /// <summary>
        /// Resizes using the component stored by the last Paint. With no earlier Paint,
        /// lineChartComponent is still null.
        /// </summary>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            PartLabelCDC partLabelimageCDC = (PartLabelCDC)lineChartComponent.partDataCDC;
            ProcessResize(endpt, refpoint, partLabelimageCDC);
        }

        /// <summary>
        /// Paints the part frame through the base class, then the chart body, then an info overlay
        /// whose text depends on the chart type.
        /// </summary>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            // The component and its CDC are refreshed on every paint, so changes to the properties
            // show on the next repaint without any cache to clear.
            lineChartComponent = (Data.DataObjects.PartObjectComponent)datacomponent;
            LineChartCDC lineChartCDC = (LineChartCDC)lineChartComponent.partDataCDC;
            bool isDrawOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType));
            // The label row height must be known before layout. GetValuesForSelectedProperties and
            // the positioning helpers multiply it by slx.
            lblHeight = isDrawOutlineFont ? 27 : 19;
            // Skips drawing when the part is on the back layer while the front layer is being
            // edited, or when display security denies it outside the part-library panel.
            if ((DrawingSite.DrawObject.raccdc != null && (!DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && lineChartComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER)) || (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(lineChartCDC.DisplaySecurity)))
            {
                // A part that is not drawn is also deselected, so no selection remains on
                // something invisible.
                IsSelected = false;
                return;
            }
            base.Paint(graphics, (PartLabelCDC)lineChartCDC);
            DrawLineChartForSelectedProperties(graphics, lineChartCDC);
            if (lineChartCDC.LineChartType == eLineChartType.LineChart || lineChartCDC.LineChartType == eLineChartType.XYPLOT)
            {
                // When the first pen of the first Y axis has a logging number above 0, that number
                // is shown as the info text. Otherwise an empty text is passed with the first flag
                // false.
                if (lineChartCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Count > 0 && lineChartCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].LogNo > 0)
                {
                    ShowInfo(graphics, lineChartCDC, lineChartCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].LogNo.ToString(), true, true, true);
                }
                else
                {
                    ShowInfo(graphics, lineChartCDC, string.Empty, false, true, true);
                }
            }
            else if (lineChartCDC.LineChartType == eLineChartType.GroupingChart)
            {
                // Grouping charts show the pen device's reference device string instead of a
                // logging number.
                ShowInfo(graphics, lineChartCDC, lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice, true, true, true);
            }
        }

        /// <summary>
        /// Drives the whole chart body in a fixed order: locate the frame, compute layout, draw the
        /// X axis, draw each Y axis, draw the channels, then the stamps and cursor. Each step
        /// depends on fields set by the steps before it.
        /// </summary>
        private void DrawLineChartForSelectedProperties(Graphics graphics, LineChartCDC lineChartCDC)
        {
            int temp_x1 = 0;
            int temp_y1 = 0;
            Rectangle channelRect = new Rectangle(0, 0, 0, 0);
            // Animation images and composite images use different RepresentationManager calls to
            // get the action box rectangle.
            if (lineChartCDC.ImageType == eImageType.Animation)
                RepresentationManager.Default.OnGetActBoxRect(lineChartCDC, lineChartCDC, ref channelRect);
            else
                RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(lineChartCDC, ref channelRect);
            flangeLeftRegion = channelRect.X;
            // Example: an action box rectangle of (4, 6, 100, 50) gives flangeLeftRegion 4 and
            // flangeWidth min(4, 6) = 4.
            flangeWidth = (channelRect.X < channelRect.Y) ? channelRect.X : channelRect.Y;
            // Moves the rectangle onto the part's screen position and widens it by the flange.
            // With the selection at (200, 300), the example above becomes (204, 306, 104, 54).
            channelRect = new Rectangle(channelRect.Left + SelectionRect.X, channelRect.Top + SelectionRect.Y, channelRect.Width + flangeWidth, channelRect.Height + flangeWidth);
            // Must run before any draw call below, because they all read channelRegion, stx, slx,
            // hdx, mjr_div_x and the per-axis dictionaries it fills.
            GetValuesForSelectedProperties(lineChartCDC, channelRect);
            DrawXAxisGrid(graphics, lineChartCDC);
            // Besides drawing, this refills tickTimeStampList, which DrawDateAndTimeDataStamp
            // below reads.
            DrawXAxisTicks(graphics, lineChartCDC, channelRect);
            DrawXAxisLabel(graphics, lineChartCDC, channelRect);
            // With no Y scale entries, nothing below is drawn: no Y axes, channels, stamps or
            // cursor.
            if (lineChartCDC.AxisData.YAxisData.LstYScaleData.Count > 0)
            {
                // Works on a clone so that the grouping-chart pen substitution and the font
                // changes in DrawYAxisTicks do not alter the stored component data.
                LineChartCDC cdc = (LineChartCDC)lineChartCDC.Clone();
                // For a grouping chart with a reference device, the first axis's pen list is
                // replaced by a single pen copied from the pen device settings, so the trace step
                // draws that one pen.
                if (cdc.LineChartType == eLineChartType.GroupingChart && cdc.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice != string.Empty)
                {
                    PEN_CHANNEL_DATA_STRUCT pen = new PEN_CHANNEL_DATA_STRUCT(true);
                    pen.LineColor = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineColor;
                    pen.LineSize = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineSize;
                    pen.LineType = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineType;
                    pen.LineColorDevice = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineColorDevice;
                    pen.LineSizeDevice = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineSizeDevice;
                    pen.LineTypeDevice = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineTypeDevice;
                    pen.LineColorValue = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineColorValue;
                    pen.LineSizeValue = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineSizeValue;
                    pen.LineTypeValue = cdc.AxisData.YAxisData.PenDeviceDataStruct.LineTypeValue;
                    pen.ReferenceDevice = cdc.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice;
                    cdc.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Clear();
                    cdc.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Add(pen);
                }
                // A copy of the plot area passed by ref through the Y-axis loop. Each axis widens
                // it, so axes 3 and 4 are drawn outside axes 1 and 2.
                Rectangle region = new Rectangle(channelRegion.X, channelRegion.Y, channelRegion.Width, channelRegion.Height);
                // Iterates by YAxisCount but indexes LstYScaleData, so the list is expected to
                // hold at least YAxisCount entries.
                for (int i = 0; i < cdc.AxisData.YAxisData.YAxisCount; i++)
                {
                    Y_SCALE_DATA_STRUCT yinfo = cdc.AxisData.YAxisData.LstYScaleData[i];
                    DrawYAxisGrid(graphics, yinfo);
                    DrawYAxisTicks(graphics, yinfo, cdc, ref region);
                    DrawYAxisLabel(graphics, yinfo, cdc, ref region);
                }
                int drawChannelCount, distBetweenLines;
                drawChannelCount = distBetweenLines = 0;
                // Traces are drawn only when the first axis has at least one pen entry.
                if (cdc.AxisData.YAxisData.LstYScaleData.Count > 0 && cdc.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Count > 0)
                {
                    CalculateChannelDrawingDetails(cdc.AxisData.YAxisData.LstYScaleData, cdc.LineChartType, channelRegion, ref drawChannelCount, ref distBetweenLines);
                    // Traces start 2 px inside the left edge of the plot area, matching the 2 px
                    // offset used for the cursor X.
                    temp_x1 = channelRegion.Left + 2;
                    temp_y1 = channelRegion.Top;
                    // Four half-waves span the plot width. Example: a width of 102 gives (102 - 2)
                    // / 4 = 25 px per half-wave.
                    int halfWaveLength = (channelRegion.Width - 2) / 4;
                    DrawChannels(cdc.AxisData.YAxisData.LstYScaleData, cdc.LineChartType, graphics, temp_x1, temp_y1, drawChannelCount, distBetweenLines, halfWaveLength);
                }
                // Stamps come after the traces and the cursor text comes last, so later drawing
                // paints over earlier drawing where they overlap.
                DrawDateAndTimeDataStamp(graphics, cdc, channelRect);
                DrawCursor(graphics, cdc);
                DrawCursorDateAndTime(graphics, cdc, channelRect);
            }
        }

        /// <summary>
        /// Draws one zigzag per pen with a logging number above 0, up to drawChannelCount pens
        /// across all axes. Each zigzag has 5 points. Y alternates between the baseline and the
        /// baseline + distBetweenLines, ending back on the baseline.
        /// </summary>
        private void DrawChannels(List<Y_SCALE_DATA_STRUCT> scaleInfo, eLineChartType chartType, Graphics graphics, int minX, int minY, int drawChannelCount, int distBetweenLines, int halfWaveLength)
        {
            int plotX1 = minX;
            // The first baseline is pushed down by half the first pen's width so a thick line is
            // not clipped at the top. Example: minY 10 and line size 2 give 11.
            int plotY1 = minY + (int)scaleInfo[0].LstPenChannelDataStruct[0].LineSize / 2;
            // The RAC zoom factor is forced to 1 while drawing and restored at the end of the
            // method.
            float zoomFactor = objRACCDC.ZoomFactor;
            objRACCDC.ZoomFactor = 1;
            int plotX2, plotY2;
            List<Point> pt = new List<Point>();
            int currentChannelNo = 0;
            // Remaining pen budget. It shrinks by the number of pens drawn on each axis, so the
            // total across axes never exceeds what CalculateChannelDrawingDetails said fits.
            int channelCounterToDraw = drawChannelCount;
            for (int i = 0; i < scaleInfo.Count; i++)
            {
                Y_SCALE_DATA_STRUCT yinfo = scaleInfo[i];
                for (int j = 0; j < channelCounterToDraw && j < yinfo.LstPenChannelDataStruct.Count; j++)
                {
                    int channelNo = yinfo.LstPenChannelDataStruct[j].LogNo;
                    // Pens without a logging number are skipped without using up the budget.
                    if (channelNo <= 0) continue;
                    int channelDataCount = yinfo.LstPenChannelDataStruct[j].LogNo;
                    pt.Clear();
                    brushForChannel = new SolidBrush(yinfo.LstPenChannelDataStruct[j].LineColor);
                    penForChannel = new Pen(brushForChannel, (int)yinfo.LstPenChannelDataStruct[j].LineSize);
                    GetLineTypeToDraw(yinfo.LstPenChannelDataStruct[j].LineType, ref penForChannel);
                    pt.Add(new Point(plotX1, plotY1));
                    // Example: minX 12, half-wave 25, baseline 11, distance 20 gives the points
                    // (12,11), (37,31), (62,11), (87,31), (112,11).
                    for (int k = 0; k < 4; k++) //4 --> waves count
                    {
                        plotX2 = plotX1 + halfWaveLength;
                        plotY2 = (k % 2 == 0) ? plotY1 + distBetweenLines : plotY1 - distBetweenLines;
                        pt.Add(new Point(plotX2, plotY2));
                        plotX1 = plotX2;
                        plotY1 = plotY2;
                    }
                    Point[] points = pt.ToArray();
                    penForChannel.LineJoin = LineJoin.Round;
                    penForChannel.StartCap = LineCap.Round;
                    penForChannel.EndCap = LineCap.Round;
                    graphics.DrawLines(penForChannel, points);
                    // The pen and brush are created per pen entry and disposed right after the
                    // line is drawn.
                    penForChannel.Dispose();
                    brushForChannel.Dispose();
                    // The next pen restarts at the left edge. Its baseline moves down by the
                    // distance plus half its own width: with the example above, 11 + 20 + 1 = 32.
                    plotX1 = minX;
                    plotY1 = plotY1 + distBetweenLines + (int)scaleInfo[i].LstPenChannelDataStruct[j].LineSize / 2;
                    currentChannelNo = currentChannelNo + 1;
                    // Leaves the axis after its last pen entry.
                    if ((j + 1) >= scaleInfo[i].LstPenChannelDataStruct.Count)
                    {
                        break;
                    }
                }
                // Budget left for the next axis: the total allowed minus the pens drawn so far.
                channelCounterToDraw = drawChannelCount - currentChannelNo;
            }
            objRACCDC.ZoomFactor = zoomFactor;
        }

        /// <summary>
        /// Maps the stored line style to a GDI+ dash setting. Dash pattern values are multiples of
        /// the pen width, so a 2 px pen with {6, 2} draws 12 px dashes and 4 px gaps. Unknown
        /// styles leave the pen unchanged.
        /// </summary>
        private void GetLineTypeToDraw(eLineStyle lineType, ref Pen pen)
        {
            switch (lineType)
            {
                case eLineStyle.E_SOLID:
                    pen.DashStyle = DashStyle.Solid;
                    break;
                case eLineStyle.E_DOTTED:
                    pen.DashStyle = DashStyle.Dot;
                    break;
                case eLineStyle.E_LONGDASHED:
                    pen.DashPattern = new float[] { 8, 8, 8, 8 };
                    break;
                case eLineStyle.E_DASHED:
                    pen.DashPattern = new float[] { 6, 2, 6, 2 };
                    break;
                case eLineStyle.E_LONGDASHDOT:
                    pen.DashPattern = new float[] { 11, 2, 1, 2 };
                    break;
                case eLineStyle.E_LONGDASHDOTDOT:
                    pen.DashPattern = new float[] { 8, 2, 1, 2, 1, 2 };
                    break;
                default:
                    break;
            }
        }
       
        /// <summary>
        /// Works out how many pens fit vertically and the spacing between them. Each pen with a
        /// logging number needs 10 + LineSize px. Spare height is then shared out evenly on top of
        /// the base 10 px spacing.
        /// </summary>
        private void CalculateChannelDrawingDetails(List<Y_SCALE_DATA_STRUCT> scaleInfoLst, eLineChartType chartType, Rectangle drawingRect, ref int drawChannelCount, ref int interChannelDist)
        {
            drawChannelCount = 0;
            int drawingPosition = 0;
            int chnlCnt = 0;
            int drawingHeight = drawingRect.Height;
            for (int yAxisCounter = 0; yAxisCounter < scaleInfoLst.Count; yAxisCounter++)
            {
                var scaleInfo = scaleInfoLst[yAxisCounter];
                // A height of 0 or less leaves the count at 0, which gives the default spacing of
                // 10.
                if (drawingHeight > 0)
                {
                    int noOfPenChannelsPerGrid = scaleInfo.LstPenChannelDataStruct.Count;
                    for (int penChannelCounter = 0; penChannelCounter < noOfPenChannelsPerGrid; penChannelCounter++)
                    {
                        int channelNo = scaleInfo.LstPenChannelDataStruct[penChannelCounter].LogNo;
                        if (channelNo == 0) continue;
                        int lineSpaceOccupied = 10 + (int)scaleInfo.LstPenChannelDataStruct[penChannelCounter].LineSize;
                        int channelDataCount = scaleInfo.LstPenChannelDataStruct[penChannelCounter].LogNo;
                        // This break leaves only the current axis's pen loop. Later axes are still
                        // tried against the same running position.
                        if (drawingPosition + lineSpaceOccupied > drawingHeight)
                        {
                            break;
                        }
                        drawingPosition += lineSpaceOccupied;
                        chnlCnt = chnlCnt + 1;
                        drawChannelCount = drawChannelCount + 1;
                    }
                }
            }
            // A grouping chart always counts as one channel needing 11 px, whatever the loop
            // found. It is drawn only if the plot area is at least 11 px tall.
            if (eLineChartType.GroupingChart == chartType)
            {
                chnlCnt = 1;
                drawingPosition = 11;
                drawChannelCount = ((drawingHeight >= drawingPosition) ? 1 : 0);
            }
            // Example: height 100 and two pens of size 2 use 12 + 12 = 24 px, leaving 76. The
            // spacing is then 10 + 76 / 2 = 48.
            if (drawChannelCount > 0)
            {
                int extraSpace = drawingHeight - drawingPosition;
                interChannelDist = 10 + (chnlCnt > 0 ? (extraSpace / chnlCnt) : extraSpace);
            }
            else
            {
                interChannelDist = 10;
            }
        }

        /// <summary>
        /// Draws the sample date/time under the cursor line. This is done only for non-grouping
        /// charts with the cursor shown and cursor date/time enabled, so curosr_dt_lines is 1 or 2
        /// whenever this runs.
        /// </summary>
        private void DrawCursorDateAndTime(Graphics graphics, LineChartCDC lineChartCDC, Rectangle boundary)
        {
            if (lineChartCDC.LineChartType != eLineChartType.GroupingChart && lineChartCDC.AxisData.XAxisData.ShowCursor == eCheckState.E_CHECKED && lineChartCDC.ShowDateAndTimeUnderCursor == eCheckState.E_CHECKED)
            {
                int fontWidth = GetFontWidth(lineChartCDC.FontType, lineChartCDC.CursorInfoCDC);
                int lengthOfTime = GetCharacterCountForTime(lineChartCDC.CursorInfoCDC);
                int lengthOfDate = GetCharacterCountForDate(lineChartCDC.CursorInfoCDC);
                // The X of the cursor line, using the same formula as DrawCursor. Example:
                // channelRegion.X 50 and width 102 give 50 + 2 + 50 = 102.
                int channelWidth = channelRegion.X + 2 + ((channelRegion.Width - 2) / 4 * 2);
                Point timePos = GetTimePosition(lineChartCDC, true, lengthOfTime, lengthOfDate, fontWidth, channelWidth, boundary);
                int xtx = timePos.X;
                int ytx = timePos.Y;
                // The date Y depends on the time Y only through the parameter. GetDatePosition
                // computes its own Y from the same band, so date and time are stacked
                // consistently.
                Point datePos = GetDatePosition(lineChartCDC, true, lengthOfTime, lengthOfDate, fontWidth, channelWidth, boundary, ytx);
                int xdx = datePos.X;
                int ydx = datePos.Y;
                string formattedTime, formattedDate;
                formattedTime = formattedDate = string.Empty;
                GetFormatDateAndTime(ref formattedTime, ref formattedDate, lineChartCDC.CursorInfoCDC);
                Font drawFont = null;
                FontStyle drawStyle = FontStyle.Regular;
                GetDrawingFont(lineChartCDC, lineChartCDC.CursorInfoCDC, ref drawFont, ref drawStyle);
                // GetMagnification scales the Graphics by the magnification, and this call then
                // applies the reciprocal. The two scalings cancel, so the transform ends as it was
                // before.
                SetGraphicTransform(lineChartCDC.CursorInfoCDC, graphics);
                DrawDateAndTimeText(graphics, lineChartCDC, true, formattedTime, formattedDate, xtx, ytx, xdx, ydx, fontWidth, drawFont);
            }
        }

        /// <summary>
        /// Draws a sample date/time stamp under each recorded major X tick. This runs only for
        /// non-grouping charts with X ticks shown and stamps enabled. X positions come per tick
        /// from tickTimeStampList, so the X returned by GetTimePosition is not used here.
        /// </summary>
        private void DrawDateAndTimeDataStamp(Graphics graphics, LineChartCDC lineChartCDC, Rectangle boundary)
        {
            if (lineChartCDC.LineChartType != eLineChartType.GroupingChart && lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED && lineChartCDC.ShowDateAndTimeStamp == eCheckState.E_CHECKED)
            {
                int fontWidth = GetFontWidth(lineChartCDC.FontType, lineChartCDC.DateAndTimeDataInfoCDC);
                int lengthOfTime = GetCharacterCountForTime(lineChartCDC.DateAndTimeDataInfoCDC);
                int lengthOfDate = GetCharacterCountForDate(lineChartCDC.DateAndTimeDataInfoCDC);
                int channelWidth = channelRegion.X + 2 + ((channelRegion.Width - 2) / 4 * 2);
                Point timePos = GetTimePosition(lineChartCDC, false, lengthOfTime, lengthOfDate, fontWidth, channelWidth, boundary);
                int ytx = timePos.Y;
                Point datePos = GetDatePosition(lineChartCDC, false, lengthOfTime, lengthOfDate, fontWidth, channelWidth, boundary, ytx);
                int ydx = datePos.Y;
                string formattedTime, formattedDate;
                formattedTime = formattedDate = string.Empty;
                GetFormatDateAndTime(ref formattedTime, ref formattedDate, lineChartCDC.DateAndTimeDataInfoCDC);
                Font drawFont = null;
                FontStyle drawStyle = FontStyle.Regular;
                GetDrawingFont(lineChartCDC, lineChartCDC.DateAndTimeDataInfoCDC, ref drawFont, ref drawStyle);
                SetGraphicTransform(lineChartCDC.DateAndTimeDataInfoCDC, graphics);
                DrawDateAndTimeDataStampText(graphics, lineChartCDC, lengthOfTime, lengthOfDate, fontWidth, formattedTime, formattedDate, ytx, ydx, drawFont);
            }
        }

        /// <summary>
        /// Aligns the first stamp's left edge with its tick, the last stamp's right edge with its
        /// tick, and centres every other stamp on its tick. With only one recorded tick, that stamp
        /// is treated as the first.
        /// </summary>
        private void DrawDateAndTimeDataStampText(Graphics graphics, LineChartCDC lineChartCDC, int lengthOfTime, int lengthOfDate, int fontWidth, string formattedTime, string formattedDate, int ytx, int ydx, Font drawFont)
        {
            for (int i = 0; i < tickTimeStampList.Count; i++)
            {
                bool isStampShown = true;
                DateAndTimeDataStampSort sort = DateAndTimeDataStampSort.Middle;
                if (i == 0)
                {
                    sort = DateAndTimeDataStampSort.Left;
                    // The first stamp is left out when Y axis 1 shows ticks and tick numbers,
                    // NumericalPosition is Inward, and stamps are placed at the axis.
                    if (lineChartCDC.AxisData.YAxisData.YAxisCount > 0 && lineChartCDC.AxisData.YAxisData.LstYScaleData[0].YScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED && lineChartCDC.AxisData.YAxisData.LstYScaleData[0].YScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED && lineChartCDC.AxisData.YAxisData.NumericalPosition == eScaleType.Inward && lineChartCDC.DateAndTimeDataInfoCDC.DisplayPosition == eAxisDisplayPosition.Axis)
                    {
                        isStampShown = false;
                    }
                }
                else if (i == tickTimeStampList.Count - 1)
                {
                    sort = DateAndTimeDataStampSort.Right;
                    // The last stamp is left out under the same conditions, checked against Y axis
                    // 2.
                    if (lineChartCDC.AxisData.YAxisData.YAxisCount > 1 && lineChartCDC.AxisData.YAxisData.LstYScaleData[1].YScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED && lineChartCDC.AxisData.YAxisData.LstYScaleData[1].YScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED && lineChartCDC.AxisData.YAxisData.NumericalPosition == eScaleType.Inward && lineChartCDC.DateAndTimeDataInfoCDC.DisplayPosition == eAxisDisplayPosition.Axis)
                    {
                        isStampShown = false;
                    }
                }
                if (isStampShown)
                {
                    int tickX = tickTimeStampList[i].X;
                    // Item1 is the X used for the date text and Item2 the X used for the time
                    // text, as passed to DrawDateAndTimeText.
                    Tuple<int, int> corXpos = GetDateAndTimeDataStampXPostion(lineChartCDC, lengthOfTime, lengthOfDate, fontWidth, sort, tickX);
                    DrawDateAndTimeText(graphics, lineChartCDC, false, formattedTime, formattedDate, corXpos.Item2, ytx, corXpos.Item1, ydx, fontWidth, drawFont);
                }
            }
        }

        /// <summary>
        /// Returns the per-character advance for date/time text. Outline fonts measure the width of
        /// "A" at the outline size. Font type 1 uses 8 px times the width magnification, types 34
        /// and 66 use the stored font width, and any other type gives 0.
        /// </summary>
        private int GetFontWidth(byte fontType, LineChartFontAndTimeDateCDC cdc)
        {
            int fontWidth = 0;
            if (IsDrawOutlineFont(Helper.IsOutLineFont(fontType)))
            {
                fontWidth = WNV4OutlineFont.GetOutlineTextSize("A", cdc.OutlineFontSize, 1, false, cdc.DateFontType == 73, 0).Width;
            }
            else
            {
                if (cdc.DateFontType == 1)
                {
                    fontWidth = (int)(8 * Helper.CheckAndGetMagnification(cdc.DateWidthMagnification));
                }
                else if (cdc.DateFontType == 34 || cdc.DateFontType == 66)
                {
                    fontWidth = cdc.DateFontWidth;
                }
            }
            return fontWidth;
        }

        /// <summary>
        /// Returns where the time text starts. X is computed only for the cursor text, which is
        /// centred on the cursor line. Y places the time line one line above the X axis, or one
        /// line above the label row when placed beside/under the axis.
        /// </summary>
        private Point GetTimePosition(LineChartCDC lineChartCDC, bool isCursorDateTime, int lengthOfTime, int lengthOfDate, int fontWidth, int channelWidth, Rectangle boundary)
        {
            Point retPos = new Point();
            LineChartFontAndTimeDateCDC cdc = isCursorDateTime ? lineChartCDC.CursorInfoCDC : lineChartCDC.DateAndTimeDataInfoCDC;
            int dt_lines = isCursorDateTime ? curosr_dt_lines : stamp_dt_lines;
            if (isCursorDateTime)
            {
                // When time is at least as wide as date, time is centred on the cursor if it fits
                // in the plot area, else it starts at the plot's left edge. Example: 8 px × 5
                // chars = 40 px, cursor X 112 gives X = 92.
                if ((fontWidth * lengthOfTime) >= (fontWidth * lengthOfDate))
                {
                    retPos.X = (fontWidth * lengthOfTime) <= channelRegion.Width ? (channelWidth - ((fontWidth * lengthOfTime) / 2)) : channelRegion.Left;
                }
                else
                {
                    // When the date is wider, time is still centred on the cursor while the date
                    // fits. Otherwise time is indented by half the width difference so it stays
                    // centred under a date that starts at the left edge.
                    retPos.X = (fontWidth * lengthOfDate) <= channelRegion.Width ? (channelWidth - ((fontWidth * lengthOfTime) / 2)) : (channelRegion.Left + ((fontWidth * lengthOfDate) - (fontWidth * lengthOfTime)) / 2);
                }
            }
            int netHeight = (int)GetXAxisYPosition(lineChartCDC, boundary);
            // With isNetHeight true the height counts both lines for date-and-time, so dividing by
            // dt_lines below gives one line's height. Example: 16 per line gives 32, and 32 / 2 =
            // 16.
            int oneLineHeight = isCursorDateTime ? GetCursorDateTimeHeight(lineChartCDC, true) : GetDateTimeDataStampHeight(lineChartCDC, true);
            int oneLineHeightSpace = dt_lines <= 0 ? 0 : (oneLineHeight / dt_lines);
            int spaceOneLine = (dt_lines == 2 ? 1 : 0) * oneLineHeight / dt_lines;
            if (cdc.DisplayPosition == eAxisDisplayPosition.Axis)
            {
                // When the X scale type is Inward, the text moves up another 10 px to clear the
                // tick marks.
                retPos.Y = lineChartCDC.AxisData.XAxisData.XScalePageStr.ScaleType == eScaleType.Inward ? (netHeight - 1 - 10 - oneLineHeightSpace) : (netHeight - 1 - oneLineHeightSpace);
            }
            else
            {
                // Bottom of the frame minus the flange and the X label row. A 1 px gap is kept
                // only when there is text and a label row.
                int tempboundary = boundary.Bottom - flangeWidth - lblHeight * slx;
                int spaceBetweenDateTextBottom = (dt_lines <= 0 || slx <= 0) ? 0 : 1;
                retPos.Y = tempboundary - spaceBetweenDateTextBottom - oneLineHeightSpace;
            }
            return retPos;
        }

        /// <summary>
        /// Returns where the date text starts. It mirrors GetTimePosition but subtracts the full
        /// two-line height, so the date sits one line above the time.
        /// </summary>
        private Point GetDatePosition(LineChartCDC lineChartCDC, bool isCursorDateTime, int lengthOfTime, int lengthOfDate, int fontWidth, int channelWidth, Rectangle boundary, int timeY)
        {
            Point retPos = new Point();
            LineChartFontAndTimeDateCDC cdc = isCursorDateTime ? lineChartCDC.CursorInfoCDC : lineChartCDC.DateAndTimeDataInfoCDC;
            if (isCursorDateTime)
            {
                if ((fontWidth * lengthOfDate) >= (fontWidth * lengthOfTime))
                {
                    // When the date is the wider text, it is centred on the cursor if it fits in
                    // the plot area, else it starts at the plot's left edge.
                    retPos.X = (fontWidth * lengthOfDate) <= channelRegion.Width ? (channelWidth - ((fontWidth * lengthOfDate) / 2)) : channelRegion.Left;
                }
                else
                {
                    // When the time is wider, the date stays centred on the cursor while the time
                    // fits. Otherwise it is indented by half the difference, to centre under a
                    // time that starts at the left edge.
                    retPos.X = (fontWidth * lengthOfTime) <= channelRegion.Width ? (channelWidth - ((fontWidth * lengthOfDate) / 2)) : (channelRegion.Left + ((fontWidth * lengthOfTime) - (fontWidth * lengthOfDate)) / 2);
                }
            }
            int netHeight = (int)GetXAxisYPosition(lineChartCDC, boundary);
            int oneLineHeight = isCursorDateTime ? GetCursorDateTimeHeight(lineChartCDC, true) : GetDateTimeDataStampHeight(lineChartCDC, true);
            if (cdc.DisplayPosition == eAxisDisplayPosition.Axis)
            {
                retPos.Y = lineChartCDC.AxisData.XAxisData.XScalePageStr.ScaleType == eScaleType.Inward ? (netHeight - 1 - 10 - oneLineHeight) : (netHeight - 1 - oneLineHeight);
            }
            else
            {
                int tempboundary = boundary.Bottom - flangeWidth - lblHeight * slx;
                int spaceBetweenDateTextBottom = (oneLineHeight <= 0 || slx <= 0) ? 0 : 1;
                retPos.Y = tempboundary - spaceBetweenDateTextBottom - oneLineHeight;
            }
            return retPos;
        }

        /// <summary>
        /// Aligns the block made of the wider text around the tick, then indents the narrower text
        /// by half the width difference so both are centred on each other. When the block is wider
        /// than the plot area, it is pinned to the plot's left edge.
        /// </summary>
        private Tuple<int, int> GetDateAndTimeDataStampXPostion(LineChartCDC lineChartCDC, int lengthOfTime, int lengthOfDate, int fontWidth, DateAndTimeDataStampSort sort, int tickX)
        {
            int dtx, ddx;
            dtx = ddx = 0;
            int widthOfDate = lengthOfDate * fontWidth;
            int widthOfTime = lengthOfTime * fontWidth;
            int totalTextWidthToBeDrawn = Math.Max(widthOfDate, widthOfTime);
            int extraWidth = Math.Abs(widthOfDate - widthOfTime) / 2;
            // Example: date 10 chars and time 5 chars at 8 px give widths 80 and 40 and an extra
            // of 20. A middle tick at 150 gives a start of 110, so the date X is 110 and the time
            // X is 130.
            if (totalTextWidthToBeDrawn > channelRegion.Width)
            {
                if (widthOfDate > widthOfTime)
                {
                    dtx = channelRegion.Left;
                    ddx = channelRegion.Left + (extraWidth);
                }
                else
                {
                    dtx = channelRegion.Left + extraWidth;
                    ddx = channelRegion.Left;
                }
            }
            else
            {
                int startXpos = 0;
                if (sort == DateAndTimeDataStampSort.Left)
                {
                    // A left-aligned stamp starts 1 px right of its tick.
                    startXpos = tickX + 1; ;
                }
                else if (sort == DateAndTimeDataStampSort.Right)
                {
                    // A right-aligned stamp ends exactly at its tick.
                    startXpos = tickX - totalTextWidthToBeDrawn;
                }
                else
                {
                    startXpos = tickX - totalTextWidthToBeDrawn / 2;
                }
                if (widthOfDate > widthOfTime)
                {
                    dtx = startXpos;
                    ddx = startXpos + (extraWidth);
                }
                else
                {
                    dtx = startXpos + extraWidth;
                    ddx = startXpos;
                }
            }
            return new Tuple<int, int>(dtx, ddx);
        }

        private void GetFormatDateAndTime(ref string formattedTime, ref string formattedDate, LineChartFontAndTimeDateCDC cdc)
        {
            // The local clock time is turned into whole seconds since 1970 and converted back with
            // FromFileTimeUtc. The result is the local clock time with the fraction of a second
            // dropped. Its Kind is Utc, but only its fields are formatted.
            uint epochTime = (uint)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
            DateTime fromEpochTime = DateTime.FromFileTimeUtc((epochTime * 10000000L) + 116444736000000000);
            GetFormattedTime(fromEpochTime, ref formattedTime, cdc);
            GetFormatedDate(fromEpochTime, ref formattedDate, cdc);
        }

        /// <summary>
        /// Builds the time text for the chosen layout using 24-hour hours. The ':' in these custom
        /// formats is the current culture's time separator. The result is stored only for time or
        /// date-and-time clock types, so for date-only it stays as passed in (empty from the
        /// callers).
        /// </summary>
        private void GetFormattedTime(DateTime dateTime, ref string formattedTime, LineChartFontAndTimeDateCDC cdc)
        {
            string timeToFormat = string.Empty;
            if (cdc.Time == eTime.E_TIME_HH_MM)
            {
                timeToFormat = dateTime.ToString("HH:mm");
            }
            if (eTime.E_TIME_HH_MM_SS == cdc.Time)
            {
                timeToFormat = dateTime.ToString("HH:mm:ss");
            }
            if (eTime.E_TIME_MM_SS == cdc.Time)
            {
                timeToFormat = dateTime.ToString("mm:ss");
            }
            if (cdc.ClockType == eClockTypeTrend.E_TIME_TREND || cdc.ClockType == eClockTypeTrend.E_DATEANDTIME_TREND)
            {
                formattedTime = timeToFormat;
            }
        }

        /// <summary>
        /// Appends the date text to formattedDate, so callers must pass an empty string. The '/'
        /// separators are concatenated literally. Month is "MM" digits or an invariant short name
        /// plus ".", such as "Jan.".
        /// </summary>
        private void GetFormatedDate(DateTime date, ref string formattedDate, LineChartFontAndTimeDateCDC cdc)
        {
            string monthToFormat = string.Empty;
            string dayToFormat = string.Empty;
            string yearToFormat = string.Empty;
            dayToFormat = date.ToString("dd");
            if (cdc.Year == eYear.E_DOUBLEFIGURES)
            {
                yearToFormat = date.ToString("yy");
            }
            else if (cdc.Year == eYear.E_FOURFIGURES)
            {
                yearToFormat = date.ToString("yyyy");
            }
            if (eMonth.E_MONTH_JANFEBMAR == cdc.Month)
            {
                monthToFormat = date.ToString("MMM", DateTimeFormatInfo.InvariantInfo);
                monthToFormat += ".";
            }
            else if (cdc.Month == eMonth.E_MONTH_123)
            {
                monthToFormat = date.ToString("MM");
            }
            switch (cdc.DateType)
            {
                // The two month-day layouts leave out the year. Their lengths, 5 or 7 characters,
                // match GetCharacterCountForDate.
                case eDateType.MonthDateYear:
                    formattedDate = formattedDate + monthToFormat;
                    formattedDate = formattedDate + "/";
                    formattedDate = formattedDate + dayToFormat;
                    break;
                case eDateType.DateMonthDateYear:
                    formattedDate = formattedDate + dayToFormat;
                    formattedDate = formattedDate + "/";
                    formattedDate = formattedDate + monthToFormat;
                    break;
                // Full layouts are 8 characters with a two-figure year or 10 with four figures. A
                // month name adds 2, matching GetCharacterCountForDate.
                case eDateType.DDMMYYYY:
                    formattedDate = formattedDate + dayToFormat;
                    formattedDate = formattedDate + "/";
                    formattedDate = formattedDate + monthToFormat;
                    formattedDate = formattedDate + "/";
                    formattedDate = formattedDate + yearToFormat;
                    break;
                case eDateType.MMDDYYYY:
                    formattedDate = formattedDate + monthToFormat;
                    formattedDate = formattedDate + "/";
                    formattedDate = formattedDate + dayToFormat;
                    formattedDate = formattedDate + "/";
                    formattedDate = formattedDate + yearToFormat;
                    break;
                case eDateType.YearMonthDate:
                    formattedDate = formattedDate + yearToFormat;
                    formattedDate = formattedDate + "/";
                    formattedDate = formattedDate + monthToFormat;
                    formattedDate = formattedDate + "/";
                    formattedDate = formattedDate + dayToFormat;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the font for stroke or 7-segment date/time text. The label CDC is cloned so that
        /// setting FontName, FontWidth and TextStyle does not change the chart's own settings. Any
        /// style other than regular becomes italic.
        /// </summary>
        private void GetDrawingFont(LineChartCDC lineChartCDC, LineChartFontAndTimeDateCDC cdc, ref Font drawFont, ref FontStyle fontStyle)
        {
            fontStyle = cdc.DateTextStyle == eTextStyle.E_TS_REGULAR ? FontStyle.Regular : FontStyle.Italic;
            PartLabelCDC dataCDC = (PartLabelCDC)lineChartCDC.Clone();
            dataCDC.FontWidth = cdc.DateFontWidth;
            // Type 34 maps to the stroke font, types 66 and 73 to 7-segment, and types 1 and 50 to
            // "Western". Other codes keep the cloned font name.
            switch (cdc.DateFontType)
            {
                case 34:
                    dataCDC.FontName = "Stroke";
                    break;
                case 66:
                case 73:
                    dataCDC.FontName = "7-Segment";
                    break;
                case 1:
                case 50:
                    dataCDC.FontName = "Western";
                    break;
            }
            dataCDC.TextStyle = cdc.DateTextStyle;
            drawFont = GetFont(dataCDC);
        }

        private void SetGraphicTransform(LineChartFontAndTimeDateCDC cdc, Graphics graphics)
        {
            float xMagnification = 1;
            float yMagnification = 1;
            GetMagnification(ref xMagnification, ref yMagnification, cdc.DateWidthMagnification, cdc.DateHeightMagnification, graphics);
            graphics.ScaleTransform(1 / xMagnification, 1 / yMagnification);
        }

        private void DrawDateAndTimeText(Graphics graphics, LineChartCDC lineChartCDC, bool isDrawCursor, string formattedTime, string formattedDate , int Xtx, int Ytx, int Xdx, int Ydx, int wdx, Font drawFont)
        {
            bool isDrawOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType));
            LineChartFontAndTimeDateCDC cdc = isDrawCursor ? lineChartCDC.CursorInfoCDC : lineChartCDC.DateAndTimeDataInfoCDC;
            SolidBrush brushForTextColor = new SolidBrush(cdc.TextColor);
            WNV3WindowsStrokeFont.DrawBackGround backGroundInfo = null;
            if (isDrawCursor)
            {
                backGroundInfo = new WNV3WindowsStrokeFont.DrawBackGround() { isDrawBackGround = true, backGroundColor = cdc.BackGroundColor };
            }
            if (cdc.ClockType == eClockTypeTrend.E_TIME_TREND)
            {
                if (cdc.DateFontType == 1 || cdc.DateFontType == 50)
                {
                    DrawDateTimeByLine(graphics, formattedTime, Xtx, Ytx, wdx, lineChartCDC.FontType, cdc, backGroundInfo);
                }
                else
                {
                    DrawStrokeOrSevenSegmentText(graphics, drawFont, formattedTime, brushForTextColor, isDrawOutlineFont ? cdc.OutlineFontSize : cdc.DateFontWidth, Xtx, Ytx, lineChartCDC.FontType, true, 0, false, false, backGroundInfo);
                }
            }
            else if (cdc.ClockType == eClockTypeTrend.E_DATE_TREND)
            {
                if (cdc.DateFontType == 1 || cdc.DateFontType == 50)
                {
                    DrawDateTimeByLine(graphics, formattedDate, Xdx, Ydx, wdx, lineChartCDC.FontType, cdc, backGroundInfo);
                }
                else
                {
                    DrawStrokeOrSevenSegmentText(graphics, drawFont, formattedDate, brushForTextColor, isDrawOutlineFont ? cdc.OutlineFontSize : cdc.DateFontWidth, Xdx, Ydx, lineChartCDC.FontType, true, 0, false, false, backGroundInfo);
                }
            }
            else if (cdc.ClockType == eClockTypeTrend.E_DATEANDTIME_TREND)
            {
                if (cdc.DateFontType == 1 || cdc.DateFontType == 50)
                {
                    DrawDateTimeByLine(graphics, formattedTime, Xtx, Ytx, wdx, lineChartCDC.FontType, cdc, backGroundInfo);
                    DrawDateTimeByLine(graphics, formattedDate, Xdx, Ydx, wdx, lineChartCDC.FontType, cdc, backGroundInfo);
                }
                else
                {
                    DrawStrokeOrSevenSegmentText(graphics, drawFont, formattedTime, brushForTextColor, isDrawOutlineFont ? cdc.OutlineFontSize : cdc.DateFontWidth, Xtx, Ytx, lineChartCDC.FontType, true, 0, false, false, backGroundInfo);
                    DrawStrokeOrSevenSegmentText(graphics, drawFont, formattedDate, brushForTextColor, isDrawOutlineFont ? cdc.OutlineFontSize : cdc.DateFontWidth, Xdx, Ydx, lineChartCDC.FontType, true, 0, false, false, backGroundInfo);
                }
            }
        }

        private int GetDateTimeRegionHeight(LineChartCDC lineChartCDC, bool isNetHeight = false)
        {
            int heigthOfDateAndTimeDataStamp = GetDateTimeDataStampHeight(lineChartCDC, isNetHeight);
            return Math.Max(GetCursorDateTimeHeight(lineChartCDC, isNetHeight), heigthOfDateAndTimeDataStamp);
        }

        private int GetDateTimeDataStampHeight(LineChartCDC lineChartCDC, bool isNetHeight = false)
        {
            int heigthOfDateAndTimeDataStamp = 0;
            bool isDrawOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType));
            if (lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED && lineChartCDC.ShowDateAndTimeStamp == eCheckState.E_CHECKED)
            {
                heigthOfDateAndTimeDataStamp = GetHeightOfDateAndTime(isDrawOutlineFont, lineChartCDC.DateAndTimeDataInfoCDC, isNetHeight);
                heigthOfDateAndTimeDataStamp = lineChartCDC.DateAndTimeDataInfoCDC.ClockType == eClockTypeTrend.E_DATEANDTIME_TREND ? heigthOfDateAndTimeDataStamp * 2 : heigthOfDateAndTimeDataStamp;
            }
            return heigthOfDateAndTimeDataStamp;
        }

        private int GetCursorDateTimeHeight(LineChartCDC lineChartCDC, bool isNetHeight = false)
        {
            int heigthOfCursor = 0;
            bool isDrawOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType));
            if (lineChartCDC.AxisData.XAxisData.ShowCursor == eCheckState.E_CHECKED && lineChartCDC.ShowDateAndTimeUnderCursor == eCheckState.E_CHECKED)
            {
                heigthOfCursor = GetHeightOfDateAndTime(isDrawOutlineFont, lineChartCDC.CursorInfoCDC, isNetHeight);
                heigthOfCursor = lineChartCDC.CursorInfoCDC.ClockType == eClockTypeTrend.E_DATEANDTIME_TREND ? heigthOfCursor * 2 : heigthOfCursor;
            }
            return heigthOfCursor;
        }

        /// <summary>
        /// Uses the magnification enum's integer value as the scale factor, with 0 read as half
        /// size. Unlike a plain getter, it applies the scale to the Graphics right away.
        /// </summary>
        protected void GetMagnification(ref float xMagnification, ref float yMagnification, eMagnification widthMagnification, eMagnification heightMagnification, Graphics graphics)
        {
            xMagnification = (int)widthMagnification;
            yMagnification = (int)heightMagnification;
            if (xMagnification == 0f)
            {
                xMagnification = 0.5f;
            }
            if (yMagnification == 0f)
            {
                yMagnification = 0.5f;
            }
            graphics.ScaleTransform(xMagnification, yMagnification);
        }

        /// <summary>
        /// Returns 0/1 flags rather than bools because layout multiplies heights by them.
        /// </summary>
        private void GetXAxisShowCheckValues(LineChartCDC lineChartCDC, out int stx, out int slx)
        {
            slx = (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck) ? 1 : 0;
            stx = (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck) ? 1 : 0;
        }

        /// <summary>
        /// Returns the 0/1 label, tick and tick-number flags for one Y axis, which layout stores in
        /// sly, sty and sny.
        /// </summary>
        private void GetYAxisShowCheckValues(Y_SCALE_DATA_STRUCT scaleInfo, out int sly, out int sty, out int sny)
        {
            sly = (eCheckState.E_CHECKED == scaleInfo.YScalePageStr.ShowLableCheck) ? 1 : 0;
            sty = (eCheckState.E_CHECKED == scaleInfo.YScalePageStr.ShowTicksCheck) ? 1 : 0;
            sny = (eCheckState.E_CHECKED == scaleInfo.YScalePageStr.ShowTickNumberCheck) ? 1 : 0;
        }

        /// <summary>
        /// Character count of the time text: 5 for "HH:mm" or "mm:ss", 8 with seconds. Positioning
        /// multiplies it by the font width.
        /// </summary>
        private int GetCharacterCountForTime(LineChartFontAndTimeDateCDC cdc)
        {
            int lengthOfTimeText = 0;
            if (cdc.ClockType == eClockTypeTrend.E_TIME_TREND || cdc.ClockType == eClockTypeTrend.E_DATEANDTIME_TREND)
            {
                lengthOfTimeText = 5;
            }
            if (eTime.E_TIME_HH_MM_SS == cdc.Time)
            {
                lengthOfTimeText = lengthOfTimeText + 3;
            }
            return lengthOfTimeText;
        }

        /// <summary>
        /// Character count of the date text, matching what GetFormatedDate builds. Clock types
        /// without a date give 0.
        /// </summary>
        private int GetCharacterCountForDate(LineChartFontAndTimeDateCDC cdc)
        {
            int lengthOfDateText = 0;
            switch (cdc.ClockType)
            {
                case eClockTypeTrend.E_DATE_TREND:
                case eClockTypeTrend.E_DATEANDTIME_TREND:
                    if (eDateType.MonthDateYear == cdc.DateType || eDateType.DateMonthDateYear == cdc.DateType)
                    {
                        lengthOfDateText = cdc.Month == eMonth.E_MONTH_123 ? 5 : 7;
                    }
                    else
                    {
                        switch (cdc.Year)
                        {
                            case eYear.E_DOUBLEFIGURES:
                                lengthOfDateText = 8;
                                break;
                            case eYear.E_FOURFIGURES:
                                lengthOfDateText = 10;
                                break;
                        }
                        if (cdc.Month == eMonth.E_MONTH_JANFEBMAR)
                        {
                            lengthOfDateText = lengthOfDateText + 2;
                        }
                    }
                    break;
            }
            return lengthOfDateText;
        }

        /// <summary>
        /// Draws a vertical cursor line through the middle of the plot area, at the same X the
        /// cursor date/time is centred on. It uses the chart-level line colour, size and style.
        /// </summary>
        private void DrawCursor(Graphics graphics, LineChartCDC lineChartCDC)
        {
            if (lineChartCDC.LineChartType != eLineChartType.GroupingChart && lineChartCDC.AxisData.XAxisData.ShowCursor == eCheckState.E_CHECKED)
            {
                brushForCursor = new SolidBrush(lineChartCDC.CursorLineColor);
                penForCursor = new Pen(brushForCursor, (int)lineChartCDC.LineSize);
                GetLineTypeToDraw(lineChartCDC.LineType, ref penForCursor);
                double x1, y1, y2;
                int halfWaveLength = (channelRegion.Width - 2) / 4;
                x1 = channelRegion.X + 2 + (halfWaveLength * 2);
                y1 = channelRegion.Top;
                y2 = channelRegion.Bottom;
                graphics.DrawLine(penForCursor, new Point((int)x1, (int)y1), new Point((int)x1, (int)y2));
            }
        }

        /// <summary>
        /// Draws this axis's grid. The Horizontal style gives one line per major division. The
        /// other style gives only the data-over maximum and minimum lines, each shown when its
        /// check is set.
        /// </summary>
        private void DrawYAxisGrid(Graphics graphics, Y_SCALE_DATA_STRUCT scaleInfo)
        {
            if (eCheckState.E_CHECKED == scaleInfo.YScalePageStr.ShowGridCheck)
            {
                mjr_div_y = scaleInfo.YScalePageStr.MajorDivisions;
                sub_div_y = scaleInfo.YScalePageStr.MinorDivisions;
                double x1 = channelRegion.Left;
                double y1 = channelRegion.Top;
                double x2 = channelRegion.Right;
                double y2 = channelRegion.Bottom;
                // Spacing of major grid lines. Example: height 100 with 4 divisions gives 25 px.
                double wmjy = channelRegion.Height / (double)mjr_div_y;
                double wsy = wmjy / sub_div_y;
                brushForYGridColor = new SolidBrush(scaleInfo.YScalePageStr.GridColor);
                penForYGridLine = new Pen(brushForYGridColor);
                GetLineTypeToDraw(scaleInfo.YScalePageStr.LineType, ref penForYGridLine);
                double x3, y3, x4, y4;
                int l1;
                if (eGridStyle.Horizontal == scaleInfo.YScalePageStr.GridType)
                {
                    // Lines at top, top + 25, top + 50 and top + 75. The last index, which would
                    // fall on the bottom edge, is skipped.
                    for (l1 = 1; l1 <= scaleInfo.YScalePageStr.MajorDivisions + 1; l1++)
                    {
                        x3 = channelRegion.X;
                        y3 = channelRegion.Top + (wmjy * (l1 - 1));
                        x4 = channelRegion.Right;
                        y4 = y3;
                        if (l1 != (scaleInfo.YScalePageStr.MajorDivisions + 1))
                        {
                            graphics.DrawLine(penForYGridLine, new Point((int)x3, (int)Math.Round(y3)), new Point((int)x4, (int)Math.Round(y4)));
                        }
                    }
                }
                else
                {
                    x3 = channelRegion.X;
                    y3 = channelRegion.Top + channelRegion.Height;
                    y4 = channelRegion.Top;
                    double dBDataOverMax = Convert.ToDouble(scaleInfo.DataOverMax, CultureInfo.InvariantCulture);
                    double dBDataOverMin = Convert.ToDouble(scaleInfo.DataOverMin, CultureInfo.InvariantCulture);
                    double maxValue = Convert.ToDouble(scaleInfo.Max, CultureInfo.InvariantCulture);
                    double minValue = Convert.ToDouble(scaleInfo.Min, CultureInfo.InvariantCulture);
                    // Keeps both thresholds within [Min, Max] before they are mapped to a Y
                    // position.
                    if (minValue > dBDataOverMin)
                    {
                        dBDataOverMin = minValue;
                    }
                    if (maxValue < dBDataOverMax)
                    {
                        dBDataOverMax = maxValue;
                    }
                    // Fraction of the height measured down from the top, using integer-truncated
                    // values. Example: Min 0, Max 100, over-max 75 gives 1 - 75/100 = 0.25.
                    var scale = (double)(1 - (double)Math.Abs((int)dBDataOverMax - ((int)minValue))
                        / (double)Math.Abs((int)maxValue - (int)minValue));
                    // Simplifies to top + height × scale. With scale 0.25, the line sits a quarter
                    // of the way down, which is 75% of the range up from the bottom.
                    y1 = y3 + y4 - (y3 + ((y4 - y3) * scale));
                    y2 = y1;
                    if (scaleInfo.MaxChecked == eCheckState.E_CHECKED)
                    {
                        graphics.DrawLine(penForYGridLine, new Point((int)x3, (int)y1), new Point((int)x2, (int)y2));
                    }
                    scale = (double)(1 - (double)Math.Abs((int)dBDataOverMin - ((int)minValue))
                        / (double)Math.Abs((int)maxValue - (int)minValue));
                    y1 = y3 + y4 - (y3 + ((y4 - y3) * scale));
                    y2 = y1;
                    if (scaleInfo.MinChecked == eCheckState.E_CHECKED)
                    {
                        graphics.DrawLine(penForYGridLine, new Point((int)x3, (int)y1), new Point((int)x2, (int)y2));
                    }
                }
            }
        }

        /// <summary>
        /// Draws vertical X grid lines only when the X ticks are shown too. It relies on mjr_div_x
        /// having been set by layout.
        /// </summary>
        private void DrawXAxisGrid(Graphics graphics, LineChartCDC lineChartCDC)
        {
            if (lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED && lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowGridCheck == eCheckState.E_CHECKED)
            {
                double wmjy = channelRegion.Width / (double)mjr_div_x;
                brushForXGridColor = new SolidBrush(lineChartCDC.AxisData.XAxisData.XScalePageStr.GridColor);
                penForXGridLine = new Pen(brushForXGridColor);
                GetLineTypeToDraw(lineChartCDC.AxisData.XAxisData.XScalePageStr.LineType, ref penForXGridLine);
                {
                    double x1, y1, x2, y2;
                    for (int lineCounter = 1; lineCounter <= lineChartCDC.AxisData.XAxisData.XScalePageStr.MajorDivisions + 1; lineCounter++)
                    {
                        x1 = channelRegion.Left + ((wmjy) * (lineCounter - 1));
                        y1 = channelRegion.Bottom;
                        x2 = x1;
                        y2 = channelRegion.Top;
                        // The first line, on the plot's left edge, is skipped. The last one lands
                        // on channelRegion.Right.
                        if (lineCounter != 1)
                        {
                            graphics.DrawLine(penForXGridLine, new Point((int)Math.Round(x1), (int)y1), new Point((int)Math.Round(x2), (int)y2));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the X-axis label. Its font comes from the text manager entry or from the stored
        /// font index. Bitmap fonts go through the image path and Windows fonts through the GDI
        /// path.
        /// </summary>
        private void DrawXAxisLabel(Graphics graphics, LineChartCDC lineChartCDC, Rectangle boundary)
        {
            if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck)
            {
                Font tempFont = null;
                int fontIndex = 0;
                uint fontInfo = 0;
                string drawingText;
                WindowsFontCDC winFontCDC = null;
                Color xLabelColor = IdentifyTMCColor(lineChartCDC.AxisData.XAxisData.XScalePageStr.LabelColor, lineChartCDC.AxisData.XAxisData.XScalePageStr.TextID);
                drawingText = lineChartCDC.AxisData.XAxisData.XScalePageStr.Text;
                if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart)
                {
                    winFontCDC = new WindowsFontCDC();
                    DrawingSite.DrawObject.GetFont(lineChartCDC.AxisData.XAxisData.XScalePageStr.TextID, ref tempFont, ref fontIndex,
                        eTextStyle.E_TS_REGULAR, ref winFontCDC);
                    int characterWidth = (int)winFontCDC.CharacterPitch;
                    int characterHeight = (int)winFontCDC.CharacterPitch;
                    fontInfo = winFontCDC.FontInfo;
                }
                else
                {
                    fontIndex = lineChartCDC.AxisData.XAxisData.XScalePageStr.FontIndex;
                    fontInfo = PartDataCDC.FontInfo;
                }
                if (Helper.isBitMapFont(fontIndex))
                {
                    // Bitmap fonts draw only the first line, cut at the first '\n' and then at any
                    // '\r'.
                    drawingText = drawingText.Split('\n').FirstOrDefault().Split('\r').FirstOrDefault();
                    DrawBitmapFontStruct bitmapFontParam = new DrawBitmapFontStruct()
                    {
                        textToBeDrawn = drawingText,
                        fontIndex = fontIndex,
                        fontInfo = fontInfo,
                        xMagnification = 1f,
                        yMagnification = 1f,
                        textStyle = lineChartCDC.TextStyle,
                        textColor = xLabelColor,
                        backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                    };
                    DrawTextImageForLineChart(graphics, lineChartCDC, bitmapFontParam, boundary, false);
                }
                else
                {
                    DrawWinFontText(graphics, lineChartCDC, drawingText, boundary, false, winFontCDC, xLabelColor);
                }
            }
        }

        /// <summary>
        /// Maps a font index to a fixed Windows font family at 10 pt times the panel zoom. Indices
        /// outside 0 to 7 leave the name empty.
        /// </summary>
        public Font GetFont(int fontIndex)
        {
            string fontName = string.Empty;
            FontStyle style = FontStyle.Regular;
            switch (fontIndex)
            {
                case 0: fontName = "Courier New";
                    break;
                case 1: fontName = "MS Gothic";
                    break;
                case 2: fontName = "NSimSun";
                    break;
                case 3: fontName = "MingLiU";
                    break;
                case 4: fontName = "GulimChe";
                    break;
                case 5:
                case 6:
                case 7: fontName = "Courier New";
                    break;
            }
            return new Font(fontName, 10 * DrawingSite.ScaleZoom, style,
                GraphicsUnit.Point, (byte)(0));
        }

        /// <summary>
        /// Draws one Y axis label as vertical text in a strip 16 px wide (24 for outline fonts).
        /// The strip is placed left of the current region for axes 1 and 3 and right of it for axes
        /// 2 and 4. The ref region is widened by the strip so the next axis stacks outside it.
        /// </summary>
        private void DrawYAxisLabel(Graphics graphics, Y_SCALE_DATA_STRUCT scaleInfo, LineChartCDC lineChartCDC, ref Rectangle tempRegion)
        {
            if (eCheckState.E_CHECKED == scaleInfo.YScalePageStr.ShowLableCheck)
            {
                Font tempFont = null;
                int fontIndex = 0;
                uint fontInfo = 0;
                string drawingText;
                WindowsFontCDC winFontCDC = null;
                Rectangle rectActBox = new Rectangle(0, tempRegion.Y, 0, tempRegion.Height);
                if (IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType)))
                {
                    if (scaleInfo.No == 1 || scaleInfo.No == 3)
                    {
                        // Example: region X 100, width 200, non-outline font on axis 1 gives a
                        // label box at X 84, width 16, and the region becomes X 84, width 216.
                        rectActBox.X = tempRegion.X - 24;
                        rectActBox.Width = 24;
                        tempRegion.X = rectActBox.X;
                        tempRegion.Width = tempRegion.Width + 24;
                    }
                    else
                    {
                        rectActBox.X = tempRegion.Right;
                        rectActBox.Width = 24;
                        tempRegion.Width = tempRegion.Width + 24;
                    }
                }
                else
                {
                    if (scaleInfo.No == 1 || scaleInfo.No == 3)
                    {
                        rectActBox.X = tempRegion.X - 16;
                        rectActBox.Width = 16;
                        tempRegion.X = rectActBox.X;
                        tempRegion.Width = tempRegion.Width + 16;
                    }
                    else
                    {
                        rectActBox.X = tempRegion.Right;
                        rectActBox.Width = 16;
                        tempRegion.Width = tempRegion.Width + 16;
                    }
                }
                Color yLabelColor = IdentifyTMCColor(scaleInfo.YScalePageStr.LabelColor, scaleInfo.YScalePageStr.TextID);
                drawingText = scaleInfo.YScalePageStr.Text;
                if (eCheckState.E_CHECKED == scaleInfo.YScalePageStr.UseTextManagerForLineChart)
                {
                    winFontCDC = new WindowsFontCDC();
                    DrawingSite.DrawObject.GetFont(scaleInfo.YScalePageStr.TextID, ref tempFont, ref fontIndex,
                        eTextStyle.E_TS_REGULAR, ref winFontCDC);
                    int characterWidth = (int)winFontCDC.CharacterPitch;
                    int characterHeight = (int)winFontCDC.CharacterPitch;
                    fontInfo = winFontCDC.FontInfo;
                }
                else
                {
                    fontIndex = scaleInfo.YScalePageStr.FontIndex;
                    fontInfo = PartDataCDC.FontInfo;
                }
                if (!string.IsNullOrEmpty(drawingText))
                {
                    if (Helper.isBitMapFont(fontIndex))
                    {
                        drawingText = drawingText.Split('\n').FirstOrDefault().Split('\r').FirstOrDefault();
                        DrawBitmapFontStruct bitmapFontParam = new DrawBitmapFontStruct()
                        {
                            textToBeDrawn = drawingText,
                            fontIndex = fontIndex,
                            fontInfo = fontInfo,
                            xMagnification = 1f,
                            yMagnification = 1f,
                            textStyle = scaleInfo.YScalePageStr.TickTextStyle,
                            textColor = yLabelColor,
                            backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            isVertical = true
                        };
                        DrawTextImageForLineChart(graphics, lineChartCDC, bitmapFontParam, rectActBox, true);
                    }
                    else
                    {
                        DrawWinFontText(graphics, lineChartCDC, drawingText, rectActBox, true, winFontCDC, yLabelColor);
                    }
                }
                // Adds 1 more px when another axis will stack outside on the same side: axis 1
                // with more than two axes, axis 2 with four.
                if (scaleInfo.No == 1 && lineChartCDC.AxisData.YAxisData.YAxisCount > 2)
                {
                    tempRegion.X = tempRegion.X - 1;
                    tempRegion.Width = tempRegion.Width + 1;
                }
                else if (scaleInfo.No == 2 && lineChartCDC.AxisData.YAxisData.YAxisCount > 3)
                {
                    tempRegion.Width = tempRegion.Width + 1;
                }
            }
        }

        /// <summary>
        /// Draws X-axis major ticks and a full-width axis line. Minor ticks are drawn only without
        /// date/time stamps. With stamps on, each major tick's X is recorded for the stamp drawing.
        /// </summary>
        private void DrawXAxisTicks(Graphics graphics, LineChartCDC lineChartCDC, Rectangle boundary)
        {
            if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck)
            {
                tickTimeStampList.Clear();
                bool isDateTimeStampOn = lineChartCDC.ShowDateAndTimeStamp == eCheckState.E_CHECKED;
                // True when ScaleType is Outward. The ticks then extend 10 px below the axis line,
                // otherwise 10 px above it.
                bool scaleInternal = lineChartCDC.AxisData.XAxisData.XScalePageStr.ScaleType == eScaleType.Outward;
                double mjrXLen = 0, unitLen = 0;
                double TemX1 = 0, TemY1 = 0, TemX2 = 0, TemY2 = 0;

                double StartYPosition = 0;

                double wsx = 0;
                double x1, y1, x2, y2;
                // Example: width 200 with 4 majors gives 50 px, so ticks fall at X, X + 50, up to
                // X + 200 - 1.
                mjrXLen = channelRegion.Width / (double)mjr_div_x;
                if (!isDateTimeStampOn)
                {
                    unitLen = mjrXLen / sub_div_x;
                }
                brushForXTickColor = new SolidBrush(lineChartCDC.AxisData.XAxisData.XScalePageStr.TickColor);
                penForXTick = new Pen(brushForXTickColor);
                StartYPosition = GetXAxisYPosition(lineChartCDC, boundary);
                for (int mjrIndex = 1, mjrXCnt = lineChartCDC.AxisData.XAxisData.XScalePageStr.MajorDivisions + 1; mjrIndex <= mjrXCnt; mjrIndex++)
                {
                    // The last major tick is pulled 1 px left so it falls at Right - 1, inside the
                    // plot area.
                    TemX1 = (channelRegion.Left - ((mjrIndex == mjrXCnt ? 1 : 0))) + (mjrXLen * (mjrIndex - 1));
                    x1 = TemX1;
                    y1 = scaleInternal ? (StartYPosition + 10) : (StartYPosition - 10);
                    graphics.DrawLine(penForXTick, new Point((int)Math.Round(x1), (int)(y1 - 1)), new Point((int)Math.Round(x1), (int)StartYPosition));
                    if (!isDateTimeStampOn)
                    {
                        if (mjrIndex <= lineChartCDC.AxisData.XAxisData.XScalePageStr.MajorDivisions)
                        {
                            // MinorDivisions - 1 minor ticks of 5 px between each pair of majors.
                            // None follow the last major.
                            for (int lineCounter = 1; lineCounter <= lineChartCDC.AxisData.XAxisData.XScalePageStr.MinorDivisions - 1; lineCounter++)
                            {
                                TemX2 = TemX1 + (unitLen * lineCounter);
                                TemY1 = scaleInternal ? (StartYPosition + 5) : (StartYPosition - 5);
                                TemY2 = StartYPosition;
                                graphics.DrawLine(penForXTick, new Point((int)TemX2, (int)TemY1), new Point((int)TemX2, (int)TemY2));
                            }
                        }
                    }
                    else
                    {
                        tickTimeStampList.Add(new Point((int)Math.Round(x1), (int)StartYPosition));
                    }
                }
                // The axis line spans Left to Right at the computed Y.
                graphics.DrawLine(penForXTick, new Point(channelRegion.Left, (int)StartYPosition), new Point(channelRegion.Right, (int)StartYPosition));
            }
        }

        /// <summary>
        /// Puts the X axis at the bottom of the plot area normally. When the frame is too short for
        /// the label row, tick height and date band, it goes 1 px below the top instead.
        /// </summary>
        private int GetXAxisYPosition(LineChartCDC lineChartCDC, Rectangle boundary)
        {
            bool scaleInternal = lineChartCDC.AxisData.XAxisData.XScalePageStr.ScaleType == eScaleType.Outward;
            int retY = 0;
            int xScaleSideWidth = scaleInternal ? 10 * stx : 1;
            // Example: label 19 px shown, outward ticks (10 + 1) and no date band need 30 px. A
            // boundary height of 25 minus a flange of 4 gives 21 < 30, so the axis goes to the
            // top.
            bool xAreaCheck = boundary.Height - flangeWidth < (lblHeight * slx) + ((xScaleSideWidth + 1) * stx) + (hdx + ((hdx != 0 ? 1 : 0)));
            if (xAreaCheck)
            {
                retY = channelRegion.Top + 1;
            }
            else
            {
                retY = channelRegion.Bottom;
            }
            return retY;
        }

        /// <summary>
        /// Sets each text-line count to 0 when that text is hidden, 1 for time-only or date-only,
        /// and 2 for date and time.
        /// </summary>
        private void GetDateAndTimeTextLines(LineChartCDC lineChartCDC, ref int curosr_dt_lines, ref int stamp_dt_lines)
        {
            if (lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED && lineChartCDC.ShowDateAndTimeStamp == eCheckState.E_CHECKED)
            {
                stamp_dt_lines = (lineChartCDC.DateAndTimeDataInfoCDC.ClockType == eClockTypeTrend.E_TIME_TREND || lineChartCDC.DateAndTimeDataInfoCDC.ClockType == eClockTypeTrend.E_DATE_TREND) ? 1 : 2;
            }
            else
            {
                stamp_dt_lines = 0;
            }
            if (lineChartCDC.AxisData.XAxisData.ShowCursor == eCheckState.E_CHECKED && lineChartCDC.ShowDateAndTimeUnderCursor == eCheckState.E_CHECKED)
            {
                curosr_dt_lines = (lineChartCDC.CursorInfoCDC.ClockType == eClockTypeTrend.E_TIME_TREND || lineChartCDC.CursorInfoCDC.ClockType == eClockTypeTrend.E_DATE_TREND) ? 1 : 2;
            }
            else
            {
                curosr_dt_lines = 0;
            }
        }

        /// <summary>
        /// Draws one Y axis: major ticks with their numbers and minor ticks from top to bottom,
        /// then the axis line. It then moves the ref region's outer edge past the widest tick
        /// number so the label and any next axis start outside it.
        /// </summary>
        private void DrawYAxisTicks(Graphics graphics, Y_SCALE_DATA_STRUCT scaleInfo, LineChartCDC lineChartCDC, ref Rectangle tempRegion)
        {
            if (eCheckState.E_CHECKED == scaleInfo.YScalePageStr.ShowTicksCheck)
            {
                mjr_div_y = scaleInfo.YScalePageStr.MajorDivisions;
                sub_div_y = scaleInfo.YScalePageStr.MinorDivisions;
                // Uses the region height, which the axis steps never change, so major spacing
                // matches the grid.
                double mjyLen = tempRegion.Height / (double)mjr_div_y;
                double unitLen = mjyLen / sub_div_y;
                brushForYTickColor = new SolidBrush(scaleInfo.YScalePageStr.TickColor);
                penForYTick = new Pen(brushForYTickColor);
                double TemX1 = 0;
                double TemX2 = 0;
                double x1mn = tempRegion.X;
                double x2mn = tempRegion.Right;
                // True when ScaleType is Inward. It is passed on as the isTickInward parameter of
                // the tick helpers.
                bool tickOutward = lineChartCDC.AxisData.YAxisData.ScaleType == eScaleType.Inward;
                bool tickNumberOutward = lineChartCDC.AxisData.YAxisData.NumericalPosition == eScaleType.Inward;
                int index = scaleInfo.No;
                // Width of the tick-number column, counted only when NumericalPosition is Inward.
                // Example: 8 px × 4 chars × 1 + 1 = 33. DrawYAxisMajorTick uses it to push axis 3
                // and 4 ticks outside that column.
                int maxWidth = Convert.ToInt32(tickNumberOutward) * (wny[index] * dny[index] * sny[index] + sny[index]);
                double maxLNumber = 0;
                double maxRNumber = 0;
                double maxValue = Convert.ToDouble(scaleInfo.Max, CultureInfo.InvariantCulture);
                double minValue = Convert.ToDouble(scaleInfo.Min, CultureInfo.InvariantCulture);
                double tickNumberValue = -1;
                double tickFloorNumberValue = -1;
                // The first tick number starts from Max only when Max is a fixed value. Otherwise
                // -1 marks that no value is known yet.
                if (eMinMaxMode.E_VALUE_MINMAX == scaleInfo.ValueDeviceMode_Max)
                {
                    tickNumberValue = maxValue;
                    tickFloorNumberValue = tickNumberValue;
                }
                Font tempFont = null;
                if (scaleInfo.YScalePageStr.Tick_byFontType == 1 || scaleInfo.YScalePageStr.Tick_byFontType == 2)
                {
                    ((PartDataCDC)lineChartCDC).TextStyle = scaleInfo.YScalePageStr.TickTextStyle;
                    // Tick font type 1 selects the stroke font and 2 the 7-segment font. The name
                    // is written on the CDC passed in, which the caller supplies as a clone.
                    if (scaleInfo.YScalePageStr.Tick_byFontType == 1)
                    {
                        ((PartDataCDC)lineChartCDC).FontName = "Stroke";
                    }
                    else
                    {
                        ((PartDataCDC)lineChartCDC).FontName = "7-Segment";
                    }
                    LineChartCDC cdc = (LineChartCDC)lineChartCDC.Clone();
                    cdc.FontWidth = scaleInfo.YScalePageStr.Tick_byFontWidth;
                    tempFont = GetFont(cdc);
                }
                // MajorDivisions + 1 major ticks, top to bottom. x1mn and x2mn carry the outermost
                // X reached so far from one tick to the next.
                for (int majorDivIndex = 1; majorDivIndex <= scaleInfo.YScalePageStr.MajorDivisions + 1; majorDivIndex++)
                {
                    List<double> lstY1X1Y2X2Y3Mjry = new List<double>();
                    lstY1X1Y2X2Y3Mjry.Add(x1mn);
                    lstY1X1Y2X2Y3Mjry.Add(x2mn);
                    lstY1X1Y2X2Y3Mjry.Add(mjyLen);
                    var npoints = DrawYAxisMajorTick(graphics, scaleInfo, lstY1X1Y2X2Y3Mjry, majorDivIndex, tickOutward, maxWidth, tempRegion);
                    x1mn = npoints[4];
                    x2mn = npoints[5];
                    DrawYAxisTickNumber(graphics, scaleInfo, lineChartCDC, npoints, tickNumberOutward, tickOutward, majorDivIndex, maxValue, minValue, tempFont, ref maxLNumber, ref maxRNumber, ref tickNumberValue, ref tickFloorNumberValue);
                    DrawYAxisSubTick(graphics, scaleInfo, npoints, majorDivIndex, unitLen, tickOutward);
                }
                DrawYAxis(graphics, scaleInfo, tickOutward, maxWidth, tempRegion);
                // For axis 1, unless NumericalPosition is Inward, the left edge moves past the
                // widest number plus 1 px, scaled by the tick-number flag. Axes 2 to 4 below do
                // the same on their own side.
                if (scaleInfo.No == 1)
                {
                    if (!tickNumberOutward)
                    {
                        x1mn = x1mn - (maxLNumber + 1) * (sny[index]);
                    }
                    tempRegion.X = (int)x1mn;
                    tempRegion.Width = (int)(x2mn - x1mn);
                }
                else if (scaleInfo.No == 2)
                {
                    if (!tickNumberOutward)
                    {
                        x2mn = x2mn + (maxRNumber + 1) * (sny[index]);
                    }
                    tempRegion.Width = (int)(x2mn - x1mn);
                }
                else if (scaleInfo.No == 3)
                {
                    if (!tickNumberOutward)
                    {
                        x1mn = x1mn - maxLNumber - 1;
                    }
                    tempRegion.X = (int)x1mn;
                    tempRegion.Width = (int)(x2mn - x1mn);
                }
                else
                {
                    if (!tickNumberOutward)
                    {
                        x2mn = x2mn + maxRNumber + 1;
                        tempRegion.Width = (int)(x2mn - x1mn);
                    }
                    tempRegion.Width = (int)(x2mn - x1mn);
                }
            }
        }

        /// <summary>
        /// Draws the vertical axis line for one Y axis. Axes 1 and 2 use the region edge. Axes 3
        /// and 4 are offset outward past the tick-number column and, when ticks are inward, another
        /// 10 px times the tick flag.
        /// </summary>
        private void DrawYAxis(Graphics graphics, Y_SCALE_DATA_STRUCT scaleInfo, bool isTickInward, int tickNumberRowWidth, Rectangle tempRegion)
        {
            int f7x = 0;
            if (scaleInfo.No == 1)
            {
                f7x = tempRegion.X;
            }
            else if (scaleInfo.No == 2)
            {
                f7x = tempRegion.Right;
            }
            else if (scaleInfo.No == 3)
            {
                f7x = tempRegion.X - tickNumberRowWidth - ((isTickInward ? 1 : 0) * 10 * sty[scaleInfo.No]);
            }
            else
            {
                f7x = tempRegion.Right + tickNumberRowWidth + ((isTickInward ? 1 : 0) * 10 * sty[scaleInfo.No]);
            }
            graphics.DrawLine(penForYTick, new Point(f7x, tempRegion.Bottom), new Point(f7x, tempRegion.Y));
        }

        /// <summary>
        /// Draws one 10 px horizontal major tick and returns [x1, y1, x2, y2, x1mn, x2mn]. The last
        /// two are the outer extents, 1 px beyond the tick on the axis's outer side. The value not
        /// updated for the side passes through unchanged.
        /// </summary>
        private List<double> DrawYAxisMajorTick(Graphics graphics, Y_SCALE_DATA_STRUCT scaleInfo, List<double> parameters, int majorDivIndex, bool isTickInward, int maxTickNumberWidth, Rectangle tempRegion)
        {
            List<double> YnY1etc = new List<double>();
            double y1, x1, x2, en;
            double x1mn = parameters[0];
            double x2mn = parameters[1];
            double mjyLen = parameters[2];
            if (scaleInfo.No == 1)
            {
                if (isTickInward)
                {
                    // Example: axis 1 with inward ticks at X 100 gives a tick from 100 to 109 and
                    // an extent of 99. Outward ticks run from 91 to 100 with an extent of 89.
                    x1 = tempRegion.X;
                    x2 = x1 + 10 - 1;
                    x1mn = x1 - 1;
                }
                else
                {
                    x2 = tempRegion.X;
                    x1 = x2 - 10 + 1;
                    x1mn = x2 - 10 - 1;
                }
            }
            else if (scaleInfo.No == 2)
            {
                if (isTickInward)
                {
                    x2 = tempRegion.Right;
                    x1 = x2 - 10 + 1;
                    x2mn = x2 + 1;
                }
                else
                {
                    x1 = tempRegion.Right;
                    x2 = x1 + 10 - 1;
                    x2mn = x1 + 10 + 1;
                }
            }
            else if (scaleInfo.No == 3)
            {
                if (isTickInward)
                {
                    x1 = tempRegion.X - maxTickNumberWidth - 10;
                    x2 = x1 + 10 - 1;
                    x1mn = x1 - 1;
                }
                else
                {
                    x2 = tempRegion.X - maxTickNumberWidth;
                    x1 = x2 - 10 + 1;
                    x1mn = x2 - 10 - 1;
                }
            }
            else
            {
                if (isTickInward)
                {
                    x2 = (tempRegion.Right + maxTickNumberWidth) + 10;
                    x1 = x2 - 10 + 1;
                    x2mn = x2 + 1;
                }
                else
                {
                    x1 = tempRegion.Right + maxTickNumberWidth;
                    x2 = x1 + 10 - 1;
                    x2mn = x1 + 10 + 1;
                }
            }
            // Major ticks are spaced evenly from the region top.
            y1 = tempRegion.Y + (mjyLen * (majorDivIndex - 1));
            en = y1;
            graphics.DrawLine(penForYTick, new Point((int)x1, (int)Math.Round(y1)), new Point((int)x2, (int)Math.Round(en)));
            YnY1etc.Add(x1);
            YnY1etc.Add(y1);
            YnY1etc.Add(x2);
            YnY1etc.Add(en);
            YnY1etc.Add(x1mn);
            YnY1etc.Add(x2mn);
            return YnY1etc;
        }

        /// <summary>
        /// Draws MinorDivisions - 1 minor ticks, each 5 px long, spaced by wsy below the major
        /// tick. The last major, at the bottom, gets none.
        /// </summary>
        private void DrawYAxisSubTick(Graphics graphics, Y_SCALE_DATA_STRUCT scaleInfo, List<double> parameters, int majorDivIndex, double wsy, bool isTickInward)
        {
            double x1 = parameters[0];
            double y1 = parameters[1];
            if (majorDivIndex <= scaleInfo.YScalePageStr.MajorDivisions)
            {
                {
                    double x2, x3, y2, y3;
                    for (int subDivIndex = 1; subDivIndex <= (scaleInfo.YScalePageStr.MinorDivisions - 1); subDivIndex++)
                    {
                        // Left axes put minor ticks at the tick start when inward, or 5 px further
                        // in when outward. Right axes do the reverse, so minor ticks always touch
                        // the axis.
                        if (scaleInfo.No == 1 || scaleInfo.No == 3)
                        {
                            x2 = isTickInward ? x1 : (x1 + 5);
                        }
                        else
                        {
                            x2 = isTickInward ? (x1 + 5) : x1;
                        }
                        x3 = x2 + 5 - 1;
                        y2 = y1 + (wsy * subDivIndex);
                        y3 = y2;
                        graphics.DrawLine(penForYTick, new Point((int)x2, (int)y2), new Point((int)x3, (int)y3));
                    }
                }
            }
        }

        /// <summary>
        /// Draws the number for one major tick and advances the running value for the next tick.
        /// Fixed Max and Min give real values stepping down. Device Max and Min give '*'
        /// placeholders. A mix gives real values only at a fixed end and placeholders elsewhere.
        /// </summary>
        private void DrawYAxisTickNumber(Graphics graphics, Y_SCALE_DATA_STRUCT scaleInfo, LineChartCDC lineChartCDC, List<double> parameters, bool isTickNumberInward, bool isTickInward, int majorDivIndex, double scaleMax, double scaleMin, Font tempFont, ref double maxLNumber, ref double maxRNumber, ref double tickNumberValue, ref double tickFloorNumberValue)
        {
            if (eCheckState.E_CHECKED == scaleInfo.YScalePageStr.ShowTickNumberCheck)
            {
                double x1 = parameters[0];
                double y1 = parameters[1];
                double x2 = parameters[2];
                string tickNumber = string.Empty;
                bool isOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType));
                int widthMagnification = isOutlineFont ? lineChartCDC.AxisData.YAxisData.DicScaleFontSizeIndex[scaleInfo.No] : scaleInfo.YScalePageStr.Tick_byFontWidth;
                int maximumNumberWidth = isOutlineFont ? WNV4OutlineFont.GetOutlineTextSize("A", lineChartCDC.AxisData.YAxisData.DicScaleFontSizeIndex[scaleInfo.No], 1, false, true, 0).Width : scaleInfo.YScalePageStr.Tick_byFontWidth;
                Brush brushForTextColor = new SolidBrush(scaleInfo.YScalePageStr.TickNumberColor);
                float xStart = 0;
                float yStart = 0;
                bool isStroke7SegFont = scaleInfo.YScalePageStr.Tick_byFontType == 1 || scaleInfo.YScalePageStr.Tick_byFontType == 2;
                bool isMinimumTickNumber = majorDivIndex == (mjr_div_y + 1);
                if ((eMinMaxMode.E_VALUE_MINMAX == scaleInfo.ValueDeviceMode_Max) && (eMinMaxMode.E_VALUE_MINMAX == scaleInfo.ValueDeviceMode_Min))
                {
                    // Each call stores this tick's character count in dny for the axis, so after
                    // the loop it holds the last tick's count. Layout recomputes the maximum on
                    // the next paint.
                    dny[scaleInfo.No] = GetTickValueFormatStringAndDigit(eMinMaxMode.E_VALUE_MINMAX, (float)tickFloorNumberValue, scaleInfo, ref tickNumber);
                    xStart = GetStartXPositionOfTickNumber(scaleInfo.No, isStroke7SegFont, tickNumber, isTickNumberInward, isTickInward, x1, x2);
                    yStart = GetStartYPositionOfTickNumber(isStroke7SegFont, isTickNumberInward, majorDivIndex, y1, hny[scaleInfo.No]);
                    DrawTickNumberText(graphics, scaleInfo, isStroke7SegFont, tempFont, tickNumber, brushForTextColor, widthMagnification, xStart, yStart, lineChartCDC.FontType, isTickNumberInward, isMinimumTickNumber, maximumNumberWidth, ref maxLNumber, ref maxRNumber);
                    // Step = range / majors. Example: Max 100, Min 0 and 4 majors give 100, 75,
                    // 50, 25, 0. Max 50, Min -50 gives a step of (50 + 50) / 4 = 25.
                    if ((scaleMax <= 0 && scaleMin <= 0) || (scaleMax >= 0 && scaleMin >= 0))
                    {
                        tickNumberValue = tickNumberValue - ((double)scaleMax - (double)scaleMin) / mjr_div_y;
                    }
                    else if (scaleMax >= 0 && scaleMin <= 0)
                    {
                        tickNumberValue = tickNumberValue - (Math.Abs((int)scaleMin) + scaleMax) / mjr_div_y;
                    }
                    // Before the last number, the value is set exactly to Min so rounding steps
                    // cannot drift past it.
                    if (majorDivIndex == mjr_div_y)
                    {
                        tickNumberValue = scaleMin;
                    }
                    // Non-float scales show floored values. Example: Max 10, Min 0, 3 majors give
                    // 10, 6, 3, then 0.
                    if (scaleInfo.DataType != eDataType.E_DT_FLOAT32)
                    {
                        tickFloorNumberValue = Math.Floor(tickNumberValue);
                    }
                    else
                    {
                        tickFloorNumberValue = tickNumberValue;
                    }
                }
                else if ((eMinMaxMode.E_DEVICE_MINMAX == scaleInfo.ValueDeviceMode_Max) && (eMinMaxMode.E_DEVICE_MINMAX == scaleInfo.ValueDeviceMode_Min))
                {
                    dny[scaleInfo.No] = GetTickValueFormatStringAndDigit(eMinMaxMode.E_DEVICE_MINMAX, (float)tickFloorNumberValue, scaleInfo, ref tickNumber);
                    xStart = GetStartXPositionOfTickNumber(scaleInfo.No, isStroke7SegFont, tickNumber, isTickNumberInward, isTickInward, x1, x2);
                    // Outline fonts use half the number height as the vertical offset for device
                    // placeholders.
                    int yGap = isOutlineFont ? hny[scaleInfo.No] / 2 : hny[scaleInfo.No];
                    yStart = GetStartYPositionOfTickNumber(isStroke7SegFont, isTickNumberInward, majorDivIndex, y1, yGap);
                    DrawTickNumberText(graphics, scaleInfo, isStroke7SegFont, tempFont, tickNumber, brushForTextColor, widthMagnification, xStart, yStart, lineChartCDC.FontType, isTickNumberInward, isMinimumTickNumber, maximumNumberWidth, ref maxLNumber, ref maxRNumber);
                }
                else
                {
                    // -1 means no value is known for this tick, so a real number is drawn only for
                    // the top tick with a fixed Max or the bottom tick with a fixed Min. Any other
                    // tick gets a device placeholder.
                    if (-1 == tickNumberValue)
                    {
                        if ((majorDivIndex == 1 && scaleInfo.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX) || (majorDivIndex == (mjr_div_y + 1) && scaleInfo.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX))
                        {
                            dny[scaleInfo.No] = GetTickValueFormatStringAndDigit(eMinMaxMode.E_VALUE_MINMAX, (float)tickNumberValue, scaleInfo, ref tickNumber);
                        }
                        else
                        {
                            dny[scaleInfo.No] = GetTickValueFormatStringAndDigit(eMinMaxMode.E_DEVICE_MINMAX, (float)tickNumberValue, scaleInfo, ref tickNumber);
                        }
                    }
                    else
                    {
                        dny[scaleInfo.No] = GetTickValueFormatStringAndDigit(eMinMaxMode.E_VALUE_MINMAX, (float)tickNumberValue, scaleInfo, ref tickNumber);
                    }
                    xStart = GetStartXPositionOfTickNumber(scaleInfo.No, isStroke7SegFont, tickNumber, isTickNumberInward, isTickInward, x1, x2);
                    // The three-asterisk placeholder for non-float scales uses half the height
                    // offset.
                    yStart = GetStartYPositionOfTickNumber(isStroke7SegFont, isTickNumberInward, majorDivIndex, y1, hny[scaleInfo.No] / (tickNumber == "***" ? 2 : 1));
                    DrawTickNumberText(graphics, scaleInfo, isStroke7SegFont, tempFont, tickNumber, brushForTextColor, widthMagnification, xStart, yStart, lineChartCDC.FontType, isTickNumberInward, isMinimumTickNumber, maximumNumberWidth, ref maxLNumber, ref maxRNumber);
                    // A fixed Min is loaded just before the bottom tick, and the value resets to
                    // -1 after every other tick.
                    if (majorDivIndex == mjr_div_y)
                    {
                        if (scaleInfo.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            tickNumberValue = scaleMin;
                        }
                        else
                        {
                            tickNumberValue = -1;
                        }
                    }
                    else
                    {
                        tickNumberValue = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Draws a tick number and keeps the widest number seen on the left (axes 1 and 3) or right
        /// (axes 2 and 4). Width is chars × segWidth for stroke/7-segment fonts, or chars × wny for
        /// bitmap fonts.
        /// </summary>
        private void DrawTickNumberText(
            Graphics graphics, Y_SCALE_DATA_STRUCT scaleInfo, bool isStroke7SegFont, Font tempFont, string tickNumber, Brush brushForTextColor, int fontSize, float xStart,
            float yStart, byte fontType, bool isTickNumberInward, bool isMinimumTickNumber, int segWidth, ref double maxLNumber, ref double maxRNumber)
        {
            int numSize = 0;
            if (isStroke7SegFont)
            {
                if (scaleInfo.No == 1 || scaleInfo.No == 3)
                {
                    DrawStrokeOrSevenSegmentText(graphics, tempFont, tickNumber, brushForTextColor, fontSize, xStart, yStart, fontType, false, scaleInfo.No, isTickNumberInward, isMinimumTickNumber);
                    numSize = tickNumber.Length * segWidth;
                    maxLNumber = maxLNumber > numSize ? maxLNumber : numSize;
                }
                else
                {
                    DrawStrokeOrSevenSegmentText(graphics, tempFont, tickNumber, brushForTextColor, fontSize, xStart, yStart, fontType, false, scaleInfo.No, isTickNumberInward, isMinimumTickNumber);
                    numSize = tickNumber.Length * segWidth;
                    maxRNumber = maxRNumber > numSize ? maxRNumber : numSize;
                }
            }
            else
            {
                if (scaleInfo.No == 1 || scaleInfo.No == 3)
                {
                    DrawYTickNumberByLine(graphics, tickNumber, xStart, yStart, scaleInfo, fontSize, fontType);
                    numSize = wny[scaleInfo.No] * tickNumber.Length;
                    maxLNumber = maxLNumber > numSize ? maxLNumber : numSize;
                }
                else
                {
                    DrawYTickNumberByLine(graphics, tickNumber, xStart, yStart, scaleInfo, fontSize, fontType);
                    numSize = wny[scaleInfo.No] * tickNumber.Length;
                    maxRNumber = maxRNumber > numSize ? maxRNumber : numSize;
                }
            }
        }

        /// <summary>
        /// Returns the X anchor of a tick number from the tick's end points. For bitmap fonts,
        /// numbers outside the ticks on the left are right-aligned by subtracting chars × wny.
        /// Example: 8 px × "100" gives x - 1 - 24. For stroke fonts DrawStrokeOrSevenSegmentText
        /// subtracts the text width itself.
        /// </summary>
        private float GetStartXPositionOfTickNumber(int yNo, bool isStroke7SegFont, string tickNumber, bool isTickNumberInward, bool isTickInward, double x1mn, double x2mn)
        {
            float xStart = 0;
            if (isStroke7SegFont)
            {
                if (yNo == 1 || yNo == 3)
                {
                    if (isTickInward)
                    {
                        xStart = isTickNumberInward ? (float)x1mn + 10 + 1 : (float)x1mn - 1;
                    }
                    else
                    {
                        xStart = isTickNumberInward ? (float)x2mn + 1 : (float)x2mn - 10 - 1;
                    }
                }
                else
                {
                    if (isTickInward)
                    {
                        xStart = isTickNumberInward ? (float)x2mn - 10 - 1 : (float)x2mn + 1;
                    }
                    else
                    {
                        xStart = isTickNumberInward ? (float)x1mn - 1 : (float)x1mn + 10 + 1;
                    }
                }
            }
            else
            {
                if (yNo == 1 || yNo == 3)
                {
                    if (isTickInward)
                    {
                        xStart = isTickNumberInward ? (float)x1mn + 10 + 1 : (float)(x1mn - 1 - wny[yNo] * tickNumber.Length);
                    }
                    else
                    {
                        xStart = isTickNumberInward ? (float)x2mn + 1 : (float)x2mn - 10 - 1 - wny[yNo] * tickNumber.Length;
                    }
                }
                else
                {
                    if (isTickInward)
                    {
                        xStart = isTickNumberInward ? (float)x2mn - 10 - 1 - wny[yNo] * tickNumber.Length : (float)x2mn + 1;
                    }
                    else
                    {
                        xStart = isTickNumberInward ? (float)x1mn - 1 - wny[yNo] * tickNumber.Length : (float)x1mn + 10 + 1;
                    }
                }
            }
            return xStart;
        }

        /// <summary>
        /// Returns the Y of a tick number. Stroke fonts return the tick Y unchanged, and
        /// DrawStrokeOrSevenSegmentText adjusts it. Bitmap numbers are centred on the tick, or hang
        /// below it when NumericalPosition is Inward, except the bottom tick, which sits above it
        /// to stay inside the plot.
        /// </summary>
        private float GetStartYPositionOfTickNumber(bool isStroke7SegFont, bool isTickNumberInward, int index, double y1mn, int tickNumberHeight)
        {
            float yStart = 0;
            if (isStroke7SegFont)
            {
                yStart = (float)y1mn;
            }
            else
            {
                if (index == mjr_div_y + 1)
                {
                    if (isTickNumberInward)
                    {
                        yStart = (float)y1mn - tickNumberHeight;
                    }
                    else
                    {
                        yStart = (float)((y1mn - tickNumberHeight / 2));
                    }
                }
                else
                {
                    if (isTickNumberInward)
                    {
                        yStart = (float)y1mn;
                    }
                    else
                    {
                        yStart = (float)((y1mn - tickNumberHeight / 2));
                    }
                }
            }
            return yStart;
        }

        /// <summary>
        /// Runs the same number sequence as DrawYAxisTickNumber without drawing and keeps the
        /// longest character count. Layout uses it to size the tick-number column. mjr_div_y must
        /// already hold this axis's major count.
        /// </summary>
        private void GetMaxDigitsOfYTickNumber(Y_SCALE_DATA_STRUCT yScaleInfo, ref int maxDigits)
        {
            int cnt = 0;
            string value = string.Empty;
            double tickNumberValue = -1;
            double tickFloorNumberValue = -1;
            double maxValue = Convert.ToDouble(yScaleInfo.Max, CultureInfo.InvariantCulture);
            double minValue = Convert.ToDouble(yScaleInfo.Min, CultureInfo.InvariantCulture);
            if (yScaleInfo.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
            {
                tickNumberValue = maxValue;
                tickFloorNumberValue = tickNumberValue;
            }
            for (int majorCounter = 1; majorCounter <= yScaleInfo.YScalePageStr.MajorDivisions + 1; majorCounter++)
            {
                if ((eMinMaxMode.E_VALUE_MINMAX == yScaleInfo.ValueDeviceMode_Max) && (eMinMaxMode.E_VALUE_MINMAX == yScaleInfo.ValueDeviceMode_Min))
                {
                    cnt = GetTickValueFormatStringAndDigit(eMinMaxMode.E_VALUE_MINMAX, (float)tickFloorNumberValue, yScaleInfo, ref value);
                    if ((maxValue <= 0 && minValue <= 0) || (maxValue >= 0 && minValue >= 0))
                    {
                        tickNumberValue = tickNumberValue - ((double)maxValue - (double)minValue) / mjr_div_y;
                    }
                    else if (maxValue >= 0 && minValue <= 0)
                    {
                        tickNumberValue = tickNumberValue - (Math.Abs((int)minValue) + maxValue) / mjr_div_y;
                    }
                    if (majorCounter == mjr_div_y)
                    {
                        tickNumberValue = minValue;
                    }
                    if (yScaleInfo.DataType != eDataType.E_DT_FLOAT32)
                    {
                        tickFloorNumberValue = Math.Floor(tickNumberValue);
                    }
                    else
                    {
                        tickFloorNumberValue = tickNumberValue;
                    }
                }
                else if ((eMinMaxMode.E_DEVICE_MINMAX == yScaleInfo.ValueDeviceMode_Max) && (eMinMaxMode.E_DEVICE_MINMAX == yScaleInfo.ValueDeviceMode_Min))
                {
                    cnt = GetTickValueFormatStringAndDigit(eMinMaxMode.E_DEVICE_MINMAX, (float)tickNumberValue, yScaleInfo, ref value);
                }
                else
                {
                    if (-1 == tickNumberValue)
                    {
                        if ((majorCounter == 1 && yScaleInfo.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX) || (majorCounter == (mjr_div_y + 1) && yScaleInfo.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX))
                        {
                            cnt = GetTickValueFormatStringAndDigit(eMinMaxMode.E_VALUE_MINMAX, (float)tickNumberValue, yScaleInfo, ref value);
                        }
                        else
                        {
                            cnt = GetTickValueFormatStringAndDigit(eMinMaxMode.E_DEVICE_MINMAX, (float)tickNumberValue, yScaleInfo, ref value);
                        }
                    }
                    else
                    {
                        cnt = GetTickValueFormatStringAndDigit(eMinMaxMode.E_VALUE_MINMAX, (float)tickNumberValue, yScaleInfo, ref value);
                    }
                    if (majorCounter == mjr_div_y)
                    {
                        if (yScaleInfo.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX)
                        {
                            tickNumberValue = minValue;
                        }
                        else
                        {
                            tickNumberValue = -1;
                        }
                    }
                    else
                    {
                        tickNumberValue = -1;
                    }
                }
                maxDigits = maxDigits < cnt ? cnt : maxDigits;
            }
        }

        /// <summary>
        /// Draws a tick number as glyph images from the outline or bitmap font manager, one inner
        /// list per character, advancing wny[axis] px each.
        /// </summary>
        private void DrawYTickNumberByLine(Graphics graphics, string Number, float posX, float posY, Y_SCALE_DATA_STRUCT scaleInfo, int fontSizeIndex, byte fontType)
        {
            int Height = 0;
            DrawBitmapFontStruct bitmapFontParam = new DrawBitmapFontStruct()
            {
                textToBeDrawn = Number,
                fontIndex = scaleInfo.YScalePageStr.FontIndex,
                fontInfo = PartDataCDC.FontInfo,
                xMagnification = Helper.CheckAndGetMagnification(scaleInfo.YScalePageStr.TickWidthMagnification),
                yMagnification = Helper.CheckAndGetMagnification(scaleInfo.YScalePageStr.TickHeightMagnification),
                textStyle = scaleInfo.YScalePageStr.TickTextStyle,
                textColor = scaleInfo.YScalePageStr.TickNumberColor,
                backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                isVertical = false
            };
            List<List<Bitmap>> bitmapList;
            if (IsDrawOutlineFont(Helper.IsOutLineFont(fontType)))
            {
                bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(bitmapFontParam.textToBeDrawn, fontSizeIndex, bitmapFontParam.fontIndex, bitmapFontParam.textColor);
            }
            else
            {
                bitmapList = WNV3FontManager.GetBitmapList(bitmapFontParam);
            }
            for (int nc = 0; nc < bitmapList.Count; nc++)
            {
                DrawTextImageByLine(graphics, bitmapList[nc], posX, posY, ref Height, false);
                posX += wny[scaleInfo.No];
            }
        }

        /// <summary>
        /// Draws date/time text as glyph images, filling the optional background first, then
        /// advancing charWidth px per inner list.
        /// </summary>
        private void DrawDateTimeByLine(Graphics graphics, string DateTime, float posX, float posY, int charWidth, byte fontType,
            LineChartFontAndTimeDateCDC cdc, WNV3WindowsStrokeFont.DrawBackGround backGroundInfo = null)
        {
            int Height = 0;
            DrawBitmapFontStruct bitmapFontParam = new DrawBitmapFontStruct()
            {
                textToBeDrawn = DateTime,
                fontIndex = cdc.DateFontIndex,
                fontInfo = PartDataCDC.FontInfo,
                xMagnification = Helper.CheckAndGetMagnification(cdc.DateWidthMagnification),
                yMagnification = Helper.CheckAndGetMagnification(cdc.DateHeightMagnification),
                textStyle = cdc.DateTextStyle,
                textColor = cdc.TextColor,
                backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                isVertical = false
            };
            List<List<Bitmap>> bitmapList = null;
            if (IsDrawOutlineFont(Helper.IsOutLineFont(fontType)))
            {
                bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(bitmapFontParam.textToBeDrawn, cdc.OutlineFontSize, bitmapFontParam.fontIndex, bitmapFontParam.textColor);
            }
            else
            {
                bitmapList = WNV3FontManager.GetBitmapList(bitmapFontParam);
            }
            DrawBackGroundForRegion(graphics, backGroundInfo, bitmapList, (int)posX, (int)posY);
            for (int i = 0; i < bitmapList.Count; i++)
            {
                DrawTextImageByLine(graphics, bitmapList[i], posX, posY, ref Height, false);
                posX += charWidth;
            }
        }

        /// <summary>
        /// Like ProcessResize, relies on the component stored by the last Paint.
        /// </summary>
        public override void ResizeEntity(Point endPoint)
        {
            LineChartCDC cdc = (LineChartCDC)lineChartComponent.partDataCDC;
            base.ResizeEntity(endPoint, cdc);
        }

        /// <summary>
        /// Draws a label as images. Horizontal labels are centred over the plot area and placed
        /// under the X axis band. Vertical labels are centred on the plot height at the box's left
        /// edge, stepping upward list by list.
        /// </summary>
        private void DrawTextImageForLineChart(Graphics graphics, LineChartCDC lineChartCDC, DrawBitmapFontStruct bitmapFontParam, Rectangle boundary, bool isVertical)
        {
            float charActualX, charActualY;
            charActualX = charActualY = 0;
            int height = 0;
            List<List<Bitmap>> bitmapList;
            if (isVertical)
            {
                bitmapFontParam.textToBeDrawn = Helper.ConvertStringToVertical(bitmapFontParam.textToBeDrawn);
            }
            if (IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType)))
            {
                bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(bitmapFontParam.textToBeDrawn, 16, bitmapFontParam.fontIndex, bitmapFontParam.textColor);
            }
            else
            {
                bitmapList = WNV3FontManager.GetBitmapList(bitmapFontParam);
            }
            // Index of the inner list with the most bitmaps. Its summed width sets the horizontal
            // centring.
            int retIndex = bitmapList.IndexOf(bitmapList.FirstOrDefault(l => l.Count == bitmapList.Select(lst => lst.Count).Max()));
            if (!isVertical)
            {
                int fullwidth = 0;
                foreach (Bitmap bmp in bitmapList[retIndex])
                {
                    fullwidth = fullwidth + bmp.Width;
                }
                charActualX = channelRegion.X + (channelRegion.Width - fullwidth) / 2;
                int dd_Height = GetDateTimeRegionHeight(lineChartCDC);
                int tempboundary = boundary.Height - flangeWidth;
                // When the frame is too short for the label, ticks and date band, the label goes
                // inside the plot near its top, below the tick and date heights. Otherwise it sits
                // on the label row at the frame bottom.
                bool xAreaCheck = tempboundary < (1 + ((lblHeight) * slx) + (10 * stx) + stx + dd_Height);
                if (xAreaCheck)
                {
                    charActualY = channelRegion.Top + 1 + (10 * stx) + 1 + dd_Height;
                }
                else
                {
                    charActualY = boundary.Bottom - flangeWidth - lblHeight * slx + 1;
                }
            }
            else
            {
                // In vertical mode, the width of each list's first bitmap counts as that list's
                // extent along the vertical axis.
                int fullHeight = 0;
                for (int bitmapCounter = 0; bitmapCounter < bitmapList.Count; bitmapCounter++)
                {
                    fullHeight = fullHeight + bitmapList[bitmapCounter][0].Width;
                }
                charActualX = boundary.Left;
                charActualY = channelRegion.Top + (channelRegion.Height / 2f) + (fullHeight / 2f) - bitmapList[0][0].Width;
            }
            for (int bitmapCounter = 0; bitmapCounter < bitmapList.Count; bitmapCounter++)
            {
                DrawTextImageByLine(graphics, bitmapList[bitmapCounter], charActualX, charActualY - 1, ref height, isVertical);
                if (bitmapCounter < bitmapList.Count - 1)
                {
                    charActualY = charActualY - (bitmapList[bitmapCounter + 1][0].Width);
                }
           }
        }

        /// <summary>
        /// Computes the plot area. Each shown Y axis adds width for its ticks (11), numbers ((wny ×
        /// dny + 1) × flag) and label (16 or 24) plus small corrections, on the left for axes 1 and
        /// 3 and on the right for 2 and 4. The height loses a top margin and the X tick, label and
        /// date rows. Example: axis 1 with all parts outside, 8 px × 3 digits, gives 11 + 25 + 16 +
        /// 3 = 55 on the left.
        /// </summary>
        private void GetValuesForSelectedProperties(LineChartCDC lineChartCDC, Rectangle boundary)
        {
            int rightSideSpace = 0;
            // The line counts must be set first, because GetDateTimeRegionHeight and the
            // positioning helpers depend on them.
            GetDateAndTimeTextLines(lineChartCDC, ref curosr_dt_lines, ref stamp_dt_lines);
            Rectangle region = new Rectangle(0, 0, 0, 0);
            region.X = boundary.Left;
            region.Width = boundary.Width - flangeWidth;
            bool isTickNumberRegionOn = false;
            bool yAxisCheck = false;
            int rightSideLength = 0;
            int leftSideLength = 0;
            int topSideHigth = (IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType))) ? 24 : 16;
            for (int i = 0; i < lineChartCDC.AxisData.YAxisData.YAxisCount; i++)
            {
                Y_SCALE_DATA_STRUCT info = lineChartCDC.AxisData.YAxisData.LstYScaleData[i];
                int tickProperty = 0;
                if (IsDrawYAxisArea(lineChartCDC, i))
                {
                    //make area for div and ticks
                    yAxisCheck = true;
                    int yShowLabelCheck = 0;
                    int yShowTicksCheck = 0;
                    int yShowTickNumberCheck = 0;
                    GetYAxisShowCheckValues(info, out yShowLabelCheck, out yShowTicksCheck, out yShowTickNumberCheck);
                    sly[i + 1] = yShowLabelCheck;
                    sty[i + 1] = yShowTicksCheck;
                    sny[i + 1] = yShowTickNumberCheck;
                    isTickNumberRegionOn = sny[i + 1] > 0 ? true : isTickNumberRegionOn;
                    // Also fills wny and hny for this axis, which the tick-number width a few
                    // lines below needs. Its return value is half the number height, kept as the
                    // largest top margin over all axes.
                    int yTopMargin = GetYTopMargin(lineChartCDC, i, info);
                    rightSideSpace = Math.Max(rightSideSpace, yTopMargin);
                    // 1 when ticks are not Inward, so axes 1 and 2 count tick width only when the
                    // ticks sit outside the plot.
                    int tickInward = Convert.ToInt32(lineChartCDC.AxisData.YAxisData.ScaleType != eScaleType.Inward);
                    int tickNumInward = Convert.ToInt32(lineChartCDC.AxisData.YAxisData.NumericalPosition != eScaleType.Inward);
                    mjr_div_y = info.YScalePageStr.MajorDivisions;
                    sub_div_y = info.YScalePageStr.MinorDivisions;
                    int numberOfDigitsOfTick = 0;
                    GetMaxDigitsOfYTickNumber(info, ref numberOfDigitsOfTick);
                    dny[i + 1] = numberOfDigitsOfTick;
                    // Axes 3 and 4 count ticks and numbers whatever their position, because they
                    // always sit outside axes 1 and 2.
                    int tickWidthOccupied = 11 * sty[i + 1];
                    int tickNumWidthOccupied = (wny[i + 1] * dny[i + 1] + 1) * sny[i + 1];
                    if (info.No == 3 || info.No == 4)
                    {
                        if (tickInward == 0)
                        {
                            tickWidthOccupied = tickWidthOccupied - 1;
                            if (info.No == 3)
                            {
                                bool isYareaOn = IsDrawYAxisArea(lineChartCDC, 0);
                                if (!isYareaOn)
                                {
                                    tickWidthOccupied = tickWidthOccupied + 1;
                                }
                            }
                            if (info.No == 4)
                            {
                                bool isYareaOn = IsDrawYAxisArea(lineChartCDC, 1);
                                if (!isYareaOn)
                                {
                                    tickWidthOccupied = tickWidthOccupied + 1;
                                }
                            }
                        }
                    }
                    int labelWidthOccupied = topSideHigth * sly[i + 1];
                    if (info.No == 1 || info.No == 2)
                    {
                        tickProperty = tickInward * tickWidthOccupied + tickNumInward * tickNumWidthOccupied + labelWidthOccupied;
                        if (sty[i + 1] > 0 && tickInward == 0 && sly[i + 1] > 0)
                        {
                            tickProperty = tickProperty + 1;
                        }
                        if (tickInward == 0 && sty[i + 1] > 0)
                        {
                            tickProperty = tickProperty + 1;
                        }
                    }
                    else
                    {
                        tickProperty = tickWidthOccupied + tickNumWidthOccupied + labelWidthOccupied;
                        if (sly[i + 1] == 1 && tickInward == 0)
                        {
                            tickProperty = tickProperty + 1;
                        }
                    }
                    // When a second axis stacks outside on this side, one more px is added per
                    // shown label, and in some unlabelled cases one more.
                    if ((info.No == 1 && IsDrawYAxisArea(lineChartCDC, 2)) || (info.No == 2 && IsDrawYAxisArea(lineChartCDC, 3)))
                    {
                        tickProperty = tickProperty + sly[i + 1];
                        if (sly[i + 1] == 0 && tickInward == 0)
                        {
                            if (IsDrawYAxisArea(lineChartCDC, 0) || IsDrawYAxisArea(lineChartCDC, 1))
                            {
                                tickProperty++;
                            }
                        }
                    }
                    //to adjust area for lebel (top and bottom,left and right)
                    int noOfMoreAreasNeedToAdd = GetSideSpaceByLabelText(info, lineChartCDC, i);
                    tickProperty += noOfMoreAreasNeedToAdd;
                    if (info.No == 1 || info.No == 3)
                    {
                        leftSideLength = leftSideLength + tickProperty;
                    }
                    else
                    {
                        rightSideLength = rightSideLength + tickProperty;
                    }
                }
                else
                {
                    // A hidden axis 1 or 2 still takes 1 px when no outer axis on its side is
                    // drawn.
                    if (info.No == 1 && (!IsDrawYAxisArea(lineChartCDC, 2)))
                    {
                        leftSideLength = leftSideLength + 1;
                    }
                    else if (info.No == 2 && (!IsDrawYAxisArea(lineChartCDC, 3)))
                    {
                        rightSideLength = rightSideLength + 1;
                    }
                }
            }
            region.X = region.X + leftSideLength;
            region.Width = boundary.Right - flangeWidth - region.X - rightSideLength;
            // Date band height with isNetHeight false, so it is non-zero only for text placed
            // beside/under the axis.
            hdx = GetDateTimeRegionHeight(lineChartCDC);
            if (yAxisCheck ||
                eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck ||
                eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck ||
                (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.ShowCursor &&
                eCheckState.E_CHECKED == lineChartCDC.ShowDateAndTimeUnderCursor))
            {
                yAxisCheck = true;
                GetXAxisShowCheckValues(lineChartCDC, out stx, out slx);
                mjr_div_x = lineChartCDC.AxisData.XAxisData.XScalePageStr.MajorDivisions;
                sub_div_x = lineChartCDC.AxisData.XAxisData.XScalePageStr.MinorDivisions;
                stamp_div_x = lineChartCDC.AxisData.XAxisData.XScalePageStr.MajorDivisions + 1;
                // The top margin for tick numbers is kept only when they are shown and not Inward.
                // Otherwise it shrinks to 1 px.
                if (lineChartCDC.AxisData.YAxisData.NumericalPosition == eScaleType.Inward)
                {
                    rightSideSpace = 1;
                }
                else
                {
                    rightSideSpace = isTickNumberRegionOn ? rightSideSpace : 1;
                }
                region.Y = boundary.Top + rightSideSpace;
                int height = ((lineChartCDC.AxisData.XAxisData.XScalePageStr.ScaleType == eScaleType.Outward) ? (10 * stx) : 1);
                height += stx;
                int bleowHeight = slx * lblHeight;
                int dateTimeOccupiedHeight = hdx > 0 ? hdx + 1 : 0;
                // Example: top margin 9, outward ticks 11 plus label 19 gives max(9, 30) = 30 with
                // no date band. A height of 200 with flange 4 then leaves 200 - 4 - 9 - 30 = 157.
                int maxOccupiedHeigth = Math.Max(rightSideSpace, height + bleowHeight) + dateTimeOccupiedHeight;
                region.Height = boundary.Height - flangeWidth - rightSideSpace - maxOccupiedHeigth;
            }
            // Width and height are clamped to at least 1 so the division and centring maths has a
            // non-empty area.
            region.Width = region.Width < 1 ? 1 : region.Width;
            region.Height = region.Height < 1 ? 1 : region.Height;
            if (yAxisCheck)
            {
                channelRegion = region;
            }
            else
            {
                // With no axes, ticks, labels or cursor text, the plot fills the frame minus the
                // flange.
                channelRegion.X = boundary.X;
                channelRegion.Y = boundary.Y;
                channelRegion.Width = boundary.Width - flangeWidth;
                channelRegion.Height = boundary.Height - flangeWidth;
            }
        }

        /// <summary>
        /// True when the axis at this zero-based index exists and shows ticks or a label. Tick
        /// numbers alone do not count.
        /// </summary>
        private bool IsDrawYAxisArea(LineChartCDC cdc, int yIndex)
        {
            bool isDrawYAre = false;
            if (cdc.AxisData.YAxisData.LstYScaleData.Count > yIndex)
            {
                isDrawYAre = cdc.AxisData.YAxisData.LstYScaleData[yIndex].YScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED
                    || cdc.AxisData.YAxisData.LstYScaleData[yIndex].YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED;
            }
            return isDrawYAre;
        }

        /// <summary>
        /// Adds 3 px for a shown label on the outermost axis of each side (axis 1 or 2 when nothing
        /// is drawn outside it, and always axes 3 and 4). Without a label it takes 1 px back when
        /// ScaleType is Outward.
        /// </summary>
        private int GetSideSpaceByLabelText(Y_SCALE_DATA_STRUCT scaleInfo, LineChartCDC lineChartCDC, int yIndex)
        {
            int additionalSpace = 0;
            if ((scaleInfo.No == 1 && lineChartCDC.AxisData.YAxisData.YAxisCount < 3)
                    || (scaleInfo.No == 1 && lineChartCDC.AxisData.YAxisData.YAxisCount > 2
                    && lineChartCDC.AxisData.YAxisData.LstYScaleData[2].YScalePageStr.ShowTicksCheck == eCheckState.E_UNCHECKED
                    && lineChartCDC.AxisData.YAxisData.LstYScaleData[2].YScalePageStr.ShowLableCheck == eCheckState.E_UNCHECKED)
                    || scaleInfo.No == 3 || (scaleInfo.No == 2 && lineChartCDC.AxisData.YAxisData.YAxisCount < 4)
                    || (scaleInfo.No == 2 && lineChartCDC.AxisData.YAxisData.YAxisCount == 4
                    && lineChartCDC.AxisData.YAxisData.LstYScaleData[3].YScalePageStr.ShowTicksCheck == eCheckState.E_UNCHECKED
                    && lineChartCDC.AxisData.YAxisData.LstYScaleData[3].YScalePageStr.ShowLableCheck == eCheckState.E_UNCHECKED)
                    || scaleInfo.No == 4)
            {
                additionalSpace = sly[yIndex + 1] * 3;
                if (additionalSpace == 0 && lineChartCDC.AxisData.YAxisData.ScaleType == eScaleType.Outward)
                {
                    additionalSpace = -1;
                }
            }
            return additionalSpace;
        }

        /// <summary>
        /// Sets wny and hny for the axis's tick-number font and returns half the number height
        /// times the number flag, plus 1. Example: a height of 16 gives 8 × 1 + 1 = 9 px.
        /// </summary>
        private int GetYTopMargin(LineChartCDC lineChartCDC, int yIndex, Y_SCALE_DATA_STRUCT scaleInfo)
        {
            int bottomnum = 0;
            if (IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType)))
            {
                Size outlineActualSize = WNV4OutlineFont.GetOutlineTextSize("A", lineChartCDC.AxisData.YAxisData.DicScaleFontSizeIndex[scaleInfo.No], 1, false, scaleInfo.YScalePageStr.Tick_byFontType == 1, 0);
                wny[yIndex + 1] = outlineActualSize.Width;
                hny[yIndex + 1] = outlineActualSize.Height;
                bottomnum = bottomnum < (hny[yIndex + 1] / 2) ? (hny[yIndex + 1] / 2) : bottomnum;
            }
            else
            {
                // Stroke and 7-segment numbers are as wide as the tick font width and twice as
                // tall.
                if (scaleInfo.FontName == "Stroke" || scaleInfo.FontName == "7-Segment")
                {
                    wny[yIndex + 1] = (int)scaleInfo.YScalePageStr.Tick_byFontWidth;
                    hny[yIndex + 1] = (int)scaleInfo.YScalePageStr.Tick_byFontWidth * 2;
                    bottomnum = bottomnum < (hny[yIndex + 1] / 2) ? (hny[yIndex + 1] / 2) : bottomnum;
                }
                else
                {
                    float YWidthMagnification = Helper.CheckAndGetMagnification(scaleInfo.YScalePageStr.TickWidthMagnification);
                    float YHeightMagnification = Helper.CheckAndGetMagnification(scaleInfo.YScalePageStr.TickHeightMagnification);
                    wny[yIndex + 1] = (int)(8 * YWidthMagnification);
                    // Bitmap numbers are 8 px wide times the magnification. Their height is 8 for
                    // device-only scales (asterisk placeholders) and 16 otherwise, while the
                    // margin always uses 16.
                    if ((eMinMaxMode.E_DEVICE_MINMAX == scaleInfo.ValueDeviceMode_Max) && (eMinMaxMode.E_DEVICE_MINMAX == scaleInfo.ValueDeviceMode_Min))
                    {
                        hny[yIndex + 1] = (int)(8 * YHeightMagnification);
                    }
                    else
                    {
                        hny[yIndex + 1] = (int)(16 * YHeightMagnification);
                    }
                    bottomnum = bottomnum < (int)((16 * YHeightMagnification) / 2) ? (int)((16 * YHeightMagnification) / 2) : bottomnum;
                }
            }
            return bottomnum * sny[yIndex + 1] + 1;
        }

        /// <summary>
        /// Returns the height of one date/time line, or 0 unless isNetHeight is set or the text is
        /// placed beside/under the axis. Layout therefore reserves space only for that placement,
        /// while positioning asks for the real height.
        /// </summary>
        private int GetHeightOfDateAndTime(bool isOutlineFont, LineChartFontAndTimeDateCDC cdc, bool isNetHeight)
        {
            int heightOfDateAndTime = 0;
            if (isNetHeight || (cdc.DisplayPosition == eAxisDisplayPosition.BesideUnderTheAxis))
            {
                if (isOutlineFont)
                {
                    heightOfDateAndTime = WNV4OutlineFont.GetOutlineTextSize("A", cdc.OutlineFontSize, 1, false, cdc.DateFontType == 73, 0).Height;
                }
                else
                {
                    if (cdc.DateFontType == 34 || cdc.DateFontType == 66)
                    {
                        heightOfDateAndTime = cdc.DateFontWidth * 2;
                    }
                    else
                    {
                        heightOfDateAndTime = (int)(16 * Helper.CheckAndGetMagnification(cdc.DateHeightMagnification));
                    }
                }
            }
            return heightOfDateAndTime;
        }

        /// <summary>
        /// Formats one tick value and returns its character count. Fixed values follow the digit
        /// settings. Device values become '*' placeholders of the same shape. If Digits is less
        /// than FloatingDigit for a float scale, nothing is assigned and the string keeps what the
        /// caller passed.
        /// </summary>
        private int GetTickValueFormatStringAndDigit(eMinMaxMode mode, float originValue, Y_SCALE_DATA_STRUCT yScaleInfo, ref string formatValueString)
        {
            int valueIntegerDigit = 0;
            int valueFloatingDigit = 0;
            string[] valueSection = null;
            double value = Convert.ToDouble(originValue);
            GetIntegerFloatingDigit(value, originValue, ref valueIntegerDigit, ref valueFloatingDigit, ref valueSection);
            string strDigitsNum = string.Empty;
            string strFloatingDigit = string.Empty;
            int digits = yScaleInfo.YScalePageStr.Digits;
            int floatDigit = yScaleInfo.YScalePageStr.FloatingDigit;
            if (mode == eMinMaxMode.E_VALUE_MINMAX)
            {
                if (eDataType.E_DT_FLOAT32 == yScaleInfo.DataType)
                {
                    if (yScaleInfo.YScalePageStr.EDisplayFloatingPoint == eCheckState.E_UNCHECKED)
                    {
                        // Without decimals, only the rightmost Digits characters are kept.
                        // Example: 12345.6 with 3 digits rounds to "12346", which is longer than
                        // 3, so characters 2 to 4 of "12345.6", "345", are shown.
                        if (value.ToString("0", CultureInfo.InvariantCulture).Length > digits)
                        {
                            formatValueString = Convert.ToInt32(value.ToString(CultureInfo.InvariantCulture).Substring(value.ToString("0", CultureInfo.InvariantCulture).Length - digits, digits)).ToString();
                        }
                        else
                        {
                            formatValueString = value.ToString("0", CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        if (digits >= floatDigit)
                        {
                            if (digits == floatDigit)
                            {
                                // When all digits are decimals, the integer part shows as 0.
                                // Example: 0.5 with 2 decimals gives "0.50".
                                var tempSection = value.ToString("F" + floatDigit.ToString(), CultureInfo.InvariantCulture).Split(new char[] { '.' });
                                strDigitsNum = '0'.ToString();
                                strFloatingDigit = valueFloatingDigit < floatDigit ? (tempSection.Count() > 1 ? tempSection[1] : string.Empty) : valueSection[1].Substring(0, floatDigit);
                                formatValueString = strDigitsNum + "." + strFloatingDigit;
                            }
                            else
                            {
                                int widthToBeShown = digits - floatDigit;
                                // The integer part keeps its rightmost Digits - FloatingDigit
                                // digits. The fraction comes from F-format rounding when the value
                                // has fewer decimals than needed, otherwise it is truncated.
                                // Example: 12.5 with 4 digits and 2 decimals gives "12.50".
                                strDigitsNum = valueIntegerDigit <= widthToBeShown ? valueSection[0] : valueSection[0].Substring(valueIntegerDigit - widthToBeShown, widthToBeShown);
                                if (floatDigit > 0)
                                {
                                    var ds = value.ToString("F" + floatDigit.ToString(), CultureInfo.InvariantCulture).Split(new char[] { '.' });
                                    strFloatingDigit = valueFloatingDigit < floatDigit ? (ds.Count() > 1 ? ds[1] : string.Empty) : valueSection[1].Substring(0, floatDigit);
                                    formatValueString = Convert.ToInt64(strDigitsNum).ToString() + "." + strFloatingDigit;
                                }
                                else
                                {
                                    formatValueString = Convert.ToInt64(strDigitsNum).ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    formatValueString = ((int)Math.Abs(value)).ToString();
                }
                // The sign is re-attached when formatting dropped it, for example from the
                // absolute integer value.
                if (value < 0 && !formatValueString.Contains("-"))
                {
                    formatValueString = "-" + formatValueString;
                }
            }
            else if (eMinMaxMode.E_DEVICE_MINMAX == mode)
            {
                if (eDataType.E_DT_FLOAT32 == yScaleInfo.DataType)
                {
                    if (digits >= floatDigit)
                    {
                        if (digits == floatDigit)
                        {
                            // Example: 5 digits with 2 decimals gives "***.**" (6 characters).
                            // Non-float scales always give "***".
                            formatValueString = "*." + Helper.RepeatString("*", floatDigit);
                        }
                        else if (floatDigit > 0)
                        {
                            formatValueString = Helper.RepeatString("*", (digits - floatDigit)) + "." + Helper.RepeatString("*", floatDigit);
                        }
                        else
                        {
                            formatValueString = Helper.RepeatString("*", digits);
                        }
                    }
                }
                else
                {
                    formatValueString = Helper.RepeatString("*", 3);
                }
            }
            if (!string.IsNullOrEmpty(formatValueString))
            {
                return formatValueString.Length;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Splits a value into its digit counts. The integer part comes from the double, with the
        /// sign removed. The decimal count comes from the float's own shorter text, trailing zeros
        /// trimmed: 0.1f has 1 decimal, while its double form shows many more. Exponent notation is
        /// first rewritten with "#.#".
        /// </summary>
        private void GetIntegerFloatingDigit(double value, float orginValue, ref int valueIntegerDigit, ref int valueFloatingDigit, ref string[] valueSection)
        {
            string convertedValue;
            if (value.ToString(CultureInfo.InvariantCulture).ToUpperInvariant().Contains("E+"))
            {
                convertedValue = value.ToString("#.#", CultureInfo.InvariantCulture);
            }
            else
            {
                convertedValue = value.ToString(CultureInfo.InvariantCulture);
            }
            string orginalConvertedValue;
            if (orginValue.ToString(CultureInfo.InvariantCulture).ToUpperInvariant().Contains("E+"))
            {
                orginalConvertedValue = orginValue.ToString("#.#", CultureInfo.InvariantCulture);
            }
            else
            {
                orginalConvertedValue = orginValue.ToString(CultureInfo.InvariantCulture);
            }
            valueSection = convertedValue.Split('.');
            string[] orginalValueSection = orginalConvertedValue.Split('.');
            valueSection[0] = valueSection[0].Replace("-", string.Empty);
            orginalValueSection[0] = valueSection[0];
            valueIntegerDigit = valueSection[0].Length;
            if (orginalValueSection.Length > 1)
            {
                valueFloatingDigit = orginalValueSection[1].TrimEnd('0').Length;
            }
            else
            {
                valueFloatingDigit = 0;
            }
            valueSection = orginalValueSection;
        }

        /// <summary>
        /// Draws a label with a Windows font through a device context. Positions are multiplied by
        /// ScaleZoom and shifted by the scroll position and overlay offset. Horizontal text is
        /// centred over the plot; vertical text is centred on the plot height with the box's left
        /// edge as X. Errors are logged and swallowed.
        /// </summary>
        private void DrawWinFontText(Graphics graphics, LineChartCDC lineChartCDC, string drawingText, Rectangle rectActBox, bool isVertical,
            WindowsFontCDC winFontCDC, Color textColor)
        {
            try
            {
                int characterHeight = (int)winFontCDC.CharacterPitch;
                int spaceBetweenLines = (int)winFontCDC.SpaceBetweenLines;
                float xStart = 0;
                float yStart = 0;
                int cheight = 0;
                int tempXPos = 0;
                int tempYPos = 0;
                string[] strLines = Helper.GetLineArray(drawingText);
                IntPtr hDC = IntPtr.Zero;
                IntPtr hWinFont = IntPtr.Zero;
                WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, winFontCDC.WinLogFont, textColor, ref hDC, ref hWinFont, isVertical);
                Size lobj_textSize = new Size();
                Size lobj_clientRect = new Size();
                float zoom = DrawingSite.ScaleZoom;
                Rectangle boundary = new Rectangle(Convert.ToInt32(rectActBox.X * zoom), Convert.ToInt32(rectActBox.Y * zoom), Convert.ToInt32(rectActBox.Width * zoom), Convert.ToInt32(rectActBox.Height * zoom));
                Rectangle channalRegion = new Rectangle(Convert.ToInt32(channelRegion.X * zoom), Convert.ToInt32(channelRegion.Y * zoom), Convert.ToInt32(channelRegion.Width * zoom), Convert.ToInt32(channelRegion.Height * zoom));
                Encoding enc = Helper.GetWindowsEncoding(winFontCDC.CodePage, DrawingSite.IsPartLibScreenPanel);
                strLines = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(strLines, enc);
                if (isVertical == false)
                {
                    WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(hDC, strLines, ref lobj_clientRect, ref lobj_textSize, Convert.ToInt32(characterHeight * zoom), Convert.ToInt32(spaceBetweenLines * zoom));
                    xStart = channalRegion.Left + (channalRegion.Width - 1 * zoom) / 2 - lobj_textSize.Width / 2 - 1 * zoom;
                    int lineDateHeight = GetDateTimeRegionHeight(lineChartCDC);
                    // Same room check as the image path, so Windows-font labels follow the same
                    // placement rule.
                    bool xAreaCheck = rectActBox.Height - flangeWidth < (1 + (lblHeight * slx) + (10 * stx) + stx + lineDateHeight);
                    if (xAreaCheck)
                    {
                        yStart = (channelRegion.Top + 1 + (10 * stx) + 1 + lineDateHeight) * zoom;
                    }
                    else
                    {
                        yStart = boundary.Bottom - (flangeWidth + ((IsDrawOutlineFont(Helper.IsOutLineFont(lineChartCDC.FontType)) ? 24 : 18) * slx) + 2) * zoom;
                    }
                    xStart = xStart + (DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX);
                    yStart = yStart + (DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);
                    foreach (string str in strLines)
                    {
                        WNV3WindowsStrokeFont.CalculateHeightAndOverhang(hDC, ref cheight, ref tempXPos, ref tempYPos, str);
                        // When IsWinFontCompatible is false, each line is re-centred using its own
                        // measured extent instead of the block width.
                        if (Helper.IsWinFontCompatible() == false)
                        {
                            Size textSize = new Size();
                            WNV3WindowsStrokeFont.GetTextExtentPoint32(hDC, str, str.Length, ref textSize);
                            xStart = channalRegion.Left + (channalRegion.Width - 1 * zoom) / 2 - textSize.Width / 2 - 1 * zoom;
                            xStart = xStart + (DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX);
                        }
                        xStart = xStart + tempXPos;
                        WNV3WindowsStrokeFont.DrawLineForWinFont(hDC, str, xStart, yStart, Convert.ToInt32(characterHeight * zoom), 0, false);
                        yStart = yStart + lobj_textSize.Height + spaceBetweenLines * zoom;
                    }
                }
                else
                {
                    WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(hDC, strLines, ref lobj_clientRect, ref lobj_textSize, Convert.ToInt32(characterHeight * zoom), Convert.ToInt32(spaceBetweenLines * zoom));
                    xStart = boundary.Left + 4 * zoom;
                    yStart = channalRegion.Top + (channalRegion.Height + 1 * zoom) / 2 + lobj_textSize.Width / 2 - 1 * zoom;
                    xStart = xStart + (DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX);
                    yStart = yStart + (DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);
                    int previousAlignment = WNV3WindowsStrokeFont.GetTextCharacterExtra(hDC);
                    // Vertical text uses the line spacing as extra character spacing. The previous
                    // value is restored after the lines are drawn.
                    WNV3WindowsStrokeFont.SetTextCharacterExtra(hDC, Convert.ToInt32(spaceBetweenLines * zoom));
                    foreach (string str in strLines)
                    {
                        WNV3WindowsStrokeFont.CalculateHeightAndOverhang(hDC, ref cheight, ref tempXPos, ref tempYPos, str);
                        if (Helper.IsWinFontCompatible() == false)
                        {
                            Size textSize = new Size();
                            WNV3WindowsStrokeFont.GetTextExtentPoint32(hDC, str, str.Length, ref textSize);
                            yStart = boundary.Top + (boundary.Height + 1 * zoom) / 2 + textSize.Width / 2 - 1 * zoom;
                            yStart = yStart + (DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);
                        }
                        yStart = yStart - tempXPos;
                        WNV3WindowsStrokeFont.TextOut(hDC, (int)xStart, (int)yStart, str, str.Length);
                        xStart = xStart + lobj_textSize.Height + spaceBetweenLines * zoom;
                    }
                    WNV3WindowsStrokeFont.SetTextCharacterExtra(hDC, previousAlignment);
                }
                WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref hDC, ref hWinFont);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Draws stroke, 7-segment or outline text. For tick numbers, Y is first adjusted: the
        /// bottom number is raised by its full height when NumericalPosition is Inward and by half
        /// otherwise, other numbers move down 1 px or up half a height. X is shifted left by the
        /// text width where the number must end at the anchor. Errors are logged and swallowed.
        /// </summary>
        private void DrawStrokeOrSevenSegmentText(
            Graphics graphics, Font textFont, string textToBeDrawn, Brush textBrush, int fontWidth, float posX, float posY, byte fontType,
            bool isDateTimeText = false, int yNo = 0, bool isTickNumberInward = false, bool isMinimumNumber = false
            , WNV3WindowsStrokeFont.DrawBackGround backGroundInfo = null)
        {
            bool isDrawOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(fontType));
            if (isDateTimeText == false)
            {
                // Character size used for outline fonts. Stroke and 7-segment fonts instead use
                // fontWidth wide and 2 × fontWidth tall.
                Size sz7Seg = WNV4OutlineFont.GetOutlineTextSize("A", fontWidth, 1, false, true, 0);
                if (isMinimumNumber)
                {
                    if (isTickNumberInward)
                    {
                        posY = posY - (isDrawOutlineFont ? sz7Seg.Height : fontWidth * 2);
                    }
                    else
                    {
                        posY = posY - (isDrawOutlineFont ? sz7Seg.Height / 2 : fontWidth);
                    }
                }
                else
                {
                    posY = isTickNumberInward ? posY + 1 : posY - (isDrawOutlineFont ? sz7Seg.Height / 2 : fontWidth);
                }
                if (yNo == 1 || yNo == 3)
                {
                    if (isTickNumberInward == false)
                    {
                        posX = posX - ((textToBeDrawn.Length) * (isDrawOutlineFont ? sz7Seg.Width : fontWidth));
                    }
                }
                else
                {
                    posX = isTickNumberInward ? posX - ((textToBeDrawn.Length) * (isDrawOutlineFont ? sz7Seg.Width : fontWidth)) : posX;
                }
            }
            try
            {
                if (isDrawOutlineFont)
                {
                    List<List<Bitmap>> lstOutlineBmps;
                    int height = 0;
                    Color fColor = ((SolidBrush)textBrush).Color;
                    lstOutlineBmps = WNV4OutlineFont.Default.GetOutline7SegImgList(textToBeDrawn, fontWidth, fColor);
                    DrawBackGroundForRegion(graphics, backGroundInfo, lstOutlineBmps, (int)posX, (int)posY);
                    // Outline text draws only the first image list.
                    DrawTextImageByLine(graphics, lstOutlineBmps[0], posX, posY, ref height, false);
                }
                else
                {
                    WNV3WindowsStrokeFont.DrawStrokeFontOrSevenSegmentFontText(graphics, textFont, textToBeDrawn, Convert.ToInt32(fontWidth * DrawingSite.ScaleZoom), ((SolidBrush)textBrush).Color, Convert.ToInt32(posX * DrawingSite.ScaleZoom),
                    Convert.ToInt32(posY * DrawingSite.ScaleZoom), DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX, DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY, backGroundInfo);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Fills a rectangle behind text when a background is requested. It is sized to the summed
        /// widths and the tallest bitmap of the first image list. A null or empty list draws
        /// nothing.
        /// </summary>
        private void DrawBackGroundForRegion(Graphics graphics, WNV3WindowsStrokeFont.DrawBackGround backGroundInfo, List<List<Bitmap>> bitmapList, int x, int y)
        {
            if (backGroundInfo != null && backGroundInfo.isDrawBackGround)
            {
                int height = 0, totalWidth = 0;
                if (bitmapList != null && bitmapList.Count > 0)
                {
                    bitmapList[0].ForEach(b =>
                    {
                        totalWidth += b.Width;
                    });
                    height = bitmapList[0].Max(b => b.Height);
                    SolidBrush brushForBackground = new SolidBrush(backGroundInfo.backGroundColor);
                    graphics.FillRectangle(brushForBackground, x, y, totalWidth, height);
                }
            }
        }
        /// <summary>
        /// Overridden with an empty body, so no data-display text is drawn through this hook for
        /// this part.
        /// </summary>
        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        { }
    }
}
