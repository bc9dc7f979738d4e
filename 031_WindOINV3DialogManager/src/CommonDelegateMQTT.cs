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
            manager.ActionUpdateFormString = MultiLanguage.Default.UpdateStrings;
            manager.FuncIncrementOperand = GlobalFunctions.IncrementOperand;
            manager.FuncGetUsedDeviceAddressForCrossRef = GetUsedDeviceAddressForCrossRef;
            // The settings file (MQTTSettingFileSO) codes each device, and a host name or client ID
            // held in data registers, as the panel's 8-byte device struct.
            manager.DataRegisterSize = 8;
            manager.FuncGenerateToBinaryCodeFromBitDevice = UniversalComProtocolDevices.GetDeviceStructBytes;
            manager.FuncGenerateToBinaryCodeFromWordDevice = UniversalComProtocolDevices.GetDeviceStructBytes;
            manager.FuncGetDataRegisterBytes = UniversalComProtocolDevices.GetDeviceStructBytes;
            manager.FuncReadToBitDeviceFromBinaryCode = code => UniversalComProtocolDevices.GetDevice(code, "BIT_RW");
            manager.FuncReadToWordDeviceFromBinaryCode = code => UniversalComProtocolDevices.GetDevice(code, "WORD_RW");
            manager.FuncReadAndConvertDataRegister = reader => UniversalComProtocolDevices.GetDevice(reader.ReadBytes(8), "WORD_RW");
            manager.FuncGetCurrentMQTTVersion = () => 1;
        }

        /// <summary>
        /// The devices of the table for the cross reference, and each set one with the number of
        /// devices it takes for the read table (MQTTSettingFileSO.SetMQTTExtraInfoData).
        /// </summary>
        private static object GetUsedDeviceAddressForCrossRef(IMQTTTable table)
        {
            List<Tuple<string, string, uint>> devices = GetDevices(table);
            return new object[] { devices.ConvertAll(device => device.Item1),
                devices.FindAll(device => !string.IsNullOrEmpty(device.Item1)).ConvertAll(device => Tuple.Create(device.Item1, (int)device.Item3)) };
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
        /// (ValidateDeviceAddressForMQTT) and the number of devices the MQTT dialogs give each.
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
                UniversalComProtocolDevices.Add(devices, basicSettings.Format == MQTTBasicSettings.EndpointFormat.DataRegister, basicSettings.Hostname, "WORD_RW", 64);
                UniversalComProtocolDevices.Add(devices, basicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister, basicSettings.ClientID, "WORD_RW", 64);
            }
            // UctrlDevices' ranges: 5 control and status devices for Azure, else 1 control and
            // 2 status devices (9 for SparkPlugB).
            bool azure = basicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubX509 || basicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken
                || basicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS;
            UniversalComProtocolDevices.Add(devices, true, basicSettings.ConnectionControl, "BIT_RW", azure ? 5u : 1u);
            UniversalComProtocolDevices.Add(devices, true, basicSettings.ConnectionStatus, "WORD_RW", azure ? 5u : basicSettings.BrokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB ? 9u : 2u);
            foreach (MQTTPublishItem item in mqttTable.PublishList.PublishItems)
            {
                UniversalComProtocolDevices.Add(devices, true, item.PublishControl, "BIT_RW");
                UniversalComProtocolDevices.Add(devices, true, item.PublishStatus, "WORD_RW", 4);
                AddPayloadDevices(devices, item.PayloadData);
            }
            UniversalComProtocolDevices.Add(devices, mqttTable.PublishList.RepublishEnable, mqttTable.PublishList.RepublishControl, "BIT_RW", 5);
            UniversalComProtocolDevices.Add(devices, mqttTable.PublishList.RepublishEnable, mqttTable.PublishList.RepublishStatus, "WORD_RW", 5);
            foreach (MQTTSubscribeItem item in mqttTable.SubscribeList.SubscribeItems)
            {
                UniversalComProtocolDevices.Add(devices, true, item.SubscribeControl, "BIT_RW", 3);
                UniversalComProtocolDevices.Add(devices, true, item.SubscribeStatus, "WORD_RW", 4);
                AddPayloadDevices(devices, item.PayloadData);
            }
            return devices;
        }

        /// <summary>
        /// The payload dialog's device counts: 2 for Double, Long and Float, a word each two bytes
        /// for String, else 1.
        /// </summary>
        private static void AddPayloadDevices(List<Tuple<string, string, uint>> devices, MQTTPayloadData payloadData)
        {
            foreach (MQTTPayloadItem payloadItem in payloadData.PayloadItems)
            {
                MQTTPayloadItem.PayloadDataType type = payloadItem.DataType;
                uint count = type == MQTTPayloadItem.PayloadDataType.String ? (uint)Math.Ceiling(payloadItem.ByteSizeOfString / 2.0)
                    : type == MQTTPayloadItem.PayloadDataType.Double || type == MQTTPayloadItem.PayloadDataType.Long || type == MQTTPayloadItem.PayloadDataType.Float ? 2u : 1u;
                UniversalComProtocolDevices.Add(devices, payloadItem.DataFormat == MQTTPayloadItem.PayloadDataFormat.Device, payloadItem.FixedValueOrDevice, "ALL", count);
            }
        }
    }
}
