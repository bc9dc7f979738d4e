/*
 * Describes one device-data check: a device string, a numeric address, a data count and the
 * ResetHGAfterWritingData check state. All four are copied field by field in the copy constructor
 * behind the virtual Clone.
 */
using System;

namespace WindOINV3.CDC
{
    public class DeviceDataValidationCDC : ICloneable
    {
        private string m_strDeviceString;
        public string DeviceString
        {
            get { return m_strDeviceString; }
            set { m_strDeviceString = value; }
        }

        private ulong m_ulAddress;
        public ulong Address
        {
            get { return m_ulAddress; }
            set { m_ulAddress = value; }
        }

        /// <summary>
        /// Stored as a signed 16-bit value, so counts range from -32768 to 32767, and nothing here
        /// validates that range.
        /// </summary>
        private Int16 m_sDeviceDataNumber;
        public Int16 DeviceDataNumber
        {
            get { return m_sDeviceDataNumber; }
            set { m_sDeviceDataNumber = value; }
        }

        private eCheckState m_eResetHGAfterWritingData;
        public eCheckState ResetHGAfterWritingData
        {
            get { return m_eResetHGAfterWritingData; }
            set { m_eResetHGAfterWritingData = value; }
        }

        public DeviceDataValidationCDC()
        {
            m_ulAddress = 0;
            m_sDeviceDataNumber = 0;
            m_strDeviceString = "";
            m_eResetHGAfterWritingData = eCheckState.E_UNCHECKED;
        }

        public DeviceDataValidationCDC(DeviceDataValidationCDC a_DeviceDataValidationCDC)
        {
            // A null source leaves the string null and the check state at the enum's zero value,
            // instead of the parameterless defaults.
            if (a_DeviceDataValidationCDC != null)
            {
                this.m_strDeviceString = a_DeviceDataValidationCDC.m_strDeviceString;
                this.m_ulAddress = a_DeviceDataValidationCDC.m_ulAddress;
                this.m_sDeviceDataNumber = a_DeviceDataValidationCDC.m_sDeviceDataNumber;
                this.m_eResetHGAfterWritingData = a_DeviceDataValidationCDC.m_eResetHGAfterWritingData;
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Virtual, so a subclass can override it to return its own type; callers receive an object
        /// and must cast it.
        /// </summary>
        public virtual object Clone()
        {
            return new DeviceDataValidationCDC(this);
        }

        #endregion
    }
}
