/*
 * Records one device's internal id, name, read-or-write value and count. CopyFrom copies all four
 * fields into this instance and returns it for chaining, and [Serializable] lets binary
 * serialization store the public fields by name.
 */
using System;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    [Serializable]
    public class UsedDeviceInfo
    {
        public UsedDeviceInfo()
        {
        }

        public UsedDeviceInfo CopyFrom(UsedDeviceInfo usedDeviceInfo)
        {
            this.m_dwInternalDeviceID = usedDeviceInfo.m_dwInternalDeviceID;
            this.m_sDeviceName = usedDeviceInfo.m_sDeviceName;
            this.m_bReadOrWriteDevice = usedDeviceInfo.m_bReadOrWriteDevice;
            m_uiDeviceCount = usedDeviceInfo.m_uiDeviceCount;
            return this;
        }

        public Int32 m_dwInternalDeviceID;
        public String m_sDeviceName;
        public Int32 m_bReadOrWriteDevice;
        public UInt32 m_uiDeviceCount;
    }
}
