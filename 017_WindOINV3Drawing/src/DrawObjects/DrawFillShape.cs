/*
 * Represents one flood-fill point on the drawing panel and paints it by flooding the closed region
 * around that point with a solid color or a generated 32x32 pattern. Painting reads the point,
 * colors and pattern from the bound FillComponent. It converts the logical point to a device pixel
 * using the zoom and either the scroll position or the graphics transform, then passes the device
 * context to GDI flood fill. Moving has two phases: ProcessMove and ProcessShift build up a
 * temporary point, and Move or Shift commits it, keeping the data component and the drawing
 * object's fill point and selection lists in step. SetComponent or SetViewState must bind the data
 * component before painting or moving, because nearly every member casts it to FillComponent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary;
using WindOINV3.CDC;
using Win32 = WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32;


namespace WindOINV3.Drawing.DrawObjects
{
    internal class DrawFillShape : DrawComponent, IDisposable
    {
        Point selectedfillPoint;
        /// <summary>
        /// Pending position during a drag or nudge. It drifts away from SelectedFillPoint while
        /// ProcessMove or ProcessShift run, is committed by Move, and is reset to the committed
        /// point by a rejected Move and by every Shift.
        /// </summary>
        Point tempFillPointForMoving;

        public Point TempFillPointForMoving
        {
            get => tempFillPointForMoving;
            set => tempFillPointForMoving = value;

            
        }

        public Point SelectedFillPoint
        {
            get => selectedfillPoint;
            set
            {
                selectedfillPoint = value;
            }
        }
       
        public HatchBrush PatternBrush { get => patternBrush; set => patternBrush = value; }

        /// <summary>
        /// Defaults to white on black until UpdateBrush replaces it. SetImageColor reads only this
        /// brush's foreground and background colors, so the hatch style never reaches the flood
        /// fill.
        /// </summary>
        HatchBrush patternBrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.White, Color.Black);

        /// <summary>
        /// Rebuilt on every paint by SetDrawingBrushAndDrawingPen, so a brush chosen by UpdateBrush
        /// lasts only until the next Paint or PaintForNMF.
        /// </summary>
        SolidBrush drawBrush;

        Pen drawingPen;

        public  Pen DrawingPen
        {
            get => drawingPen;
            set => drawingPen = value;
        }
        public SolidBrush DrawBrush
        {
            get => drawBrush;
            set => drawBrush = value;
        }

        List<IDrawComponent> hitComponentsList = new List<IDrawComponent>();

        public List<IDrawComponent> HitComponentsList
        {
            get => hitComponentsList;
            set => hitComponentsList = value;
        }

        GraphicsPath shapePath = new GraphicsPath(), edgeFillPath = new GraphicsPath();

        public DrawFillShape()
        {
           
        }

        /// <summary>
        /// The selection square is 6x6 and centered on the point: (10,10) gives a rectangle at
        /// (7,7), which Rectangle.Contains reports for coordinates 7 through 12. The temporary
        /// point starts equal to the fill point, so the first drag begins with a zero offset.
        /// </summary>
        public DrawFillShape(Point FillPt1, Point FillPt2, DrawingPanel site, string ComponentTypeName)
        {
            SelectedFillPoint = new Point(FillPt1.X, FillPt1.Y);
            type = ComponentTypeName;

            DrawingSite = site;
            SelectionRectangle = new Rectangle(SelectedFillPoint.X - 3, SelectedFillPoint.Y - 3, 6, 6);
            GhostRect = SelectionRectangle;

            tempFillPointForMoving = SelectedFillPoint;

        }

        /// <summary>
        /// Refreshes the point from the data component and fills only when that point is inside the
        /// grid and not scrolled off the top or left edge. The marker and name are drawn
        /// afterwards, and only on the part library panel.
        /// </summary>
        public override void Paint(Graphics graphics,bool isConnectionPointCorrect= true,LayerOrderFrontBack layer= LayerOrderFrontBack.FRONT_LAYER,bool isDrawingOnNMF=false)
        {

            SelectedFillPoint = ((FillComponent)datacomponent).SelectedPaintPoint;

            // Width and Height grow by one because Rectangle.Contains excludes the right and
            // bottom edges; without this, a point on the grid's last column or row would never be
            // filled.
            var realDrawX = DrawingSite.GridRect;
            realDrawX.Width += 1;
            realDrawX.Height += 1;

            if (realDrawX.Contains(SelectedFillPoint))
            {
                // AutoScrollPosition is negative once the panel is scrolled, so negating it gives
                // the scrolled-away distance that the point must reach.
                if (SelectedFillPoint.X >= -DrawingSite.AutoScrollPosition.X)
                {
                    if (SelectedFillPoint.Y >= -DrawingSite.AutoScrollPosition.Y)
                    {
                    
                        SetDrawingBrushAndDrawingPen();

                        
                        graphics.PageUnit = GraphicsUnit.Pixel;

                        graphics.PageScale = DrawingSite.ScaleZoom;

                        graphics.SmoothingMode = SmoothingMode.None;
                        // Maps the logical point to the device pixel where the flood starts. For
                        // example, point (100,50) at zoom 2 with scroll position (-40,0) gives
                        // (160,100).
                        Point pixelColor = new Point((int)(SelectedFillPoint.X*graphics.PageScale), (int)(SelectedFillPoint.Y*graphics.PageScale)) +new Size(DrawingSite.AutoScrollPosition);
                        ePattern fillPattern = ((FillComponent)datacomponent).SelectedFillPattern;
                       
                        // The solid patterns pass DrawBrush, which is a SolidBrush. The others
                        // pass the HatchBrush, whose colors SetImageColor turns into a bitmap; the
                        // casts in FloodFillClosedShape depend on this pairing.
                        if (FillShapes())
                        {
                            FloodFillClosedShape(graphics, pixelColor, DrawBrush,fillPattern,DrawingSite.GridColorBrush);
                        }
                        else
                        {
                            FloodFillClosedShape(graphics, pixelColor,patternBrush, fillPattern, DrawingSite.GridColorBrush);
                        }
                        
                    }
                }
            }


            if (DrawingSite.IsPartLibScreenPanel)
            {
                DrawGhostShapeWhileMoving(graphics);
                ShowObjectNameInPartLib(graphics, 10);


            }
        }

        /// <summary>
        /// Draws a 6-pixel X marker at the committed point with the inverse-color pen when the
        /// shape is selected and not an overlay, or when it is on the part library panel. While a
        /// selected component is moving, it also draws a white X at the pending point.
        /// </summary>
        public override void DrawGhostShapeWhileMoving(Graphics graphics)
        {

            if ((IsSelected && !IsForOverLay) || DrawingSite.IsPartLibScreenPanel)
            {
                // DrawingPen comes from SetDrawingBrushAndDrawingPen or SetViewState, so one of
                // them must run before this method.
                graphics.DrawLine(DrawingPen, SelectedFillPoint.X - 3, SelectedFillPoint.Y - 3, SelectedFillPoint.X + 3, SelectedFillPoint.Y + 3);
                graphics.DrawLine(DrawingPen, SelectedFillPoint.X - 3, SelectedFillPoint.Y + 3, SelectedFillPoint.X + 3, SelectedFillPoint.Y - 3);

            }

            if (DrawingSite.DrawObject.isComponentBeingMoved && IsSelected)
            {

                graphics.DrawLine(new Pen(Color.White), TempFillPointForMoving.X - 3, TempFillPointForMoving.Y - 3, TempFillPointForMoving.X + 3, TempFillPointForMoving.Y + 3);
                graphics.DrawLine(new Pen(Color.White), TempFillPointForMoving.X - 3, TempFillPointForMoving.Y + 3, TempFillPointForMoving.X + 3, TempFillPointForMoving.Y - 3);

            }

            // The ghost lines are drawn on the raw device context with the stock hollow brush and
            // the raster mode selected. The previous mode and object are restored in reverse order
            // before the HDC is released back to the Graphics.
            var hdc1 = graphics.GetHdc();
            var oldObject = Win32.SelectObject(hdc1, Win32.GetStockObject(5)); // HOLLOW_BRUSH
            var oldRop = Win32.SetROP2(hdc1, 6); // R2_NOTXORPEN

            DrawGhostLines(hdc1);
            Win32.SetROP2(hdc1, oldRop);
            Win32.SelectObject(hdc1, oldObject);
            graphics.ReleaseHdc();

        }

        /// <summary>
        /// E_BACK100 fills with the background color and every other pattern uses the foreground
        /// color for DrawBrush. The marker pen always uses the inverse of the foreground color, so
        /// the X stands out against a foreground fill.
        /// </summary>
        private void SetDrawingBrushAndDrawingPen()
        {
            if (((FillComponent)datacomponent).SelectedFillPattern == ePattern.E_BACK100)
            {
                DrawBrush = new SolidBrush(((FillComponent)datacomponent).FillBackgroundColor);
            }
            else
            {
                DrawBrush = new SolidBrush(((FillComponent)datacomponent).FillForegroundColor);
            }

            DrawingPen = new Pen(getInverseColor(((FillComponent)datacomponent).FillForegroundColor));
        }

        /// <summary>
        /// Works like Paint, but takes the scroll offset from the graphics transform instead of the
        /// panel. When isDrawingOnNMF is true, the caller's PageScale is kept rather than replaced
        /// by the panel zoom.
        /// </summary>
        public override void PaintForNMF(Graphics g, List<IDrawComponent> drawCompList, bool isDrawingOnNMF = false)
        {

            SelectedFillPoint = ((FillComponent)datacomponent).SelectedPaintPoint;



            var realDrawX = DrawingSite.GridRect;
            realDrawX.Width += 1;
            realDrawX.Height += 1;

            if (realDrawX.Contains(SelectedFillPoint))
            {
                // Transform offsets are negative when the drawing is shifted, so their negation is
                // the hidden distance, matching the AutoScrollPosition test in Paint.
                if (SelectedFillPoint.X >= -g.Transform.OffsetX)
                {
                    if (SelectedFillPoint.Y >= -g.Transform.OffsetY)
                    {

                        SetDrawingBrushAndDrawingPen();


                        g.PageUnit = GraphicsUnit.Pixel;

                        if (!isDrawingOnNMF)
                        {

                            g.PageScale = DrawingSite.ScaleZoom;
                        }

                        g.SmoothingMode = SmoothingMode.None;

                        // Same mapping as Paint: point (30,20) at scale 1 with offset (-10,-5)
                        // starts the flood at (20,15). The offsets are truncated to whole pixels.
                        Point pixelColor = new Point((int)(SelectedFillPoint.X * g.PageScale), (int)(SelectedFillPoint.Y * g.PageScale)) + new Size((int)g.Transform.OffsetX, (int)g.Transform.OffsetY);
                        ePattern fillPattern = ((FillComponent)datacomponent).SelectedFillPattern;

                        if (FillShapes())
                        {
                            FloodFillClosedShape(g, pixelColor, DrawBrush, fillPattern, DrawingSite.GridColorBrush);
                        }
                        else
                        {
                            FloodFillClosedShape(g, pixelColor, patternBrush, fillPattern, DrawingSite.GridColorBrush);
                        }


                    }
                }
            }
            
        }

        /// <summary>
        /// Places the point proportionally inside the group's bounds. For example, corners
        /// (100,100) and (300,200) with ratios 0.25 and 0.5 give (150,150). The result is
        /// truncated, and the new point is written back to the data component.
        /// </summary>
        public override void ResizeEntityForGroup(Point topLeft, Point rightBottom)
        {

            selectedfillPoint.X = (int)(topLeft.X + Math.Abs(topLeft.X - rightBottom.X) * datacomponent.XStartPointRatio);
            selectedfillPoint.Y = (int)(topLeft.Y + Math.Abs(topLeft.Y - rightBottom.Y) * datacomponent.YStartPointRatio);

            SelectionRectangle = new Rectangle(SelectedFillPoint.X - 3, SelectedFillPoint.Y - 3, 6, 6);
            ghostRect = SelectionRectangle;
            UpdateData();

        }


        /// <summary>
        /// Binds the data object only when this shape was created with type "FILL". It copies the
        /// current point into the start, end and paint points so that all three agree.
        /// </summary>
        public override void SetComponent(IComponent component)
        {
            if (type == "FILL")
            {


                datacomponent = component;
                datacomponent.StartPoint = SelectedFillPoint;
                datacomponent.EndPoint = SelectedFillPoint;
                ((FillComponent)datacomponent).SelectedPaintPoint = SelectedFillPoint;


                // An empty color means none was set, so a new fill defaults to a black background
                // and a white foreground.
                if (((FillComponent)datacomponent).FillBackgroundColor.IsEmpty)
                {
                    ((FillComponent)datacomponent).FillBackgroundColor = Color.Black;

                }

                if (((FillComponent)datacomponent).FillForegroundColor.IsEmpty)
                {
                    ((FillComponent)datacomponent).FillForegroundColor = Color.White;

                }
                if (((FillComponent)datacomponent).SelectedFillPattern == ePattern.E_NONE)
                {

                    ((FillComponent)datacomponent).SelectedFillPattern = ePattern.E_NONE;
                }
            }
        }

        /// <summary>
        /// Restores state from a stored component. The initial DrawBrush and pen are provisional:
        /// UpdateBrush then picks the brush that matches the saved pattern, and the next paint
        /// rebuilds both again.
        /// </summary>
        public override void SetViewState(IComponent component)
        {

            datacomponent = component;
            SelectedFillPoint = ((FillComponent)datacomponent).SelectedPaintPoint;
            DrawBrush = new SolidBrush(((FillComponent)datacomponent).FillForegroundColor);
            DrawingPen = new Pen(((FillComponent)datacomponent).FillBackgroundColor);
            UpdateBrush((FillComponent)component);

        }

        /// <summary>
        /// Pushes the current point into the data component. Start, end and paint point are kept
        /// identical because a fill has no extent.
        /// </summary>
        public override void UpdateData()
        {


            datacomponent.StartPoint = SelectedFillPoint;
            datacomponent.EndPoint = SelectedFillPoint;
            ((FillComponent)datacomponent).SelectedPaintPoint = SelectedFillPoint;
        }

        /// <summary>
        /// Inverts each RGB channel and makes the result fully opaque, whatever the input's alpha.
        /// For example, (255,200,0) becomes (0,55,255).
        /// </summary>
        public static Color getInverseColor(Color foregrndColor)
        {

            return Color.FromArgb(255 - foregrndColor.R, 255 - foregrndColor.G, 255 - foregrndColor.B);


        }

        /// <summary>
        /// E_FORE100 and E_NONE use the foreground color and E_BACK100 uses the background color
        /// for DrawBrush. Hatch patterns replace only PatternBrush, leaving DrawBrush as it was. A
        /// pattern not listed here changes neither brush.
        /// </summary>
        public void UpdateBrush(FillComponent component)
        {

            if (component.SelectedFillPattern == ePattern.E_FORE100)
            {


                DrawBrush = new SolidBrush(component.FillForegroundColor);               


            }
            else if (component.SelectedFillPattern == ePattern.E_BACK100)
            {


                DrawBrush = new SolidBrush(component.FillBackgroundColor);


            }
            else if (component.SelectedFillPattern == ePattern.E_NONE)
            {
                DrawBrush = new SolidBrush(component.FillForegroundColor);

            }
            else if (component.SelectedFillPattern == ePattern.E_FORE25)
            {

                UpdateHatchBrush(HatchStyle.Percent25, component);

            }
            else if (component.SelectedFillPattern == ePattern.E_FORE50)
            {

                UpdateHatchBrush(HatchStyle.Percent50, component);

            }
            else if (component.SelectedFillPattern == ePattern.E_HORIZONTAL_LINES)
            {

                UpdateHatchBrush(HatchStyle.LightHorizontal, component);

            }
            else if (component.SelectedFillPattern == ePattern.E_VERTICAL_LINES)
            {

                UpdateHatchBrush(HatchStyle.LightVertical, component);
            }

            else if (component.SelectedFillPattern == ePattern.E_SLANT_UP)
            {

                UpdateHatchBrush(HatchStyle.LightUpwardDiagonal, component);

            }
            else if (component.SelectedFillPattern == ePattern.E_SLANT_DOWN)
            {

                UpdateHatchBrush(HatchStyle.LightDownwardDiagonal, component);

            }
            else if (component.SelectedFillPattern == ePattern.E_CROSS_HATCH)
            {

                UpdateHatchBrush(HatchStyle.SmallGrid, component);
            }
            else if (component.SelectedFillPattern == ePattern.E_TINT)
            {

                UpdateHatchBrush(HatchStyle.Percent70, component);
            }



        }

        private void UpdateHatchBrush(HatchStyle style, FillComponent component)
        {

            // The foreground and background order matters: SetImageColor paints the pattern's
            // marks with ForegroundColor and the gaps with BackgroundColor.
            PatternBrush = new HatchBrush(style, component.FillForegroundColor, component.FillBackgroundColor);
        }

        public override IDrawComponent HitComponent(Point p)
        {
            if (Hit(p))
            {
                return this;
            }
            return null;
        }

        public override bool Hit(Point p)
        {
            

            // Uses the 6x6 square around the committed point, not the pending one, so hits follow
            // the last committed position during a drag.
            return SelectionRectangle.Contains(p);


        }

        //it will check fill pattern type filled shape or just a pattern 
        protected bool FillShapes()
        {
            // This set of three patterns must match the solid-brush test in FloodFillClosedShape.
            // Otherwise a HatchBrush would be cast to SolidBrush there, or the reverse.
            if (((FillComponent)datacomponent).SelectedFillPattern == ePattern.E_FORE100 ||
                ((FillComponent)datacomponent).SelectedFillPattern == ePattern.E_BACK100 ||
                ((FillComponent)datacomponent).SelectedFillPattern == ePattern.E_NONE)
            {
                return true;
            }
            return false;

        }

        public override Rectangle GetRect()
        {

            // Delegates to the drawing object, so the rectangle agrees with the entries kept in
            // FillPointsSelectionRect.
            return DrawingSite.DrawObject.getFillRectFromPoint(SelectedFillPoint);

        }

        /// <summary>
        /// Treats p as a movement offset. The test uses the committed point plus this offset, and
        /// the offset is added to the pending point only when that result is inside the working
        /// area.
        /// </summary>
        public override void ProcessMove(Point p)
        {
            Point newpoint = new Point(SelectedFillPoint.X + p.X, SelectedFillPoint.Y + p.Y);

            if (GetWorkingAreaRectangle().Contains(newpoint))
            {

                tempFillPointForMoving.X += p.X;
                tempFillPointForMoving.Y += p.Y;
            }
        }

        /// <summary>
        /// Commits a drag when p is inside the working area. The committed point moves by the
        /// distance between the pending and committed points; for example, (50,50) with pending
        /// (58,45) moves by (8,-5) to (58,45).
        /// </summary>
        public override void Move(Point p)
        {


            if (GetWorkingAreaRectangle().Contains(p))
            {
                // The old entries must be removed before the point changes, because both lookups
                // are keyed on the current point value. Doing it later would leave stale entries
                // in the drawing object's lists.
                DrawingSite.DrawObject.FillPointsSelectionRect.Remove(DrawingSite.DrawObject.getFillRectFromPoint(SelectedFillPoint));
                DrawingSite.DrawObject.FillPointsList.Remove(SelectedFillPoint);

                int XDirectionMovedPixels = tempFillPointForMoving.X - SelectedFillPoint.X;
                int YDirectionMovedPixels = tempFillPointForMoving.Y - SelectedFillPoint.Y;


                selectedfillPoint.X += XDirectionMovedPixels;
                selectedfillPoint.Y += YDirectionMovedPixels;


                ((FillComponent)datacomponent).SelectedPaintPoint = SelectedFillPoint;


                datacomponent.StartPoint = SelectedFillPoint;
                datacomponent.EndPoint = SelectedFillPoint;




                // The shared lists are re-added with the new point, and the selection and ghost
                // rectangles are recentered so that hit testing uses the new location.
                DrawingSite.DrawObject.FillPointsList.Add(SelectedFillPoint);
                DrawingSite.DrawObject.FillPointsSelectionRect.Add(DrawingSite.DrawObject.getFillRectFromPoint(SelectedFillPoint));

                SelectionRectangle = new Rectangle(SelectedFillPoint.X - 3, SelectedFillPoint.Y - 3, 6, 6);
                GhostRect = SelectionRectangle;
                
            }
            else
            {
                // A drop outside the working area cancels the drag by snapping the pending point
                // back to the committed one.
                TempFillPointForMoving = SelectedFillPoint;
            }
        }

        /// <summary>
        /// Applies the validated offset to the pending point only, skipping zero components. The
        /// ghost rectangle is not updated here.
        /// </summary>
        public override void ProcessShift(Point p)
        {
            Point offsetPoint = GetValidatedOffSetPoint(p);

            if (offsetPoint.X != 0)
            {
                tempFillPointForMoving.X += offsetPoint.X;
            }

            if (offsetPoint.Y != 0)
            {

                tempFillPointForMoving.Y += offsetPoint.Y;
            }



        }

        public override bool ProcessShift(Point offsetPoint, bool XcoordChanged, bool YcoordChanged)
        {

            bool isEntryExecuted = false;
            // The working-area test adds both offset components even when only one axis is
            // flagged. A move that would leave the area is rejected as a whole and returns false.
            Point newpoint = new Point(tempFillPointForMoving.X + offsetPoint.X, tempFillPointForMoving.Y + offsetPoint.Y);

            if (GetWorkingAreaRectangle().Contains(newpoint))
            {
                isEntryExecuted = true;
                if (XcoordChanged)
                {

                    tempFillPointForMoving.X += offsetPoint.X;
                }

                if (YcoordChanged)
                {

                    tempFillPointForMoving.Y += offsetPoint.Y;
                }

                // The ghost rectangle follows the pending point so that the preview shows where
                // Shift or Move would place the fill.
                GhostRect = new Rectangle(tempFillPointForMoving.X - 3, tempFillPointForMoving.Y - 3, 6, 6);

            }

            return isEntryExecuted;
        }

        /// <summary>
        /// Commits an offset directly, without checking the working area. It keeps the shared
        /// lists, data component and rectangles in the same order as Move.
        /// </summary>
        public override void Shift(Point p)
        {
            DrawingSite.DrawObject.FillPointsSelectionRect.Remove(DrawingSite.DrawObject.getFillRectFromPoint(SelectedFillPoint));
            DrawingSite.DrawObject.FillPointsList.Remove(SelectedFillPoint);


            selectedfillPoint.X += p.X;
            selectedfillPoint.Y += p.Y;


            ((FillComponent)datacomponent).SelectedPaintPoint = SelectedFillPoint;


            datacomponent.StartPoint = SelectedFillPoint;
            datacomponent.EndPoint = SelectedFillPoint;


            DrawingSite.DrawObject.FillPointsList.Add(SelectedFillPoint);
            DrawingSite.DrawObject.FillPointsSelectionRect.Add(DrawingSite.DrawObject.getFillRectFromPoint(SelectedFillPoint));

            SelectionRectangle = new Rectangle(SelectedFillPoint.X - 3, SelectedFillPoint.Y - 3, 6, 6);
            GhostRect = SelectionRectangle;
            // Resetting the pending point here gives the next ProcessMove or ProcessShift a zero
            // starting offset.
            TempFillPointForMoving = SelectedFillPoint;
        }

        /// <summary>
        /// Floods the area around selectedLocation, in device pixels, using a GDI brush built from
        /// drawBrush. The region is bounded by pixels that differ from the color sampled at the
        /// start pixel.
        /// </summary>
        public void FloodFillClosedShape(Graphics graphics, Point selectedLocation, Brush drawBrush, ePattern selectedpattern, Color backColor)
        {

            var hdc1 = graphics.GetHdc();
            // The start pixel's current color is read before any brush is selected. ExtFloodFill
            // then receives it as the reference color that defines the region.
            int startPt = Win32.GetPixel(hdc1, selectedLocation.X, selectedLocation.Y);
            IntPtr drawBrushh;
            IntPtr winBitmap = IntPtr.Zero;
            if (selectedpattern==ePattern.E_FORE100 ||
                selectedpattern == ePattern.E_BACK100||
                selectedpattern == ePattern.E_NONE)
            {
                drawBrushh = Win32.CreateSolidBrush(ColorTranslator.ToWin32(((SolidBrush)drawBrush).Color));
            }
            else
            {
                // Pattern fills are drawn from a 32x32 bitmap built pixel by pixel, converted to
                // an HBITMAP and wrapped in a GDI pattern brush.
                Bitmap colorPattern = SetImageColor(drawBrush, selectedpattern);
                winBitmap = colorPattern.GetHbitmap();

                drawBrushh = Win32.CreatePatternBrush(winBitmap);
            }
            // The created brush is selected so that ExtFloodFill paints with it. The previous
            // object is kept so that it can be reselected afterwards.
            var oldObj = Win32.SelectObject(hdc1, drawBrushh);
            Win32.ExtFloodFill(hdc1, selectedLocation.X, selectedLocation.Y, startPt, 1);

           
            // The original object is reselected before DeleteObject, because GDI does not delete
            // an object that is still selected into a device context.
            Win32.SelectObject(hdc1, oldObj);
            Win32.DeleteObject(drawBrushh);
            Win32.DeleteObject(winBitmap);
            // The HDC must be released before the Graphics object is used again.
            graphics.ReleaseHdc(hdc1);
        }
        /// <summary>
        /// Builds the pattern tile from the HatchBrush's two colors. 32 is a multiple of every
        /// period used (2 and 4), so the tile repeats without seams. Patterns without a case leave
        /// the bitmap's pixels at their initial value.
        /// </summary>
        public Bitmap SetImageColor(Brush drawBrush, ePattern selectedpattern)
        {
            Bitmap patternImg = new Bitmap(32, 32);
            for(int x=0;x<patternImg.Height;x++)
            {
                for(int y=0;y<patternImg.Width;y++)
                {

                    switch (selectedpattern)
                    {
                        // Odd columns are always background. Columns divisible by 4 are lit on
                        // even rows and the other even columns on odd rows, so (0,0) and (2,1) are
                        // foreground and one pixel in four is lit.
                        case ePattern.E_FORE25:
                            if (x % 2 != 0)
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                                continue;
                            }
                            if(((x %4 ==0) && (y%2 ==0)) || ((x % 4 != 0) && (y % 2 != 0)))
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                            continue;


                        // Checkerboard: a pixel is foreground when x+y is even, so (0,0) and (1,1)
                        // are lit and (1,0) is not, which covers half the tile.
                        case ePattern.E_FORE50:
                            if ((x+y) % 2 == 0)
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                            continue;
                        // Here y is the row, so every fourth row (0, 4, 8 and so on) is a
                        // foreground line.
                        case ePattern.E_HORIZONTAL_LINES:
                            if(y % 4 == 0)
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                            continue;


                        // Every fourth column (x = 0, 4, 8 and so on) is a foreground line.
                        case ePattern.E_VERTICAL_LINES:
                            if (x % 4 == 0)
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                            continue;


                        // Lit pixels satisfy x+y ≡ 3 (mod 4), for example (3,0), (2,1), (1,2) and
                        // (0,3), which forms diagonals four pixels apart.
                        case ePattern.E_SLANT_UP:
                            if ((x + y) % 4 == 3 )
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                            continue;

                        // Lit pixels lie on the diagonals where x and y differ by a multiple of 4,
                        // for example (0,0), (1,1) and (4,0).
                        case ePattern.E_SLANT_DOWN:
                            if (Math.Abs(y-x) % 4 == 0 )
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                            continue;

                        // A pixel is lit when it lies on every fourth row or column, which gives a
                        // grid of four-pixel cells.
                        case ePattern.E_CROSS_HATCH:
                            if (x % 4 == 0 || y % 4 == 0)
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                            continue;


                        // Each 4x4 cell lights (0,0), (2,2) and the four odd-odd positions (1,1),
                        // (1,3), (3,1) and (3,3). That is 6 of 16 pixels.
                        case ePattern.E_TINT:
                            if(x%4 ==0 && y%4 ==0 )
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            if ((x % 4 == 1 || x%4 == 3 ) &&  y%2== 1)
                            { 
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                           else if(x%4== 2 && y%4==2)
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).ForegroundColor);
                                continue;
                            }
                            else
                            {
                                patternImg.SetPixel(x, y, ((HatchBrush)drawBrush).BackgroundColor);
                            }
                            continue;
                    }

                }
            }
            return patternImg;
        }

        public override void SnapToGrid()
        {
            // The value returned by SnapPointToGrid is passed to Shift, which adds it to the point
            // as an offset and updates the shared lists and rectangles.
            Point snappedToGridPoint = SnapPointToGrid(selectedfillPoint);

            Shift(snappedToGridPoint);
        }

        public override void ResizeEntityForGroup(Point topLeft, Point rightBottom, bool isAddNMFImage = false)
        {
            // Acts only when isAddNMFImage is true. Adding 0.5 before truncation rounds
            // non-negative coordinates to the nearest pixel. The selection and ghost rectangles
            // are left unchanged here.
            if (isAddNMFImage)
            {
                ((FillComponent)datacomponent).SelectedPaintPoint = new Point((int)(topLeft.X + Math.Abs(topLeft.X - rightBottom.X) * datacomponent.XStartPointRatio + 0.5), (int)(topLeft.Y + Math.Abs(topLeft.Y - rightBottom.Y) * datacomponent.YStartPointRatio + 0.5));

                SelectedFillPoint = ((FillComponent)datacomponent).SelectedPaintPoint;
                
            }

        }
    }
}
