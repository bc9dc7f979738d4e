/*
 * Maps FC6A module names to a numeric code, a sub code and a digital or analog type, and answers
 * lookups in both directions. A lookup by name reads the dictionary key directly. The lookups by
 * code walk the entries and stop at the first one whose code and sub code both match. Several
 * names share one code and sub code pair, so such a pair maps back to only one of those names, and
 * GetDisplayModuleName folds each pair of names into one starred display name. The two type labels
 * are localized strings read once, when the class is first used.
 */
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;

namespace WindOINV3.Common.Collections
{
    /// <summary>
    /// Every member is a constant or static, so the class holds no instance state and is used
    /// without creating an instance.
    /// </summary>
    public class PLCCodeTable
    {
        // FC6A Series
        public const string PLC_FC6A_N08B1 = "FC6A-N08B1";
        /// <summary>
        /// Each name constant below is also a key of PLCInfoIndexTable and a case label in
        /// GetDisplayModuleName, so a rename has to be matched in both places.
        /// </summary>
        public const string PLC_FC6A_N08B4 = "FC6A-N08B4";
        public const string PLC_FC6A_N08A11 = "FC6A-N08A11";
        public const string PLC_FC6A_N08A14 = "FC6A-N08A14";
        public const string PLC_FC6A_N16B1 = "FC6A-N16B1";
        public const string PLC_FC6A_N16B3 = "FC6A-N16B3";
        public const string PLC_FC6A_N16B4 = "FC6A-N16B4";
        public const string PLC_FC6A_N32B3 = "FC6A-N32B3";
        public const string PLC_FC6A_T08P1 = "FC6A-T08P1";
        public const string PLC_FC6A_T08P4 = "FC6A-T08P4";
        public const string PLC_FC6A_R081 = "FC6A-R081";
        public const string PLC_FC6A_R084 = "FC6A-R084";
        public const string PLC_FC6A_T08K1 = "FC6A-T08K1";
        public const string PLC_FC6A_T08K4 = "FC6A-T08K4";
        public const string PLC_FC6A_T16P1 = "FC6A-T16P1";
        public const string PLC_FC6A_T16P3 = "FC6A-T16P3";
        public const string PLC_FC6A_T16P4 = "FC6A-T16P4";
        public const string PLC_FC6A_R161 = "FC6A-R161";
        public const string PLC_FC6A_R164 = "FC6A-R164";
        public const string PLC_FC6A_T16K1 = "FC6A-T16K1";
        public const string PLC_FC6A_T16K3 = "FC6A-T16K3";
        public const string PLC_FC6A_T16K4 = "FC6A-T16K4";
        public const string PLC_FC6A_T32P3 = "FC6A-T32P3";
        public const string PLC_FC6A_T32K3 = "FC6A-T32K3";
        public const string PLC_FC6A_M08BR1 = "FC6A-M08BR1";
        public const string PLC_FC6A_M08BR4 = "FC6A-M08BR4";
        public const string PLC_FC6A_M24BR1 = "FC6A-M24BR1";
        public const string PLC_FC6A_M24BR4 = "FC6A-M24BR4";
        public const string PLC_FC6A_J2C1 = "FC6A-J2C1";
        public const string PLC_FC6A_J2C4 = "FC6A-J2C4";
        public const string PLC_FC6A_J4A1 = "FC6A-J4A1";
        public const string PLC_FC6A_J4A4 = "FC6A-J4A4";
        public const string PLC_FC6A_J8A1 = "FC6A-J8A1";
        public const string PLC_FC6A_J8A4 = "FC6A-J8A4";
        public const string PLC_FC6A_K2A1 = "FC6A-K2A1";
        public const string PLC_FC6A_K2A4 = "FC6A-K2A4";
        public const string PLC_FC6A_K4A1 = "FC6A-K4A1";
        public const string PLC_FC6A_K4A4 = "FC6A-K4A4";
        public const string PLC_FC6A_L06A1 = "FC6A-L06A1";
        public const string PLC_FC6A_L06A4 = "FC6A-L06A4";
        public const string PLC_FC6A_L03CN1 = "FC6A-L03CN1";
        public const string PLC_FC6A_L03CN4 = "FC6A-L03CN4";
        public const string PLC_FC6A_J4CN1 = "FC6A-J4CN1";
        public const string PLC_FC6A_J4CN4 = "FC6A-J4CN4";
        public const string PLC_FC6A_J8CU1 = "FC6A-J8CU1";
        public const string PLC_FC6A_J8CU4 = "FC6A-J8CU4";
        public const string PLC_FC6A_J4CH1Y = "FC6A-J4CH1Y";
        public const string PLC_FC6A_J4CH4Y = "FC6A-J4CH4Y";

