/*
 * Holds a screen ID, an entity ID, and block and channel numbers, all zero by default. The copy
 * constructor copies all four, and Clone returns such a copy.
 */
using System;

namespace WindOINV3.CDC
{
    public class RegistrationCDC : ICloneable
    {
        public RegistrationCDC()
        {
          
            m_dwScreenID    = 0;
            m_dwEntityID    = 0;
            m_uiBlockNo     = 0;   
            m_uiChannelNo   = 0;   
        }
        public RegistrationCDC(RegistrationCDC a_RegistrationCDC)
        {
            // A null source leaves all four fields at their language default of zero, the same as
            // the default constructor.
            if( a_RegistrationCDC != null )
            {
                m_dwScreenID    = a_RegistrationCDC.m_dwScreenID;
                m_dwEntityID    = a_RegistrationCDC.m_dwEntityID;
                m_uiBlockNo     = a_RegistrationCDC.m_uiBlockNo;   
                m_uiChannelNo   = a_RegistrationCDC.m_uiChannelNo;   
            }
        }

        #region Data Member

        /// <summary>
        /// The IDs are stored as long and the numbers as int, so negative values are accepted
        /// without any check.
        /// </summary>
        private long m_dwScreenID;
		private long m_dwEntityID;
		private int  m_uiBlockNo;
		private int  m_uiChannelNo;
        #endregion

        #region Public Properties

        public long ScreenID
        {
            get { return m_dwScreenID; }
            set { m_dwScreenID = value; }
        }

        public long EntityID
        {
            get { return m_dwEntityID; }
            set { m_dwEntityID = value; }
        }

        public  int  iBlockNo 
        {
            get { return m_uiBlockNo; }
            set { m_uiBlockNo = value; }
        }

        public int iChannelNo 
        {
            get { return m_uiChannelNo; }
            set { m_uiChannelNo = value; }
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            return new RegistrationCDC ( this );
        }

        #endregion
    }
}
