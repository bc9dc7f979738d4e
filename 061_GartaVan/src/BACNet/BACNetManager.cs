/*
 * Keeps one lazily created BACnet manager object through which the BACnet data classes reach host
 * services. The host copies its settings into the public fields and assigns each delegate, and
 * BACnet code then calls them through Instance, as the write-trigger builder does with
 * IncreaseDeviceAddress. The object only stores what it is given and runs no logic of its own
 * besides creating itself. The host must assign a delegate before any BACnet code invokes it,
 * because invoking a null delegate field throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GartaVan.Constants;

namespace GartaVan.BACNet
{
    /// <summary>
    /// Single shared hub that the BACnet data classes and dialogs reach through Instance, in the
    /// form of MQTTManager: it holds the host's settings and the delegates that the host fills in
    /// (tag manager, ladder, INI file and language resources); each delegate stays null until the
    /// host assigns it.
    /// </summary>
    public class BACNetManager
    {
        /// <summary>
        /// Stays null until Instance is first read; nothing in this class resets it, so one object
        /// serves the whole process.
        /// </summary>
        private static BACNetManager instance;
        public static BACNetManager Instance
        {
            get
            {
                // The first read creates the object and stores it, and every later read returns
                // that same object, so values the host assigns through one read are seen through
                // all others.
                return instance ?? (instance = new BACNetManager());
            }
        }

        /// <summary>
        /// Data registers a BBMD IP address takes: one a byte of the address.
        /// </summary>
        public const uint SizeOfBBMDIPAddressDevice = 4;

        /// <summary>
        /// Data registers a BBMD host name takes: its 64 characters, two a register.
        /// </summary>
        public const uint SizeOfBBMDHostNameDevice = 32;

        public delegate string XMLResourceGetter(string id, string defaultText = "");
        /// <summary>
        /// The list and count are passed by ref so a writer can append bytes and update the running
        /// count, and the caller sees both changes after the call.
        /// </summary>
        public delegate void DeviceStructWriter(string device, ref List<byte> binaryData, ref ushort count);
        public delegate void EmptyDeviceStructWriter(ref List<byte> binaryData, ref ushort count);
        public delegate void OperandDeviceStructWriter(object helper, string device, byte first, byte second, int operandType, ref List<byte> binaryData, ref ushort count);
        /// <summary>
        /// Returns a string and also hands back a number through the ref parameter, so callers get
        /// two results from one call.
        /// </summary>
        public delegate string DeviceSymbolGetter(string device, ref int number);
        public delegate int PLCRangeValidator(object plc, ref string device);
        public delegate void TagEditorShower(Control owner, object tagManager, int symbolTableID, NVDeviceTypeOfUniversalComProtocol deviceType, ref string device);
        /// <summary>
        /// The write-trigger builder calls this with isNV4 false and checkRange true. It passes an
        /// offset of 2 for analog value conversion types 0, 3 and 4 and an offset of 1 otherwise,
        /// so type 3 on a base address asks for base+2.
        /// </summary>
        public delegate string DeviceAddressIncreaser(string device, uint offset, bool isNV4 = false, bool checkRange = true);
        public delegate bool DeviceRangeValidator(string device, int dataType, uint count, bool checkStart = true, bool allowBit = false);

        #region Settings of the host

        /// <summary>
        /// These plain fields keep their type defaults (null, zero, false or the enum's zero value)
        /// until the host writes them.
        /// </summary>
        public TALVINIAAppType AppInvoker;
        public StartType StartingType;
        public MachineTypes MachineType;
        public object TagManagerWLR;
        public object TagManagerRENDATEC;
        public bool IsIMEDisabled;
        public int WindLDRMaxDeviceStructSize;
        public int WindLDRv890Version;
        public int WindLDRv891Version;

        #endregion

        #region Language, messages and help

        /// <summary>
        /// Callers invoke these directly and nothing here supplies a fallback, so they must be
        /// assigned before any caller asks for text, titles or help.
        /// </summary>
        public XMLResourceGetter GetXMLResource;
        public Func<string> GetMessageBoxTitle;
        public Action<Control> UpdateMultiLanguage;
        public Action<Control, int, int> ShowHelp;

        #endregion

        #region WindLDR INI file

        public Func<object> GetWindLDRINIFile;
        public Action<object, string, string, string> WriteWindLDRINIFile;
        public Func<object, string, string, string, string> ReadStringWindLDRINIFile;
        public Func<object, string, string, int, int> ReadIntWindLDRINIFile;

        #endregion

        #region Tags and allocation numbers

        public Func<object, int, object> GetSymbolTable;
        public Func<object, string, string> GetAllocationNumber;
        public Func<object, string, string> ConvertTagName;
        public Func<object, string, string> GetDisplayTagName;
        public Func<object, string, string> ConvertAllocationNumber;
        public Func<object, string, string> ConvertNV4AllocationNoFromTag;
        public Func<string, bool, string> ConvertAllocationNumberToWindLDR;
        public Func<string, string> ConvertAllocationNumberToNV4;
        public Func<string, string> ConvertDeviceAddressForImport;
        public Func<string, string> ConvertStringIntoAllocationNumberFormat;
        public Func<string, string> ConvertStringIntoAllocationNumberFormatForNV4;
        public Func<string, string> GetTCEDialogDevice;
        public Func<string, string> GetDisplayControlDevice;
        public Func<string, string> GetControlDeviceDisplayRangeDevice;
        public DeviceSymbolGetter GetDeviceSymbolAndDeviceNumber;
        public DeviceAddressIncreaser IncreaseDeviceAddress;
        public Func<string, uint, string> IncrementOperand;
        public Func<string, int> GetOperandTypeForWindLDR;
        public TagEditorShower ToShowTagEditor;
        public Action<TextBox> SetAutoCompleteCustomSource;

        #endregion

        #region Validation

        public Func<bool> IsIncludingControlDeviceForNV4;
        public Func<string, bool> IsAllocationNumberForNV4;
        public Func<string, bool> IsValidAllocationNumber;
        public Func<string, bool> IsValidOperand;
        public Func<string, bool> IsBitDevice;
        public Func<string, string, bool> IsDeviceUsed;
        public Func<string, NVDeviceTypeOfUniversalComProtocol, bool, bool> NVDeviceCheck;
        public Func<string, List<int>, NVDeviceTypeOfUniversalComProtocol, bool> ValidateDevice;
        public DeviceRangeValidator ValidateDeviceByRange;
        public Func<object> GetCurrentPLC;
        public PLCRangeValidator ToValidateAllocationNumberByPLCRange;
        public Func<object, object> GetUsedDeviceAddressForCrossRef;

        #endregion

        #region Binary codes

        public Func<object> GetBinaryCodeGenerator;
        public Func<object> GetBinaryCodeGeneratorHelper;
        public Func<object, int, int> GetBACNetFileVersion;
        public Func<int> GetDefaultBACnetProtocolRevision;
        /// <summary>
        /// These three writers follow the same pattern as the writer delegate types above, passing
        /// the byte list and running count by ref.
        /// </summary>
        public DeviceStructWriter CreateDeviceStruct;
        public EmptyDeviceStructWriter WriteEmptyDeviceStruct;
        public OperandDeviceStructWriter CreateDeviceStructByOperandType;
        public Func<BinaryReader, string, NVDeviceTypeOfUniversalComProtocol, string> ReadCDCFormatDevice;
        public Func<BinaryReader, object, byte, NVDeviceTypeOfUniversalComProtocol, string> ReadCDCFormatDeviceByOperand;
        public Func<BinaryReader, object, byte, NVDeviceTypeOfUniversalComProtocol, string> ReadCDCFormatDeviceByOperandTypeCheckEmpty;

        #endregion
    }
}
