/*
 * Holds shared read-only limits, the EDS file extension and import folder name, and compiled
 * regular expressions that pull the trailing number out of numbered section keys such as Param12
 * or Enum3 through the named group number.
 */
using System;
using System.Text.RegularExpressions;

namespace WLRNV4CommonLibraries.EDS
{
    public class EDSConstants
    {
        public static readonly string EDSFileExtension = ".eds";
        public static readonly string EDSImportFolder = "EDS";
        public static readonly Int32 EDSMaxParamsDataSize = 400;
        public static readonly Int32 STRING_MAX = 256;

        public static readonly uint ConfInstanceIDMIN = 1;
        public static readonly uint InstanceIDMIN = 0;
        public static readonly uint InstanceIDMAX = 65535;
        public static readonly uint RPIMIN = 10;
        public static readonly uint RPIMAX = 10000;
        public static readonly uint DATASIZEMIN_TOEXCLUSIVEOWNER = 0;
        public static readonly uint DATASIZEMIN = 1;
        public static readonly uint DATASIZEMAX = 720;
        public static Regex regParamKey = new Regex(@"(ProxyParam|ProxiedParam|ConstructedParam|ProxyConstructedParam|ProxiedConstructedParam|Param)(?<number>[0-9]+)", RegexOptions.Compiled);
        public static Regex regEnumKey = new Regex(@"Enum(?<number>[0-9]+)", RegexOptions.Compiled);
        public static Regex regFixedKey = new Regex(@"Fixed(?<number>[0-9]+)", RegexOptions.Compiled);
        /// <summary>
        /// The pattern is not anchored, and Assem is tried before AssemExa, so AssemExa3 still
        /// matches with number 3 after backtracking; a match may also start inside a longer key.
        /// </summary>
        public static Regex regAssemKey = new Regex(@"(Assem|AssemExa|ProxyAssem|ProxyAssemExa|ProxiedAssem|ProxiedAssemExa|Variant|VariantExa|Array|BitStringVariant)(?<number>[0-9]+)", RegexOptions.Compiled);
        public static Regex regGroupKey = new Regex(@"Group(?<number>[0-9]+)", RegexOptions.Compiled);
        /// <summary>
        /// The prefix is captured in the type group as well, so Assem7 gives type Assem and number
        /// 7.
        /// </summary>
        public static Regex regTargetConfigFomatKey = new Regex(@"(?<type>Assem|AssemExa|Param)(?<number>[0-9]+)", RegexOptions.Compiled);
    }
}
