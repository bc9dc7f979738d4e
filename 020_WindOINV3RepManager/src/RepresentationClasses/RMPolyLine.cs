/*
 * Represents a closed polygon shape as a list of apex points kept twice: a working list that
 * scaling changes, and an initial list that ResetIdsCoordinates restores. SetIdsCoordinates scales
 * the points into a target area and records the result as the new initial list.
 * ManipulateCoordinates rescales the working list in place. Draw fills and outlines the working
 * points using colors chosen by the base class, while FillDrawObjectDataForPartLibrary exports the
 * initial points.
 */
using System.Collections.Generic;
using static WindOINV3.CDC.Helper;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.Common;

namespace WindOINV3.RepManager.RepresentationClasses
{
    public class RMPolyLine : RMShape
    {
        #region Private Members
        /// <summary>
        /// Apex count used as the loop bound in ManipulateCoordinates and exported as ApexCount; it
        /// is taken as given and never checked against the list length.
        /// </summary>
        int m_iApexPointCount;
        List<Point> m_pPointArray;
        List<Point> m_IniPointArray;
        #endregion

        #region Public Properties
        public int ApexPointCount { get { return m_iApexPointCount; } set { m_iApexPointCount = value; } }
        public List<Point> PointArray { get { return m_pPointArray; } set { m_pPointArray = value; } }
        public List<Point> IniPointArray { get { return m_IniPointArray; } set { m_IniPointArray = value; } }
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// The working list is the caller's own list object, so later scaling changes it in place,
        /// while the initial list is a separate copy.
        /// </summary>
        public RMPolyLine(int numberPoints, List<Point> pPointArray) : base(4)
        {
            m_iApexPointCount = numberPoints;
            this.PointArray = pPointArray;
            m_IniPointArray = new List<Point>(pPointArray);
            RMShapeType = eRMShapeType.ePolyLine;
        }

        /// <summary>
        /// Both point lists are copied so the new shape scales on its own; because the base is
        /// built with base(4) rather than from the source, colors, shadow and offset start at their
        /// defaults.
        /// </summary>
        public RMPolyLine(RMPolyLine a_RMPolyLine) : base(4)
        {
            m_iApexPointCount = a_RMPolyLine.m_iApexPointCount;
            this.PointArray = new List<Point>(a_RMPolyLine.PointArray);
            m_IniPointArray = new List<Point>(a_RMPolyLine.m_IniPointArray);
            RMShapeType = eRMShapeType.ePolyLine;
        }
        #endregion

        #region Public Methods
        public override void AddCoordinatesIntheArray(List<Point> PointList)
        {
            // Appends the current working points, not the initial ones, to the caller's list.
            PointList.AddRange(m_pPointArray.ToArray());
        }

        public override void ManipulateCoordinates(float widthRatio, float HeightRatio)
        {
            Point ptoffset = new Point(0);
            // Each coordinate is multiplied by its ratio, raised by 0.05 and rounded by
            // Convert.ToInt32; for X = 5 and widthRatio 0.5, 2.5 + 0.05 = 2.55 gives 3. The loop
            // runs to ApexPointCount, so that count must not exceed the list length.
            for (int i = 0; i < m_iApexPointCount; i++)
            {
                Point pt = m_pPointArray[i];
                pt.X = System.Convert.ToInt32(pt.X * widthRatio + 0.05);
                pt.Y = System.Convert.ToInt32(pt.Y * HeightRatio + 0.05);
                pt.Offset(ptoffset);
                m_pPointArray[i] = pt;
            }
        }

        public override void Draw(PartImageCDC a_PartImageCDC, Graphics g)
        {
            ePattern p_ePattern;
            Color p_foreColor, p_bckColor;
            GetColors(a_PartImageCDC, out p_foreColor, out p_bckColor, out p_ePattern);

            Rectangle rect = GetSurroundingRectFromPointList();

            // A copy with the first point appended closes the outline, and the path built from it
            // is handed to the brush helper together with the bounding rectangle.
            List<Point> tempPointList = new List<Point>(PointArray);
            tempPointList.Add(PointArray[0]);
            AddShapeToGraphicsPath(tempPointList);
            Brush br = WindOINV3.CDC.Helper.GetBrushAccordingToColor(p_foreColor, p_bckColor, p_ePattern, rect, GrpPath);
            g.FillPolygon(br, tempPointList.ToArray());
            br.Dispose();
            using (Pen outlinePen = new Pen(p_foreColor))
            {
                g.DrawPolygon(outlinePen, tempPointList.ToArray());
            }
        }

