/*
 * Renders a pie-chart part either as a pie of equal slices or as a row or column of equal bars,
 * one for each channel entry whose reference device is set. Paint caches the data component in a
 * field, skips hidden or unauthorised parts, lets the base class draw the part, overlays the
 * slices or bars through DrawGraphsOnScreen, then shows info keyed to the first entry's reference
 * device. ProcessResize reads the cached field, so Paint or ResizeEntity must have run first.
 */
using System.Drawing;

using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.RepManager;
using System.Drawing.Drawing2D;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawPieChart : DrawPartObject
    {
        /// <summary>
        /// Set from datacomponent by Paint and ResizeEntity; it stays null until one of them runs,
        /// and ProcessResize reads it without setting it.
        /// </summary>
        private PartObjectComponent pieChartComponent;

        /// <summary>
        /// This is the constructor
        /// </summary>
        /// <param name="from">starting point</param>
        /// <param name="to">ending point</param>
        /// <param name="site">panel in which to draw</param>
        /// <param name="compontntTypeName">name of the component</param>
        public DrawPieChart(System.Drawing.Point from, System.Drawing.Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
        }

        /// <summary>
        /// This function is used to process resizing
        /// </summary>
        /// <param name="endpt">point to resize to</param>
        /// <param name="refpoint">reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Uses the component cached by an earlier Paint or ResizeEntity and passes its part
            // data, viewed as a label, to the base overload that does the resizing.
            PartLabelCDC plACDC = (PartLabelCDC)this.pieChartComponent.partDataCDC;
            this.ProcessResize(endpt, refpoint, plACDC);
        }

        /// <summary>
        /// This function is used to paint over the drawing
        /// </summary>
        /// <param name="dc">device context in which to draw</param>
        public override void Paint(System.Drawing.Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            this.pieChartComponent = (PartObjectComponent)this.datacomponent;
            PieChartCDC pieChartCDC = (PieChartCDC)this.pieChartComponent.partDataCDC;
            // && binds tighter than ||, so the part is hidden in two cases. The first is when a
            // layer setting exists, the front layer is not selected and this part sits on the back
            // layer. The second is when, outside the part library panel, display security denies
            // it. Either way it is deselected and nothing is drawn.
            if (this.DrawingSite.DrawObject.raccdc != null && !this.DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && this.pieChartComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER || (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(((PartDataCDC)pieChartCDC).DisplaySecurity)))
            {
                this.IsSelected = false;
                return;
            }
            // The base draws the part first, so the slices or bars are painted over it.
            base.Paint(graphics, pieChartCDC);

            DrawGraphsOnScreen(graphics, pieChartCDC);

            string strTriggerDevice = string.Empty;
            // The info caption uses the first entry's reference device, or an empty string when
            // the list is null or empty or that entry has none.
            if (pieChartCDC.PieChartDataList != null && pieChartCDC.PieChartDataList.Count > 0 && !string.IsNullOrEmpty(pieChartCDC.PieChartDataList[0].ReferenceDevice)) { strTriggerDevice = pieChartCDC.PieChartDataList[0].ReferenceDevice; }
            base.ShowInfo(graphics, pieChartCDC, strTriggerDevice, true, false, true);
            
        }

        /// <summary>
        /// This fucntion is used to call the draw method on the basis of chart type
        /// </summary>
        /// <param name="graphics">Graphics In which to draw</param>
        /// <param name="pieChartCDC">Data of PieChart</param>
        private void DrawGraphsOnScreen(Graphics graphics, PieChartCDC pieChartCDC)
        {
            // Counts entries with a non-empty reference device. For example, devices set on
            // entries 0 and 1 of four gives 2. Only the count is passed on, so drawing uses the
            // first that-many entries of the list, in order.
            int totConfiguredChannel = 0;
            for (int i = 0; i < pieChartCDC.PieChartDataList.Count; i++)
            {
                if (!string.IsNullOrEmpty(pieChartCDC.PieChartDataList[i].ReferenceDevice))
                {
                    totConfiguredChannel++;
                }
            }

            // A zero count draws nothing, which keeps the pie and bar divisions by the count away
            // from zero. Chart types other than the three checked draw nothing either.
            if (totConfiguredChannel > 0)
            {
                if (pieChartCDC.PieChartType == ePieChartType.Pie)
                {
                    this.DrawPieGraph(graphics, pieChartCDC, totConfiguredChannel);
                }
                else if (pieChartCDC.PieChartType == ePieChartType.E_HORIZONTAL_BAR_FOR_PIE || pieChartCDC.PieChartType == ePieChartType.E_VERTICAL_BAR_FOR_PIE)
                {
                    this.DrawHorizontalOrVerticalBar(graphics, pieChartCDC, totConfiguredChannel);
                }
            }
        }

        /// <summary>
        /// Implements the logic to draw a pie graph on the screen
        /// </summary>
        /// <param name="graphics">Graphics in which to draw</param>
        private void DrawPieGraph(Graphics graphics, PieChartCDC pieChartCDC, int totalChannelCount)
        {
            int iConfiguredChannels = totalChannelCount;

            // GDI+ measures angles clockwise from the positive x axis, so 270 starts the first
            // slice at twelve o'clock and later slices follow clockwise.
            float fStartAngle = 270f;
            // Every slice gets an equal share regardless of value. With 3 channels each slice
            // sweeps 120 degrees, starting at 270, 390 (that is, 30) and 510 (that is, 150).
            float fPieAngle = 360f / iConfiguredChannels;

            Rectangle rectPieChart = new Rectangle(pieChartCDC.ptStart.X, pieChartCDC.ptStart.Y, pieChartCDC.ptEnd.X - pieChartCDC.ptStart.X, pieChartCDC.ptEnd.Y - pieChartCDC.ptStart.Y);

            DrawPie(graphics, pieChartCDC, rectPieChart, iConfiguredChannels, fStartAngle, fPieAngle);
        }

        /// <summary>
        /// Draws the pie of pie chart
        /// </summary>
        /// <param name="graphics">Graphics in which to draw</param>
        /// <param name="rectPieChart">rectangle bounding the pie chart</param>
        /// <param name="iConfiguredChannels">configured channels</param>
        /// <param name="fStartAngle">Start angle of the pie</param>
        /// <param name="fPieAngle">Pie angle</param>
        private void DrawPie(Graphics graphics, PieChartCDC pieChartCDC, Rectangle rectPieChart, int iConfiguredChannels, float fStartAngle, float fPieAngle)
        {
            // Each pass builds an ellipse path over the whole chart box for the brush helper,
            // fills one slice, then advances the start angle by the sweep.
            for (int i = 0; i < iConfiguredChannels; i++)
            {
                Color frgrndClr = pieChartCDC.PieChartDataList[i].ClrFgColor;
                Color bgkgndClr = pieChartCDC.PieChartDataList[i].ClrBgColor;
                ePattern pattern = pieChartCDC.PieChartDataList[i].Pattern;

                using (GraphicsPath graphicsPath = new GraphicsPath())
                {
                    graphicsPath.AddEllipse(rectPieChart);
                    using (Brush brush = Helper.GetBrushAccordingToColor(frgrndClr, bgkgndClr, pattern, rectPieChart, graphicsPath))
                    {
                        graphics.FillPie(brush, rectPieChart, fStartAngle, fPieAngle);
                    }
                }
                fStartAngle += fPieAngle;
            }
        }

        /// <summary>
        /// Draws the newly configured data on the screen
        /// </summary>
        /// <param name="graphics">Graphics in which to draw</param>
        /// <param name="pieChartCDC">Data containing the pie chart information</param>
        /// <param name="totalChannelCount">Total channel count</param>
        private void DrawHorizontalOrVerticalBar(Graphics graphics, PieChartCDC pieChartCDC, int totalChannelCount)
        {
            bool isZeroOnOffShapeAvailable = false;

            Rectangle rectBar = new Rectangle(pieChartCDC.ptStart.X + 1, pieChartCDC.ptStart.Y + 1, pieChartCDC.ptEnd.X - pieChartCDC.ptStart.X, pieChartCDC.ptEnd.Y - pieChartCDC.ptStart.Y);

            isZeroOnOffShapeAvailable = RepresentationManager.Default.CheckIfRepresentationHasZeroOnOffShapes((int)pieChartCDC.OFFImageID, pieChartCDC);
            // Unless the image is three-state or the representation has zero on/off shapes, the
            // bars are inset 5 pixels on every side. For example, start (0,0) and end (100,60)
            // give (1,1,100,60), then (6,6,90,50).
            if (pieChartCDC.ImageType != eImageType.ThreeState && !isZeroOnOffShapeAvailable)
            {
                rectBar.X = rectBar.X + 5;
                rectBar.Y = rectBar.Y + 5;
                rectBar.Width = rectBar.Width - 10;
                rectBar.Height = rectBar.Height - 10;
            }

            int iConfiguredChannels = totalChannelCount;
            int barWidth = 0;
            int barHeight = 0;
            if (pieChartCDC.PieChartType == ePieChartType.E_HORIZONTAL_BAR_FOR_PIE)
            {
                // Integer division makes equal cells and drops any remainder. A width of 90 with 4
                // channels gives 22-pixel bars and leaves 2 pixels empty at the right.
                barWidth = rectBar.Width / iConfiguredChannels;
                barHeight = rectBar.Height;
            }
            else if (pieChartCDC.PieChartType == ePieChartType.E_VERTICAL_BAR_FOR_PIE)
            {
                barWidth = rectBar.Width;
                barHeight = rectBar.Height / iConfiguredChannels;
            }

            // The first cell sits at the area's top-left corner and spans the full height for
            // horizontal charts or the full width for vertical ones.
            Rectangle rect = new Rectangle();
            if (pieChartCDC.PieChartType == ePieChartType.E_HORIZONTAL_BAR_FOR_PIE)
            {
                rect = new Rectangle(rectBar.X, rectBar.Y, barWidth, rectBar.Height);
            }
            else if (pieChartCDC.PieChartType == ePieChartType.E_VERTICAL_BAR_FOR_PIE)
            {
                rect = new Rectangle(rectBar.X, rectBar.Y, rectBar.Width, barHeight);
            }

            for (int i = 0; i < iConfiguredChannels; i++)
            {
                this.DrawBar(graphics, rect, pieChartCDC, i);

                if (pieChartCDC.PieChartType == ePieChartType.E_HORIZONTAL_BAR_FOR_PIE)
                {
                    // Cells are laid edge to edge, because Right is X plus Width. With 22-pixel
                    // bars starting at 6, the next bar starts at 28.
                    rect.X = rect.Right;
                }
                else if (pieChartCDC.PieChartType == ePieChartType.E_VERTICAL_BAR_FOR_PIE)
                {
                    rect.Y = rect.Bottom;
                }
            }
        }

        /// <summary>
        /// Draws the bar
        /// </summary>
        /// <param name="graphics">Graphics in which the bar is to be drawn</param>
        /// <param name="rectBar">Rectangle of the bar</param>
        /// <param name="pieChartCDC">Configured data</param>
        private void DrawBar(Graphics graphics, Rectangle rectBar, PieChartCDC pieChartCDC, int indx)
        {
            Color frgrndClr = pieChartCDC.PieChartDataList[indx].ClrFgColor;
            Color bgkgndClr = pieChartCDC.PieChartDataList[indx].ClrBgColor;
            ePattern pattern = pieChartCDC.PieChartDataList[indx].Pattern;
            // One pixel comes off each size because GDI+ DrawRectangle covers Width+1 by Height+1
            // pixels. This keeps the outline inside the cell, so neighbouring bars do not overlap.
            Rectangle rect = new Rectangle(rectBar.X, rectBar.Y, rectBar.Width - 1, rectBar.Height - 1);
            using (GraphicsPath graphicsPath = new GraphicsPath())
            {
                graphicsPath.AddRectangle(rect);
                using (Brush brush = Helper.GetBrushAccordingToColor(frgrndClr, bgkgndClr, pattern, rectBar, graphicsPath))
                {
                    graphics.FillRectangle(brush, rect);
                }
            }
            // Only an unpatterned bar gets a 1-pixel outline in its foreground colour.
            if (pattern == ePattern.E_NONE)
            {
                using (Pen pen = new Pen(frgrndClr, 1))
                {
                    graphics.DrawRectangle(pen, rect);
                }
            }
        }

        public override void ResizeEntity(Point endPoint)
        {
            // Caches the data component before resizing, which a following ProcessResize relies
            // on.
            this.pieChartComponent = (PartObjectComponent)this.datacomponent;
            PartLabelCDC plACDC = (PartLabelCDC)this.pieChartComponent.partDataCDC;
            this.ResizeEntity(endPoint, plACDC);
        }
    }
}
