/*
 * Converts between the text forms and numeric codes used for PLC operands, data type symbols,
 * monitor display formats and ladder cursor and coil identifiers. All of the methods are static,
 * and none calls another method shown here; they rely only on helpers elsewhere in this partial
 * class, such as IsDigitString, IsHexString and the PLC family checks. Display text comes from
 * XMLResourceManager.Default by key, so a method that turns text back into a number matches only
 * text identical to what the manager currently returns. The cursor-to-coil map also reads the
 * shared static GlobalFunctions.PLCType, so its answer for some IDs depends on which PLC is
 * selected when it is called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Functions
{
	public partial class GlobalFunctions
	{
		/// <summary>
		/// Classifies an operand string by its first character, after three earlier tests: the
		/// empty-string check, the '?' placeholder and the numeric-constant check. The order
		/// matters because the earlier tests win. For example, "100" becomes Constant before the
		/// switch ever sees '1', and "?D10" is Unused even though it contains a register letter.
		/// </summary>
		public static EnumOperandTypes GetOperandType(string operand)
		{
			// An empty string returns Undefined here. A null operand throws a
			// NullReferenceException on the Length access, so callers must pass a string.
			if (operand.Length < 1)
			{
				return EnumOperandTypes.Undefined;
			}
			// The '?' check comes before the numeric tests, so "?" and "?12" are both Unused.
			if (operand[0] == '?')
			{
				return EnumOperandTypes.Unused;
			}
			char c = operand[0];
			// Plain digit strings and floating-point text are recognised before the prefix switch.
			// Leading digits therefore never reach the switch unless both helpers reject the
			// string. For example, "1A" falls through to the default case and becomes SpecialType.
			if (GlobalFunctions.IsDigitString(operand) || GlobalFunctions.IsFloatingPointValue(operand))
			{
				return EnumOperandTypes.Constant;
			}
			// A leading '$' marks hexadecimal. Only the characters after '$' are tested, so "$1F"
			// is a Constant when IsHexString accepts "1F". Text rejected by IsHexString returns
			// Undefined rather than falling into the switch.
			if (c == '$')
			{
				if (GlobalFunctions.IsHexString(operand.Substring(1)))
				{
					return EnumOperandTypes.Constant;
				}
				return EnumOperandTypes.Undefined;
			}
			// The switch is case-sensitive. Only the four force letters (F, G, U, J) also accept
			// lowercase, so "x10" and "m5" go to the default case rather than to InputRelay or
			// InternalRelay.
			switch (c)
			{
			case 'I':
			case 'X':
				return EnumOperandTypes.InputRelay;
			case 'Q':
			case 'Y':
				return EnumOperandTypes.OutputRelay;
			case 'M':
				return EnumOperandTypes.InternalRelay;
			case 'T':
				return EnumOperandTypes.Timer;
			case 'C':
				return EnumOperandTypes.Counter;
			case 'R':
				return EnumOperandTypes.ShiftRegister;
			case 'D':
				// The bit form needs more than three characters and a dot anywhere in the string.
				// "D100.5" (length 6) and "D1.2" (length 4) are DataRegisterBit, while "D.1"
				// (length 3) stays DataRegister.
				if (operand.Length > 3 && operand.IndexOf(".") != -1)
				{
					return EnumOperandTypes.DataRegisterBit;
				}
				return EnumOperandTypes.DataRegister;
			case 'L':
				// Link registers use the same length and dot rule as data registers. "L100.3" is a
				// LinkRegisterBit and "L100" is a LinkRegister.
				if (operand.Length > 3 && operand.IndexOf(".") != -1)
				{
					return EnumOperandTypes.LinkRegisterBit;
				}
				return EnumOperandTypes.LinkRegister;
			case 'E':
				return EnumOperandTypes.Error;
			case 'W':
				return EnumOperandTypes.CalendarClock;
			case 'F':
			case 'f':
				return EnumOperandTypes.ForceInputStatus;
			case 'G':
			case 'g':
				return EnumOperandTypes.ForceInputSetting;
			case 'U':
			case 'u':
				return EnumOperandTypes.ForceOutputStatus;
			case 'J':
			case 'j':
				return EnumOperandTypes.ForceOutputSetting;
			case 'B':
				return EnumOperandTypes.BlockRelay;
			case '@':
				return EnumOperandTypes.TemporaryDevice;
			// Every first character not listed above ends here, including lowercase relay letters
			// and digit-led strings that failed the numeric tests. So SpecialType is also the
			// catch-all result, not only a category for recognised special operands.
			default:
				return EnumOperandTypes.SpecialType;
			}
		}

		/// <summary>
		/// Matches the exact symbol, parentheses and case included. "W", "(w)" and "( W)" all give
		/// NoDataType. A null argument also reaches the default case, because a string switch sends
		/// null there rather than throwing.
		/// </summary>
		public static EnumDataTypes GetDataTypeSymbol(string dataType)
		{
			switch (dataType)
			{
			case "(W)":
				return EnumDataTypes.Word;
			// Both "(I)" and "(B)" map to Integer, so turning the result back into text cannot
			// tell which symbol was given.
			case "(I)":
			case "(B)":
				return EnumDataTypes.Integer;
			case "(D)":
				return EnumDataTypes.Double;
			case "EB)":
			case "(L)":
				return EnumDataTypes.Long;
			case "(F)":
				return EnumDataTypes.Float;
			default:
				return EnumDataTypes.NoDataType;
			}
		}

		/// <summary>
		/// Casts the raw int to EnumMonitorDataType without a range check. Any value that is not
		/// one of the listed members gives null rather than an exception, so callers that show the
		/// text must handle null.
		/// </summary>
		public static string GetMonitorDataTypeString(int monitorDataType)
		{
			string text = null;
			XMLResourceManager @default = XMLResourceManager.Default;
			// Casting an int to an enum never throws in C#, even for values the enum does not
			// define. The switch default is therefore the only guard against unknown values.
			EnumMonitorDataType enumMonitorDataType = (EnumMonitorDataType)monitorDataType;
			switch (enumMonitorDataType)
			{
			case EnumMonitorDataType.DECW:
				return @default.GetMLString("MONITOR_DATATYPE_DECW");
			case EnumMonitorDataType.DECI:
				return @default.GetMLString("MONITOR_DATATYPE_DECI");
			case EnumMonitorDataType.DECD:
				return @default.GetMLString("MONITOR_DATATYPE_DECD");
			case EnumMonitorDataType.DECL:
				return @default.GetMLString("MONITOR_DATATYPE_DECL");
			case EnumMonitorDataType.DECF:
				return @default.GetMLString("MONITOR_DATATYPE_DECF");
			case EnumMonitorDataType.HEXW:
				return @default.GetMLString("MONITOR_DATATYPE_HEXW");
			case EnumMonitorDataType.HEXD:
				return @default.GetMLString("MONITOR_DATATYPE_HEXD");
			case EnumMonitorDataType.BINW:
				return @default.GetMLString("MONITOR_DATATYPE_BINW");
			case EnumMonitorDataType.ASCW:
				return @default.GetMLString("MONITOR_DATATYPE_ASCW");
			case EnumMonitorDataType.ASCD:
				return @default.GetMLString("MONITOR_DATATYPE_ASCD");
			case EnumMonitorDataType.BIN1:
				return @default.GetMLString("MONITOR_DATATYPE_BIN1");
			default:
				text = null;
				break;
			}
			return text;
		}

		/// <summary>
		/// Compares the input with each resource string using String.Equals, which is an ordinal,
		/// case-sensitive comparison. It returns 0 through 10 in the order the keys are tested.
		/// Unmatched text also returns 0, the same value as a DECW match, so a caller cannot detect
		/// a failed lookup. A null argument throws at the first Equals call.
		/// </summary>
		public static int GetMonitorDataTypeFromString(string monitorDataTypeString)
		{
			XMLResourceManager @default = XMLResourceManager.Default;
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECW")))
			{
				return 0;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECI")))
			{
				return 1;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECD")))
			{
				return 2;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECL")))
			{
				return 3;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECF")))
			{
				return 4;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_HEXW")))
			{
				return 5;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_HEXD")))
			{
				return 6;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_BINW")))
			{
				return 7;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_ASCW")))
			{
				return 8;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_ASCD")))
			{
				return 9;
			}
			if (monitorDataTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_BIN1")))
			{
				return 10;
			}
			return 0;
		}

		/// <summary>
		/// Uses a different numbering from GetMonitorDataTypeFromString for the same resource
		/// strings. Feeding the result to GetMonitorDataTypeFromMonitorType gives the earlier index
		/// back for the five DEC forms and for BIN1. For example, DECW gives 14, then 0. HEXW gives
		/// 18, then 1; HEXD gives 19, then 2; the ASC and BINW codes 31 to 33 all fall to 0.
		/// Unmatched text returns 0.
		/// </summary>
		public static int GetMonitorTypesFromString(string monitorTypeString)
		{
			XMLResourceManager @default = XMLResourceManager.Default;
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECD")))
			{
				return 16;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECF")))
			{
				return 20;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECI")))
			{
				return 15;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECL")))
			{
				return 17;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_DECW")))
			{
				return 14;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_HEXD")))
			{
				return 19;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_HEXW")))
			{
				return 18;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_BIN1")))
			{
				return 1;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_ASCD")))
			{
				return 33;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_ASCW")))
			{
				return 32;
			}
			if (monitorTypeString.Equals(@default.GetMLString("MONITOR_DATATYPE_BINW")))
			{
				return 31;
			}
			return 0;
		}

		/// <summary>
		/// Compares against fixed literal codes rather than resource text, so the result does not
		/// depend on what XMLResourceManager returns. Matching is case-sensitive, so "decw" returns
		/// EmptyField, the same as an empty or unknown code. A null argument throws at the first
		/// Equals call.
		/// </summary>
		public static EnumOperandSettingDataType GetLoggingDataType(string dataType)
		{
			if (!dataType.Equals(string.Empty))
			{
				if (dataType.Equals("DECW"))
				{
					return EnumOperandSettingDataType.DECW;
				}
				if (dataType.Equals("DECI"))
				{
					return EnumOperandSettingDataType.DECI;
				}
				if (dataType.Equals("DECD"))
				{
					return EnumOperandSettingDataType.DECD;
				}
				if (dataType.Equals("DECL"))
				{
					return EnumOperandSettingDataType.DECL;
				}
				if (dataType.Equals("DECF"))
				{
					return EnumOperandSettingDataType.DECF;
				}
				if (dataType.Equals("HEXW"))
				{
					return EnumOperandSettingDataType.HEXW;
				}
				if (dataType.Equals("HEXD"))
				{
					return EnumOperandSettingDataType.HEXD;
				}
				if (dataType.Equals("BINB"))
				{
					return EnumOperandSettingDataType.BINB;
				}
			}
			return EnumOperandSettingDataType.EmptyField;
		}

		/// <summary>
		/// Collapses many monitor type codes onto five display format indices plus the BIN1 index
		/// 10. For example, 11, 16, 19, 21, 22, 25 and 29 all give 2, so the original type cannot
		/// be recovered from the result. Unlisted codes, including 0, 2, 7 and 31 to 33, take the
		/// default of 0.
		/// </summary>
		public static int GetMonitorDataTypeFromMonitorType(byte monitorType)
		{
			switch (monitorType)
			{
			case 1:
				return 10;
			case 3:
			case 4:
			case 5:
			case 6:
			case 14:
			case 23:
			case 27:
				return 0;
			case 15:
			case 18:
			case 24:
			case 28:
				return 1;
			case 11:
			case 16:
			case 19:
			case 21:
			case 22:
			case 25:
			case 29:
				return 2;
			case 17:
			case 26:
			case 30:
				return 3;
			case 20:
				return 4;
			default:
				return 0;
			}
		}

		/// <summary>
		/// A flat lookup from cursor ID to coil type. Unknown IDs, including the gaps at 1002 to
		/// 1004, 1026 and 1266, return 1000, the same fallback that GetCursorIDFromCoilType uses.
		/// Results for 1176 to 1183, 1193, 1201, 1202, 1207 and 1239 also depend on
		/// GlobalFunctions.PLCType at call time. The same ID can therefore give different coil
		/// types after the PLC selection changes.
		/// </summary>
		public static int GetCoilTypeFromCursorID(int cursorID)
		{
			switch (cursorID)
			{
			case 1001:
				return 1016;
			case 1005:
				return 1001;
			case 1006:
				return 1002;
			case 1007:
				return 1003;
			case 1008:
				return 1004;
			case 1009:
				return 1007;
			case 1010:
				return 1008;
			case 1011:
				return 1024;
			case 1012:
				return 1025;
			case 1013:
				return 1022;
			case 1014:
				return 1019;
			case 1015:
				return 1020;
			case 1016:
				return 1021;
			case 1017:
				return 1023;
			case 1018:
				return 1033;
			case 1019:
				return 1034;
			case 1020:
				return 1026;
			case 1021:
				return 1027;
			case 1022:
				return 1092;
			case 1023:
				return 1093;
			case 1024:
				return 1094;
			case 1025:
				return 1095;
			case 1027:
				return 1012;
			case 1028:
				return 1013;
			case 1029:
				return 1005;
			case 1030:
				return 1006;
			case 1031:
				return 1009;
			case 1032:
				return 1010;
			case 1033:
				return 1014;
			case 1097:
				return 1333;
			case 1120:
				return 1344;
			case 1123:
				return 1340;
			case 1124:
				return 1341;
			case 1125:
				return 1342;
			case 1157:
				return 1051;
			case 1169:
				return 1052;
			case 1170:
				return 1053;
			case 1171:
				return 1054;
			case 1172:
				return 1055;
			case 1173:
				return 1096;
			case 1174:
				return 1097;
			case 1175:
				return 1098;
			case 1176:
				// This branch tests for OpenNet by exact equality, unlike the family checks
				// further down. Cursor 1176 gives 1099 on OpenNet and 1273 on any other PLC type.
				// GetCursorIDFromCoilType maps both 1099 and 1273 back to 1176.
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return 1099;
				}
				return 1273;
			case 1177:
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return 1100;
				}
				return 1274;
			case 1178:
				// The FC5A, FT1A and FC6A families all take the 1334 to 1339 coil types for
				// cursors 1178 to 1183; every other PLC type gets 1056 to 1061. For example,
				// cursor 1178 gives 1334 on an FC6A and 1056 otherwise.
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1334;
				}
				return 1056;
			case 1179:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1335;
				}
				return 1057;
			case 1180:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1336;
				}
				return 1058;
			case 1181:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1337;
				}
				return 1059;
			case 1182:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1338;
				}
				return 1060;
			case 1183:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1339;
				}
				return 1061;
			case 1185:
				return 1102;
			case 1186:
				return 1062;
			case 1187:
				return 1063;
			case 1188:
				return 1064;
			case 1189:
				return 1065;
			case 1190:
				return 1103;
			case 1191:
				return 1104;
			case 1192:
				return 1105;
			case 1193:
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return 1106;
				}
				return 1348;
			case 1194:
				return 1121;
			case 1195:
				return 1066;
			case 1196:
				return 1067;
			case 1197:
				return 1068;
			case 1198:
				return 1107;
			case 1199:
				return 1277;
			case 1200:
				return 1278;
			case 1201:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1312;
				}
				return 1069;
			case 1202:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1313;
				}
				return 1070;
			case 1203:
				return 1071;
			case 1204:
				return 1072;
			case 1205:
				return 1108;
			case 1206:
				return 1109;
			case 1207:
				// Cursor 1207 is the only case here that also includes the FC4A family. It gives
				// 1286 for FC4A, FC5A, FT1A or FC6A and 1110 otherwise.
				if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					return 1286;
				}
				return 1110;
			case 1208:
				return 1272;
			case 1209:
				return 1111;
			case 1210:
				return 1112;
			case 1211:
				return 1113;
			case 1212:
				return 1114;
			case 1213:
				return 1115;
			case 1214:
				return 1116;
			case 1215:
				return 1117;
			case 1216:
				return 1118;
			case 1217:
				return 1275;
			case 1218:
				return 1276;
			case 1219:
				return 1101;
			case 1221:
				return 1120;
			case 1222:
				return 1267;
			case 1223:
				return 1119;
			case 1224:
				return 1090;
			case 1225:
				return 1091;
			case 1226:
				return 1078;
			case 1227:
				return 1079;
			case 1228:
				return 1129;
			case 1229:
				return 1130;
			case 1230:
				return 1131;
			case 1231:
				return 1132;
			case 1232:
				return 1133;
			case 1233:
				return 1271;
			case 1234:
				return 1283;
			case 1235:
				return 1284;
			case 1236:
				return 1134;
			case 1237:
				return 1135;
			case 1238:
				return 1136;
			case 1239:
				// Only the FC5A family switches cursor 1239 to coil 1310; FT1A and FC6A get 1260,
				// like every other PLC type.
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
				{
					return 1310;
				}
				return 1260;
			case 1240:
				return 1137;
			case 1241:
				return 1268;
			case 1242:
				return 1269;
			case 1243:
				return 1270;
			case 1244:
				return 1287;
			case 1245:
				return 1279;
			case 1246:
				return 1280;
			case 1247:
				return 1281;
			case 1248:
				return 1282;
			case 1249:
				return 1285;
			case 1250:
				return 1309;
			case 1251:
				return 1288;
			case 1252:
				return 1289;
			case 1253:
				return 1296;
			case 1254:
				return 1297;
			case 1255:
				return 1298;
			case 1256:
				return 1299;
			case 1257:
				return 1300;
			case 1258:
				return 1301;
			case 1259:
				return 1302;
			case 1260:
				return 1303;
			case 1261:
				return 1304;
			case 1262:
				return 1305;
			case 1263:
				return 1307;
			case 1264:
				return 1306;
			case 1265:
				return 1308;
			case 1267:
				return 1050;
			case 1268:
				return 1261;
			case 1269:
				return 1291;
			case 1270:
				return 1292;
			case 1271:
				return 1293;
			case 1272:
				return 1294;
			case 1273:
				return 1295;
			case 1274:
				return 1290;
			case 1275:
				return 1314;
			case 1276:
				return 1315;
			case 1277:
				return 1319;
			case 1278:
				return 1320;
			case 1279:
				return 1321;
			case 1280:
				return 1322;
			case 1281:
				return 1323;
			case 1282:
				return 1324;
			case 1283:
				return 1325;
			case 1284:
				return 1326;
			case 1285:
				return 1327;
			case 1286:
				return 1328;
			case 1287:
				return 1329;
			case 1288:
				return 1330;
			case 1289:
				return 1331;
			case 1290:
				return 1332;
			case 1291:
				return 1343;
			case 1292:
				return 1345;
			case 1293:
				return 1346;
			case 1294:
				return 1347;
			case 1295:
				return 1350;
			case 1296:
				return 1349;
			case 1297:
				return 1351;
			case 1298:
				return 1352;
			case 1299:
				return 1355;
			case 1300:
				return 1356;
			case 1301:
				return 1358;
			case 1302:
				return 1359;
			case 1303:
				return 1360;
			case 1304:
				return 1361;
			case 1305:
				return 1362;
			case 1306:
				return 1363;
			case 1307:
				return 1366;
			case 1403:
				return 1459;
			// 1000 is the shared "no mapping" result. Callers cannot tell it apart from a real
			// coil type unless they treat 1000 as reserved.
			default:
				return 1000;
			}
		}

		/// <summary>
		/// Reverse lookup from coil type to cursor ID. It does not read PLCType: each PLC-dependent
		/// pair of coil types collapses onto one cursor. For example, 1056 and 1334 both give 1178,
		/// so cursor 1178 round-trips on any PLC type. The two number ranges overlap, so callers
		/// must know which kind of value they hold. For example, 1260 as a coil gives cursor 1239,
		/// but 1260 as a cursor gives coil 1303.
		/// </summary>
		public static int GetCursorIDFromCoilType(int coilType)
		{
			switch (coilType)
			{
			case 1001:
				return 1005;
			case 1002:
				return 1006;
			case 1003:
				return 1007;
			case 1004:
				return 1008;
			case 1005:
				return 1029;
			case 1006:
				return 1030;
			case 1007:
				return 1009;
			case 1008:
				return 1010;
			case 1009:
				return 1031;
			case 1010:
				return 1032;
			case 1012:
				return 1027;
			case 1013:
				return 1028;
			case 1014:
				return 1033;
			case 1016:
				return 1001;
			case 1019:
				return 1014;
			case 1020:
				return 1015;
			case 1021:
				return 1016;
			case 1022:
				return 1013;
			case 1023:
				return 1017;
			case 1024:
				return 1011;
			case 1025:
				return 1012;
			case 1026:
				return 1020;
			case 1027:
				return 1021;
			case 1033:
				return 1018;
			case 1034:
				return 1019;
			case 1050:
				return 1267;
			case 1051:
				return 1157;
			case 1052:
				return 1169;
			case 1053:
				return 1170;
			case 1054:
				return 1171;
			case 1055:
				return 1172;
			case 1056:
			case 1334:
				return 1178;
			case 1057:
			case 1335:
				return 1179;
			case 1058:
			case 1336:
				return 1180;
			case 1059:
			case 1337:
				return 1181;
			case 1060:
			case 1338:
				return 1182;
			case 1061:
			case 1339:
				return 1183;
			case 1062:
				return 1186;
			case 1063:
				return 1187;
			case 1064:
				return 1188;
			case 1065:
				return 1189;
			case 1066:
				return 1195;
			case 1067:
				return 1196;
			case 1068:
				return 1197;
			case 1069:
			case 1312:
				return 1201;
			case 1070:
			case 1313:
				return 1202;
			case 1071:
				return 1203;
			case 1072:
				return 1204;
			case 1078:
				return 1226;
			case 1079:
				return 1227;
			case 1090:
				return 1224;
			case 1091:
				return 1225;
			case 1092:
				return 1022;
			case 1093:
				return 1023;
			case 1094:
				return 1024;
			case 1095:
				return 1025;
			case 1096:
				return 1173;
			case 1097:
				return 1174;
			case 1098:
				return 1175;
			case 1099:
			case 1273:
				return 1176;
			case 1100:
			case 1274:
				return 1177;
			case 1101:
				return 1219;
			case 1102:
				return 1185;
			case 1103:
				return 1190;
			case 1104:
				return 1191;
			case 1105:
				return 1192;
			case 1106:
			case 1348:
				return 1193;
			case 1107:
				return 1198;
			case 1108:
				return 1205;
			case 1109:
				return 1206;
			case 1110:
			case 1286:
				return 1207;
			case 1111:
				return 1209;
			case 1112:
				return 1210;
			case 1113:
				return 1211;
			case 1114:
				return 1212;
			case 1115:
				return 1213;
			case 1116:
				return 1214;
			case 1117:
				return 1215;
			case 1118:
				return 1216;
			case 1119:
				return 1223;
			case 1120:
				return 1221;
			case 1121:
				return 1194;
			case 1129:
				return 1228;
			case 1130:
				return 1229;
			case 1131:
				return 1230;
			case 1132:
				return 1231;
			case 1133:
				return 1232;
			case 1134:
				return 1236;
			case 1135:
				return 1237;
			case 1136:
				return 1238;
			case 1137:
				return 1240;
			case 1260:
			case 1310:
				return 1239;
			case 1261:
				return 1268;
			case 1267:
				return 1222;
			case 1268:
				return 1241;
			case 1269:
				return 1242;
			case 1270:
				return 1243;
			case 1271:
				return 1233;
			case 1272:
				return 1208;
			case 1275:
				return 1217;
			case 1276:
				return 1218;
			case 1277:
				return 1199;
			case 1278:
				return 1200;
			case 1279:
				return 1245;
			case 1280:
				return 1246;
			case 1281:
				return 1247;
			case 1282:
				return 1248;
			case 1283:
				return 1234;
			case 1284:
				return 1235;
			case 1285:
				return 1249;
			case 1287:
				return 1244;
			case 1288:
				return 1251;
			case 1289:
				return 1252;
			case 1290:
				return 1274;
			case 1291:
				return 1269;
			case 1292:
				return 1270;
			case 1293:
				return 1271;
			case 1294:
				return 1272;
			case 1295:
				return 1273;
			case 1296:
				return 1253;
			case 1297:
				return 1254;
			case 1298:
				return 1255;
			case 1299:
				return 1256;
			case 1300:
				return 1257;
			case 1301:
				return 1258;
			case 1302:
				return 1259;
			case 1303:
				return 1260;
			case 1304:
				return 1261;
			case 1305:
				return 1262;
			case 1306:
				return 1264;
			case 1307:
				return 1263;
			case 1308:
				return 1265;
			case 1309:
				return 1250;
			case 1314:
				return 1275;
			case 1315:
				return 1276;
			case 1319:
				return 1277;
			case 1320:
				return 1278;
			case 1321:
				return 1279;
			case 1322:
				return 1280;
			case 1323:
				return 1281;
			case 1324:
				return 1282;
			case 1325:
				return 1283;
			case 1326:
				return 1284;
			case 1327:
				return 1285;
			case 1328:
				return 1286;
			case 1329:
				return 1287;
			case 1330:
				return 1288;
			case 1331:
				return 1289;
			case 1332:
				return 1290;
			case 1333:
				return 1097;
			case 1340:
				return 1123;
			case 1341:
				return 1124;
			case 1342:
				return 1125;
			case 1343:
				return 1291;
			case 1344:
				return 1120;
			case 1345:
				return 1292;
			case 1346:
				return 1293;
			case 1347:
				return 1294;
			case 1349:
				return 1296;
			case 1350:
				return 1295;
			case 1351:
				return 1297;
			case 1352:
				return 1298;
			case 1355:
				return 1299;
			case 1356:
				return 1300;
			case 1358:
				return 1301;
			case 1359:
				return 1302;
			case 1360:
				return 1303;
			case 1361:
				return 1304;
			case 1362:
				return 1305;
			case 1363:
				return 1306;
			case 1366:
				return 1307;
			case 1459:
				return 1403;
			// Unmapped coil types return 1000, matching the fallback of GetCoilTypeFromCursorID.
			default:
				return 1000;
			}
		}

		/// <summary>
		/// Builds the letter prefix for an operand type. It does not reverse GetOperandType. An
		/// operand starting with 'X' is classified as InputRelay, whose prefix is "I". Seven data
		/// register kinds all give "D". Types with no case here, such as Error, CalendarClock,
		/// TemporaryDevice and the force types, return an empty string.
		/// </summary>
		public static string GetOperandTypePrefix(EnumOperandTypes operandType)
		{
			switch (operandType)
			{
			case EnumOperandTypes.InputRelay:
				return "I";
			case EnumOperandTypes.AnalogInput:
				return "AI";
			case EnumOperandTypes.OutputRelay:
				return "Q";
			case EnumOperandTypes.InternalRelay:
				return "M";
			// SpecialInternalRelay shares "M" with InternalRelay, so the prefix alone cannot tell
			// the two apart.
			case EnumOperandTypes.SpecialInternalRelay:
				return "M";
			case EnumOperandTypes.Timer:
				return "T";
			case EnumOperandTypes.TimerCurrent:
				return "TC";
			case EnumOperandTypes.TimerPreset:
				return "TP";
			case EnumOperandTypes.Counter:
				return "C";
			case EnumOperandTypes.CounterCurrent:
				return "CC";
			case EnumOperandTypes.CounterPreset:
				return "CP";
			case EnumOperandTypes.ShiftRegister:
				return "R";
			case EnumOperandTypes.DataRegister:
			case EnumOperandTypes.ExtendedDataRegister:
			case EnumOperandTypes.AsiDataRegister:
			case EnumOperandTypes.DataRegisterBit:
			case EnumOperandTypes.SpecialDataRegister:
			case EnumOperandTypes.ExtraDataRegister:
			case EnumOperandTypes.NonRetentiveDataRegister:
				return "D";
			case EnumOperandTypes.LinkRegister:
			case EnumOperandTypes.LinkRegisterBit:
				return "L";
			case EnumOperandTypes.HighSpeed10MsecTimer:
				return "H";
			case EnumOperandTypes.DigitalSwitch:
				return "F";
			case EnumOperandTypes.BlockRelay:
				return "B";
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Looks up the display name by resource key. Plain Timer and Counter have no case and
		/// return an empty string; only their current and preset variants are named.
		/// DataRegisterBit reuses the DataRegister key and LinkRegisterBit the LinkRegister key, so
		/// each bit form shows the same name as its register.
		/// </summary>
		public static string GetOperandTypeName(EnumOperandTypes operandType)
		{
			XMLResourceManager @default = XMLResourceManager.Default;
			switch (operandType)
			{
			case EnumOperandTypes.InputRelay:
				return @default.GetMLString("IDS_XDEV");
			case EnumOperandTypes.OutputRelay:
				return @default.GetMLString("IDS_YDEV");
			case EnumOperandTypes.InternalRelay:
				return @default.GetMLString("IDS_MDEV");
			case EnumOperandTypes.TimerCurrent:
				return @default.GetMLString("IDS_TIMER_CURRENT");
			case EnumOperandTypes.TimerPreset:
				return @default.GetMLString("IDS_TIMER_PRESET");
			case EnumOperandTypes.CounterCurrent:
				return @default.GetMLString("IDS_COUNTER_CURRENT");
			case EnumOperandTypes.CounterPreset:
				return @default.GetMLString("IDS_COUNTER_PRESET");
			case EnumOperandTypes.ShiftRegister:
				return @default.GetMLString("IDS_RDEV");
			case EnumOperandTypes.DataRegister:
				return @default.GetMLString("IDS_DDEV");
			case EnumOperandTypes.ExtendedDataRegister:
				return @default.GetMLString("IDS_D_EXPANSION_DEV");
			case EnumOperandTypes.AsiDataRegister:
				return @default.GetMLString("IDS_D_ASI_DEV");
			case EnumOperandTypes.DataRegisterBit:
				return @default.GetMLString("IDS_DDEV");
			case EnumOperandTypes.SpecialDataRegister:
				return @default.GetMLString("IDS_D_SPECIAL_DEV");
			case EnumOperandTypes.ExtraDataRegister:
				return @default.GetMLString("IDS_D_EXTRA_DEV");
			case EnumOperandTypes.NonRetentiveDataRegister:
				return @default.GetMLString("IDS_D_NON_RETENTIVE_DEV");
			case EnumOperandTypes.LinkRegister:
			case EnumOperandTypes.LinkRegisterBit:
				return @default.GetMLString("IDS_LDEV");
			default:
				return string.Empty;
			}
		}
	}
}