        public override void ResetIdsCoordinates()
        {
            m_pPointArray = new List<Point>(m_IniPointArray);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Takes the minimum and maximum X and Y over the working points as opposite corners; for
        /// (2,5), (8,1), (4,9) this gives X 2, Y 1, width 6, height 8. An empty list throws on
        /// PointArray[0].
        /// </summary>
        private Rectangle GetSurroundingRectFromPointList()
        {
            Point ptFirst = PointArray[0];
            for (int i = 1; i < PointArray.Count; i++)
            {
                if (PointArray[i].X < ptFirst.X) { ptFirst.X = PointArray[i].X; }
                if (PointArray[i].Y < ptFirst.Y) { ptFirst.Y = PointArray[i].Y; }
            }
            Point ptSecond = PointArray[0];
            for (int i = 1; i < PointArray.Count; i++)
            {
                if (PointArray[i].X > ptSecond.X) { ptSecond.X = PointArray[i].X; }
                if (PointArray[i].Y > ptSecond.Y) { ptSecond.Y = PointArray[i].Y; }
            }

            return new Rectangle(ptFirst.X, ptFirst.Y, ptSecond.X - ptFirst.X, ptSecond.Y - ptFirst.Y);
        }

        public override void FillDrawObjectDataForPartLibrary(DrawObjectCDC drawObejctCDC)
        {
            // The cast requires a MultiApexCDC and throws InvalidCastException for any other
            // DrawObjectCDC.
            MultiApexCDC drawObejctMultiApexCDC = (MultiApexCDC)drawObejctCDC;

            base.FillDrawObjectDataForPartLibrary(drawObejctMultiApexCDC);

            // The initial points, not the scaled working ones, are exported with coordinates cast
            // to short, and the first point doubles as the display point.
            drawObejctMultiApexCDC.DisplayPointX = (short)m_IniPointArray[0].X;
            drawObejctMultiApexCDC.DisplayPointY = (short)m_IniPointArray[0].Y;
            drawObejctMultiApexCDC.ApexCount = (uint)m_iApexPointCount;
            drawObejctMultiApexCDC.ApexArray.Clear();
            drawObejctMultiApexCDC.ApexArray = new List<Point>(m_IniPointArray);
            // The first point is appended again to close the polygon, so the exported array has
            // one entry more than the initial list.
            drawObejctMultiApexCDC.ApexArray.Add(m_IniPointArray[0]);
        }

        public override void SetIdsCoordinates(Point ptLeftTop, int switchWidth, int switchHeight, int actualWidth, int actualHeight)
        {
            // Each point is scaled by switch size over actual size and shifted by ptLeftTop; with
            // switchWidth 50, actualWidth 100 and ptLeftTop.X 10, X = 30 becomes 15 + 10 = 25. A
            // zero actualWidth or actualHeight makes the ratio infinite or NaN, and
            // Convert.ToInt32 then throws OverflowException.
            for (int i = 0; i < PointArray.Count; i++)
            {
                float fWthRatio = (float)switchWidth / (float)actualWidth;
                float fHthRatio = (float)switchHeight / (float)actualHeight;

                int iWidth = System.Convert.ToInt32(PointArray[i].X * fWthRatio);
                int iHeight = System.Convert.ToInt32(PointArray[i].Y * fHthRatio);

                PointArray[i] = new Point(iWidth + ptLeftTop.X, iHeight + ptLeftTop.Y);
            }

            // Saving the result as the initial list makes ResetIdsCoordinates and the export
            // return to these placed coordinates.
            m_IniPointArray = new List<Point>(PointArray);
        }
        #endregion
    }
}
