/*
 * Integer codes for script commands, kept as public constants of a static class so they can be
 * used in switch cases and other constant expressions. Each value is distinct, so a code maps back
 * to exactly one name.
 */
namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    public static class ScriptCommand
    {
        //命令编号
        public const int LOD = 1;
        public const int STR = 2;
        public const int LODI = 3;
        public const int STRI = 4;
        public const int OFFSET = 5;
        public const int CNT = 6;
        public const int LODS = 7;
        /// <summary>
        /// The numbering has gaps: no constant here has the value 8, 10, 12 or 13.
        /// </summary>
        public const int LODSI = 9;
        public const int NOT = 11;
        public const int SHALP = 14;
        public const int SHARP = 15;
        public const int ANDP = 16;
        public const int ORP = 17;
        public const int XORP = 18;
        public const int ADDP = 19;
        public const int SUBP = 20;
        public const int MULP = 21;
        public const int DIVP = 22;
        public const int DIVMP = 23;
        /// <summary>
        /// The CMPP_ comparison codes take the consecutive values 24 to 29, one per suffix.
        /// </summary>
        public const int CMPP_EQ = 24;
        public const int CMPP_HS = 25;
        public const int CMPP_GE = 26;
        public const int CMPP_HI = 27;
        public const int CMPP_GT = 28;
        public const int CMPP_EZ = 29;
        public const int BF = 30;
        public const int JMP = 31;
        public const int LABEL = 32;
        public const int END = 33;
        public const int REV = 34;
        public const int SET = 35;
        public const int RST = 36;
        public const int EXP = 37;
        public const int LOGE = 38;
        public const int LOG10 = 39;
        public const int POW = 40;
        public const int ROOT = 41;
        public const int ACOS = 42;
        public const int ASIN = 43;
        public const int ATAN = 44;
        public const int COS = 45;
        public const int SIN = 46;
        public const int TAN = 47;
        public const int BCD2BIN = 48;
        public const int BIN2BCD = 49;
        public const int MAX = 50;
        public const int MIN = 51;
        public const int FLOAT2BIN = 52;
        public const int BIN2FLOAT = 53;
        public const int RAD = 54;
        public const int DEG = 55;
        public const int MEMCMP = 56;
        public const int DEC2ASCII = 57;
        public const int ASCII2DEC = 58;
        /// <summary>
        /// BITS2BITS is the highest code, 59; from 14 upward, the codes run without gaps.
        /// </summary>
        public const int BITS2BITS = 59;
    }
}
