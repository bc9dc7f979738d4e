/*
 * Adds a centre point and major and minor axes to the drawing attributes inherited from
 * DrawObjectCDC. Its copy constructor chains to DrawObjectCDC's, and Clone overrides the base
 * method so that copies keep the EllipseCDC type.
 */
using System;
using System.Drawing;

namespace WindOINV3.CDC
{
    public class EllipseCDC : DrawObjectCDC, ICloneable
    {
        private Point m_ptCentre;
        public Point CentrePoint
        {
            get { return m_ptCentre; }
            set { m_ptCentre = value; }
        }

        private Int16 m_nMajorAxis;
        public Int16 MajorAxis
        {
            get { return m_nMajorAxis; }
            set { m_nMajorAxis = value; }
        }

        private Int16 m_nMinorAxis;
        public Int16 MinorAxis
        {
            get { return m_nMinorAxis; }
            set { m_nMinorAxis = value; }
        }

        /// <summary>
        /// The base parameterless constructors run first, so a new ellipse also carries
        /// DrawObjectCDC's defaults, with its centre at (0, 0) and both axes 0.
        /// </summary>
        public EllipseCDC()
        {
            m_ptCentre = new Point(0, 0);
            m_nMajorAxis = 0;
            m_nMinorAxis = 0;
        }

        public EllipseCDC(EllipseCDC ellipseCDC)
            : base(ellipseCDC)
        {
            m_ptCentre = ellipseCDC.CentrePoint;
            m_nMajorAxis = ellipseCDC.MajorAxis;
            m_nMinorAxis = ellipseCDC.MinorAxis;
        }

        #region ICloneable Members
        /// <summary>
        /// Overrides DrawObjectCDC.Clone, so a call through a DrawObjectCDC
        /// reference returns an EllipseCDC.
        /// </summary>
        public override object Clone()
        {
            return new EllipseCDC(this);
        }

        #endregion
    }
}
