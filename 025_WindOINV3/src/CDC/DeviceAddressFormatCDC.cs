/*
 * Pairs a PLC address format string with a WindoINV format string and a format-generation flag.
 * All three are duplicated through a copy constructor that the virtual Clone calls, so a subclass
 * can override Clone to return its own type.
 */
using System;

namespace WindOINV3.CDC
{
    public class DeviceAddressFormatCDC : ICloneable
    {
        private string m_strPlcFormat;
        public string PlcFormat
        {
            get { return m_strPlcFormat; }
            set { m_strPlcFormat = value; }
        }

        private string m_strWindoINVFormat;
        public string WindoINVFormat
        {
            get { return m_strWindoINVFormat; }
            set { m_strWindoINVFormat = value; }
        }

        private eDeviceAddressFormat m_eDeviceAddressFormat;//WindoINV2 or WindoINV3
        public eDeviceAddressFormat DeviceAddressFormat
        {
            get { return m_eDeviceAddressFormat; }
            set { m_eDeviceAddressFormat = value; }
        }

        public DeviceAddressFormatCDC()
        {
            this.m_strPlcFormat = "";
            this.m_strWindoINVFormat = "";
            // New instances default to the WindoINV2 form, so code that reads an unset instance
            // gets that form and not WindoINV3.
            this.m_eDeviceAddressFormat = eDeviceAddressFormat.E_WINDOINV2_FORM;
        }

        public DeviceAddressFormatCDC(DeviceAddressFormatCDC a_DeviceAddressFormatCDC)
        {
            // With a null source nothing is assigned: both strings stay null and the flag holds
            // the enum's zero value.
            if (a_DeviceAddressFormatCDC != null)
            {
                this.m_strPlcFormat = a_DeviceAddressFormatCDC.m_strPlcFormat;
                this.m_strWindoINVFormat = a_DeviceAddressFormatCDC.m_strWindoINVFormat;
                this.m_eDeviceAddressFormat = a_DeviceAddressFormatCDC.m_eDeviceAddressFormat;
            }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            return new DeviceAddressFormatCDC(this);
        }

        #endregion
    }
}
