/*
 * Holds the shared numbers and strings of a ladder-program editor. CoilTypes holds integer
 * instruction codes; Constant holds device counts, value ranges, file and folder names, menu keys,
 * encodings and display strings; the small classes at the end hold column widths, data-type labels
 * and message-instruction text. Almost every member is a compile-time const, and C# copies const
 * values into each assembly that uses them, so a changed value takes effect only after those
 * assemblies are rebuilt. ZeroTo50000, ZeroTo4095, FT1JReplaceDeviceList and
 * GetSpecialCharacterCodeList are instead read at run time, and the static fields can be
 * reassigned or filled by any caller.
 */
using System;

namespace WindLDR.Globals.Constants
{
	/// <summary>
	/// Instruction Constant
	/// </summary>
	public class CoilTypes
	{
		/// <summary>
		/// Instruction codes are plain ints rather than an enum, so they can be stored in and
		/// compared with any int field. They are grouped by feature, not by value: later codes such
		/// as 1261, 1272 and 1348 sit among the 1050s–1110s. A new code must take a value no other
		/// constant in this class uses, or two instructions would become indistinguishable.
		/// </summary>
		public const int Blank = 1000; // PLC
		public const int VerticalLine = 1035; //PLC
		/// <summary>
		/// The power rails and some other codes lack the trailing marker the neighbouring lines
		/// carry; the marker is only a comment and changes nothing the compiler sees.
		/// </summary>
		public const int LeftPowerRail = 1036;
		public const int RightPowerRail = 1037;
		public const int HorizontalLine = 1016; //PLC
		public const int ContinuationLinePrev = 1017; //PLC
		public const int ContinuationLineNext = 1018; //PLC
		public const int NormallyOpen = 1001; //PLC
		public const int NormallyClosed = 1002; //PLC
		public const int Out = 1003; //PLC
		public const int OutN = 1004; //PLC
		public const int MasterControlSet = 1005; //PLC
		public const int MasterControlReset = 1006; //PLC
		public const int Set = 1007; //PLC
		public const int Reset = 1008; //PLC
		public const int Jump = 1009; //PLC
		public const int JumpEnd = 1010; //PLC
		public const int SotUp = 1012; //PLC
		public const int SotDown = 1013; //PLC
		public const int End = 1014; //PLC

