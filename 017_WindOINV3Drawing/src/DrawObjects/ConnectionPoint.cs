/*
 * Represents one handle point of a drawn object. The point is kept in unscaled drawing
 * coordinates, and Paint turns it into a small 6-by-6 box in page-scaled coordinates, drawn only
 * while the point is selected and painting is allowed. Paint caches the graphics page scale, and
 * Hit reuses that cached scale so the pick tolerance stays near five screen units at any zoom;
 * until Paint has run once, Hit works with a scale of 1. Move, Shift and Update change the stored
 * point, and GetRect returns the box from the latest Paint.
 */
using System;
using System.Drawing;
using System.Linq;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.PictureManager;

namespace WindOINV3.Drawing.DrawObjects
{
    public class ConnectionPoint : WindOINV3.Drawing.Interfaces.IDrawObject
    {
        #region Class Data

        /// <summary>
        /// Position in unscaled drawing coordinates; moves, shifts, updates and hit tests all work
        /// on this value, and only Paint multiplies it by the zoom.
        /// </summary>
        protected Point point;
        private DrawingPanel drawingPanel;
        /// <summary>
        /// Holds the last offset passed to Move(int, int); no other shown member reads it.
        /// </summary>
        private Point temppoint;
        private bool isSelected;
        /// <summary>
        /// Box drawn by Paint, in scaled coordinates; the constructors make it 7 by 7 at the
        /// origin, and Paint resets it to 6 by 6 on every call.
        /// </summary>
        private Rectangle rec1;
        /// <summary>
        /// Hit-test box, rebuilt by every Hit call in unscaled coordinates.
        /// </summary>
        private Rectangle rec2;
        protected bool isCircle = true;
        private Brush connectionPointBrush = Brushes.Lime;
        protected string name = string.Empty;
        protected bool isDragOverEffec = false;
        private bool hoveredEffect = false;
        private bool connectorEffect = false;
        private bool allowPaint = true;
        /// <summary>
        /// Page scale captured by the latest Paint and reused by Hit; it starts at 1.0.
        /// </summary>
        private float scalzoom = 1.0f;
        private bool isIntersected = false;
        private bool isVisible = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Each constructor leaves rec1 as a 7-by-7 box at the origin until Paint positions it;
        /// this one also starts the point at the origin with no drawing site.
        /// </summary>
        public ConnectionPoint()
        {
            this.point = new Point();
            this.rec1 = new Rectangle();
            this.rec2 = new Rectangle();
            this.temppoint = new Point();
            this.rec1.Height = 7;
            this.rec1.Width = 7;
        }

        public ConnectionPoint(Point pt)
        {
            this.point = new Point(pt.X, pt.Y);
            this.rec1 = new Rectangle();
            this.rec2 = new Rectangle();
            this.temppoint = new Point();
            this.rec1.Height = 7;
            this.rec1.Width = 7;

        }
        /// <summary>
        /// Only this constructor sets isCircle; the others keep its default of true.
        /// </summary>
        public ConnectionPoint(Point pt, bool Iscircle)
        {
            this.isCircle = Iscircle;
            this.point = new Point(pt.X, pt.Y);
            this.rec1 = new Rectangle();
            this.rec2 = new Rectangle();
            this.temppoint = new Point();
            this.rec1.Height = 7;
            this.rec1.Width = 7;

        }

        /// <summary>
        /// Attaches the drawing site through the DrawingSite property, which stores it as given
        /// with no null check.
        /// </summary>
        public ConnectionPoint(Point pt, DrawingPanel site)
        {
            this.point = new Point(pt.X, pt.Y);
            this.rec1 = new Rectangle();
            this.rec2 = new Rectangle();
            this.temppoint = new Point();
            DrawingSite = site;
            this.rec1.Height = 7;
            this.rec1.Width = 7;
        }
        public ConnectionPoint(int x, int y, DrawingPanel site)
        {
            this.point = new Point(x, y);
            this.rec1 = new Rectangle();
            this.rec2 = new Rectangle();
            this.temppoint = new Point();
            DrawingSite = site;
            this.rec1.Height = 7;
            this.rec1.Width = 7;
        }
        #endregion

