/*
 * Parses, checks and normalizes flow computer device texts, and keeps the ID table of devices in
 * use and the application list of the tag file. Each text is matched by one anchored pattern.
 * SplitDevcie breaks the match into a DRAVEVIOFormatValues, and FormatDeviceByDRAVEVIOFormat joins
 * such values back into text, with TrimZero and ConvertBitWordDevcie in between.
 * ValidateDRAVEVIOTotalDevice checks the parts against the document's configured applications and
 * device properties. IncreaseID and GetUsedMaxID share the NextAddressID counter and the UsedInfo
 * map of a DRAVEVIOInformation, and ReadDRAVEVIOTagFile and WriteDRAVEVIOTotalFlowTagFile read and
 * write the application list as XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Common.Defines;
using Data.Core;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace TCE.Core
{
    /// <summary>
    /// Device texts of flow computers: "[external device:]application.array.register[/bit][:data
    /// type]", e.g. "2:11.0.3/5:Word". The application is a number or the name the program file
    /// configures for it; the data type is Byte, Word, DWord, Double or String.
    /// </summary>
    public static class DRAVEVIOTotalFlowHelper
    {
        /// <summary>
        /// Matched against the trimmed whole text. "2:11.0.3/5:Word" gives ext "2", app "11", array
        /// "0", register "3", bit "5" and type "Word". For "11.0.3:Word" the optional ext group
        /// cannot take "11.0.3", because "Word" would then have to be followed by a dot, so the
        /// match falls back to no external device. The type is matched case-insensitively.
        /// </summary>
        private static readonly Regex deviceRegex = new Regex(
            @"^(?:(?<ext>[^:]+):)?(?<app>[^.:/]+)\.(?<array>\d+)\.(?<register>\d+)(?:/(?<bit>\d+))?(?::(?<type>Byte|Word|DWord|Double|String))?$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// The order must follow the configuration file's device numbers counted from SIF_BYTE,
        /// because GetDataTypeByDeviceNumber indexes this array by that offset.
        /// </summary>
        private static readonly string[] dataTypes =
        {
            DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_BYTE,
            DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_WORD,
            DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_DWORD,
            DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_DOUBLE,
            DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_STRING
        };

        public static bool IsDRAVEVIOTotalFlowDevice(string device)
        {
            // Null or empty text is false; surrounding blanks are ignored.
            return !string.IsNullOrEmpty(device) && deviceRegex.IsMatch(device.Trim());
        }

        /// <summary>
        /// Splits "external device:device" at its first colon; a text without one gives itself.
        /// </summary>
        public static string[] GetExternalIDAndDeviceName(string device)
        {
            if (string.IsNullOrEmpty(device))
            {
                return null;
            }
            // With a count of 2 only the first colon splits, so "2:11.0.3:Word" gives "2" and
            // "11.0.3:Word". A text that has only a data type, "11.0.3:Word", also splits, into
            // "11.0.3" and "Word", so callers must not take parts[0] as an external device by
            // itself.
            return device.Split(new char[] { ':' }, 2);
        }

        public static DRAVEVIOFormatValues SplitDevcie(string device)
        {
            DRAVEVIOFormatValues values = new DRAVEVIOFormatValues(false);
            // Match.Empty is never successful, so null or empty text takes the same path as a text
            // that does not match.
            Match match = string.IsNullOrEmpty(device) ? Match.Empty : deviceRegex.Match(device.Trim());
            if (!match.Success)
            {
                // A text that does not match gives empty parts and IsBit false, which formats back
                // to just the two dots.
                return values;
            }
            values.App = match.Groups["app"].Value;
            values.Array = match.Groups["array"].Value;
            values.Register = match.Groups["register"].Value;
            values.IsBit = match.Groups["bit"].Success;
            values.Bit = match.Groups["bit"].Value;
            // Returns the spelling of the dataTypes table, so "word" and "WORD" come out the same
            // and later ordinal comparisons against the constants hold.
            values.DataType = GetDataTypeName(match.Groups["type"].Value);
            return values;
        }

        public static string FormatDeviceByDRAVEVIOFormat(DRAVEVIOFormatValues values)
        {
            // The external device is not among the values, so the result never carries it; callers
            // put it back themselves.
            string device = string.Format("{0}{1}{2}{1}{3}", values.App, DRAVEVIOFormatConst.DRAVEVIO_DOT_MARK, values.Array, values.Register);
            if (values.IsBit)
            {
                device += DRAVEVIOFormatConst.DRAVEVIO_TOTAFLOW_BIT_SPLIT + values.Bit;
            }
            if (!string.IsNullOrEmpty(values.DataType))
            {
                device += ":" + values.DataType;
            }
            return device;
        }

        /// <summary>
        /// The device text with the leading zeros of its numbers removed, "011.000.003" as
        /// "11.0.3".
        /// </summary>
        public static string TrimZero(DRAVEVIOFormatValues values)
        {
            // Only numeric parts change: "011.000.003/05" gives "11.0.3/5". An application given
            // by name and an empty bit pass through as they are.
            DRAVEVIOFormatValues trimmed = new DRAVEVIOFormatValues(values.IsBit);
            trimmed.App = TrimNumber(values.App);
            trimmed.Array = TrimNumber(values.Array);
            trimmed.Register = TrimNumber(values.Register);
            trimmed.Bit = TrimNumber(values.Bit);
            trimmed.DataType = values.DataType;
            return FormatDeviceByDRAVEVIOFormat(trimmed);
        }

        /// <summary>
        /// The number of an application, given by number or by its configured name; -1 for a name
        /// that is not configured.
        /// </summary>
        public static int GetAppNumberByAppName(Dictionary<int, string> configureApplication, string appName)
        {
            int number;
            // A numeric application is returned without checking that it is configured;
            // ValidateDRAVEVIOTotalDevice does that check with ContainsKey.
            if (int.TryParse(appName, out number))
            {
                return number;
            }
            if (configureApplication != null)
            {
                foreach (KeyValuePair<int, string> application in configureApplication)
                {
                    // Names are compared ignoring case, and the first match in the dictionary's
                    // enumeration order wins.
                    if (string.Equals(application.Value, appName, StringComparison.OrdinalIgnoreCase))
                    {
                        return application.Key;
                    }
                }
            }
            return -1;
        }

        public static string GetDRAVEVIODeviceNameWithoutBit(UsedInformation usedInformation)
        {
            return usedInformation.GetDeviceName();
        }

        /// <summary>
        /// The data type of a flow computer device ID of the configuration file (144 to 148).
        /// </summary>
        public static string GetDataTypeByDeviceNumber(int deviceNumber)
        {
            // For example, SIF_BYTE + 2 gives index 2, the DWORD entry. Numbers outside the table
            // give an empty string.
            int index = deviceNumber - DRAVEVIOFormatConst.SIF_BYTE;
            return index >= 0 && index < dataTypes.Length ? dataTypes[index] : string.Empty;
        }

        /// <summary>
        /// True for a device of the data type Byte.
        /// </summary>
        public static bool JudgeDRAVEVIOByteType(string device)
        {
            // A device with no data type written is false here, even though validation would treat
            // it as Byte.
            return IsDRAVEVIOTotalFlowDevice(device) && string.Equals(SplitDevcie(GetDeviceText(device)).DataType, DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_BYTE);
        }

        /// <summary>
        /// The word that holds a bit device ("11.0.3/5:Byte" gives "11.0.3:Byte"); other devices
        /// come back as they are.
        /// </summary>
        public static string ConvertBitWordDevcie(string device)
        {
            if (!IsDRAVEVIOTotalFlowDevice(device))
            {
                return device;
            }
            string[] parts = GetExternalIDAndDeviceName(device.Trim());
            string text = GetDeviceText(device.Trim());
            DRAVEVIOFormatValues values = SplitDevcie(text);
            values.IsBit = false;
            values.Bit = string.Empty;
            string word = FormatDeviceByDRAVEVIOFormat(values);
            // Both tests together mean an external device was actually stripped: "2:11.0.3/5:Byte"
            // gives "2:11.0.3:Byte". For "11.0.3/5:Byte" the text equals the device, so the
            // "11.0.3/5" from the split is not put in front. Leading zeros are kept.
            return parts.Length > 1 && text != device.Trim() ? parts[0] + ":" + word : word;
        }

        /// <summary>
        /// Checks a device text against the program file: its application is configured, its data
        /// type is a device type of the document, a bit is within the data type, and it is of the
        /// filter's type (TCEDeviceTypeFilter). The text comes back without leading zeros and with
        /// its data type (Byte when none is given).
        /// </summary>
        public static bool ValidateDRAVEVIOTotalDevice(Document document, ref string device, string filter)
        {
            if (document == null || document.DRAVEVIOInfo == null || !IsDRAVEVIOTotalFlowDevice(device))
            {
                return false;
            }
            string[] parts = GetExternalIDAndDeviceName(device.Trim());
            string text = GetDeviceText(device.Trim());
            DRAVEVIOFormatValues values = SplitDevcie(text);
            int appNumber = GetAppNumberByAppName(document.DRAVEVIOInfo.ConfigureApplication, values.App);
            // The application must be a key of ConfigureApplication, whether it was written by
            // number or by name. Negative numbers and unknown names give -1.
            if (appNumber < 0 || !document.DRAVEVIOInfo.ConfigureApplication.ContainsKey(appNumber))
            {
                return false;
            }
            if (string.IsNullOrEmpty(values.DataType))
            {
                // The Byte default is also written into the returned text, so "11.0.3" comes back
                // as "11.0.3:Byte" (with the constant's spelling).
                values.DataType = DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_BYTE;
            }
            // Device properties are keyed by the upper-case type written twice, for example "WORD
            // (WORD)". A type the document lacks fails.
            string propertyKey = string.Format("{0} ({0})", values.DataType.ToUpperInvariant());
            IDeviceProperty devProp;
            if (document.DeviceProperties == null || !document.DeviceProperties.TryGetValue(propertyKey, out devProp))
            {
                return false;
            }
            // The maximum bit number itself is allowed. GetMaxBit returns -1 for Double and
            // String, so any bit on those types fails.
            if (values.IsBit && int.Parse(values.Bit) > GetMaxBit(values.DataType))
            {
                return false;
            }
            bool isBit = values.IsBit;
            // Word filters reject bit devices and bit filters reject word devices. Any other
            // filter accepts both.
            switch (filter)
            {
                case TCEDeviceTypeFilter.WORD_R:
                case TCEDeviceTypeFilter.WORD_RW:
                case TCEDeviceTypeFilter.WORD_R_RW:
                    if (isBit)
                    {
                        return false;
                    }
                    break;
                case TCEDeviceTypeFilter.BIT_R:
                case TCEDeviceTypeFilter.BIT_RW:
                case TCEDeviceTypeFilter.BIT_R_RW:
                    if (!isBit)
                    {
                        return false;
                    }
                    break;
            }
            // Only the read-write filters reject a read-only device type; the read and
            // read-or-write filters accept it.
            if ((filter == TCEDeviceTypeFilter.WORD_RW || filter == TCEDeviceTypeFilter.BIT_RW || filter == TCEDeviceTypeFilter.BIT_WORD_RW) && devProp.IsReadOnly)
            {
                return false;
            }
            string normalized = TrimZero(values);
            // Puts back the external device that GetDeviceText removed, by the same test as
            // ConvertBitWordDevcie.
            device = parts.Length > 1 && text != device.Trim() ? parts[0] + ":" + normalized : normalized;
            return true;
        }

        public static void GetUsedMaxID(DRAVEVIOInformation information, ref int usedMaxID)
        {
            if (information != null && information.UsedInfo != null && information.UsedInfo.Count > 0)
            {
                // Null or empty information leaves usedMaxID unchanged, so callers can fold
                // several tables into one maximum.
                usedMaxID = Math.Max(usedMaxID, information.UsedInfo.Keys.Max());
            }
        }

        /// <summary>
        /// Registers a device in use: one without an ID gets the next free one.
        /// </summary>
        public static void IncreaseID(UsedInformation usedInformation, DRAVEVIOInformation information)
        {
            if (usedInformation.ID <= 0)
            {
                // The counter moves at least one step and skips IDs already in use: with
                // NextAddressID 5 and IDs 6 and 7 taken, the device gets 8.
                do
                {
                    information.NextAddressID++;
                }
                while (information.UsedInfo.ContainsKey(information.NextAddressID));
                usedInformation.ID = information.NextAddressID;
            }
            else if (usedInformation.ID > information.NextAddressID)
            {
                // An ID given from outside raises the counter, so later automatic IDs start after
                // it. An ID below the counter is kept as it is.
                information.NextAddressID = usedInformation.ID;
            }
            if (string.IsNullOrEmpty(usedInformation.DeviceName))
            {
                usedInformation.DeviceName = usedInformation.GetDeviceName();
            }
            // The indexer replaces any entry that already has this ID.
            information.UsedInfo[usedInformation.ID] = usedInformation;
        }

        /// <summary>
        /// Reads the applications of a flow computer tag file:
        /// &lt;TagInfo&gt;&lt;APPLICATION ID="11" NAME="Meter1" /&gt;...&lt;/TagInfo&gt;.
        /// </summary>
        public static DRAVEVIOInformation ReadDRAVEVIOTagFile(string filePath)
        {
            Dictionary<int, string> applications = new Dictionary<int, string>();
            // A missing file gives an empty application list rather than an error.
            if (File.Exists(filePath))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched.
                document.XmlResolver = null;
                document.Load(filePath);
                foreach (XmlElement application in document.GetElementsByTagName(DRAVEVIOFormatConst.XML_APPLICATION_NODE))
                {
                    int id;
                    // Elements without a numeric ID are skipped. When an ID repeats, the last
                    // element wins.
                    if (int.TryParse(application.GetAttribute(DRAVEVIOFormatConst.XML_APPLICATION_ATTRIBUTE_ID), out id))
                    {
                        applications[id] = application.GetAttribute(DRAVEVIOFormatConst.XML_APPLICATION_ATTRIBUTE_NAME);
                    }
                }
            }
            // The list written by WriteDRAVEVIOTotalFlowTagFile uses the same node and attribute
            // names, so the two round-trip.
            return new DRAVEVIOInformation(applications);
        }

        public static void WriteDRAVEVIOTotalFlowTagFile(string filePath, Dictionary<int, string> configureApplication)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", "yes"));
            XmlElement root = document.CreateElement(DRAVEVIOFormatConst.XML_APPLICATION_TAGINFO);
            document.AppendChild(root);
            if (configureApplication != null)
            {
                foreach (KeyValuePair<int, string> application in configureApplication)
                {
                    XmlElement element = document.CreateElement(DRAVEVIOFormatConst.XML_APPLICATION_NODE);
                    element.SetAttribute(DRAVEVIOFormatConst.XML_APPLICATION_ATTRIBUTE_ID, application.Key.ToString());
                    element.SetAttribute(DRAVEVIOFormatConst.XML_APPLICATION_ATTRIBUTE_NAME, application.Value);
                    root.AppendChild(element);
                }
            }
            // Creates or overwrites the file. A null map writes just the declaration and an empty
            // root.
            document.Save(filePath);
        }

        private static string GetDeviceText(string device)
        {
            Match match = deviceRegex.Match(device);
            if (match.Success && match.Groups["ext"].Success)
            {
                // Drops the external device and its colon by length, leaving "11.0.3/5:Word" from
                // "2:11.0.3/5:Word". A text that does not match is returned unchanged.
                return device.Substring(match.Groups["ext"].Value.Length + 1);
            }
            return device;
        }

        private static string GetDataTypeName(string dataType)
        {
            // No match gives an empty string.
            return dataTypes.FirstOrDefault(type => string.Equals(type, dataType, StringComparison.OrdinalIgnoreCase)) ?? string.Empty;
        }

        private static int GetMaxBit(string dataType)
        {
            // Compared in upper case against the *_UPPER constants; Double, String and unknown
            // types give -1.
            switch (dataType.ToUpperInvariant())
            {
                case DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_BYTE_UPPER:
                    return DRAVEVIOFormatConst.MAX_BYTE;
                case DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_WORD_UPPER:
                    return DRAVEVIOFormatConst.MAX_WORD;
                case DRAVEVIOFormatConst.DRAVEVIO_TOTALFLOW_DWORD_UPPER:
                    return DRAVEVIOFormatConst.MAX_DWORD;
                default:
                    return -1;
            }
        }

        private static string TrimNumber(string number)
        {
            int value;
            // Parsing drops leading zeros, so "007" gives "7". Non-numeric text such as an
            // application name, or an empty bit, comes back unchanged.
            return int.TryParse(number, out value) ? value.ToString() : number;
        }
    }
}