        /// <summary>
        /// A starred display name merges two full names that differ in one character by putting a
        /// star in its place, for example FC6A-N08B1 and FC6A-N08B4 become FC6A-N08B*. FC6A-N16B3,
        /// FC6A-N32B3, FC6A-T16P3, FC6A-T16K3, FC6A-T32P3 and FC6A-T32K3 have no starred form, so
        /// GetDisplayModuleName returns them unchanged.
        /// </summary>
        public const string PLC_FC6A_N08B_DISP = "FC6A-N08B*";
        public const string PLC_FC6A_N08A1_DISP = "FC6A-N08A1*";
        public const string PLC_FC6A_N16B_DISP = "FC6A-N16B*";
        public const string PLC_FC6A_T08P_DISP = "FC6A-T08P*";
        public const string PLC_FC6A_R08_DISP = "FC6A-R08*";
        public const string PLC_FC6A_T08K_DISP = "FC6A-T08K*";
        public const string PLC_FC6A_T16P_DISP = "FC6A-T16P*";
        public const string PLC_FC6A_R16_DISP = "FC6A-R16*";
        public const string PLC_FC6A_T16K_DISP = "FC6A-T16K*";
        public const string PLC_FC6A_M08BR_DISP = "FC6A-M08BR*";
        public const string PLC_FC6A_M24BR_DISP = "FC6A-M24BR*";
        public const string PLC_FC6A_J2C_DISP = "FC6A-J2C*";
        public const string PLC_FC6A_J4A_DISP = "FC6A-J4A*";
        public const string PLC_FC6A_J8A_DISP = "FC6A-J8A*";
        public const string PLC_FC6A_K2A_DISP = "FC6A-K2A*";
        public const string PLC_FC6A_K4A_DISP = "FC6A-K4A*";
        public const string PLC_FC6A_L06A_DISP = "FC6A-L06A*";
        public const string PLC_FC6A_L03CN_DISP = "FC6A-L03CN*";
        public const string PLC_FC6A_J4CN_DISP = "FC6A-J4CN*";
        public const string PLC_FC6A_J8CU_DISP = "FC6A-J8CU*";
        public const string PLC_FC6A_J4CHY_DISP = "FC6A-J4CH*Y";

        /// <summary>
        /// Both labels are resolved once, in the static initializer, before PLCInfoIndexTable is
        /// built, so a later change of resource language does not reach them. If this lookup
        /// throws, the type fails to initialize and each static method then throws
        /// TypeInitializationException.
        /// </summary>
        private static readonly string DIGITAL_MODULE = XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_INFO_DIGITAL_50");
        private static readonly string ANALOG_MODULE = XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_INFO_ANALOG_50");