		/// <summary>
		/// Timer codes run 1019–1022 in the order 100 ms, 10 ms, 1 ms, 1 s, which is not the order
		/// of their durations.
		/// </summary>
		public const int Timer100Msec = 1019; //PLC
		public const int Timer10Msec = 1020; //PLC
		public const int Timer1Msec = 1021; //PLC
		public const int Timer1Sec = 1022; //PLC
		public const int CounterAdding = 1023; //PLC
		public const int ShiftRegisterForward = 1024; //PLC
		public const int ShiftRegisterReverse = 1025; //PLC
		public const int CounterEqual = 1026; //PLC
		public const int CounterGreaterThan = 1027; //PLC
		public const int CounterDualPulse = 1033; //PLC
		public const int CounterUpDown = 1034; //PLC
		public const int Load = 1038; //PLC
		public const int LoadNot = 1039; //PLC
		public const int And = 1040; //PLC
		public const int AndNot = 1041; //PLC
		public const int Or = 1042; //PLC
		public const int OrNot = 1043; //PLC
		public const int AndLoad = 1044; //PLC
		public const int OrLoad = 1045; //PLC
		public const int BitPush = 1046; //PLC
		public const int BitRead = 1047; //PLC
		public const int BitPop = 1048; //PLC
		public const int Error = 1049;
		/// <summary>
		/// Macro (1050) and MACRO (1463) differ only in letter case. C# treats them as two separate
		/// members, so pick the one whose value is wanted.
		/// </summary>
		public const int Macro = 1050;
		public const int CommMacro = 1261; //PLC
		public const int Nop = 1051;
		public const int Move = 1052; //PLC
		public const int MoveNot = 1053; //PLC
		public const int MoveIndirect = 1054; //PLC
		public const int MoveIndirectNot = 1055; //PLC
		public const int CompareEqual = 1056; //PLC
		public const int CompareEqualNot = 1057; //PLC
		public const int CompareLessThan = 1058; //PLC
		public const int CompareGreaterThan = 1059; //PLC
		public const int CompareLessThanOrEqual = 1060; //PLC
		public const int CompareGreaterThanOrEqual = 1061; //PLC
		public const int Add = 1062; //PLC
		public const int Subtract = 1063; //PLC
		public const int Multiply = 1064; //PLC
		public const int Divide = 1065; //PLC
		public const int AndWord = 1066; //PLC
		public const int OrWord = 1067; //PLC
		public const int XorWord = 1068; //PLC
		public const int ShiftLeft = 1069; //PLC
		public const int ShiftRight = 1070; //PLC
		public const int RotateLeft = 1071; //PLC
		public const int RotateRight = 1072; //PLC
		public const int WSFT = 1272; //PLC
		public const int Display = 1078; //PLC
		public const int DigitalRead = 1079;
		public const int PulseOutput = 1268; //PLC
		public const int PulseWidthModulation = 1269; //PLC
		public const int ZRN = 1287; //PLC
		public const int Ramp = 1270; //PLC
		public const int TXD = 1090;
		public const int RXD = 1091;
		public const int DataRegisterEqual = 1092; //PLC
		public const int DataRegisterGreaterThan = 1093; //PLC
		public const int TimerEqual = 1094; //PLC
		public const int TimerGreaterThan = 1095; //PLC
		public const int BlockMove = 1096; //PLC
		public const int NDataSet = 1097; //PLC
		public const int NDataRepeatSet = 1098; //PLC
		public const int IndirectBitMove = 1099; //PLC
		/// <summary>
		/// The _MS variants have codes of their own (1273, 1274), separate from the base codes 1099
		/// and 1100, so code that handles one form does not handle the other.
		/// </summary>
		public const int IndirectBitMove_MS = 1273;
		public const int IndirectBitMoveNot = 1100; //PLC
		public const int IndirectBitMoveNot_MS = 1274;
		public const int Exchange = 1101; //PLC
		public const int IntervalCompare = 1102; 
		public const int Increment = 1103; //PLC
		public const int Decrement = 1104; //PLC
		public const int Root = 1105; //PLC
		public const int Sum = 1106; //PLC
		/// <summary>
		/// Fc5aSum (1348) is a separate code from Sum (1106), and the same holds for the FC5A
		/// compare and FIFO codes 1334–1342 beside the older 1056–1061 and 1194–1196.
		/// </summary>
		public const int Fc5aSum = 1348;
		public const int Negate = 1107; //PLC
		public const int RotateLeftWithCarry = 1108; //PLC
		public const int RotateRightWithCarry = 1109; //PLC
		public const int BcdLeftShift = 1110; //PLC
		public const int HexToBcd = 1111; //PLC
		public const int BcdToHex = 1112; //PLC
		public const int HexToAscii = 1113; //PLC
		public const int AsciiToHex = 1114; //PLC
		public const int BcdToAscii = 1115; //PLC
		public const int AsciiToBcd = 1116;
		public const int DataDivide = 1117;
		public const int DataCombine = 1118;
		public const int WeekCompare = 1119; //PLC
		public const int FIFOF = 1194; //PLC
		public const int FIEX = 1195; //PLC
		public const int FOEX = 1196; //PLC
		public const int WeekTable = 1120; //PLC
		public const int WeekTimer = 1267; //PLC
		public const int CharacterDisplay = 1121; //PLC
		public const int RNDM = 1343; //PLC
		public const int LabelJump = 1129; //PLC
		public const int LabelCall = 1130; //PLC
		public const int Label = 1132; //PLC
		public const int LabelReturn = 1133; //PLC
		public const int DJNZ = 1131; //PLC
		public const int IOREF = 1271;
		public const int EI = 1283; //PLC
		public const int DI = 1284; //PLC
		public const int HSCRF = 1309;
		public const int FRQRF = 1314;
		public const int COMRF = 1315;//PLC
		public const int XYFS = 1134;//PLC
		public const int CVXTY = 1135;//PLC
		public const int CVYTX = 1136;//PLC
		public const int Average = 1137;//PLC
		public const int PID = 1260;//PLC
		public const int RUNA = 1288;//PLC
		public const int STPA = 1289;//PLC
		public const int ANST = 1290;//PLC
		public const int PWMST = 1291;//PLC
		public const int PULSST = 1292;//PLC
		public const int RAMPST = 1293;//PLC
		public const int ZRNST = 1294;//PLC
		public const int PIDST = 1295;//PLC
		public const int ENCO = 1275;//PLC
		public const int DECO = 1276;//PLC
		public const int BCNT = 1277;//PLC
		public const int ALT = 1278;//PLC
		public const int CVDT = 1296; //PLC
		public const int DTIM = 1279;//PLC
		public const int DTMH = 1280;//PLC
		public const int DTMS = 1281;//PLC
		public const int DTML = 1282;//PLC
		public const int TTIM = 1285;//PLC
		public const int BCDLSMS = 1286;//PLC
		public const int RAD = 1297;//PLC
		public const int DEG = 1298;//PLC
		public const int SIN = 1299;//PLC
		public const int COS = 1300;//PLC
		public const int TAN = 1301;//PLC
		public const int ASIN = 1302;//PLC
		public const int ACOS = 1303;//PLC
		public const int ATAN = 1304;//PLC
		public const int Log10 = 1305;//PLC
		public const int EXP = 1306;//PLC
		public const int LogE = 1307;//PLC
		public const int POW = 1308;//PLC
		public const int DRBIT = 1311;//PLC
		public const int ModBusMaster = 1316;//PLC
		public const int Timer1SecOffDelay = 1320;
		public const int Timer100MSecOffDelay = 1321;
		public const int Timer10MSecOffDelay = 1322;
		public const int Timer1MSecOffDelay = 1323;
		public const int CounterAddingDoubleWord = 1324;
		public const int CounterDualPulseDoubleWord = 1325;
		public const int CounterUpDownDoubleWord = 1326;
		public const int Swap = 1319;
		public const int TCCST = 1333;
		public const int PIDEx = 1310;
		public const int FC5ASFTL = 1312; //PLC
		public const int FC5ASFTR = 1313; //PLC
		public const int FC5ACompareEqual = 1334;
		public const int FC5ACompareEqualNot = 1335;
		public const int FC5ACompareLessThan = 1336;
		public const int FC5ACompareGreaterThan = 1337;
		public const int FC5ACompareLessThanOrEqual = 1338;
		public const int FC5ACompareGreaterThanOrEqual = 1339;
		public const int FC5AFirstInFirstOutFormat = 1340;
		public const int FC5AFirstInExecution = 1341;
		public const int FC5AFirstOutExecution = 1342;
		public const int NDataSearch = 1344;//PLC

		/// <summary>
		/// IDS_RUNGPROMPT is the only string in this otherwise all-int class; it is a text label,
		/// not an instruction code.
		/// </summary>
		public const string IDS_RUNGPROMPT = "Rung";
		public const int Bookmark = 1318;

		/// <summary>
		/// The six load-compare codes form one contiguous block, 1327–1332, so range checks over
		/// them are possible, but the order inside the block (equal, not equal, greater, less, ≥,
		/// ≤) differs from the Compare block at 1056–1061.
		/// </summary>
		public const int LoadCompareEqual = 1327;
		public const int LoadCompareNotEqual = 1328;
		public const int LoadCompareGreaterThan = 1329;
		public const int LoadCompareLessThan = 1330;
		public const int LoadCompareGreaterThanOrEqual = 1331;
		public const int LoadCompareLessThanOrEqual = 1332;
		public const int KeyMatrix = 1229;

		public const int Hour = 1347;
		public const int TADD = 1345;
		public const int TSUB = 1346;
		public const int HTOS = 1349;
		public const int STOH = 1350;

		public const int PING = 1351;
		public const int EMAIL = 1352;
		public const int REMOTE_HOSTS = 1353;
		public const int ETXD = 1355;
		public const int ERXD = 1356;
		public const int EMAIL_CONTENTS = 1354;

		public const int TEMPERATURE_MODULE = 1357;

		public const int DLOG = 1359;
		public const int TRACE = 1360;
		public const int SCRPT = 1358;

