/*
 * Holds integer codes for cursor modes and instruction kinds. Nearly all of them are built by
 * adding a fixed offset to the base CursorHead, so every such code is 1001 or higher. The class
 * has no state and no methods. Every member is a const, so its value is compiled into any code
 * that reads it, and changing a value means rebuilding that code too.
 */
using System.Windows.Forms;

namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Contains constants and functions to control the behavior of an object when it contains various types of instructions.
    /// </summary>
    public class CursorTypes
    {
        #region Cursor Types

        /// <summary>
        /// Cursor Types constants
        /// </summary>
        public const int CursorHead = 1000;
        /// <summary>
        /// DrawLine is 1000 + 1 = 1001. The first three codes use offsets 1 to 3. Offset 4 is used
        /// by no constant in this class, so the instruction codes start at LOD with 1005.
        /// </summary>
        public const int DrawLine = CursorHead + 1;
        public const int EraseLine = CursorHead + 2;
        public const int TextObject = CursorHead + 3;
        public const int LOD = CursorHead + 5;
        public const int LODN = CursorHead + 6;
        public const int OUT = CursorHead + 7;
        public const int OUTN = CursorHead + 8;
        public const int SET = CursorHead + 9;
        public const int RST = CursorHead + 10;
        public const int SFR = CursorHead + 11;
        public const int SFRN = CursorHead + 12;
        public const int TML = CursorHead + 13;
        public const int TIM = CursorHead + 14;
        public const int TMH = CursorHead + 15;
        public const int TMS = CursorHead + 16;
        /// <summary>
        /// These four take offsets 278 to 281, far from TML to TMS at 13 to 16. For example, TMLO =
        /// 1000 + 278 = 1278. Declaration order here does not follow numeric order, so check a new
        /// offset against every entry in the class, not just its neighbours.
        /// </summary>
        public const int TMLO = CursorHead + 278;
        public const int TIMO = CursorHead + 279;
        public const int TMHO = CursorHead + 280;
        public const int TMSO = CursorHead + 281;
        public const int CNT = CursorHead + 17;
        public const int CDP = CursorHead + 18;
        public const int CUD = CursorHead + 19;
        /// <summary>
        /// These take offsets 282 to 284, right after the timer variants that end at 281, even
        /// though CNT to CUD sit at 17 to 19.
        /// </summary>
        public const int CNTD = CursorHead + 282;
        public const int CDPD = CursorHead + 283;
        public const int CUDD = CursorHead + 284;
        public const int CC_E = CursorHead + 20;
        public const int CC_G = CursorHead + 21;
        public const int DC_E = CursorHead + 22;
        public const int DC_G = CursorHead + 23;
        public const int TC_E = CursorHead + 24;
        public const int TC_G = CursorHead + 25;
        public const int SOT = CursorHead + 26;
        public const int SOTU = CursorHead + 27;
        public const int SOTD = CursorHead + 28;
        public const int MCS = CursorHead + 29;
        public const int MCR = CursorHead + 30;
        public const int JMP = CursorHead + 31;
        public const int JEND = CursorHead + 32;
        public const int END = CursorHead + 33;
        /// <summary>
        /// After WMOV at 37 the list jumps to NOP at 157. The only codes between 38 and 156 are
        /// declared further down: TCCST at 97, NDSRC at 120, the FC5A group at 123 to 125 and
        /// KeyMatrix at 129.
        /// </summary>
        public const int WMOV = CursorHead + 37;
        public const int NOP = CursorHead + 157;
        public const int MOV = CursorHead + 169;
        public const int MOVN = CursorHead + 170;
        public const int IMOV = CursorHead + 171;
        public const int IMOVN = CursorHead + 172;
        public const int BMOV = CursorHead + 173;
        public const int NSET = CursorHead + 174;
        public const int NRS = CursorHead + 175;
        public const int IBMV = CursorHead + 176;
        public const int IBMVN = CursorHead + 177;
        public const int CMP_E = CursorHead + 178;
        public const int CMP_NE = CursorHead + 179;
        public const int CMP_L = CursorHead + 180;
        public const int CMP_G = CursorHead + 181;
        public const int CMP_LE = CursorHead + 182;
        public const int CMP_GE = CursorHead + 183;
        /// <summary>
        /// Offset 184 is skipped between CMP_GE at 183 and ICMP_GE at 185.
        /// </summary>
        public const int ICMP_GE = CursorHead + 185;
        public const int ADD = CursorHead + 186;
        public const int SUB = CursorHead + 187;
        public const int MUL = CursorHead + 188;
        public const int DIV = CursorHead + 189;
        public const int INC = CursorHead + 190;
        public const int DEC = CursorHead + 191;
        public const int ROOT = CursorHead + 192;
        public const int SUM = CursorHead + 193;
        public const int CDISP = CursorHead + 194;
        public const int ANDW = CursorHead + 195;
        public const int ORW = CursorHead + 196;
        public const int XORW = CursorHead + 197;
        public const int NEG = CursorHead + 198;
        /// <summary>
        /// RNDM uses 291 although it sits next to NEG at 198. Offsets 199 and 200 belong to BCNT
        /// and ALT, which are declared a few lines below.
        /// </summary>
        public const int RNDM = CursorHead + 291;
        public const int SFTL = CursorHead + 201;
        public const int SFTR = CursorHead + 202;
        public const int ROTL = CursorHead + 203;
        public const int ROTR = CursorHead + 204;
        public const int ROTLC = CursorHead + 205;
        public const int ROTRC = CursorHead + 206;
        public const int BCDLS = CursorHead + 207;
        public const int WSFT = CursorHead + 208;
        public const int HTOB = CursorHead + 209;
        public const int BTOH = CursorHead + 210;
        public const int HTOA = CursorHead + 211;
        public const int ATOH = CursorHead + 212;
        public const int BTOA = CursorHead + 213;
        public const int ATOB = CursorHead + 214;
        public const int DTDV = CursorHead + 215;
        public const int DTCB = CursorHead + 216;
        public const int ENCO = CursorHead + 217;
        public const int DECO = CursorHead + 218;
        /// <summary>
        /// BCNT and ALT fill offsets 199 and 200, the gap left between NEG at 198 and SFTL at 201.
        /// </summary>
        public const int BCNT = CursorHead + 199;
        public const int ALT = CursorHead + 200;
        /// <summary>
        /// CVDT uses 253, between STPA at 252 and RAD at 254. XCHG then continues the run at 219.
        /// Offset 220 is used by no constant here, so WKTBL starts at 221.
        /// </summary>
        public const int CVDT = CursorHead + 253; 
        public const int XCHG = CursorHead + 219;
        public const int WKTBL = CursorHead + 221;
        public const int WKTIM = CursorHead + 222;
        public const int WKCMP = CursorHead + 223;
        public const int TXD = CursorHead + 224;
        public const int RXD = CursorHead + 225;
        public const int DISP = CursorHead + 226;
        public const int DGRD = CursorHead + 227;
        public const int LJMP = CursorHead + 228;
        public const int LCAL = CursorHead + 229;
        public const int DJNZ = CursorHead + 230;
        public const int LABEL = CursorHead + 231;
        /// <summary>
        /// EI and DI hold 234 and 235 but are declared before LRET at 232 and IOREF at 233.
        /// </summary>
        public const int EI = CursorHead + 234;
        public const int DI = CursorHead + 235;
        public const int LRET = CursorHead + 232;
        public const int IOREF = CursorHead + 233;
        /// <summary>
        /// These three are grouped by name, not by value: 250, 275 and 276 (1250, 1275 and 1276).
        /// </summary>
        public const int HSCRF = CursorHead + 250;
        public const int FRQRF = CursorHead + 275;
        public const int COMRF = CursorHead + 276;
        public const int XYFS = CursorHead + 236;
        public const int CVXTY = CursorHead + 237;
        public const int CVYTX = CursorHead + 238;
        public const int PID = CursorHead + 239;
        public const int AVRG = CursorHead + 240;
        public const int PULS = CursorHead + 241;
        public const int PWM = CursorHead + 242;
        public const int RAMP = CursorHead + 243;
        public const int ZRN = CursorHead + 244;
        public const int DTIM = CursorHead + 245;
        public const int DTMH = CursorHead + 246;
        public const int DTMS = CursorHead + 247;
        public const int DTML = CursorHead + 248;
        public const int TTIM = CursorHead + 249;
        public const int RUNA = CursorHead + 251;
        public const int STPA = CursorHead + 252;
        public const int RAD = CursorHead + 254;
        public const int DEG = CursorHead + 255;
        public const int SIN = CursorHead + 256;
        public const int COS = CursorHead + 257;
        public const int TAN = CursorHead + 258;
        public const int ASIN = CursorHead + 259;
        public const int ACOS = CursorHead + 260;
        public const int ATAN = CursorHead + 261;
        public const int LOG10 = CursorHead + 262;
        public const int LOGE = CursorHead + 263;
        public const int EXP = CursorHead + 264;
        public const int POW = CursorHead + 265;
        /// <summary>
        /// Offset 266 is skipped, so MACRO is 1267 and CMACRO is 1268.
        /// </summary>
        public const int MACRO = CursorHead + 267;
        public const int CMACRO = CursorHead + 268;
        public const int PWMST = CursorHead + 269;
        public const int PULSST = CursorHead + 270;
        public const int RAMPST = CursorHead + 271;
        public const int ZRNST = CursorHead + 272;
        public const int PIDST = CursorHead + 273;
        public const int ANST = CursorHead + 274;
        public const int LCEQ = CursorHead + 285;
        public const int LCNE = CursorHead + 286;
        public const int LCGT = CursorHead + 287;
        public const int LCLT = CursorHead + 288;
        public const int LCGE = CursorHead + 289;
        public const int LCLE = CursorHead + 290;
        public const int TADD = CursorHead + 292;
        public const int TSUB = CursorHead + 293;
        public const int HOUR = CursorHead + 294;
        /// <summary>
        /// HTOS is declared before STOH, but its offset 296 is higher than STOH's 295.
        /// </summary>
        public const int HTOS = CursorHead + 296;
        public const int STOH = CursorHead + 295;
        public const int FC5AFIFOF = CursorHead + 123;
        public const int FC5AFIEX = CursorHead + 124;
		public const int FC5AFOEX = CursorHead + 125;
        public const int NDSRC = CursorHead + 120;
        public const int SWAP = CursorHead + 277;
        /// <summary>
        /// TCCST at 97 falls in the range between WMOV and NOP, not near the codes around it in
        /// this list.
        /// </summary>
        public const int TCCST = CursorHead + 97;

        /// <summary>
        /// KeyMatrix is 1129, next to the FC5A codes at 1123 to 1125. Offsets 126 to 128 are unused
        /// here.
        /// </summary>
        public const int KeyMatrix = CursorHead + 129;

        public const int PING = CursorHead + 297;
        public const int EMAIL = CursorHead + 298;
        public const int ETXD = CursorHead + 299;
        public const int ERXD = CursorHead + 300;
        /// <summary>
        /// This is the only code not derived from CursorHead. Changing CursorHead would shift every
        /// other code but leave this one at 32000, which is far above the highest derived code,
        /// 1403.
        /// </summary>
        public const int VariableDataRegister = 32000;
        /// <summary>
        /// DLOG at 302 and TRACE at 303 are declared around SCRPT, which holds 301. So the run 297
        /// to 307 is complete, only out of order.
        /// </summary>
        public const int DLOG = CursorHead + 302;

        public const int TRACE = CursorHead + 303;
        public const int SCRPT = CursorHead + 301;

        public const int YEARLY = CursorHead + 304;
        public const int WEEKLYTIMER = CursorHead + 305;
        public const int ARAMP = CursorHead + 306;
        public const int MSG = CursorHead+307;
        /// <summary>
        /// PIDTOUCH is 1000 + 403 = 1403. It leaves offsets 308 to 402 unused, after MSG at 307.
        /// </summary>
        public const int PIDTOUCH = CursorHead + 403;
        #endregion
    }
}