        #region Properties
        public bool AllowPaint
        {
            get { return allowPaint; }
            set { allowPaint = value; }
        }
        public Brush ConnectionPointBrush
        {
            get { return connectionPointBrush; }
            set { connectionPointBrush = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public DrawingPanel DrawingSite
        {
            get
            {
                return drawingPanel;
            }
            set { drawingPanel = value; }
        }
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public bool IsIntersected
        {
            get { return isIntersected; }
            set { isIntersected = value; }
        }

        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        public Point Point
        {
            get { return this.point; }
            set { this.point = value; }
        }

        /// <summary>
        /// Writes the Y member of the point field in place; because point is a field and not a
        /// property, the change lands on the stored struct.
        /// </summary>
        public int PointY
        {
            get { return this.point.Y; }
            set { this.point.Y = value; }
        }

        public int PointX
        {
            get { return this.point.X; }
            set { this.point.X = value; }
        }

        public bool IsDragOverEffec
        {
            get { return isDragOverEffec; }
            set { isDragOverEffec = value; }
        }

        public bool HoveredEffect
        {
            get { return hoveredEffect; }
            set { hoveredEffect = value; }
        }

        public bool ConnectorEffect
        {
            get { return connectorEffect; }
            set { connectorEffect = value; }
        }
        #endregion

        /// <summary>
        /// Gereral routine of drawing the Connection Points.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="isConnectionPointsCorrect">This flag is used to resizing during connecting Connection point, 
        /// whenever draging and dropp ing occur, we don't want to see resizing arcs around the connection points,
        /// in that mode we just want to see edges.</param>
        public void Paint(Graphics graphics, bool isConnectionPointsCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            // Caches the page scale for Hit, then sets the box corner to the point times that
            // scale, truncated to whole units.
            this.scalzoom = graphics.PageScale;
            rec1.X = (int)(this.point.X * scalzoom);
            rec1.Y = (int)(this.point.Y * scalzoom);

            // With the flag on, the corner stays at the scaled point; otherwise the eight named
            // edge and corner handles move 3 units up and left so the box sits around the point,
            // e.g. point (10,20) at scale 2 gives (20,40), shifted to (17,37); any other name
            // keeps the unshifted corner.
            if (isConnectionPointsCorrect)
            {
                rec1.X = (int)(this.point.X * scalzoom);
                rec1.Y = (int)(this.point.Y * scalzoom);
            }
            else
            {
                if (Name == "BOTTOMRIGHT" || Name == "TOPLEFT" || Name == "TOPRIGHT" || Name == "BOTTOMLEFT")
                {
                    rec1.X = (int)(this.point.X * scalzoom) - 3;
                    rec1.Y = (int)(this.point.Y * scalzoom) - 3;

                }
                else if (name == "LEFTMIDDLE" || name == "RIGHTMIDDLE")
                {
                    rec1.X = (int)(this.point.X * scalzoom) - 3;
                    rec1.Y = (int)(this.point.Y * scalzoom) - 3;
                }
                else if (name == "TOPMIDDLE" || name == "BOTTOMMIDDLE")
                {
                    rec1.X = (int)(this.point.X * scalzoom) - 3;
                    rec1.Y = (int)(this.point.Y * scalzoom) - 3;
                }
            }
            // The size is reset here on every call, replacing the 7-by-7 size the constructors
            // set.
            rec1.Height = 6;
            rec1.Width = 6;

            // Nothing is drawn unless the point is selected and painting is allowed, so unselected
            // handles stay invisible.
            if (IsSelected && allowPaint)
            {

                // The layers are a black box, a white box one unit narrower, a gray inner box
                // inset one unit on each side, and a one-unit black strip below it; with rec1 at
                // (17,37) the inner box is (18,38,4,4) and the strip starts at y 42.
                Rectangle innerrect = new Rectangle(rec1.X + 1, rec1.Y + 1, rec1.Width - 2, rec1.Height - 2);
                graphics.DrawRectangle(Pens.Black, rec1);
                graphics.FillRectangle(Brushes.Black, rec1);
                graphics.DrawRectangle(Pens.White, rec1.X, rec1.Y, rec1.Width - 1, rec1.Height);
                graphics.FillRectangle(Brushes.White, rec1.X, rec1.Y, rec1.Width - 1, rec1.Height);
                graphics.DrawRectangle(Pens.Gray, innerrect);
                graphics.FillRectangle(Brushes.Gray, innerrect);

                graphics.DrawRectangle(Pens.Black, rec1.X + 1, rec1.Y + innerrect.Width + 1, rec1.Width - 1, 1);
                graphics.FillRectangle(Brushes.Black, rec1.X + 1, rec1.Y + innerrect.Width + 1, rec1.Width - 1, 1);
            }



        }


        /// <summary>
        /// To find a hit on the connection point.
        /// </summary>
        /// <param name="pointHit"></param>
        /// <returns></returns>
        public bool Hit(Point pointHit)
        {
            // The tolerance is five units divided by the cached zoom, rounded: scale 1 gives 5 and
            // a 10-by-10 box, while scale 2 gives (int)(2.5 + 0.5) = 3 and a 6-by-6 box in drawing
            // coordinates.
            int coef = (int)(5f / scalzoom + 0.5);
            this.rec2.X = this.Point.X - coef;
            this.rec2.Y = this.Point.Y - coef;
            this.rec2.Height = coef * 2;
            this.rec2.Width = coef * 2;
            // Rectangle.Contains counts the left and top edges but not the right and bottom ones,
            // so the hit area reaches one unit less on those sides.
            return this.rec2.Contains(pointHit);
        }

        /// <summary>
        /// Move the point over a given vector
        /// </summary>
        /// <param name="p"></param>
        public virtual void Move(Point p)
        {
            // Adds the vector to the stored point; the drawn box follows only on the next Paint.
            this.point.X += p.X;
            this.point.Y += p.Y;
        }

        /// <summary>
        /// move the connection point over an x,y vector
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Move(int x, int y)
        {

            // Adds the offset and also records it in temppoint.
            this.point.X += x;
            this.point.Y += y;
            temppoint.X = x;
            temppoint.Y = y;

        }
        public void SetDrawingSite(DrawingPanel panel)
        {
            this.DrawingSite = panel;
        }

        /// <summary>
        /// To get the Rect
        /// </summary>
        /// <returns></returns>
        public Rectangle GetRect()
        {
            // Returns the box from the latest Paint, in scaled coordinates; before any Paint it is
            // the 7-by-7 box at the origin.
            return rec1;
        }

        /// <summary>
        /// Shift a connection point over a vector, specified in new position
        /// </summary>
        /// <param name="p"></param>
        public virtual void Shift(Point p)
        {
            this.point.X += p.X;
            this.point.Y += p.Y;
        }

        /// <summary>
        /// update the connection point to a new position
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Update(int x, int y)
        {
            // Sets an absolute position, unlike Move and Shift, which add an offset.
            this.point.X = x;
            this.point.Y = y;
        }

        public IDrawComponent HitComponent(Point p)
        {
            // Always returns null, so a hit on a connection point never resolves to a component.
            return null;
        }
    }
}
