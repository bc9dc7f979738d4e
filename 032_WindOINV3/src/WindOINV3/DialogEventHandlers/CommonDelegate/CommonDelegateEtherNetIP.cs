using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GartaVan.EIP;
using GartaVan.EIP.DataClasses;
using GartaVan.Constants;
using GartaVan.EIP.Dialog;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;
using WLRNV4CommonLibraries.EDS;

namespace WindOINV3.DialogEventHandlers.CommonDelegate
{
    /// <summary>
    /// Joins the program to EtherNetIPManager: hands its delegates the program's functions and
    /// opens the EtherNet/IP settings dialog.
    /// </summary>
    public class CommonDelegateEtherNetIP
    {
        private static CommonDelegateEtherNetIP instance;
        public static CommonDelegateEtherNetIP Instance
        {
            get
            {
                return instance ?? (instance = new CommonDelegateEtherNetIP());
            }
        }

        public void InitializeEIPManager()
        {
            EtherNetIPManager manager = EtherNetIPManager.Instance;
            manager.FuncGetMLString = (key, defaultValue) => XMLResourceManager.Default.GetMLString(key, defaultValue);
            manager.FuncGlobalGetMessageBoxTitle = GlobalFunctions.GetMessageBoxTitle;
            manager.ActMultiLanguageUpdateStrings = MultiLanguage.Default.UpdateStrings;
            manager.FuncGlobalIncrementOperand = UniversalComProtocolDevices.Increment;
            manager.FuncGlobalAppendDirectorySeparator = GlobalFunctions.AppendDirectorySeparator;
            // A project's EtherNet/IP settings are imported only after the project password kept on
            // this machine is typed; with none kept, the import goes on as opening a project does.
            manager.FuncValidateProjectPassword = fileName =>
            {
                string password = ArchiveManager.LoadProjectPassword();
                return string.IsNullOrEmpty(password) || new dialogManager().ShowProtectErrorDialog(null, ProtectionRemovalMode.VerifyPassword, password, 0);
            };
            manager.FuncGetUsedDeviceAddressForCrossRef = table => GetDevices((EtherNetIPDataTable)table).ConvertAll(device => device.Item1);
            manager.ActAddErrorLog = (message, stackTrace) => ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(message, stackTrace));
            // The product series the dialogs name, as the panel editor names it elsewhere (the
            // clipboard's ProductSeries): the current panel type.
            manager.FuncCurrentSeries = ConfigurationDataBase.Default.GetCurrentOITypeString;
            manager.FuncGetAllocetedDeviceSize = GetAllocatedDeviceSize;
            // The size labels tell nothing more of control devices: the program holds no text for
            // them, and the panel types without control devices (HG1J-4F, HG2J-7U) hand none.
            manager.ActCheckControlDeviceUsedCount = (List<EtherNetIPDevice> controlDeviceList, ref string maxText, ref string minText) => { };
            // The control devices are counted against their limit at Project Setting's OK
            // (ValidationEtherNetIP), which names the count.
            manager.FuncCheckHasErrControlDeviceExceeds = (controlDeviceList, listView) => controlDeviceList.Count > 512;
            manager.FuncGetEtherNetIPScanConnAllocetedDeviceSize = GetConnectionDeviceSize;
            // A device is kept in its stored (CDC) form and shown by the panel's tags; a text that
            // is no device is kept as typed, for the dialog's check to refuse. The dialog's devices
            // are word devices of the panel, as Project Setting's check takes them.
            manager.FuncGetDeviceDataString = device => UniversalComProtocolDevices.GetCDCDevice(device) ?? device;
            manager.FuncGetTagNameForDevice = device => NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(device ?? string.Empty);
            manager.FuncCheckENIPDeviceAddress = device => UniversalComProtocolDevices.IsDevice(device, NVDeviceTypeOfUniversalComProtocol.WORD_R_W, true);
            manager.FuncIncrementOperandText = UniversalComProtocolDevices.GetRangeText;
            manager.ActShowSymbolForConnectionPointOrConSetting = (symbolTableID, owner, selected, device) =>
            {
                string chosen = UniversalComProtocolDevices.ShowDevicePicker(device, NVDeviceTypeOfUniversalComProtocol.WORD_R_W);
                if (!string.IsNullOrEmpty(chosen))
                {
                    selected(chosen);
                }
            };
            // The panel's tag boxes complete no tags (TagGlobalVariablesManager).
            manager.ActSetAutoCompleteCustomSourceToTagDataGridView = textBox => { };
            manager.FuncGlobalParseValue = ParseValue;
            manager.FuncProjectTemporaryFolderPath = () => EDSManager.Instance.FuncProjectTemporaryFolderPath();
            // The EDS files' Import and Export take EDS files.
            manager.OpenFileFilter = WindLDR.Globals.Constants.Constant.EIP_OPEN_FILE_FILTER;
            // Import takes the EtherNet/IP settings of another panel project, chosen as File Open
            // chooses one (the default file location, the panel's project file type), unpacked in
            // the program's temporary folder as the ladder's imports unpack theirs.
            manager.FuncDefaultFileLocation = () => WindOINV4OptionsCDC.Instance.DefaultFileLocation;
            manager.FuncGetCultureSpecificFileType = () => GlobalFunctions.GetCultureSpecificFileType(WindLDR.Globals.Constants.FileTypeFilter.NFT);
            manager.FuncCheckVersion = CheckVersion;
            manager.FuncEtherNetIPTempFolderPath = () => LadderSerialiser.TempFolderPath;
            manager.FuncArchiveDecompressFiles = (folder, destination, fileName) => new ArchiveManager().DecompressFiles(folder, destination, fileName).FileCount > 0;
            manager.FuncGetEIPFilesPathImport = folder => Directory.GetFiles(folder, "*." + ConfigurationDataBase.Default.ProjectData.QueryEtherNetIPExtn(), SearchOption.AllDirectories);
            // The imported devices are read as this panel's devices (FuncReadDeviceAddressBinaryCodes);
            // the dialog's check at OK names each one this panel lacks, as for a device typed.
            manager.ActCheckImportDevice = (ref EtherNetIPDataTable table) => { };
            // The EDS files the imported scan list uses go from the unpacked project (its EDS folder)
            // into this project's, where Save keeps them.
            manager.ActCopyEDSFromTemp = (scanList, folder) =>
            {
                foreach (EtherNetIPScan scan in scanList.Where(scan => !string.IsNullOrEmpty(scan.EDSFileName)))
                {
                    foreach (string file in Directory.GetFiles(folder, scan.EDSFileName, SearchOption.AllDirectories))
                    {
                        EDSController.EDSFileCopy(file, EnumEDSImportType.ProjectRegistered, true, scan.EDSFileName);
                    }
                }
            };
            manager.ActShowHelp = () => WNVHelpFile.HelpButtonClicked(Form.ActiveForm, EventArgs.Empty);
            // The settings file (EtherNetIPSO) codes each device as the panel's 8-byte device
            // struct, a scan list's or connection point's device followed by its number of devices.
            manager.ActWriteDataRegisterReserved = (string device, ref List<byte> binaryData, ref uint result, ref uint extSize) =>
            {
                uint size = AddDevice(device, binaryData, null);
                result += size;
                extSize += size;
            };
            manager.ActWriteDeviceBinaryCodesForScanList = (string device, ushort numOfDevice, ref List<byte> binaryData, ref uint result, ref uint extSize, ref int pointerStep) =>
            {
                uint size = AddDevice(device, binaryData, numOfDevice);
                result += size;
                extSize += size;
                pointerStep += (int)size;
            };
            manager.ActWriteDeviceBinaryCodesForScanPoint = (string device, ushort numOfDevice, ref List<byte> binaryData, ref uint result, ref ushort numByte) =>
            {
                uint size = AddDevice(device, binaryData, numOfDevice);
                result += size;
                numByte += (ushort)size;
            };
            manager.ActReadDataRegisterReserved = reader => UniversalComProtocolDevices.GetDevice(reader.ReadBytes(8), "WORD_RW");
            manager.FuncReadDeviceAddressBinaryCodes = (BinaryReader reader, out string device, out int numOfDevice, out byte offset) =>
            {
                device = UniversalComProtocolDevices.GetDevice(reader.ReadBytes(8), "WORD_RW");
                numOfDevice = reader.ReadUInt16();
                offset = 0;
            };
        }

