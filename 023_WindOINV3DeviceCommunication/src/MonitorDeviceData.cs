/*
 * Holds the data for one monitoring set: a string-keyed dictionary of MonitorCDC entries, a
 * dictionary from MonitorDeviceStruct to MonitorValue, and an NVMonitorType. The constructor
 * creates both dictionaries empty, so they are non-null until a caller replaces them. The public
 * setters accept any value, including null.
 */
using System.Collections.Generic;
using WindOINV3.CDC;
using WindLDR.Globals.Enums;

namespace WindOINV3.DeviceCommunication
{
    public class MonitorDeviceData
    {
        #region Members
        Dictionary<string, MonitorCDC> monitorCDCList;
        Dictionary<MonitorDeviceStruct, MonitorValue> deviceStructList;
        NVMonitorType monitorType;
        #endregion

        #region Properties
        public NVMonitorType MonitorType
        {
            get { return monitorType; }
            set { monitorType = value; }
        }

        public Dictionary<string, MonitorCDC> MonitorCDCList
        {
            get { return monitorCDCList; }
            set { monitorCDCList = value; }
        }
        public Dictionary<MonitorDeviceStruct, MonitorValue> DeviceStructList
        {
            get { return deviceStructList; }
            set { deviceStructList = value; }
        }
        #endregion

        #region Constructor
        public MonitorDeviceData()
        {
            monitorCDCList = new Dictionary<string, MonitorCDC>();
            deviceStructList = new Dictionary<MonitorDeviceStruct, MonitorValue>();
        }
        #endregion
    }
}