		public const int YearlyTimer = 1361;
		public const int WeeklyTimer = 1362;

		public const int ARAMP = 1363;

		public const int TEXT_TABLE = 1364;
		public const int CIRCUIT_TABLE = 1365;
		public const int MSG = 1366;

		public const int SCRIPT_TABLE = 1367;
		public const int ConditionalZoneJump = 1368;
		public const int LcsSubProgramCall = 1369;

		/// <summary>
		/// PIDTouch through RESET_PULSE jump to the 1459 range, well above the 1369 of
		/// LcsSubProgramCall, and leave 1464–1468 unassigned.
		/// </summary>
		public const int PIDTouch = 1459;
		public const int PIDA = 1460;
		public const int PIDD = 1461;
		public const int MUX = 1462;
		public const int MACRO = 1463; //user-defined macro call
		public const int ALTNOT = 1469;
		public const int RESET_ALLSET = 1470;
		public const int RESET_ALLRESET = 1471;
		public const int SET_PULSE = 1472;
		public const int RESET_PULSE = 1473;
	}

	public class Constant
	{
		/// <summary>
		/// Two extended data-register ranges: 2000–7999 and 10000–49999. Both fit in UInt16, which
		/// reaches 65535.
		/// </summary>
		public const UInt16 ExDrMin = 2000;
		public const UInt16 ExDrMax = 7999;
		public const UInt16 Ex40000DrMin = 10000;
		public const UInt16 Ex40000DrMax = 49999;
		/// <summary>
		/// Device counts per area. NumDR 50000 is one more than Ex40000DrMax, which fits data
		/// registers numbered 0–49999.
		/// </summary>
		public const Int32 NumInput = 640;
		public const Int32 NumOutput = 640;
		public const Int32 NumIR = 3000;
		public const Int32 NumSpecialIR = 1000;
		public const Int32 NumSFR = 300;
		public const Int32 NumTIM = 300;
		public const Int32 NumCnt = 300;
		public const Int32 NumLink = 1500;
		public const Int32 NumDR = 50000;
		/// <summary>
		/// TimCnt holds the same 300 as NumTIM and NumCnt. They are separate constants, so changing
		/// one leaves the others at 300.
		/// </summary>
		public const Int32 TimCnt = 300;
		/// <summary>
		/// BCC is a one-character string, and Bcc below is the same symbol as a char. A char
		/// comparison needs the char form, and a string method such as Contains or StartsWith needs
		/// the string form.
		/// </summary>
		public const string BCC = "[";
		public const char Character = '"';
		public const char HexaDecimal = '\'';
		public const char Indirect = '<';
		public const char Skip = '#';
		/// <summary>
		/// The first alternative accepts an optional "+", then an optional "-", spaces, at least
		/// one digit, then any mix of digits, commas and spaces; the second accepts an empty or
		/// all-space string. For example "1,000", "-12" and "12 34" match, while "1.5" fails
		/// because "." is in neither character class.
		/// </summary>
		public const string RegexNumberPattern = @"(^(\+?\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)";
		/// <summary>
		/// Unanchored, so a match anywhere counts. It matches any of / \ : * ? " &lt; &gt; | # { }
		/// % &amp; ~ (the doubled quote in the verbatim string is one quote), a run of two or more
		/// dots, a trailing dot or a leading dot. For example "a..b" matches through \.{2,}, ".cfg"
		/// through ^\., and "data" does not match.
		/// </summary>
		public const string RegexFolderNamePattern = @"[/\\:*?""<>|#{}%&~]|\.{2,}|\.$|^\.";

		//Brick Types
		public const Byte fc4a_BrickType_10 = 16;
		/// <summary>
		/// Each _RUNA brick or book code is its base code plus 8: 18→26, 19→27, 20→28, 22→30. Codes
		/// 21, 23–25 and 29 are not assigned here.
		/// </summary>
		public const Byte fc4a_BrickType_16 = 17;
		public const Byte fc4a_BrickType_20 = 18;
		public const Byte fc4a_BookType_24 = 19;
		public const Byte fc4a_BookType_40 = 20;
		public const Byte fc4a_BookType_20R = 22;
		public const Byte fc4a_BrickType_20_RUNA = 26;
		public const Byte fc4a_BookType_24_RUNA = 27;
		public const Byte fc4a_BookType_40_RUNA = 28;
		public const Byte fc4a_BookType_20R_RUNA = 30;

		//FC5A
		public const Byte Fc5a_Brick_10 = 8;
		/// <summary>
		/// Declared out of numeric order: the values are 8, 9, 11, 14, 12, 10, and 13 is unused.
		/// </summary>
		public const Byte Fc5a_Brick_16 = 9;
		public const Byte Fc5a_Brick_24 = 11;
		public const Byte fc5a_book_16 = 14;
		public const Byte fc5a_book_32 = 12;
		public const Byte fc5a_book_12 = 10;

		/// <summary>
		/// Ranges of the data types as 16- or 32-bit values. word is unsigned 16-bit (0 to 2^16−1),
		/// integer is signed 16-bit, "double" is unsigned 32-bit (0 to 2^32−1 = 4294967295) and
		/// "long" is signed 32-bit. The names do not refer to the C# types; the last four are
		/// declared long because 4294967295 exceeds Int32.MaxValue.
		/// </summary>
		public const Int32 wordMin = 0;
		public const Int32 wordMax = 65535;
		public const Int32 integerMin = -32768;
		public const Int32 integerMax = 32767;
		public const long doubleMin = 0;
		public const long doubleMax = 4294967295;
		public const long longMin = -2147483648;
		public const long longMax = 2147483647;

		/// <summary>
		/// Single-precision values are checked against two intervals, one negative and one
		/// positive, each bounded by the normal float range rounded to seven significant digits.
		/// They are stored as double so that a parsed double can be compared against them before
		/// any narrowing.
		/// </summary>
		public const double floatMin1 = -3.402823E+38;
		//Maximum value: -1.175495E-38; HEX: FF7FFFFF
		public const double floatMax1 = -1.175495E-38;
		//Minimum value: 1.175495E-38; HEX: 00800000
		public const double floatMin2 = 1.175495E-38;
		//Maximum value: 3.402823E+38; HEX: 7F7FFFFF
		public const double floatMax2 = 3.402823E+38;