        /// <summary>
        /// Keys are the exact name constants and are compared case-sensitively by the default
        /// string comparer. Code and sub code pairs are not unique: FC6A-N08B1 and FC6A-N08B4 both
        /// hold 132 and 1, and FC6A-J2C1 and FC6A-J2C4 both hold 192 and 0. Entries that share a
        /// pair also share a type code, so the type found for a pair is the same whichever of them
        /// a scan reaches. The field is readonly, but the dictionary and its PLCCodeCDC objects can
        /// still be changed, and every lookup here would see such a change.
        /// </summary>
        public static readonly Dictionary<string, PLCCodeCDC> PLCInfoIndexTable = new Dictionary<string, PLCCodeCDC>()
        {
            {PLC_FC6A_N08B1, new PLCCodeCDC() {PLCCode = 132, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_N08B4, new PLCCodeCDC() {PLCCode = 132, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_N08A11, new PLCCodeCDC() {PLCCode = 132, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_N08A14, new PLCCodeCDC() {PLCCode = 132, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_N16B1, new PLCCodeCDC() {PLCCode = 128, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_N16B3, new PLCCodeCDC() {PLCCode = 128, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_N16B4, new PLCCodeCDC() {PLCCode = 128, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_N32B3, new PLCCodeCDC() {PLCCode = 130, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T08P1, new PLCCodeCDC() {PLCCode = 133, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T08P4, new PLCCodeCDC() {PLCCode = 133, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_R081, new PLCCodeCDC() {PLCCode = 133, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_R084, new PLCCodeCDC() {PLCCode = 133, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T08K1, new PLCCodeCDC() {PLCCode = 133, PLCSubCode = 3, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T08K4, new PLCCodeCDC() {PLCCode = 133, PLCSubCode = 3, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T16P1, new PLCCodeCDC() {PLCCode = 129, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T16P3, new PLCCodeCDC() {PLCCode = 129, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T16P4, new PLCCodeCDC() {PLCCode = 129, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_R161, new PLCCodeCDC() {PLCCode = 129, PLCSubCode = 3, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_R164, new PLCCodeCDC() {PLCCode = 129, PLCSubCode = 3, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T16K1, new PLCCodeCDC() {PLCCode = 129, PLCSubCode = 4, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T16K3, new PLCCodeCDC() {PLCCode = 129, PLCSubCode = 5, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T16K4, new PLCCodeCDC() {PLCCode = 129, PLCSubCode = 4, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T32P3, new PLCCodeCDC() {PLCCode = 131, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_T32K3, new PLCCodeCDC() {PLCCode = 131, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_M08BR1, new PLCCodeCDC() {PLCCode = 134, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_M08BR4, new PLCCodeCDC() {PLCCode = 134, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_M24BR1, new PLCCodeCDC() {PLCCode = 135, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },
            {PLC_FC6A_M24BR4, new PLCCodeCDC() {PLCCode = 135, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.DigitalModule } },

            {PLC_FC6A_J2C1, new PLCCodeCDC() {PLCCode = 192, PLCSubCode = 0, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J2C4, new PLCCodeCDC() {PLCCode = 192, PLCSubCode = 0, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J4A1, new PLCCodeCDC() {PLCCode = 193, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J4A4, new PLCCodeCDC() {PLCCode = 193, PLCSubCode = 1, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J8A1, new PLCCodeCDC() {PLCCode = 194, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J8A4, new PLCCodeCDC() {PLCCode = 194, PLCSubCode = 2, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_K2A1, new PLCCodeCDC() {PLCCode = 195, PLCSubCode = 3, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_K2A4, new PLCCodeCDC() {PLCCode = 195, PLCSubCode = 3, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_K4A1, new PLCCodeCDC() {PLCCode = 196, PLCSubCode = 4, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_K4A4, new PLCCodeCDC() {PLCCode = 196, PLCSubCode = 4, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_L06A1, new PLCCodeCDC() {PLCCode = 197, PLCSubCode = 5, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_L06A4, new PLCCodeCDC() {PLCCode = 197, PLCSubCode = 5, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_L03CN1, new PLCCodeCDC() {PLCCode = 198, PLCSubCode = 6, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_L03CN4, new PLCCodeCDC() {PLCCode = 198, PLCSubCode = 6, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J4CN1, new PLCCodeCDC() {PLCCode = 199, PLCSubCode = 7, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J4CN4, new PLCCodeCDC() {PLCCode = 199, PLCSubCode = 7, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J8CU1, new PLCCodeCDC() {PLCCode = 200, PLCSubCode = 8, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J8CU4, new PLCCodeCDC() {PLCCode = 200, PLCSubCode = 8, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J4CH1Y, new PLCCodeCDC() {PLCCode = 203, PLCSubCode = 11, PLCTypeCode = PLCTypeCode.AnalogModule } },
            {PLC_FC6A_J4CH4Y, new PLCCodeCDC() {PLCCode = 203, PLCSubCode = 11, PLCTypeCode = PLCTypeCode.AnalogModule } },
        };

        /// <summary>
        /// Turns a full module name into its localized type label by reading the entry's type code
        /// and passing it to the overload below.
        /// </summary>
        public static string GetPLCModuleType(string moduleName)
        {
            string moduleType = string.Empty;
            // A null or empty name returns an empty string without touching the table.
            if (!string.IsNullOrEmpty(moduleName))
            {
                // The indexer throws KeyNotFoundException for a non-empty name that is not an
                // exact key, including the starred display names, so pass only full names from the
                // table.
                moduleType = GetPLCModuleType(PLCInfoIndexTable[moduleName].PLCTypeCode);
            }
            return moduleType;
        }

        public static string GetPLCModuleType(PLCTypeCode plcTypeCode)
        {
            string moduleType = string.Empty;

            // Only DigitalModule and AnalogModule have labels. Invalid and any other value fall
            // through to default and return the empty string set above.
            switch (plcTypeCode)
            {
                case PLCTypeCode.DigitalModule: moduleType = DIGITAL_MODULE; break;
                case PLCTypeCode.AnalogModule: moduleType = ANALOG_MODULE; break;
                default: break;
            }
            return moduleType;
        }

        public static PLCTypeCode GetPLCTypeCode(int plcCode, int plcSubCode)
        {
            // Returned unchanged when no entry matches, for example for code 255, or for 132 with
            // sub code 3, which no entry holds.
            PLCTypeCode plcType = PLCTypeCode.Invalid;
            // ElementAt reads the entry at each index by enumerating the dictionary from its
            // start. The loop stops at the first entry whose code and sub code both equal the
            // arguments.
            for (int index = 0; index < PLCInfoIndexTable.Keys.Count; index++)
            {
                PLCCodeCDC keyElement = PLCInfoIndexTable.ElementAt(index).Value;
                if ((keyElement.PLCCode == plcCode) && (keyElement.PLCSubCode == plcSubCode))
                {
                    plcType = keyElement.PLCTypeCode;
                    break;
                }
            }
            return plcType;
        }

        /// <summary>
        /// Returns the key of the first matching entry, a localized unknown label for code 255, or
        /// an empty string when no entry matches.
        /// </summary>
        public static string GetPLCModuleName(int plcCode, int plcSubCode)
        {
            string moduleName = string.Empty;
            // Code 255 is handled before any scan. No table entry uses it, so a scan would only
            // return the empty string.
            if (plcCode == 255)
            {
                moduleName = XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_INFO_UNKNOWN_50");
            }
            else
            {
                // Because names share pairs, the returned key for a shared pair is whichever name
                // the enumeration reaches first. For example, 133 and 2 belongs to both FC6A-R081
                // and FC6A-R084. GetDisplayModuleName maps both of those to FC6A-R08*, which gives
                // one label whichever key is found.
                for (int index = 0; index < PLCInfoIndexTable.Keys.Count; index++)
                {
                    PLCCodeCDC keyElement = PLCInfoIndexTable.ElementAt(index).Value;
                    if ((keyElement.PLCCode == plcCode) && (keyElement.PLCSubCode == plcSubCode))
                    {
                        // ElementAt is called again with the same index to read the key that
                        // belongs to the value that matched.
                        moduleName = PLCInfoIndexTable.ElementAt(index).Key;
                        break;
                    }
                }
            }
            return moduleName;
        }

        /// <summary>
        /// Compares only the main code and ignores the sub code. Code 129 is therefore found for
        /// any sub code, while 255 and any code outside the table return false.
        /// </summary>
        public static bool IsPLCCodeExistsInTable(int plcCode)
        {
            bool isExists = false;
            for (int index = 0; index < PLCInfoIndexTable.Keys.Count; index++)
            {
                PLCCodeCDC keyElement = PLCInfoIndexTable.ElementAt(index).Value;
                if (keyElement.PLCCode == plcCode)
                {
                    isExists = true;
                    break;
                }
            }
            return isExists;
        }

        /// <summary>
        /// Worked case: for 132 and 1, the name lookup gives FC6A-N08B1 or FC6A-N08B4, and either
        /// of the first two case labels turns it into FC6A-N08B*. For 128 and 2, it gives
        /// FC6A-N16B3, which no case matches, so that full name is returned.
        /// </summary>
        public static string GetDisplayModuleName(int plcCode, int plcSubCode)
        {
            string moduleName = GetPLCModuleName(plcCode, plcSubCode);
            // Any string without a case here is returned unchanged by the default branch. This
            // covers the unknown label for 255, the empty string for an unmatched pair, and the
            // full names that have no starred form.
            switch (moduleName)
            {
                case PLC_FC6A_N08B1:
                case PLC_FC6A_N08B4: moduleName = PLC_FC6A_N08B_DISP; break;
                case PLC_FC6A_N08A11:
                case PLC_FC6A_N08A14: moduleName = PLC_FC6A_N08A1_DISP; break;
                case PLC_FC6A_N16B1:
                case PLC_FC6A_N16B4: moduleName = PLC_FC6A_N16B_DISP; break;
                case PLC_FC6A_T08P1:
                case PLC_FC6A_T08P4: moduleName = PLC_FC6A_T08P_DISP; break;
                case PLC_FC6A_R081:
                case PLC_FC6A_R084: moduleName = PLC_FC6A_R08_DISP; break;
                case PLC_FC6A_T08K1:
                case PLC_FC6A_T08K4: moduleName = PLC_FC6A_T08K_DISP; break;
                case PLC_FC6A_T16P1:
                case PLC_FC6A_T16P4: moduleName = PLC_FC6A_T16P_DISP; break;
                case PLC_FC6A_R161:
                case PLC_FC6A_R164: moduleName = PLC_FC6A_R16_DISP; break;
                case PLC_FC6A_T16K1:
                case PLC_FC6A_T16K4: moduleName = PLC_FC6A_T16K_DISP; break;
                case PLC_FC6A_M08BR1:
                case PLC_FC6A_M08BR4: moduleName = PLC_FC6A_M08BR_DISP; break;
                case PLC_FC6A_M24BR1:
                case PLC_FC6A_M24BR4: moduleName = PLC_FC6A_M24BR_DISP; break;
                case PLC_FC6A_J2C1:
                case PLC_FC6A_J2C4: moduleName = PLC_FC6A_J2C_DISP; break;
                case PLC_FC6A_J4A1:
                case PLC_FC6A_J4A4: moduleName = PLC_FC6A_J4A_DISP; break;
                case PLC_FC6A_J8A1:
                case PLC_FC6A_J8A4: moduleName = PLC_FC6A_J8A_DISP; break;
                case PLC_FC6A_K2A1:
                case PLC_FC6A_K2A4: moduleName = PLC_FC6A_K2A_DISP; break;
                case PLC_FC6A_K4A1:
                case PLC_FC6A_K4A4: moduleName = PLC_FC6A_K4A_DISP; break;
                case PLC_FC6A_L06A1:
                case PLC_FC6A_L06A4: moduleName = PLC_FC6A_L06A_DISP; break;
                case PLC_FC6A_L03CN1:
                case PLC_FC6A_L03CN4: moduleName = PLC_FC6A_L03CN_DISP; break;
                case PLC_FC6A_J4CN1:
                case PLC_FC6A_J4CN4: moduleName = PLC_FC6A_J4CN_DISP; break;
                case PLC_FC6A_J8CU1:
                case PLC_FC6A_J8CU4: moduleName = PLC_FC6A_J8CU_DISP; break;
                // Here the star replaces the digit before the final Y, so both FC6A-J4CH1Y and
                // FC6A-J4CH4Y are shown as FC6A-J4CH*Y.
                case PLC_FC6A_J4CH1Y:
                case PLC_FC6A_J4CH4Y: moduleName = PLC_FC6A_J4CHY_DISP; break;
                default: break;
            }
            return moduleName;
        }
    }
}
