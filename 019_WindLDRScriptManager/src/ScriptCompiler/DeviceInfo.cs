namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// Device정보 Parsing 결과 저장.
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Device Name
        /// </summary>
        public string m_sDevice;
        /// <summary>
        /// Read(1)/Write(2) 여부.
        /// </summary>
        public int m_bReadWriteDevice;
        /// <summary>
        /// 해당 Device count
        /// </summary>
        public uint m_uiDeviceCount;

        /// <summary>
        /// 초기화
        /// </summary>
        public DeviceInfo()
        {
            m_sDevice = "";
            // 0 is neither the read (1) nor the write (2) value. An empty name and zero count go
            // with it.
            m_bReadWriteDevice = 0;
            m_uiDeviceCount = 0;
        }
    }
}
