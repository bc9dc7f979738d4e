/*
 * Holds a device filter, host type, device string, default-bit value, registered-device object and
 * list of selected device strings, and copies them between instances. The copy constructor and
 * CopyFrom share one copy path.
 */
using System.Collections.Generic;

using WindLDR;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class CDeviceInfoCDC
    {
        #region Variables

        public eDeviceFilter m_eDeviceFilter;
        public eHostType m_eHostType;
        public string m_sDeviceString;
        /// <summary>
        /// global:: makes the name resolve from the root namespace; without it, ScriptManager here
        /// would resolve to WindLDR.ScriptManager.
        /// </summary>
        public global::ScriptManager.ScriptCompiler.CRegisteredDeviceCDC m_RegisteredDeviceCDC = new global::ScriptManager.ScriptCompiler.CRegisteredDeviceCDC();
        public int m_bSetDefaultBit;
        public List<string> m_sArrSelectedDeviceStringList = new List<string>();
        #endregion

        public CDeviceInfoCDC()
        {
            m_eDeviceFilter = eDeviceFilter.E_ALL_DEVICES;
            m_eHostType = eHostType.E_HG_HOST_HOSTTYPE;
            m_sDeviceString = "";
            m_bSetDefaultBit = 0;
        }

        public virtual void Dispose()
        {
        }

        public CDeviceInfoCDC(CDeviceInfoCDC a_DeviceInfoCDC)
        {
            // Field initializers have already run, so the list and the registered-device object
            // exist for CopyFrom to fill.
            CopyFrom(a_DeviceInfoCDC);
        }

        public virtual CDeviceInfoCDC CopyFrom(CDeviceInfoCDC a_DeviceInfoCDC)
        {
            // Copying onto itself is skipped, because Clear would otherwise empty the list before
            // AddRange reads from that same list, losing every entry.
            if (this != a_DeviceInfoCDC)
            {
                m_eDeviceFilter = a_DeviceInfoCDC.m_eDeviceFilter;
                m_eHostType = a_DeviceInfoCDC.m_eHostType;
                m_sDeviceString = a_DeviceInfoCDC.m_sDeviceString;
                m_RegisteredDeviceCDC.CopyFrom(a_DeviceInfoCDC.m_RegisteredDeviceCDC);
                m_bSetDefaultBit = a_DeviceInfoCDC.m_bSetDefaultBit;
                m_sArrSelectedDeviceStringList.Clear();
                m_sArrSelectedDeviceStringList.AddRange(a_DeviceInfoCDC.m_sArrSelectedDeviceStringList);
            }
            return this;
        }
    }
}
