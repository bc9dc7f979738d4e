/*
 * Draws a bar chart part on a drawing panel and lays out its single value scale. Paint skips
 * hidden or unauthorised objects, lets the base chart paint, and then DrawGraphsOnScreen counts
 * the entries that have a reference device. It computes the tick settings, the margins, the axis
 * strip and the bar region, and dispatches on the graph type. The fields tickSectionInfo,
 * axisScaleRect, barRegionRect, isReversed and OutlineTickSize are shared state written in that
 * sequence. The tick, grid and bar helpers read them, so those helpers are only meaningful after
 * DrawGraphsOnScreen has filled the fields in the same paint. Horizontal types put the scale along
 * the bottom and vertical types put it on the left.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Text;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.FontManager;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.Drawing.DrawObjects
{
    /// <summary>
    /// Chart drawer for the horizontal and vertical bar and peak graph types. It keeps per-paint
    /// layout in fields so the separate tick, grid, label and bar passes agree on the same
    /// rectangles.
    /// </summary>
    internal class DrawBarChart : DrawChart
    {
        /// <summary>
        /// Set at the start of every Paint. ProcessResize reads its partDataCDC, so it relies on at
        /// least one Paint having run first.
        /// </summary>
        PartObjectComponent barChartComponent;
        /// <summary>
        /// Tick layout and text settings built by GetBarChartTickInfo for the axis that matches the
        /// graph type. DrawXAxisTicks and DrawYAxisTicks overwrite its tickNumberText before each
        /// label is drawn.
        /// </summary>
        TickSectionInfo tickSectionInfo;
        /// <summary>
        /// Strip that holds the scale ticks. For horizontal graphs it is a 10-pixel-high band under
        /// the bars. For vertical graphs it is a 10-pixel-wide column to the left of the bars. Its
        /// width or height is 0 when ticks are hidden.
        /// </summary>
        Rectangle axisScaleRect;
        /// <summary>
        /// Area the bars are drawn into. GetBarRegion derives it from the active box minus the
        /// tick, number and label strips.
        /// </summary>
        Rectangle barRegionRect;
        /// <summary>
        /// True when the chart's reverse-axis option is checked. The scale then runs from Max at
        /// the start edge to Min at the far edge, and bars anchor at the far edge.
        /// </summary>
        bool isReversed;
        /// <summary>
        /// Pixel size of one 'A' in the outline font at the chart's outline size. It is measured
        /// only when outline drawing is active; otherwise it keeps whatever it held before. The
        /// margins, tick regions and outline tick text placement multiply it by the digit count.
        /// </summary>
        Size OutlineTickSize;
        public DrawBarChart(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {

        }

        /// <summary>
        /// Resizes using the part's label data. The cast requires the component's data object to be
        /// a PartLabelCDC.
        /// </summary>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            PartLabelCDC objchart = (PartLabelCDC)barChartComponent.partDataCDC;
            base.ProcessResize(endpt, refpoint, objchart);

        }

        /// <summary>
        /// Painting runs in five steps: hide check, reverse flag, base chart paint, bars and scale,
        /// then the info overlay from ShowInfo.
        /// </summary>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            barChartComponent = (PartObjectComponent)base.datacomponent;
            BarChartCDC barChartCDC = (BarChartCDC)barChartComponent.partDataCDC;


            // The object is skipped in two cases. The first is when a layer selection object
            // exists, the front layer is not selected, and this part sits on the back layer. The
            // second is when the panel is not the part library panel and the display security
            // check denies the part. Clearing IsSelected keeps a skipped object from remaining
            // selected.
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && barChartComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER)
                || (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(barChartCDC.DisplaySecurity)))
            {
                IsSelected = false;
                return;
            }
            // Must be set before DrawGraphsOnScreen, because the tick, grid and bar helpers all
            // branch on it.
            isReversed = barChartCDC.IsReverseAxis == eCheckState.E_CHECKED;
            base.Paint(graphics, barChartCDC);

            DrawGraphsOnScreen(graphics, barChartCDC);
            string refDev = string.Empty;

            // Only the first list entry's reference device is passed to ShowInfo. If that entry
            // has no device, an empty string is passed even when later entries have one.
            if (barChartCDC.BarGraphDataList != null && barChartCDC.BarGraphDataList.Count > 0 && !string.IsNullOrEmpty(barChartCDC.BarGraphDataList[0].ReferenceDevice))
            {
                refDev = barChartCDC.BarGraphDataList[0].ReferenceDevice;
            }
            base.ShowInfo(graphics, barChartCDC, refDev, true, true, true);
        }

        void DrawGraphsOnScreen(Graphics graphics, BarChartCDC barChartCDC)
        {
            int deviceCount = 0;
            // The outline tick glyph is measured against the scale that will be shown. Horizontal
            // types use the X scale's font-type flag and vertical types use the Y scale's. Other
            // graph types leave OutlineTickSize unchanged.
            if (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)))
            {
                if (barChartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR || barChartCDC.GraphType == eGraphType.E_HORIZONTAL_PEAK)
                    OutlineTickSize = WNV4OutlineFont.GetOutlineTextSize(Convert.ToString('A'), barChartCDC.OutlineFontSize, 1, false,
                        barChartCDC.AxisData.XScalePageStr.Tick_byFontType == 1, 0);
                else if (barChartCDC.GraphType == eGraphType.E_VERTICAL_BAR || barChartCDC.GraphType == eGraphType.E_VERTICAL_PEAK)
                    OutlineTickSize = WNV4OutlineFont.GetOutlineTextSize(Convert.ToString('A'), barChartCDC.OutlineFontSize, 1, false,
                        barChartCDC.AxisData.YScalePageStr.Tick_byFontType == 1, 0);
            }
            // Counts entries with a non-empty reference device. Bars are later drawn for list
            // indexes 0 through deviceCount-1. So with entries A (device), B (none) and C
            // (device), bars use the styles of A and B.
            for (int indx = 0; indx < barChartCDC.BarGraphDataList.Count; indx++)
            {
                if (!string.IsNullOrEmpty(barChartCDC.BarGraphDataList[indx].ReferenceDevice))
                {
                    deviceCount++;
                }
            }
            // With no referenced device, no scale, grid, label or bar is drawn. Only the base
            // chart and the info overlay remain.
            if (deviceCount > 0)
            {
                // The box starts at the origin with the part's size, so the representation manager
                // can trim it in local coordinates. It is then shifted into panel coordinates.
                // Example: ptStart (100,50) and ptEnd (300,150) give a 200x100 box that ends up
                // anchored at (100,50).
                var actBox = new Rectangle(0, 0, barChartCDC.ptEnd.X - barChartCDC.ptStart.X, barChartCDC.ptEnd.Y - barChartCDC.ptStart.Y);
                GetBoundaryRectForDrawingGraphs(barChartCDC, ref actBox);
                actBox.X += barChartCDC.ptStart.X;
                actBox.Y += barChartCDC.ptStart.Y;

                int marginLeftWidth = default;
                int marginRightWidth = default;
                int marginTopHeight = default;
                int marginBottomHeight = default;
                // Tick info must come first: margins, the axis strip and the bar region all read
                // its region sizes and digit count. Margins stay 0 unless both tick numbers and
                // the tick axis are shown. With zero margins, the scale spans the full box.
                this.tickSectionInfo = GetBarChartTickInfo(graphics, barChartCDC, actBox);
                if (this.tickSectionInfo.isShowTickNumber && this.tickSectionInfo.isShowTickAxis)
                {
                    SetMarginSize(this.tickSectionInfo, actBox, barChartCDC, ref marginLeftWidth, ref marginRightWidth, ref marginTopHeight, ref marginBottomHeight);
                }
                this.axisScaleRect = GetAxisScaleRegion(actBox, this.tickSectionInfo, barChartCDC, marginLeftWidth, marginRightWidth, marginTopHeight, marginBottomHeight);
                this.barRegionRect = GetBarRegion(actBox, this.tickSectionInfo, barChartCDC, marginLeftWidth, marginRightWidth, marginTopHeight, marginBottomHeight);

                // Graph types other than these four draw no bars or scale even though the layout
                // fields were computed.
                switch (barChartCDC.GraphType)
                {
                    case eGraphType.E_HORIZONTAL_BAR:
                        DrawHorizontalBarGraph(graphics, barChartCDC, actBox, deviceCount);
                        break;
                    case eGraphType.E_VERTICAL_BAR:
                        DrawVerticalBarGraph(graphics, barChartCDC, actBox, deviceCount);
                        break;
                    case eGraphType.E_HORIZONTAL_PEAK:
                        DrawHorizontalPeakBarGraph(graphics, barChartCDC, actBox, deviceCount);
                        break;
                    case eGraphType.E_VERTICAL_PEAK:
                        DrawVerticalPeakBarGraph(graphics, barChartCDC, actBox, deviceCount);
                        break;
                }
            }
        }

        #region "Horizontal_Bar_Graph"

        /// <summary>
        /// Draws a horizontal bar graph in four steps: scale ticks first, then bars, then grid
        /// lines over the bars, then the axis caption. bottomEdge holds an x coordinate here. It
        /// starts at the right end of the axis strip, and DrawXAxisTicks replaces it with the last
        /// major tick position when the axis is reversed. Reversed bars and grid lines anchor
        /// there.
        /// </summary>
        void DrawHorizontalBarGraph(Graphics graphics, BarChartCDC barChartCDC, Rectangle rectPlateRect, int totalDeviceCount)
        {

            var axisArea_rect = new Rectangle(rectPlateRect.X, rectPlateRect.Y, rectPlateRect.Width, rectPlateRect.Height);
            var barRegion_rect = new Rectangle(rectPlateRect.X, rectPlateRect.Y, rectPlateRect.Width, rectPlateRect.Height);
            double bottomEdge = this.axisScaleRect.X + (this.axisScaleRect.Width - 1);
            if (barChartCDC.AxisData.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED)
            {
                DrawXAxisTicks(graphics, barChartCDC, ref bottomEdge);
            }
            else if (barChartCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                barRegion_rect.Height -= 18;
            }

            // Bars are drawn after the ticks so that a reversed axis has its final right edge.
            // They are drawn before the grid, so grid lines are painted on top of the bars.
            DrawBarRegionRectangle(graphics, barChartCDC, totalDeviceCount, bottomEdge);

            if (barChartCDC.AxisData.XScalePageStr.ShowGridCheck == eCheckState.E_CHECKED)
            {
                DrawXAxisGrid(graphics, barChartCDC, bottomEdge);
            }

            if (barChartCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                DrawXAxisLabel(graphics, barChartCDC, ref rectPlateRect);
            }
        }

        /// <summary>
        /// Follows the same sequence as the horizontal bar graph. DrawBarRegionRectangle draws
        /// 5-pixel markers instead of bars because the graph type is a peak type.
        /// </summary>
        void DrawHorizontalPeakBarGraph(Graphics graphics, BarChartCDC barChartCDC, Rectangle rectPlateRect, int totalDeviceCount)
        {
            var axisArea_rect = new Rectangle(rectPlateRect.X, rectPlateRect.Y, rectPlateRect.Width, rectPlateRect.Height);
            var barRegion_rect = new Rectangle(axisArea_rect.X, axisArea_rect.Y, axisArea_rect.Width, axisArea_rect.Height);
            double bottomEdge = this.axisScaleRect.X + (this.axisScaleRect.Width - 1);
            if (barChartCDC.AxisData.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED)
            {
                DrawXAxisTicks(graphics, barChartCDC, ref bottomEdge);
                barRegion_rect = barRegionRect;
            }
            else if (barChartCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                barRegion_rect.Height -= 18;
            }
            DrawBarRegionRectangle(graphics, barChartCDC, totalDeviceCount, bottomEdge);


            if (barChartCDC.AxisData.XScalePageStr.ShowGridCheck == eCheckState.E_CHECKED)
            {
                DrawXAxisGrid(graphics, barChartCDC, bottomEdge);
            }
            if (barChartCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                DrawXAxisLabel(graphics, barChartCDC, ref rectPlateRect);
            }
        }
        #endregion "Horizontal_Bar_Graph"

        #region "Vertical_Bar_Graph"
        /// <summary>
        /// Draws a vertical bar graph in the same order as the horizontal one, but with the Y
        /// scale. bottomEdge is a y coordinate, replaced by DrawYAxisTicks when reversed. It is
        /// passed only to the grid, because vertical bars anchor on barRegionRect itself.
        /// </summary>
        void DrawVerticalBarGraph(Graphics graphics, BarChartCDC barChartCDC, Rectangle rectPlateRect, int totalDeviceCount)
        {
            var axisArea_rect = new Rectangle(rectPlateRect.X, rectPlateRect.Y, rectPlateRect.Width, rectPlateRect.Height);
            var barRegion_rect = new Rectangle(axisArea_rect.X, axisArea_rect.Y, axisArea_rect.Width, axisArea_rect.Height);
            double bottomEdge = this.axisScaleRect.Y + (this.axisScaleRect.Height - 1);
            if (barChartCDC.AxisData.YScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED)
            {
                DrawYAxisTicks(graphics, barChartCDC, ref bottomEdge);
                barRegion_rect = barRegionRect;
            }
            else if (barChartCDC.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                barRegion_rect.X += 18;
                barRegion_rect.Width -= 18;
            }


            DrawBarRegionRectangle(graphics, barChartCDC, totalDeviceCount);

            if (barChartCDC.AxisData.YScalePageStr.ShowGridCheck == eCheckState.E_CHECKED)
            {
                DrawYAxisGrid(graphics, barChartCDC, bottomEdge);
            }

            if (barChartCDC.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                DrawYAxisLabel(graphics, barChartCDC, ref rectPlateRect);
            }
        }

        /// <summary>
        /// Draws the vertical peak variant. DrawBarRegionRectangle draws 5-pixel-high markers
        /// because of the peak graph type.
        /// </summary>
        void DrawVerticalPeakBarGraph(Graphics graphics, BarChartCDC barChartCDC, Rectangle rectPlateRect, int totalDeviceCount)
        {
            var axisArea_rect = new Rectangle(rectPlateRect.X, rectPlateRect.Y, rectPlateRect.Width, rectPlateRect.Height);
            var barRegion_rect = new Rectangle(axisArea_rect.X, axisArea_rect.Y, axisArea_rect.Width, axisArea_rect.Height);
            double bottomEdge = this.axisScaleRect.Y + (this.axisScaleRect.Height - 1);
            if (barChartCDC.AxisData.YScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED)
            {
                DrawYAxisTicks(graphics, barChartCDC, ref bottomEdge);
                barRegion_rect = barRegionRect;
            }
            else if (barChartCDC.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                barRegion_rect.X += 18;
                barRegion_rect.Width -= 18;
            }


            DrawBarRegionRectangle(graphics, barChartCDC, totalDeviceCount);

            if (barChartCDC.AxisData.YScalePageStr.ShowGridCheck == eCheckState.E_CHECKED)
            {
                DrawYAxisGrid(graphics, barChartCDC, bottomEdge);
            }

            if (barChartCDC.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                DrawYAxisLabel(graphics, barChartCDC, ref rectPlateRect);
            }
        }
        #endregion "Vertical_Bar_Graph"

        /// <summary>
        /// Fills one bar with entry indx's foreground and background colours and fill pattern. The
        /// helper builds the brush from the colours, the pattern, the rectangle and a path around
        /// it. Bars with zero or negative width or height are skipped. An outline in the foreground
        /// colour is added only when the pattern is E_NONE.
        /// </summary>
        void DrawBar(Graphics graphics, BarChartCDC barChartCDC, Rectangle rectBarWithTicks, int indx)
        {
            Color fillColor = barChartCDC.BarGraphDataList[indx].NormalFgColor;
            Color bColor = barChartCDC.BarGraphDataList[indx].NormalBgColor;
            ePattern patternFill = barChartCDC.BarGraphDataList[indx].EPattern;

            var barRangeVirualScreenPosEdges = new Rectangle(rectBarWithTicks.X, rectBarWithTicks.Y, rectBarWithTicks.Width, rectBarWithTicks.Height);
            GraphicsPath pth = new GraphicsPath();
            pth.AddRectangle(barRangeVirualScreenPosEdges);
            if (barRangeVirualScreenPosEdges.Height > 0 && barRangeVirualScreenPosEdges.Width > 0)
            {
                Brush br = Helper.GetBrushAccordingToColor(fillColor, bColor, patternFill, barRangeVirualScreenPosEdges, pth);
                graphics.FillRectangle(br, barRangeVirualScreenPosEdges);
                if (patternFill == ePattern.E_NONE)
                {
                    Pen p = new Pen(fillColor);
                    graphics.DrawRectangle(p, barRangeVirualScreenPosEdges);
                }
            }
        }

        /// <summary>
        /// Lets the representation manager trim the box, then shrinks it by one pixel each way.
        /// After the shrink, Right and Bottom address the last pixel inside the part rather than
        /// one past it.
        /// </summary>
        void GetBoundaryRectForDrawingGraphs(BarChartCDC barChartCDC, ref Rectangle rectPlateRect)
        {
            RepresentationManager.Default.OnGetActBoxRect(barChartCDC, barChartCDC, ref rectPlateRect, false, new Rectangle());
            rectPlateRect.Width -= 1;
            rectPlateRect.Height -= 1;
        }

        /// <summary>
        /// Draws major ticks, optional tick numbers, minor ticks and the baseline along the top of
        /// the axis strip. steps is an integer quotient, because Width-1 and majorDivisions are
        /// both int. Example: Width 101 and 4 divisions give steps 25, placing ticks at X, X+25,
        /// X+50, X+75 and X+100. A MajorDivisions of 0 throws on that division.
        /// </summary>
        private void DrawXAxisTicks(Graphics graphics, BarChartCDC barChartCDC, ref double rightEdge)
        {
            int majorDivisions = barChartCDC.AxisData.XScalePageStr.MajorDivisions;
            int minorDivisions = barChartCDC.AxisData.XScalePageStr.MinorDivisions;

            double steps, substeps, tickAxis_x, tickAxis_y, tickAxis_xEnd, tickAxis_yEnd, minorTick_x, minorTick_y, minorTick_xEnd, minorTick_yEnd;
            steps = (this.axisScaleRect.Width - 1) / majorDivisions;
            substeps = steps / minorDivisions;
            string textForDisplay = string.Empty;
            float majorTickValue = 0;
            // When reversed, the far edge becomes X+steps*N, which is the last major tick. With
            // Width 103 and N 4 this is X+100, not X+102, because of the truncated step.
            if (this.isReversed)
            {
                rightEdge = this.axisScaleRect.X + (steps * barChartCDC.AxisData.XScalePageStr.MajorDivisions);
            }
            // Runs N+1 times, once per tick mark. With the axis reversed, tick 1 is placed at the
            // far end. So the Min text lands on the right and the Max text on the left.
            for (int tickMarkNumber = 1; tickMarkNumber <= barChartCDC.AxisData.XScalePageStr.MajorDivisions + 1; tickMarkNumber++)
            {
                if (this.isReversed)
                {
                    tickAxis_x = this.axisScaleRect.X + (steps * (barChartCDC.AxisData.XScalePageStr.MajorDivisions + 1 - tickMarkNumber));
                }
                else
                {
                    tickAxis_x = this.axisScaleRect.X + (steps * (tickMarkNumber - 1));
                }
                tickAxis_y = this.axisScaleRect.Y;
                tickAxis_xEnd = tickAxis_x;
                // Major ticks span 10 pixels, from the top of the strip to Y+9, matching the
                // 10-pixel strip height set in GetAxisScaleRegion.
                tickAxis_yEnd = tickAxis_y + 10 - 1;
                graphics.DrawLine(new Pen(this.tickSectionInfo.tickLineColor), new Point((int)tickAxis_x, (int)tickAxis_y), new Point((int)tickAxis_xEnd, (int)tickAxis_yEnd));
                if (this.tickSectionInfo.isShowTickNumber)
                {
                    // End ticks reuse the formatted Min and Max strings from GetTickValueMaxDigit,
                    // so they match the widths used for the margins. Inner ticks are interpolated.
                    // Example: Min 0, Max 100, 4 divisions gives tick 3 the value 0 + 100*2/4 =
                    // 50.
                    if (tickMarkNumber == 1)
                    {
                        textForDisplay = this.tickSectionInfo.formatMinValue;
                        majorTickValue = Helper.CheckIsNumeric(textForDisplay) ? Convert.ToSingle(textForDisplay, CultureInfo.InvariantCulture) : 0;
                    }
                    else if (tickMarkNumber > majorDivisions)
                    {
                        textForDisplay = this.tickSectionInfo.formatMaxValue;
                        majorTickValue = Helper.CheckIsNumeric(textForDisplay) ? Convert.ToSingle(textForDisplay, CultureInfo.InvariantCulture) : 0;
                    }
                    else
                    {
                        if (barChartCDC.DataType == eDataType.E_DT_FLOAT32 && barChartCDC.AxisData.XScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED)
                        {
                            majorTickValue = (float)barChartCDC.Min + ((float)barChartCDC.Max - (float)barChartCDC.Min) * (tickMarkNumber - 1) / majorDivisions;
                        }
                        else
                        {
                            // The integer path truncates Min and the product before dividing with
                            // integer division. Example: Min -5.5, Max 10, tick 2 of 4 gives
                            // (int)-5.5 = -5 and (int)(15.5*1) = 15. Then 15/4 = 3, so the tick
                            // value is -2.
                            majorTickValue = (int)barChartCDC.Min + ((int)((barChartCDC.Max - barChartCDC.Min) * (tickMarkNumber - 1)) / majorDivisions);
                        }
                        // If either limit comes from a device, inner ticks are formatted in device
                        // mode. They then show asterisk masks instead of numbers, like the end
                        // ticks.
                        eMinMaxMode modeForTick = barChartCDC.MinMaxMode_Maximum == eMinMaxMode.E_DEVICE_MINMAX || barChartCDC.MinMaxMode_Minimum == eMinMaxMode.E_DEVICE_MINMAX ? eMinMaxMode.E_DEVICE_MINMAX : eMinMaxMode.E_VALUE_MINMAX;
                        GetTickValueFormatStringAndDigit(modeForTick, barChartCDC.DataType, majorTickValue, this.tickSectionInfo, ref textForDisplay);
                        majorTickValue = Helper.CheckIsNumeric(textForDisplay) ? Convert.ToSingle(textForDisplay, CultureInfo.InvariantCulture) : majorTickValue;
                    }
                    this.tickSectionInfo.tickNumberText = textForDisplay;
                    // The number's anchor is the tick's x and the pixel below the tick's end.
                    // DrawTickNumberText centres the text horizontally on that point.
                    DrawTickNumberText(graphics, this.tickSectionInfo, (float)tickAxis_x, (float)(tickAxis_yEnd + 1), true, barChartCDC.OutlineFontSize, barChartCDC.FontType);
                }
                // Minor ticks go to the right of a major tick, so the last major tick must not get
                // any. Unreversed, ticks 1..N qualify. Reversed, ticks 2..N+1 qualify, which sit
                // at positions N-1 down to 0. Either way each of the N intervals gets its minors
                // once. The first minor tick has offset 0, so it overlaps the major tick.
                var isAllowMinorDevisionsTick = false;
                if (this.isReversed)
                {
                    if (tickMarkNumber - 1 > 0 && tickMarkNumber - 1 <= barChartCDC.AxisData.XScalePageStr.MajorDivisions)
                    {
                        isAllowMinorDevisionsTick = true;
                    }
                }
                else
                {
                    if (tickMarkNumber <= barChartCDC.AxisData.XScalePageStr.MajorDivisions)
                    {
                        isAllowMinorDevisionsTick = true;
                    }
                }
                if (isAllowMinorDevisionsTick)
                    for (int minor = 1; minor <= barChartCDC.AxisData.XScalePageStr.MinorDivisions; minor++)
                    {
                        minorTick_x = tickAxis_x + (substeps * (minor - 1));
                        minorTick_y = tickAxis_y;
                        minorTick_xEnd = minorTick_x;
                        minorTick_yEnd = minorTick_y + 5;
                        graphics.DrawLine(new Pen(this.tickSectionInfo.tickLineColor), new Point((int)minorTick_x, (int)minorTick_y), new Point((int)minorTick_xEnd, (int)minorTick_yEnd));
                    }
            }
            // The baseline runs from X to X+steps*N, so it stops at the last major tick. Any
            // pixels lost to the truncated step are left uncovered.
            graphics.DrawLine(new Pen(this.tickSectionInfo.tickLineColor), new Point(this.axisScaleRect.X, this.axisScaleRect.Y), new Point((int)(this.axisScaleRect.X + (steps * barChartCDC.AxisData.XScalePageStr.MajorDivisions)), this.axisScaleRect.Y));
        }

        /// <summary>
        /// Draws the vertical counterpart of the X ticks. Ticks run down the right edge of the axis
        /// strip and point left, and the Max text is at the top unless the scale is reversed. The
        /// step uses Height-2 with integer division. Example: Height 102 and 4 divisions give a
        /// step of 25, so ticks fall at Y, Y+25 and so on down to Y+100.
        /// </summary>
        private void DrawYAxisTicks(Graphics graphics, BarChartCDC barChartCDC, ref double bottomEdge)
        {
            int majorDivisions = barChartCDC.AxisData.YScalePageStr.MajorDivisions;
            int minorDivisions = barChartCDC.AxisData.YScalePageStr.MinorDivisions;

            double steps, substeps, tickAxis_x, tickAxis_y, tickAxis_xEnd, tickAxis_yEnd, minorTick_x, minorTick_y, minorTick_xEnd, minorTick_yEnd;
            steps = (this.axisScaleRect.Height - 2) / majorDivisions;
            substeps = steps / minorDivisions;
            string textForDisplay = string.Empty;
            float majorTickValue = 0;
            if (this.isReversed)
            {
                bottomEdge = this.axisScaleRect.Y + (steps * barChartCDC.AxisData.YScalePageStr.MajorDivisions);
            }
            for (int tickMarkNumber = 1; tickMarkNumber <= barChartCDC.AxisData.YScalePageStr.MajorDivisions + 1; tickMarkNumber++)
            {
                tickAxis_x = this.axisScaleRect.Right;

                if (this.isReversed)
                {
                    tickAxis_y = this.axisScaleRect.Y + (steps * (barChartCDC.AxisData.YScalePageStr.MajorDivisions + 1 - tickMarkNumber));
                }
                else
                {
                    tickAxis_y = this.axisScaleRect.Y + (steps * (tickMarkNumber - 1));
                }
                // Major ticks run 10 pixels left from the strip's right edge, from Right to
                // Right-9. Numbers are anchored at the tick's left end and right-aligned against
                // it by DrawTickNumberText.
                tickAxis_xEnd = tickAxis_x - 10 + 1;
                tickAxis_yEnd = tickAxis_y;
                graphics.DrawLine(new Pen(this.tickSectionInfo.tickLineColor), new Point((int)tickAxis_x, (int)tickAxis_y), new Point((int)tickAxis_xEnd, (int)tickAxis_yEnd));

                if (this.tickSectionInfo.isShowTickNumber)
                {
                    // The order is inverted relative to the X axis: tick 1, at the top, shows Max
                    // and the last tick shows Min. Reversal moves tick 1 to the bottom.
                    if (tickMarkNumber == 1)
                    {
                        textForDisplay = this.tickSectionInfo.formatMaxValue;
                        majorTickValue = Helper.CheckIsNumeric(textForDisplay) ? Convert.ToSingle(textForDisplay, CultureInfo.InvariantCulture) : 0;
                    }
                    else if (tickMarkNumber > majorDivisions)
                    {
                        textForDisplay = this.tickSectionInfo.formatMinValue;
                        majorTickValue = Helper.CheckIsNumeric(textForDisplay) ? Convert.ToSingle(textForDisplay, CultureInfo.InvariantCulture) : 0;
                    }
                    else
                    {
                        if (barChartCDC.DataType == eDataType.E_DT_FLOAT32 && barChartCDC.AxisData.YScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED)
                        {
                            // Inner tick k counts down from Max as Min + range*(N-k+1)/N. Example:
                            // Min 0, Max 100, N 4 gives tick 2 the value 75 and tick 4 the value
                            // 25.
                            majorTickValue = (float)(barChartCDC.Min + (barChartCDC.Max - barChartCDC.Min) * (barChartCDC.AxisData.YScalePageStr.MajorDivisions - tickMarkNumber + 1) / majorDivisions);
                        }
                        else
                        {
                            majorTickValue = (int)barChartCDC.Min + ((int)((barChartCDC.Max - barChartCDC.Min) * (barChartCDC.AxisData.YScalePageStr.MajorDivisions - tickMarkNumber + 1)) / majorDivisions);
                        }

                        eMinMaxMode modeForTick = barChartCDC.MinMaxMode_Maximum == eMinMaxMode.E_DEVICE_MINMAX || barChartCDC.MinMaxMode_Minimum == eMinMaxMode.E_DEVICE_MINMAX ? eMinMaxMode.E_DEVICE_MINMAX : eMinMaxMode.E_VALUE_MINMAX;
                        GetTickValueFormatStringAndDigit(modeForTick, barChartCDC.DataType, majorTickValue, this.tickSectionInfo, ref textForDisplay);

                        majorTickValue = Helper.CheckIsNumeric(textForDisplay) ? Convert.ToSingle(textForDisplay, CultureInfo.InvariantCulture) : majorTickValue;
                    }
                    this.tickSectionInfo.tickNumberText = textForDisplay;
                    DrawTickNumberText(graphics, this.tickSectionInfo, (float)tickAxis_xEnd, (float)tickAxis_yEnd, false, barChartCDC.OutlineFontSize, barChartCDC.FontType);
                }

                var isAllowMinorDevisionsTick = false;
                if (this.isReversed)
                {
                    if (tickMarkNumber - 1 > 0 && tickMarkNumber - 1 <= barChartCDC.AxisData.YScalePageStr.MajorDivisions)
                    {
                        isAllowMinorDevisionsTick = true;
                    }
                }
                else
                {
                    if (tickMarkNumber <= barChartCDC.AxisData.YScalePageStr.MajorDivisions)
                    {
                        isAllowMinorDevisionsTick = true;
                    }
                }

                // Minor ticks step downward from each qualifying major tick and are 5 pixels long,
                // pointing left. The same start-tick rule as the X axis gives each interval one
                // set.
                if (isAllowMinorDevisionsTick)
                    for (int minor = 1; minor <= barChartCDC.AxisData.YScalePageStr.MinorDivisions; minor++)
                    {
                        minorTick_x = tickAxis_x;
                        minorTick_y = tickAxis_y + (substeps * (minor - 1));
                        minorTick_xEnd = minorTick_x - 5;
                        minorTick_yEnd = minorTick_y;
                        graphics.DrawLine(new Pen(this.tickSectionInfo.tickLineColor), new Point((int)minorTick_x, (int)minorTick_y), new Point((int)minorTick_xEnd, (int)minorTick_yEnd));
                    }
            }
            // The baseline runs along the strip's right edge from Y down to the last major tick.
            graphics.DrawLine(new Pen(this.tickSectionInfo.tickLineColor), new Point(this.axisScaleRect.Right, this.axisScaleRect.Y), new Point(this.axisScaleRect.Right, (int)(this.axisScaleRect.Y + (steps * barChartCDC.AxisData.YScalePageStr.MajorDivisions))));
        }

        /// <summary>
        /// Returns 1 or 0 for the label, tick and number switches of both scales, reading straight
        /// from the axis settings.
        /// </summary>
        void GetShowCheckValues(BarChartCDC barChartCDC, out int showYLable, out int showYTicks, out int showYNumber, out int showXTicks, out int showXLable, out int showXNumber)
        {
            showXLable = (eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowLableCheck) ? 1 : 0;
            showXTicks = (eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowTicksCheck) ? 1 : 0;
            showXNumber = (eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowTickNumberCheck) ? 1 : 0;

            showYLable = (eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowLableCheck) ? 1 : 0;
            showYTicks = (eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowTicksCheck) ? 1 : 0;
            showYNumber = (eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowTickNumberCheck) ? 1 : 0;
        }
        /// <summary>
        /// Records the label, tick and number switches for the one scale matching the graph type:
        /// the X scale for horizontal types, the Y scale otherwise. GetBarChartTickInfo relies on
        /// these flags to decide which sizes to compute.
        /// </summary>
        void GetShowCheckValues(BarChartCDC barChartCDC, ref TickSectionInfo tickInfo)
        {
            var isXAxis = IsHorizontalAxis(barChartCDC);
            tickInfo.isShowTickAxis = isXAxis ? barChartCDC.AxisData.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED : barChartCDC.AxisData.YScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED;
            tickInfo.isShowTickLabel = isXAxis ? barChartCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED : barChartCDC.AxisData.YScalePageStr.ShowLableCheck == eCheckState.E_CHECKED;
            tickInfo.isShowTickNumber = isXAxis ? barChartCDC.AxisData.XScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED : barChartCDC.AxisData.YScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED;
        }

        /// <summary>
        /// Formats Max and Min with six decimals for float data and with no decimals otherwise, and
        /// returns the longer length. Example: float Max 1234.5 gives "1234.500000" (11
        /// characters). Min -2 gives "-2.000000" (9 characters). The method returns 11.
        /// </summary>
        int GetMinMaxValues(BarChartCDC barChartCDC, out string max, out string min)
        {
            if (barChartCDC.DataType == eDataType.E_DT_FLOAT32)
            {
                max = (barChartCDC.Max.ToString("0.000000", CultureInfo.InvariantCulture));
                min = (barChartCDC.Min.ToString("0.000000", CultureInfo.InvariantCulture));
            }
            else
            {
                max = (barChartCDC.Max.ToString("0", CultureInfo.InvariantCulture));
                min = (barChartCDC.Min.ToString("0", CultureInfo.InvariantCulture));
            }
            if (max.Length <= min.Length)
                return min.Length;
            else
                return max.Length;
        }

        /// <summary>
        /// Draws vertical grid lines from the top of the bar region down to the top of the axis
        /// strip. The step matches DrawXAxisTicks, so full-grid lines coincide with major ticks.
        /// Line types without a case keep the pen's default solid style.
        /// </summary>
        void DrawXAxisGrid(Graphics graphics, BarChartCDC barChartCDC, double rightEdge = 0)
        {
            double steps, substeps, startX, startY, endX, endY;
            int majorDivisions = barChartCDC.AxisData.XScalePageStr.MajorDivisions;
            int minorDivisions = barChartCDC.AxisData.XScalePageStr.MinorDivisions;

            steps = (this.axisScaleRect.Width - 1) / majorDivisions;
            substeps = steps / minorDivisions;
            Pen p = new Pen(new SolidBrush(barChartCDC.AxisData.XScalePageStr.GridColor), 1);
            switch (barChartCDC.AxisData.XScalePageStr.LineType)
            {
                case eLineStyle.E_SOLID:
                    p.DashStyle = DashStyle.Solid;
                    break;
                case eLineStyle.E_DOTTED:
                    p.DashStyle = DashStyle.Dot;
                    break;
                case eLineStyle.E_LONGDASHED:
                    p.DashPattern = new float[] { 8, 8, 8, 8 };
                    break;
                case eLineStyle.E_DASHED:
                    p.DashPattern = new float[] { 6, 2, 6, 2 };
                    break;
                case eLineStyle.E_LONGDASHDOT:
                    p.DashPattern = new float[] { 11, 2, 1, 2 };
                    break;
                case eLineStyle.E_LONGDASHDOTDOT:
                    p.DashPattern = new float[] { 8, 2, 1, 2, 1, 2 };
                    break;
            }
            // In full-grid mode one line is drawn per major tick, N+1 in all. Reversal is not
            // applied because the mirrored set of positions is the same set.
            if (eGridStyle.Full_Grid == barChartCDC.AxisData.XScalePageStr.GridType)
            {
                for (int major = 1; major <= barChartCDC.AxisData.XScalePageStr.MajorDivisions + 1; major++)
                {
                    startX = this.axisScaleRect.X + (steps * (major - 1));
                    startY = this.barRegionRect.Y;
                    endX = startX;
                    endY = this.axisScaleRect.Y;
                    graphics.DrawLine(p, new Point((int)startX, (int)startY), new Point((int)endX, (int)endY));
                }
                return;
            }
            // Otherwise only data-over lines are drawn: the min limit, the max limit and the
            // origin, as GetDataOverGridInfo allows. Each position is the value's share of the
            // Min..Max range, scaled over steps*N. Example: Min 0, Max 200, limit 150 gives share
            // 0.75, which with steps*N = 100 is X+75, or rightEdge-75 when reversed. Values are
            // truncated to int before the share is taken.
            bool drawOriginValue = false, drawMin = false, drawMax = false;
            double maxDataOver = 0, minDataOver = 0, origin = 0;
            this.GetDataOverGridInfo(barChartCDC, ref drawOriginValue, ref drawMin, ref drawMax, ref maxDataOver, ref minDataOver, ref origin);
            startY = barRegionRect.Y;
            endY = this.axisScaleRect.Y;
            double relativePosition;
            if (drawMax)
            {
                relativePosition = (double)Math.Abs((int)maxDataOver - (int)barChartCDC.Min) / Math.Abs((int)barChartCDC.Max - (int)barChartCDC.Min);
                if (isReversed)
                {
                    startX = rightEdge - (int)((steps * barChartCDC.AxisData.XScalePageStr.MajorDivisions) * relativePosition);
                }
                else
                {
                    startX = this.axisScaleRect.X + (int)((steps * barChartCDC.AxisData.XScalePageStr.MajorDivisions) * relativePosition);
                }
                graphics.DrawLine(p, new Point((int)startX, (int)startY), new Point((int)startX, (int)endY));
            }
            if (drawMin)
            {
                relativePosition = (double)Math.Abs((int)minDataOver - (int)barChartCDC.Min) / Math.Abs((int)barChartCDC.Max - (int)barChartCDC.Min);
                if (isReversed)
                {
                    startX = rightEdge - (int)((steps * barChartCDC.AxisData.XScalePageStr.MajorDivisions) * relativePosition);
                }
                else
                {
                    startX = this.axisScaleRect.X + (int)((steps * barChartCDC.AxisData.XScalePageStr.MajorDivisions) * relativePosition);
                }
                graphics.DrawLine(p, new Point((int)startX, (int)startY), new Point((int)startX, (int)endY));
            }
            if (drawOriginValue)
            {
                relativePosition = (double)Math.Abs((int)origin - (int)barChartCDC.Min) / Math.Abs((int)barChartCDC.Max - (int)barChartCDC.Min);
                if (isReversed)
                {
                    startX = rightEdge - (int)((steps * barChartCDC.AxisData.XScalePageStr.MajorDivisions) * relativePosition);
                }
                else
                {
                    startX = this.axisScaleRect.X + (int)((steps * barChartCDC.AxisData.XScalePageStr.MajorDivisions) * relativePosition);
                }
                // The origin line switches the pen to a solid line in the tick colour, or black
                // when ticks are hidden. It is drawn last so the limit lines keep the grid colour
                // and dash style.
                p.Color = this.tickSectionInfo.isShowTickAxis ? this.tickSectionInfo.tickLineColor : Color.Black;
                p.DashStyle = DashStyle.Solid;
                graphics.DrawLine(p, new Point((int)startX, (int)startY), new Point((int)startX, (int)endY));
            }
        }

        /// <summary>
        /// Draws horizontal grid lines across the bar region, starting at the axis strip's right
        /// edge. The full-grid branch draws N+1 lines, one per major step from the top.
        /// </summary>
        void DrawYAxisGrid(Graphics graphics, BarChartCDC barChartCDC, double bottomEdge = 0)
        {
            double steps, substeps, startX, startY, endX, endY;
            int majorDivisions = barChartCDC.AxisData.YScalePageStr.MajorDivisions;
            int minorDivisions = barChartCDC.AxisData.YScalePageStr.MinorDivisions;
            steps = (this.axisScaleRect.Height - 1) / majorDivisions;
            substeps = steps / minorDivisions;

            Pen p = new Pen(new SolidBrush(barChartCDC.AxisData.YScalePageStr.GridColor));
            switch (barChartCDC.AxisData.YScalePageStr.LineType)
            {
                case eLineStyle.E_SOLID:
                    p.DashStyle = DashStyle.Solid;
                    break;
                case eLineStyle.E_DOTTED:
                    p.DashStyle = DashStyle.Dot;
                    break;
                case eLineStyle.E_LONGDASHED:
                    p.DashPattern = new float[] { 8, 8, 8, 8 };
                    break;
                case eLineStyle.E_DASHED:
                    p.DashPattern = new float[] { 6, 2, 6, 2 };
                    break;
                case eLineStyle.E_LONGDASHDOT:
                    p.DashPattern = new float[] { 11, 2, 1, 2 };
                    break;
                case eLineStyle.E_LONGDASHDOTDOT:
                    p.DashPattern = new float[] { 8, 2, 1, 2, 1, 2 };
                    break;
            }
            if (eGridStyle.Full_Grid == barChartCDC.AxisData.YScalePageStr.GridType)
            {
                for (int major = 1; major <= barChartCDC.AxisData.YScalePageStr.MajorDivisions + 1; major++)
                {
                    startX = this.axisScaleRect.Right;
                    startY = this.axisScaleRect.Y + (steps * (major - 1));
                    endX = startX + this.barRegionRect.Width;
                    endY = startY;
                    graphics.DrawLine(p, new Point((int)startX, (int)startY), new Point((int)endX, (int)endY));
                }
                return;
            }
            bool drawOriginValue = false, drawMin = false, drawMax = false;
            double maxDataOver = 0, minDataOver = 0, origin = 0;
            this.GetDataOverGridInfo(barChartCDC, ref drawOriginValue, ref drawMin, ref drawMax, ref maxDataOver, ref minDataOver, ref origin);
            startX = this.axisScaleRect.Right;
            endX = startX + this.barRegionRect.Width;
            // Because y grows downward, positions use 1 minus the value's share so Max sits at the
            // top. Example: Min 0, Max 200, limit 50 gives share 0.25, and with steps*N = 100 the
            // line is at Y+75. When reversed it is at bottomEdge-75, which is Y+25. Unlike the X
            // grid, the values are not truncated to int first.
            double relativePosition;
            if (drawMax)
            {
                relativePosition = (double)Math.Abs(maxDataOver - barChartCDC.Min) / Math.Abs(barChartCDC.Max - barChartCDC.Min);
                if (isReversed)
                {
                    startY = bottomEdge - (int)((steps * barChartCDC.AxisData.YScalePageStr.MajorDivisions) * (1 - relativePosition));
                }
                else
                {
                    startY = this.axisScaleRect.Y + (int)((steps * barChartCDC.AxisData.YScalePageStr.MajorDivisions) * (1 - relativePosition));
                }
                graphics.DrawLine(p, new Point((int)startX, (int)startY), new Point((int)endX, (int)startY));
            }
            if (drawMin)
            {
                relativePosition = (double)Math.Abs(minDataOver - barChartCDC.Min) / Math.Abs(barChartCDC.Max - barChartCDC.Min);
                if (isReversed)
                {
                    startY = bottomEdge - (int)((steps * barChartCDC.AxisData.YScalePageStr.MajorDivisions) * (1 - relativePosition));
                }
                else
                {
                    startY = this.axisScaleRect.Y + (int)((steps * barChartCDC.AxisData.YScalePageStr.MajorDivisions) * (1 - relativePosition));
                }
                graphics.DrawLine(p, new Point((int)startX, (int)startY), new Point((int)endX, (int)startY));
            }
            if (drawOriginValue)
            {
                relativePosition = (double)Math.Abs(origin - barChartCDC.Min) / Math.Abs(barChartCDC.Max - barChartCDC.Min);
                if (isReversed)
                {
                    startY = bottomEdge - (int)((steps * barChartCDC.AxisData.YScalePageStr.MajorDivisions) * (1 - relativePosition));
                }
                else
                {
                    startY = this.axisScaleRect.Y + (int)((steps * barChartCDC.AxisData.YScalePageStr.MajorDivisions) * (1 - relativePosition));
                }
                p.Color = this.tickSectionInfo.isShowTickAxis ? this.tickSectionInfo.tickLineColor : Color.Black;
                p.DashStyle = DashStyle.Solid;
                graphics.DrawLine(p, new Point((int)startX, (int)startY), new Point((int)endX, (int)startY));
            }
        }

        /// <summary>
        /// Decides which data-over lines to draw and at which values. The origin needs value mode
        /// both in the common data-over settings and for the origin. The min line needs value mode
        /// in both data-over structures, its eMin switch checked, and dMin within Min..Max. The max
        /// line needs the same modes and its eMax switch. Limits are clamped into the range: Min 0
        /// with dMin -10 yields 0.
        /// </summary>
        void GetDataOverGridInfo(BarChartCDC barChartCDC, ref bool drawOriginValue, ref bool drawMin, ref bool drawMax, ref double maxDataOver, ref double minDataOver, ref double origin)
        {
            drawOriginValue = barChartCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.E_VALUE_MINMAX && barChartCDC.MinMaxMode_Origin == eMinMaxMode.E_VALUE_MINMAX;
            drawMin = barChartCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.E_VALUE_MINMAX && barChartCDC.ObjCommomDataOverStruct.eMinMaxMode == eMinMaxMode.E_VALUE_MINMAX &&
                barChartCDC.ObjCommomDataOverStruct.eMin == eCheckState.E_CHECKED && barChartCDC.Min <= barChartCDC.commonDataOverStruct.dMin && barChartCDC.commonDataOverStruct.dMin <= barChartCDC.Max;
            drawMax = barChartCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.E_VALUE_MINMAX && barChartCDC.ObjCommomDataOverStruct.eMinMaxMode == eMinMaxMode.E_VALUE_MINMAX &&
                barChartCDC.ObjCommomDataOverStruct.eMax == eCheckState.E_CHECKED && barChartCDC.Min <= barChartCDC.commonDataOverStruct.dMin && barChartCDC.commonDataOverStruct.dMin <= barChartCDC.Max;
            minDataOver = barChartCDC.Min > barChartCDC.commonDataOverStruct.dMin ? barChartCDC.Min : barChartCDC.commonDataOverStruct.dMin;
            maxDataOver = barChartCDC.Max < barChartCDC.commonDataOverStruct.dMax ? barChartCDC.Max : barChartCDC.commonDataOverStruct.dMax;
            origin = barChartCDC.Origin;
        }

        /// <summary>
        /// Draws the X scale caption centred along the bottom of the box. With the text browser
        /// switch on, the font, index and font info come from the caption's text ID. Otherwise they
        /// come from the stored font index and the part's font info.
        /// </summary>
        private void DrawXAxisLabel(Graphics graphics, BarChartCDC barChartCDC, ref Rectangle boundary)
        {
            if (eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowLableCheck)
            {
                Font ft = null;
                var fontIndex = 0;
                var maxValue = "";
                var minValue = "";
                GetMinMaxValues(barChartCDC, out maxValue, out minValue);
                GetShowCheckValues(barChartCDC, out int showYLable, out int showYTicks, out int showYNumber, out int showXTicks, out int showXLable, out int showXNumber);

                uint fontInfo = 0;
                WindowsFontCDC objFont = null;
                Color txColor = this.IdentifyTMCColor(barChartCDC.AxisData.XScalePageStr.LabelColor, barChartCDC.AxisData.XScalePageStr.TextID);

                string mrText = barChartCDC.AxisData.XScalePageStr.Text;

                if (eCheckState.E_CHECKED == barChartCDC.UseTextBrowser)
                {
                    objFont = new WindowsFontCDC();

                    DrawingSite.DrawObject.GetFont(barChartCDC.AxisData.XScalePageStr.TextID, ref ft, ref fontIndex,
                        eTextStyle.OiSmallText, ref objFont);

                    fontInfo = objFont.FontInfo;
                }
                else
                {
                    fontIndex = barChartCDC.AxisData.XScalePageStr.FontIndex;
                    fontInfo = PartDataCDC.FontInfo;
                }

                if (!string.IsNullOrEmpty(mrText))
                {
                    if (Helper.isBitMapFont(fontIndex))
                    {
                        // Bitmap fonts draw only the first line. "Temp\r\nC" is cut at '\n' to
                        // "Temp\r" and then at '\r' to "Temp".
                        mrText = mrText.Split(new char[] { '\n' }).FirstOrDefault().Split(new char[] { '\r' }).FirstOrDefault();

                        DrawBitmapFontStruct bitmapFontParam =
                                     new DrawBitmapFontStruct
                                     {
                                         textToBeDrawn = mrText,
                                         fontIndex = fontIndex,
                                         fontInfo = fontInfo,
                                         xMagnification = 1,
                                         yMagnification = 1,
                                         textStyle = barChartCDC.TextStyle,
                                         textColor = txColor,
                                         backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                                         shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                                     };

                        // Horizontal placement is done by DrawTextImageForBarChart: the text is
                        // centred on the box and set 18 pixels above the bottom, or 24 with
                        // outline fonts.
                        DrawTextImageForBarChart(graphics, bitmapFontParam, boundary, false, barChartCDC.FontType);
                    }
                    else
                        DrawWinFontText(graphics, mrText, boundary, false, objFont, txColor, barChartCDC.FontType);
                }
            }
        }

        /// <summary>
        /// Draws the Y scale caption rotated along the box's left edge. This uses the Y-specific
        /// text browser switch, and the bitmap path always takes the part's font info.
        /// </summary>
        private void DrawYAxisLabel(Graphics graphics, BarChartCDC barChartCDC, ref Rectangle boundary)
        {
            if (eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowLableCheck)
            {
                Font ft = null;
                var fontIndex = 0;
                WindowsFontCDC objFont = null;
                Color txColor = this.IdentifyTMCColor(barChartCDC.AxisData.YScalePageStr.LabelColor, barChartCDC.AxisData.YScalePageStr.TextID);

                string mrText = barChartCDC.AxisData.YScalePageStr.Text;

                if (eCheckState.E_CHECKED == barChartCDC.YUseTextBrowser)
                {
                    objFont = new WindowsFontCDC();
                    DrawingSite.DrawObject.GetFont(barChartCDC.AxisData.YScalePageStr.TextID, ref ft, ref fontIndex,
                        eTextStyle.OiSmallText, ref objFont);
                }
                else
                {
                    fontIndex = barChartCDC.AxisData.YScalePageStr.FontIndex;
                    ft = GetFont(fontIndex);
                }

                if (!string.IsNullOrEmpty(mrText))
                {
                    if (Helper.isBitMapFont(fontIndex))
                    {
                        mrText = mrText.Split(new char[] { '\n' }).FirstOrDefault().Split(new char[] { '\r' }).FirstOrDefault();
                        DrawBitmapFontStruct bitmapFontParam =
                                    new DrawBitmapFontStruct
                                    {
                                        textToBeDrawn = mrText,
                                        fontIndex = fontIndex,
                                        fontInfo = PartDataCDC.FontInfo,
                                        xMagnification = 1,
                                        yMagnification = 1,
                                        textStyle = barChartCDC.TextStyle,
                                        textColor = txColor,
                                        backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                                        shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                                        isVertical = true
                                    };

                        DrawTextImageForBarChart(graphics, bitmapFontParam, boundary, true, barChartCDC.FontType);
                    }
                    else
                        DrawWinFontText(graphics, mrText, boundary, true, objFont, txColor, barChartCDC.FontType);
                }
            }
        }

        /// <summary>
        /// Maps font indexes 0–7 to a fixed family, sized 10 points multiplied by the panel zoom.
        /// Indexes 5, 6 and 7 share index 0's family. Any other index leaves the family name empty.
        /// </summary>
        public Font GetFont(int fontIndex)
        {
            string fontName = string.Empty;
            var fontStyle = FontStyle.Regular;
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

            float fontSize = 10F * DrawingSite.ScaleZoom;
            var font = new Font(fontName, fontSize, fontStyle, GraphicsUnit.Point, 0);
            return font;
        }

        /// <summary>
        /// Renders a caption as glyph bitmaps, from the outline font at size 16 or from the bitmap
        /// font manager. The result is a list of rows of glyph images. Vertical text is converted
        /// first, then placed 4 pixels in from the left edge and centred on the box's height.
        /// </summary>
        private void DrawTextImageForBarChart(Graphics graphics, DrawBitmapFontStruct bitmapFontParam, Rectangle boundary, bool isVertical, byte fontType)
        {
            List<List<Bitmap>> bitmapList;
            float startx = 0, starty = 0; int totalWidth;
            int lineWidth = 0;
            if (isVertical)
            {
                bitmapFontParam.textToBeDrawn = Helper.ConvertStringToVertical(bitmapFontParam.textToBeDrawn);
            }

            if (IsDrawOutlineFont(Helper.IsOutLineFont(fontType)))
                bitmapList = WNV4OutlineFont.Default.GetOutlineImgList(bitmapFontParam.textToBeDrawn, 16, bitmapFontParam.fontIndex, bitmapFontParam.textColor);
            else
                bitmapList = WNV3FontManager.GetBitmapList(bitmapFontParam);

            // Finds the index of the row with the most glyphs; on a tie, the first such row wins.
            // That row's summed width is used to centre horizontal text.
            var maxCount = bitmapList.IndexOf(bitmapList.FirstOrDefault(l => l.Count == bitmapList.Select(lst => lst.Count).Max()));

            if (!isVertical)
            {

                totalWidth = 0;

                foreach (var item in bitmapList[maxCount])
                {
                    totalWidth += item.Width;
                }

                // The text is centred using integer halves. Example: box Left 10, Width 200 and
                // text width 61 give 10 + 100 - 30 + 1 = 81. The top is placed 18 pixels above the
                // bottom edge, or 24 for outline glyphs.
                startx = boundary.Left + boundary.Width / 2 - totalWidth / 2 + 1;
                starty = boundary.Bottom - 1 - (IsDrawOutlineFont(Helper.IsOutLineFont(fontType)) ? 24 : 18);

            }
            else
            {

                // For vertical text, the extent is the sum of each row's first-glyph width. starty
                // starts half that extent below the centre, minus the first row's width, and moves
                // up by the next row's first-glyph width after each row.
                totalWidth = 0;
                for (int index = 0; index < bitmapList.Count; index++)
                {
                    totalWidth += bitmapList[index][0].Width;
                }

                startx = boundary.Left + 4;
                starty = boundary.Top + boundary.Height / 2f + totalWidth / 2f - bitmapList[0][0].Width + 1;
            }

            for (int index = 0; index < bitmapList.Count; index++)
            {
                DrawTextImageByLine(graphics, bitmapList[index], startx, starty - 1, ref lineWidth, isVertical);

                if (index < bitmapList.Count - 1)
                {
                    starty -= bitmapList[index + 1][0].Width;
                }
            }
        }

        /// <summary>
        /// Collects everything the tick pass and the layout need for the shown scale: switches,
        /// digit counts and formatted limits, colours, font style and type, magnification, font and
        /// region size. The axis-independent dimension of the region is the full box, so X scales
        /// set a height and Y scales set a width.
        /// </summary>
        TickSectionInfo GetBarChartTickInfo(Graphics graphics, BarChartCDC barChartCDC, Rectangle actBox)
        {
            TickSectionInfo tickInfo = new TickSectionInfo();
            GetShowCheckValues(barChartCDC, ref tickInfo);
            if (tickInfo.isShowTickNumber)
            {
                GetTickValueMaxDigit(barChartCDC, ref tickInfo);
            }
            bool isXAxis = this.IsHorizontalAxis(barChartCDC);
            tickInfo.tickTextColor = isXAxis ? barChartCDC.AxisData.XScalePageStr.TickNumberColor : barChartCDC.AxisData.YScalePageStr.TickNumberColor;
            tickInfo.tickLineColor = isXAxis ? barChartCDC.AxisData.XScalePageStr.TickColor : barChartCDC.AxisData.YScalePageStr.TickColor;
            eTextStyle textStyle = isXAxis ? barChartCDC.AxisData.XScalePageStr.TickTextStyle : barChartCDC.AxisData.YScalePageStr.TickTextStyle;
            tickInfo.fontStyle = textStyle == eTextStyle.OiSmallText ? FontStyle.Regular : FontStyle.Bold;
            tickInfo.fontType = isXAxis ? barChartCDC.AxisData.XScalePageStr.Tick_byFontType : barChartCDC.AxisData.YScalePageStr.Tick_byFontType;

            if (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)))
                tickInfo.fontWidth = barChartCDC.OutlineFontSize;
            else
                tickInfo.fontWidth = isXAxis ? barChartCDC.AxisData.XScalePageStr.Tick_byFontWidth : barChartCDC.AxisData.YScalePageStr.Tick_byFontWidth;

            tickInfo.tickRegionHeight = 0;
            tickInfo.tickRegionWidth = 0;
            tickInfo.widthMagnification = isXAxis ? Helper.CheckAndGetMagnification(barChartCDC.AxisData.XScalePageStr.TickWidthMagnification) : Helper.CheckAndGetMagnification(barChartCDC.AxisData.YScalePageStr.TickWidthMagnification);
            tickInfo.heightMagnification = isXAxis ? Helper.CheckAndGetMagnification(barChartCDC.AxisData.XScalePageStr.TickHeightMagnification) : Helper.CheckAndGetMagnification(barChartCDC.AxisData.YScalePageStr.TickHeightMagnification);
            // Left end of the X tick region. DrawTickNumberText clamps bitmap numbers so they end
            // before this start plus the region width.
            tickInfo.tickRegionStartX = isXAxis ? actBox.X : 0;

            // Bitmap digits are treated as 8 pixels wide and 16 pixels high before magnification.
            // Example: 5 digits with width magnification 1 give a Y region 40 pixels wide. An X
            // region with height magnification 2 is 32 pixels high.
            if (tickInfo.fontType == (int)eDataDisplayStyle.BitmapFont)
            {
                tickInfo.fontIndex = (int)eBitFontSelected.DataDisplayDigit;
                tickInfo.tickFont = null;

                if (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)))
                {
                    tickInfo.tickRegionHeight = isXAxis ? OutlineTickSize.Height : actBox.Height;
                    tickInfo.tickRegionWidth = isXAxis ? actBox.Width : tickInfo.tickMaxDigit * OutlineTickSize.Width;
                }
                else
                {
                    tickInfo.tickRegionHeight = isXAxis ? (int)(16f * tickInfo.heightMagnification) : actBox.Height;
                    tickInfo.tickRegionWidth = isXAxis ? actBox.Width : (int)(tickInfo.tickMaxDigit * 8 * tickInfo.widthMagnification);
                }

            }
            else /// Windows Font or 7-Segment
            {
                // The font index picks the outline index when outline drawing is active. Otherwise
                // it picks the small outline entry for Windows fonts and the medium one for
                // 7-segment fonts.
                tickInfo.fontIndex = IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)) ? (int)eWNV4SizableBmpOutline.OutlineIndex : (int)tickInfo.fontType == (int)eDataDisplayStyle.WindowsFont ? (int)eWindowsFonts.OutlineSmall : (int)eWindowsFonts.OutlineMedium;
                String fontName = (int)tickInfo.fontType == (int)eDataDisplayStyle.WindowsFont ? ConfigurationDataBase.Default
                            .GetValueForIniFile("NV4.INI", "GENERAL_FONTS", "2", string.Empty)
                            : ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "GENERAL_FONTS", "3", string.Empty);

                // The face is the text after the first comma of the configured value, so "x, Face"
                // gives "Face". An empty value falls back to a fixed family. A value without a
                // comma gives an empty face.
                String fontFace = String.IsNullOrEmpty(fontName) ? "MS Gothic" :
                fontName.Split(',').Length > 1 ? fontName.Split(new char[] { ',' })[1].Trim() : string.Empty;
                tickInfo.tickFont = new Font(fontFace, tickInfo.fontWidth * DrawingSite.ScaleZoom, tickInfo.fontStyle, GraphicsUnit.Point, 0);
                tickInfo.tickFont = GetFitSize(graphics, tickInfo.fontWidth, tickInfo.tickFont);

                if (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)))
                {
                    tickInfo.tickRegionHeight = isXAxis ? OutlineTickSize.Height : actBox.Height;
                    tickInfo.tickRegionWidth = isXAxis ? actBox.Width : tickInfo.tickMaxDigit * OutlineTickSize.Width;
                }
                else
                {
                    // Windows and 7-segment digits are treated as fontWidth wide and twice that
                    // high. Example: fontWidth 7 gives an X region 14 pixels high, and 5 digits
                    // give a Y region 35 pixels wide.
                    tickInfo.tickRegionHeight = isXAxis ? (int)Math.Ceiling(tickInfo.fontWidth * 2D) : actBox.Height;
                    tickInfo.tickRegionWidth = isXAxis ? actBox.Width : (int)(tickInfo.tickMaxDigit * tickInfo.fontWidth);
                }
            }
            return tickInfo;
        }
        /// <summary>
        /// Builds the formatted Min and Max strings and their lengths. tickMaxDigit is the longer
        /// one, which sizes the tick region and margins. totalDigit is 0 when numbers are hidden,
        /// and floatDigit is 0 when the floating-point option is off.
        /// </summary>
        void GetTickValueMaxDigit(BarChartCDC barChartCDC, ref TickSectionInfo tickInfo)
        {
            tickInfo.maxValueLength = 0;
            tickInfo.minValueLength = 0;

            if (this.IsHorizontalAxis(barChartCDC))
            {
                tickInfo.totalDigit = barChartCDC.AxisData.XScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED ? (int)barChartCDC.AxisData.XScalePageStr.Digits : 0;
                tickInfo.floatDigit = barChartCDC.AxisData.XScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED ? (int)barChartCDC.AxisData.XScalePageStr.FloatingDigit : 0;
            }
            else
            {
                tickInfo.totalDigit = barChartCDC.AxisData.YScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED ? (int)barChartCDC.AxisData.YScalePageStr.Digits : 0;
                tickInfo.floatDigit = barChartCDC.AxisData.YScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED ? (int)barChartCDC.AxisData.YScalePageStr.FloatingDigit : 0;
            }
            tickInfo.minValueLength = GetTickValueFormatStringAndDigit(barChartCDC.MinMaxMode_Minimum, barChartCDC.DataType, (float)barChartCDC.Min, tickInfo, ref tickInfo.formatMinValue);
            tickInfo.maxValueLength = GetTickValueFormatStringAndDigit(barChartCDC.MinMaxMode_Maximum, barChartCDC.DataType, (float)barChartCDC.Max, tickInfo, ref tickInfo.formatMaxValue);
            tickInfo.tickMaxDigit = tickInfo.maxValueLength < tickInfo.minValueLength ? tickInfo.minValueLength : tickInfo.maxValueLength;
        }

        /// <summary>
        /// Formats one tick value and returns its length, or 0 when empty. The string is changed
        /// only when tick numbers are shown and the mode is value or device. Otherwise the caller's
        /// previous text is kept.
        /// </summary>
        int GetTickValueFormatStringAndDigit(eMinMaxMode mode, eDataType dataType, float originValue, TickSectionInfo tickInfo, ref string formatValueString)
        {
            int digit, floatDigit;
            string[] valueSection = null;
            double value = Convert.ToDouble(originValue);
            this.GetIntegerFloatingDigit(value, originValue, out digit, out floatDigit, out valueSection);
            string integerPart = string.Empty, floatPart = string.Empty;
            if (mode == eMinMaxMode.E_VALUE_MINMAX && tickInfo.isShowTickNumber)
            {
                if (eDataType.E_DT_FLOAT32 == dataType)
                {
                    // For float data, digits are fitted into totalDigit places with floatDigit
                    // decimals. When both are equal the integer part is always "0". Example: total
                    // 2, float 2, value 3.14159 gives "0.14".
                    if (tickInfo.totalDigit >= tickInfo.floatDigit)
                    {
                        if (tickInfo.totalDigit == tickInfo.floatDigit)
                        {
                            var data = value.ToString("F" + tickInfo.floatDigit.ToString(), System.Globalization.CultureInfo.InvariantCulture).Split(new char[] { '.' });
                            integerPart = '0'.ToString();
                            floatPart = floatDigit < tickInfo.floatDigit ? data.Length > 1 ? data[1] : string.Empty : valueSection[1].Substring(0, tickInfo.floatDigit);
                            formatValueString = integerPart + "." + floatPart;
                        }
                        else
                        {
                            // Excess integer digits are dropped from the left, keeping the lowest
                            // digits, and Convert.ToInt64 strips leading zeros. Example: total 5,
                            // float 2, value 1005.25 keeps "005", which becomes 5, and the
                            // fraction "25" gives "5.25".
                            var integerLength = tickInfo.totalDigit - tickInfo.floatDigit;
                            integerPart = digit <= integerLength ? valueSection[0] : valueSection[0].Substring(digit - integerLength, integerLength);
                            if (tickInfo.floatDigit > 0)
                            {
                                var data = value.ToString("F" + tickInfo.floatDigit.ToString(), System.Globalization.CultureInfo.InvariantCulture).Split(new char[] { '.' });
                                // If the value has fewer real decimals than requested, the
                                // fraction comes from fixed-point rounding. For example, 1234.5
                                // with two decimals takes "50" from "1234.50". Otherwise the
                                // existing fraction is truncated to floatDigit characters.
                                floatPart = floatDigit < tickInfo.floatDigit ? data.Length > 1 ? data[1] : string.Empty : valueSection[1].Substring(0, tickInfo.floatDigit);
                                formatValueString = Convert.ToInt64(integerPart) + "." + floatPart;
                            }
                            else
                            {
                                formatValueString = Convert.ToInt64(integerPart).ToString();
                            }
                        }
                    }
                }
                else
                {
                    // Non-float data drops the sign and the fractional part, so 12.9 becomes "12".
                    // The sign is restored just below for negative values, so -3 becomes "-3".
                    formatValueString = ((int)Math.Abs(value)).ToString();
                }
                if (value < 0)
                {
                    formatValueString = '-' + formatValueString;
                }
            }
            else if (eMinMaxMode.E_DEVICE_MINMAX == mode && tickInfo.isShowTickNumber)
            {
                // Device-fed limits have no fixed value, so the text is a mask of the configured
                // shape. Examples: total 5 and float 2 give "***.**"; equal counts of 2 give
                // "*.**"; float 0 gives "*****". Non-float data always gets "***".
                if (eDataType.E_DT_FLOAT32 == dataType)
                {
                    if (tickInfo.totalDigit >= tickInfo.floatDigit)
                    {
                        if (tickInfo.totalDigit == tickInfo.floatDigit)
                        {
                            formatValueString = "*." + Helper.RepeatString("*", tickInfo.floatDigit);
                        }
                        else if (tickInfo.floatDigit > 0)
                        {
                            formatValueString = Helper.RepeatString("*", tickInfo.totalDigit - tickInfo.floatDigit) + '.' + Helper.RepeatString("*", tickInfo.floatDigit);
                        }
                        else
                        {
                            formatValueString = Helper.RepeatString("*", tickInfo.totalDigit);
                        }
                    }
                }
                else
                {
                    formatValueString = Helper.RepeatString("*", 3);
                }
            }
            return !string.IsNullOrEmpty(formatValueString) ? formatValueString.Length : 0;
        }

        /// <summary>
        /// Splits a value into integer and fraction strings using the invariant culture. Large
        /// values whose default text uses "E+" are reformatted with "#.#" to avoid exponents. The
        /// integer digit count comes from the double's text without its sign. The fraction digit
        /// count comes from the float's text with trailing zeros trimmed. Example: 1005.25 yields 4
        /// digits, 2 decimals and sections ["1005","25"].
        /// </summary>
        void GetIntegerFloatingDigit(double value, float orginValue, out int valueIntegerDigit, out int valueFloatingDigit, out string[] valueSection)
        {
            string valueWithoutScientificNotation = value.ToString(CultureInfo.InvariantCulture).ToUpperInvariant().Contains("E+") ? value.ToString("#.#", CultureInfo.InvariantCulture) : value.ToString(CultureInfo.InvariantCulture);
            string orginValueWithoutScientificNotation = orginValue.ToString(CultureInfo.InvariantCulture).ToUpperInvariant().Contains("E+") ? orginValue.ToString("#.#", CultureInfo.InvariantCulture) : orginValue.ToString(CultureInfo.InvariantCulture);
            valueSection = valueWithoutScientificNotation.Split(new char[] { '.' });
            string[] orginValueSection = orginValueWithoutScientificNotation.Split(new char[] { '.' });
            valueSection[0] = valueSection[0].Replace("-", string.Empty);
            // The returned sections take the sign-free integer part of the double but the fraction
            // of the float, which is the form the formatter substrings from.
            orginValueSection[0] = valueSection[0];
            valueIntegerDigit = valueSection[0].Length;
            if (orginValueSection.Length > 1)
            {
                valueFloatingDigit = orginValueSection[1].TrimEnd('0').Length;
            }
            else
            {
                valueFloatingDigit = 0;
            }
            valueSection = orginValueSection;
        }

        /// <summary>
        /// Shrinks a font until one '0' fits a cell fontWidth wide and twice that high, both scaled
        /// by zoom. It starts at 1.25 times the width in points and steps down 1 point at a time.
        /// Example: fontWidth 8 at zoom 1 tries 10, 9, 8 and so on. If the size reaches zero or
        /// below, the Font constructor throws.
        /// </summary>
        Font GetFitSize(Graphics graphics, int fontWidth, Font tickFont)
        {
            Font fitSizeOfFont;
            float fontFitWidth = fontWidth * 1.25f * DrawingSite.ScaleZoom;
            while (true)
            {
                fitSizeOfFont = new Font(tickFont.Name, fontFitWidth, tickFont.Style, tickFont.Unit);
                SizeF size = graphics.MeasureString("0", fitSizeOfFont, 3750, StringFormat.GenericTypographic);
                if (!(size.Width > fontWidth * DrawingSite.ScaleZoom) && !(size.Height > fontWidth * 2 * DrawingSite.ScaleZoom)) { break; }
                else
                {
                    fontFitWidth -= 1f;
                }
            }
            fitSizeOfFont = new Font(tickFont.Name, fontFitWidth, tickFont.Style, tickFont.Unit);

            return fitSizeOfFont;
        }

        /// <summary>
        /// Draws one tick number at an anchor point. On the X axis the text is centred on the tick.
        /// On the Y axis it is right-aligned to the tick's end and centred vertically. Bitmap text
        /// uses only the first row of glyph images.
        /// </summary>
        void DrawTickNumberText(Graphics graphics, TickSectionInfo tickFontInfo, float startX, float startY, bool isXAxis, int fontSizeIndex, byte fontType)
        {
            bool isDrawOutlineFont = IsDrawOutlineFont(Helper.IsOutLineFont(fontType));
            if (tickFontInfo.fontType == (int)eDataDisplayStyle.BitmapFont)
            {
                DrawBitmapFontStruct bitMapStruct = new DrawBitmapFontStruct
                {
                    textToBeDrawn = tickFontInfo.tickNumberText,
                    fontIndex = tickFontInfo.fontIndex,
                    fontInfo = 0,
                    xMagnification = tickFontInfo.widthMagnification,
                    yMagnification = tickFontInfo.heightMagnification,
                    textStyle = tickFontInfo.fontStyle == FontStyle.Regular ? eTextStyle.OiSmallText : eTextStyle.MessageText,
                    textColor = tickFontInfo.tickTextColor,
                    backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                    shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                };
                List<Bitmap> tickImgList;

                if (isDrawOutlineFont)
                    tickImgList = WNV4OutlineFont.Default.GetOutlineImgList(bitMapStruct.textToBeDrawn, fontSizeIndex, bitMapStruct.fontIndex, bitMapStruct.textColor).FirstOrDefault();
                else
                    tickImgList = WNV3FontManager.GetBitmapList(bitMapStruct).FirstOrDefault();

                if (isXAxis)
                {
                    int totalWidth = 0;
                    tickImgList.ForEach(bp => totalWidth += bp.Width);
                    startX -= totalWidth / 2f;
                    // Keeps X numbers inside the tick region. Example: region start 20 and width
                    // 100 give a limit of 120. A 30-pixel number anchored at 110 first starts at
                    // 95, ends at 125, and is moved back to 120-30-1 = 89.
                    startX = (startX + totalWidth) >= (tickFontInfo.tickRegionWidth + tickFontInfo.tickRegionStartX) ? (tickFontInfo.tickRegionWidth + tickFontInfo.tickRegionStartX - totalWidth) - 1 : startX;
                    // Shrunk glyphs, with magnification below 1, are pushed down one pixel.
                    startY = bitMapStruct.yMagnification < 1 ? startY + 1 : startY;
                }
                else
                {
                    int totalHeight = tickImgList.FirstOrDefault().Height;
                    startY -= (totalHeight / 2f - 1);
                    int totalWidth = 0;
                    tickImgList.ForEach(bp => totalWidth += bp.Width);
                    startX -= totalWidth;
                }
                for (int tickBitmapIndex = 0; tickBitmapIndex < tickImgList.Count; tickBitmapIndex++)
                {
                    graphics.DrawImage(tickImgList[tickBitmapIndex], new Rectangle((int)startX, (int)startY, tickImgList[tickBitmapIndex].Width, tickImgList[tickBitmapIndex].Height));
                    startX += tickImgList[tickBitmapIndex].Width;
                }
            }
            else /// Windows/7Seg Font
            {
                // Windows and 7-segment text is placed by character count times the digit width,
                // either OutlineTickSize.Width or fontWidth. It is half that width left for X
                // numbers and the full width left for Y numbers. Y numbers also move up half a
                // glyph height, or one fontWidth.
                if (isXAxis)
                {
                    startX -= isDrawOutlineFont ? tickFontInfo.tickNumberText.Length * OutlineTickSize.Width / 2 : tickFontInfo.tickNumberText.Length * tickFontInfo.fontWidth / 2;
                }
                else
                {
                    startX -= isDrawOutlineFont ? tickFontInfo.tickNumberText.Length * OutlineTickSize.Width : tickFontInfo.tickNumberText.Length * tickFontInfo.fontWidth;
                    startY -= isDrawOutlineFont ? OutlineTickSize.Height / 2 : tickFontInfo.fontWidth;
                }
                try
                {
                    if (isDrawOutlineFont)
                    {
                        var imgListFor7Seg = WNV4OutlineFont.Default.GetOutline7SegImgList(tickFontInfo.tickNumberText, tickFontInfo.fontWidth, tickFontInfo.tickTextColor);
                        int indx = 0;
                        DrawTextImageByLine(graphics, imgListFor7Seg[0], startX, startY, ref indx, false);
                    }
                    else
                    {
                        // The stroke and 7-segment drawer works in zoomed device coordinates, so
                        // the start point is multiplied by the zoom. The panel's scroll position
                        // and overlay offset are passed in separately.
                        WNV3WindowsStrokeFont.DrawStrokeFontOrSevenSegmentFontText(graphics,
                       tickFontInfo.tickFont, tickFontInfo.tickNumberText, Convert.ToInt32(tickFontInfo.fontWidth * DrawingSite.ScaleZoom), tickFontInfo.tickTextColor,
                       Convert.ToInt32(startX * DrawingSite.ScaleZoom), Convert.ToInt32(startY * DrawingSite.ScaleZoom), DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX, DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);
                    }
                }
                catch (Exception e)
                {
                    // Drawing errors are logged and swallowed, so one bad tick number does not
                    // stop the rest of the chart from painting.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));

                }
            }
        }

        /// <summary>
        /// Computes how far the scale is inset from the box so that the end tick numbers fit. Only
        /// the left and right margins affect horizontal layouts, and only top and bottom affect
        /// vertical ones. Example: 5 bitmap digits at magnification 1 give X margins of 5*8/2 = 20,
        /// so the Min text centred on the first tick stays inside the box.
        /// </summary>
        void SetMarginSize(TickSectionInfo tickSectionInfo, Rectangle actBox, BarChartCDC barChartCDC, ref int marginLeftWidth, ref int marginRightWidth, ref int marginTopHeight, ref int marginBottomHeight)
        {
            bool isXAxis = this.IsHorizontalAxis(barChartCDC);

            if (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)))
            {
                if (isXAxis)
                {
                    marginLeftWidth = tickSectionInfo.tickMaxDigit * OutlineTickSize.Width / 2;
                    // The right margin mirrors the left unless the box is too narrow to fit both
                    // plus 2 pixels. In that case it becomes Width - left - 2, which goes negative
                    // when the left margin alone exceeds the box.
                    marginRightWidth = marginLeftWidth * 2 + 2 <= actBox.Width ? marginLeftWidth : actBox.Width - marginLeftWidth - 2;
                    marginTopHeight = marginBottomHeight = tickSectionInfo.isShowTickLabel ?
                        actBox.Height - 1 - tickSectionInfo.tickRegionHeight - 1 - 24 : actBox.Height - 1 - tickSectionInfo.tickRegionHeight;
                }
                else
                {
                    marginLeftWidth = marginRightWidth = actBox.Width - 1 - tickSectionInfo.tickMaxDigit * OutlineTickSize.Width;
                    if (tickSectionInfo.isShowTickLabel) marginLeftWidth = marginRightWidth = marginLeftWidth - 1 - 24;
                    marginTopHeight = OutlineTickSize.Height / 2;
                    marginBottomHeight = marginTopHeight * 2 + 2 <= actBox.Height ? marginTopHeight : actBox.Height - marginTopHeight - 2;
                }
            }
            else
            {
                if (isXAxis)
                {
                    marginLeftWidth = tickSectionInfo.fontType == (int)eDataDisplayStyle.BitmapFont ? (int)(tickSectionInfo.tickMaxDigit * 8 * tickSectionInfo.widthMagnification / 2f) : (int)(tickSectionInfo.tickMaxDigit * tickSectionInfo.fontWidth / 2);
                    marginRightWidth = marginLeftWidth * 2 + 2 <= actBox.Width ? marginLeftWidth : actBox.Width - marginLeftWidth - 2;
                    marginTopHeight = marginBottomHeight = tickSectionInfo.isShowTickLabel ?
                        actBox.Height - 1 - tickSectionInfo.tickRegionHeight - 1 - 18 : actBox.Height - 1 - tickSectionInfo.tickRegionHeight;
                }
                else
                {
                    marginLeftWidth = marginRightWidth = tickSectionInfo.fontType == (int)eDataDisplayStyle.BitmapFont ? actBox.Width - 1 - (int)(tickSectionInfo.tickMaxDigit * 8 * tickSectionInfo.widthMagnification) : actBox.Width - 1 - tickSectionInfo.tickMaxDigit * tickSectionInfo.fontWidth;
                    if (tickSectionInfo.isShowTickLabel) marginLeftWidth = marginRightWidth = marginLeftWidth - 1 - 18;
                    // A vertical scale is inset by half a glyph height, so the top and bottom
                    // numbers centred on their ticks stay inside. That is 16*magnification/2 for
                    // bitmap digits, or one fontWidth otherwise.
                    marginTopHeight = tickSectionInfo.fontType == (int)eDataDisplayStyle.BitmapFont ? (int)(16f * tickSectionInfo.heightMagnification / 2f) : (int)tickSectionInfo.fontWidth;
                    marginBottomHeight = marginTopHeight * 2 + 2 <= actBox.Height ? marginTopHeight : actBox.Height - marginTopHeight - 2;
                }


            }
        }
        /// <summary>
        /// Positions the 10-pixel tick strip. For horizontal graphs it sits above the stacked
        /// bottom strips. For vertical graphs it sits to the right of the left-hand label and
        /// number strips.
        /// </summary>
        Rectangle GetAxisScaleRegion(Rectangle actBox, TickSectionInfo tickInfo, BarChartCDC barChartCDC, int marginLeftWidth, int marginRightWidth,
            int marginTopHeight, int marginBottomHeight)
        {
            bool isXAxis = this.IsHorizontalAxis(barChartCDC);
            Rectangle axisScaleRect = new Rectangle();
            if (isXAxis)
            {
                axisScaleRect.X = actBox.X + marginLeftWidth;
                axisScaleRect.Y = actBox.Y;
                int bottomHeight = 0;
                // Stacked bottom height, top to bottom: axis 11, numbers region+1, an extra 1 when
                // a label is shown, then the label at 18+1 (24+1 for outline fonts). Example: a
                // label, 16-pixel numbers and the axis give 19+17+1+11 = 48, so the strip starts
                // 48 pixels above the box bottom.
                bottomHeight += tickInfo.isShowTickLabel ? (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)) ? 24 : 18) + 1 : 0;
                bottomHeight += tickInfo.isShowTickNumber ? tickInfo.tickRegionHeight + 1 : 0;
                bottomHeight += tickInfo.isShowTickLabel ? 1 : 0;
                bottomHeight += tickInfo.isShowTickAxis ? 11 : 0;
                axisScaleRect.Y = actBox.Y + (actBox.Height - bottomHeight);
                if ((actBox.Width - marginLeftWidth - marginRightWidth) >= 2)
                    axisScaleRect.Width = actBox.Width - marginLeftWidth - marginRightWidth;
                else
                    axisScaleRect.Width = 2;
                axisScaleRect.Height = tickInfo.isShowTickAxis ? 10 : 0;
                // The strip is moved one pixel right and narrowed by one, so its first tick is
                // inside the box's left border.
                ++axisScaleRect.X;
                --axisScaleRect.Width;
            }
            else
            {
                axisScaleRect.X = actBox.Left;
                axisScaleRect.Y = actBox.Y + marginTopHeight;
                // Example for a vertical scale: a label (18+1+1) plus 40-pixel numbers (+1) put
                // the strip's left edge 61 pixels in from the box. Its height is the box minus the
                // top and bottom margins, with a minimum of 2.
                axisScaleRect.X += tickInfo.isShowTickLabel ? (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)) ? 24 : 18) + 1 : 0;
                axisScaleRect.X += tickInfo.isShowTickNumber ? tickInfo.tickRegionWidth + 1 : 0;
                axisScaleRect.X += tickInfo.isShowTickLabel ? 1 : 0;
                if ((actBox.Height - marginTopHeight - marginBottomHeight) >= 2)
                    axisScaleRect.Height = actBox.Height - marginTopHeight - marginBottomHeight;
                else
                    axisScaleRect.Height = 2;
                axisScaleRect.Width = tickInfo.isShowTickAxis ? 10 : 0;
            }
            return axisScaleRect;
        }

        /// <summary>
        /// Derives the bar area left over once the tick, number and label strips are removed. For
        /// horizontal graphs it is aligned to the scale's left margin. For vertical graphs it is
        /// right-aligned to the box.
        /// </summary>
        Rectangle GetBarRegion(Rectangle actBox, TickSectionInfo tickInfo, BarChartCDC barChartCDC, int marginLeftWidth, int marginRightWidth,
            int marginTopHeight, int marginBottomHeight)
        {
            bool isXAxis = this.IsHorizontalAxis(barChartCDC);
            Rectangle rapidBarRegion = new Rectangle();

            if (isXAxis)
            {
                rapidBarRegion.X = actBox.X + 1;
                rapidBarRegion.Y = actBox.Y + 1;
                // The width after margins drops to 2 when the margins leave 2 pixels or fewer.
                // Otherwise it loses one more pixel here and another below.
                if ((actBox.Width - marginLeftWidth - marginRightWidth) > 2)
                {
                    rapidBarRegion.Width = actBox.Width - marginLeftWidth - marginRightWidth;
                    rapidBarRegion.Width -= 1;
                }
                else
                    rapidBarRegion.Width = 2;
                rapidBarRegion.Height = actBox.Height - 1;
                rapidBarRegion.Height -= tickInfo.isShowTickAxis ? 11 : 0;
                rapidBarRegion.Height -= tickInfo.isShowTickNumber ? 1 + tickInfo.tickRegionHeight : 0;
                rapidBarRegion.Height -= tickInfo.isShowTickLabel ? 1 + (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)) ? 24 : 18) : 0;
                // The left margin is applied only when ticks are shown, which is also the only
                // case in which SetMarginSize produced non-zero margins.
                rapidBarRegion.X += tickInfo.isShowTickAxis ? marginLeftWidth : 0;
                rapidBarRegion.Height -= !tickInfo.isShowTickAxis ? 1 : 0;
                rapidBarRegion.Width -= 1;
            }
            else
            {
                rapidBarRegion.Y = actBox.Y + marginTopHeight;
                if ((actBox.Height - marginTopHeight - marginBottomHeight) > 2)
                {
                    rapidBarRegion.Height = actBox.Height - marginTopHeight - marginBottomHeight;
                    rapidBarRegion.Height -= 1;
                }
                else
                    rapidBarRegion.Height = 2;
                rapidBarRegion.Width = actBox.Width;
                // Vertical bar width example: box 200, axis 11, 40-pixel numbers +1, label 19
                // gives 129. The area is placed at Right-129, then moved one pixel right and
                // narrowed by one when a label is shown.
                rapidBarRegion.Width -= tickInfo.isShowTickAxis ? 11 : 0;
                rapidBarRegion.Width -= tickInfo.isShowTickNumber ? 1 + tickInfo.tickRegionWidth : 0;
                rapidBarRegion.Width -= tickInfo.isShowTickLabel ? 1 + (IsDrawOutlineFont(Helper.IsOutLineFont(barChartCDC.FontType)) ? 24 : 18) : 0;
                rapidBarRegion.X = actBox.Right - rapidBarRegion.Width;
                rapidBarRegion.X += tickInfo.isShowTickLabel ? 1 : 0;
                rapidBarRegion.Width -= tickInfo.isShowTickLabel ? 1 : 0;
                rapidBarRegion.Height += 1;
            }
            return rapidBarRegion;
        }

        #region [Horizontal / Vertical Devision]

        /// <summary>
        /// Only the two horizontal types count as horizontal. Every other graph type is laid out
        /// with the Y scale.
        /// </summary>
        bool IsHorizontalAxis(BarChartCDC barChartCDC)
        {
            return (barChartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR || barChartCDC.GraphType == eGraphType.E_HORIZONTAL_PEAK) ? true : false;
        }

        #endregion [Horizontal / Vertical Devision]

        /// <summary>
        /// Lays out one bar per device side by side, with SpaceBetweenBars gaps before, between and
        /// after them. Each bar's length is 10, 30, 50, 70 or 90 percent of the scale, chosen by
        /// index modulo 5. Example: bar region height 100, spacing 5, 3 devices gives a segment of
        /// 20 and bars 26 pixels thick at Y+5, Y+36 and Y+67.
        /// </summary>
        void DrawBarRegionRectangle(Graphics graphics, BarChartCDC barChartCDC, int totalDeviceCount, double rightEdge = 0)
        {
            bool isXAxis = this.IsHorizontalAxis(barChartCDC);

            Rectangle barRangeVirualScreenPosEdges = new Rectangle();
            int lth_now = 0; int lth_start = 0;
            int segment = barChartCDC.SpaceBetweenBars * (totalDeviceCount + 1);
            for (int j = 0; j < totalDeviceCount; j++)
            {
                if (isXAxis)
                {
                    barRangeVirualScreenPosEdges.X = barRegionRect.X;
                    barRangeVirualScreenPosEdges.Y = barRegionRect.Y;
                    barRangeVirualScreenPosEdges.Height = (barRegionRect.Height - segment) / totalDeviceCount;
                    barRangeVirualScreenPosEdges.Y += lth_now + (barChartCDC.SpaceBetweenBars * (j + 1));
                    if (barChartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR)
                    {
                        // The bar scale is rounded down to a multiple of the major divisions so
                        // bar ends line up with the integer tick step. Example: width 101 and 4
                        // divisions give 100, so bar j=2 is 50 pixels long. Convert.ToInt16 throws
                        // above 32767.
                        int majorDevisionsWithEqualDistance = (barRegionRect.Width - 1) / barChartCDC.AxisData.XScalePageStr.MajorDivisions * barChartCDC.AxisData.XScalePageStr.MajorDivisions;  //For equal Distance
                        barRangeVirualScreenPosEdges.Width = Convert.ToInt16(Math.Round((majorDevisionsWithEqualDistance * (((j % 5) * 20) + 10) / 100.0f), 0));
                        if (isReversed)
                        {
                            // Reversed bars keep their length but end at the reversed scale's far
                            // edge instead of starting at the left.
                            barRangeVirualScreenPosEdges.X = Convert.ToInt32(rightEdge) - barRangeVirualScreenPosEdges.Width;
                        }
                    }
                    else
                    {
                        // Peak graphs draw a 5-pixel marker at the bar's percentage of the region
                        // width. It is shifted left by the bar index, so j=3 moves 3 pixels.
                        // Reversal mirrors the marker's offset from the region's left edge about
                        // rightEdge.
                        barRangeVirualScreenPosEdges.Width = 5;
                        barRangeVirualScreenPosEdges.X += Convert.ToInt16(Math.Round((barRegionRect.Width * (((j % 5) * 20) + 10) / 100.0f), 0));
                        barRangeVirualScreenPosEdges.X = barRangeVirualScreenPosEdges.X - (j > 0 ? j : 0);
                        if (isReversed)
                        {
                            barRangeVirualScreenPosEdges.X = Convert.ToInt32(rightEdge) - (barRangeVirualScreenPosEdges.X - barRegionRect.X) - barRangeVirualScreenPosEdges.Width;
                        }
                    }
                    DrawBar(graphics, barChartCDC, barRangeVirualScreenPosEdges, j);
                    lth_now += barRangeVirualScreenPosEdges.Height;
                }
                else
                {
                    barRangeVirualScreenPosEdges.X = barRegionRect.X;
                    // Vertical bars share the width less 2 pixels and the gaps. Example: width
                    // 129, spacing 5, 2 devices gives segment 15 and bars (129-2-15)/2 = 56 wide.
                    barRangeVirualScreenPosEdges.Width = (barRegionRect.Width - 1 - 1 - segment) / totalDeviceCount;
                    barRangeVirualScreenPosEdges.X = barRangeVirualScreenPosEdges.X + lth_start + (barChartCDC.SpaceBetweenBars * (j + 1));
                    if (barChartCDC.GraphType == eGraphType.E_VERTICAL_BAR)
                    {
                        int majorDevisionsWithEqualDistance = (barRegionRect.Height - 1) / barChartCDC.AxisData.YScalePageStr.MajorDivisions * barChartCDC.AxisData.YScalePageStr.MajorDivisions;  //For equal Distance
                        // Bars grow upward from a baseline one whole number of major steps below
                        // the region top. When reversed, the top is pinned to the region top, so
                        // the same length hangs downward.
                        barRangeVirualScreenPosEdges.Y = barRegionRect.Top + majorDevisionsWithEqualDistance;
                        barRangeVirualScreenPosEdges.Height = Convert.ToInt16(Math.Round((majorDevisionsWithEqualDistance * (((j % 5) * 20) + 10) / 100.0f), 0));
                        barRangeVirualScreenPosEdges.Y -= barRangeVirualScreenPosEdges.Height;

                        if (this.isReversed)
                        {
                            barRangeVirualScreenPosEdges.Y = barRegionRect.Y;
                        }
                    }
                    else
                    {
                        // Vertical peak markers are 5 pixels high and sit their percentage of the
                        // region height above the bottom. They are nudged down by the bar index
                        // and then lifted 5 so the marker ends at that level. The reversed formula
                        // mirrors the position within the region.
                        barRangeVirualScreenPosEdges.Y = barRegionRect.Bottom;
                        barRangeVirualScreenPosEdges.Height = 5;
                        barRangeVirualScreenPosEdges.Y -= Convert.ToInt16(Math.Round((barRegionRect.Height * (((j % 5) * 20) + 10) / 100.0f), 0));
                        barRangeVirualScreenPosEdges.Y = barRangeVirualScreenPosEdges.Y + (j > 0 ? j : 0);
                        barRangeVirualScreenPosEdges.Y -= 5;
                        if (this.isReversed)
                        {
                            barRangeVirualScreenPosEdges.Y = barRegionRect.Y + (barRegionRect.Bottom - barRangeVirualScreenPosEdges.Bottom - barRangeVirualScreenPosEdges.Height);
                        }
                    }
                    DrawBar(graphics, barChartCDC, barRangeVirualScreenPosEdges, j);
                    lth_start += barRangeVirualScreenPosEdges.Width;
                }
            }
        }

        /// <summary>
        /// Draws a caption with a Windows font through the stroke-font helper. The font is prepared
        /// on the graphics and lines are encoded for the font's code page. Positions are computed
        /// in zoomed, scroll-adjusted device coordinates, and the font objects are released at the
        /// end. Any exception is logged and drawing stops.
        /// </summary>
        void DrawWinFontText(Graphics graphics, string drawingText, Rectangle rectActBox, bool isVertical, WindowsFontCDC winFontCDC, Color textColor, byte fontType)
        {
            try
            {
                int characterPitch = (int)winFontCDC.CharacterPitch;
                int lineSeparation = (int)winFontCDC.SpaceBetweenLines;
                float startx = 0, starty = 0;
                int width = 0, overhang = 0, height = 0;
                string[] lines;
                lines = Helper.GetLineArray(drawingText);
                IntPtr originalFont = IntPtr.Zero, hWinFont = IntPtr.Zero;
                WNV3WindowsStrokeFont.PrepareDrawWinfontText(graphics, winFontCDC.WinLogFont, textColor, ref originalFont, ref hWinFont, isVertical);
                Size winfontTextRectangle = new Size();
                Size actualSize = new Size();
                float magnificationRatio = DrawingSite.ScaleZoom;
                Rectangle zoomedActBox = new Rectangle(Convert.ToInt32(rectActBox.X * magnificationRatio), Convert.ToInt32(rectActBox.Y * magnificationRatio), Convert.ToInt32(rectActBox.Width * magnificationRatio), Convert.ToInt32(rectActBox.Height * magnificationRatio));

                Encoding winFontLanguage = Helper.GetWindowsEncoding(winFontCDC.CodePage, DrawingSite.IsPartLibScreenPanel);

                Point viewportOrigin = DrawingSite.AutoScrollPosition;

                lines = WNV3WindowsStrokeFont.GetEncodedLinesForWindows(lines, winFontLanguage);
                if (!isVertical)
                {
                    WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(originalFont, lines, ref actualSize, ref winfontTextRectangle, Convert.ToInt32(characterPitch * magnificationRatio), Convert.ToInt32(lineSeparation * magnificationRatio));
                    // Horizontal captions are centred on the box and start (1+18+1)*zoom pixels
                    // above its bottom, or (1+24+1)*zoom with outline fonts. Each later line moves
                    // down by the text rectangle height plus the scaled line spacing.
                    startx = zoomedActBox.Left + zoomedActBox.Width / 2 - winfontTextRectangle.Width / 2;
                    starty = zoomedActBox.Bottom - (1 + (IsDrawOutlineFont(Helper.IsOutLineFont(fontType)) ? 24 : 18) + 1) * magnificationRatio;
                    startx += (viewportOrigin.X + DrawingSite.OverlayOffsetX);
                    starty += viewportOrigin.Y + DrawingSite.OverlayOffsetY;
                    foreach (string line in lines)
                    {
                        WNV3WindowsStrokeFont.CalculateHeightAndOverhang(originalFont, ref height, ref overhang, ref width, line);
                        // When the helper reports no compatibility mode, each line is re-centred
                        // using its own measured width rather than the width of the whole block.
                        if (!Helper.IsWinFontCompatible())
                        {
                            Size textWidth = new Size();
                            WNV3WindowsStrokeFont.GetTextExtentPoint32(originalFont, line, line.Length, ref textWidth);
                            startx = zoomedActBox.Left + zoomedActBox.Width / 2 - textWidth.Width / 2;
                            startx += (viewportOrigin.X + DrawingSite.OverlayOffsetX);
                        }
                        startx += overhang;
                        WNV3WindowsStrokeFont.DrawLineForWinFont(originalFont, line, startx, starty, Convert.ToInt32(characterPitch * magnificationRatio), 0, false);
                        starty += winfontTextRectangle.Height + lineSeparation * magnificationRatio;
                    }
                }
                else
                {
                    WNV3WindowsStrokeFont.GetTextRectangleForHorizontalWriting(originalFont, lines, ref actualSize, ref winfontTextRectangle, Convert.ToInt32(characterPitch * magnificationRatio), Convert.ToInt32(lineSeparation * magnificationRatio));
                    // Vertical captions start 4*zoom pixels from the left and are centred on the
                    // box height. Each line is a column that moves right by the text height plus
                    // spacing.
                    startx = zoomedActBox.Left + 4 * magnificationRatio;
                    starty = zoomedActBox.Top + (zoomedActBox.Height + 1 * magnificationRatio) / 2 + winfontTextRectangle.Width / 2 - 1 * magnificationRatio;
                    startx += (viewportOrigin.X + DrawingSite.OverlayOffsetX);
                    starty += viewportOrigin.Y + DrawingSite.OverlayOffsetY;
                    int currentExtraCharSpacing = WNV3WindowsStrokeFont.GetTextCharacterExtra(originalFont);
                    // While drawing columns, the line separation is applied as the per-character
                    // extra spacing. The previous setting is restored afterwards so the font is
                    // left as it was found.
                    WNV3WindowsStrokeFont.SetTextCharacterExtra(originalFont, Convert.ToInt32(lineSeparation * magnificationRatio));
                    foreach (string line in lines)
                    {
                        WNV3WindowsStrokeFont.CalculateHeightAndOverhang(originalFont, ref height, ref overhang, ref width, line);
                        if (!Helper.IsWinFontCompatible())
                        {
                            Size textWidth = new Size();
                            WNV3WindowsStrokeFont.GetTextExtentPoint32(originalFont, line, line.Length, ref textWidth);
                            starty = zoomedActBox.Top + (zoomedActBox.Height + 1 * magnificationRatio) / 2 + textWidth.Width / 2 - 1 * magnificationRatio;
                            starty += (viewportOrigin.Y + DrawingSite.OverlayOffsetY);
                        }
                        starty -= overhang;
                        WNV3WindowsStrokeFont.TextOut(originalFont, (int)startx, (int)starty, line, line.Length);
                        startx += winfontTextRectangle.Height + lineSeparation * magnificationRatio;
                    }
                    WNV3WindowsStrokeFont.SetTextCharacterExtra(originalFont, currentExtraCharSpacing);
                }
                WNV3WindowsStrokeFont.ReleaseWinfontObject(graphics, ref originalFont, ref hWinFont);
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));
            }
        }
        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
        }
    }
}
