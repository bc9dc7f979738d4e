using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;


namespace WindOINV3.RepManager.RepresentationClasses
{
    /// <summary>
    /// RMBox class
    /// This class contains data and  functionanlity to represent rectangle drawing object
    /// </summary>
    public class RMBox : RMShape
    {
        #region Data Members
        /// <summary>
        /// The current points change with scaling and placement; the SwitchIni points keep the
        /// placed geometry so ResetIdsCoordinates can undo ManipulateCoordinates.
        /// </summary>
        private Point m_ptLeftTop;
        private Point m_ptRightBottom;
        private Point m_ptSwitchIniLeftTop;
        private Point m_ptSwitchIniRightBottom;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the left top.
        /// </summary>
        /// <value>The left top.</value>
        public Point LeftTop
        {
            get { return m_ptLeftTop; }
            set { m_ptLeftTop = value; }
        }

        /// <summary>
        /// Gets or sets the right bottom.
        /// </summary>
        /// <value>The right bottom.</value>
        public Point RightBottom
        {
            get { return m_ptRightBottom; }
            set { m_ptRightBottom = value; }
        }

        /// <summary>
        /// Gets or sets the switch ini left top.
        /// </summary>
        /// <value>The switch ini left top.</value>
        public Point SwitchIniLeftTop
        {
            get { return m_ptSwitchIniLeftTop; }
            set { m_ptSwitchIniLeftTop = value; }
        }