        private static uint AddDevice(string device, List<byte> binaryData, ushort? numOfDevice)
        {
            int count = binaryData.Count;
            binaryData.AddRange(UniversalComProtocolDevices.GetDeviceStructBytes(device ?? string.Empty));
            if (numOfDevice.HasValue)
            {
                binaryData.AddRange(BitConverter.GetBytes(numOfDevice.Value));
            }
            return (uint)(binaryData.Count - count);
        }

        /// <summary>
        /// Import's check of the project chosen: true when it is a panel project no newer than this
        /// editor (File Open's ProcessAfterCompareVersion refuses a newer one), by the version of its
        /// project data, unpacked into a folder of its own. A panel project has no ladder file version.
        /// </summary>
        private static bool CheckVersion(string fileName, ref int ladderFileVersion)
        {
            string folder = Path.Combine(LadderSerialiser.TempFolderPath, Path.GetRandomFileName());
            try
            {
                // The project file holds the panel's folder (WNV3) beside the ladder's (LDR).
                new ArchiveManager().DecompressFiles(Path.GetDirectoryName(fileName), folder, Path.GetFileName(fileName));
                string projectFolder = Path.Combine(folder, "WNV3");
                string projectName = Directory.Exists(projectFolder) ? WNVManager.Default.GetCorrectProjectName(projectFolder) : string.Empty;
                return !string.IsNullOrEmpty(projectName)
                    && Helper.CompareVersion(WNVManager.Default.ReadVersionForNV4(projectFolder, projectName), ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion()) != WNVManagerConstants.VersionCompareResult.IsBigger;
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// The words the set devices of a connection's IN or OUT list take (see GetAllocatedDeviceSize).
        /// </summary>
        private static uint GetConnectionDeviceSize(EtherNetIPConnection connection, bool input, out List<EtherNetIPDevice> controlDeviceList)
        {
            controlDeviceList = new List<EtherNetIPDevice>();
            return (uint)(input ? connection.DeviceListIN : connection.DeviceListOUT).Where(device => !string.IsNullOrEmpty(device.Device)).Sum(device => device.Size);
        }

        /// <summary>
        /// A number of an EDS file or a parameter, in the type of the default (the EDS manager's
        /// GlobalFunctions.ParseValueGenericObject); the default when the text is none.
        /// </summary>
        private static long ParseValue(string text, long defaultValue)
        {
            try
            {
                return (long)GlobalFunctions.ParseValueGenericObject(text, defaultValue);
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The words the devices of the connection points and of the scan lists' IN and OUT take,
        /// set devices only, as the dialog's own check sums them (2888 at most). The control devices'
        /// list goes only to the size labels' remark, which adds nothing (above): it is handed empty.
        /// </summary>
        private static uint GetAllocatedDeviceSize(List<EtherNetIPConnectionPoint> connectionPoints, List<EtherNetIPScan> scanList, out List<EtherNetIPDevice> controlDeviceList)
        {
            controlDeviceList = new List<EtherNetIPDevice>();
            return (uint)connectionPoints.SelectMany(point => point.DeviceList)
                .Concat(scanList.SelectMany(scan => scan.ConList).SelectMany(connection => connection.DeviceListIN.Concat(connection.DeviceListOUT)))
                .Where(device => !string.IsNullOrEmpty(device.Device)).Sum(device => device.Size);
        }

        public void InitializeEIPManagerAtProjectSettings()
        {
            InitializeEIPManager();
            // What the panel's EtherNet/IP forms show otherwise: a panel keeps no refresh upper limit
            // (set to 0 when EtherNet/IP is checked), so the base page hides its field, label and
            // unit; the settings dialog's EDS images stay as designed.
            EtherNetIPManager.Instance.ActFormInitDiferent = (form, controls) =>
            {
                if (form is UctrlENIPBaseSetting)
                {
                    foreach (Control control in controls)
                    {
                        control.Visible = false;
                    }
                }
            };
        }

        public EtherNetIPDataTable InitEtherNetIPDialog(EtherNetIPDataTable table, IWin32Window owner)
        {
            return new EtherNetIPSettingDialog().InitEtherNetIPDialog(table, owner);
        }

        /// <summary>
        /// False when a set device of the table does not exist under its filter, or when the panel
        /// type has control devices and the table uses more than 512 of them (controlDeviceCount,
        /// 0 on other panel types; see UniversalComProtocolDevices).
        /// </summary>
        public bool ValidationEtherNetIP(EtherNetIPDataTable table, out int controlDeviceCount)
        {
            List<Tuple<string, string, uint>> devices = GetDevices(table);
            controlDeviceCount = 0;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                controlDeviceCount = UniversalComProtocolDevices.AddControlDevices(devices, new List<DEVICE_STRUCT>());
            }
            return controlDeviceCount <= 512 && UniversalComProtocolDevices.IsAllDeviceValid(devices);
        }

        /// <summary>
        /// The devices of the table, with the filter ProjectSettingCDC checks them with
        /// (ValidationAndReplaceEtherNetIP) and the sizes EtherNetIPSO puts in the read table.
        /// </summary>
        private static List<Tuple<string, string, uint>> GetDevices(EtherNetIPDataTable table)
        {
            List<Tuple<string, string, uint>> devices = new List<Tuple<string, string, uint>>();
            if (table == null)
            {
                return devices;
            }
            foreach (EtherNetIPScan scan in table.etherNetIPScanList)
            {
                foreach (EtherNetIPConnection connection in scan.ConList)
                {
                    UniversalComProtocolDevices.Add(devices, true, connection.ControlRegister, "WORD_RW", 5);
                    foreach (EtherNetIPDevice device in connection.DeviceListIN)
                    {
                        UniversalComProtocolDevices.Add(devices, true, device.Device, "WORD_RW", (uint)device.Size);
                    }
                    foreach (EtherNetIPDevice device in connection.DeviceListOUT)
                    {
                        UniversalComProtocolDevices.Add(devices, true, device.Device, "WORD_RW", (uint)device.Size);
                    }
                }
            }
            foreach (EtherNetIPConnectionPoint connectionPoint in table.etherNetIPConnectionPointList)
            {
                foreach (EtherNetIPDevice device in connectionPoint.DeviceList)
                {
                    UniversalComProtocolDevices.Add(devices, true, device.Device, "WORD_RW", (uint)device.Size);
                }
            }
            return devices;
        }
    }
}
