using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common;
using WindOINV3.GlobalLibrary;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.Drawing.Interfaces;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawFreeHandShapes : DrawShape
    {
        #region Private variables

        private Point[] arrayForReshapePoints;
        private Point[] tempArrayForMovingFreeHandshape;
        private string SelectedConnector = string.Empty;
        private int insertedPointIndex = -1;

        #endregion
        #region Public Properties

        /// <summary>
        /// index at which point is inserted while adding point
        /// </summary>
        public int InsertedPointIndex
        {
            get
            {
                return insertedPointIndex;
            }
            set
            {
                insertedPointIndex = value;
            }
        }

        /// <summary>
        /// Temp Array For Moving Free Hand shape
        /// </summary>
        public Point[] TempArrayForMovingFreeHandshape
        {
            get
            {
                return tempArrayForMovingFreeHandshape;
            }
            set
            {
                tempArrayForMovingFreeHandshape = value;
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Constructor for FreeHand
        /// </summary>
        /// <param name="to"></param>
        /// <param name="from"></param>
        /// <param name="arrayForfreehandshape"></param>
        /// <param name="site"></param>
        public DrawFreeHandShapes(Point from, Point to, DrawingPanel site, string ComponentTypeName, Point[] arrayForfreehandshape)
            : base(from, to, site, ComponentTypeName)
        {
            // The points are copied into this shape's own array, so later edits to the caller's
            // array do not change the shape.
            Array.Resize(ref arrayForFreeHandshape, arrayForfreehandshape.Length);
            Array.Copy(arrayForfreehandshape, arrayForFreeHandshape, arrayForfreehandshape.Length);
            // The reshape buffer always holds three points: the previous vertex, the dragged
            // vertex and the next vertex.
            arrayForReshapePoints = new Point[3];

            UpdateReshapeConnectionPoint();
        }

        /// <summary>
        /// Draw the component on the graphics context.
        /// </summary> 
        /// <param name="isDrawingOnNMF">Determines whether painting is done on permanent canvas or not</param>
        /// <param name="isConnectionPointCorrect">bool if valid con pt</param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            ///this component is from rear canvas and hence should not be drawn when front canvas is selected.
            ///To avoid this the component is no longer painted whenever front canvas is selected
            ///If the recently created todc of rcc is not same as the todc of the component, then it is checked whether it is from 
            ///FC or RC and appropriately assigned as FC or RC.
            if (DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && this.datacomponent.LayerOrder == CDC.LayerOrderFrontBack.BACK_LAYER)
            {
                IsSelected = false;
                return;
            }

            graphics.PageUnit = GraphicsUnit.Pixel;

            // When drawing on the permanent canvas the page scale is left as it is, so the zoom is
            // applied only to the on-screen view.
            if (!isDrawingOnNMF)
            {
                graphics.PageScale = DrawingSite.ScaleZoom;
            }

            DefaultFont = DrawingSite.font;

            if (datacomponent.ComponentType == "POLYGON")
            {
                // A single point cannot form a line or fill, so shapes with fewer than two
                // vertices are not drawn.
                if (ArrayForFreeHandShape.Length > 1)
                {
                    DrawPolylines(graphics, SelectionRect, ArrayForFreeHandShape, DefaultPen, true);

                    if (UseSolidBrush())
                    {
                        graphics.FillPolygon(SolidBrush, ArrayForFreeHandShape);
                    }
                    else if (UseHatchBrush())
                    {
                        graphics.FillPolygon(HatchBrush, ArrayForFreeHandShape);
                    }
                    else if (UseLinearGradationBrush())
                    {
                        // Gradient brushes are rebuilt from the component before filling, so they
                        // follow the current bounds.
                        UpdateBrush((ClosedShapeComponent)this.datacomponent);
                        graphics.FillPolygon(LinearGrBrush, ArrayForFreeHandShape);
                    }
                    else if (UsePathGradationBrush())
                    {
                        UpdateBrush((ClosedShapeComponent)this.datacomponent);
                        graphics.FillPolygon(PathGrBrush, ArrayForFreeHandShape);
                    }

                }
            }
            else if (datacomponent.ComponentType == "POLYLINE")
            {
                if (ArrayForFreeHandShape.Length > 1)
                {
                    DrawPolylines(graphics, SelectionRect, ArrayForFreeHandShape, DefaultPen, false);
                }
            }

            //Draw graphic component name with ER/FIle mode
            ShowObjectNameInPartLib(graphics, 2);
        }

        /// <summary>
        /// As Free hand happen to have ghost in poly point...
        /// </summary>
        /// <param name="graphics"></param>
        public override void DrawGhostShapeWhileMoving(Graphics graphics)
        {           
            if (DrawingSite.DrawObject.isResizeComponent && IsSelected || DrawingSite.DrawObject.isComponentBeingMoved && IsSelected)
            {
                SetArrayForMovingFreeHandshape();

                if (TempArrayForMovingFreeHandshape.Length > 1)
                {
                    DrawFreeHandShapeUsingGDI(graphics, this.datacomponent.ComponentType, TempArrayForMovingFreeHandshape);
                }
            }

            if (IsReshapeModeActive && !string.IsNullOrEmpty(ConnectionPointHit.Name) && !RightMouseClicked)
            {
                // A polygon vertex, or any polyline vertex other than the two ends, has a
                // neighbour on each side, so the three-point ghost (previous, dragged, next) is
                // drawn as a connected outline; the ends of a polyline go to the else branch
                // instead.
                if (datacomponent.ComponentType == "POLYGON" || (datacomponent.ComponentType == "POLYLINE" && int.Parse(ConnectionPointHit.Name) != 0 && int.Parse(ConnectionPointHit.Name) != arrayForFreeHandshape.Length - 1))
                {
                    if (arrayForReshapePoints != null)
                    {
                        WNVHelperFunction.IfDrawGhost = true;
                        DrawFreeHandShapeUsingGDI(graphics, this.datacomponent.ComponentType, arrayForReshapePoints);
                        ConnectionPoint cp = new ConnectionPoint(arrayForReshapePoints[1]);
                        cp.IsSelected = true;
                        // The handle is painted in device pixels, so the page scale is undone
                        // before painting and put back afterwards; the two calls must stay paired
                        // or the zoom is lost for the rest of the paint.
                        graphics.ScaleTransform(1 / graphics.PageScale, 1 / graphics.PageScale);
                        cp.Paint(graphics, true, LayerOrderFrontBack.FRONT_LAYER);
                        graphics.ScaleTransform(graphics.PageScale, graphics.PageScale);
                    }
                }
                else
                {
                    if (arrayForReshapePoints != null)
                    {
                        // Only the first vertex of a polyline is being dragged here, so only the
                        // segment to its following neighbour (slot 2) is drawn; the wrap-around
                        // neighbour in slot 0 is ignored.
                        if (int.Parse(ConnectionPointHit.Name) == 0)
                        {
                            graphics.DrawLine(Pens.MediumPurple, arrayForReshapePoints[2], arrayForReshapePoints[1]);
                        }
                        // Only the last vertex of a polyline is being dragged here, so only the
                        // segment to its preceding neighbour (slot 0) is drawn. With just two
                        // vertices both checks can hold for different indices, but only one
                        // matches the dragged index.
                        if (int.Parse(ConnectionPointHit.Name) == arrayForFreeHandshape.Length - 1)
                        {
                            graphics.DrawLine(Pens.MediumPurple, arrayForReshapePoints[0], arrayForReshapePoints[1]);
                        }
                        ConnectionPoint cp = new ConnectionPoint(arrayForReshapePoints[1]);
                        cp.IsSelected = true;
                        graphics.ScaleTransform(1 / graphics.PageScale, 1 / graphics.PageScale);
                        cp.Paint(graphics, true, LayerOrderFrontBack.FRONT_LAYER);
                        graphics.ScaleTransform(graphics.PageScale, graphics.PageScale);
                    }
                }
            }

        }


        /// <summary>
        /// to draw free hand shape using gdi
        /// done in zoom, and here logic is to divide by zoom
        /// </summary>
        /// <param name="g"></param>
        /// <param name="compType"></param>
        /// <param name="arrayForFreeHandShape"></param>
        private void DrawFreeHandShapeUsingGDI(Graphics g, string compType, Point[] arrayForFreeHandShape)
        {
            // Points are scaled by the page scale into device pixels because drawing through the
            // raw HDC ignores the Graphics transform; for example, at a scale of 1.5 the point
            // (10, 20) becomes (15, 30).
            Point[] tempArrayForFreeHandShape = new Point[arrayForFreeHandShape.Length];
            int i1 = 0;
            foreach (Point p in arrayForFreeHandShape)
            {
                tempArrayForFreeHandShape[i1] = new Point((int)(p.X * g.PageScale), (int)(p.Y * g.PageScale));
                i1++;
            }
            // Each GetHdc must be matched by ReleaseHdc, and the selected object and ROP2 mode are
            // restored first, so the Graphics can be used again after this call.
            IntPtr hdc = g.GetHdc();
            IntPtr pOld = Win32.SelectObject(hdc, Win32.GetStockObject(5));
            int nOldMode = Win32.SetROP2(hdc, 6);

            if (arrayForFreeHandShape != null && arrayForFreeHandShape.Length > 0)
            {
                DrawLinesOfFreeHandShape(hdc, tempArrayForFreeHandShape, compType);
            }
            Win32.SetROP2(hdc, nOldMode);
            Win32.SelectObject(hdc, pOld);
            g.ReleaseHdc();
        }

        /// <summary>
        /// Draw Lines of FreeHand shape
        /// </summary>
        /// <param name="hdc"></param>
        /// <param name="arrayPoints"></param>
        /// <param name="comType"></param>
        private void DrawLinesOfFreeHandShape(IntPtr hdc, Point[] arrayPoints, string comType)
        {
            int i = 0;

            // GhostLines is shared through WNVHelperFunction. When it starts empty, the first
            // segment is added without a duplicate check, and the loop then starts from the second
            // segment.
            if (WNVHelperFunction.GhostLines.Count == 0)
            {
                WNVHelperFunction.GhostLines.Add(new Point[] {arrayPoints[0], arrayPoints[1]} );
                i = 1;
            }

            // A segment already present in GhostLines, as judged by CheckHasCoincide, is not added
            // again, so segments shared between shapes are drawn once.
            for (int j = i; j < arrayPoints.Length - 1; j++)
            {
                if (!CheckHasCoincide(arrayPoints[j], arrayPoints[j + 1], WNVHelperFunction.GhostLines))
                {
                    WNVHelperFunction.GhostLines.Add(new Point[] {arrayPoints[j], arrayPoints[j + 1]});
                }

            }

            // A polygon is closed with a last-to-first segment, but not in reshape mode, where the
            // array holds only the three reshape points and closing it would draw a line from the
            // previous to the next neighbour.
            if (comType == "POLYGON" && !IsReshapeModeActive)
            {
                if (!CheckHasCoincide(arrayPoints[arrayPoints.Length - 1], arrayPoints[0], WNVHelperFunction.GhostLines))
                {
                    WNVHelperFunction.GhostLines.Add(new Point[] {arrayPoints[arrayPoints.Length - 1], arrayPoints[0]});
                }
            }

            DrawGhostLines(hdc);
         
        }



        /// <summary>
        /// Set Array For Moving Free Hand Shape
        /// The actual array for the components ie arrayForFreeHandShape will no get edited, new arrayForFreeHandShape will get calculated
        /// </summary>
        private void SetArrayForMovingFreeHandshape()
        {
            Array.Resize(ref tempArrayForMovingFreeHandshape, arrayForFreeHandshape.Length);
            Array.Copy(arrayForFreeHandshape, tempArrayForMovingFreeHandshape, arrayForFreeHandshape.Length);
            // Width and height are divided by at least 1, so a collapsed selection rectangle gives
            // a large ratio rather than a division by zero; for example, a ghost 200 wide over a
            // selection 100 wide gives 2.0.
            float widthRatio = (float)(GhostRect.Width) / (float)((SelectionRectangle.Width < 1) ? 1 : SelectionRectangle.Width);
            float heightRatio = (float)(GhostRect.Height) / (float)((SelectionRectangle.Height < 1) ? 1 : SelectionRectangle.Height);
            // If the size changes, this is a resize. Each axis is scaled about the edge that stays
            // fixed, and the branches where the ghost starts at the opposite edge handle a drag
            // past that edge, which flips the shape.
            if (SelectionRect.Size != GhostRect.Size)
            {
                for (int i = 0; i < TempArrayForMovingFreeHandshape.Length; i++)
                {
                        // With the left edge fixed, X = (X - Left) * ratio + Left; for example,
                        // Left 100, X 150 and ratio 2 give 200. A point already on the fixed edge
                        // keeps its value.
                        if (GhostRect.Left == SelectionRect.Left)
                        {
                            TempArrayForMovingFreeHandshape[i].X = (TempArrayForMovingFreeHandshape[i].X != SelectionRect.Left) ? Convert.ToInt32(((TempArrayForMovingFreeHandshape[i].X - SelectionRect.Left) * widthRatio) + SelectionRect.Left) : TempArrayForMovingFreeHandshape[i].X;
                        }
                        else if (GhostRect.Right == SelectionRect.Right)
                        {
                            TempArrayForMovingFreeHandshape[i].X = (TempArrayForMovingFreeHandshape[i].X != SelectionRect.Right) ? Convert.ToInt32(((TempArrayForMovingFreeHandshape[i].X - SelectionRect.Right) * widthRatio) + SelectionRect.Right) : TempArrayForMovingFreeHandshape[i].X;
                        }
                        else if (GhostRect.Left == SelectionRect.Right)
                        {
                            // The ghost's left edge has moved to the old right edge, so offsets
                            // from the old left are measured out from the old right; for example,
                            // Left 100, Right 200, X 150 and ratio 1 give 250.
                            TempArrayForMovingFreeHandshape[i].X = (TempArrayForMovingFreeHandshape[i].X != SelectionRect.Left) ? Convert.ToInt32(((TempArrayForMovingFreeHandshape[i].X - SelectionRect.Left) * widthRatio) + SelectionRect.Right) : (TempArrayForMovingFreeHandshape[i].X + SelectionRect.Width);
                        }
                        else if (GhostRect.Right == SelectionRect.Left)
                        {
                            TempArrayForMovingFreeHandshape[i].X = (TempArrayForMovingFreeHandshape[i].X != SelectionRect.Right) ? Convert.ToInt32(((TempArrayForMovingFreeHandshape[i].X - SelectionRect.Right) * widthRatio) + SelectionRect.Left) : (TempArrayForMovingFreeHandshape[i].X - SelectionRect.Width);

                        }

                   

                    if (GhostRect.Bottom == SelectionRect.Bottom)
                    {
                        TempArrayForMovingFreeHandshape[i].Y = (TempArrayForMovingFreeHandshape[i].Y != SelectionRect.Bottom) ? Convert.ToInt32(((TempArrayForMovingFreeHandshape[i].Y - SelectionRect.Bottom) * heightRatio) + SelectionRect.Bottom) : TempArrayForMovingFreeHandshape[i].Y;
                    }
                    else if (GhostRect.Top == SelectionRect.Top)
                    {
                        TempArrayForMovingFreeHandshape[i].Y = (TempArrayForMovingFreeHandshape[i].Y != SelectionRect.Top) ? Convert.ToInt32(((TempArrayForMovingFreeHandshape[i].Y - SelectionRect.Top) * heightRatio) + SelectionRect.Top) : TempArrayForMovingFreeHandshape[i].Y;
                    }
                    else if (GhostRect.Top == SelectionRect.Bottom)
                    {
                        TempArrayForMovingFreeHandshape[i].Y = (TempArrayForMovingFreeHandshape[i].Y != SelectionRect.Top) ? Convert.ToInt32(((TempArrayForMovingFreeHandshape[i].Y - SelectionRect.Top) * heightRatio) + SelectionRect.Bottom) : (TempArrayForMovingFreeHandshape[i].Y + SelectionRect.Height);
                    }
                    else if (GhostRect.Bottom == SelectionRect.Top)
                    {
                        TempArrayForMovingFreeHandshape[i].Y = (TempArrayForMovingFreeHandshape[i].Y != SelectionRect.Bottom) ? Convert.ToInt32(((TempArrayForMovingFreeHandshape[i].Y - SelectionRect.Bottom) * heightRatio) + SelectionRect.Top) : (TempArrayForMovingFreeHandshape[i].Y - SelectionRect.Height);
                    }
                   
                }               
            }
            else
            {
                // If the size is the same, this is a plain move, and every point is shifted by the
                // change in the ghost's location.
                Array.Resize(ref tempArrayForMovingFreeHandshape, arrayForFreeHandshape.Length);
                Array.Copy(arrayForFreeHandshape, tempArrayForMovingFreeHandshape, arrayForFreeHandshape.Length);
                int differenceX = GhostRect.Location.X - SelectionRect.Location.X;
                int differenceY = GhostRect.Location.Y - SelectionRect.Location.Y;
                for (int i = 0; i < TempArrayForMovingFreeHandshape.Length; i++)
                {
                    TempArrayForMovingFreeHandshape[i].X = TempArrayForMovingFreeHandshape[i].X + differenceX;
                    TempArrayForMovingFreeHandshape[i].Y = tempArrayForMovingFreeHandshape[i].Y + differenceY;
                }
            }
        }

        /// <summary>
        /// ProcessMove:it is done after move onle, move moves by the move associated with p.x and y
        /// </summary>
        /// <param name="p"></param>
        public override void ProcessMove(Point p)
        {
            base.ProcessMove(p);
        }

        /// <summary>
        /// Move: the function that processes move of array as well as selectionectangle
        /// </summary>
        /// <param name="p"></param>
        public override void Move(Point p)
        {
            base.Move(p);
            // After a move, the handle of the point just added is painted again.
            insertedPointIndex = -1;
            UpdateReshapeConnectionPoint();
        }

        /// <summary>
        /// Shift the point by amount moved since last mouse down - so, there are two values of shift in X and Y direction
        /// the shifted selection rectangle is also there,our interest could have been restricted to shifted selection rectangle 
        /// but due to the nature the way free and its point are scattered we have to provide which points are to be shifted
        /// Shift Selection Rectangle of Free hand Shape
        /// </summary>
        /// <param name="ptShiftX"></param>
        /// <param name="ptShiftY"></param>
        /// <param name="ptWidth"></param>
        /// <param name="ptHeight"></param>
        public override void ShiftSelectionRect(int ptShiftX, int ptShiftY, int ptWidth, int ptHeight)
        {
            base.ShiftSelectionRect(ptShiftX, ptShiftY, ptWidth, ptHeight);
            for (int i = 0; i < ArrayForFreeHandShape.Length; i++)
            {
                ArrayForFreeHandShape[i].X += ptShiftX;
                ArrayForFreeHandShape[i].Y += ptShiftY;
            }
        }

        /// <summary>
        ///  ProcessResize : resize of selection rectangle and array together,done after resize has been completed not further at
        ///  each iteration
        /// </summary>
        /// <param name="endpt"></param>
        /// <param name="refpoint"></param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            base.ProcessResize(endpt, refpoint);
        }

        /// <summary>
        /// Resizing the rectangle according to width and height...function executes only after poly points has been resized
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public override void Resize(int width, int height)
        {
            Rectangle rectangle = new Rectangle(SelectionRectangle.X, SelectionRectangle.Y, SelectionRectangle.Width, SelectionRectangle.Height);

            int originalWidth = rectangle.Width;
            int originalHeight = rectangle.Height;

            // width and height gets resized in the parent function resize
            base.Resize(width, height);

            Rectangle newRectangle = new Rectangle(SelectionRectangle.X, SelectionRectangle.Y, SelectionRectangle.Width, SelectionRectangle.Height);

            // The ratios take the old size as the divisor, divided by at least 1 so a zero old
            // width or height does not give an infinite or NaN ratio.
            float xRatio = (float)newRectangle.Width / (float)((originalWidth < 1) ? 1 : originalWidth);
            float yRatio = (float)newRectangle.Height / (float)((originalHeight < 1) ? 1 : originalHeight);

            //resize each point
            for (int i = 0; i < arrayForFreeHandshape.Length; i++)
            {
                // Each point keeps its relative place in the box: X = newLeft + xRatio * (X -
                // oldLeft). For example, oldLeft 10, newLeft 20, ratio 0.5 and X 30 give 30.
                arrayForFreeHandshape[i].X = Convert.ToInt32(newRectangle.Left + xRatio * (arrayForFreeHandshape[i].X - rectangle.Left));
                arrayForFreeHandshape[i].Y = Convert.ToInt32(newRectangle.Top + yRatio * (arrayForFreeHandshape[i].Y - rectangle.Top));
            }

            // The stored PolyPoints gets the same array instance, so later edits to the vertex
            // array are also seen through the data component.
            datacomponent.PolyPoints = arrayForFreeHandshape;

            base.UpdateData();
        }

        public override void ResizeEntity(Point endPoint)
        {
            if (!snapRect.IsEmpty && !SelectionRectangle.IsEmpty)
            {

                //Selection rectangle width/Height will become less than 1 while resizing.
                SelectionRectangle.Width = (SelectionRectangle.Width < 1 ? 1 : SelectionRectangle.Width);
                SelectionRectangle.Height = (SelectionRectangle.Height < 1 ? 1 : SelectionRectangle.Height);
                Rectangle rectangle = new Rectangle(SelectionRectangle.X, SelectionRectangle.Y, SelectionRectangle.Width, SelectionRectangle.Height);

                int originalWidth = rectangle.Width;
                int originalHeight = rectangle.Height;

                // The new box comes from snapRect, which is also copied to GhostRect so the ghost
                // outline matches the stored result.
                SelectionRectangle.X = snapRect.X;
                SelectionRectangle.Y = snapRect.Y;
                SelectionRectangle.Width = (snapRect.Width < 1 ? 1 : snapRect.Width);
                SelectionRectangle.Height = (snapRect.Height < 1 ? 1 : snapRect.Height);
                GhostRect = snapRect;
                Rectangle newRectangle = new Rectangle(SelectionRectangle.X, SelectionRectangle.Y, SelectionRectangle.Width, SelectionRectangle.Height);

                float xRatio = (float)newRectangle.Width / (float)originalWidth;
                float yRatio = (float)newRectangle.Height / (float)originalHeight;

                //resize each point
                for (int i = 0; i < arrayForFreeHandshape.Length; i++)
                {
                    arrayForFreeHandshape[i].X = Convert.ToInt32(newRectangle.Left + xRatio * (arrayForFreeHandshape[i].X - rectangle.Left));
                    arrayForFreeHandshape[i].Y = Convert.ToInt32(newRectangle.Top + yRatio * (arrayForFreeHandshape[i].Y - rectangle.Top));
                }

                datacomponent.PolyPoints = arrayForFreeHandshape;

                EndCoordinateX = SelectionRectangle.Right;
                EndCoordinateY = SelectionRectangle.Bottom;
                StartCoordinateX = SelectionRectangle.X;
                StartCoordinateY = SelectionRectangle.Y;
                Height = SelectionRectangle.Height;
                Width = SelectionRectangle.Width;

                UpdateConnectionPoint();
                base.UpdateData();
            }
        }

        /// <summary>
        /// it is observed that the beizer treats the boundaries a bit different from that of free hand so resize of beizer to be commented
        /// and to be replaced by freehand resize
        /// </summary>
        /// <param name="topleft"></param>
        /// <param name="rightbottom"></param>
        public override void ResizeEntityForGroup(Point topLeft, Point rightBottom)
        {
            Rectangle rectangle = new Rectangle(SelectionRectangle.X, SelectionRectangle.Y, SelectionRectangle.Width, SelectionRectangle.Height);

            int originalWidth = rectangle.Width;
            int originalHeight = rectangle.Height;

            // The new box is placed inside the group box using the ratios stored on the data
            // component; for example, a group spanning 0 to 400 with XStartPointRatio 0.25 puts
            // the left edge at 100.
            SelectionRectangle.X = (int)(topLeft.X + Math.Abs(topLeft.X - rightBottom.X) * datacomponent.XStartPointRatio);
            SelectionRectangle.Y = (int)(topLeft.Y + Math.Abs(topLeft.Y - rightBottom.Y) * datacomponent.YStartPointRatio);
            SelectionRectangle.Width = Math.Abs((int)(topLeft.X + Math.Abs(topLeft.X - rightBottom.X) * datacomponent.XStartPointRatio) - (int)(topLeft.X + Math.Abs(topLeft.X - rightBottom.X) * datacomponent.XEndPointRatio));
            SelectionRectangle.Height = Math.Abs((int)(topLeft.Y + Math.Abs(topLeft.Y - rightBottom.Y) * datacomponent.YStartPointRatio) - (int)(topLeft.Y + Math.Abs(topLeft.Y - rightBottom.Y) * datacomponent.YEndPointRatio));
            ghostRect = SelectionRectangle;
            Rectangle newRectangle = new Rectangle(SelectionRectangle.X, SelectionRectangle.Y, SelectionRectangle.Width, SelectionRectangle.Height);

            // Unlike Resize, the ratio here comes from Helper.GetRatio instead of a direct
            // division.
            float xRatio = Helper.GetRatio(newRectangle.Width, originalWidth);
            float yRatio = Helper.GetRatio(newRectangle.Height, originalHeight);

            //resize each point
            for (int i = 0; i < arrayForFreeHandshape.Length; i++)
            {
                arrayForFreeHandshape[i].X = Convert.ToInt32(newRectangle.Left + xRatio * (arrayForFreeHandshape[i].X - rectangle.Left));
                arrayForFreeHandshape[i].Y = Convert.ToInt32(newRectangle.Top + yRatio * (arrayForFreeHandshape[i].Y - rectangle.Top));

            }

            datacomponent.PolyPoints = arrayForFreeHandshape;

            UpdateConnectionPoint();
            base.UpdateData();
        }

        /// <summary>
        /// HitComponent: only final logic to be provided - hit should return bool
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override IDrawComponent HitComponent(Point p)
        {
            if (Hit(p))
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Hit: Main search code
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override bool Hit(Point p)
        {
            bool hitStatus = false;

            // Each segment, including the closing last-to-first edge, is tested for both polylines
            // and polygons, and every segment is checked even after a hit.
            for (int i = 0; i < arrayForFreeHandshape.Length; i++)
            {
                if (i + 1 < arrayForFreeHandshape.Length)
                {
                    if (isPointOnLine(p, arrayForFreeHandshape[i], arrayForFreeHandshape[i + 1]))
                    {
                        hitStatus = true;
                    }
                }
                else if (i + 1 == arrayForFreeHandshape.Length)
                {
                    if (isPointOnLine(p, arrayForFreeHandshape[i], arrayForFreeHandshape[0]))
                    {
                        hitStatus = true;
                    }
                }
            }
            // When SpeclPattern is non-zero, the edge result is replaced by a bounding-box test on
            // the selection or ghost rectangle, so a miss on the edges can still be a hit.
            if (((ClosedShapeComponent)this.datacomponent).SpeclPattern != 0)
            {
                if (SelectionRectangle.Contains(p) || ghostRect.Contains(p))
                {
                    hitStatus = true;
                }
                else
                {
                    hitStatus = false;
                }
            }
            return hitStatus;
        }

        /// <summary>
        /// SetSelected: Selection status of complete shape including connection points
        /// </summary>
        /// <param name="selected"></param>
        public override void SetSelected(bool selected)
        {
            IsSelected = selected;

            foreach (ConnectionPoint cp in connectionPoints)
            {
                cp.IsSelected = IsSelected;
            }
        }

        /// <summary>
        /// set view state
        /// </summary>
        /// <param name="component"></param>
        public override void SetViewState(IComponent component)
        {
            this.Height = component.Height;
            this.Width = component.Width;
            ArrayForFreeHandShape = component.PolyPoints;
            this.datacomponent = component;
            this.UpdateBrush((ClosedShapeComponent)component);
            this.DefaultPen = ((ShapeComponent)component).LinePen;
        }

        /// <summary>
        /// UpdateData: updates data corresponding to Hittest updations and all, based on different parameters
        /// </summary>
        public override void UpdateData()
        {
            UpdateData(false);
            // The boundary stored for polygons is taken from the start and end points just
            // written, as width = End.X - Start.X and height = End.Y - Start.Y.
            Rectangle ConnectionPointsRectangle = new Rectangle(this.datacomponent.StartPoint.X, this.datacomponent.StartPoint.Y, this.datacomponent.EndPoint.X - this.datacomponent.StartPoint.X, this.datacomponent.EndPoint.Y - this.datacomponent.StartPoint.Y);
            ((ClosedShapeComponent)this.datacomponent).RCOldBoundaryForPoly = ConnectionPointsRectangle;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="isAddNMFImage"></param>
        public override void UpdateData(bool isAddNMFImage = false)
        {
            if (isAddNMFImage)
            {
                // Point coordinates are scaled by the ratio of the new size to the old size using
                // integer math, so results truncate; an old width or height of zero throws
                // DivideByZeroException.
                int Oldwidth = Math.Abs(datacomponent.EndPoint.X - datacomponent.StartPoint.X);
                int Oldheight = Math.Abs(datacomponent.EndPoint.Y - datacomponent.StartPoint.Y);
                //resize each point
                for (int i = 0; i < arrayForFreeHandshape.Length; i++)
                {
                    arrayForFreeHandshape[i].X = arrayForFreeHandshape[i].X * Width / Oldwidth;
                    arrayForFreeHandshape[i].Y = arrayForFreeHandshape[i].Y * Height / Oldheight;

                }

            }
            datacomponent.StartPoint = StartCoordinate;
            datacomponent.EndPoint = EndCoordinate;
            datacomponent.Height = Height;
            datacomponent.Width = Width;
            datacomponent.PolyPoints = ArrayForFreeHandShape;
        }

        /// <summary>
        /// Gets the rectangle when its Selection rectangle has been drawn and beingconnected, 
        /// this has to be removed once array for free hand shape has been drawn completely so should 
        /// never be used in all other functiosn
        /// </summary>
        /// <returns></returns>
        public override Rectangle GetRect()
        {
            Rectangle r = new Rectangle();
            r.X = Math.Min(TopLeft.Point.X, BottomRight.Point.X);
            r.Y = Math.Min(TopLeft.Point.Y, BottomRight.Point.Y);
            r.Width = Math.Max(TopLeft.Point.X, BottomRight.Point.X) - r.X;
            r.Height = Math.Max(TopLeft.Point.Y, BottomRight.Point.Y) - r.Y;
            return r;
        }

        /// <summary>
        /// Process Reshape
        /// </summary>
        /// <param name="pt"></param>
        public override void ProcessReshape(Point pt)
        {
            // Only the dragged slot changes during the drag; the vertex array is updated in
            // Reshape.
            arrayForReshapePoints[1] = new Point(pt.X, pt.Y);
        }

        /// <summary>
        /// Function to find point being hit during mouse down - needed for reshape
        /// </summary>
        /// <returns></returns>
        int FindHitPointIndex()
        {
            return int.Parse(ConnectionPointHit.Name);
        }

        /// <summary>
        /// UpdateConnection Point : from the array the connection should be formed and drawn initially and after
        /// each mouse move.
        /// </summary>
        public override void UpdateReshapeConnectionPoint()
        {
            reshapeConnectionPoints.Clear();
            int i = 0;
            foreach (Point pt in arrayForFreeHandshape)
            {
                ConnectionPoint cp = new ConnectionPoint(pt, DrawingSite);
                //this bool  is enabled for freehandshape/polygon so as not to repaint connectionpoint where 
                //new point is inserted
                if (insertedPointIndex != -1 && i == insertedPointIndex)
                {
                    cp.AllowPaint = false;
                }
                // Handle names are the vertex indices as strings, and code elsewhere parses them
                // back to index the vertex array.
                cp.Name = (i++).ToString();
                ReshapeConnPoints.Add(cp);
            }
        }

        /// <summary>
        /// To update selection rectangle after resize/reshape operation
        /// It calculates maximum and minimum of x and y values
        /// Start coordinate will be having minimum x and y values 
        /// End coordinate willb e having maximum x and y values
        /// </summary>
        public override void UpdateSelectionRectangle()
        {
            // The scan starts from the first vertex, so the array must not be empty. Because of
            // the else-if, a point that lowers the minimum is not checked against the maximum,
            // which is fine since a starting value taken from a real vertex is never below the
            // minimum.
            Point minimum = new Point(arrayForFreeHandshape[0].X, arrayForFreeHandshape[0].Y);
            Point maximum = new Point(arrayForFreeHandshape[0].X, arrayForFreeHandshape[0].Y);

            for (int i = 0; i < arrayForFreeHandshape.Length; i++)
            {
                Point position = arrayForFreeHandshape[i];

                if (minimum.X > position.X)
                {
                    minimum.X = position.X;
                }
                else if (maximum.X < position.X)
                {
                    maximum.X = position.X;
                }

                if (minimum.Y > position.Y)
                {
                    minimum.Y = position.Y;
                }
                else if (maximum.Y < position.Y)
                {
                    maximum.Y = position.Y;
                }
            }
            StartCoordinate = minimum;
            EndCoordinate = maximum;

            // The rectangle spans from the minimum to the maximum corner; for example, points (5,
            // 8) and (25, 3) give X 5, Y 3, width 20 and height 5.
            SelectionRectangle = new Rectangle(StartCoordinate.X, StartCoordinate.Y, Math.Abs(StartCoordinate.X - EndCoordinate.X), Math.Abs(StartCoordinate.Y - EndCoordinate.Y));
            StartCoordinateX = SelectionRectangle.X;
            StartCoordinateY = SelectionRectangle.Y;
            EndCoordinateX = SelectionRectangle.Right;
            EndCoordinateY = SelectionRectangle.Bottom;
            Height = SelectionRectangle.Height;
            Width = SelectionRectangle.Width;
            // The ghost is reset to the new selection, so the next move or resize ghost starts
            // with no offset.
            GhostRect = SelectionRect;

            UpdateConnectionPoint();
            UpdateData();
        }

        /// <summary>
        /// Hits the sides.
        /// </summary>
        /// <param name="p">The point to be hit.</param>
        /// <returns>Returns true if the line segment is hit.</returns>
        public override bool HitSides(Point p)
        {
            GraphicsPath path;
            Pen linePen;
            Point sp;
            Point ep;

            for (int i = 0; i < arrayForFreeHandshape.Length; i++)
            {
                //create a rectangle around the segment
                if (i != (arrayForFreeHandshape.Length - 1))
                {
                    sp = arrayForFreeHandshape[i];
                    ep = arrayForFreeHandshape[i + 1];
                }
                else
                {
                    sp = arrayForFreeHandshape[0];
                    ep = arrayForFreeHandshape[i];
                }
                //Fix for horizontal and vertical lines
                if (sp == ep)
                {
                    ep.Y += 1;
                }
                //Set up GraphicsPath
                path = new GraphicsPath();
                path.AddLine(sp, ep);
                // The path is widened with a 7-pixel pen, which gives a tolerance of about 3
                // pixels on each side of the line.
                linePen = new Pen(Color.Transparent, 7);

                //Widen the path to match the line pen
                path.Widen(linePen);
                linePen.Dispose();

                //Create a region from it
                Region region = new Region(path);
                path.Dispose();

                //See if the point is visible (inside the widened path)
                bool isVisible = region.IsVisible(p);
                region.Dispose();
                if (isVisible)
                {
                    //Point is within the line
                    return true;
                }
            }
            //Not within any lines
            return false;

        }

        /// <summary>
        /// to obtain the index of the line segment on which the point touches
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public int GetPointInsertionIndex(Point p)
        {
            GraphicsPath path;
            Pen linePen;
            Point sp;
            Point ep;

            // The first segment hit is returned, so with overlapping segments the lowest index
            // wins. The last index stands for the closing edge from the first vertex to the last.
            for (int i = 0; i < arrayForFreeHandshape.Length; i++)
            {
                //create a rectangle around the segment
                if (i != (arrayForFreeHandshape.Length - 1))
                {
                    sp = arrayForFreeHandshape[i];
                    ep = arrayForFreeHandshape[i + 1];
                }
                else
                {
                    sp = arrayForFreeHandshape[0];
                    ep = arrayForFreeHandshape[i];
                }
                //Set up GraphicsPath
                path = new GraphicsPath();
                path.AddLine(sp, ep);
                // The pen here is 10 pixels wide, wider than the one in HitSides, so clicking to
                // insert a point can succeed slightly further from the line than a side hit.
                linePen = new Pen(Color.Transparent, 10);

                //Widen the path to match the line pen
                path.Widen(linePen);
                linePen.Dispose();

                //Create a region from it
                Region region = new Region(path);
                path.Dispose();

                //See if the point is visible (inside the widened path)
                bool isVisible = region.IsVisible(p);
                region.Dispose();
                if (isVisible)
                {
                    //Point is within the line
                    return i;
                }
            }
            //Not within any lines
            return -1;
        }

        /// <summary>
        /// to add point
        /// </summary>
        public void AddPoint()
        {
            int pointInsertionIndex = GetPointInsertionIndex(HitPoint);
            if (pointInsertionIndex != -1)
            {
                // The new vertex goes right after the start of the segment hit; its handle index
                // is kept so UpdateReshapeConnectionPoint does not paint it. A hit on the closing
                // edge puts the point at the end of the array.
                insertedPointIndex = pointInsertionIndex + 1;
                List<Point> newArray = new List<Point>(arrayForFreeHandshape);
                newArray.Insert(pointInsertionIndex + 1, new Point(HitPoint.X, HitPoint.Y));
                Point[] tempNewArray = newArray.ToArray();
                Array.Resize(ref arrayForFreeHandshape, tempNewArray.Length);
                Array.Copy(tempNewArray, arrayForFreeHandshape, tempNewArray.Length);
                // The separate X and Y lists are cleared so the stored polygon is rebuilt from the
                // new point array.
                datacomponent.PolyPointsX = null;
                datacomponent.PolyPointsY = null;
                UpdateData();
                UpdateReshapeConnectionPoint();
            }
        }

        /// <summary>
        /// to delete point
        /// </summary>
        public void DeletePoint()
        {
            List<Point> newArray = new List<Point>(arrayForFreeHandshape);
            // This removes the vertex whose handle was hit, then clears the hit and the reshape
            // buffer so no stale index is used afterwards.
            newArray.RemoveAt(int.Parse(ConnectionPointHit.Name));
            Point[] tempNewArray = newArray.ToArray();
            Array.Resize(ref arrayForFreeHandshape, tempNewArray.Length);
            Array.Copy(tempNewArray, arrayForFreeHandshape, tempNewArray.Length);
            UpdateData();
            UpdateReshapeConnectionPoint();
            UpdateSelectionRectangle();
            ConnectionPointHit = new ConnectionPoint();
            ReInitializeReshapePointArray();
        }

        /// <summary>
        /// Initialize Reshape Point Array
        /// </summary>
        public override void InitializeReshapePointArray()
        {
            // Slot 0 holds the previous vertex, slot 1 the vertex being dragged, and slot 2 the
            // next vertex; the ends wrap around, so for index 0 the previous vertex is the last
            // one, and for the last index the next vertex is the first one.
            arrayForReshapePoints = new Point[3]; //- to have array of 3 old point, hit point, next point

            // ConnectionPointHit.Name must be a vertex index produced by
            // UpdateReshapeConnectionPoint; int.Parse throws on an empty or non-numeric name.
            if (int.Parse(ConnectionPointHit.Name) == 0)
            {
                arrayForReshapePoints[0] = new Point(arrayForFreeHandshape[arrayForFreeHandshape.Length - 1].X, arrayForFreeHandshape[arrayForFreeHandshape.Length - 1].Y);
            }
            else
            {
                arrayForReshapePoints[0] = new Point(arrayForFreeHandshape[int.Parse(ConnectionPointHit.Name) - 1].X, arrayForFreeHandshape[int.Parse(ConnectionPointHit.Name) - 1].Y);
            }
            arrayForReshapePoints[1] = new Point(arrayForFreeHandshape[int.Parse(ConnectionPointHit.Name)].X, arrayForFreeHandshape[int.Parse(ConnectionPointHit.Name)].Y);

            if (int.Parse(ConnectionPointHit.Name) + 1 == arrayForFreeHandshape.Length)
            {
                arrayForReshapePoints[2] = new Point(arrayForFreeHandshape[0].X, arrayForFreeHandshape[0].Y);
            }
            else
            {
                arrayForReshapePoints[2] = new Point(arrayForFreeHandshape[int.Parse(ConnectionPointHit.Name) + 1].X, arrayForFreeHandshape[int.Parse(ConnectionPointHit.Name) + 1].Y);
            }
        }

        /// <summary>
        /// ReInitializeReshapePointArray
        /// </summary>
        public override void ReInitializeReshapePointArray()
        {
           

            arrayForReshapePoints = null;
        }

        /// <summary>
        /// Reshape
        /// it can be observed that early the array for reshape in mouse down may happen to be null as it is instantiated each time
        /// </summary>
        /// <param name="pt"></param>
        public override void Reshape(Point pt)
        {
            base.Reshape(pt);
            // The dragged vertex is snapped before it is written back, so the stored point and its
            // handle both land on the snapped position.
            DrawingSite.DrawObject.SnapPoint(ref arrayForReshapePoints[1]);
            // The vertex array and its reshape handle are updated with separate Point copies so
            // both hold the same snapped position.
            arrayForFreeHandshape[int.Parse(ConnectionPointHit.Name)] = new Point(arrayForReshapePoints[1].X, arrayForReshapePoints[1].Y);
            reshapeConnectionPoints[int.Parse(ConnectionPointHit.Name)].Point = new Point(arrayForReshapePoints[1].X, arrayForReshapePoints[1].Y);

            ConnectionPointHit.Point = reshapeConnectionPoints[int.Parse(ConnectionPointHit.Name)].Point;
            // Handles are rebuilt, then data is stored, then the reshape buffer is cleared, and
            // finally the bounding box is recomputed from the moved vertex.
            UpdateReshapeConnectionPoint();
            UpdateData();
            // Clearing the buffer to null makes DrawGhostShapeWhileMoving skip the reshape ghost
            // until InitializeReshapePointArray runs on the next mouse down.
            ReInitializeReshapePointArray();
            UpdateSelectionRectangle();
        }
        #endregion

    }
}
