using System;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Header written ahead of a trigger condition: the size of the condition data that follows,
    /// then the membrane switch byte and one byte of padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TRIGGER_INFO
    {
        public short m_nSizeOfTriggerCondition;
        public byte m_MembraneSwitch;
        public byte m_nDummy;

        #region Constructor

        public TRIGGER_INFO(bool dummy)
            : this()
        {
            this.m_nSizeOfTriggerCondition = 0;
            this.m_MembraneSwitch = 0;
            this.m_nDummy = 0;
        }

        public TRIGGER_INFO(TRIGGER_INFO triggerInfo)
            : this()
        {
            this.m_nSizeOfTriggerCondition = triggerInfo.m_nSizeOfTriggerCondition;
            this.m_MembraneSwitch = triggerInfo.m_MembraneSwitch;
            this.m_nDummy = triggerInfo.m_nDummy;
        }

        #endregion
    }
}
