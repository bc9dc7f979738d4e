/*
 * Identifies one referenced item by screen number and screen type, part number, part name and
 * entity type, block and channel numbers, and two reserved values. The type is serializable and is
 * copied field by field through a copy constructor that Clone calls. It does not declare
 * ICloneable, so Clone cannot be reached through that interface.
 */
using System;

namespace WindOINV3.CDC
{
    [Serializable]
    public class EntityReferenceCDC
    {
        private int m_ulScreenNo;
        /// <summary>
        /// The screen type is kept as a string rather than an enum and is empty by default, so
        /// comparisons on it are string comparisons.
        /// </summary>
        private string m_eScreenType;
        private int m_ulPartNO;
        private string m_sPartName;
        private eEntityType m_PartEntityType;
        private ulong m_ulResereved1;
        private ulong m_ulResereved2;

        private uint m_uiBlockNo;
        private uint m_uiChannelNo;

        public eEntityType EPartEntityType
        {
            get { return m_PartEntityType; }
            set { m_PartEntityType = value; }
        }

        public string EScreenType
        {
            get { return m_eScreenType; }
            set { m_eScreenType = value; }
        }

        public int ScreenNO
        {
            get { return m_ulScreenNo; }
            set { m_ulScreenNo = value; }
        }

        public ulong Resereved1
        {
            get { return m_ulResereved1; }
            set { m_ulResereved1 = value; }
        }

        public ulong Resereved2
        {
            get { return m_ulResereved2; }
            set { m_ulResereved2 = value; }
        }

        #region Objects Properties
        public int PartNO
        {
            get { return m_ulPartNO; }
            set { m_ulPartNO = value; }
        }

        public string PartName
        {
            get { return m_sPartName; }
            set { m_sPartName = value; }
        }
        #endregion

        #region Block Properties
        public uint BlockNo
        {
            get { return m_uiBlockNo; }
            set { m_uiBlockNo = value; }
        }
        #endregion

        #region Channel Properties
        public uint ChannelNo
        {
            get { return m_uiChannelNo; }
            set { m_uiChannelNo = value; }
        }
        #endregion

        /// <summary>
        /// The defaults leave no field null: the entity type is E_INVALID_ENTITY, every number is 0
        /// and both strings are empty.
        /// </summary>
        public EntityReferenceCDC()
        {
            m_eScreenType = string.Empty;
            m_PartEntityType = eEntityType.E_INVALID_ENTITY;
            m_ulScreenNo = 0;
            m_ulResereved1 = 0;
            m_ulResereved2 = 0;
            m_ulPartNO = 0;
            m_sPartName = string.Empty;
            m_uiBlockNo = 0;
            m_uiChannelNo = 0;
        }

        /// <summary>
        /// The source must be non-null, because its fields are read without a check.
        /// EPartEntityType is read through its property and the rest directly as fields; both ways
        /// yield the stored values.
        /// </summary>
        public EntityReferenceCDC(EntityReferenceCDC a_Reference)
        {
            m_eScreenType = a_Reference.m_eScreenType;
            m_PartEntityType = a_Reference.EPartEntityType;
            m_ulScreenNo = a_Reference.m_ulScreenNo;
            m_ulResereved1 = a_Reference.m_ulResereved1;
            m_ulResereved2 = a_Reference.m_ulResereved2;
            m_ulPartNO = a_Reference.m_ulPartNO;
            m_sPartName = a_Reference.m_sPartName;
            m_uiBlockNo = a_Reference.m_uiBlockNo;
            m_uiChannelNo = a_Reference.m_uiChannelNo;
        }

        #region ICloneable Members
        /// <summary>
        /// Returns object, so callers cast the result back to EntityReferenceCDC.
        /// </summary>
        public object Clone()
        {
            return new EntityReferenceCDC(this);
        }

        #endregion
    }
}
