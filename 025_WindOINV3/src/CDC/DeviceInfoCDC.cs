/*
 * Bundles device-selection settings: a filter, a host type, the chosen device string, a
 * RegisteredDeviceCDC and a list of selected device strings. The copy constructor, reached through
 * the virtual Clone, clones the RegisteredDeviceCDC and builds a separate string list, so each
 * copy gets its own list and its own cloned RegisteredDeviceCDC.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals;

namespace WindOINV3.CDC
{
    public class DeviceInfoCDC : ICloneable
    {
        private eDeviceFilter m_eDeviceFilter;
        public eDeviceFilter DeviceFilter
        {
            get { return m_eDeviceFilter; }
            set { m_eDeviceFilter = value; }
        }

        private eHostType m_eHostType;
        public eHostType HostType
        {
            get { return m_eHostType; }
            set { m_eHostType = value; }
        }

        private string m_sDeviceString;
        public string DeviceString
        {
            get { return m_sDeviceString; }
            set { m_sDeviceString = value; }
        }

        private RegisteredDeviceCDC m_RegisteredDeviceCDC;
        public RegisteredDeviceCDC RegisteredDeviceCDCObj
        {
            get { return m_RegisteredDeviceCDC; }
            set { m_RegisteredDeviceCDC = value; }
        }

        private bool m_bSetDefaultBit;
        public bool SetDefaultBit
        {
            get { return m_bSetDefaultBit; }
            set { m_bSetDefaultBit = value; }
        }

        private List<String> m_ArrSelectedDeviceStringList;
        public List<String> ArrSelectedDeviceStringList
        {
            get { return m_ArrSelectedDeviceStringList; }
            set { m_ArrSelectedDeviceStringList = value; }
        }

        public DeviceInfoCDC()
        {
            m_eDeviceFilter = eDeviceFilter.E_ALL_DEVICES;
            m_eHostType = eHostType.E_HG_HOST_HOSTTYPE;
            m_sDeviceString = "";
            m_bSetDefaultBit = false;
            // The default instance already owns a RegisteredDeviceCDC and an empty list, so both
            // are non-null until a caller assigns null.
            m_RegisteredDeviceCDC = new RegisteredDeviceCDC();
            m_ArrSelectedDeviceStringList = new List<String>();
        }

        public DeviceInfoCDC(DeviceInfoCDC a_DeviceInfoCDC)
        {
            if (a_DeviceInfoCDC != null)
            {
                m_eDeviceFilter = a_DeviceInfoCDC.m_eDeviceFilter;
                m_eHostType = a_DeviceInfoCDC.m_eHostType;
                m_sDeviceString = a_DeviceInfoCDC.m_sDeviceString;
                // The source's RegisteredDeviceCDC must be non-null here, because Clone is called
                // on it directly; how deep that copy goes depends on RegisteredDeviceCDC.Clone.
                m_RegisteredDeviceCDC = (RegisteredDeviceCDC)a_DeviceInfoCDC.m_RegisteredDeviceCDC.Clone();
                m_bSetDefaultBit = a_DeviceInfoCDC.m_bSetDefaultBit;
                // The field has not been assigned yet in this constructor, so this step creates a
                // new list. The strings are then added one by one, giving the copy a list that Add
                // or Remove on either object does not affect.
                if (m_ArrSelectedDeviceStringList != null)
                {
                    m_ArrSelectedDeviceStringList.Clear();
                }
                else
                {
                    m_ArrSelectedDeviceStringList = new List<String>();
                }
                // A null source list yields an empty list in the copy rather than null.
                if (a_DeviceInfoCDC.m_ArrSelectedDeviceStringList != null)
                {
                    foreach (String selectedDeviceString in a_DeviceInfoCDC.m_ArrSelectedDeviceStringList)
                    {
                        m_ArrSelectedDeviceStringList.Add(selectedDeviceString);
                    }
                }
            }
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            return new DeviceInfoCDC(this);
        }

        #endregion
    }
}
