using System;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Class Containing Target CF Information
    /// </summary>
    public class TargetCFInfoCDC :ICloneable
    {
        #region Member Fields
        /// <summary>
        /// Memory-card status values. All fields are value types, so the copy constructor gives a
        /// complete, independent copy.
        /// </summary>
        private bool m_bAckCFCard;
        private Int16 m_sStatus;
        /// <summary>
        /// Capacity, free space and used space are stored on their own. Nothing here checks that
        /// free plus used equals capacity.
        /// </summary>
        private UInt64 m_ulMediaCapacity;
        private UInt64 m_ulFreeSpace;
        private UInt64 m_ulUsedSpace;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or Sets AckCFCard used to acknowledge the CF Card
        /// </summary>
        public bool AckCFCard
        {
            get
            {
                return m_bAckCFCard;
            }
            set
            {
                m_bAckCFCard = value;
            }
        }
        /// <summary>
        /// Gets or Sets Status used to Get the CMedia status 
        /// </summary>
        public Int16 Status
        {
            get
            {
                return m_sStatus;
            }
            set
            {
                m_sStatus = value;
            }
        }
        /// <summary>
        /// Gets or Sets MediaCapacity property
        /// </summary>
        public UInt64 MediaCapacity
        {
            get
            {
                return m_ulMediaCapacity;
            }
            set
            {
                m_ulMediaCapacity = value;
            }
        }
        /// <summary>
        /// Gets or sets FreeSpace property
        /// </summary>
        public UInt64 FreeSpace
        {
            get 
            {
                return m_ulFreeSpace ;
            }
            set
            {
                m_ulFreeSpace = value;
            }
        }
        /// <summary>
        /// Gets or Sets UsedSpace property
        /// </summary>
        public UInt64 UsedSpace
        {
            get
            {
                return m_ulUsedSpace;
            }
            set
            {
                m_ulUsedSpace = value;
            }

        }
        #endregion
        public TargetCFInfoCDC()
        {
            m_bAckCFCard = false;
            m_sStatus = 0;
            m_ulMediaCapacity = 0;
            m_ulFreeSpace = 0;
            m_ulUsedSpace  = 0;
        }
        /// <summary>
        ///  Copy Constructor - to copy all properties from existing object.
        /// </summary>
        /// <param name="a_TargetCFInfoCDC">TargetCFInfo object</param>
        public TargetCFInfoCDC(TargetCFInfoCDC a_TargetCFInfoCDC)
        {
            // A null source yields the same all-zero, false state as the default constructor.
            if (a_TargetCFInfoCDC != null)
            {
                m_bAckCFCard = a_TargetCFInfoCDC.m_bAckCFCard;
                m_sStatus = a_TargetCFInfoCDC.m_sStatus;
                m_ulMediaCapacity = a_TargetCFInfoCDC.m_ulMediaCapacity;
                m_ulFreeSpace = a_TargetCFInfoCDC.m_ulFreeSpace;
                m_ulUsedSpace = a_TargetCFInfoCDC.m_ulUsedSpace;

            }
        }
        /// <summary>
        /// Clones the object using Copy Constructor
        /// </summary>
        public virtual Object Clone()
        {
            return new TargetCFInfoCDC(this);
        }
    }
}
