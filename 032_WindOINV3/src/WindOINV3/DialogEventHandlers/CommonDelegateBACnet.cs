/*
 * Connects BACNetManager to the panel editor and lists the devices a BACnet table uses.
 * CommonDelegateBACnet is created once, on first access to Instance. InitializeBACNetUsingDelegate
 * runs InitializeBACNetManager first and then sets the panel's delegates; several of these copy or
 * replace a delegate set earlier, so the order of the two calls and of some assignments matters.
 * GetDevices collects each device in use as a (CDC device, filter, consecutive count) tuple. The
 * public table methods pass that list to UniversalComProtocolDevices to validate devices, count
 * control devices or build the settings file's read table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GartaVan.BACNet;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using TCE;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogEventHandlers.CommonDelegate;
using WindOINV3.Serialization;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Joins the program to BACNetManager: hands its delegates the program's functions and passes
    /// it the tag manager. Delegates the program holds no function for stay null.
    /// </summary>
    public class CommonDelegateBACnet
    {
        /// <summary>
        /// Set on the first read of Instance and returned by every later read.
        /// </summary>
        private static CommonDelegateBACnet instance;
        public static CommonDelegateBACnet Instance
        {
            get
            {
                return instance ?? (instance = new CommonDelegateBACnet());
            }
        }

        public void InitializeBACNetManager()
        {
            BACNetManager manager = BACNetManager.Instance;
            // The id and default text go to the multi-language resource manager, which gives the
            // text for the current language.
            manager.GetXMLResource = (id, defaultText) => XMLResourceManager.Default.GetMLString(id, defaultText);
            manager.GetMessageBoxTitle = GlobalFunctions.GetMessageBoxTitle;
            manager.UpdateMultiLanguage = MultiLanguage.Default.UpdateControlText;
            manager.IncrementOperand = GlobalFunctions.IncrementOperand;
            manager.ConvertStringIntoAllocationNumberFormat = GlobalFunctions.ConvertStringIntoAllocationNumberFormat;
            // Each call builds a new generator around a new FT1A generator, so callers share no
            // generator state between calls.
            manager.GetBinaryCodeGenerator = () => new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            manager.GetBinaryCodeGeneratorHelper = () => new BinaryCodeGeneratorHelper();
            manager.GetDefaultBACnetProtocolRevision = () => (int)PROTOCOLREVISION.PR16;
            // Cross-reference gets only the CDC strings of the table's entries in use. An entry
            // whose device is empty stays in the list as an empty string; the registration trigger
            // device is one that can be empty.
            manager.GetUsedDeviceAddressForCrossRef = table => GetDevices((BACnetIPDataTable)table).ConvertAll(device => device.Item1);
            // The settings file (BACNetSO) codes each device as the panel's device struct, whatever
            // its operand type; the struct is 8 bytes.
            manager.WindLDRMaxDeviceStructSize = 8;
            // Read on every call, so a change of the current OI type is seen without running
            // initialization again.
            manager.IsIncludingControlDeviceForNV4 = () => CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled();
            // A null device is turned into an empty string before GetOperandType is called.
            manager.GetOperandTypeForWindLDR = device => (int)GlobalFunctions.GetOperandType(device ?? string.Empty);
            // The ladder argument is not used; the given file version is returned unchanged.
            manager.GetBACNetFileVersion = (ladder, fileVersion) => fileVersion;
            // isNV4 and checkRange are not used, and the offset is cast to int. Unlike
            // UniversalComProtocolDevices.Increment, this delegate ignores the out-of-range flag
            // and returns TCEManager's string as it is.
            manager.IncreaseDeviceAddress = (device, offset, isNV4, checkRange) =>
            {
                bool isOutOfRange = false;
                return TCEManager.Instance.IncrementDeviceAddress(device, (int)offset, ref isOutOfRange);
            };
            // AddDeviceStruct appends the serialized struct to binaryData and adds its byte length
            // to count. Later structs in the same buffer therefore land right after this one.
            manager.CreateDeviceStruct = UniversalComProtocolDevices.AddDeviceStruct;
            manager.WriteEmptyDeviceStruct = (ref List<byte> binaryData, ref ushort count) => UniversalComProtocolDevices.AddDeviceStruct(string.Empty, ref binaryData, ref count);
            // The helper, the two bytes and the operand type are ignored, so the bytes written
            // depend only on the device string.
            manager.CreateDeviceStructByOperandType = (object helper, string device, byte first, byte second, int operandType, ref List<byte> binaryData, ref ushort count) =>
                UniversalComProtocolDevices.AddDeviceStruct(device, ref binaryData, ref count);
            // species is ignored. ReadDevice consumes 8 bytes, the struct size given to
            // WindLDRMaxDeviceStructSize. It turns them back into a CDC device string using the
            // filter for the type.
            manager.ReadCDCFormatDevice = (reader, species, type) => UniversalComProtocolDevices.ReadDevice(reader, type);
            manager.ReadCDCFormatDeviceByOperand = (reader, codeGenerator, empty, type) => UniversalComProtocolDevices.ReadDevice(reader, type);
            // Copies the delegate assigned on the line above at that moment, so it must stay after
            // that assignment.
            manager.ReadCDCFormatDeviceByOperandTypeCheckEmpty = manager.ReadCDCFormatDeviceByOperand;
        }

        public void InitializeBACNetUsingDelegate()
        {
            // Must come first because later lines copy delegates set there. Also, the
            // ConvertStringIntoAllocationNumberFormat assignment below has to replace the one
            // InitializeBACNetManager makes.
            InitializeBACNetManager();
            BACNetManager manager = BACNetManager.Instance;
            // Started by the panel editor: the dialogs take the panel's branches and keep a device
            // in its stored (CDC) form, showing it by the panel's tags, with or without the ladder's
            // tag manager. The panel has no symbol table or PLC of its own: a device typed is
            // looked up among the panel's devices.
            manager.StartingType = StartType.NV4;
            manager.AppInvoker = TALVINIAAppType.WindOINV4;
            manager.ConvertTagName = (tagManager, device) => NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(device);
            // Copies ConvertTagName as assigned just above; reordering these lines would copy a
            // different delegate.
            manager.GetDisplayTagName = manager.ConvertTagName;
            manager.GetDisplayControlDevice = device => NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(device, false);
            manager.GetControlDeviceDisplayRangeDevice = manager.GetDisplayControlDevice;
            // "0" is the dialogs' answer for a text that is no device.
            manager.ConvertStringIntoAllocationNumberFormat = device => UniversalComProtocolDevices.GetCDCDevice(device) ?? "0";
            // The tag manager is passed back as the symbol table, and the symbol table id is
            // ignored.
            manager.GetSymbolTable = (tagManager, symbolTableID) => tagManager;
            // Unlike ConvertStringIntoAllocationNumberFormat, a text that is no device gives an
            // empty string here rather than "0".
            manager.GetAllocationNumber = (symbolTable, device) => UniversalComProtocolDevices.GetCDCDevice(device) ?? string.Empty;
            manager.ConvertAllocationNumber = (tagManager, device) => NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(device);
            // Any device type is accepted, and the device is expected in its stored CDC form
            // (isCDCDevice true).
            manager.IsValidAllocationNumber = device => UniversalComProtocolDevices.IsDevice(device, NVDeviceTypeOfUniversalComProtocol.ALL, true);
            manager.IsValidOperand = manager.IsValidAllocationNumber;
            // Uses the InternalAndControlBit type, for which GetFilter gives BIT_R_RW, so a word
            // device does not pass.
            manager.IsBitDevice = device => UniversalComProtocolDevices.IsDevice(device, NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit, true);
            manager.NVDeviceCheck = UniversalComProtocolDevices.IsDevice;
            // The operand types argument is ignored; only the protocol device type is checked.
            manager.ValidateDevice = (device, operandTypes, type) => UniversalComProtocolDevices.IsDevice(device, type, true);
            // Data type, start check and bit allowance are ignored. The check passes when the
            // device count - 1 places after the start exists. For example, a count of 4 checks the
            // device three after the start.
            manager.ValidateDeviceByRange = (device, dataType, count, checkStart, allowBit) => UniversalComProtocolDevices.IsInRange(device, count);
            manager.GetCurrentPLC = () => null;
            // Returns 1 for a valid device and 0 otherwise. The ref device is never changed, and
            // the PLC argument, always null here, is not read.
            manager.ToValidateAllocationNumberByPLCRange = (object plc, ref string device) => manager.IsValidAllocationNumber(device) ? 1 : 0;
            manager.GetDeviceSymbolAndDeviceNumber = NV3HelperFunctions.GetSymbolStringAndDeviceNumber;
            // The device is handed to the device dialog unchanged.
            manager.GetTCEDialogDevice = device => device;
            // A CSV import takes a device as the export writes it (as kept); a text that is no
            // device is kept as it is, for the import's check to refuse. A device given is used.
            manager.ConvertDeviceAddressForImport = device => UniversalComProtocolDevices.GetCDCDevice(device) ?? device;
            // The text argument is ignored; a device counts as used whenever its string is
            // non-empty.
            manager.IsDeviceUsed = (text, device) => !string.IsNullOrEmpty(device);
            // The device is replaced with whatever ShowDevicePicker returns; the owner, tag
            // manager and symbol table id are not used.
            manager.ToShowTagEditor = (Control owner, object tagManager, int symbolTableID, NVDeviceTypeOfUniversalComProtocol type, ref string device) =>
                device = UniversalComProtocolDevices.ShowDevicePicker(device, type);
            // The panel's tag boxes complete no tags (TagGlobalVariablesManager).
            manager.SetAutoCompleteCustomSource = textBox => { };
            // helpFileType and topicID are ignored; help opens as if the help button on the given
            // control were clicked.
            manager.ShowHelp = (control, helpFileType, topicID) => WNVHelpFile.HelpButtonClicked(control, EventArgs.Empty);
            // A new object's defaults, kept by the dialog's save button: BACNET.INI in the
            // panel editor's folder, which its start creates.
            manager.GetWindLDRINIFile = () => INICollection.Instance.GetINIFile(Path.Combine(LadderSerialiser.GetTemporaryFolderPath(true), HGDefines.BACNET_INI));
            // The file object is cast to INIFile, so it must be one that GetWindLDRINIFile
            // returned.
            manager.ReadStringWindLDRINIFile = (file, section, key, defaultValue) => ((INIFile)file).ReadValue(section, key, defaultValue);
            // Both the string and int readers call ReadValue, with the default value deciding
            // which overload is used.
            manager.ReadIntWindLDRINIFile = (file, section, key, defaultValue) => ((INIFile)file).ReadValue(section, key, defaultValue);
            manager.WriteWindLDRINIFile = (file, section, key, value) => ((INIFile)file).WriteValue(section, key, value);
        }

        /// <summary>
        /// The ladder argument is ignored; only the tag manager is stored.
        /// </summary>
        public void InitializeBACNetTagAndLadder(object tagManager, object ladder)
        {
            BACNetManager.Instance.TagManagerWLR = tagManager;
        }

        public void InitialMachineTypeForBACNet()
        {
            // No function of the program maps the current OI type to BACnet's machine types, so
            // BACNetManager.MachineType keeps its value.
        }

        /// <summary>
        /// Counts the control devices of the table (see UniversalComProtocolDevices). They are
        /// added to usedDevices when it is given; countAll returns the count of that whole list,
        /// else only of the devices this table added.
        /// </summary>
        public int GetControlDeviceForBACNet(BACnetIPDataTable table, List<DEVICE_STRUCT> usedDevices = null, bool countAll = true)
        {
            // Without usedDevices, a new list is used and thrown away afterwards. In that case
            // devices.Count equals addedCount, so countAll has no effect.
            List<DEVICE_STRUCT> devices = usedDevices ?? new List<DEVICE_STRUCT>();
            // Empty entries and host devices are skipped. Bit numbers are cleared, and only
            // structs not already in the list are added and counted.
            int addedCount = UniversalComProtocolDevices.AddControlDevices(GetDevices(table), devices);
            // Example: usedDevices holds 3 structs and this table adds 2 new ones. countAll
            // returns 5; otherwise the result is 2.
            return countAll ? devices.Count : addedCount;
        }

        public bool IsAllDeviceOfBACNetValid(BACnetIPDataTable table)
        {
            // A null table gives an empty device list, so it counts as valid.
            return UniversalComProtocolDevices.IsAllDeviceValid(GetDevices(table));
        }

        /// <summary>
        /// The read table of the BACnet settings file: every set device of the table with the
        /// devices that follow it.
        /// </summary>
        public ReadTableSO CreateReadTableForBACNet(BACnetIPDataTable table)
        {
            ReadTableSO readTableSO = new ReadTableSO();
            // A BACNetSO is created only to add entries to readTableSO, which is the value
            // returned.
            BACNetSO bacNetSO = new BACNetSO();
            foreach (Tuple<string, string, uint> device in GetDevices(table))
            {
                if (!string.IsNullOrEmpty(device.Item1))
                {
                    // Item3 is the number of consecutive devices from the start device that the
                    // read table covers.
                    bacNetSO.AddReadTableDevice(device.Item1, readTableSO, device.Item3);
                }
            }
            return readTableSO;
        }

        /// <summary>
        /// The devices of the table in use, with the filters ProjectSettingCDC checks them with
        /// (ValidateDeviceAddressForBACNet); the multi-state objects follow the analog ones.
        /// </summary>
        private static List<Tuple<string, string, uint>> GetDevices(BACnetIPDataTable table)
        {
            List<Tuple<string, string, uint>> devices = new List<Tuple<string, string, uint>>();
            // A null table gives an empty list, so every public method treats it as a table with
            // no devices.
            if (table == null)
            {
                return devices;
            }
            BACnetIPBaseData baseData = table.IPBaseDataOfBACnet;
            // Add keeps an entry only when its flag holds. For these base settings, the device is
            // listed only when its type field is 1.
            UniversalComProtocolDevices.Add(devices, baseData.DeviceIDType == 1u, baseData.DeviceIDDataRegister, "WORD_RW");
            UniversalComProtocolDevices.Add(devices, baseData.PortNoType == 1u, baseData.PortNoDataRegister, "WORD_RW");
            UniversalComProtocolDevices.Add(devices, baseData.UnsubscribedCOVFreqType == 1u, baseData.UnsubscribedCOVFreqDevice, "WORD_RW");
            // The BBMD address, BBMD port and registration trigger are listed only when foreign
            // device registration is enabled.
            if (baseData.EnableForeignDevice)
            {
                // The BBMD IP address takes SizeOfBBMDIPAddressDevice consecutive word devices.
                UniversalComProtocolDevices.Add(devices, baseData.BBMDIPAddressData.Type == 1, baseData.BBMDIPAddressData.Device, "WORD_RW", BACNetManager.SizeOfBBMDIPAddressDevice);
                UniversalComProtocolDevices.Add(devices, baseData.BBMDPortNoType == 1u, baseData.BBMDPortNoDevice, "WORD_RW");
                // The trigger is listed whenever foreign device is on, even if its device is
                // empty; the consumers skip empty entries.
                UniversalComProtocolDevices.Add(devices, true, baseData.RegTriggerDevice, "BIT_R_RW");
            }
            foreach (BACnetIPAnalogInputData data in table.BACnetIPAnalogInputDataList)
            {
                // For analog inputs and outputs, the block size depends on the present value's
                // conversion type (see GetPresentValueSize).
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "WORD_RW", GetPresentValueSize(BACnet_DataType.AnalogInput, data.Present_Value_Device_ConvType));
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            foreach (BACnetIPAnalogOutputData data in table.BACnetIPAnalogOutputDataList)
            {
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "WORD_RW", GetPresentValueSize(BACnet_DataType.AnalogOutput, data.Present_Value_Device_ConvType));
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            foreach (BACnetIPAnalogValueData data in table.BACnetIPAnalogValueDataList)
            {
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "WORD_RW", GetPresentValueSize(BACnet_DataType.AnalogValue, data.Present_Value_Device_ConvType));
                // Analog value objects also list a two-word block at the top device, under the
                // same use flag as the present value.
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_TopDevice, "WORD_RW", 2);
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            foreach (BACnetIPBinaryInputData data in table.BACnetIPBinaryInputDataList)
            {
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "BIT_R_RW");
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            foreach (BACnetIPBinaryOutputData data in table.BACnetIPBinaryOutputDataList)
            {
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "BIT_R_RW");
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            foreach (BACnetIPBinaryValueData data in table.BACnetIPBinaryValueDataList)
            {
                // A binary value's present value is a bit device yet reserves a block of 2. Its
                // top device is a separate two-word block.
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "BIT_R_RW", GetPresentValueSize(BACnet_DataType.BinaryValue, 0));
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_TopDevice, "WORD_RW", 2);
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            foreach (BACnetIPMultiStateInputData data in table.BACnetIPMultiStateInputDataList)
            {
                // Multi-state input and output present values take the default count of one word.
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "WORD_RW");
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            foreach (BACnetIPMultiStateOutputData data in table.BACnetIPMultiStateOutputDataList)
            {
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "WORD_RW");
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            foreach (BACnetIPMultiStateValueData data in table.BACnetIPMultiStateValueDataList)
            {
                // The multi-state value object follows the binary value pattern: a block of 2 at
                // the present value device plus a two-word top device.
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_Device, "WORD_RW", GetPresentValueSize(BACnet_DataType.MultiStateValue, 0));
                UniversalComProtocolDevices.Add(devices, data.Present_Value_usedevice, data.Present_Value_TopDevice, "WORD_RW", 2);
                AddStateDevices(devices, data.Status_Flags_usedevice, data.Status_Flags_Device, data.Reliability_usedevice, data.Reliability_Device,
                    data.Out_Of_Service_usedevice, data.Out_Of_Service_Device, data.Unsubscribed_COV, data.Unsubscribed_COV_Device);
            }
            return devices;
        }

        /// <summary>
        /// Status flags and reliability are word devices, out of service a bit device; the
        /// unsubscribed COV device is in use when Unsubscribed_COV is 2.
        /// </summary>
        private static void AddStateDevices(List<Tuple<string, string, uint>> devices, bool useStatusFlags, string statusFlags,
            bool useReliability, string reliability, bool useOutOfService, string outOfService, int unsubscribedCOV, string unsubscribedCOVDevice)
        {
            UniversalComProtocolDevices.Add(devices, useStatusFlags, statusFlags, "WORD_RW");
            UniversalComProtocolDevices.Add(devices, useReliability, reliability, "WORD_RW");
            UniversalComProtocolDevices.Add(devices, useOutOfService, outOfService, "BIT_R_RW");
            // The unsubscribed COV device is listed only when Unsubscribed_COV is 2; other values
            // leave it out.
            UniversalComProtocolDevices.Add(devices, unsubscribedCOV == 2, unsubscribedCOVDevice, "BIT_R_RW");
        }

        /// <summary>
        /// Consecutive devices a present value takes, as BACnetIPPresentValueForm's
        /// CheckPresentValueOperandValid checks them in the device range.
        /// </summary>
        private static uint GetPresentValueSize(BACnet_DataType type, int convType)
        {
            // Analog value: Word, Integer and NoConversion take 4 devices, any other conversion 2.
            if (type == BACnet_DataType.AnalogValue)
            {
                return (uint)((convType == (int)CONVERSIONTYPE.Word || convType == (int)CONVERSIONTYPE.Integer || convType == (int)CONVERSIONTYPE.NoConversion) ? 4 : 2);
            }
            // Binary and multi-state values always take 2, whatever the conversion type.
            if (type == BACnet_DataType.BinaryValue || type == BACnet_DataType.MultiStateValue)
            {
                return 2;
            }
            // Remaining types, the analog input and output: Double or Long gives 1, anything else
            // 2.
            return (uint)((convType == (int)CONVERSIONTYPE.Double || convType == (int)CONVERSIONTYPE.Long) ? 1 : 2);
        }
    }
}