		//Hex constants
		public const UInt32 FValNegInfinite = 0xFF800000; // Float32 -Infinity   (FF,80,00,00)
		/// <summary>
		/// Raw IEEE 754 single-precision bit patterns, kept as UInt32 so they can be compared
		/// directly with the 32-bit word read from two registers without converting to float. Any
		/// pattern whose exponent bits are all ones and whose mantissa is non-zero is also a NaN,
		/// so these two NaN patterns are not the only NaN encodings.
		/// </summary>
		public const UInt32 FValPosInfinite = 0x7F800000; // Float32 +Infinity   (7F,80,00,00)
		public const UInt32 FValNegZero = 0x80000000; // Float32  -0      (80,00,00,00)
		public const UInt32 FValPosZero = 0x00000000; // Float32  +0      (00,00,00,00)
		public const UInt32 FValNegNAN = 0xFFFFFFFF; // Float32 -NaN     (FF,FF,FF,FF)
		public const UInt32 FValPosNAN = 0x7FFFFFFF; // Float32 +NaN    (7F,FF,FF,FF)

        public const UInt16 ScanMax = 1000; // ScanMax
		/// <summary>
		/// 255 is the largest value of one byte, which is also Byte.MaxValue.
		/// </summary>
		public const Int32 UCharMax = 255; // 0x0000_0000 ~ 0x0000_00FF
		/// <summary>
		/// DefaultNumberOfColumns, 10, lies inside the allowed 9–20 column range.
		/// </summary>
		public const int MinimumNumberOfColumns = 9;
        public const int MaximumNumberOfColumns = 20;
        public const int DefaultNumberOfColumns = 10;
		/// <summary>
		/// Ten regular bookmarks, each with a comment of up to 20 characters. The temporary set
		/// begins at 10, the same number as the regular count, and is limited to 256.
		/// </summary>
		public const Int32 NumberOfBookmarks = 10;
		public const Int32 MaximumBookmarkCommentLength = 20;
		public const Int32 TempBookmarkStart = 10;
		public const Int32 TempMaxBookmark = 256;
        public const int MaxDisplayLength =250;

		public const Int32 MaxCOMPorts = 256;
		public const int openNetMaximumPasswordLength = 16;
		/// <summary>
		/// The two password limits differ, 16 and 8 characters, so a length check must pick the
		/// limit of the target in use.
		/// </summary>
		public const int microSmartMaximumPasswordlength = 8;
		public const Int32 MaximumFirmwareVersionSupported = 4;
        public const Int32 MAX_OPERAND_BACKUPS = 15;

        /// <summary>
        /// The watchdog range covers every non-zero ushort value, 1 to 65535.
        /// </summary>
        public const ushort MIN_WATCHDOG_TIME_SEC = 1;
        public const ushort MAX_WATCHDOG_TIME_SEC = 65535;

		//configuration directories
		public const string TalviniaFolderName = "Talvinia";
		/// <summary>
		/// Folder and file names used to build configuration paths.
		/// </summary>
		public const string SymbolFactory = "SymbolFactory";
		public const string Symbols = "Symbols";
		public const string SFBrowserConfigFileName = "SFBrowser.config";
		public const string SFExtnConfigFileName = "SFBrowserExtn.config";
		public const string SFLicenseFileName = "sti237501.lfx";

		public const string IPAddressINIFileName = "IP_Address.ini";

		public const string WindLDRIniFileName = "WINDLDR.ini";
		public const string NV4PreferencesIniFileName = "NV4PREFERENCES.ini";
		public const string SimulatorPreferencesIniFileName = "SIMULATORPREFERENCES.ini";
		/// <summary>
		/// The two path fragments end with a backslash so that a file name can be appended by plain
		/// concatenation. For example, CONFIG_PATH + Fc5aSystemUpdateINIFileName gives
		/// ConfigurationData\Fc5a.ini.
		/// </summary>
		public const string CONFIG_PATH = @"ConfigurationData\";
		public const string PRODUCTSERIES_CONFIG_PATH = @"ProductSeries\";
		public const string WindLDRFloderName = "WindLDR.NET";
		public const string WindLDRTouchFloderName = "WindLDR.TOUCH";
		public const string WindLDR_V7_FloderName = "WindLDR.NET.V703";
		public const string WindOINVFloderName = "WindOINV.NET"; //Text "WindOINV.NET" used for detecting the current installed software. Do not translate.
		public const string WindLDR5_FloderName = "WindLDR";
		public const string DebugIniFileName = "Debug.ini";
		/// <summary>
		/// File extensions include the leading dot, so base + extension yields a full file name,
		/// and Path.ChangeExtension accepts them as given.
		/// </summary>
		public const string LadderFileExtension = ".LDR";
		public const string CodeFileExtension = ".COD";
		public const string SystemProgramFileExtension = ".bin";
		public const string ProjectFileExtension = ".PJW";
		public const string UploadFileName = "Upload";
		public const string LayoutFileName = "Layout.xml";
		public const string LayoutFileNameNV4 = "LayoutWNV4.xml";
        public const string Fc5aSystemUpdateINIFileName = "Fc5a.ini";

		public const string CustomHTMLOutputFile = "MPFSImg2.bin";
		public const string CustomHTMLRootFolderName = "CustomHTML";
		public const string CustomHTMLUserFolder = "user";
		public const string CustomHTMLSystemFolder = "system";

		public const string DisableRedirect = "DISABLE_REDIRECT";
		public const string SystemWebTopPage = "SYSTEM_WEB_TOP_PAGE";

		public const string TrialValidatorExe = "TrialValidator.exe";

        public const string ScriptFolderName = "Scripts";
        public const string PLCBinFolder = "PLC"; 

		//menu names
		public const string OnlineMenuNameSetValue = "setValue";
		public const string OnlineMenuNameResetValue = "resetValue";
		public const string OnlineMenuNameChangeValue = "changeValue";
		public const string OnlineMenuNameSimulation = "simulation";
		public const string OnlineMenuNameMonitor = "monitor";
		public const string OnlineMenuNameStartPLC = "startPLC";
		public const string OnlineMenuNameStopPLC = "stopPLC";
		public const string OnlineMenuNameClearError = "clearError";
		public const string OnlineMenuNameClearAllData = "clearAllData";
		public const string OnlineMenuNameConvertDownloadMonitor = "convertDownloadMonitor";
		public const string OnlineMenuNameImportToCustomMonitorDialog = "importToCustomMonitorDialog";

