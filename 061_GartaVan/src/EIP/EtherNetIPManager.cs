/*
 * Holds one shared object through which EtherNet/IP code reaches host functions. Instance creates
 * the object on first read and returns the same one afterwards. The host sets the public fields,
 * and the library code invokes the delegates. A delegate the host never set stays null, and
 * invoking it directly throws NullReferenceException. The dialogs above rely on
 * FuncGetTagNameForDevice and FuncGetDeviceDataString being set before their grids are filled or
 * edited.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GartaVan.EIP.DataClasses;

namespace GartaVan.EIP
{
    /// <summary>
    /// Single shared hub that the EtherNet/IP data classes and dialogs reach through Instance, in
    /// the form of MQTTManager: the host fills in the settings and the delegates (language
    /// resources, tags and device addresses, files of the project, help); each delegate stays null
    /// until the host assigns it.
    /// </summary>
    public class EtherNetIPManager
    {
        private static EtherNetIPManager instance;
        public static EtherNetIPManager Instance
        {
            get
            {
                // The object is created lazily on the first read; no lock is taken around the
                // check and assignment.
                return instance ?? (instance = new EtherNetIPManager());
            }
        }

        /// <summary>
        /// These callbacks are named delegate types because Func and Action cannot declare ref or
        /// out parameters. The ref and out parameters let the host's function hand back results,
        /// such as byte lists, result codes and sizes, to the caller.
        /// </summary>
        public delegate void DeviceCountChecker(List<EtherNetIPDevice> controlDeviceList, ref string maxText, ref string minText);
        public delegate void ImportDeviceChecker(ref EtherNetIPDataTable table);
        public delegate void DataRegisterWriter(string device, ref List<byte> binaryData, ref uint result, ref uint extSize);
        public delegate void ScanListDeviceWriter(string device, ushort numOfDevice, ref List<byte> binaryData, ref uint result, ref uint extSize, ref int pointerStep);
        public delegate void ScanPointDeviceWriter(string device, ushort numOfDevice, ref List<byte> binaryData, ref uint result, ref ushort numByte);
        public delegate void DeviceAddressReader(BinaryReader reader, out string device, out int numOfDevice, out byte offset);
        public delegate bool VersionChecker(string fileName, ref int ladderFileVersion);
        public delegate uint AllocatedDeviceSizeGetter(List<EtherNetIPConnectionPoint> connectionPoints, List<EtherNetIPScan> scanList, out List<EtherNetIPDevice> controlDeviceList);
        public delegate uint ConnectionDeviceSizeGetter(EtherNetIPConnection connection, bool input, out List<EtherNetIPDevice> controlDeviceList);

        /// <summary>
        /// Filter of the file dialogs that open and save EtherNet/IP settings.
        /// </summary>
        public string OpenFileFilter;

        /// <summary>
        /// First version of the settings file that holds comments.
        /// </summary>
        public int SupportCommentVersion;

        #region Language, messages and help

        /// <summary>
        /// Language, message box, help and error log hooks supplied by the host.
        /// </summary>
        public Func<string, string, string> FuncGetMLString;
        public Func<string> FuncGlobalGetMessageBoxTitle;
        public Action<Form> ActMultiLanguageUpdateStrings;
        public Action<Control, object[]> ActFormInitDiferent;
        public Action ActShowHelp;
        public Action<string, string> ActAddErrorLog;
        public Func<string> FuncCurrentSeries;

        #endregion

        #region Tags and device addresses

        /// <summary>
        /// Turns a device string into the tag name form that the connection point grid shows.
        /// </summary>
        public Func<string, string> FuncGetTagNameForDevice;
        /// <summary>
        /// The reverse of FuncGetTagNameForDevice: it turns text typed into a grid into the device
        /// string that the model stores.
        /// </summary>
        public Func<string, string> FuncGetDeviceDataString;
        public Func<string, bool> FuncCheckENIPDeviceAddress;
        public Func<string, uint, string> FuncGlobalIncrementOperand;
        public Func<string, uint, string> FuncIncrementOperandText;
        public Func<string, long, long> FuncGlobalParseValue;
        public Action<int, Control, Action<string>, string> ActShowSymbolForConnectionPointOrConSetting;
        public Action<TextBox> ActSetAutoCompleteCustomSourceToTagDataGridView;
        public DeviceCountChecker ActCheckControlDeviceUsedCount;
        public Func<List<EtherNetIPDevice>, ListView, bool> FuncCheckHasErrControlDeviceExceeds;
        public AllocatedDeviceSizeGetter FuncGetAllocetedDeviceSize;
        public ConnectionDeviceSizeGetter FuncGetEtherNetIPScanConnAllocetedDeviceSize;
        public Func<object, object> FuncGetUsedDeviceAddressForCrossRef;

        #endregion

        #region Binary codes

        /// <summary>
        /// Host writers and readers for device addresses inside the EtherNet/IP binary codes. The
        /// byte list and counters are passed by ref so that the host can extend and update them.
        /// </summary>
        public DataRegisterWriter ActWriteDataRegisterReserved;
        public Func<BinaryReader, string> ActReadDataRegisterReserved;
        public ScanListDeviceWriter ActWriteDeviceBinaryCodesForScanList;
        public ScanPointDeviceWriter ActWriteDeviceBinaryCodesForScanPoint;
        public DeviceAddressReader FuncReadDeviceAddressBinaryCodes;

        #endregion

        #region Files of the project

        /// <summary>
        /// Folder, archive, version and import hooks by which the host gives access to the
        /// project's files.
        /// </summary>
        public Func<string> FuncProjectTemporaryFolderPath;
        public Func<string> FuncEtherNetIPTempFolderPath;
        public Func<string> FuncDefaultFileLocation;
        public Func<string, string> FuncGlobalAppendDirectorySeparator;
        public Func<string> FuncGetCultureSpecificFileType;
        public Func<string, string[]> FuncGetEIPFilesPathImport;
        public Func<string, string, string, bool> FuncArchiveDecompressFiles;
        public Func<string, bool> FuncValidateProjectPassword;
        public VersionChecker FuncCheckVersion;
        public ImportDeviceChecker ActCheckImportDevice;
        public Action<List<EtherNetIPScan>, string> ActCopyEDSFromTemp;

        #endregion
    }
}
