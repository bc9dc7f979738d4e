/*
 * A rectangle drawing object that adds a rounded-corner type, a corner radius defaulting to 10 and
 * a list of apex points to DrawObjectCDC. The copy constructor copies these three after the base
 * copy, and Clone returns such a copy.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class RectangleCDC : DrawObjectCDC,ICloneable
    {

        public RectangleCDC()
            : base()
        {
            m_eRoundRectType    = eRoundRectType.E_ROUNDRECT_NONE;
            m_ptApexArray       = new List<Point>();
            m_iRoundRectRadius  = 10;
        }
        
        public RectangleCDC(RectangleCDC rectangleCDC)
            : base(rectangleCDC)
        {
           m_eRoundRectType    = rectangleCDC.RoundRectType;
           m_iRoundRectRadius  = rectangleCDC.RoundRectRadius;
           if( rectangleCDC.ApexArray != null )
           {
             // Point is a value type, so the new list holds independent points. A null source list
             // leaves this copy's list null.
             m_ptApexArray = new List<Point> ( rectangleCDC.ApexArray );
           }
        }

        #region Data Member

        private eRoundRectType          m_eRoundRectType;
        private int                     m_iRoundRectRadius;
        private List<Point>             m_ptApexArray;
       
        #endregion

        #region Public Properties

        public eRoundRectType RoundRectType
        {
            get { return m_eRoundRectType; }
            set { m_eRoundRectType = value; }
        }

        public int RoundRectRadius
        {
            get { return m_iRoundRectRadius; }
            set { m_iRoundRectRadius = value; }
        }

        public List<Point> ApexArray
        {
            get { return m_ptApexArray; }
            set { m_ptApexArray = value; }
        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            return new RectangleCDC(this);
        }

        #endregion
    }
}