        /// <summary>
        /// Gets or sets the switch ini right bottom.
        /// </summary>
        /// <value>The switch ini right bottom.</value>
        public Point SwitchIniRightBottom
        {
            get { return m_ptSwitchIniRightBottom; }
            set { m_ptSwitchIniRightBottom = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="RMBox"/> class.
        /// </summary>
        /// <param name="ptLT">The pt LT.</param>
        /// <param name="ptBR">The pt BR.</param>
        public RMBox(Point ptLT, Point ptBR)
            : base((int)eRMShapeType.E_RMBox)
        {
            m_ptLeftTop = ptLT;
            m_ptRightBottom = ptBR;
            m_ptSwitchIniLeftTop = ptLT;
            m_ptSwitchIniRightBottom = ptBR;
            RMShapeType = eRMShapeType.E_RMBox;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RMBox"/> class.
        /// </summary>
        /// <param name="rmBox">The rm box.</param>
        public RMBox(RMBox rmBox)
            : base((int)eRMShapeType.E_RMBox)
        {
            m_ptLeftTop = rmBox.m_ptLeftTop;
            m_ptRightBottom = rmBox.m_ptRightBottom;
            m_ptSwitchIniLeftTop = rmBox.m_ptSwitchIniLeftTop;
            m_ptSwitchIniRightBottom = rmBox.m_ptSwitchIniRightBottom;
            m_iShadow = rmBox.m_iShadow;
            m_Color  = rmBox.m_Color;

             RMShapeType = eRMShapeType.E_RMBox;
        }
        #endregion

        #region functions
        /// <summary>
        /// Adds the coordinatesin the array.
        /// It can be used to add the intersting coordinates of the RMBox represented object into the passed list
        /// </summary>
        /// <param name="pointList">ref list of points.</param>
        public override void AddCoordinatesIntheArray(List<Point> pointList)
        {
            pointList.Add(m_ptLeftTop);
            pointList.Add(m_ptRightBottom);
        }

        /// <summary>
        /// Manipulates the coordinates.
        /// </summary>
        /// <param name="widthRatio">The width ratio.</param>
        /// <param name="heightRatio">The height ratio.
        /// Used to manipulate the interesting stored points as per the given ratio</param>
        public override void ManipulateCoordinates(float widthRatio, float heightRatio)
        {
            //its a work around only 
            Point ptOffset = new Point(0, 0);

            // The top-left is rounded to nearest, while the bottom-right gets +0.05 first so
            // values just under .5 round up. For 19 * 1.5 = 28.5, Convert.ToInt32 rounds half to
            // even and gives 28, but 28.55 gives 29.
            m_ptLeftTop.X = Convert.ToInt32(m_ptLeftTop.X * widthRatio);
            m_ptLeftTop.Y = Convert.ToInt32(m_ptLeftTop.Y * heightRatio);
            m_ptRightBottom.X = Convert.ToInt32(m_ptRightBottom.X * widthRatio + .05);
            m_ptRightBottom.Y = Convert.ToInt32((m_ptRightBottom.Y * heightRatio) + .05);

            m_ptLeftTop.Offset(ptOffset);
            m_ptRightBottom.Offset(ptOffset);
            // Offset pulls both corners inward, so the box shrinks by 2*Offset in each dimension.
            m_ptLeftTop.X = m_ptLeftTop.X + Offset.X;
            m_ptLeftTop.Y = m_ptLeftTop.Y + Offset.Y;
            m_ptRightBottom.X = m_ptRightBottom.X - Offset.X;
            m_ptRightBottom.Y = m_ptRightBottom.Y - Offset.Y;
        }

        /// <summary>
        /// Draws the specified g.
        /// </summary>
        /// <param name="g">The g.</param>
        public override void Draw(PartImageCDC a_PartImageCDC, Graphics g)
        {
            // Width and height are taken as RightBottom minus LeftTop, so the corners must already
            // be ordered or the rectangle comes out with negative size.
            Rectangle rectShape = new Rectangle(m_ptLeftTop.X, m_ptLeftTop.Y, m_ptRightBottom.X - m_ptLeftTop.X, m_ptRightBottom.Y - m_ptLeftTop.Y);
            ePattern eClrPattern;
            Color clrFill;
            Color clrBorder;
            GetColors(a_PartImageCDC, out clrFill, out clrBorder, out eClrPattern);

            AddShapeToGraphicsPath(rectShape);
            Brush brush = Helper.GetBrushAccordingToColor(clrFill, clrBorder, eClrPattern, rectShape, GrpPath);

            Pen pen = new Pen(clrFill, 1);
            g.FillRectangle(brush, rectShape);
            g.DrawRectangle(pen, rectShape.Left, rectShape.Top, rectShape.Width, rectShape.Height);
            pen.Dispose();
            brush.Dispose();

            if (Shadow != 0)
            {
                // The shadow outline is drawn one pixel inside the fill border so that it ends on
                // the last filled pixel.
                Pen penShdow = new Pen(ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(0), 1);
                g.DrawRectangle(penShdow, rectShape.Left, rectShape.Top, rectShape.Width - 1, rectShape.Height - 1);
                penShdow.Dispose();
            }
        }

        public override void DrawShadow(PartImageCDC a_PartImageCDC, Graphics g)
        {
            int zoomFactor;
            int endConst;

            // On dialogs the shadow is drawn at 1:1. Elsewhere it follows the part zoom, clamped
            // to at least 1, with a pen as wide as that zoom.
            if (a_PartImageCDC.IsRenderingOnDialog)
            {
                zoomFactor = 1;
                endConst = 1;
            }
            else
            {
                zoomFactor = Convert.ToInt32(RepresentationManager.Default.PartRAC.ZoomFactor >= 1 ? RepresentationManager.Default.PartRAC.ZoomFactor : 1);
                endConst = zoomFactor > 1 ? zoomFactor : 1;
            }

            // At zoom 4 the inset is 3 rather than 4. For example, LeftTop (10, 10) at zoom 4
            // starts the shadow at (13, 13), and a RightBottom of (50, 50) ends it at (46, 46).
            int shadowConst = (zoomFactor == 4) ? 3 : zoomFactor;
            Point p1 = new Point(m_ptLeftTop.X + shadowConst, m_ptLeftTop.Y + shadowConst);
            Point p2 = new Point(m_ptRightBottom.X - endConst, m_ptRightBottom.Y - endConst);
            Pen penWhite = new Pen(Color.White, zoomFactor);
            Pen penBlack = new Pen(Color.Black, zoomFactor);

            // Shadow 1 gives a raised look, with a light top and left edge and a dark right and
            // bottom edge. Shadow 2 swaps the colors for a sunken look. Any other value draws
            // nothing.
            if (Shadow == 1)
            {
                g.DrawLine(penWhite, p1.X, p1.Y, p2.X, p1.Y); //Top
                g.DrawLine(penWhite, p1.X, p1.Y, p1.X, p2.Y); //Left
                g.DrawLine(penBlack, p2.X, p1.Y, p2.X, p2.Y); //Right
                g.DrawLine(penBlack, p2.X, p2.Y, p1.X, p2.Y);//bottom
            }
            else if (Shadow == 2)
            {
                g.DrawLine(penBlack, p1.X, p1.Y, p2.X, p1.Y); //Top
                g.DrawLine(penBlack, p1.X, p1.Y, p1.X, p2.Y); //Left
                g.DrawLine(penWhite, p2.X, p1.Y, p2.X, p2.Y); //Right
                g.DrawLine(penWhite, p2.X, p2.Y, p1.X, p2.Y); //bottom				
            }
            penWhite.Dispose();
            penBlack.Dispose();
        }
    
        /// <summary>
        /// Resets the id coordinates.
        /// This function reset the values of the pts to initial values
        /// </summary>
        public override void ResetIdsCoordinates()
        {
            m_ptLeftTop = m_ptSwitchIniLeftTop;
            m_ptRightBottom = m_ptSwitchIniRightBottom;
        }

        /// <summary>
        /// Fills the draw object data for part library.
        /// </summary>
        /// <param name="drawObejctCDC">The draw obejctCDC.</param>
        public override void FillDrawObjectDataForPartLibrary(DrawObjectCDC drawObejctCDC)
        {
            base.FillDrawObjectDataForPartLibrary(drawObejctCDC);
            ((ScreenEntityCDC)drawObejctCDC).ptStart = m_ptSwitchIniLeftTop;
             ((ScreenEntityCDC)drawObejctCDC).ptEnd = m_ptSwitchIniRightBottom;

             // The cast to short truncates any coordinate outside the Int16 range.
             drawObejctCDC.DisplayPointX = (short)m_ptSwitchIniLeftTop.X;
             drawObejctCDC.DisplayPointY = (short)m_ptSwitchIniLeftTop.Y; 

        }

        /// <summary>
        /// Sets the id's coordinates.
        /// </summary>
        /// <param name="ptIDCoords">The pt ID coords.</param>
        /// <param name="switchWidth">Width of the switch.</param>
        /// <param name="switchHeight">Height of the switch.</param>
        /// <param name="actualWidth">Width of the actual.</param>
        /// <param name="actualHeight">Height of the actual.
        /// sets the interesting coordinates of the switch depending on the given coordinates</param>
        public override void SetIdsCoordinates(Point ptIDCoords, int switchWidth, int switchHeight,
            int actualWidth, int actualHeight)
        {
            // The size is scaled separately from the origin, and the origin is then shifted by
            // ptIDCoords. The bottom-right is rebuilt from the scaled size so that rounding of the
            // corners cannot change it. For example, with ratio 0.5, LeftTop (10, 10) to (30, 20)
            // placed at (100, 100) becomes (105, 105) to (115, 110).
            int oldWidth = m_ptRightBottom.X - m_ptLeftTop.X;
            int oldHeight = m_ptRightBottom.Y - m_ptLeftTop.Y;
            // An actualWidth or actualHeight of 0 gives an infinite ratio and makes
            // Convert.ToInt32 throw an OverflowException.
            float widthRatio = (float)(switchWidth) / (float)(actualWidth);
            float heightRatio = (float)(switchHeight) / (float)(actualHeight);
            oldWidth = Convert.ToInt32(oldWidth * widthRatio);
            oldHeight = Convert.ToInt32(oldHeight * heightRatio);
            m_ptLeftTop.X = Convert.ToInt32(m_ptLeftTop.X * widthRatio);
            m_ptLeftTop.Y = Convert.ToInt32(m_ptLeftTop.Y * heightRatio);
            m_ptLeftTop.X += ptIDCoords.X;
            m_ptLeftTop.Y += ptIDCoords.Y;
            m_ptRightBottom.X = m_ptLeftTop.X + oldWidth;
            m_ptRightBottom.Y = m_ptLeftTop.Y + oldHeight;

            // Stores the placed geometry as the new baseline that ResetIdsCoordinates returns to.
            m_ptSwitchIniLeftTop = m_ptLeftTop;
            m_ptSwitchIniRightBottom = m_ptRightBottom;
        } 
        #endregion
    }
}
