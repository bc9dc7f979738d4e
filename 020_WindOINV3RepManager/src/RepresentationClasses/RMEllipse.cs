/*
 * Models an ellipse as a left-top and right-bottom corner pair derived from a centre and size, and
 * draws it, its shadow outline and its part-library record. Three coordinate stages are kept: the
 * current corners, which ManipulateCoordinates and SetIdsCoordinates change; the saved initial
 * corners, which ResetIdsCoordinates restores; and the centre, which only the part-library record
 * reads. SetIdsCoordinates places the ellipse and saves that placement as the new reset point, so
 * later scaling can be undone by a reset. Drawing reads only the current corners.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;

namespace WindOINV3.RepManager.RepresentationClasses
{
   internal class RMEllipse:RMShape
    {
         #region Data Members
        private Point m_ptLeftTop;
        private Point m_ptRightBottom;
       private Point m_ptCenter;
       /// <summary>
       /// Saved corners that ResetIdsCoordinates copies back; they are set by the constructors and
       /// by SetIdsCoordinates.
       /// </summary>
       private Point m_ptIniLT;
       private Point m_ptIniRB;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the pt left top.
        /// </summary>
        /// <value>The pt left top.</value>
        public Point ptLeftTop
        { 
             get
            {
                return m_ptLeftTop;
            }
        }

        /// <summary>
        /// Gets the pt right bottom.
        /// </summary>
        /// <value>The pt right bottom.</value>
        public Point ptRightBottom
        {
            get
            {
                return m_ptRightBottom;
            }
        }
        #endregion


        #region Constructor
        public RMEllipse(Point a_ptCenter, Size a_szRB)
            : base((int)eRMShapeType.E_RMEllipse)
        {
            m_ptCenter = a_ptCenter;
            int a_width = a_szRB.Width;
            int a_height = a_szRB.Height;

            // Integer division drops odd remainders: centre (10,10) with size 7x5 gives corners
            // (7,8) and (13,12), so the stored box is 6x4.
            m_ptLeftTop.X = m_ptCenter.X - a_width / 2;
            m_ptLeftTop.Y = m_ptCenter.Y - a_height / 2;
            m_ptRightBottom.X = m_ptCenter.X + a_width / 2;
            m_ptRightBottom.Y = m_ptCenter.Y + a_height / 2;
            m_ptIniLT = m_ptLeftTop;
            m_ptIniRB = m_ptRightBottom;
             RMShapeType =  eRMShapeType.E_RMEllipse;
        }


        public RMEllipse(RMEllipse a_RMEllipse)
            : base((int)eRMShapeType.E_RMEllipse)
        {
            m_ptCenter = a_RMEllipse.m_ptCenter;
            m_ptLeftTop = a_RMEllipse.m_ptLeftTop;
            m_ptRightBottom = a_RMEllipse.m_ptRightBottom;
            // The copy's reset point is the source's current corners, not the source's saved ones.
            m_ptIniLT = a_RMEllipse.m_ptLeftTop;
            m_ptIniRB = a_RMEllipse.m_ptRightBottom;
             RMShapeType =  eRMShapeType.E_RMEllipse;
        }
        #endregion

        #region Functions

        public override void AddCoordinatesIntheArray(List<Point> PointList)
        {
            PointList.Add(m_ptLeftTop);
            PointList.Add(m_ptRightBottom);
        }

        /// <summary>
        /// The centre is not scaled here, so after this call it can drift from the middle of the
        /// corners until the next SetIdsCoordinates.
        /// </summary>
        public override void ManipulateCoordinates(float widthRatio, float HeightRatio)
        {
             Point ptOffset = new Point(0, 0);

            m_ptLeftTop.X = Convert.ToInt32(m_ptLeftTop.X * widthRatio);
            m_ptLeftTop.Y = Convert.ToInt32(m_ptLeftTop.Y * HeightRatio);
            // Convert.ToInt32 rounds halves to even, so 2.5 becomes 2; the added .05 pushes such a
            // right-bottom value to 3 instead.
            m_ptRightBottom.X = Convert.ToInt32((m_ptRightBottom.X * widthRatio) + .05);
            m_ptRightBottom.Y = Convert.ToInt32(m_ptRightBottom.Y * HeightRatio + .05);

            m_ptLeftTop.Offset(ptOffset);
            m_ptRightBottom.Offset(ptOffset);
            // The offset moves both corners inward, shrinking the box by twice the offset on each
            // axis.
            m_ptLeftTop.X = m_ptLeftTop.X + Offset.X;
            m_ptLeftTop.Y = m_ptLeftTop.Y + Offset.Y;
            m_ptRightBottom.X = m_ptRightBottom.X - Offset.X;
            m_ptRightBottom.Y = m_ptRightBottom.Y - Offset.Y;
        }

        public override void Draw(PartImageCDC a_PartImageCDC, Graphics g)
        {
            ePattern clrPattern;
            Color clrFirst;
            Color clrSecond;
            GetColors(a_PartImageCDC, out clrFirst, out clrSecond, out clrPattern);
            // Width and height are taken from the corners; the ellipse is drawn one pixel smaller
            // so its outline stays within the box.
            Rectangle a_rect = new Rectangle(ptLeftTop.X, ptLeftTop.Y, ptRightBottom.X - ptLeftTop.X, ptRightBottom.Y - ptLeftTop.Y);
            AddShapeToGraphicsPath(a_rect);
            using (Brush brush = Helper.GetBrushAccordingToColor(clrFirst, clrSecond, clrPattern, a_rect, GrpPath))
            using (Pen pen = new Pen(clrFirst, 1))
            {
            g.FillEllipse(brush, a_rect.Left, a_rect.Top, a_rect.Width - 1, a_rect.Height - 1);
            g.DrawEllipse(pen, a_rect.Left, a_rect.Top, a_rect.Width - 1, a_rect.Height - 1);
            }
        }

        public override void DrawShadow(PartImageCDC a_PartImageCDC, Graphics g)
        {
            int zoomFactor;

            if (a_PartImageCDC.IsRenderingOnDialog)
            {
                zoomFactor = 1;
            }
            else
            {
                zoomFactor = Convert.ToInt32(RepresentationManager.Default.PartRAC.ZoomFactor >= 1 ? RepresentationManager.Default.PartRAC.ZoomFactor : 1);
            }

            int endConst;
            // At zoom 4 the inset is 3 rather than 4; the same inset is used on both the top-left
            // and bottom-right sides.
            int shadowConst = (zoomFactor == 4) ? 3 : zoomFactor;
            endConst = shadowConst;

            Point ptTL = new Point(m_ptLeftTop.X + shadowConst, m_ptLeftTop.Y + shadowConst);
            Point ptBR = new Point(m_ptRightBottom.X - endConst, m_ptRightBottom.Y - endConst);


            // These are the width and height of the arc's bounding box, with zero replaced by 1 so
            // the arc has a nonzero size.
            float dAngle1 = ((ptBR.X - ptTL.X - 1) == 0) ? 1 : (ptBR.X - ptTL.X - 1);
            float dAngle2 = ((ptBR.Y - ptTL.Y - 1) == 0) ? 1 : (ptBR.Y - ptTL.Y - 1);

            using (Pen penWhite = new Pen(Color.White, zoomFactor))
            using (Pen penBlack = new Pen(Color.Black, zoomFactor))
            {
            if (Shadow == 1)
            {
                // Angles run clockwise from the positive x-axis with y pointing down, so starting
                // at 140 degrees a sweep of 185 covers the left and top, and a sweep of -185
                // covers the bottom and right; shadow 1 puts white on the top-left and shadow 2
                // reverses the colours.
                g.DrawArc(penWhite, ptTL.X, ptTL.Y, Math.Abs(dAngle1), Math.Abs(dAngle2), 140, 185);
                g.DrawArc(penWhite, ptTL.X, ptTL.Y, Math.Abs(dAngle1), Math.Abs(dAngle2), 140, 185);
                g.DrawArc(penBlack, ptTL.X, ptTL.Y, Math.Abs(dAngle1), Math.Abs(dAngle2), 140, -185);
                g.DrawArc(penBlack, ptTL.X, ptTL.Y, Math.Abs(dAngle1), Math.Abs(dAngle2), 140, -185);
            }
            else if (Shadow == 2)
            {
                g.DrawArc(penBlack, ptTL.X, ptTL.Y, Math.Abs(dAngle1), Math.Abs(dAngle2), 140, 185);
                g.DrawArc(penBlack, ptTL.X, ptTL.Y, Math.Abs(dAngle1), Math.Abs(dAngle2), 140, 185);
                g.DrawArc(penWhite, ptTL.X, ptTL.Y, Math.Abs(dAngle1), Math.Abs(dAngle2), 140,-185);
                g.DrawArc(penWhite, ptTL.X, ptTL.Y, Math.Abs(dAngle1), Math.Abs(dAngle2), 140,-185);
            }
            }
        }

       public override void ResetIdsCoordinates()
        {
            m_ptLeftTop = m_ptIniLT;
            m_ptRightBottom = m_ptIniRB;
        }

       /// <summary>
       /// The argument must be an EllipseCDC, or the cast throws InvalidCastException.
       /// </summary>
       public override void FillDrawObjectDataForPartLibrary(DrawObjectCDC drawObjectCDC)
       {
              EllipseCDC ellipseObjCDC = (EllipseCDC)drawObjectCDC;
             base.FillDrawObjectDataForPartLibrary(ellipseObjCDC);          
             ellipseObjCDC.CentrePoint = m_ptCenter;
             // Both axes get the same value, and GetRadius measures only the horizontal extent.
             ellipseObjCDC.MajorAxis = GetRadius();
             ellipseObjCDC.MinorAxis = GetRadius();
             ellipseObjCDC.DisplayPointX = (short)m_ptLeftTop.X;
             ellipseObjCDC.DisplayPointY = (short)m_ptLeftTop.Y;
       }

       /// <summary>
       /// Gets the radius.
       /// </summary>
       /// <returns></returns>
       public Int16 GetRadius()
       {
           // An even width is first reduced to odd: a width of 6 becomes 5 and gives (5-1)/2 = 2,
           // and a width of 7 gives 3.
           int Radius = Math.Abs(m_ptLeftTop.X - m_ptRightBottom.X);
           if (Radius % 2 == 0)
           {
               Radius--;
           }
           return (short)((Radius - 1) / 2);
       }

       public override void SetIdsCoordinates(Point ptIDCoords, int switchWidth, int switchHeight, int actualWidth, int actualHeight)
       {
          
           int oldWidth = m_ptRightBottom.X - m_ptLeftTop.X;
           int oldHeight = m_ptRightBottom.Y - m_ptLeftTop.Y;
           // A switch width of 50 over an actual width of 25 gives a ratio of 2, so left-top X 4
           // becomes 8 and then 108 after adding an ID X of 100, and a width of 6 becomes 12,
           // giving right-bottom X 120. An actual size of zero makes the ratio infinite, and
           // Convert.ToInt32 then throws OverflowException.
           float widthRatio = (float)(switchWidth) / (float)(actualWidth);
           float heightRatio = (float)(switchHeight) / (float)(actualHeight);
           oldWidth = Convert.ToInt32(oldWidth * widthRatio);
           oldHeight = Convert.ToInt32(oldHeight * heightRatio);
           m_ptLeftTop.X = Convert.ToInt32(m_ptLeftTop.X * widthRatio);
           m_ptLeftTop.Y = Convert.ToInt32(m_ptLeftTop.Y * heightRatio);
           // The centre is scaled here and shifted by ptIDCoords below, like the corners.
           m_ptCenter.X = Convert.ToInt32(m_ptCenter.X * widthRatio);
           m_ptCenter.Y = Convert.ToInt32(m_ptCenter.Y * heightRatio);

           m_ptLeftTop.X += ptIDCoords.X;
           m_ptLeftTop.Y += ptIDCoords.Y;
           m_ptCenter.X += ptIDCoords.X;
           m_ptCenter.Y += ptIDCoords.Y;
           // The right-bottom corner is rebuilt from the scaled width rather than scaled on its
           // own, so the box keeps its scaled size after the shift.
           m_ptRightBottom.X = m_ptLeftTop.X + oldWidth;
           m_ptRightBottom.Y = m_ptLeftTop.Y + oldHeight;

           // Saving the placed corners makes this placement the state that ResetIdsCoordinates
           // returns to.
           m_ptIniLT = m_ptLeftTop;
           m_ptIniRB = m_ptRightBottom;
       }
        #endregion

    }
}
