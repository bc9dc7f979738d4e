using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;

namespace WindOINV3.RepManager.RepresentationClasses
{
    /// <summary>
    /// RMLine class
   /// This class contains data and  functionanlity to represent line drawing object
    /// </summary>
    internal class RMLine : RMShape
    {
        #region Data member

        private Point m_ptFrom;
        private Point m_ptTo;
        /// <summary>
        /// This color index is looked up as text through QueryRGBFromTxtColorVal at draw time.
        /// </summary>
        private int m_iColor;
        private Point m_ptSwitchIniFrom;
        private Point m_ptSwitchIniTo;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RMLine"/> class.
        /// </summary>
        /// <param name="pcolor">The pcolor.</param>
        /// <param name="pointFrom">The point from.</param>
        /// <param name="pointTo">The point to.</param>
        public RMLine(int pcolor, Point pointFrom, Point pointTo):base(3)
        {
             RMShapeType = eRMShapeType.E_RMLine;
             m_iColor = pcolor;
             m_ptFrom = pointFrom;
             m_ptTo = pointTo;
             m_ptSwitchIniFrom = pointFrom;
             m_ptSwitchIniTo = pointTo;
        }

        public RMLine(RMLine a_RMLine)
            : base(3)
        {
            m_iColor = a_RMLine.m_iColor;
            m_ptFrom = a_RMLine.m_ptFrom;
            m_ptTo = a_RMLine.m_ptTo;
            m_ptSwitchIniFrom = a_RMLine.m_ptSwitchIniFrom;
            m_ptSwitchIniTo = a_RMLine.m_ptSwitchIniTo;

            RMShapeType = eRMShapeType.E_RMLine;
        }
        #endregion

        #region  functions

        /// <summary>
        /// Adds the coordinatesin the array.
        /// It can be used to add the intersting coordinates of the RMLine represented object into the passed list
        /// </summary>
        /// <param name="PointList">ref list of points.</param>
        public override void AddCoordinatesIntheArray(List<Point> PointList)
        {
            PointList.Add(m_ptFrom);
            PointList.Add(m_ptTo);
        }

        /// <summary>
        /// Manipulates the coordinates.
        /// </summary>
        /// <param name="widthRatio">The width ratio.</param>
        /// <param name="HeightRatio">The height ratio.
        /// Used to manipulate the interesting stored points as per the given ratio</param>
        public override void ManipulateCoordinates(float widthRatio, float HeightRatio)
        {
            //its a work around only 
            Point ptOffset = new Point(0, 0);

            m_ptFrom.X = Convert.ToInt32(m_ptFrom.X * widthRatio);
            m_ptFrom.Y = Convert.ToInt32(m_ptFrom.Y * HeightRatio);
            // Line ends do not use Offset, so a scaled line keeps its full length while boxes and
            // ellipses shrink inward.
            m_ptTo.X = Convert.ToInt32(m_ptTo.X * widthRatio + .05);
            m_ptTo.Y = Convert.ToInt32(m_ptTo.Y * HeightRatio + .05);

            m_ptFrom.Offset(ptOffset);
            m_ptTo.Offset(ptOffset);
        }

        /// <summary>
        /// Draws the specified g.
        /// </summary>
        /// <param name="g">The graphic object.</param>
        public override void Draw(PartImageCDC a_PartImageCDC, Graphics g)
        {
            using (Pen drawPen = new Pen(ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(m_iColor.ToString()), 1))
            {
                g.DrawLine(drawPen, m_ptFrom, m_ptTo);
            }
        }

        /// <summary>
        /// Resets the id coordinates.
        /// This function reset the values of the pts to initial values
        /// </summary>
         public override void ResetIdsCoordinates()
        {
            m_ptFrom = m_ptSwitchIniFrom;
            m_ptTo = m_ptSwitchIniTo;
        }

        /// <summary>
        /// Fills the draw object data for part library.
        /// </summary>
        /// <param name="drawObejctCDC">The draw obejct CDC.</param>
        public override void FillDrawObjectDataForPartLibrary(DrawObjectCDC drawObejctCDC)
        {
            // Exports the current scaled endpoints rather than the SwitchIni baseline that RMBox
            // exports. Coordinates outside the Int16 range are truncated by the short casts.
            base.FillDrawObjectDataForPartLibrary(drawObejctCDC);
            ((ScreenEntityCDC)drawObejctCDC).ptStart = m_ptFrom;
            ((ScreenEntityCDC)drawObejctCDC).ptEnd = m_ptTo;
            drawObejctCDC.DisplayPointX = (short)m_ptFrom.X;
            drawObejctCDC.DisplayPointY = (short)m_ptFrom.Y; 
        }
        #endregion
    }
}
