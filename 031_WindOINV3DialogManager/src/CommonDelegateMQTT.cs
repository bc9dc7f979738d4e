using System;
using System.Collections.Generic;
using GartaVan.MQTT;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.DialogEventHandlers.CommonDelegate;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Joins the program to MQTTManager: hands its delegates the program's functions. Delegates
    /// the program holds no function for stay null.
    /// </summary>
    public class CommonDelegateMQTT
    {
        private static CommonDelegateMQTT instance;
        public static CommonDelegateMQTT Instance
        {
            get
            {
                return instance ?? (instance = new CommonDelegateMQTT());
            }
        }

        public void InitializeMQTTManager()
        {
            MQTTManager manager = MQTTManager.Instance;
            manager.FuncGetMLString = key => XMLResourceManager.Default.GetMLString(key);
            manager.FuncGetMLStringWithDefault = (key, defaultValue) => XMLResourceManager.Default.GetMLString(key, defaultValue);
            manager.FuncGetMessageBoxTitle = GlobalFunctions.GetMessageBoxTitle;
            manager.FuncIncrementOperand = GlobalFunctions.IncrementOperand;
        }

        public static bool IsAllDeviceValidOfMQTTTable(IMQTTTable table)
        {
            return UniversalComProtocolDevices.IsAllDeviceValid(GetDevices(table));
        }

        /// <summary>
        /// Counts the control devices of the table (see UniversalComProtocolDevices).
        /// </summary>
        public static int GetHostDeviceCountForMQTT(IMQTTTable table)
        {
            return UniversalComProtocolDevices.AddControlDevices(GetDevices(table), new List<DEVICE_STRUCT>());
        }

        /// <summary>
        /// The devices of the table in use, with the filters ProjectSettingCDC checks them with
        /// (ValidateDeviceAddressForMQTT).
        /// </summary>
        private static List<Tuple<string, string, uint>> GetDevices(IMQTTTable table)
        {
            List<Tuple<string, string, uint>> devices = new List<Tuple<string, string, uint>>();
            MQTTTable mqttTable = table as MQTTTable;
            if (mqttTable == null)
            {
                return devices;
            }
            MQTTBasicSettings basicSettings = mqttTable.BasicSettings;
            if (!basicSettings.SaveLocationOfBrokerDetails)
            {
                UniversalComProtocolDevices.Add(devices, basicSettings.Format == MQTTBasicSettings.EndpointFormat.DataRegister, basicSettings.Hostname, "WORD_RW");
                UniversalComProtocolDevices.Add(devices, basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister, basicSettings.ClientID, "WORD_RW");
            }
            UniversalComProtocolDevices.Add(devices, true, basicSettings.ConnectionControl, "BIT_RW");
            UniversalComProtocolDevices.Add(devices, true, basicSettings.ConnectionStatus, "WORD_RW");
            foreach (MQTTPublishItem item in mqttTable.PublishList.PublishItems)
            {
                UniversalComProtocolDevices.Add(devices, true, item.PublishControl, "BIT_RW");
                UniversalComProtocolDevices.Add(devices, true, item.PublishStatus, "WORD_RW");
                AddPayloadDevices(devices, item.PayloadData);
            }
            UniversalComProtocolDevices.Add(devices, mqttTable.PublishList.RepublishEnable, mqttTable.PublishList.RepublishControl, "BIT_RW");
            UniversalComProtocolDevices.Add(devices, mqttTable.PublishList.RepublishEnable, mqttTable.PublishList.RepublishStatus, "WORD_RW");
            foreach (MQTTSubscribeItem item in mqttTable.SubscribeList.SubscribeItems)
            {
                UniversalComProtocolDevices.Add(devices, true, item.SubscribeControl, "BIT_RW");
                UniversalComProtocolDevices.Add(devices, true, item.SubscribeStatus, "WORD_RW");
                AddPayloadDevices(devices, item.PayloadData);
            }
            return devices;
        }

        private static void AddPayloadDevices(List<Tuple<string, string, uint>> devices, MQTTPayloadData payloadData)
        {
            foreach (MQTTPayloadItem payloadItem in payloadData.PayloadItems)
            {
                UniversalComProtocolDevices.Add(devices, payloadItem.DataFormat == MQTTPayloadItem.PayloadDataFormat.Device, payloadItem.FixedValueOrDevice, "ALL");
            }
        }
    }
}
