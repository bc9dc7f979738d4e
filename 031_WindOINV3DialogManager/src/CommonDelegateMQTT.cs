using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GartaVan.Constants;
using GartaVan.MQTT;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Dialog;
using GartaVan.MQTT.Interface;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers.CommonDelegate;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;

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
            manager.FuncIncrementOperand = UniversalComProtocolDevices.Increment;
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
            // The dialogs keep a device in its stored (CDC) form and show it by the panel's tags; a
            // bit device is the internal kind, a word device the other (the payload dialog checks
            // a Boolean as internal). A text that is no device is kept as typed, for the dialog's
            // check to refuse.
            manager.FuncConvertToAllocationNoFromTAG = GetStoredDevice;
            manager.FuncConvertAllocationNumber = GetStoredDevice;
            manager.FuncConvertToTAGNameFromAllocationNo = device => NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(device ?? string.Empty);
            manager.FuncProcessTagName = device => UniversalComProtocolDevices.GetCDCDevice(device) == null ? device : manager.FuncConvertToTAGNameFromAllocationNo(GetStoredDevice(device));
            manager.FuncGetDeviceWithoutExternalID = NV3HelperFunctions.GetDeviceWithoutExternalIDForUniversalComProtocol;
            manager.FuncIsValidAllocationNumber = IsDevice;
            manager.FuncIsValidAllocationNo = device => IsDevice(device, WLRDeviceType.NotInternal) ? MQTTBasicSettings.ResultCode.Success : MQTTBasicSettings.ResultCode.NotAllocationNumber;
            manager.FuncIsValidAllocationNoSettingBase = IsValidDevice;
            manager.FuncShowErrorForDataRegister = device => !IsValidDevice(device, WLRDeviceType.NotInternal, 64, true);
            manager.FuncGetDeviceAddressRangeString = (device, type, count) => IsDevice(device, type) ? UniversalComProtocolDevices.GetRangeText(GetStoredDevice(device), count) : "( - )";
            manager.FuncGetDeviceAddressRange = (string device, WLRDeviceType type, uint count, out string lastDevice) =>
            {
                lastDevice = IsDevice(device, type) ? UniversalComProtocolDevices.Increment(GetStoredDevice(device), count - 1) : string.Empty;
                lastDevice = NV3HelperFunctions.GetDeviceWithoutExternalIDForUniversalComProtocol(lastDevice);
                return !string.IsNullOrEmpty(lastDevice);
            };
            manager.FuncGetFixedValueOrDeviceForDisplay = item => item.DataFormat == MQTTPayloadItem.PayloadDataFormat.Device ? manager.FuncConvertToTAGNameFromAllocationNo(item.FixedValueOrDevice) : item.FixedValueOrDevice;
            manager.FuncGetFixedValueOrDeviceForDataTable = (item, text) => item.DataFormat == MQTTPayloadItem.PayloadDataFormat.Device ? GetStoredDevice(text) : text;
            manager.FuncGetDataForDisplayInPayloadDgv = (data, dataType, isFixed) => isFixed ? data : manager.FuncConvertToTAGNameFromAllocationNo(GetStoredDevice(data));
            // A JSON value's words are split at blanks, and the panel's devices hold one ("LDR 0100").
            manager.FuncFormatJsonForNV4Device = words => words.Count > 2 && UniversalComProtocolDevices.GetCDCDevice(words[1] + " " + words[2]) != null
                ? new[] { words[0], words[1] + " " + words[2] }.Concat(words.Skip(3)).ToList() : words;
            manager.FuncValidatePayloadDeviceForNV4 = payloadData =>
            {
                List<Tuple<string, string, uint>> devices = new List<Tuple<string, string, uint>>();
                AddPayloadDevices(devices, payloadData);
                return UniversalComProtocolDevices.IsAllDeviceValid(devices) || ShowInvalidDevice();
            };
            // A Sparkplug B device's metrics, checked again at OK: their items' devices and the
            // current monitor cycle's word device.
            manager.FuncCheckForMetricsDataDetails = (metricsData, showMessage) =>
            {
                List<Tuple<string, string, uint>> devices = new List<Tuple<string, string, uint>>();
                AddPayloadDevices(devices, metricsData);
                UniversalComProtocolDevices.Add(devices, metricsData.UseCurrMonitorCycle, metricsData.CurrMonitorCycle, "WORD_RW");
                return UniversalComProtocolDevices.IsAllDeviceValid(devices) || showMessage && ShowInvalidDevice();
            };
            // As Project Setting's OK checks it (ValidateMQTTTab): MQTT takes the Ethernet port OI
            // Link uses. The dialog is handed the project settings' check and time zone.
            manager.FuncValidateMQTTInNV4Project = (settings, editingFas) =>
            {
                if (!((Func<bool>)((object[])editingFas)[0])())
                {
                    return true;
                }
                MessageBox.Show(XMLResourceManager.Default.GetMLString("BACNET_MQTT_EIP_OI_LINK_CONFLICT_ERROR"), manager.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            };
            // The time zone chosen in Project Setting (SNTP), by its ID, as the panel's print of the
            // MQTT settings hands it (PrintManager); none while nothing is chosen.
            manager.FuncGetCommonTimeZone = editingFas => (((object[])editingFas)[1] as TALVINIATimeZoneCDC)?.ID;
            manager.ActionInitializeDeviceTextBox = (container, textBox, isDevice, isTag) => textBox.SetCtrlAutoCompListAdd(container);
            // The panel's tag boxes complete no tags (TagGlobalVariablesManager).
            manager.ActionInitializeDgvTextBox = textBox => { };
            manager.ActionShowTagEditor = (owner, textBox, filter) => NV3HelperFunctions.ShowTCEDialogForMQTTTextBox(textBox, (string)filter);
            // A grid's device picker button follows its device's column; the status devices are
            // word devices, the control devices bit devices.
            manager.ActionShowTagEditorForDgv = (e, grid, owner, isPublish) => NV3HelperFunctions.ShowTCEDialogForMQTTCell(grid[e.ColumnIndex - 1, e.RowIndex],
                e.ColumnIndex == (isPublish ? UctrlPublish.Column.PublishStatusButton : UctrlSubscribe.Column.SubscribeStatusButton) ? "WORD_RW" : "BIT_RW");
            manager.ActionShowTagEditorForDgvColumn = (e, grid, owner, column) => NV3HelperFunctions.ShowTCEDialogForMQTTCell(grid[column - 1, e.RowIndex],
                column == UctrlDeviceAndTagSetting.Column.StatusButton ? "WORD_RW" : "BIT_RW");
            manager.ActionExceptionOutput = exception => ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace));
            manager.ActionHelpButtonClicked = (sender, helpID) => WNVHelpFile.HelpButtonClicked(sender, EventArgs.Empty);
            manager.ActionImportMQTTSettings = ImportMQTTSettings;
            // The panel's SD memory card dialog for the broker type (it hands back no edge node
            // name, so the list stays empty).
            manager.ActionShowSDMemoryCard = (brokerType, urlList) =>
            {
                using (SDMemoryCardConfigurationDialog dialog = new SDMemoryCardConfigurationDialog(manager.FuncGetDeviceWithoutExternalID, (MQTTBasicSettings.BrokerTypes)brokerType))
                {
                    dialog.ShowDialog();
                }
            };
        }

        /// <summary>
        /// Import project: the MQTT settings of another panel project, chosen and unpacked as
        /// screen reuse does (ScreenReuseHandler), its settings file read as File Open reads it
        /// (MQTTSettingFileSO). A project without MQTT settings ends in the dialog's message.
        /// </summary>
        private static void ImportMQTTSettings(Func<Stream, IMQTTTable> readTable, Action<IMQTTTable> setTable)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = GlobalFunctions.GetCultureSpecificFileType(FileTypeFilter.NFT);
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string folder = Path.Combine(WNVManager.Default.TemporaryFolderPath, "TempFolder");
            try
            {
                new ArchiveManager().DecompressFiles(Path.GetDirectoryName(fileDialog.FileName), folder, Path.GetFileName(fileDialog.FileName));
                string file = Path.Combine(folder, "WNV3", "project." + ConfigurationDataBase.Default.ProjectData.QueryMQTTDataFileExtn());
                using (MemoryStream stream = Helper.DecryptFile(file))
                {
                    stream.Position = 2;
                    IMQTTTable table = readTable(stream);
                    if (table == null)
                    {
                        throw new InvalidDataException(file);
                    }
                    setTable(table);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static string GetStoredDevice(string device)
        {
            return UniversalComProtocolDevices.GetCDCDevice(device) ?? device ?? string.Empty;
        }

        private static bool IsDevice(string device, WLRDeviceType type)
        {
            return UniversalComProtocolDevices.IsDevice(device, type == WLRDeviceType.Internal ? NVDeviceTypeOfUniversalComProtocol.BIT_R_W : NVDeviceTypeOfUniversalComProtocol.WORD_R_W, false);
        }

        /// <summary>
        /// True when the device is of the type and the count devices from it exist; else the
        /// dialog's message when showMessage.
        /// </summary>
        private static bool IsValidDevice(string device, WLRDeviceType type, uint count, bool showMessage)
        {
            return IsDevice(device, type) && UniversalComProtocolDevices.IsInRange(GetStoredDevice(device), count) || showMessage && ShowInvalidDevice();
        }

        private static bool ShowInvalidDevice()
        {
            MessageBox.Show(MQTTManager.Instance.FuncGetMLString("INVALID_INPUT_CONTENT_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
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