		public const string ContextMenuNameOnline = "online";
		public const string OnlineMenuNameForceOn = "forceOn";
		public const string OnlineMenuNameForceOff = "forceOff";
		public const string OnlineMenuNameForceRelease = "forceRelease";
		public const string ContextMenuNameDelete = "delete";
		public const string ContextMenuNameDeleteSelection = "deleteSelection";
		public const string ContextMenuNameDeleteRung = "deleteRung";
		public const string ContextMenuNameDeleteColumn = "deleteColumn";
		public const string ContextMenuNameDeleteLadderLine = "deleteLadderLine";

		public const string ContextMenuNameInsertRung = "insertRung";
		public const string ContextMenuNameInsertColumn = "insertColumn";
		public const string ContextMenuNameInsertLadderLine = "insertLadderLine";

		public const string ContextMenuNameAppendRung = "appendRung";
		public const string ContextMenuNameAppendColumn = "appendColumn";
		public const string ContextMenuNameAppendLadderLine = "appendLadderLine";

		public const string ContextMenuEditCoil = "editCoil";
		public const string ContextMenuCut = "cut";
		public const string ContextMenuCopy = "copy";
		public const string ContextMenuPaste = "paste";
		public const string ContextMenuIncrementalPaste = "incrementalPaste";
		public const string ContextMenuCrossReference = "CrossReference";
		public const string OnlineMenuNameVerifyProgram = "verifyProgram";

		public const string LineMenuNameHorizontal = "horizontal";
		public const string LineMenuNameVertical = "vertical";
		public const string MenuItemSplitRung = "splitRung";
		public const string MenuItemJoinRung = "joinRung";
		public const string MenuItemRungJump = "rungJump";
		public const string MenuItemLineJump = "lineJump";

		public const string FileMenuHistorySeparator = "fileHistorySeparator";
		public const string FileMenuHistoryItem = "fileHistoryItem";

		//Help Menu Item Names
		public const string ContextMenuHelpOnName = "Help";
		/// <summary>
		/// Constant.Divide here is the string "Divide", unrelated to the int CoilTypes.Divide
		/// (1065); the two names do not collide because they are in different classes.
		/// </summary>
		public const string Divide = "Divide";
		public const string Connect = "Connect";
		public const string Partner = "Partner";
		public const string Delete = "Delete";
		//Help Commands

		public const string FBDHelp = "Help";

		public const int addpVendorIDDigi = 0x44494749;
		/// <summary>
		/// Wireless limits: an SSID is at most 32 characters and an encryption key at most 13.
		/// </summary>
		public const int addpTimeoutInterPacketDefault = 5000; //ms
		public const int addpWirelessMaxSSIDLength = 32;
		public const int addpWirelessMaxEncryptionKeyLength = 13;

		public const int addpObmelioAddressLength = 6;
		/// <summary>
		/// Fixed buffer sizes: the OBMELIO address is 6 bytes, and strings are limited to 256.
		/// </summary>
		public const int addpMaxStringBufferLength = 256;

		//For ASI
		public const Int32 ASI_AUTOCONF_TIME_OVER = 60000;
		/// <summary>
		/// ASI_SLAVE_A/B and ASI_MASTER_1/2 each map to indexes 0 and 1. ASI_SLAVE_MAX 64 is two
		/// pages of ASI_SLAVE_PAGE 32.
		/// </summary>
		public const Int32 ASI_TIME_OVER = 6000;
		public const Int32 ASI_SLAVE_A = 0;
		public const Int32 ASI_SLAVE_B = 1;
		public const Int32 ASI_MASTER_1 = 0;
		public const Int32 ASI_MASTER_2 = 1;

		/// <summary>
		/// Time-outs for the refresh-data and auto-configuration reads; the auto-configuration
		/// values (60000, 50000) are several times the plain read values (6000, 10000).
		/// </summary>
		public const Int32 ASI_M1940_TIME_OVER = 10000;
		public const Int32 ASI_SLAVE_MAX = 64;
		public const Int32 ASI_SLAVE_PAGE = 32;
        public const Int32 READ_REFRESHDATA_TIMEOUT = 10000;
        public const Int32 READ_AUTOCONFDATA_TIMEOUT = 50000;

		/// <summary>
		/// Temporary file names wrapped in $$ or @@ markers, with the usual code and bookmark
		/// extensions.
		/// </summary>
		public const string tempDownloadedCodeFileName = "$$DL_CODE$$.COD";
		public const string tempTestWriteCodeFileName = "$$TEST_CODE$$.COD";
        public const string tempBookmarksFilename = "@@OLED@@.bmk";
        public const Int32 OnlineEditCaution001 = 1;
        public const Int32 OnlineEditCaution002 = 2;
        /// <summary>
        /// The separator is two characters long, so splitting on it needs a string separator, such
        /// as the string[] overload of Split, not a char.
        /// </summary>
        public const string WindLDR_Separator = "||";
		//For FT1A
		public const Int32 MaximumPartWriteBytes = 600;

		/// <summary>
		/// Zoom is limited to a factor between 0.25 and 2; 1 is the unscaled view.
		/// </summary>
		public const float MaximumZoomScale = 2f;
		public const float MinimumZoomScale = 0.25f;

		/// <summary>
		/// Both USB entries use the same enumerator string, so the two kinds of device are told
		/// apart only by their description strings.
		/// </summary>
		public const String HG3G_DEVICE_ENUM = "USB";
		public const String HG3G_DEVICE_DESCRIPTION = "TALVINIA USB CDC ACM.";
//For FT1A USB Plc
		public const String USB_PLC_ENUM = "USB";
		public const String USB_PLC_DESCRIPTION = "TALVINIA PLC USB Port";
		/// <summary>
		/// Counts of floating server (8) and client (3) connections.
		/// </summary>
		public const int FloatingServerConnections = 8;
		public const int FloatingClientConnections = 3;

		public const int FT1ABaseAddressOfEtxdErxd = 38;

