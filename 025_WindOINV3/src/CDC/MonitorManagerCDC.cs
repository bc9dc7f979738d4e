/*
 * Keeps one shared, lazily created container for monitor data. It holds five separate
 * MonitorDialogCDC objects, a map of CSV datasets, several busy and error flags, and localized
 * names for the string data types. GetDataTypeString turns an eDataType into display text, using
 * fixed labels for numeric types and the localized names for string types. WriteCSV and ReadCSV
 * store and load one text field per line. Initialize swaps the shared instance for a fresh one,
 * which resets every field at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindOINV3.CDC
{
	/// <summary>
    /// Core data container (CDC) class representing Monitor Manager
    /// This class scrapes monitor CDC data and writes to / reads from monitor csv file
    /// </summary>
    public class MonitorManagerCDC
    {
        #region Instance
        /// <summary>
        /// The instance is created on the first read and the same object is returned after that.
        /// Initialize is the only shown code that replaces it.
        /// </summary>
        public static MonitorManagerCDC Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MonitorManagerCDC();
                }
                return instance;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The constructor is public, so other callers can create separate instances that are not
        /// the shared one.
        /// </summary>
        public MonitorManagerCDC()
        {
            csvFileList = new Dictionary<string, Dictionary<string, MonitorCDC>>();
            screenMonitorDialogCDC = new MonitorDialogCDC();
            customMonitorDialogCDC = new MonitorDialogCDC();
            batchMonitorDialogCDC = new MonitorDialogCDC();
            hostMonitorDialogCDC = new MonitorDialogCDC();
            scriptDebugMonitorDialogCDC = new MonitorDialogCDC();
            // The localized type names are read once, here. A later change of UI language only
            // shows up after Initialize or a new construction.
            typeEUROPEAN = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_EUROPEAN_50");
            typeJAPANESE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_JAPANESE_50");
            typeCHINESE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_CHINESE_50");
            typeTAIWANESE = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_TAIWANESE_50");
            typeKOREAN = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_KOREAN_50");
            typeCENTRAL_EUROPEAN = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_CENTRAL_EUROPEAN_50");
            typeBALTIC = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_BALTIC_50");
            typeCYRILLIC = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_CYRILLIC_50");
        }

        /// <summary>
        /// This is an instance method, but it replaces the static shared instance. It drops all
        /// datasets, dialog data and flags. Callers that kept a reference to the old object go on
        /// using the old data.
        /// </summary>
        public void Initialize()
        {
            instance = new MonitorManagerCDC();
        }

        /// <summary>
        /// get value data type string
        /// </summary>
        /// <param name="dataType"> The eDataType value</param>
        /// <returns>DataType String value</returns>
        public string GetDataTypeString(eDataType dataType)
        {
            // Any enum value that no case matches returns this empty string.
            string retValStr = string.Empty;
            switch (dataType)
            {
                // The numeric type labels are fixed text and are not localized.
                case eDataType.E_DT_BIN16_PLUS:
                    retValStr = "UBIN16(W)";
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    retValStr = "BIN16(I)";
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    retValStr = "UBIN32(D)";
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    retValStr = "BIN32(L)";
                    break;
                case eDataType.E_DT_BCD4:
                    retValStr = "BCD4(B)";
                    break;
                case eDataType.E_DT_BCD8:
                    retValStr = "BCD8(EB)";
                    break;
                case eDataType.E_DT_FLOAT32:
                    retValStr = "Float32(F)";
                    break;
                // The string encodings return the localized names loaded in the constructor.
                case eDataType.E_STRING_EUROPEAN:
                    retValStr = typeEUROPEAN;
                    break;
                case eDataType.E_STRING_JAPANESE:
                    retValStr = typeJAPANESE;
                    break;
                case eDataType.E_STRING_CHINESE:
                    retValStr = typeCHINESE;
                    break;
                case eDataType.E_STRING_TAIWANESE:
                    retValStr = typeTAIWANESE;
                    break;
                case eDataType.E_STRING_KOREAN:
                    retValStr = typeKOREAN;
                    break;
                case eDataType.E_STRING_CENTRAL_EUROPEAN:
                    retValStr = typeCENTRAL_EUROPEAN;
                    break;
                case eDataType.E_STRING_BALTIC:
                    retValStr = typeBALTIC;
                    break;
                case eDataType.E_STRING_CYRILLIC:
                    retValStr = typeCYRILLIC;
                    break;
                // E_INVALID_DATATYPE shows "-" rather than an empty cell.
                case eDataType.E_INVALID_DATATYPE:
                    retValStr = "-";
                    break;
            }
            return retValStr;
        }

        /// <summary>
        /// writes csv file
        /// </summary>
        /// <param name="monitorCDCList"> The monitor CDC data</param>
        /// <param name="outputFile">path to write the csv file</param>
        public void WriteCSV(Dictionary<string, MonitorCDC> monitorCDCList, string outputFile)
        {
            // An empty dictionary returns before the writer opens, so an existing file at
            // outputFile is neither created nor truncated.
            if (monitorCDCList.Count > 0)
            {
                string information = string.Empty;
                // StreamWriter with only a path overwrites any existing file rather than
                // appending.
                System.IO.StreamWriter csvWriter = new System.IO.StreamWriter(outputFile);
                // The using statement covers the whole for loop, so the writer is flushed and
                // closed after the last key is written.
                using (csvWriter)
                for (int i = 0; i < monitorCDCList.Count; i++)
                {
                    // A newline goes before every entry except the first, so the file has no
                    // trailing newline. For example, keys A and B give "A", a newline, then "B".
                    if (i > 0)
                    {
                        csvWriter.WriteLine();
                    }
                    // Only the keys are written; the MonitorCDC values are not. A null or empty
                    // key still gets its separator, so it leaves a blank line. ElementAt walks the
                    // dictionary from the start on each call, and the output order is the
                    // dictionary's enumeration order.
                    if (!string.IsNullOrEmpty(monitorCDCList.ElementAt(i).Key))
                    {
                        information = monitorCDCList.ElementAt(i).Key;
                        // Commas become spaces so that each key stays in the first column that
                        // ReadCSV returns. For example, "D0,X" is written as "D0 X".
                        information = information.Replace(',', ' ');
                        // Only the exact Environment.NewLine sequence is replaced. A lone
                        // line-break character of another form is left as it is.
                        information = information.Replace(System.Environment.NewLine, " ");
                        csvWriter.Write(information);
                    }
                }
            }
        }

        /// <summary>
        /// reads csv file
        /// </summary>
        /// <param name="filePath">path of the csv file</param>
        public List<string> ReadCSV(string filePath)
        {
            // Each line adds one entry. No de-duplication is done here, so repeated lines give
            // repeated entries.
            List<string> nonDuplicateDevice = new List<string>();
            // File.OpenRead throws if the path does not exist or cannot be opened.
            using (System.IO.StreamReader reader = new System.IO.StreamReader(System.IO.File.OpenRead(filePath)))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    // Split always returns at least one element, so values[0] exists. An empty
                    // line adds an empty string.
                    var values = line.Split(',');
                    nonDuplicateDevice.Add(values[0]);
                }
            }
            return nonDuplicateDevice;
        }
        #endregion

        #region Data Members

        /// <summary>
        /// This is the backing field for Instance and the field that Initialize replaces.
        /// </summary>
        private static MonitorManagerCDC instance;        
        /// <summary>
        /// Get & Set the filename & its dataset
        /// </summary>
        public Dictionary<string, Dictionary<string, MonitorCDC>> CSVFileList
        {
            get { return csvFileList; }
            set { csvFileList = value; }
        }
        private Dictionary<string, Dictionary<string, MonitorCDC>> csvFileList = new Dictionary<string, Dictionary<string, MonitorCDC>>();

        /// <summary>
        /// Each of the five dialog CDCs is a distinct object created in the constructor, so changes
        /// to one do not affect the others.
        /// </summary>
        private MonitorDialogCDC screenMonitorDialogCDC;
        /// <summary>
        /// Get & Set Monitor dialog CDC
        /// </summary>
        public MonitorDialogCDC ScreenMonitorDialogCDC
        {
            get { return screenMonitorDialogCDC; }
            set { screenMonitorDialogCDC = value; }
        }
        private MonitorDialogCDC customMonitorDialogCDC;
        /// <summary>
        /// Get & Set Monitor dialog CDC
        /// </summary>
        public MonitorDialogCDC CustomMonitorDialogCDC
        {
            get { return customMonitorDialogCDC; }
            set { customMonitorDialogCDC = value; }
        }
        private MonitorDialogCDC batchMonitorDialogCDC;
        /// <summary>
        /// Get & Set Monitor dialog CDC
        /// </summary>
        public MonitorDialogCDC BatchMonitorDialogCDC
        {
            get { return batchMonitorDialogCDC; }
            set { batchMonitorDialogCDC = value; }
        }
        private MonitorDialogCDC scriptDebugMonitorDialogCDC;
        /// <summary>
        /// Get & Set Monitor dialog CDC
        /// </summary>
        public MonitorDialogCDC ScriptDebugMonitorDialogCDC
        {
            get { return scriptDebugMonitorDialogCDC; }
            set { scriptDebugMonitorDialogCDC = value; }
        }
        private MonitorDialogCDC hostMonitorDialogCDC;        
        /// <summary>
        /// This exposes the host monitor dialog data. It is set up the same way as the other four
        /// dialog CDCs.
        /// </summary>
        public MonitorDialogCDC HostMonitorDialogCDC
        {
            get { return hostMonitorDialogCDC; }
            set { hostMonitorDialogCDC = value; }
        }
        /// <summary>
        /// Like the other flags below, this starts false and changes only through its setter or
        /// when Initialize replaces the instance.
        /// </summary>
        private bool isCommunicationErrorOccurred;
        /// <summary>
        /// Get & Set IsCommunicationErrorOccurred
        /// </summary>
        public bool IsCommunicationErrorOccurred
        {
            get { return this.isCommunicationErrorOccurred; }
            set { this.isCommunicationErrorOccurred = value; }
        }

        private bool isWriteCommandBusy;
        /// <summary>
        /// Get & Set IsWriteCommandBusy
        /// </summary>
        public bool IsWriteCommandBusy
        {
            get { return this.isWriteCommandBusy; }
            set { this.isWriteCommandBusy = value; }
        }

        private bool isRegisterDeviceBusy;

        /// <summary>
        /// Get & Set IsRegisterDeviceBusy
        /// </summary>
        public bool IsRegisterDeviceBusy
        {
            get { return this.isRegisterDeviceBusy; }
            set { this.isRegisterDeviceBusy = value; }
        }

        private bool isDialogInfoRegisteredInIni;

        /// <summary>
        /// Get & Set IsDialogInfoRegisteredInIni
        /// </summary>
        public bool IsDialogInfoRegisteredInIni
        {
            get { return this.isDialogInfoRegisteredInIni; }
            set { this.isDialogInfoRegisteredInIni = value; }
        }

        /// <summary>
        /// These empty defaults are overwritten with the localized names in the constructor before
        /// GetDataTypeString can read them.
        /// </summary>
        string typeEUROPEAN = string.Empty;
        string typeJAPANESE = string.Empty;
        string typeCHINESE = string.Empty;
        string typeTAIWANESE = string.Empty;
        string typeKOREAN = string.Empty;
        string typeCENTRAL_EUROPEAN = string.Empty;
        string typeBALTIC = string.Empty;
        string typeCYRILLIC = string.Empty;        
        #endregion
    }
}
