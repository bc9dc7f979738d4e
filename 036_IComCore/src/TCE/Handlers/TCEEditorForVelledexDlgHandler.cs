using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Common.Defines;
using TCE.ICore.Interfaces;

namespace TCE.Handlers
{
    /// <summary>
    /// Device texts of ROC protocol devices (point type, logical number and parameter, "TLP"):
    /// editable ones "T[L.P]:type" or, for a bit, "T[L.bit.P]:type", and the ones of the static
    /// tables "T (table).P (parameter)[L]" or "T (table).P (parameter)[L.bit]"; an external device
    /// name may come first ("2:17[3.5]:INT").
    /// </summary>
    public class TCEEditorForVelledexDlgHandler
    {
        private static readonly Regex editableRegex = new Regex(@"^\d+\[\d+(\.\d+)?\.\d+\]:[A-Za-z0-9_]+$", RegexOptions.CultureInvariant);
        private static readonly Regex notEditableRegex = new Regex(@"^\d+ \([^()\[\]]*\)\.\d+ \([^()\[\]]*\)\[\d+(\.\d+)?\]$", RegexOptions.CultureInvariant);

        /// <summary>
        /// The key in Config.xml of the ROC protocol configuration of the current panel type.
        /// </summary>
        public static string ROC_PROTOCOL_NODE_ID = string.Empty;

        private readonly Dictionary<VelledexProtocol, List<VelledexParameter>> rocProtocolFile = new Dictionary<VelledexProtocol, List<VelledexParameter>>();

        /// <summary>
        /// A point type of the ROC protocol file.
        /// </summary>
        public class VelledexProtocol
        {
            public string tag;
        }

        /// <summary>
        /// A parameter of a point type, with its data type ("INT", "FLOAT[4]", ...) and its parts.
        /// </summary>
        public class VelledexParameter
        {
            public string tag;
            public string dataType;
            public List<VelledexParameter> childParameter;
        }

        /// <summary>
        /// The point types and parameters of the ROC protocol.
        /// </summary>
        public Dictionary<VelledexProtocol, List<VelledexParameter>> RocProtocolFile
        {
            get { return rocProtocolFile; }
        }

        /// <summary>
        /// The device types of the ROC protocol program file, keyed "TYPE (TYPE)".
        /// </summary>
        public Dictionary<string, IDeviceProperty> PlcDevice
        {
            get
            {
                Data.Core.Document document = TCEManager.Instance.DocMgr.Documents.Values.FirstOrDefault(doc => doc.PrgFile.IsVelledexProtocol() && doc.DeviceProperties != null);
                return document != null ? document.DeviceProperties : new Dictionary<string, IDeviceProperty>();
            }
        }

        /// <summary>
        /// The TLP chosen in the tag editor dialog.
        /// </summary>
        public string PointType { get; set; }

        public string LogicalNumber { get; set; }

        public string Parameter { get; set; }

        public string DataType { get; set; }

        /// <summary>
        /// The bit chosen, or a negative number for the whole parameter.
        /// </summary>
        public int BitNumber { get; set; } = -1;

        public bool IsEditableDeviceName(string deviceName)
        {
            return !string.IsNullOrEmpty(deviceName) && editableRegex.IsMatch(deviceName.Trim());
        }

        public bool IsNotEditableDeviceName(string deviceName)
        {
            return !string.IsNullOrEmpty(deviceName) && notEditableRegex.IsMatch(deviceName.Trim());
        }

        public bool IsVelledexString(string device)
        {
            string deviceName = GetDeviceName(device);
            return IsEditableDeviceName(deviceName) || IsNotEditableDeviceName(deviceName);
        }

        /// <summary>
        /// CONST.BIT for a text with a bit, CONST.WORD otherwise.
        /// </summary>
        public string BitOrWord(string device)
        {
            return HasBit(GetDeviceName(device)) ? CONST.BIT : CONST.WORD;
        }

        /// <summary>
        /// True for a ROC protocol device text of a data type the program file knows (when it
        /// lists any) and of the filter's type (TCEDeviceTypeFilter).
        /// </summary>
        public bool ValidateDeviceString(string device, string filter)
        {
            string deviceName = GetDeviceName(device);
            if (!IsEditableDeviceName(deviceName) && !IsNotEditableDeviceName(deviceName))
            {
                return false;
            }
            if (IsEditableDeviceName(deviceName))
            {
                string dataType = deviceName.Substring(deviceName.LastIndexOf(':') + 1);
                Dictionary<string, IDeviceProperty> devices = PlcDevice;
                if (devices.Count > 0 && !devices.ContainsKey(string.Format("{0} ({0})", dataType)))
                {
                    return false;
                }
            }
            bool isBit = HasBit(deviceName);
            switch (filter)
            {
                case TCEDeviceTypeFilter.BIT_R:
                case TCEDeviceTypeFilter.BIT_RW:
                case TCEDeviceTypeFilter.BIT_R_RW:
                    return isBit;
                case TCEDeviceTypeFilter.WORD_R:
                case TCEDeviceTypeFilter.WORD_RW:
                case TCEDeviceTypeFilter.WORD_R_RW:
                    return !isBit;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The editable text of a TLP: parameter and logical number in brackets after the point
        /// type, the bit (when isBit) before the parameter, and the data type last.
        /// </summary>
        public string GetTLPStringEditableTLP(string pointType, string parameter, string logicalNumber, string dataType, int bit, bool isBit)
        {
            return isBit ?
                string.Format("{0}[{1}.{2}.{3}]:{4}", pointType, logicalNumber, bit, parameter, dataType) :
                string.Format("{0}[{1}.{2}]:{3}", pointType, logicalNumber, parameter, dataType);
        }

        /// <summary>
        /// True once a TLP is chosen in the dialog.
        /// </summary>
        public bool Selected()
        {
            return !string.IsNullOrEmpty(PointType) && !string.IsNullOrEmpty(LogicalNumber) && !string.IsNullOrEmpty(Parameter) && !string.IsNullOrEmpty(DataType);
        }

        public bool ValidateVelledexTCEDlg()
        {
            return Selected() && ValidateDeviceString(GetTLPString(), TCEDeviceTypeFilter.ALL);
        }

        public string GetTLPString()
        {
            return GetTLPStringEditableTLP(PointType, Parameter, LogicalNumber, DataType, BitNumber, BitNumber >= 0);
        }

        private static bool HasBit(string deviceName)
        {
            if (string.IsNullOrEmpty(deviceName))
            {
                return false;
            }
            int open = deviceName.IndexOf('[');
            int close = deviceName.IndexOf(']');
            if (open < 0 || close < open)
            {
                return false;
            }
            string inside = deviceName.Substring(open + 1, close - open - 1);
            return editableRegex.IsMatch(deviceName) ? inside.Split('.').Length == 3 : inside.Split('.').Length == 2;
        }

        /// <summary>
        /// The text without an external device name in front.
        /// </summary>
        private string GetDeviceName(string device)
        {
            if (string.IsNullOrEmpty(device))
            {
                return string.Empty;
            }
            device = device.Trim();
            int colon = device.IndexOf(':');
            int bracket = device.IndexOfAny(new char[] { '[', '(' });
            if (colon >= 0 && (bracket < 0 || colon < bracket))
            {
                return device.Substring(colon + 1);
            }
            return device;
        }
    }
}