		//For CSV
		public const string FC5A_DE = "Fc5aSeries_DE.csv";
		public const string FC5A_SP = "Fc5aSeries_SP.csv";
		public const string FC5A_EN = "Fc5aSeries_EN.csv";
		public const string FC5A_JP = "Fc5aSeries_JP.csv";
		public const string FC5A_CH = "Fc5aSeries_CH.csv";

		public const string FC4A_EN = "Fc4aSeries_EN.csv";
		public const string FC4A_SP = "Fc4aSeries_SP.csv";
		public const string FC4A_DE = "Fc4aSeries_DE.csv";
		public const string FC4A_JP = "Fc4aSeries_JP.csv";
		public const string FC4A_CH = "Fc4aSeries_CH.csv";

		public const string OpenNetCSV_JP = "OpenNet_jp.csv";
		public const string OpenNetCSV_EN = "OpenNet_en.csv";

		public const string FT1A_DE = "FT1ASeries_DE.csv";
		public const string FT1A_SP = "FT1ASeries_SP.csv";
		public const string FT1A_EN = "FT1ASeries_EN.csv";
		public const string FT1A_JP = "FT1ASeries_JP.csv";
		public const string FT1A_CH = "FT1ASeries_CH.csv";

		public const string FT1ATouch_EN = "FT1ATouch_EN.csv";
		public const string FT1ATouch_JP = "FT1ATouch_JP.csv";
		public const string FT1ATouch_CH = "FT1ATouch_CH.csv";

		/// <summary>
		/// HexDecimal and Bcc are char versions of HexaDecimal and BCC above; EOS is the NUL char,
		/// used as an end-of-string marker in character buffers.
		/// </summary>
		public const Char HexDecimal = '\'';
		public const Char Bcc = '[';
		public const Char Variable = '(';
		public const char EOS = '\0';
		public const Int32 maximumNoOfBytes = 200;

		/// <summary>
		/// Example: a stored STI value of 10003 gives a coefficient type of 3 once the 10000 offset
		/// is subtracted.
		/// </summary>
		public const int OffsetForPIDSTIStartCoefOfPBand = 10000; //For PID, PIDST coefficient of p band type is stored in STI. (offset +10,000)

		public const int NUM_MIN_MODULE_NUM = 1;
		/// <summary>
		/// Expansion-module limits: 4 for brick types and 7 for book types, counted from
		/// NUM_MIN_MODULE_NUM 1; maxModules equals the book limit.
		/// </summary>
		public const int NUM_EX_MODULE_BRICK = 4;
		public const int NUM_EX_MODULE_BOOK = 7;

		/// <summary>
		/// Data addresses run from 0 to 127 and data sizes from 1 to 127, so a size of zero is
		/// outside the range.
		/// </summary>
		public const int NUM_MIN_DATA_ADDRESS = 0;
		public const int NUM_MAX_DATA_ADDRESS = 127;
		public const int NUM_MIN_DATA_SIZE = 1;
		public const int NUM_MAX_DATA_SIZE = 127;

		public const int maxModules = 7;

		public const string READ = "Read";
		public const string WRITE = "Write";

		public const string REP = "REP";

		public const string importExportDialogFilter = "*.txt|*.txt";
		public const byte MatchCase = 0x01;
		public const byte WholeWord = 0x01;

		/// <summary>
		/// Trailing spaces are part of these strings, so text appended after them starts already
		/// separated.
		/// </summary>
		public const string DRegister = "Data Register  ";
		public const string PulseOutput = "Pulse Output  ";
		public const string Parameter = "Parameter ";

		public const string YES = "Yes";
		public const string NO = "No";
		public const string DATE = "Date";
		public const string DOW = "DOW";
		public const string EOM = "EOM";
		public const string OnDuration = "On Duration";

		/// <summary>
		/// Schedule selections are numbered from 1, which leaves 0 free.
		/// </summary>
		public const int DateSelected = 1;
		public const int DayOfWeekSelected = 2;
		public const int EndOfMonthSelected = 3;

		/// <summary>
		/// -1 is outside every valid program index, so it marks the end of the user program;
		/// MainProgramID below also uses -1.
		/// </summary>
		public const int EndOfUserProgram = -1;

		/// <summary>
		/// 16 bits per word, matching wordMax 65535 = 2^16 − 1.
		/// </summary>
		public const int NumberOfBitsInWord = 16;

		public const int RTCUpdateCycle = 500;
		public const int WDTPresetDefault = 3000;

		public const int COM_BUFFER = 40;
		public const int OpenNetPlcStatusReplyLength = 8;

		/// <summary>
		/// "INST_" is itself a prefix of "INST_GRP_", so a StartsWith("INST_") test also matches
		/// group keys; test the longer prefix first to tell the two apart.
		/// </summary>
		public const string Instruction_Resource_Constant = "INST_";
		public const string Instruction_Group_Resource_Constant = "INST_GRP_";

		/// <summary>
		/// The frame width is negative, unlike the other size constants.
		/// </summary>
		public const int SelectionFrameWidth = -6;
        public const int UpdateViewInterval = 100;
		/// <summary>
		/// These relative paths begin with a backslash so they can be appended to a directory path
		/// that has no trailing separator.
		/// </summary>
		public const string FilePathUpgradeCheckEXE = "\\UpdateCheck\\UpdateCheck.exe";
		public const string FilePathUpgradeCheckINI = "\\UpdateCheck\\UpdateCheck.ini";
		public const string ARGUMENT_CHECK = "/CHECK"; // When WindLDR is launched with the argument /CHECK ,WindLDR automatically checks & upload the new version.
		public const string ARGUMENT_WINDOI4 = "/WINDOI4"; //When WindLDR is launched with argument /WINDOI4 , it finds and deletes 1 or more .sam files at startup.
		public const string ARGUMENT_SHOWMSG = "/SHOWMSG"; // When WindLDR is launched with argument /SHOWMSG , it shows the Registering Windows Component message box on server port failure
		public const string ARGUMENT_MAINTENANCE = "/MAINTENANCE"; // When WindLDR is launched from launcher program with argument /MAINTENANCE , it shows the Maintenance Tools message box if server port is in use.
	
		public const string SPACE = " ";
	
