/*
 * Reads an EDS device description file through EDSFile and turns its File, Device, Connection
 * Manager, Params, Assembly and Groups sections into an EDSDATA object, which can be kept in a
 * dictionary keyed by generated file name and import type. ReadEDSFile drives the whole path. It
 * copies the header strings, splits each ConnectionN entry into fields and parses the parameter,
 * enum, fixed, assembly and group lists. It then converts the connection fields into trigger,
 * connection type, RPI, size and instance ID values, looking names up in the parameters and
 * assemblies it has just parsed. When installing, CheckData and CheckMinMaxData fill in missing
 * values, clamp them to EDSConstants limits and append warnings to the shared ImportErrList, which
 * is cleared at the start of each read. CheckDataIllegal then rejects files whose identity fields
 * are missing or out of range, and CreateDefaultParameter builds each connection's default
 * configuration bytes from its target config assembly or parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    /// One shared instance, reached through Instance, holds every installed EDSDATA and the warning
    /// list of the most recent read. All parsing and checking methods work on a single EDSDATA
    /// passed in or built locally. Only EDSData and ImportErrList carry state from one call to the
    /// next.
    /// </summary>
    public class EDSDataManager
    {
        /// <summary>
        /// Backing field for Instance; stays null until the first get creates the object.
        /// </summary>
        private static EDSDataManager instance;

        /// <summary>
        /// ParseParamsData keeps at most this many fields of each ParamN entry, and fields after
        /// the 21st are dropped without a warning.
        /// </summary>
        private const int PARAMS_MAX = 21; //""5B , 5F , FF(Section Title/Name), 64(Data Type)を除いた数

        /// <summary>
        /// Upper bound for the ConnectionN keys that ReadEDSFile tries, so only Connection1 to
        /// Connection100 can be read; the scan also stops earlier at the first missing key.
        /// </summary>
        private const int CONNECTION_MANAGER_MAX = 100;
        /// <summary>
        /// Positions of the fields inside a split ConnectionN entry. ReadEDSFile copies fields 0 to
        /// PATH_INDEX, so a connection's paramList holds at most 15 entries, and the later
        /// conversion steps read fixed positions from it.
        /// </summary>
        private const int TRRIGGER_INDEX = 0;
        private const int CONNECTIONTYPE_INDEX = 1;
        private const int OTRPI_INDEX = 2;
        private const int OTSIZE_INDEX = 3;
        private const int OTFORMAT_INDEX = 4;
        private const int TORPI_INDEX = 5;
        private const int TOSIZE_INDEX = 6;
        private const int TOFORMAT_INDEX = 7;
        private const int TARGETCONFIGSIZE_INDEX = 10;
        private const int TARGETCONFIGFORMAT_INDEX = 11;
        private const int CONNECTONNAME_INDEX = 12;
        private const int PATH_INDEX = 14;

        /// <summary>
        /// Path tokens are compared with these strings after ToUpperInvariant. A class or attribute
        /// code makes the next token be skipped, the six instance and connection point codes
        /// introduce a value read by GetPathValue, and SYMBOL_ANSI marks a symbolic entry.
        /// </summary>
        private const string PATH_IDCODE_CLASS = "20";
        private const string PATH_IDCODE_ATTRIBUTE = "30";
        private const string PATH_INSTANCE_ID_STORED_IN_1BYTE = "24";
        private const string PATH_INSTANCE_ID_STORED_IN_2BYTE = "25";
        private const string PATH_INSTANCE_ID_STORED_IN_4BYTE = "26";
        private const string PATH_CONNECTIONPOINT_ID_STORED_IN_1BYTE = "2C";
        private const string PATH_CONNECTIONPOINT_ID_STORED_IN_2BYTE = "2D";
        private const string PATH_CONNECTIONPOINT_ID_STORED_IN_4BYTE = "2E";
        private const string PATH_ID_STORED_SYMBOLANSI = "SYMBOL_ANSI";

        /// <summary>
        /// Bits per byte, used to turn bit totals into byte counts and byte sizes into bit sizes.
        /// </summary>
        private const int TO_BYTE_VAL = 8;


        /// <summary>
        /// EDSファイルから読み込んだデータ
        /// </summary>
        public Dictionary<Tuple<string, EnumEDSImportType>, EDSDATA> EDSData = new Dictionary<Tuple<string, EnumEDSImportType>, EDSDATA>();

        /// <summary>
        /// Shared warning list. ReadEDSFile clears it for each file, and CheckData, CheckMinMaxData
        /// and CheckDataIllegal append one ErrorInfoEDS per problem found, so after a read it holds
        /// only that file's warnings.
        /// </summary>
        private List<ErrorInfoEDS> importErrList = new List<ErrorInfoEDS>();


        /// <summary>
        /// Icon読み込みデータ
        /// </summary>
        public byte[] IconContents { get; set; }

        /// <summary>
        /// EDS読み込み時の警告リスト
        /// </summary>
        public List<ErrorInfoEDS> ImportErrList
        {
            get => importErrList;
            set => importErrList = value;
        }

        /// <summary>
        /// シングルトン
        /// </summary>
        public static EDSDataManager Instance
        {
            get
            {
                // Lazy creation: the object is built on the first access and the same one is
                // returned afterwards.
                if (instance == null)
                {
                    instance = new EDSDataManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Resolves a connection format name to a byte count. A ParamN with the same key gives its
        /// max, or its default when max is null. If no parameter gives a value, a matching assembly
        /// gives its Size, or, when Size is null, the sum of its members: parameters_size entries
        /// count as bits and referenced parameters add data_size bytes times 8. For example,
        /// members of 16 bits and of a parameter with data_size 2 give 16 + 16 = 32 bits, returned
        /// as 4. Empty input, no match and a result of 0 all return null.
        /// </summary>
        private uint? GetDataFromParamOrAssem(string strVal, List<EDSDATA_PARAMS> ParamsList, List<EDSDATA_ASSEMBLY> AssemblyList)
        {
            uint? retValue = null;

            if (string.IsNullOrEmpty(strVal))
            {
                return retValue;
            }

            // Only the first parameter with the key is used; the break stops the search.
            for (int iLoop = 0; iLoop < ParamsList.Count; iLoop++)
            {
                EDSDATA_PARAMS edsParams = ParamsList[iLoop];

                if (edsParams.paramKey == strVal)
                {
                    retValue = (uint?)edsParams.max;

                    // Max wins over the default, so a parameter with both max 8 and default 4
                    // yields 8.
                    if (retValue == null)
                    {
                        retValue = (uint?)edsParams.default_data_values;
                    }

                    break;
                }
            }

            // The assembly list is searched only when no parameter produced a value, including
            // when a parameter matched but both of its max and default were null.
            if (retValue == null)
            {
                for (int iLoop = 0; iLoop < AssemblyList.Count; iLoop++)
                {
                    EDSDATA_ASSEMBLY edsEDSData = AssemblyList[iLoop];

                    if (strVal == edsEDSData.assemKey)
                    {
                        retValue = edsEDSData.size;

                        // No declared Size, so the size is rebuilt member by member from
                        // parameters_size and the parameter list.
                        if (retValue == null)
                        {
                            int totalBits = 0;

                            for (int SubCount = 0; SubCount < edsEDSData.parameters.Count; SubCount++)
                            {
                                uint? paramSize = edsEDSData.parameters_size[SubCount];

                                // An explicit member size is added as bits as it stands, while a
                                // parameter's data_size below is in bytes and is multiplied by 8.
                                if (paramSize != null)
                                {
                                    totalBits += (int)paramSize.Value;
                                }
                                else
                                {
                                    // Without an explicit size the member entry is taken as a
                                    // parameter key and looked up in ParamsList.
                                    string SubStrVal = edsEDSData.parameters[SubCount];

                                    for (int iParamLoop = 0; iParamLoop < ParamsList.Count; iParamLoop++)
                                    {
                                        EDSDATA_PARAMS edsParams = ParamsList[iParamLoop];

                                        if (edsParams.paramKey == SubStrVal)
                                        {
                                            // A referenced parameter without data_size adds
                                            // nothing to the total, and the search for that member
                                            // ends.
                                            if (edsParams.data_size == null)
                                            {
                                                break;
                                            }

                                            totalBits += (int)edsParams.data_size.Value * TO_BYTE_VAL;

                                            break;
                                        }
                                    }
                                }

                            }

                            // Integer division drops leftover bits, so 12 bits become 1 byte; a
                            // total of 0 leaves the result null.
                            if (totalBits != 0)
                            {
                                retValue = (uint)(totalBits / TO_BYTE_VAL);
                            }
                        }
                    }
                }
            }

            // A size of 0 is treated the same as no size, so callers only ever see null or a
            // positive count.
            if (retValue == 0)
            {
                retValue = null;
            }

            return retValue;

        }

        /// <summary>
        /// Parses the file at filepath into a new EDSDATA and returns an exit code. READERROR comes
        /// back when ReadSections fails or any exception is thrown. A CheckDataIllegal failure is
        /// returned before newFileName is assigned. Otherwise newFileName receives the generated
        /// name, and with install set the data is added to EDSData, or ALREADYEXISTS is returned
        /// when the key is taken. With install false the CheckData pass is skipped and nothing is
        /// stored, but the identity checks still run and still decide the result.
        /// </summary>
        public EnumEDSExitCode ReadEDSFile(string filepath, ref string newFileName, EnumEDSImportType importType, bool install = true)
        {
            EnumEDSExitCode exitCode = EnumEDSExitCode.NOERROR;

            try
            {
                // EDSFile wraps the INI style file; ReadSections must succeed before any ReadValue
                // call is made.
                EDSFile iniFileObj = new EDSFile(filepath);

                if (!iniFileObj.ReadSections())
                {
                    return EnumEDSExitCode.READERROR;
                }

                EDSDATA cdata = new EDSDATA();

                // FileName starts as the source file name and is replaced by the generated name
                // once validation passes.
                cdata.FileName = Path.GetFileName(filepath);
                cdata.EDSImportType = importType;

                cdata.DescText = iniFileObj.ReadValue("File", "DescText");
                // Trim removes quote characters only from both ends, so a value written as "Text"
                // becomes Text while inner quotes stay.
                cdata.DescText = cdata.DescText.Trim('"');

                cdata.CreateDate = iniFileObj.ReadValue("File", "CreateDate");
                cdata.CreateDate = cdata.CreateDate.Trim('"');

                cdata.CreateTime = iniFileObj.ReadValue("File", "CreateTime");
                cdata.CreateTime = cdata.CreateTime.Trim('"');

                cdata.ModDate = iniFileObj.ReadValue("File", "ModDate");
                cdata.ModDate = cdata.ModDate.Trim('"');

                cdata.ModTime = iniFileObj.ReadValue("File", "ModTime");
                cdata.ModTime = cdata.ModTime.Trim('"');

                cdata.Revision = iniFileObj.ReadValue("File", "Revision");
                cdata.Revision = cdata.Revision.Trim('"');

                cdata.VendCode = iniFileObj.ReadValue("Device", "VendCode");
                cdata.VendCode = cdata.VendCode.Trim('"');

                cdata.VendName = iniFileObj.ReadValue("Device", "VendName");
                cdata.VendName = cdata.VendName.Trim('"');

                // Vendor name is cut to EDSConstants.STRING_MAX characters; the same limit is used
                // for ProdName and the connection names.
                if (!string.IsNullOrEmpty(cdata.VendName))
                {
                    if (cdata.VendName.Length > EDSConstants.STRING_MAX)
                    {
                        cdata.VendName = cdata.VendName.Substring(0, EDSConstants.STRING_MAX);
                    }
                }

                cdata.ProdType = iniFileObj.ReadValue("Device", "ProdType");
                cdata.ProdType = cdata.ProdType.Trim('"');

                cdata.ProdTypeStr = iniFileObj.ReadValue("Device", "ProdTypeStr");
                cdata.ProdTypeStr = cdata.ProdTypeStr.Trim('"');

                cdata.ProdCode = iniFileObj.ReadValue("Device", "ProdCode");
                cdata.ProdCode = cdata.ProdCode.Trim('"');

                cdata.MajRev = iniFileObj.ReadValue("Device", "MajRev");
                cdata.MajRev = cdata.MajRev.Trim('"');

                cdata.MinRev = iniFileObj.ReadValue("Device", "MinRev");
                cdata.MinRev = cdata.MinRev.Trim('"');

                cdata.ProdName = iniFileObj.ReadValue("Device", "ProdName");
                cdata.ProdName = cdata.ProdName.Trim('"');

                if (!string.IsNullOrEmpty(cdata.ProdName))
                {
                    if (cdata.ProdName.Length > EDSConstants.STRING_MAX)
                    {
                        cdata.ProdName = cdata.ProdName.Substring(0, EDSConstants.STRING_MAX);
                    }
                }

                cdata.Catalog = iniFileObj.ReadValue("Device", "Catalog");
                cdata.Catalog = cdata.Catalog.Trim('"');

                cdata.Icon = iniFileObj.ReadValue("Device", "Icon");
                cdata.Icon = cdata.Icon.Trim('"');

                // IconContents is base64 text that may be split over several quoted lines. Line
                // breaks, spaces and quotes are stripped before decoding. Text that is still not
                // valid base64 makes Convert.FromBase64String throw, and the catch below turns
                // that into READERROR.
                var strIcon = iniFileObj.ReadValue("Device", "IconContents");
                if (!string.IsNullOrEmpty(strIcon))
                {
                    strIcon = strIcon.Replace("\r", "")
                                     .Replace("\n", "")
                                     .Replace(" ", "")
                                     .Replace("\"", "");
                    cdata.IconContents = Convert.FromBase64String(strIcon);
                }

                // The warning list is emptied here, after the header fields are read and before
                // any check runs, so the warnings from an earlier file are lost at this point.
                ImportErrList.Clear();

                //Connection Manager Parsing
                for (int i = 1; i <= CONNECTION_MANAGER_MAX; i++)
                {
                    // Keys are tried as Connection1, Connection2 and so on in order. The first key
                    // with no value ends the scan, so a file with Connection1 and Connection3 but
                    // no Connection2 yields only Connection1.
                    string strSeach = "Connection" + i.ToString();

                    string strValueString = iniFileObj.ReadValue("Connection Manager", strSeach);

                    if (string.IsNullOrEmpty(strValueString))
                    {
                        break;
                    }

                    // ParseSplit breaks the entry into its comma separated fields. An entry that
                    // splits into nothing is skipped with continue, so unlike a missing key it
                    // does not end the scan.
                    string[] strArrValueStrings = EDSDATAHelper.ParseSplit(strValueString);

                    if (strArrValueStrings.Length == 0)
                    {
                        continue;
                    }

                    EDSDATA_CONNECTIONMANAGER connMananger = new EDSDATA_CONNECTIONMANAGER();

                    for (int iTempCount = 0; iTempCount < strArrValueStrings.Length; iTempCount++)
                    {
                        // Fields after PATH_INDEX are not kept, so paramList holds at most 15
                        // entries.
                        if (iTempCount > PATH_INDEX)
                        {
                            break;
                        }

                        connMananger.paramList.Add(strArrValueStrings[iTempCount]);
                    }

                    // paramKey keeps the ConnectionN key text so each connection can be traced
                    // back to its line.
                    connMananger.paramKey = strSeach;

                    cdata.ConnectionManagerList.Add(connMananger);
                }
                //Connection Manager Parsing 終了

                //Parmマネージャの情報収集
                ParseParamsData(ref iniFileObj, out List<EDSDATA_PARAMS> retParamsList);
                // These lists must be filled before the connection conversion below, because the
                // RPI, size, path and config steps look names up in ParamsList and AssemblyList.
                cdata.ParamsList.AddRange(retParamsList);

                //EnumマネージャのParsing
                ParseEnumsData(ref iniFileObj, out List<EDSDATA_ENUM> retEnumList);
                cdata.EnumsList.AddRange(retEnumList);

                //FixedマネージャのParsing
                ParseFixedData(ref iniFileObj, out List<EDSDATA_FIXED> retFixedList);
                cdata.FixedList.AddRange(retFixedList);

                //AssemblyマネージャのParsing
                ParseAssembliesData(ref iniFileObj, out List<EDSDATA_ASSEMBLY> retAssemblyList);
                cdata.AssemblyList.AddRange(retAssemblyList);

                //GroupsマネージャのParsing
                ParseGroupsData(ref iniFileObj, out List<EDSDATA_GROUP> retGroupList);
                cdata.GroupsList.AddRange(retGroupList);

                //コネクションマネージャの値を適切に変換
                //Triggerの値
                for (int iManagerCount = 0; iManagerCount < cdata.ConnectionManagerList.Count; iManagerCount++)
                {
                    // Second pass over the connections that turns the raw fields into typed
                    // values; each step runs only when paramList is long enough for the field it
                    // reads.
                    EDSDATA_CONNECTIONMANAGER connMab = cdata.ConnectionManagerList[iManagerCount];

                    //Trigger
                    if (connMab.paramList.Count > 0)
                    {

                        // Field 0 holds the trigger and application bits as hex text. Everything
                        // after the first x is kept, so 0x04030002 becomes 04030002 before the hex
                        // parse.
                        string strVal = connMab.paramList[0];

                        string strValInt = strVal;

                        if (strVal.IndexOf("x") != -1)
                        {
                            strValInt = strVal.Substring(strVal.IndexOf("x") + 1);
                        }

                        uint uintTemp = 0;

                        // A value that is not hex leaves TriggerofSend and ApplicationType
                        // unchanged; CheckData later reports and replaces a trigger that is
                        // neither COS nor cyclic.
                        if (uint.TryParse(strValInt, NumberStyles.HexNumber, null, out uintTemp))
                        {
                            uint midVal = (uintTemp & 0x10000);
                            uint highVal = (uintTemp & 0x20000);

                            // The 0x10000 bit means cyclic whether or not 0x20000 is also set, and
                            // only 0x20000 alone gives COS. For example 0x30000 gives cyclic,
                            // 0x20000 gives COS, and a value with neither bit leaves the trigger
                            // unset.
                            if (midVal == 0x10000
                                && highVal == 0x20000)
                            {
                                connMab.TriggerofSend = EnumTrigger.TRIGGER_CYCLIC;
                            }
                            else if (midVal == 0x10000)
                            {
                                connMab.TriggerofSend = EnumTrigger.TRIGGER_CYCLIC;
                            }
                            else if (highVal == 0x20000)
                            {
                                connMab.TriggerofSend = EnumTrigger.TRIGGER_COS;
                            }

                            midVal = (uintTemp & 0x1000000);
                            highVal = (uintTemp & 0x2000000);

                            // Application type is taken from the first set bit in the order
                            // 0x1000000, 0x2000000, 0x4000000. For example 0x05000000 has both
                            // 0x1000000 and 0x4000000 set and gives APPTYPE_LITENONLY.
                            if (midVal == 0x1000000)
                            {
                                connMab.ApplicationType = EnumAppType.APPTYPE_LITENONLY;
                            }
                            else if (highVal == 0x2000000)
                            {
                                connMab.ApplicationType = EnumAppType.APPTYPE_INPUTONLY;
                            }
                            else if ((uintTemp & 0x4000000) == 0x4000000)
                            {
                                connMab.ApplicationType = EnumAppType.APPTYPE_EXCLUSIVEOWNER;
                            }
                        }
                    }

                    //Connection Type
                    if (connMab.paramList.Count > 1)
                    {

                        // Field 1 holds the connection type and real-time format bits as hex text,
                        // with the same x prefix handling as field 0.
                        string strVal = connMab.paramList[1];

                        string strValInt = strVal;

                        if (strVal.IndexOf("x") != -1)
                        {
                            strValInt = strVal.Substring(strVal.IndexOf("x") + 1);
                        }

                        uint uintTemp = 0;

                        if (uint.TryParse(strValInt, NumberStyles.HexNumber, null, out uintTemp))
                        {
                            uint midVal = (uintTemp & 0x20000);
                            uint highVal = (uintTemp & 0x40000);

                            // For the O->T side, 0x40000 alone or together with 0x20000 gives
                            // PointToPoint, and 0x20000 alone gives Multicast. With neither bit
                            // the type stays as it was, and CheckData then reports anything other
                            // than PointToPoint.
                            if (midVal == 0x20000
                                && highVal == 0x40000)
                            {
                                connMab.OTConnectionType = (int)EnumConnectionType.PointToPoint;
                            }
                            else if (midVal == 0x20000)
                            {
                                connMab.OTConnectionType = (int)EnumConnectionType.Multicast;
                            }
                            else if (highVal == 0x40000)
                            {
                                connMab.OTConnectionType = (int)EnumConnectionType.PointToPoint;
                            }

                            // The T->O side uses the same rule on bits 0x200000 and 0x400000.
                            midVal = (uintTemp & 0x200000);
                            highVal = (uintTemp & 0x400000);

                            if (midVal == 0x200000
                                && highVal == 0x400000)
                            {
                                connMab.TOConnectionType = (int)EnumConnectionType.PointToPoint;
                            }
                            else if (midVal == 0x200000)
                            {
                                connMab.TOConnectionType = (int)EnumConnectionType.Multicast;
                            }
                            else if (highVal == 0x400000)
                            {
                                connMab.TOConnectionType = (int)EnumConnectionType.PointToPoint;
                            }

                            // Two 3-bit fields are masked and shifted down to become enum values.
                            // For example 0x00001300 gives an O->T value of 0x300 >> 8 = 3 and a
                            // T->O value of 0x1000 >> 12 = 1.
                            uint uintMsk = 0x00000700;
                            midVal = (uintTemp & uintMsk);

                            uint uintMsk2 = 0x00007000;
                            highVal = (uintTemp & uintMsk2);

                            connMab.OTRealTimeFormat = (EnumRealTimeFormat)(midVal >> 0x08);
                            connMab.TORealTimeFormat = (EnumRealTimeFormat)(highVal >> 0x0C);
                        }
                    }

                    //OTRPI
                    if (connMab.paramList.Count > 2)
                    {
                        // Field 2 is either a parameter key or a literal number.
                        // GetUintValueFromParam supplies the default, max and min from a matching
                        // parameter. Each value is then divided by 1000 using integer division, so
                        // a parameter default of 10000 becomes 10 and 1999 becomes 1.
                        connMab.OTRPI = null;

                        string strVal = connMab.paramList[2];

                        uint? otRpi = null;
                        uint? otRpiMax = null;
                        uint? otRpiMin = null;

                        // The success flag is not looked at here; values that could not be found
                        // stay null and are filled in by CheckMinMaxData when installing.
                        GetUintValueFromParam(cdata, strVal, out otRpi, out otRpiMax, out otRpiMin);

                        connMab.OTRPI = otRpi;
                        connMab.OTRPIMAX = otRpiMax;
                        connMab.OTRPIMIN = otRpiMin;

                        if (connMab.OTRPIMIN != null)
                        {
                            connMab.OTRPIMIN = connMab.OTRPIMIN / 1000;
                        }

                        if (connMab.OTRPIMAX != null)
                        {
                            connMab.OTRPIMAX = connMab.OTRPIMAX / 1000;
                        }

                        if (connMab.OTRPI != null)
                        {
                            connMab.OTRPI = connMab.OTRPI / 1000;
                        }

                        // Only when no default came from a parameter is the field read as a
                        // literal decimal number, so a field of 20000 gives 20. A parameter key
                        // that has no default fails this parse and stays null.
                        if (connMab.OTRPI == null)
                        {
                            uint uintTemp = 0;

                            if (uint.TryParse(strVal, out uintTemp))
                            {
                                connMab.OTRPI = uintTemp / 1000;
                            }
                        }
                    }

                    //OTSIZE
                    if (connMab.paramList.Count > 3)
                    {
                        // Field 3 is the O->T size, given as a parameter key or as a literal byte
                        // count.
                        connMab.OTREMAINMAX = null;

                        string strVal = connMab.paramList[3];

                        // These starting zeros never survive, because GetUintValueFromParam sets
                        // all three outputs to null before searching.
                        uint? otSize = 0;
                        uint? otSizeMax = 0;
                        uint? otSizeMin = 0;

                        GetUintValueFromParam(cdata, strVal, out otSize, out otSizeMax, out otSizeMin);
                        
                        connMab.OTREMAINDEF = otSize;
                        connMab.OTREMAINMAX = otSizeMax;
                        connMab.OTREMAINMIN = otSizeMin;

                        // A literal size sets both max and default, so a field of 32 gives 32 for
                        // each while the min stays null.
                        if (connMab.OTREMAINMAX == null)
                        {
                            uint uintTemp = 0;

                            if (uint.TryParse(strVal, out uintTemp))
                            {
                                connMab.OTREMAINMAX = uintTemp;
                                connMab.OTREMAINDEF = uintTemp;
                            }
                        }

                        // Zero is turned into null so that the format field fallback below can
                        // still supply a size.
                        if (connMab.OTREMAINMAX == 0)
                        {
                            connMab.OTREMAINMAX = null;
                        }

                        if (connMab.OTREMAINDEF == 0)
                        {
                            connMab.OTREMAINDEF = null;
                        }
                    }

                    // When field 3 gave no usable size, field 4 names the O->T format.
                    // GetDataFromParamOrAssem resolves it to a byte count, which becomes both max
                    // and default.
                    if (connMab.OTREMAINMAX == null)
                    {
                        if (connMab.paramList.Count > 4)
                        {
                            string strVal = connMab.paramList[4];

                            if (!string.IsNullOrEmpty(strVal))
                            {
                                connMab.OTREMAINMAX = GetDataFromParamOrAssem(strVal, cdata.ParamsList, cdata.AssemblyList);
                                connMab.OTREMAINDEF = connMab.OTREMAINMAX;
                            }
                        }
                    }

                    // The odd flag is recorded before the byte count is halved, because
                    // ConnectionManagerRemainValueToWord rounds odd counts up. For example 5 bytes
                    // sets the flag and becomes 3 words.
                    if (connMab.OTREMAINMAX != null)
                    {
                        if (connMab.OTREMAINMAX % 2 == 1)
                        {
                            connMab.OTREMAINMAX_OddDataSize = true;
                        }
                    }
                    // Converts the byte count to 16-bit words; null stays null.
                    connMab.OTREMAINMAX = ConnectionManagerRemainValueToWord(connMab.OTREMAINMAX);

                    if (connMab.OTREMAINDEF != null)
                    {
                        if (connMab.OTREMAINDEF % 2 == 1)
                        {
                            connMab.OTREMAINDEF_OddDataSize = true;
                        }
                    }
                    connMab.OTREMAINDEF = ConnectionManagerRemainValueToWord(connMab.OTREMAINDEF);

                    if (connMab.OTREMAINMIN != null)
                    {
                        if (connMab.OTREMAINMIN % 2 == 1)
                        {
                            connMab.OTREMAINMIN_OddDataSize = true;
                        }
                    }
                    connMab.OTREMAINMIN = ConnectionManagerRemainValueToWord(connMab.OTREMAINMIN);

                    //TORPI
                    if (connMab.paramList.Count > 5)
                    {
                        // Field 5, the T->O RPI, follows the same lookup, divide by 1000 and
                        // literal fallback steps as the O->T RPI.
                        connMab.TORPI = null;

                        string strVal = connMab.paramList[5];

                        uint? toRpi = null;
                        uint? toRpiMax = null;
                        uint? toRpiMin = null;

                        GetUintValueFromParam(cdata, strVal, out toRpi, out toRpiMax, out toRpiMin);

                        connMab.TORPI = toRpi;
                        connMab.TORPIMAX = toRpiMax;
                        connMab.TORPIMIN = toRpiMin;

                        if (connMab.TORPIMIN != null)
                        {
                            connMab.TORPIMIN = connMab.TORPIMIN / 1000;
                        }

                        if (connMab.TORPIMAX != null)
                        {
                            connMab.TORPIMAX = connMab.TORPIMAX / 1000;
                        }

                        if (connMab.TORPI != null)
                        {
                            connMab.TORPI = connMab.TORPI / 1000;
                        }

                        if (connMab.TORPI == null)
                        {
                            uint uintTemp = 0;

                            if (uint.TryParse(strVal, out uintTemp))
                            {
                                connMab.TORPI = uintTemp / 1000;
                            }
                        }
                    }

                    //TOSIZE
                    if (connMab.paramList.Count > 6)
                    {
                        // Field 6, the T->O size, follows the same steps as the O->T size, with
                        // field 7 as its format fallback.
                        connMab.TOREMAINMAX = null;

                        string strVal = connMab.paramList[6];

                        uint? toSize = 0;
                        uint? toSizeMax = 0;
                        uint? toSizeMin = 0;

                        GetUintValueFromParam(cdata, strVal, out toSize, out toSizeMax, out toSizeMin);

                        connMab.TOREMAINDEF = toSize;
                        connMab.TOREMAINMAX = toSizeMax;
                        connMab.TOREMAINMIN = toSizeMin;

                        if (connMab.TOREMAINMAX == null)
                        {
                            uint uintTemp = 0;

                            if (uint.TryParse(strVal, out uintTemp))
                            {
                                connMab.TOREMAINMAX = uintTemp;
                                connMab.TOREMAINDEF = uintTemp;
                            }
                        }

                        if (connMab.TOREMAINMAX == 0)
                        {
                            connMab.TOREMAINMAX = null;
                        }

                        if (connMab.TOREMAINDEF == 0)
                        {
                            connMab.TOREMAINDEF = null;
                        }
                    }

                    if (connMab.TOREMAINMAX == null)
                    {
                        if (connMab.paramList.Count > 7)
                        {
                            string strVal = connMab.paramList[7];

                            if (!string.IsNullOrEmpty(strVal))
                            {
                                connMab.TOREMAINMAX = GetDataFromParamOrAssem(strVal, cdata.ParamsList, cdata.AssemblyList);
                                connMab.TOREMAINDEF = connMab.TOREMAINMAX;
                            }
                        }
                    }

                    // The same odd flag and word conversion as on the O->T side, applied to the
                    // T->O max, default and min.
                    if (connMab.TOREMAINMAX != null)
                    {
                        if (connMab.TOREMAINMAX % 2 == 1)
                        {
                            connMab.TOREMAINMAX_OddDataSize = true;
                        }
                    }
                    connMab.TOREMAINMAX = ConnectionManagerRemainValueToWord(connMab.TOREMAINMAX);


                    if (connMab.TOREMAINDEF != null)
                    {
                        if (connMab.TOREMAINDEF % 2 == 1)
                        {
                            connMab.TOREMAINDEF_OddDataSize = true;
                        }
                    }
                    connMab.TOREMAINDEF = ConnectionManagerRemainValueToWord(connMab.TOREMAINDEF);

                    if (connMab.TOREMAINMIN != null)
                    {
                        if (connMab.TOREMAINMIN % 2 == 1)
                        {
                            connMab.TOREMAINMIN_OddDataSize = true;
                        }
                    }
                    connMab.TOREMAINMIN = ConnectionManagerRemainValueToWord(connMab.TOREMAINMIN);

                    // Field 11 names the target configuration format. CreateDefaultParameter then
                    // builds the default configuration bytes for the connection right away, before
                    // any CheckData pass.
                    if (connMab.paramList.Count > TARGETCONFIGFORMAT_INDEX)
                    {
                        connMab.TargetConfigFormat = connMab.paramList[TARGETCONFIGFORMAT_INDEX];

                        CreateDefaultParameter(cdata, connMab);
                    }

                    if (connMab.paramList.Count > CONNECTONNAME_INDEX)
                    {
                        // Field 12 is the connection name. Quotes are trimmed and it is cut to
                        // STRING_MAX, and CheckData and CheckMinMaxData use it as the label in
                        // their warnings.
                        connMab.ConnectionName = connMab.paramList[CONNECTONNAME_INDEX];
                        connMab.ConnectionName = connMab.ConnectionName.Trim('"');
                        if (!string.IsNullOrEmpty(connMab.ConnectionName))
                        {
                            if (connMab.ConnectionName.Length > EDSConstants.STRING_MAX)
                            {
                                connMab.ConnectionName = connMab.ConnectionName.Substring(0, EDSConstants.STRING_MAX);
                            }
                        }
                    }

                    if (connMab.paramList.Count > PATH_INDEX)
                    {
                        // Field 14 is the connection path. Quotes are removed and it is split on
                        // single spaces, so double spaces give empty tokens that match no code and
                        // are passed over.
                        string strPath = connMab.paramList[PATH_INDEX].Replace("\"", "");

                        string[] strPathStrs = strPath.Split(new string[] { " " }, StringSplitOptions.None);

                        // These flags make the token that follows a class or attribute code be
                        // skipped, so its value is never mistaken for a segment code.
                        bool bClassFind = false;
                        bool bAttributeFind = false;

                        // The segment count is worked out first so that each value found can be
                        // given its role. With 1 segment the value goes to both O->T and T->O.
                        // With 3 segments the values go to configuration, O->T and T->O in that
                        // order. With any other count they go to O->T and then T->O, and any
                        // further values overwrite T->O.
                        int PathCount = GetNumberInPaths(strPathStrs);
                        connMab.PATHCount = PathCount;
                        int SetCount = 0;

                        for (int i = 0; i < strPathStrs.Length; i++)
                        {
                            // Comparison is made on upper case, so codes written in lower case
                            // such as 2c also match.
                            string strVal = strPathStrs[i].ToUpperInvariant();

                            if (strVal == PATH_IDCODE_CLASS)
                            {
                                bClassFind = true;
                            }
                            else if (bClassFind)
                            {
                                // Skips the value that follows a class code; the flag is reset so
                                // only one token is skipped.
                                bClassFind = false;
                                continue;
                            }
                            else if (strVal == PATH_IDCODE_ATTRIBUTE)
                            {
                                bAttributeFind = true;
                            }
                            else if (bAttributeFind)
                            {
                                // Skips the value that follows an attribute code in the same way.
                                bAttributeFind = false;
                                continue;

                            }
                            else if (strVal == PATH_ID_STORED_SYMBOLANSI)
                            {
                                // A symbolic segment sets only the symbol flags; no ID is stored,
                                // and CheckData accepts the flag in place of an ID.
                                if (PathCount == 1)
                                {
                                    connMab.OTInstanceSymbol = true;
                                    connMab.TOInstanceSymbol = true;
                                }
                                else if (PathCount == 3)
                                {
                                    if (SetCount == 0)
                                    {
                                        connMab.ConfInstanceSymbol = true;
                                        SetCount++;
                                    }
                                    else if (SetCount == 1)
                                    {
                                        connMab.OTInstanceSymbol = true;
                                        SetCount++;
                                    }
                                    else
                                    {
                                        connMab.TOInstanceSymbol = true;
                                        SetCount++;
                                    }
                                }
                                else
                                {
                                    if (SetCount == 0)
                                    {
                                        connMab.OTInstanceSymbol = true;
                                        SetCount++;
                                    }
                                    else
                                    {
                                        connMab.TOInstanceSymbol = true;
                                        SetCount++;
                                    }
                                }
                            }
                            else if (strVal == PATH_INSTANCE_ID_STORED_IN_1BYTE
                                || strVal == PATH_INSTANCE_ID_STORED_IN_2BYTE
                                || strVal == PATH_INSTANCE_ID_STORED_IN_4BYTE
                                || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_1BYTE
                                || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_2BYTE
                                || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_4BYTE)
                            {
                                // GetPathValue reads the value that follows the code and, through
                                // the ref argument, moves i to the last token it consumed, so the
                                // loop's i++ lands on the next segment.
                                uint? path = null;
                                uint? pathMax = null;
                                uint? pathMin = null;

                                if (GetPathValue(cdata, i, strPathStrs, ref i, ref path, ref pathMax, ref pathMin))
                                {

                                    // With a single segment the one value serves both directions,
                                    // but only the ID is stored, not its max and min.
                                    if (PathCount == 1)
                                    {
                                        connMab.OTInstanceID = path;
                                        connMab.TOInstanceID = path;
                                    }
                                    else if (PathCount == 3)
                                    {
                                        if (SetCount == 0)
                                        {
                                            connMab.ConfInstanceIDMAX = pathMax;
                                            connMab.ConfInstanceIDMIN = pathMin;
                                            connMab.ConfInstanceID = path;
                                            SetCount++;
                                        }
                                        else if (SetCount == 1)
                                        {
                                            connMab.OTInstanceIDMAX = pathMax;
                                            connMab.OTInstanceIDMIN = pathMin;
                                            connMab.OTInstanceID = path;
                                            SetCount++;
                                        }
                                        else
                                        {
                                            connMab.TOInstanceIDMAX = pathMax;
                                            connMab.TOInstanceIDMIN = pathMin;
                                            connMab.TOInstanceID = path;
                                            SetCount++;
                                        }
                                    }
                                    else
                                    {
                                        if (SetCount == 0)
                                        {
                                            connMab.OTInstanceIDMAX = pathMax;
                                            connMab.OTInstanceIDMIN = pathMin;
                                            connMab.OTInstanceID = path;
                                            SetCount++;
                                        }
                                        else
                                        {
                                            connMab.TOInstanceIDMAX = pathMax;
                                            connMab.TOInstanceIDMIN = pathMin;
                                            connMab.TOInstanceID = path;
                                            SetCount++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Only an install runs CheckData, which clamps values, fills defaults and adds
                // warnings; a parse without install keeps the raw converted values.
                if (install)
                {
                    //CheckMinMaxとCheckData
                    CheckData(cdata);
                }

                // Only CheckDataIllegal's result decides whether the import stops here; problems
                // found by CheckData reach the caller only through ImportErrList.
                exitCode = CheckDataIllegal(cdata);

                if (exitCode != EnumEDSExitCode.NOERROR)
                {
                    return exitCode;
                }

                // The generated name joins the identity fields with underscores and turns the dots
                // of Revision into underscores. For example VendCode 1, ProdType 12, ProdCode 34,
                // MajRev 2, MinRev 3 and Revision 1.5 give 1_12_34_2_3_1_5 followed by the EDS
                // extension.
                var revision = cdata.Revision.Split('.');
                var revMid = string.Join("_", revision);
                var newFileName_ = $"{cdata.VendCode}_{cdata.ProdType}_{cdata.ProdCode}_{cdata.MajRev}_{cdata.MinRev}_{revMid}{EDSConstants.EDSFileExtension}";

                //Fle名の調整
                newFileName = newFileName_;
                // FileName now holds the generated name used in the dictionary key, while
                // OrgFileName keeps the name of the file that was read.
                cdata.FileName = newFileName;
                cdata.OrgFileName = Path.GetFileName(filepath);
                
                if (install)
                {
                    // The key pairs the generated name with the import type, so one device can be
                    // stored once for each import type.
                    var key = new Tuple<string, EnumEDSImportType>(cdata.FileName, importType);

                    // An existing entry is left in place and ALREADYEXISTS is returned, although
                    // newFileName has already been set.
                    if (EDSData.ContainsKey(key))
                        exitCode = EnumEDSExitCode.ALREADYEXISTS;
                    else
                        EDSData.Add(key, cdata);
                }
            }
            catch
            {
                // Any exception during parsing, such as invalid base64 in IconContents or a path
                // that ends before a segment's value, gives READERROR, and nothing is stored.
                return EnumEDSExitCode.READERROR;
            }

            return exitCode;
        }

        /// <summary>
        /// Turns a byte count into a count of 16-bit words, rounding up: 4 gives 2, 5 gives 3, 0
        /// gives 0 and null stays null.
        /// </summary>
        private uint? ConnectionManagerRemainValueToWord(uint? remainValue)
        {
            if (remainValue.HasValue)
            {
                // uint.MaxValue is odd, so the usual plus one would wrap to 0; it is mapped
                // straight to 2147483648, which is the rounded up half.
                if (remainValue == uint.MaxValue)
                {
                    remainValue = 2147483648;
                }
                else
                {
                    if (remainValue % 2 == 1)
                    {
                        remainValue = remainValue + 1;
                    }

                    remainValue = remainValue / 2;
                }
            }

            return remainValue;

        }

        /// <summary>
        /// Collects the Params section keys that match EDSConstants.regParamKey, in the order
        /// GetKeys returns them. Each non-empty value is split, and its first PARAMS_MAX fields are
        /// stored in paramList under the key. Empty values and values that split into nothing are
        /// skipped, and the method always returns true.
        /// </summary>
        private bool ParseParamsData(ref EDSFile iniFileObj, out List<EDSDATA_PARAMS> paramsList)
        {
            paramsList = new List<EDSDATA_PARAMS>();

            IEnumerable<string> paramsKeys = iniFileObj.GetKeys("Params").Where(KeyItem => EDSConstants.regParamKey.IsMatch(KeyItem));

            foreach (string curParamKey in paramsKeys)
            {
                string strValueString = iniFileObj.ReadValue("Params", curParamKey);

                if (string.IsNullOrEmpty(strValueString))
                {
                    continue;
                }

                string[] strArrValueStrings = EDSDATAHelper.ParseSplit(strValueString);

                if (strArrValueStrings.Length == 0)
                {
                    continue;
                }

                EDSDATA_PARAMS paramData = new EDSDATA_PARAMS();

                paramData.paramKey = curParamKey;

                for (int i = 0; i < strArrValueStrings.Length; i++)
                {
                    // Caps the stored fields at PARAMS_MAX; extra fields are dropped without a
                    // warning.
                    if (i >= PARAMS_MAX)
                        break;

                    paramData.paramList.Add(strArrValueStrings[i]);
                }

                paramsList.Add(paramData);
            }

            return true;
        }

        /// <summary>
        /// Enum entries live in the Params section under keys that match regEnumKey, with their
        /// fields in value, text pairs. For example 0,Off,1,On gives 0 mapped to Off and 1 mapped
        /// to On. A repeated value keeps its first text, and a last value without text is ignored.
        /// </summary>
        private bool ParseEnumsData(ref EDSFile iniFileObj, out List<EDSDATA_ENUM> enumsList)
        {
            enumsList = new List<EDSDATA_ENUM>();

            IEnumerable<string> keys = iniFileObj.GetKeys("Params").Where(keyItem => EDSConstants.regEnumKey.IsMatch(keyItem));

            foreach (string strEnum in keys)
            {
                string strValueString = iniFileObj.ReadValue("Params", strEnum);

                if (string.IsNullOrEmpty(strValueString))
                {
                    continue;
                }

                string[] strArrValueStrings = EDSDATAHelper.ParseSplit(strValueString);

                if (strArrValueStrings.Length == 0)
                {
                    continue;
                }

                EDSDATA_ENUM enumData = new EDSDATA_ENUM();

                enumData.enumKey = strEnum;

                // EnumValue keeps the most recent even position field until its text at the next
                // odd position is stored.
                string EnumValue = string.Empty;
                string EnumStringValue = string.Empty;

                for (int itemCount = 0; itemCount < strArrValueStrings.Length; itemCount++)
                {
                    if (itemCount % 2 == 0)
                    {
                        EnumValue = strArrValueStrings[itemCount];
                    }
                    else
                    {
                        // A pair whose value field is empty is skipped and its text is not stored.
                        if (EnumValue == string.Empty)
                        {
                            continue;
                        }

                        if (!enumData.enumList.ContainsKey(EnumValue))
                        {
                            enumData.enumList.Add(EnumValue, strArrValueStrings[itemCount]);
                        }
                    }
                }

                enumsList.Add(enumData);
            }

            return true;
        }

        /// <summary>
        /// Fixed entries also come from the Params section, here under keys that match regFixedKey,
        /// as value, flag pairs. The value must parse as a decimal uint. The flag is false only for
        /// the exact text 0, so 1,0,2,1 gives 1 mapped to false and 2 mapped to true. A repeated
        /// value keeps its first flag.
        /// </summary>
        private bool ParseFixedData(ref EDSFile iniFileObj, out List<EDSDATA_FIXED> fixedList)
        {
            fixedList = new List<EDSDATA_FIXED>();

            IEnumerable<string> keys = iniFileObj.GetKeys("Params").Where(keyItem => EDSConstants.regFixedKey.IsMatch(keyItem));

            foreach (string strFixed in keys)
            {
                string strValueString = iniFileObj.ReadValue("Params", strFixed);

                if (string.IsNullOrEmpty(strValueString))
                {
                    continue;
                }

                string[] strArrValueStrings = EDSDATAHelper.ParseSplit(strValueString);

                if (strArrValueStrings.Length == 0)
                {
                    continue;
                }

                EDSDATA_FIXED fixedData = new EDSDATA_FIXED();

                fixedData.fixedKey = strFixed;

                uint EnumValue = 0;

                string EnumStringValue = string.Empty;

                for (int itemCount = 0; itemCount < strArrValueStrings.Length; itemCount++)
                {
                    if (itemCount % 2 == 0)
                    {
                        if (!uint.TryParse(strArrValueStrings[itemCount], out EnumValue))
                        {
                            // An even field that is not a number also skips its flag field, so the
                            // pairing stays aligned; for example x,1,2,0 gives only 2 mapped to
                            // false.
                            itemCount++;
                            continue;
                        }
                    }
                    else
                    {
                        if (!fixedData.fixedList.ContainsKey(EnumValue))
                        {
                            bool boolVal = strArrValueStrings[itemCount] != "0" ? true : false;

                            fixedData.fixedList.Add(EnumValue, boolVal);
                        }
                    }

                }

                fixedList.Add(fixedData);
            }

            return true;
        }

        /// <summary>
        /// Collects Assembly section keys that match regAssemKey and stores each value's split
        /// fields in assemList as raw text; empty values are skipped and the method always returns
        /// true.
        /// </summary>
        private bool ParseAssembliesData(ref EDSFile iniFileObj, out List<EDSDATA_ASSEMBLY> assembliesList)
        {

            assembliesList = new List<EDSDATA_ASSEMBLY>();

            IEnumerable<string> keys = iniFileObj.GetKeys("Assembly").Where(keyItem => EDSConstants.regAssemKey.IsMatch(keyItem));

            foreach (string strAssem in keys)
            {
                string strValueString = iniFileObj.ReadValue("Assembly", strAssem);

                if (string.IsNullOrEmpty(strValueString))
                {
                    continue;
                }

                string[] strArrValueStrings = EDSDATAHelper.ParseSplit(strValueString);

                if (strArrValueStrings.Length == 0)
                {
                    continue;
                }

                EDSDATA_ASSEMBLY assemData = new EDSDATA_ASSEMBLY();

                assemData.assemKey = strAssem;

                assemData.assemList.AddRange(strArrValueStrings.ToList());

                assembliesList.Add(assemData);
            }

            return true;
        }

        /// <summary>
        /// Collects Groups section keys that match regGroupKey and stores each value's split fields
        /// in groupList as raw text, with the same empty value skips.
        /// </summary>
        private bool ParseGroupsData(ref EDSFile iniFileObj, out List<EDSDATA_GROUP> groupsList)
        {
            groupsList = new List<EDSDATA_GROUP>();

            IEnumerable<string> keys = iniFileObj.GetKeys("Groups").Where(keyItem => EDSConstants.regGroupKey.IsMatch(keyItem));

            foreach (string strGroups in keys)
            {
                string strValueString = iniFileObj.ReadValue("Groups", strGroups);

                if (string.IsNullOrEmpty(strValueString))
                {
                    continue;
                }

                string[] strArrValueStrings = EDSDATAHelper.ParseSplit(strValueString);

                if (strArrValueStrings.Length == 0)
                {
                    continue;
                }

                EDSDATA_GROUP groupsData = new EDSDATA_GROUP();

                groupsData.groupKey = strGroups;

                groupsData.groupList.AddRange(strArrValueStrings.ToList());

                groupsList.Add(groupsData);
            }

            return true;
        }

        /// <summary>
        /// A null key returns null; otherwise the lookup goes through the overload that takes the
        /// name and the import type.
        /// </summary>
        public EDSDATA GetEDSData(Tuple<string, EnumEDSImportType> key)
        {
            if (key == null) {
                return null;
            }
            return GetEDSData(key.Item1, key.Item2);
        }

        /// <summary>
        /// A new tuple can find the stored entry because Tuple compares its items by value. A
        /// missing key returns null.
        /// </summary>
        public EDSDATA GetEDSData(string edsFileKey, EnumEDSImportType importType)
        {
            var key = new Tuple<string, EnumEDSImportType>(edsFileKey, importType);

            //エラーチェック
            EDSDATA retEDSData = null;

            if (EDSData != null && EDSData.ContainsKey(key)) {
                retEDSData = EDSData[key];
            }

            return retEDSData;
        }

        /// <summary>
        /// Returns true only when an entry was removed. The key must not be null, because
        /// Dictionary.ContainsKey throws on a null key.
        /// </summary>
        public bool DeleteEDSData(Tuple<string, EnumEDSImportType> key)
        {

            bool retBoolean = false;

            if (EDSData != null && EDSData.ContainsKey(key))
            {
                EDSData.Remove(key);
                retBoolean = true;
            }

            return retBoolean;

        }

        /// <summary>
        /// Removes every stored EDSDATA; ImportErrList and IconContents are not touched.
        /// </summary>
        public void ClearEDSData()
        {
            EDSData.Clear();
        }

        /// <summary>
        /// Counts the symbolic and ID segments in a split path, skipping the token after each class
        /// or attribute code exactly as ReadEDSFile does. For example the path 20 04 24 01 2C 02 2C
        /// 03 counts 24, 2C and 2C, giving 3. ReadEDSFile uses that count to decide which of
        /// configuration, O-&gt;T and T-&gt;O each value fills.
        /// </summary>
        private int GetNumberInPaths(string[] strArr)
        {
            int retNum = 0;

            bool bClassFind = false;
            bool bAttributeFind = false;

            for (int i = 0; i < strArr.Length; i++)
            {
                string strVal = strArr[i].ToUpperInvariant();

                if (strVal == PATH_IDCODE_CLASS)
                {
                    bClassFind = true;
                }
                else if (bClassFind)
                {
                    bClassFind = false;
                    continue;
                }
                else if (strVal == PATH_IDCODE_ATTRIBUTE)
                {
                    bAttributeFind = true;
                }
                else if (bAttributeFind)
                {
                    bAttributeFind = false;
                    continue;

                }
                else if (strVal == PATH_ID_STORED_SYMBOLANSI)
                {
                    retNum++;
                }
                else if (strVal == PATH_INSTANCE_ID_STORED_IN_1BYTE
                    || strVal == PATH_INSTANCE_ID_STORED_IN_2BYTE
                    || strVal == PATH_INSTANCE_ID_STORED_IN_4BYTE
                    || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_1BYTE
                    || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_2BYTE
                    || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_4BYTE)
                {
                    retNum++;
                }
            }

            return retNum;
        }

        /// <summary>
        /// Reads the value that follows the segment code at nowIndex and reports the last token
        /// used through afterindex. The 1-byte codes read one hex token. The 2-byte and 4-byte
        /// codes skip the token right after the code and then read their bytes lowest first. A
        /// token that is not hex is taken as a parameter reference in brackets, and the value, max
        /// and min come from that parameter. Returns false when nothing could be read.
        /// </summary>
        private bool GetPathValue(EDSDATA edsData, int nowIndex, string[] arr, ref int afterindex, ref uint? param, ref uint? paramMax, ref uint? paramMin)
        {
            afterindex = nowIndex;
            // Upper case comparison, matching the caller's handling of the same token.
            string strVal = arr[nowIndex].ToUpperInvariant();

            if (strVal == PATH_INSTANCE_ID_STORED_IN_1BYTE
                || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_1BYTE)
            {
                uint uintVal = 0;

                // The parse is tried only to choose the branch; when the token is hex, the else
                // branch parses it again to get the value.
                if (!uint.TryParse(arr[nowIndex + 1], NumberStyles.HexNumber, null, out uintVal))
                {
                    //@Data_のものを考える
                    string dataSimbol = arr[nowIndex + 1].Replace("[", "").Replace("]", "");
                    // A parameter reference counts as one consumed token, so the caller continues
                    // after it.
                    afterindex = nowIndex + 1;
                    uint? param_ = null;
                    uint? param_max = null;
                    uint? param_min = null;

                    if (edsData != null)
                    {

                        // The brackets are gone, so the remaining key is looked up in ParamsList.
                        // The lookup succeeds when the key exists even if none of its values
                        // parse, which can leave param null while true is returned.
                        if (GetUintValueFromParam(edsData, dataSimbol, out param_, out param_max, out param_min))
                        {
                            param = param_;
                            paramMax = param_max;
                            paramMin = param_min;
                            return true;
                        }
                    }

                }
                else
                {
                    // One byte value: 24 0A reads 0x0A, which is 10, and afterindex points at the
                    // value token.
                    afterindex = nowIndex + 1;
                    uint uintVal2 = 0;
                    if (uint.TryParse(arr[nowIndex + 1], NumberStyles.HexNumber, null, out uintVal2))
                    {
                        param = uintVal2;
                        return true;
                    }
                }


            }
            else if (strVal == PATH_INSTANCE_ID_STORED_IN_2BYTE
                || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_2BYTE)
            {

                uint uintVal = 0;

                // For the 2-byte codes the value starts two tokens after the code; the token right
                // after the code is not read.
                if (!uint.TryParse(arr[nowIndex + 2], NumberStyles.HexNumber, null, out uintVal))
                {
                    //@Data_のものを考える
                    string dataSimbol = arr[nowIndex + 2].Replace("[", "").Replace("]", "");
                    afterindex = nowIndex + 2;
                    uint? param_ = null;
                    uint? param_max = null;
                    uint? param_min = null;

                    if (edsData != null)
                    {

                        if (GetUintValueFromParam(edsData, dataSimbol, out param_, out param_max, out param_min))
                        {
                            param = param_;
                            paramMax = param_max;
                            paramMin = param_min;
                            return true;
                        }
                    }

                }
                else
                {
                    // The two byte tokens are joined high byte first, so 25 00 34 12 gives the
                    // text 1234, read as hex 0x1234, which is 4660; afterindex points at the last
                    // byte token.
                    afterindex = nowIndex + 3;
                    uint uintVal2 = 0;
                    if (uint.TryParse(arr[nowIndex + 3] + arr[nowIndex + 2], NumberStyles.HexNumber, null, out uintVal2))
                    {
                        param = uintVal2;
                        return true;
                    }
                }

            }
            else if (strVal == PATH_INSTANCE_ID_STORED_IN_4BYTE
                || strVal == PATH_CONNECTIONPOINT_ID_STORED_IN_4BYTE)
            {

                uint uintVal = 0;

                // The 4-byte codes also skip the token right after the code, and a parameter
                // reference is looked for at the second token.
                if (!uint.TryParse(arr[nowIndex + 2], NumberStyles.HexNumber, null, out uintVal))
                {
                    //@Data_のものを考える
                    string dataSimbol = arr[nowIndex + 2].Replace("[", "").Replace("]", "");
                    afterindex = nowIndex + 2;

                    uint? param_ = null;
                    uint? param_max = null;
                    uint? param_min = null;

                    if (edsData != null)
                    {

                        if (GetUintValueFromParam(edsData, dataSimbol, out param_, out param_max, out param_min))
                        {
                            param = param_;
                            paramMax = param_max;
                            paramMin = param_min;
                            return true;
                        }
                    }
                }
                else
                {
                    // Four byte tokens are joined in reverse order, so 26 00 78 56 34 12 gives
                    // 0x12345678, and afterindex moves five tokens ahead.
                    afterindex = nowIndex + 5;
                    uint uintVal2 = 0;
                    if (uint.TryParse(arr[nowIndex + 5] + arr[nowIndex + 4] + arr[nowIndex + 3] + arr[nowIndex + 2], NumberStyles.HexNumber, null, out uintVal2))
                    {
                        param = uintVal2;
                        return true;
                    }
                }

            }

            // Reached when the code was not one of the six, the value was not hex, or the
            // referenced parameter was not found. afterindex may already have moved in the last
            // two cases.
            return false;
        }

        /// <summary>
        /// Checks one group of connection values named by checkType. Missing values are filled
        /// first: the default from the file's min if present, otherwise from the lower limit, then
        /// the min from the lower limit and the max from the upper limit. The values are then
        /// clamped to the limits, one warning is added per violation, and the results are written
        /// back to the connection. Returns ILLEGALFORMAT when anything was clamped and NOERROR
        /// otherwise.
        /// </summary>
        private EnumEDSExitCode CheckMinMaxData(EDSDATA_CONNECTIONMANAGER conectionManage, EnumMinMaxCheckType checkType)
        {
            // Keeps the earlier odd flag unless clamping changed the value, in which case the flag
            // follows the new value's parity. For example a default of 7 clamped to 6 clears the
            // flag.
            bool UpdateOddDataSize(uint? orgValue, uint dstValue, bool oddDataSize)
            {
                if (orgValue.HasValue && orgValue != dstValue)
                {
                    oddDataSize = dstValue % 2 != 0;
                }

                return oddDataSize;
            }

            EnumEDSExitCode retExitCode = EnumEDSExitCode.NOERROR;

            // minvalue and maxvalue are the allowed limits; the user values are working copies
            // written back at the end.
            uint minvalue = 0;
            uint maxvalue = 0;

            uint userdef = 0;
            uint userMin = 0;
            uint usermax = 0;

            // Snapshots taken before clamping, for the two size checks only, so UpdateOddDataSize
            // can tell which values changed.
            uint? userdefDword = null;
            uint? userMinDword = null;
            uint? usermaxDword = null;

            // Warning kinds and label are chosen per check type so the messages name the value and
            // direction.
            ErrorInfoEDS.DATATYPE minErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_0;
            ErrorInfoEDS.DATATYPE maxErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_0;
            string errStr = string.Empty;

            switch (checkType)
            {
                case EnumMinMaxCheckType.OTRPI:
                {
                    minvalue = EDSConstants.RPIMIN;
                    maxvalue = EDSConstants.RPIMAX;

                    minErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_8;
                    maxErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_15;
                    errStr = conectionManage.ConnectionName + " O->T RPI";

                    // The default is filled before the min, so it copies the file's own min when
                    // there is one. For example OTRPI null with OTRPIMIN 5 gives OTRPI 5, and with
                    // both null OTRPI gets RPIMIN.
                    if (conectionManage.OTRPI == null)
                    {
                        if (conectionManage.OTRPIMIN == null)
                        {
                            conectionManage.OTRPI = EDSConstants.RPIMIN;
                        }
                        else
                        {
                            conectionManage.OTRPI = conectionManage.OTRPIMIN;
                        }
                    }

                    if (conectionManage.OTRPIMIN == null)
                    {
                        conectionManage.OTRPIMIN = EDSConstants.RPIMIN;
                    }

                    if (conectionManage.OTRPIMAX == null)
                    {
                        conectionManage.OTRPIMAX = EDSConstants.RPIMAX;
                    }

                    userMin = conectionManage.OTRPIMIN.Value;
                    usermax = conectionManage.OTRPIMAX.Value;
                    userdef = conectionManage.OTRPI.Value;
                    break;
                }

                case EnumMinMaxCheckType.TORPI:
                {
                    minvalue = EDSConstants.RPIMIN;
                    maxvalue = EDSConstants.RPIMAX;

                    minErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_8;
                    maxErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_15;
                    errStr = conectionManage.ConnectionName + " T->O RPI";

                    if (conectionManage.TORPI == null)
                    {
                        if (conectionManage.TORPIMIN == null)
                        {
                            conectionManage.TORPI = EDSConstants.RPIMIN;
                        }
                        else
                        {
                            conectionManage.TORPI = conectionManage.TORPIMIN;
                        }
                    }

                    if (conectionManage.TORPIMIN == null)
                    {
                        conectionManage.TORPIMIN = EDSConstants.RPIMIN;
                    }

                    if (conectionManage.TORPIMAX == null)
                    {
                        conectionManage.TORPIMAX = EDSConstants.RPIMAX;
                    }

                    userMin = conectionManage.TORPIMIN.Value;
                    usermax = conectionManage.TORPIMAX.Value;
                    userdef = conectionManage.TORPI.Value;
                    break;
                }

                // The configuration ID has its own lower limit, ConfInstanceIDMIN, but shares
                // InstanceIDMAX with the O->T and T->O IDs.
                case EnumMinMaxCheckType.ConfigurationInstanceID:
                {
                    minvalue = EDSConstants.ConfInstanceIDMIN;
                    maxvalue = EDSConstants.InstanceIDMAX;

                    minErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_9;
                    maxErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_17;
                    errStr = conectionManage.ConnectionName + " Configuration ID";

                    if (conectionManage.ConfInstanceID == null)
                    {
                        if (conectionManage.ConfInstanceIDMIN == null)
                        {
                            conectionManage.ConfInstanceID = EDSConstants.ConfInstanceIDMIN;
                        }
                        else
                        {
                            conectionManage.ConfInstanceID = conectionManage.ConfInstanceIDMIN;
                        }
                    }

                    if (conectionManage.ConfInstanceIDMIN == null)
                    {
                        conectionManage.ConfInstanceIDMIN = EDSConstants.ConfInstanceIDMIN;
                    }

                    if (conectionManage.ConfInstanceIDMAX == null)
                    {
                        conectionManage.ConfInstanceIDMAX = EDSConstants.InstanceIDMAX;
                    }

                    userMin = conectionManage.ConfInstanceIDMIN.Value;
                    usermax = conectionManage.ConfInstanceIDMAX.Value;
                    userdef = conectionManage.ConfInstanceID.Value;
                    break;
                }

                case EnumMinMaxCheckType.TOInstanceID:
                {
                    minvalue = EDSConstants.InstanceIDMIN;
                    maxvalue = EDSConstants.InstanceIDMAX;

                    minErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_16;
                    maxErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_17;
                    errStr = conectionManage.ConnectionName + " T->O Instance ID";

                    if (conectionManage.TOInstanceID == null)
                    {
                        if (conectionManage.TOInstanceIDMIN == null)
                        {
                            conectionManage.TOInstanceID = EDSConstants.InstanceIDMIN;
                        }
                        else
                        {
                            conectionManage.TOInstanceID = conectionManage.TOInstanceIDMIN;
                        }
                    }

                    if (conectionManage.TOInstanceIDMIN == null)
                    {
                        conectionManage.TOInstanceIDMIN = EDSConstants.InstanceIDMIN;
                    }

                    if (conectionManage.TOInstanceIDMAX == null)
                    {
                        conectionManage.TOInstanceIDMAX = EDSConstants.InstanceIDMAX;
                    }

                    userMin = conectionManage.TOInstanceIDMIN.Value;
                    usermax = conectionManage.TOInstanceIDMAX.Value;
                    userdef = conectionManage.TOInstanceID.Value;
                    break;
                }

                case EnumMinMaxCheckType.OTInstanceID:
                {
                    minvalue = EDSConstants.InstanceIDMIN;
                    maxvalue = EDSConstants.InstanceIDMAX;

                    minErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_16;
                    maxErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_17;
                    errStr = conectionManage.ConnectionName + " O->T Instance ID";

                    if (conectionManage.OTInstanceID == null)
                    {
                        if (conectionManage.OTInstanceIDMIN == null)
                        {
                            conectionManage.OTInstanceID = EDSConstants.InstanceIDMIN;
                        }
                        else
                        {
                            conectionManage.OTInstanceID = conectionManage.OTInstanceIDMIN;
                        }
                    }

                    if (conectionManage.OTInstanceIDMIN == null)
                    {
                        conectionManage.OTInstanceIDMIN = EDSConstants.InstanceIDMIN;
                    }

                    if (conectionManage.OTInstanceIDMAX == null)
                    {
                        conectionManage.OTInstanceIDMAX = EDSConstants.InstanceIDMAX;
                    }

                    userMin = conectionManage.OTInstanceIDMIN.Value;
                    usermax = conectionManage.OTInstanceIDMAX.Value;
                    userdef = conectionManage.OTInstanceID.Value;
                    break;
                }

                //connectionのOTEMAINとTOERMAINは相手が存在するのでDWORD対応する。
                case EnumMinMaxCheckType.TORemainSize:
                {
                    // An exclusive owner uses the larger lower limit DATASIZEMIN_TOEXCLUSIVEOWNER
                    // for the T->O size, and the same value is used when the default or min is
                    // filled below.
                    if (conectionManage.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                    {
                        //ExlusiveOwnerはMODULEのODSIZE分が保障されているのでそれを最低値算出にするように修正。
                        minvalue = EDSConstants.DATASIZEMIN_TOEXCLUSIVEOWNER;
                    }
                    else
                    {
                        minvalue = EDSConstants.DATASIZEMIN;
                    }

                    maxvalue = EDSConstants.DATASIZEMAX;

                    minErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_18;
                    maxErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_19;
                    errStr = conectionManage.ConnectionName + " T->O Size";

                    if (conectionManage.TOREMAINDEF == null)
                    {
                        if (conectionManage.TOREMAINMIN == null)
                        {
                            conectionManage.TOREMAINDEF = EDSConstants.DATASIZEMIN;
                            if (conectionManage.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                            {
                                conectionManage.TOREMAINDEF = EDSConstants.DATASIZEMIN_TOEXCLUSIVEOWNER;
                            }
                        }
                        else
                        {
                            conectionManage.TOREMAINDEF = conectionManage.TOREMAINMIN;
                        }
                    }

                    if (conectionManage.TOREMAINMIN == null)
                    {
                        conectionManage.TOREMAINMIN = EDSConstants.DATASIZEMIN;
                        if (conectionManage.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                        {
                            conectionManage.TOREMAINMIN = EDSConstants.DATASIZEMIN_TOEXCLUSIVEOWNER;
                        }
                    }

                    if (conectionManage.TOREMAINMAX == null)
                    {
                        conectionManage.TOREMAINMAX = EDSConstants.DATASIZEMAX;
                    }

                    userMin = conectionManage.TOREMAINMIN.Value;
                    usermax = conectionManage.TOREMAINMAX.Value;
                    userdef = conectionManage.TOREMAINDEF.Value;

                    // The word sizes are copied before clamping so the odd flags can be updated
                    // only for values that change.
                    userMinDword = userMin;
                    usermaxDword =usermax;
                    userdefDword = userdef;

                    break;
                }

                case EnumMinMaxCheckType.OTRemainSize:
                {
                    minvalue = EDSConstants.DATASIZEMIN;
                    maxvalue = EDSConstants.DATASIZEMAX;

                    minErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_18;
                    maxErrInfo = ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_19;
                    errStr = conectionManage.ConnectionName + " O->T Size";

                    if (conectionManage.OTREMAINDEF == null)
                    {
                        if (conectionManage.OTREMAINMIN == null)
                        {
                            conectionManage.OTREMAINDEF = EDSConstants.DATASIZEMIN;
                        }
                        else
                        {
                            conectionManage.OTREMAINDEF = conectionManage.OTREMAINMIN;
                        }
                    }

                    if (conectionManage.OTREMAINMIN == null)
                    {
                        conectionManage.OTREMAINMIN = EDSConstants.DATASIZEMIN;
                    }

                    if (conectionManage.OTREMAINMAX == null)
                    {
                        conectionManage.OTREMAINMAX = EDSConstants.DATASIZEMAX;
                    }

                    userMin = conectionManage.OTREMAINMIN.Value;
                    usermax = conectionManage.OTREMAINMAX.Value;
                    userdef = conectionManage.OTREMAINDEF.Value;

                    userMinDword = userMin;
                    usermaxDword = usermax;
                    userdefDword = userdef;

                    break;
                }

                // An unknown check type returns at once and leaves the connection unchanged.
                default:
                return EnumEDSExitCode.ILLEGALFORMAT;
            }

            // The limits are applied in this order. A min below the lower limit or above the upper
            // limit becomes the lower limit, and a max above the upper limit or below the lower
            // limit becomes the upper limit. The default is then pulled into the adjusted min and
            // max. For example with limits 1 to 100 and values min 0, max 200, default 150, the
            // result is min 1, max 100, default 100 with three warnings.
            if (userMin < minvalue)
            {
                ErrorInfoEDS newerror = new ErrorInfoEDS(minErrInfo, errStr);

                userMin = minvalue;
                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }

            if (maxvalue < userMin)
            {
                ErrorInfoEDS newerror = new ErrorInfoEDS(minErrInfo, errStr);

                userMin = minvalue;
                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;

            }

            if (usermax > maxvalue)
            {
                ErrorInfoEDS newerror = new ErrorInfoEDS(maxErrInfo, errStr);

                usermax = maxvalue;
                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }

            if (usermax < minvalue)
            {
                ErrorInfoEDS newerror = new ErrorInfoEDS(maxErrInfo, errStr);

                usermax = maxvalue;
                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;

            }

            // The default is compared with the adjusted min and max, not with the raw limits, so
            // it always ends inside the range the connection will keep.
            if (userdef < userMin)
            {
                ErrorInfoEDS newerror = new ErrorInfoEDS(minErrInfo, errStr);

                userdef = userMin;
                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }

            if (userdef > usermax)
            {
                ErrorInfoEDS newerror = new ErrorInfoEDS(maxErrInfo, errStr);

                userdef = usermax;
                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }

            // Writes the checked values back into the same fields the first switch read.
            switch (checkType)
            {
                case EnumMinMaxCheckType.OTRPI:
                conectionManage.OTRPIMIN = userMin;
                conectionManage.OTRPIMAX = usermax;
                conectionManage.OTRPI = userdef;
                break;

                case EnumMinMaxCheckType.TORPI:
                conectionManage.TORPIMIN = userMin;
                conectionManage.TORPIMAX = usermax;
                conectionManage.TORPI = userdef;
                break;

                case EnumMinMaxCheckType.ConfigurationInstanceID:
                conectionManage.ConfInstanceIDMIN = userMin;
                conectionManage.ConfInstanceIDMAX = usermax;
                conectionManage.ConfInstanceID = userdef;
                break;

                case EnumMinMaxCheckType.TOInstanceID:
                conectionManage.TOInstanceIDMIN = userMin;
                conectionManage.TOInstanceIDMAX = usermax;
                conectionManage.TOInstanceID = userdef;
                break;

                case EnumMinMaxCheckType.OTInstanceID:
                conectionManage.OTInstanceIDMIN = userMin;
                conectionManage.OTInstanceIDMAX = usermax;
                conectionManage.OTInstanceID = userdef;
                break;

                case EnumMinMaxCheckType.TORemainSize:
                conectionManage.TOREMAINMIN = userMin;
                conectionManage.TOREMAINMAX = usermax;
                conectionManage.TOREMAINDEF = userdef;

                // Only the size checks update the odd flags, since only those values were halved
                // from byte counts.
                conectionManage.TOREMAINMIN_OddDataSize = UpdateOddDataSize(userMinDword, userMin, conectionManage.TOREMAINMIN_OddDataSize);
                conectionManage.TOREMAINMAX_OddDataSize = UpdateOddDataSize(usermaxDword, usermax, conectionManage.TOREMAINMAX_OddDataSize);
                conectionManage.TOREMAINDEF_OddDataSize = UpdateOddDataSize(userdefDword, userdef, conectionManage.TOREMAINDEF_OddDataSize);
                break;

                case EnumMinMaxCheckType.OTRemainSize:
                conectionManage.OTREMAINMIN = userMin;
                conectionManage.OTREMAINMAX = usermax;
                conectionManage.OTREMAINDEF = userdef;

                conectionManage.OTREMAINMIN_OddDataSize = UpdateOddDataSize(userMinDword, userMin, conectionManage.OTREMAINMIN_OddDataSize);
                conectionManage.OTREMAINMAX_OddDataSize = UpdateOddDataSize(usermaxDword, usermax, conectionManage.OTREMAINMAX_OddDataSize);
                conectionManage.OTREMAINDEF_OddDataSize = UpdateOddDataSize(userdefDword, userdef, conectionManage.OTREMAINDEF_OddDataSize);
                break;

                default:
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                return retExitCode;
            }

            return retExitCode;
        }

        /// <summary>
        /// Validates and corrects each connection, then the parameter list, appending a warning to
        /// ImportErrList for every problem. Connection type, trigger and real-time formats are
        /// forced to accepted values. The required instance IDs are checked against the path
        /// segment count. CheckMinMaxData is run for each RPI, ID and size group, and the target
        /// config assembly is verified. Returns ILLEGALFORMAT if anything was reported.
        /// </summary>
        private EnumEDSExitCode CheckData(EDSDATA addData)
        {

            EnumEDSExitCode retExitCode = EnumEDSExitCode.NOERROR;

            // Each connection is checked completely, so one connection can add several warnings.
            for (int iLoopCount = 0; iLoopCount < addData.ConnectionManagerList.Count; iLoopCount++)
            {
                EDSDATA_CONNECTIONMANAGER connectionElem = addData.ConnectionManagerList[iLoopCount];

                EnumEDSExitCode ret;

                // Any O->T type other than PointToPoint, including one never set because neither
                // bit was present, is reported and replaced with PointToPoint.
                if (connectionElem.OTConnectionType != (int)EnumConnectionType.PointToPoint)
                {
                    ErrorInfoEDS newerrer = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_3, connectionElem.ConnectionName);

                    connectionElem.OTConnectionType = (int)EnumConnectionType.PointToPoint;
                    ImportErrList.Add(newerrer);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }

                // On the T->O side only a missing type is reported; Multicast is accepted as it
                // is.
                if (connectionElem.TOConnectionType == null)
                {
                    ErrorInfoEDS newerrer = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_4, connectionElem.ConnectionName);

                    ImportErrList.Add(newerrer);

                    connectionElem.TOConnectionType = (int)EnumConnectionType.PointToPoint;
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }

                // A trigger that is neither COS nor cyclic, including one left unset because field
                // 0 was not hex, becomes cyclic.
                if (connectionElem.TriggerofSend != EnumTrigger.TRIGGER_COS && connectionElem.TriggerofSend != EnumTrigger.TRIGGER_CYCLIC)
                {
                    ErrorInfoEDS newerrer = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_5, connectionElem.ConnectionName);

                    ImportErrList.Add(newerrer);

                    connectionElem.TriggerofSend = EnumTrigger.TRIGGER_CYCLIC;

                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }

                // The T->O real-time format must be modeless and is forced to it otherwise.
                if (connectionElem.TORealTimeFormat != EnumRealTimeFormat.RealTimeFormatModeless)
                {
                    ErrorInfoEDS newerrer = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_21, connectionElem.ConnectionName + " T->O Real Time Format");

                    ImportErrList.Add(newerrer);

                    connectionElem.TORealTimeFormat = EnumRealTimeFormat.RealTimeFormatModeless;

                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }

                // An exclusive owner accepts a 32-bit header or modeless O->T format and falls
                // back to the 32-bit header; every other application type must use heartbeat.
                if (connectionElem.ApplicationType == EnumAppType.APPTYPE_EXCLUSIVEOWNER)
                {
                    if (connectionElem.OTRealTimeFormat != EnumRealTimeFormat.RealTimeFormat32bitHeader
                        && connectionElem.OTRealTimeFormat != EnumRealTimeFormat.RealTimeFormatModeless)
                    {
                        ErrorInfoEDS newerrer = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_21, connectionElem.ConnectionName + " O->T Real Time Format");

                        ImportErrList.Add(newerrer);

                        connectionElem.OTRealTimeFormat = EnumRealTimeFormat.RealTimeFormat32bitHeader;
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                }
                else if (connectionElem.OTRealTimeFormat != EnumRealTimeFormat.RealTimeFormatHeartbeat)
                {
                    ErrorInfoEDS newerrer = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_21, connectionElem.ConnectionName + " O->T Real Time Format");

                    ImportErrList.Add(newerrer);

                    connectionElem.OTRealTimeFormat = EnumRealTimeFormat.RealTimeFormatHeartbeat;

                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }

                // With one or two segments the T->O and then the O->T value must exist as an ID or
                // a symbol. Because of the else if, only the first missing one is reported.
                if (connectionElem.PATHCount == 1 || connectionElem.PATHCount == 2)
                {
                    if (!connectionElem.TOInstanceSymbol && connectionElem.TOInstanceID == null)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_7, connectionElem.ConnectionName + " T->O InstanceID");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                    else if (!connectionElem.OTInstanceSymbol && connectionElem.OTInstanceID == null)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_7, connectionElem.ConnectionName + " O->T InstanceID");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                }
                else if (connectionElem.PATHCount == 3)
                {
                    // With three segments the configuration value is checked first, then T->O,
                    // then O->T, again reporting only the first missing one.
                    if (!connectionElem.ConfInstanceSymbol && connectionElem.ConfInstanceID == null)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_7, connectionElem.ConnectionName + " Configration");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                    else if (!connectionElem.TOInstanceSymbol && connectionElem.TOInstanceID == null)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_7, connectionElem.ConnectionName + " T->O InstanceID");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                    else if (!connectionElem.OTInstanceSymbol && connectionElem.OTInstanceID == null)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_7, connectionElem.ConnectionName + " O->T InstanceID");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                }
                else
                {
                    // A path with no counted segments or more than three gets a single generic
                    // instance ID warning.
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_7, connectionElem.ConnectionName + " InstanceID");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }

                // The range checks run after the presence checks and fill any missing ID with its
                // lower limit, so a connection reported above still ends up with a usable ID.
                ret = CheckMinMaxData(connectionElem, EnumMinMaxCheckType.OTRPI);
                if (ret != EnumEDSExitCode.NOERROR)
                {
                    retExitCode = ret;
                }

                ret = CheckMinMaxData(connectionElem, EnumMinMaxCheckType.TORPI);
                if (ret != EnumEDSExitCode.NOERROR)
                {
                    retExitCode = ret;
                }

                ret = CheckMinMaxData(connectionElem, EnumMinMaxCheckType.ConfigurationInstanceID);
                if (ret != EnumEDSExitCode.NOERROR)
                {
                    retExitCode = ret;
                }

                ret = CheckMinMaxData(connectionElem, EnumMinMaxCheckType.TOInstanceID);
                if (ret != EnumEDSExitCode.NOERROR)
                {
                    retExitCode = ret;
                }

                ret = CheckMinMaxData(connectionElem, EnumMinMaxCheckType.OTInstanceID);
                if (ret != EnumEDSExitCode.NOERROR)
                {
                    retExitCode = ret;
                }

                ret = CheckMinMaxData(connectionElem, EnumMinMaxCheckType.OTRemainSize);
                if (ret != EnumEDSExitCode.NOERROR)
                {
                    retExitCode = ret;
                }

                ret = CheckMinMaxData(connectionElem, EnumMinMaxCheckType.TORemainSize);
                if (ret != EnumEDSExitCode.NOERROR)
                {
                    retExitCode = ret;
                }

                // Only assemblies whose key equals the connection's TargetConfigFormat are
                // checked. The first problem found clears the connection's target config data and
                // adds a warning.
                foreach (EDSDATA_ASSEMBLY assemblyItem in addData.AssemblyList)
                {
                    if (connectionElem.TargetConfigFormat != assemblyItem.assemKey)
                    {
                        continue;
                    }

                    ErrorInfoEDS newerror;

                    // An assembly with no members cannot supply configuration data.
                    if (assemblyItem.parameters.Count == 0)
                    {
                        connectionElem.ClearTargetConfigData();

                        newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_6, connectionElem.ConnectionName + " Target Config Format " + assemblyItem.assemKey);

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                        break;
                    }

                    long? assemSize = assemblyItem.size ?? (long?)assemblyItem.size;

                    // The size limit and AssemSizeError both count; AssemSizeError is set when
                    // CreateEmptyBinaryArray or CreateDefaultParameter caught
                    // EDSAssemSizeOverException for this assembly.
                    if (assemSize > EDSConstants.EDSMaxParamsDataSize || assemblyItem.AssemSizeError)
                    {
                        connectionElem.ClearTargetConfigData();

                        newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_6, connectionElem.ConnectionName + " Target Config Format " + assemblyItem.assemKey);

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                        break;
                    }

                    // Each member is matched to the first parameter with the same key. A member
                    // with no matching parameter adds no warning, and a break below ends only the
                    // inner search, so later members can still add warnings.
                    foreach (string parameterElem in assemblyItem.parameters)
                    {
                        foreach (EDSDATA_PARAMS paramManagerItem in addData.ParamsList)
                        {
                            if (parameterElem != paramManagerItem.paramKey)
                            {
                                continue;
                            }

                            // A matching parameter whose data type is set to something other than
                            // the enum's default value is accepted, and the search for that member
                            // stops.
                            if (paramManagerItem.data_type != default(EnumEDSDataType))
                            {
                                break;
                            }

                            connectionElem.ClearTargetConfigData();

                            newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_6, connectionElem.ConnectionName + " Target Config Format " + assemblyItem.assemKey + " " + paramManagerItem.paramKey);

                            ImportErrList.Add(newerror);
                            retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                            break;
                        }
                    }
                }
            }

            // Parameter checks: values that are strings need a string default, a min and a max.
            // Other types except EPATH need a default, a min and a max. A numeric min and max pair
            // must also pass CheckParamMinMax. Each failure adds a warning labelled with the
            // parameter's name.
            foreach (EDSDATA_PARAMS paramsManager in addData.ParamsList)
            {
                // A parameter whose default prints as 0 and which has no min and no max is exempt
                // from all of these checks.
                if (paramsManager.default_data_values != null && paramsManager.default_data_values.ToString() == "0"
                    && paramsManager.min == null && paramsManager.max == null)
                {
                    continue;
                }

                if (paramsManager.data_type == EnumEDSDataType.STRING || paramsManager.data_type == EnumEDSDataType.STRING2)
                {
                    if (paramsManager.strDefalutDataValue == null || paramsManager.min == null || paramsManager.max == null)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_1, paramsManager.name);

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                }
                else if (paramsManager.data_type != EnumEDSDataType.EPATH)
                {
                    if (paramsManager.default_data_values == null || paramsManager.min == null || paramsManager.max == null)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_1, paramsManager.name);

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                }

                // String typed limits are left out because CheckParamMinMax is only used for
                // numeric pairs.
                if (paramsManager.min != null && paramsManager.max != null
                    && !(paramsManager.min is string) && !(paramsManager.max is string)
                    && !paramsManager.CheckParamMinMax())
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_0, paramsManager.name);

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
            }

            return retExitCode;
        }
        
        /// <summary>
        /// Checks the identity fields that form the generated file name and key, plus the presence
        /// of connections. Each missing or out of range field adds a warning, and every check runs,
        /// so a file can report several problems. Any failure returns ILLEGALFORMAT, which stops
        /// ReadEDSFile before naming or storing.
        /// </summary>
        private EnumEDSExitCode CheckDataIllegal(EDSDATA addData)
        {
            EnumEDSExitCode retExitCode = EnumEDSExitCode.NOERROR;

            // Prefixes that tell the user which file section the reported field belongs to.
            string strDevicePosition = "[Device] ";
            string strFilePosition = "[File] ";

            // VendCode must be a decimal integer from 1 to 65535.
            if (string.IsNullOrEmpty(addData.VendCode))
            {
                //VenderID未設定
                ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "VendCode");

                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }
            else
            {
                int venderId = 0;

                // int.TryParse accepts only decimal text, so a hex style value such as 0x10 is
                // reported.
                if (!int.TryParse(addData.VendCode, out venderId))
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "VendCode");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
                else if (venderId < 1 || venderId > 65535)
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "VendCode");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
            }

            if (string.IsNullOrEmpty(addData.ProdType))
            {
                //ProdType未設定
                ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "ProdType");

                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }
            else
            {
                int prodType = 0;

                // ProdType may be 0 to 65535, unlike VendCode and ProdCode, which must be at least
                // 1.
                if (!int.TryParse(addData.ProdType, out prodType))
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "ProdType");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
                else if (prodType < 0 || prodType > 65535)
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "ProdType");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
            }

            if (string.IsNullOrEmpty(addData.ProdCode))
            {
                //ProdCode未設定
                ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "ProdCode");

                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }
            else
            {
                int prodCode = 0;

                if (!int.TryParse(addData.ProdCode, out prodCode))
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "ProdCode");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
                else if (prodCode < 1 || prodCode > 65535)
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "ProdCode");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
            }

            if (string.IsNullOrEmpty(addData.MajRev))
            {
                //MajorRevision未設定
                ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "MajRev");

                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }
            else
            {
                int majorRevision = 0;

                // MajRev must be 1 to 127, while MinRev below allows 1 to 255.
                if (!int.TryParse(addData.MajRev, out majorRevision))
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "MajRev");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
                else if (majorRevision < 1 || majorRevision > 127)
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "MajRev");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
            }

            if (string.IsNullOrEmpty(addData.MinRev))
            {
                //MinorRevision未設定
                ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "MinRev");

                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }
            else
            {
                int manorRevision = 0;

                if (!int.TryParse(addData.MinRev, out manorRevision))
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "MinRev");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
                else if (manorRevision < 1 || manorRevision > 255)
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strDevicePosition + "MinRev");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
            }

            if (string.IsNullOrEmpty(addData.Revision))
            {
                //Revision未設定
                ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strFilePosition + "Revision");

                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }
            else
            {
                // Revision must have exactly two dot separated parts, each a decimal from 0 to
                // 255. For example 1.5 passes, while 1 or 1.2.3 is reported.
                string[] str = addData.Revision.Split('.');

                // This check also guarantees that the revision part of the generated file name in
                // ReadEDSFile has two numbers.
                if (str.Count() != 2)
                {
                    ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strFilePosition + "Revision");

                    ImportErrList.Add(newerror);
                    retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                }
                else
                {
                    int val = 0;
                    if (!int.TryParse(str[0], out val))
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strFilePosition + "Revision");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                    else if (val < 0 || val > 255)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strFilePosition + "Revision");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }

                    if (!int.TryParse(str[1], out val))
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strFilePosition + "Revision");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                    else if (val < 0 || val > 255)
                    {
                        ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, strFilePosition + "Revision");

                        ImportErrList.Add(newerror);
                        retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
                    }
                }
            }


            // A file with no ConnectionN entries is rejected.
            if (addData.ConnectionManagerList.Count == 0)
            {
                ErrorInfoEDS newerror = new ErrorInfoEDS(ErrorInfoEDS.DATATYPE.ETHERNET_IP_SETTING_EDS_MESSAGE_2, "ConnectionManager");

                ImportErrList.Add(newerror);
                retExitCode = EnumEDSExitCode.ILLEGALFORMAT;
            }

            return retExitCode;
        }

        /// <summary>
        /// Sets binaryArray to a zero filled array sized for every member of the assembly. An
        /// explicit nonzero member size counts as bits. A parameter member adds data_size times 8,
        /// or, for a variable size type without data_size, the length of its converted default
        /// string. A nested assembly adds its gaps and its parameters' sizes. The bit total is
        /// divided by 8, so 12 bits give 1 byte. A fixed size parameter without data_size throws.
        /// </summary>
        public static void CreateEmptyBinaryArray(EDSDATA addData, EDSDATA_ASSEMBLY edsAssembly, ref byte[] binaryArray)
        {
            uint dataLength = 0;
            for (int i = 0; i < edsAssembly.parameters.Count; i++)
            {
                var size = edsAssembly.parameters_size[i];
                // A member size of 0 is treated like a missing one, so the size comes from the
                // member's name instead.
                if (size != null && size != 0)
                {
                    dataLength += size.Value;
                }
                else
                {
                    string strVal = edsAssembly.parameters[i];
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        // Member names are sorted into parameter references and assembly
                        // references; any other name adds nothing to the length.
                        if (EDSDATAHelper.IsPramX(strVal))
                        {
                            var param = addData.GetParam(strVal);
                            if (param != null)
                            {
                                if (param.data_size == null)
                                {
                                    if (!EDSDATAHelper.IsVariableSizeDataTypeWithoutSpecifiedSize(param.data_type))
                                    {
                                        // This exception goes up to the caller; during ReadEDSFile
                                        // it ends in the outer catch as READERROR.
                                        throw new Exception("Invalid EDS: DataSize is missing for a fixed-length DataType (except STRINGI and EPATH).");
                                    }
                                    else
                                    {
                                        byte[] byteParam = EDSDATAHelper.ConvertToByteArrayFromString(param.strDefalutDataValue);
                                        if (byteParam != null)
                                        {
                                            // A variable size parameter without data_size counts
                                            // the byte length of its converted default, times 8.
                                            dataLength += (uint)(byteParam.Length * 8);
                                        }
                                    }
                                }
                                else
                                {
                                    dataLength += param.data_size.Value * 8;
                                }
                            }
                        }
                        else if (EDSDATAHelper.IsAssemX(strVal))
                        {
                            uint subLength = 0;
                            List<Tuple<EDSDATA_PARAMS, uint>> paramList = new List<Tuple<EDSDATA_PARAMS, uint>>();
                            List<Tuple<uint, uint>> assemParamList = new List<Tuple<uint, uint>>();
                            try
                            {
                                // The nested assembly is flattened into its parameters and its
                                // (index, bit count) gap entries.
                                addData.GetParamFormRecursiveAssem(strVal, ref paramList, ref assemParamList);
                            }
                            catch (EDSAssemSizeOverException)
                            {
                                // The assembly is marked so CheckData later rejects it as a target
                                // config format, and the break stops adding members; the array is
                                // still made from the length counted so far.
                                edsAssembly.AssemSizeError = true;
                                break;
                            }
                            catch
                            {
                                throw;
                            }

                            // Gap entries are added as bits, the same unit CreateDefaultParameter
                            // uses when it moves its bit offset.
                            foreach (Tuple<uint, uint> assemParam in assemParamList)
                            {
                                subLength += assemParam.Item2;
                            }

                            dataLength += subLength;

                            // Flattened parameters without data_size add nothing here.
                            foreach (Tuple<EDSDATA_PARAMS, uint> paramManager in paramList)
                            {
                                var param = paramManager.Item1;
                                if (param != null)
                                {
                                    if (param.data_size != null)
                                    {
                                        dataLength += param.data_size.Value * 8;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Integer division drops any leftover bits.
            uint length = dataLength / 8;
            binaryArray = new byte[length];
        }

        /// <summary>
        /// Builds ConManeger.DefaultParamByteArray. Without a format the array is
        /// TargetConfigByteSize zero bytes. When the format is an assembly, each member's default
        /// is written at a running bit offset into an array sized by CreateEmptyBinaryArray, and
        /// the result is kept only if the final offset matches both the assembly's Size and the
        /// array length. When the format is a parameter, its converted default is used. Any early
        /// return leaves DefaultParamByteArray as it was.
        /// </summary>
        private void CreateDefaultParameter(EDSDATA addData, EDSDATA_CONNECTIONMANAGER ConManeger)
        {
            byte[] arr;
            EDSDATA_ASSEMBLY findResult;

            if (string.IsNullOrEmpty(ConManeger.TargetConfigFormat))
            {
                // With no format name only a positive configured size makes an array, filled with
                // zeros.
                if (ConManeger.TargetConfigByteSize != null && 0 < ConManeger.TargetConfigByteSize)
                {
                    ConManeger.DefaultParamByteArray = new byte[(int)ConManeger.TargetConfigByteSize];
                }

                return;
            }

            arr = new byte[0];

            // The format name is tried first as an assembly; the else branch below handles it as a
            // parameter.
            findResult = addData.GetAssembly(ConManeger.TargetConfigFormat);
            if (findResult != null)
            {
                // parameters and parameters_size are read together by index, so lists of different
                // lengths end the build.
                if (findResult.parameters.Count != findResult.parameters_size.Count)
                {
                    return;
                }

                CreateEmptyBinaryArray(addData, findResult, ref arr);

                // dataOffset counts bits from the start of the array and decides where each
                // member's bytes go.
                int dataOffset = 0;
                for (int assemItemCount = 0; assemItemCount < findResult.parameters.Count; assemItemCount++)
                {
                    // isSizeBit marks a member whose explicit size is not a whole number of bytes,
                    // and that member is packed bit by bit.
                    bool isSizeBit = false;
                    string parameter = findResult.parameters[assemItemCount];
                    if (findResult.parameters_size == null)
                    {
                        return;
                    }

                    int dataBitSize = 0;

                    var paramSize = findResult.parameters_size[assemItemCount];
                    // Without an explicit size the member's width comes from its parameter's
                    // data_size in bytes, or from the flattened nested assembly; an empty member
                    // name ends the build.
                    if (paramSize == null)
                    {
                        if (string.IsNullOrEmpty(parameter))
                        {
                            return;
                        }

                        if (EDSDATAHelper.IsPramX(parameter))
                        {
                            var param = addData.GetParam(parameter);
                            if (param != null && param.data_size != null)
                            {
                                dataBitSize = (int)param.data_size * 8;
                            }
                        }
                        else if (EDSDATAHelper.IsAssemX(parameter))
                        {
                            uint bitSize = 0;
                            List<Tuple<EDSDATA_PARAMS, uint>> paramList = new List<Tuple<EDSDATA_PARAMS, uint>>();
                            List<Tuple<uint, uint>> assemParamList = new List<Tuple<uint, uint>>();
                            try
                            {
                                addData.GetParamFormRecursiveAssem(parameter, ref paramList, ref assemParamList);
                            }
                            catch (EDSAssemSizeOverException)
                            {
                                findResult.AssemSizeError = true;
                                break;
                            }
                            catch
                            {
                                throw;
                            }

                            foreach (Tuple<uint, uint> assemParam in assemParamList)
                            {
                                bitSize += assemParam.Item2;
                            }

                            dataBitSize += (int)bitSize;

                            foreach (Tuple<EDSDATA_PARAMS, uint> paramManager in paramList)
                            {
                                var param = paramManager.Item1;
                                if (param != null)
                                {
                                    if (param.data_size != null)
                                    {
                                        dataBitSize += (int)param.data_size * 8;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // An explicit size is in bits. For example 3 makes a bit field, while 16
                        // first moves the offset up to the next byte boundary: an offset of 12
                        // becomes 16.
                        paramSize = findResult.parameters_size[assemItemCount];
                        dataBitSize = (int)paramSize;
                        if ((dataBitSize % 8) != 0)
                        {
                            isSizeBit = true;
                        }
                        else
                        {
                            if ((dataOffset % 8) != 0)
                            {
                                int offset = 8 - (dataOffset % 8);
                                dataOffset += offset;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(parameter))
                    {
                        dataOffset += dataBitSize;
                    }
                    else if (!EDSDATAHelper.IsPramX(parameter) && !EDSDATAHelper.IsAssemX(parameter))
                    {
                        // A member that names neither a parameter nor an assembly only reserves
                        // its bits; the array stays zero there.
                        dataOffset += dataBitSize;
                    }
                    else
                    {
                        // Expands the member into parameters to write. A nested assembly is
                        // flattened starting at the current byte offset, and a single parameter is
                        // wrapped with size 0 so its own type decides its width.
                        List<Tuple<EDSDATA_PARAMS, uint>> paramList = new List<Tuple<EDSDATA_PARAMS, uint>>();
                        List<Tuple<uint, uint>> assemParamList = new List<Tuple<uint, uint>>();
                        if (EDSDATAHelper.IsAssemX(parameter))
                        {
                            try
                            {
                                addData.GetParamFormRecursiveAssem(parameter, ref paramList, ref assemParamList, (uint)dataOffset / 8);
                            }
                            catch (EDSAssemSizeOverException)
                            {
                                findResult.AssemSizeError = true;
                                break;
                            }
                            catch
                            {
                                throw;
                            }
                        }
                        else
                        {
                            paramList.Add(Tuple.Create(addData.GetParam(parameter), (uint)0));
                        }

                        // assemParamCount walks the flattened sequence. A gap entry whose index
                        // equals the counter moves the offset by its bit count, and the counter
                        // goes up both for gaps and for parameters, so gaps are placed before and
                        // after the parameters they were listed next to.
                        uint assemParamCount = 0;

                        foreach (Tuple<EDSDATA_PARAMS, uint> paramManager in paramList)
                        {
                            int size = 0;

                            foreach (Tuple<uint, uint> assemParam in assemParamList)
                            {
                                if (assemParam.Item1 == assemParamCount)
                                {
                                    dataOffset += (int)assemParam.Item2;
                                    assemParamCount++;
                                    break;
                                }
                            }
                            assemParamCount++;

                            var param = paramManager.Item1;
                            if (param != null)
                            {
                                // A nonzero size from the flattened list is an explicit bit width
                                // and wins over the parameter's own data_size.
                                if (paramManager.Item2 != 0)
                                {
                                    size = (int)paramManager.Item2;
                                }
                                else
                                {
                                    // A variable size value is written only when it is the last
                                    // member and not a bit field, because its length is not known
                                    // until its default is converted; otherwise it is skipped.
                                    if (EDSDATAHelper.IsVariableDataType(param.data_type))
                                    {
                                        if (assemItemCount == findResult.parameters.Count - 1 && !isSizeBit)
                                        {
                                            if (param.data_size != null)
                                            {
                                                size = (int)param.data_size * 8;
                                            }
                                            else
                                            {
                                                byte[] byteSize = EDSDATAHelper.ConvertToByteArrayFromString(param.strDefalutDataValue);
                                                size = (byteSize == null) ? 0 : byteSize.Length * 8;
                                            }
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // A fixed size parameter without data_size is skipped and
                                        // the offset does not move.
                                        if (param.data_size == null)
                                        {
                                            continue;
                                        }

                                        // Inside a bit field member data_size is used as a count
                                        // of bits; otherwise it is bytes and is multiplied by 8.
                                        if (!isSizeBit)
                                        {
                                            size = (int)param.data_size * 8;
                                        }
                                        else
                                        {
                                            size = (int)param.data_size;
                                        }
                                    }
                                }

                                // targetIndex is the byte that holds the current bit offset.
                                int targetIndex = dataOffset / 8;
                                if (isSizeBit) 
                                {
                                    // A bit field's default is converted to enough bytes to hold
                                    // it, rounding up, so 3 bits need 1 byte. WriteToByteArray
                                    // then shifts it to the bit position. For example an offset of
                                    // 5 gives targetIndex 0 and bitOffset 5.
                                    byte[] valueByteArray = CreateDefaultValueByteArray(param, (size + TO_BYTE_VAL - 1) / TO_BYTE_VAL);
                                    byte[] tempArray = new byte[valueByteArray.Length];
                                    int bitOffset = dataOffset % 8;
                                    EDSDATAHelper.WriteToByteArray(valueByteArray, tempArray, bitOffset, size);
                                    // An unaligned field is merged with OR, so the bits already
                                    // written into the same byte by earlier fields are kept.
                                    if (dataOffset % 8 == 0)
                                    {
                                        Array.Copy(tempArray, 0, arr, targetIndex, tempArray.Length);
                                    }
                                    else
                                    {
                                        for (int copyIndex = 0; copyIndex < tempArray.Length; copyIndex++)
                                        {
                                            arr[targetIndex + copyIndex] |= tempArray[copyIndex];
                                        }
                                    }
                                    dataOffset += size;
                                }
                                else
                                {
                                    byte[] tempRetArray;
                                    // A variable size type without data_size copies the raw bytes
                                    // of its default string, and the offset moves by the size
                                    // worked out above.
                                    if (EDSDATAHelper.IsVariableDataType(param.data_type) && param.data_size == null)
                                    {
                                        tempRetArray= EDSDATAHelper.ConvertToByteArrayFromString(param.strDefalutDataValue);
                                        if (tempRetArray != null)
                                        {
                                            Array.Copy( tempRetArray, 0, arr, targetIndex, tempRetArray.Length);
                                            dataOffset += size; //有り得ないが、StrDefault"ioi"の場合のみ3Byteはいるので
                                        }
                                    }
                                    else
                                    {
                                        // The default is converted with fallbacks to the min and
                                        // then to zeros. If the converted bytes are shorter than
                                        // the member's width, the rest of the width is zero
                                        // filled, and the offset moves by the full width.
                                        tempRetArray = CreateDefaultValueByteArray(param, size / 8);

                                        Array.Copy(tempRetArray, 0, arr, targetIndex, tempRetArray.Length);
                                        var offsetSize = (size) / 8 - tempRetArray.Length;
                                        if (0 < offsetSize)
                                        {
                                            byte[] offset = new byte[offsetSize];
                                            var OffsetTergetIndex = targetIndex + tempRetArray.Length;
                                            Array.Copy(offset, 0, arr, OffsetTergetIndex, offset.Length);
                                        }

                                        dataOffset += size;

                                    }

                                }

                                // After the parameter, a gap listed next in the sequence moves the
                                // offset on before the following parameter.
                                foreach (Tuple<uint, uint> assemParam in assemParamList)
                                {
                                    if (assemParam.Item1 == assemParamCount)
                                    {
                                        dataOffset += (int)assemParam.Item2;
                                        assemParamCount++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The bytes walked must equal the declared Size, when there is one, and the
                // allocated length; a mismatch leaves DefaultParamByteArray unchanged.
                int tempArrayDataSize = dataOffset / 8;
                if (findResult.size != null && findResult.size != (uint)tempArrayDataSize)
                {
                    return;
                }

                if (tempArrayDataSize != arr.Length)
                {
                    return;
                }
            }
            else
            {
                // The format names a single parameter, which must exist and have data_size.
                var param = addData.GetParam(ConManeger.TargetConfigFormat);
                if (param == null)
                {
                    return;
                }

                if (param.data_size == null)
                {
                    return;
                }

                // The array starts as data_size zero bytes and is replaced by the converted
                // default when conversion succeeds, taking that conversion's length.
                arr = new byte[(int)param.data_size];

                if (param.default_data_values != null)
                {
                    byte[] tempArr = EDSDATAHelper.ConvertToByteArrayFromStrValue(param.data_type, param.default_data_values.ToString());
                    if (tempArr != null)
                    {
                        arr = tempArr;
                    }
                }
            }

            // An empty result is not stored, so a format that produced no bytes leaves any earlier
            // array in place.
            if (arr.Length != 0)
            {
                ConManeger.DefaultParamByteArray = arr;
            }
        }

        /// <summary>
        /// Tries the parameter's default first, then its min, and finally returns dataByteSize zero
        /// bytes. Only the zero fallback is guaranteed to have exactly dataByteSize bytes; a
        /// converted value has whatever length ConvertToByteArrayFromStrValue gives.
        /// </summary>
        private byte[] CreateDefaultValueByteArray(EDSDATA_PARAMS edsParams, int dataByteSize)
        {
            byte[] retArray = CreateByteArray(edsParams.default_data_values, edsParams.data_type, dataByteSize);
            if (retArray == null)
            {
                retArray = CreateByteArray(edsParams.min, edsParams.data_type, dataByteSize);
                if (retArray == null)
                {
                    retArray = Enumerable.Repeat((byte)0, dataByteSize).ToArray();
                }
            }
            return retArray;
        }

        /// <summary>
        /// Converts a dynamic value by way of its text form. Null input, a null conversion or any
        /// exception gives null, so CreateDefaultValueByteArray can try its next source.
        /// </summary>
        private byte[] CreateByteArray(dynamic value, EnumEDSDataType dataType, int dataSize)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                byte[] retArray = EDSDATAHelper.ConvertToByteArrayFromStrValue(dataType, value.ToString());
                if (retArray == null)
                {
                    return null;
                }
                else
                {
                    return retArray;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Turns a parameter value into a uint. The dynamic value is used whenever it is not null,
        /// and the string form is tried only when it is null. A dynamic value that fails to parse
        /// does not fall back to the string; failure returns false with retValue 0.
        /// </summary>
        private bool GetUintValueFromParamSub(dynamic dynamicValue, string strinValue, out uint retValue)
        {
            bool bRetBoolean = false;

            retValue = 0;

            if (dynamicValue != null)
            {
                var isConversion = EDSDATAHelper.ParseValue(dynamicValue.ToString(), typeof(uint));
                if (isConversion != null)
                {
                    retValue = (uint)isConversion;
                    bRetBoolean = true;
                }
            }
            else if (!string.IsNullOrEmpty(strinValue))
            {
                // ParseValue returns null when the text cannot become a uint, and that is treated
                // as failure.
                dynamic dynamicTemp = EDSDATAHelper.ParseValue(strinValue, typeof(uint));

                if (dynamicTemp != null)
                {
                    retValue = (uint)dynamicTemp;
                    bRetBoolean = true;
                }
            }

            return bRetBoolean;
        }

        /// <summary>
        /// Looks up the first parameter whose key equals ParamName and reads its min, max and
        /// default independently, so any of them may stay null. Returns true whenever the key is
        /// found, even if none of the three parse, and false when addData is null or no key
        /// matches, with all three outputs null.
        /// </summary>
        private bool GetUintValueFromParam(EDSDATA addData, string ParamName, out uint? param, out uint? paramMax, out uint? paramMin)
        {
            bool bRetBoolean = false;

            param = null;
            paramMax = null;
            paramMin = null;

            if (addData == null)
            {
                return bRetBoolean;
            }

            uint getParam = 0;

            // A linear search in list order; a repeated key resolves to its first occurrence.
            for (int iLoopCount = 0; iLoopCount < addData.ParamsList.Count; iLoopCount++)
            {
                EDSDATA_PARAMS edsParams = addData.ParamsList[iLoopCount];

                if (edsParams.paramKey == ParamName)
                {
                    if (GetUintValueFromParamSub(edsParams.min, edsParams.strMin, out getParam))
                    {
                        paramMin= getParam;
                    }

                    if (GetUintValueFromParamSub(edsParams.max, edsParams.strMax, out getParam))
                    {
                        paramMax = getParam;
                    }

                    if (GetUintValueFromParamSub(edsParams.default_data_values, edsParams.strDefalutDataValue, out getParam))
                    {
                        param = getParam;
                    }

                    bRetBoolean = true;

                    break;
                }
            }

            return bRetBoolean;
        }
    }
}
