/*
 * Holds parsed entries as string lists or dictionaries, each class pairing a key with its raw
 * values and exposing typed read-only views that pick values by fixed position through
 * EDSDATAHelper. Most getters re-read and convert the underlying list on every access, so a value
 * changes as soon as the list is changed. The connection-manager class also carries typed fields
 * that are set from outside, while its target-config size is still read from the list. Only
 * ClearTargetConfigData and CheckParamMinMax write back into a list, and both index it directly,
 * so the list must already be filled to the needed length.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WLRNV4CommonLibraries.EDS
{
    public class EDSDATA_CONNECTIONMANAGER
    {
        /// <summary>
        /// Every nullable limit starts as null, meaning "not given", and paramList starts empty.
        /// The *_OddDataSize flags are not set here and keep the bool default of false.
        /// </summary>
        public EDSDATA_CONNECTIONMANAGER()
        {
            this.paramKey = string.Empty;
            this.paramList = new List<string>();
            this.TriggerofSend = EnumTrigger.TRIGGER_UNDEFINED;
            this.ApplicationType = EnumAppType.APPTYPE_EXCLUSIVEOWNER;
            this.OTConnectionType = null;
            this.TOConnectionType = null;
            this.OTRealTimeFormat = EnumRealTimeFormat.RealTimeFormatModeless;
            this.TORealTimeFormat = EnumRealTimeFormat.RealTimeFormatModeless;
            this.OTRPI = null;
            this.OTRPIMAX = null;
            this.OTRPIMIN = null;
            this.OTREMAINMAX = null;
            this.OTREMAINMIN = null;
            this.OTREMAINDEF = null;
            this.TORPI = null;
            this.TORPIMAX = null;
            this.TORPIMIN = null;
            this.TOREMAINMAX = null;
            this.TOREMAINMIN = null;
            this.TOREMAINDEF = null;
            this.PATHCount = 0;
            this.ConfInstanceSymbol = false;
            this.ConfInstanceID = null;
            this.ConfInstanceIDMAX = null;
            this.ConfInstanceIDMIN = null;
            this.OTInstanceSymbol = false;
            this.OTInstanceID = null;
            this.OTInstanceIDMAX = null;
            this.OTInstanceIDMIN = null;
            this.TOInstanceSymbol = false;
            this.TOInstanceID = null;
            this.TOInstanceIDMAX = null;
            this.TOInstanceIDMIN = null;
            this.ConnectionName = string.Empty;
            this.TargetConfigFormat = string.Empty;
            this.DefaultParamByteArray = null;
        }

        /// <summary>
        /// Clears the target config format in both the typed property and its raw entry at position
        /// 11, and drops the default parameter bytes. paramList must already hold at least 12
        /// entries, or the indexer throws ArgumentOutOfRangeException. The size entry at position
        /// 10 is left as it is, so TargetConfigByteSize still returns the old size.
        /// </summary>
        public void ClearTargetConfigData()
        {
            this.TargetConfigFormat = string.Empty;
            this.paramList[(int)EnumConnectionManagerOffset.TARGETCONFIGFORMAT] = string.Empty;
            this.DefaultParamByteArray = null;
        }

        public string paramKey;
        public EnumTrigger TriggerofSend { get; set; }
        public EnumAppType ApplicationType { get; set; }

        public int? OTConnectionType { get; set; }
        public int? TOConnectionType { get; set; }
        public EnumRealTimeFormat OTRealTimeFormat { get; set; }
        public EnumRealTimeFormat TORealTimeFormat { get; set; }

        public uint? OTRPI { get; set; }
        public uint? OTRPIMAX { get; set; }
        public uint? OTRPIMIN { get; set; }

        public uint? OTREMAINMAX { get; set; }
        public bool OTREMAINMAX_OddDataSize { get; set; }
        public uint? OTREMAINMIN { get; set; }
        public bool OTREMAINMIN_OddDataSize { get; set; }
        public uint? OTREMAINDEF { get; set; }
        public bool OTREMAINDEF_OddDataSize { get; set; }
        public uint? TORPI { get; set; }
        public uint? TORPIMAX { get; set; }
        public uint? TORPIMIN { get; set; }
        public uint? TOREMAINMAX { get; set; }
        public bool TOREMAINMAX_OddDataSize { get; set; }
        public uint? TOREMAINMIN { get; set; }
        public bool TOREMAINMIN_OddDataSize { get; set; }
        public uint? TOREMAINDEF { get; set; }
        public bool TOREMAINDEF_OddDataSize { get; set; }
        public int PATHCount { get; set; }
        public bool ConfInstanceSymbol { get; set; }
        public uint? ConfInstanceID { get; set; }
        public uint? ConfInstanceIDMAX { get; set; }
        public uint? ConfInstanceIDMIN { get; set; }
        public bool OTInstanceSymbol { get; set; }
        public uint? OTInstanceID { get; set; }
        public uint? OTInstanceIDMAX { get; set; }
        public uint? OTInstanceIDMIN { get; set; }
        public bool TOInstanceSymbol { get; set; }
        public uint? TOInstanceID { get; set; }
        public uint? TOInstanceIDMAX { get; set; }
        public uint? TOInstanceIDMIN { get; set; }
        public string ConnectionName { get; set; }
        public string TargetConfigFormat { get; set; }
        /// <summary>
        /// Has no stored value of its own. Each read converts the raw entry at position 10 of
        /// paramList, so it follows later edits to the list.
        /// </summary>
        public uint? TargetConfigByteSize
        {
            get
            {
                return EDSDATAHelper.GetValueBase<uint?>((int)EnumConnectionManagerOffset.TARGETCONFIGSIZE, this.paramList);
            }
        }
        public byte[] DefaultParamByteArray { get; set; }
        public List<string> paramList;
        /// <summary>
        /// Positions of fields inside paramList. Positions 8, 9 and 13 have no name here.
        /// TARGETCONFIGSIZE is pinned to 10 and PATH to 14, and the names after each pinned value
        /// count up from it.
        /// </summary>
        private enum EnumConnectionManagerOffset
        {
            TRRIGGER = 0,
            CONNECTIONTYPE,
            OTRPI,
            OTSIZE,
            OTFORMAT,
            TORPI,
            TOSIZE,
            TOFORMAT,
            TARGETCONFIGSIZE = 10,
            TARGETCONFIGFORMAT,
            CONNECTONNAME,
            PATH = 14,
        }
    }
    public class EDSDATA_PARAMS
    {
        public string paramKey;
        public List<string> paramList;

        public EDSDATA_PARAMS()
        {
            this.paramKey = string.Empty;
            this.paramList = new List<string>();
        }

        /// <summary>
        /// The raw entry at position 6 goes through ConvFromNullToStringEmpty before the length
        /// check, so Length is taken on that result. Longer text is cut to its first
        /// EDSConstants.STRING_MAX characters.
        /// </summary>
        public string name
        {
            get
            {
                string str = EDSDATAHelper.ConvFromNullToStringEmpty(EDSDATAHelper.GetValueBase<string>((int)EnumParamOffset.name, this.paramList));
                if (str.Length > EDSConstants.STRING_MAX)
                {
                    str = str.Substring(0, EDSConstants.STRING_MAX);
                }
                return str;
            }
        }
        /// <summary>
        /// Reads position 8 and truncates it the same way as name.
        /// </summary>
        public string helpString
        {
            get
            {
                string str = EDSDATAHelper.ConvFromNullToStringEmpty(EDSDATAHelper.GetValueBase<string>((int)EnumParamOffset.help_string, this.paramList));
                if (str.Length > EDSConstants.STRING_MAX)
                {
                    str = str.Substring(0, EDSConstants.STRING_MAX);
                }
                return str;
            }
        }
        /// <summary>
        /// The entry is converted using the type reported by data_type, which is itself parsed
        /// again from position 4 on each read. Because the result is dynamic, later comparisons are
        /// bound at run time.
        /// </summary>
        public dynamic min
        {
            get
            {
                return EDSDATAHelper.GetValueBase((int)EnumParamOffset.min, this.paramList, EDSDATAInfo.GetDataType(this.data_type));
            }
        }
        public dynamic max
        {
            get
            {
                return EDSDATAHelper.GetValueBase((int)EnumParamOffset.max, this.paramList, EDSDATAInfo.GetDataType(this.data_type));
            }
        }
        /// <summary>
        /// Uses the same typed conversion as min and max, but returns object, so callers must cast.
        /// </summary>
        public object default_data_values
        {
            get
            {
                return EDSDATAHelper.GetValueBase((int)EnumParamOffset.default_data_values, this.paramList, EDSDATAInfo.GetDataType(this.data_type));
            }
        }
        /// <summary>
        /// Raw string forms of min, max and the default value, read without the data_type
        /// conversion.
        /// </summary>
        public string strMin
        {
            get
            {
                return EDSDATAHelper.GetValueOfStringType((int)EnumParamOffset.min, this.paramList);
            }
        }
        public string strMax
        {
            get
            {
                return EDSDATAHelper.GetValueOfStringType((int)EnumParamOffset.max, this.paramList);
            }
        }
        public string strDefalutDataValue
        {
            get
            {
                return EDSDATAHelper.GetValueOfStringType((int)EnumParamOffset.default_data_values, this.paramList);
            }
        }

        /// <summary>
        /// A missing or unconvertible entry at position 4 gives NotSpecified rather than an
        /// exception. Otherwise the number is mapped by EDSDATAHelper.ToEnumEDSDataType.
        /// </summary>
        public EnumEDSDataType data_type
        {
            get
            {
                uint? res = EDSDATAHelper.GetValueBase<uint?>((int)EnumParamOffset.data_type, this.paramList);
                if (!res.HasValue)
                {
                    return EnumEDSDataType.NotSpecified;
                }
                return EDSDATAHelper.ToEnumEDSDataType(res.Value);
            }
        }
        public uint? data_size
        {
            get
            {
                return EDSDATAHelper.GetValueBase<uint?>((int)EnumParamOffset.data_size, this.paramList);
            }
        }

        /// <summary>
        /// Returns null when paramKey does not match EDSConstants.regParamKey. On a match, the
        /// "number" group is parsed with int.Parse, which throws if the captured text is not an int
        /// within range.
        /// </summary>
        public Nullable<int> GetParamNumber()
        {
            System.Text.RegularExpressions.Match match = EDSConstants.regParamKey.Match(this.paramKey);
            if (!match.Success)
            {
                return null;
            }
            return int.Parse(match.Groups["number"].ToString());
        }
        /// <summary>
        /// Positions of fields inside paramList, counting up from 0. For example, min is 9, max is
        /// 10 and default_data_values is 11.
        /// </summary>
        private enum EnumParamOffset
        {
            reserved = 0,
            path_size,
            path,
            descriptor,
            data_type,
            data_size,
            name,
            units,
            help_string,
            min,
            max,
            default_data_values,
            mult1,
            div1,
            base1,
            offset_scaling1,
            mult2,
            div2,
            base2,
            offset_scaling2,
            decimal_places,
        }

        /// <summary>
        /// Returns true only when min and max both convert to non-string values and min is not
        /// greater than max. When min is greater than max, both raw entries are blanked so the
        /// inverted range is not used again, and false is returned. This write needs paramList to
        /// hold at least 11 entries. Each this.min and this.max access parses the list again.
        /// </summary>
        public bool CheckParamMinMax()
        {
            if (this.min == null)
            {
                return false;
            }
            if (this.max == null)
            {
                return false;
            }
            if ((this.min is string) || (this.max is string))
            {
                return false;
            }
            // The comparison is dynamic, so it works on whatever numeric types the conversion
            // produced for the current data_type.
            if (this.min > this.max)
            {
                this.paramList[(int)EnumParamOffset.min] = string.Empty;
                this.paramList[(int)EnumParamOffset.max] = string.Empty;
                return false;
            }
            return true;
        }
    }
    public class EDSDATA_ENUM
    {
        public string enumKey;
        public Dictionary<string, string> enumList;
        public EDSDATA_ENUM()
        {
            this.enumKey = string.Empty;
            this.enumList = new Dictionary<string, string>();
        }
        public List<string> GetKeys()
        {
            return this.enumList.Keys.ToList<string>();
        }

        /// <summary>
        /// Returns null when the key is absent, so callers can tell "no entry" apart from an empty
        /// comment. A null strKey makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public string GetCommnet(string strKey)
        {
            string strComment = null;
            if (this.enumList.ContainsKey(strKey))
                strComment = this.enumList[strKey];
            return strComment;
        }
    }


    public class EDSDATA_FIXED
    {
        public string fixedKey;
        public Dictionary<uint, bool> fixedList;
        public EDSDATA_FIXED()
        {
            this.fixedKey = string.Empty;
            this.fixedList = new Dictionary<uint, bool>();
        }
        /// <summary>
        /// Returns a new list, so changes to it do not touch fixedList. The order follows the
        /// dictionary's enumeration and is not sorted by bit number.
        /// </summary>
        public List<uint> GetBitNumberKeys()
        {
            return this.fixedList.Keys.ToList<uint>();
        }
        /// <summary>
        /// The nullable result tells "bit not listed" (null) apart from a listed bit that is not
        /// fixed (false).
        /// </summary>
        public bool? GetValue(uint bitNumber)
        {
            bool? isFixed = null;
            if (this.fixedList.ContainsKey(bitNumber))
                isFixed = this.fixedList[bitNumber];
            return isFixed;
        }
    }
    public class EDSDATA_ASSEMBLY
    {
        public string assemKey;
        public List<string> assemList;
        public EDSDATA_ASSEMBLY()
        {
            this.assemKey = string.Empty;
            this.assemList = new List<string>();
            // Starts false. This class never sets it, so it only changes when set from outside.
            this.AssemSizeError = false;
        }

        public bool AssemSizeError { get; set; }


        public uint? size
        {
            get
            {
                return EDSDATAHelper.GetValueBase<uint?>((int)EnumAssemOffset.size, this.assemList);
            }
        }



        /// <summary>
        /// Parameter entries sit at every second position from 7, taking positions 7, 9, 11 and so
        /// on up to the end of assemList. With 10 entries this yields positions 7 and 9. With 9
        /// entries it yields only position 7.
        /// </summary>
        public List<string> parameters
        {
            get
            {
                List<string> parameters = new List<string>();
                for (int i = (int)EnumAssemOffset.first_param_data; i < this.assemList.Count; i = i + 2)
                {
                    string argparam = EDSDATAHelper.GetValueBase<string>(i, this.assemList);
                    parameters.Add(argparam);
                }
                return parameters;
            }
        }

        /// <summary>
        /// Sizes sit at the even positions from 6, each just before its parameter entry. With 9
        /// entries this yields positions 6 and 8, one more item than parameters returns, so the two
        /// lists can differ in length when the last pair is incomplete.
        /// </summary>
        public List<uint?> parameters_size
        {
            get
            {
                List<uint?> parameters_sizes = new List<uint?>();
                for (int i = (int)EnumAssemOffset.first_param_size; i < this.assemList.Count; i = i + 2)
                {
                    uint? param_size = EDSDATAHelper.GetValueBase<uint?>(i, this.assemList);
                    parameters_sizes.Add(param_size);
                }
                return parameters_sizes;
            }
        }
        /// <summary>
        /// Positions of fields inside assemList. The first six positions hold fixed fields, and
        /// after them sizes and parameter entries alternate in pairs.
        /// </summary>
        protected enum EnumAssemOffset
        {
            name = 0,
            path = 1,
            size = 2,
            descriptor = 3,
            reserved = 4,
            reserved2 = 5,
            first_param_size = 6,
            first_param_data = 7,
        }
    }
    public class EDSDATA_GROUP
    {
        public string groupKey;
        public List<string> groupList;
        public EDSDATA_GROUP()
        {
            this.groupKey = string.Empty;
            this.groupList = new List<string>();
        }

        public string group_name_string
        {
            get
            {
                string s = EDSDATAHelper.ConvFromNullToStringEmpty(EDSDATAHelper.GetValueBase<string>((int)EnumGroupsOffset.group_name_string, this.groupList));
                if (s.Length > EDSConstants.STRING_MAX)
                {
                    s = s.Substring(0, EDSConstants.STRING_MAX);
                }
                return s;
            }
        }

        /// <summary>
        /// A missing count at position 1 is reported as 0, so parameters_numbers then returns an
        /// empty list.
        /// </summary>
        public uint number_of_members
        {
            get
            {
                uint number_of_members = 0;
                uint? value = EDSDATAHelper.GetValueBase<uint>((int)EnumGroupsOffset.number_of_members, this.groupList);
                if (value != null)
                {
                    number_of_members = value.Value;
                }
                return number_of_members;
            }

        }

        /// <summary>
        /// Member i is read from position i + 2. Reading stops at the first missing or non-uint
        /// entry and keeps only what came before it. For example, with a count of 3 and entries
        /// ["G","3","5","x","7"], only 5 is returned, because "x" at position 3 fails TryParse.
        /// </summary>
        public List<uint> parameters_numbers
        {
            get
            {
                List<uint> param_numbers = new List<uint>();
                uint member_number = this.number_of_members;
                for (int i = 0; i < member_number; ++i)
                {
                    int listoffset = i + (int)EnumGroupsOffset.parameter;
                    uint param_number;
                    if (this.groupList.Count <= listoffset ||
                        !uint.TryParse(this.groupList[listoffset], out param_number))
                    {
                        break;
                    }
                    param_numbers.Add(param_number);
                }
                return param_numbers;
            }
        }

        /// <summary>
        /// Positions in groupList: the name at 0, the member count at 1, and member parameter
        /// numbers from 2 onward.
        /// </summary>
        private enum EnumGroupsOffset
        {
            group_name_string = 0,
            number_of_members,
            parameter
        }
    }
}