		//notepad
		public const int TagsComments = 0;
		public const int DataRegisterComments = 1;
		public const int RungComments = 2;
		public const int CustomMonitor = 3;
		public const int FileName = 4;
		public const int Bookmark = 5;
		public const int RungCommentFormats = 6;
		public const int RemoteHostList = 7;
		public const int E_mailAddressBook = 8;
		public const int TextObject = 9;

	
		/// <summary>
		/// Windows code page numbers, as accepted by Encoding.GetEncoding(int): 932 Shift_JIS, 936
		/// GB2312, 1252 Western European.
		/// </summary>
		public const int JapaneseShift_JISEncoding = 932;
		public const int ChineseGB2312Encoding = 936;
		public const int Windows1252Encoding = 1252;
	
		//In WinTCE 06.01.00 and beyond, the column name was changed to TAG_NAME_0 in the database TagCommentExport.mdb.
		//To maintain the backward compatibility, TagComment maps with both TAG and TAG_NAME_0.
		public const string TceTagColumn = "TAG_NAME_0";
	
		//The following constants are originators for the WriteCommentToNotepad method
		public const string WlrOriginator = "WLR";
		/// <summary>
		/// Three-letter originator codes, one per source of notepad comments.
		/// </summary>
		public const string WCFOriginator = "WCF";
		public const string TCEOriginator = "TCE";
		public const string NV2Originator = "NV2";

        public const int MainProgramID = -1;
		/// <summary>
		/// Subroutine names are limited to 255 characters and passwords need at least 6.
		/// </summary>
		public const int MaximumSubroutineNameLength = 255;
		public const string DefaultSubroutineName = "Subroutine";
		
		//Minimum subroutine password length
		public const int MinimumSubroutinePasswordLength = 6;
		
		public const int ClientConnectionStartPortNumber = 8; //For Maintenance Tools.
		/// <summary>
		/// Offset 8 into the Modbus info array; the existing note restricts that series to 8
		/// modules.
		/// </summary>
		public const int OffsetOfModbuInfoArrayForFT1A = 8;   //For FT1A, only 8 modules are supported for the ModBus.

		public const string ColumnText = "Column";

		/// <summary>
		/// Encoding names of the kind passed to Encoding.GetEncoding(string). DefaultEmailIndex 0
		/// refers to the first entry of whatever list these are presented in.
		/// </summary>
		public const string EmailEncodeStringASCII = "IBM437";
		public const string EmailEncodeStringISO2022JP = "iso-2022-jp";
		public const string EmailEncodeStringGB2312 = "gb2312";
		public const string EmailEncodeStringISO88591 = "iso-8859-1";
		public const string EmailEncodeStringUTF8 = "utf-8";
		public const string DefaultFont = "Verdana";
		public const Int32 DefaultEmailIndex = 0;

        /// <summary>
        /// Log file names begin with this prefix, which ends in a tilde.
        /// </summary>
        public const string LogFileNamePrefix = "WLRLogFile~";

        public const int MaxNumCommError = 47;
        public const int MaxNumExModuleIDs = 16;


		/// <summary>
		/// Notation labels: the letter in parentheses is the same data-type letter as in
		/// DataTypeConstant (W, I, D, L, F) or B for binary.
		/// </summary>
		public const string DECW = "DEC(W)";
		public const string DECI = "DEC(I)";
		public const string DECD = "DEC(D)";
		public const string DECL = "DEC(L)";
		public const string DECF = "DEC(F)";
		public const string HEXW = "HEX(W)";
		public const string HEXD = "HEX(D)";
		public const string BINB = "BIN(B)";

		public const int numberOfInputForLogging = 4;
		/// <summary>
		/// Logging accepts 4 inputs and up to 1024 logging instructions.
		/// </summary>
		public const int LoggingInstru_MaxLimit = 1024;

		public const int maxRowLimit = 64;

		/// <summary>
		/// Raw byte values for the running and debug modes, kept as byte for direct comparison with
		/// received data.
		/// </summary>
		public const byte RunningMode = 0x31;
		public const byte DebugMode = 0x33;

		public const Int32 MAX_SIZE_OF_COMMENTBOX = 255;
		//For Maintenance Tool
		public const int EtherPortNumForMaintenance = 2101;
		public const int EtherPortNumForUserCommunicationServer = 2102;
		public const int EtherPortNumForMaintenanceOfDisplay = 2537;
		public const int FT1ATouchID = 21;

		//ModeBars
		public const string Arrange = "Arrange"; //super
		/// <summary>
		/// Mode-bar keys. Their spelling ("Allign") is part of the value, so a lookup must match it
		/// exactly.
		/// </summary>
		public const string AllignLeft = "AllignLeft"; //super
		public const string AllignRight = "AllignRight"; //super
		public const string AllignTop = "AllignTop"; //super
		public const string AllignBottom = "AllignBottom"; //super
		public const string AllignCenter = "AllignCenter"; //super
		public const string AllignMiddle = "AllignMiddle"; //super
		public const string VerticalSpacing = "VerticalSpacing"; //super
		public const string HorizontalSpacing = "HorizontalSpacing"; //super

		//ContextMenus
		public const string Terminal = "Terminal";
		/// <summary>
		/// Unlike the camelCase menu keys above, these values contain spaces and capitals.
		/// </summary>
		public const string BasicFB = "Basic FB";
		public const string AdvancedFB = "Advanced FB";
		public const string InsertText = "InsertText";
		public const string EditText = "EditText";

		public const string None = "None";

		public const string PLCType = "PLCType";
		public const string Title = "Title";
		public const string CreatedOn = "CreatedOn";
		public const string Page = "Page";

		public const string MonitorImportExportDialogFilter = "*.csv|*.csv";

        #region "Numerical Display Constants"

        /// <summary>
        /// Placeholder text when a value cannot be shown: one "?" per hex digit, so 4 for 16 bits
        /// and 8 for 32 bits. The binary forms use one "??" group per two bits: 8 groups cover 16
        /// bits and 16 groups cover 32 bits.
        /// </summary>
        public const string InvalidDataType  = "-";
        public const string InvalidNumericalNotation = "----";
        public const string InvalidValueFor16Bit  = "????";
        public const string InvalidValueFor32Bit  = "????????";
        public const string InvalidBinaryValueFor16Bit = "?? ?? ?? ?? ?? ?? ?? ??";
        public const string InvalidBinaryValueFor32Bit = "?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ??";

