/*
 * Holds the fixed numbers and strings the rest of the program compares against or indexes with:
 * slot positions within instruction code layouts, result codes and file naming for one project
 * format, device symbols with two sets of numeric device IDs, model and screen values, and data
 * unit type codes. Everything is a compile-time constant or an enum value, so there is no shared
 * state and no call order to keep. Several groups reuse the same member names with different
 * values, so a value taken from one group cannot stand in for its namesake in another.
 */
namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Eight consecutive positions, 0 to 7, with each low slot directly before its high slot; the
    /// values are identical to Ft1aBasicCodes, so changing one layout without the other makes them
    /// diverge.
    /// </summary>
    public struct Fc6aBasicCodes
    {
        public const int SP_CODE_L      = 0;
        public const int SP_CODE_H      = 1;
        public const int INST_CODE_L    = 2;
        public const int INST_CODE_H    = 3;
        public const int DATA_CODE_L    = 4;
        public const int DATA_CODE_H    = 5;
        public const int OPERAND_CODE_L = 6;
        public const int OPERAND_CODE_H = 7;
    }
    
    /// <summary>
    /// Nine positions, 0 to 8. Unlike the basic layouts, only the first two fields come as low/high
    /// pairs: the instruction and sub codes take two numbered slots each, and the data code takes a
    /// single slot at 8.
    /// </summary>
    public struct Ft1aAdvCodes
    {
        public const int SP_CODE_L    = 0;
        public const int SP_CODE_H    = 1;
        public const int JUMP_CODE_L  = 2;
        public const int JUMP_CODE_H  = 3;
        public const int INST_CODE1   = 4;
        public const int INST_CODE2   = 5;
        public const int SUB_CODE1    = 6;
        public const int SUB_CODE2    = 7;
        public const int DATA_CODE    = 8;
    }
    
    public struct Ft1aBasicCodes
    {
        public const int SP_CODE_L      = 0;
        public const int SP_CODE_H      = 1;
        public const int INST_CODE_L    = 2;
        public const int INST_CODE_H    = 3;
        public const int DATA_CODE_L    = 4;
        public const int DATA_CODE_H    = 5;
        public const int OPERAND_CODE_L = 6;
        public const int OPERAND_CODE_H = 7;
    }
    
    public static class NV2ProjectConstants
    {
        // error numbers
        public const int OUTPUT_FILE_ERROR = -5;
        public const int INPUT_FILE_ERROR = -4;
        public const int NOTHING_TO_DO = -3;
        public const int INVALID_SIG = -2;
        public const int NO_SOURCE = -1;
        public const int SUCCESS = 0;

        // These match the project version
        public const string SIGNATURE = "!DREAMGIRL!";
        public const string FILE_VERSION = "1.00";

        // keys and extentions for encrypted data files
        public const string NV2_DAT_FILE_ENCRYPTION_KEY = "DREAMGIRL"; // new project file encryption key
        public const char NV2_DAT_FILE_ENCRYPTION_CHAR = 'A';  // new project encryption char, (not in the key)
        public const string NV2_DAT_FILE_EXTENTION = ".DAT";
        /// <summary>
        /// This name itself ends in the DAT extension above, so a plain suffix test for that
        /// extension also matches the companion file.
        /// </summary>
        public const string NV2_ABTAG_DAT_FILE_EXTENTION = "ABTAG.DAT";  // abtag file goes with dat file
    }
    
    public static class NV3ProjectConstants
    {
        /// <summary>
        /// A full screen at this size is 240 × 100 = 24000 pixels.
        /// </summary>
        public const int FT1A_SCREEN_WIDTH = 240;
        public const int FT1A_SCREEN_HEIGHT = 100;

        /// <summary>
        /// Every symbol starts with '#'. "#T" is a prefix of "#TC" and "#TP", and "#C" is a prefix
        /// of "#CC" and "#CP", so any prefix match over these symbols has to try the
        /// three-character forms before the two-character ones.
        /// </summary>
        public const string CONTROL_DEVICE_M_SYMBOL = "#M";
        public const string CONTROL_DEVICE_I_SYMBOL = "#I";
        public const string CONTROL_DEVICE_Q_SYMBOL = "#Q";
        public const string CONTROL_DEVICE_T_SYMBOL = "#T";
        public const string CONTROL_DEVICE_C_SYMBOL = "#C";
        public const string CONTROL_DEVICE_R_SYMBOL = "#R";
        public const string CONTROL_DEVICE_D_SYMBOL = "#D";
        public const string CONTROL_DEVICE_WM_SYMBOL = "#WM";
        public const string CONTROL_DEVICE_WI_SYMBOL = "#WI";
        public const string CONTROL_DEVICE_WQ_SYMBOL = "#WQ";
        public const string CONTROL_DEVICE_TC_SYMBOL = "#TC";
        public const string CONTROL_DEVICE_CC_SYMBOL = "#CC";
        public const string CONTROL_DEVICE_TP_SYMBOL = "#TP";
        public const string CONTROL_DEVICE_CP_SYMBOL = "#CP";
        public const string CONTROL_DEVICE_WR_SYMBOL = "#WR";

        /// <summary>
        /// For thirteen of the fifteen named devices, the ID here is the ExternalDeviceId of the
        /// same device plus 96 (M is 99 against 3, T is 106 against 10). D (224 against 144) and WR
        /// (228 against 146) break that pattern, so no single offset converts between the two
        /// enums.
        /// </summary>
        public enum ControlDeviceId
        {
            CONTROL_DEVICE_M_ID     = 99,
            CONTROL_DEVICE_I_ID     = 97,
            CONTROL_DEVICE_Q_ID     = 98,
            CONTROL_DEVICE_T_ID     = 106,
            CONTROL_DEVICE_C_ID     = 108,
            CONTROL_DEVICE_R_ID     = 111,
            CONTROL_DEVICE_D_ID     = 224,
            CONTROL_DEVICE_WM_ID    = 227,
            CONTROL_DEVICE_WI_ID    = 225,
            CONTROL_DEVICE_WQ_ID    = 226,
            CONTROL_DEVICE_TC_ID    = 234,
            CONTROL_DEVICE_CC_ID    = 235,
            CONTROL_DEVICE_TP_ID    = 236,
            CONTROL_DEVICE_CP_ID    = 237,
            CONTROL_DEVICE_WR_ID    = 228,
            /// <summary>
            /// From here on, values rise by one in the alphabetical order of the names, from 238
            /// through 267.
            /// </summary>
            AlarmData1 = 238,
            AlarmData2 = 239,
            AlarmData3 = 240,
            AlarmData4 = 241,
            BlockControl = 242,
            FieldControlI = 243,
            FieldControlQ = 244,
            InternalControl = 245,
            InternalControl15Bit = 246,
            KA = 247,
            KB = 248,
            KC = 249,
            KD = 250,
            KE = 251,
            KH = 252,
            LastControl = 253,
            PhoneMessage1 = 254,
            PhoneMessage2 = 255,
            PhoneMessage3 = 256,
            PhoneMessage4 = 257,
            SymbolicDevice = 258,
            VA = 259,
            VB = 260,
            VC = 261,
            VD = 262,
            VE = 263,
            VK = 264,
            VL = 265,
            VM = 266,
            VN = 267,
        }

        /// <summary>
        /// AlarmData1 to AlarmData4, LastControl and PhoneMessage1 to PhoneMessage4 also appear in
        /// ControlDeviceId with other values. Casting one enum to the other by number therefore
        /// yields a different member, and matching them has to go by name.
        /// </summary>
        public enum ExternalDeviceId
        {
            EXTERNAL_DEVICE_M_ID    = 3,
            EXTERNAL_DEVICE_I_ID    = 1,
            EXTERNAL_DEVICE_Q_ID    = 2,
            EXTERNAL_DEVICE_T_ID    = 10,
            EXTERNAL_DEVICE_C_ID    = 12,
            EXTERNAL_DEVICE_R_ID    = 15,
            EXTERNAL_DEVICE_D_ID    = 144,
            EXTERNAL_DEVICE_WM_ID   = 131,
            EXTERNAL_DEVICE_WI_ID   = 129,
            EXTERNAL_DEVICE_WQ_ID   = 130,
            EXTERNAL_DEVICE_TC_ID   = 138,
            EXTERNAL_DEVICE_CC_ID   = 139,
            EXTERNAL_DEVICE_TP_ID   = 140,
            EXTERNAL_DEVICE_CP_ID   = 141,
            EXTERNAL_DEVICE_WR_ID   = 146,
            AlarmData1 = 147,
            AlarmData2 = 148,
            AlarmData3 = 149,
            AlarmData4 = 150,
            /// <summary>
            /// The names are in ordinal string order, so FunctionDevice10 and FunctionDevice15 take
            /// values before FunctionDevice2, which gets 154.
            /// </summary>
            FunctionDevice1 = 151,
            FunctionDevice10 = 152,
            FunctionDevice15 = 153,
            FunctionDevice2 = 154,
            Host10 = 155,
            Host8 = 156,
            LastControl = 157,
            PhoneMessage1 = 158,
            PhoneMessage2 = 159,
            PhoneMessage3 = 160,
            PhoneMessage4 = 161,
        }

        // FT1A MODEL CODES
        public const int MODEL_FT1A_C12RA = 50;
        /// <summary>
        /// Each C model code is its M counterpart plus 2 (50 against 48, 114 against 112).
        /// </summary>
        public const int MODEL_FT1A_M12RA = 48;
        public const int MODEL_FT1A_C14KA = 114;
        public const int MODEL_FT1A_M14KA = 112;

        // FT1A MODEL STRING
        public const string MODEL_FT1A_C12RA_STRING = "FT1A-C12RA-*";
        public const string MODEL_FT1A_M12RA_STRING = "FT1A-M12RA-*";
        public const string MODEL_FT1A_C14KA_STRING = "FT1A-C14KA-*/-C14SA-*";
        public const string MODEL_FT1A_M14KA_STRING = "FT1A-M14KA-*/-M14SA-*";

        // HG2G-5T
        public const int HG2G5T_MODEL_COLOR = 34;
        /// <summary>
        /// The colour code is the mono code plus 2.
        /// </summary>
        public const int HG2G5T_MODEL_MONO = 32;
    }
    
    /// <summary>
    /// The codes are plain int constants running without gaps from 0 to 30, so they can be used
    /// directly as switch labels or array indexes. Zero is the unknown type, so a zero-initialised
    /// int field reads as unknown.
    /// </summary>
    public struct UNITTYPE
    {
        public const int UnknownUnitType            = 0;
        public const int BitType                    = 1;
        public const int OneByteType                = 2;
        public const int WordType                   = 3;
        public const int CurrentValueType    = 4;
        public const int PresetValueType     = 5;
        public const int TimCntType                 = 6;
        public const int HSC0Type                   = 7;
        public const int HSC1Type                   = 8;
        public const int HSC2Type                   = 9;
        public const int HSC3Type                   = 10;
        public const int LongType                   = 11;
        public const int ThreeWordType              = 12;
        public const int EightWordsType             = 13;
        public const int UsDec2ByteType             = 14;
        public const int SnDec2ByteType             = 15;
        public const int UsDec4ByteType             = 16;
        public const int SnDec4ByteType             = 17;
        public const int UsHex2ByteType             = 18;
        public const int UsHex4ByteType             = 19;
        public const int Float4ByteType             = 20;
        public const int CurrentValue32bitType      = 21;
        public const int PresetValue32bitType       = 22;
        public const int TimCntCurrentUsDec2ByteType= 23;
        public const int TimCntCurrentSnDec2ByteType= 24;
        public const int TimCntCurrentUsDec4ByteType= 25;
        public const int TimCntCurrentSnDec4ByteType= 26;
        public const int TimCntPresetUsDec2ByteType = 27;
        public const int TimCntPresetSnDec2ByteType = 28;
        public const int TimCntPresetUsDec4ByteType = 29;
        public const int TimCntPresetSnDec4ByteType = 30;
};

    /// <summary>
    /// Operand slots that the advanced instructions name: slot 0 holds the relay ladder data
    /// type, the first device (S1) follows in slot 1.
    /// </summary>
    public static class GlobalConstants
    {
        /// <summary>
        /// Nested inside GlobalConstants, so callers qualify it as GlobalConstants.OperandIndexs.
        /// </summary>
        public static class OperandIndexs
        {
            public const int OperandRelayLadderDataType = 0;
            public const int OperandFirstD = 1;
        }
    }

}