        #endregion
        #region EIP Related Constants

        /// <summary>
        /// An OpenFileDialog filter string: the description, then "|", then the pattern. Up to 512
        /// control devices can be used.
        /// </summary>
        public const string EIP_OPEN_FILE_FILTER = @"EDS file (*.eds) | *.eds";
        public const uint EIP_USE_CONTROL_DEVICE_MAX = 512;
        public const string EIP_DAT_FILE_NAME = "eip.dat";
        public const string EIP_FILE_EXTN = "eip";
        #endregion

		/// <summary>
		/// These are static fields, not const, so they are read at run time and any caller can
		/// reassign them for every user.
		/// </summary>
		public static string ZeroTo50000 = "0-50000";
		public static string ZeroTo4095 = "0-4095";

		/// <summary>
		/// FC4A module that an FC6A analog module stands in for in FC4A-compatible mode (byte 2 of the
		/// module settings, 0 = not compatible; the code is written in no file, 1 stands for it).
		/// </summary>
		public enum FC4ACompatibleModuleType
		{
			TwoChannel4To20MAOutputModule = 1,
		}

		/// <summary>
		/// Device pairs (FT1A device, FT1J device) that the stop and reset inputs and the custom
		/// monitor take when a project changes from FT1A to FT1J. No file of the project gives the
		/// pairs, so the list is empty and the change keeps every device.
		/// </summary>
		public static readonly System.Collections.Generic.List<Tuple<string, string>> FT1JReplaceDeviceList = new System.Collections.Generic.List<Tuple<string, string>>();
    }

	public class SpecialCharacterCode
	{
		/// <summary>
		/// Each value is 0xA0 in the high byte plus the code named in the member in the low byte;
		/// for example 0xA0A1 = 160 × 256 + 161 = 41121. The eight codes run without gaps,
		/// 41121–41128.
		/// </summary>
		public const int Code_0xA1 = 41121;
		public const int Code_0xA2 = 41122;
		public const int Code_0xA3 = 41123;
		public const int Code_0xA4 = 41124;
		public const int Code_0xA5 = 41125;
		public const int Code_0xA6 = 41126;
		public const int Code_0xA7 = 41127;
		public const int Code_0xA8 = 41128;
		/// <summary>
		/// Must equal the length of the array GetSpecialCharacterCodeList returns, which is 8.
		/// </summary>
		public const int numberOfSpecialChar = 8;

		/// <summary>
		/// Builds a new array on every call, so a caller that changes its copy does not affect
		/// other callers or the constants.
		/// </summary>
		public static int[] GetSpecialCharacterCodeList()
		{
			return new int[] {
				Code_0xA1, Code_0xA2, Code_0xA3, Code_0xA4, Code_0xA5, 
				Code_0xA6, Code_0xA7, Code_0xA8
			};
		}
	}

	public class IPAddressMgrConstant
	{
		/// <summary>
		/// Column widths of the IP address manager grid; the default-gateway column is wider and
		/// the comment column narrower than the others.
		/// </summary>
		public const Int32 ColumnWidth = 100;
		public const Int32 ColumnWidthOfDefaultGateway = 120;
		public const Int32 ColumnWidthOfComment = 80;
	}

	public class TargetIPAddressConstant
	{
		/// <summary>
		/// Column widths of the target IP address grid; the port-number and gateway columns are
		/// both 120.
		/// </summary>
		public const Int32 ColumnWidth = 100;
		public const Int32 CoulmnWidthTargetPortNumber = 120;
		public const Int32 CoulmnWidthDefaultGateway = 120;
	}

	public class TargetIPAddressSettingsConstant
	{
		/// <summary>
		/// Holds the name of an Add button click handler as a string, so a caller can identify
		/// where a call came from by comparing names.
		/// </summary>
		public const string InvokedFromAdd = "btnAdd_Click";			
	}

	public class DataTypeConstant
	{
		/// <summary>
		/// Data-type labels: the prefix gives the width and encoding, and the letter in parentheses
		/// is the short type code (W, I, D, L, B, EB, F).
		/// </summary>
		public const string BIN_16_PLUS = "UBIN16(W)";
		public const string BIN_16_PLUS_OR_MINUS = "BIN16(I)";
		public const string BIN_32_PLUS = "UBIN32(D)";
		public const string BIN_32_PLUS_OR_MINUS = "BIN32(L)";	
		public const string BCD4 = "BCD4(B)";
		public const string BCD8 = "BCD8(EB)";
		public const string FLOAT32 = "Float32(F)";
	}

	public class MSGInstructionMnemonicStrings
	{
		/// <summary>
		/// Item types of the message instruction, as display strings.
		/// </summary>
		public const string Text = "Text";
		public const string TextWithEffect = "Text with Effect";
		public const string BarGraph = "Bar Graph";
		public const string WordDevice = "Word Device";
		public const string BitDevice = "Bit Device";
		public const string CurrentDate = "Current Date";
		public const string CurrentTime = "Current Time";
		public const string ActivatedDate = "Activated Date";
		public const string ActivatedTime = "Activated Time";

		public const string Direct = "Direct";
		public const string Indirect = "Indirect";
		public const string OnText = "ON text";
		public const string OffText = "Off text";

		public const string Invert = "Invert";
		public const string Blink = "Blink";

		public const string Max = "Max";
		public const string Min = "Min";
		public const string Origin = "Origin";
		public const string Upper = "Upper";
		public const string Lower = "Lower";

		public const string Scroll = "Scroll";
		public const string Acknowledgement = "ACK";
        public const string Yes = "Yes";

		public const string Hyphen = "-";
		/// <summary>
		/// Each label begins with a space and ends with a colon, ready for a value to follow; Space
		/// is two spaces, unlike Constant.SPACE, which is one.
		/// </summary>
		public const string MaxValue = " Max:";
		public const string MinValue = " Min:";
		public const string OriginValue = " Origin:";
		public const string UpperValue = " Upper:";
		public const string LowerValue = " Lower:";
		public const string Space = "  ";
	}
}
