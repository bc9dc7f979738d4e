/*
 * Maps a numeric instruction id to the operand layout that instruction starts with. It does this
 * by appending new OperandStruct entries to a caller-supplied list and, for a few ids, setting the
 * data type passed by reference. A single switch groups ids that share a layout, and each group
 * appends a fixed sequence of operands whose field types and initial texts differ per group. Some
 * groups read the class's static PLCType or CurrentPLC values, so the PLC selection must be in
 * place before the call, because the same id can yield a different operand count on different
 * PLCs. Any matched id returns true; an unmatched id returns false with nothing changed.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.Globals.Functions
{
	public partial class GlobalFunctions
	{
		/// <summary>
		/// Appends the starting operands for instructionId to symbolRefSource and returns true when
		/// the id is known. Entries are added after whatever the list already holds, so a caller
		/// wanting only this instruction's layout should pass an empty list. a_sDataType is written
		/// only for ids 1198 and 1239; every other id leaves it as the caller passed it. A null
		/// list throws on the first Add for any matched id, while an unmatched id never touches the
		/// list.
		/// </summary>
		public static bool GetBlankPropertiesForInstruction(int instructionId, ref List<OperandStruct> symbolRefSource, ref EnumDataTypes a_sDataType)
		{
			// Stays false only when no case matches, since every case sets it to true or returns
			// true.
			bool result = false;
			// Only the cases for ids 1193 and 1227 use it, to fetch label text by resource key.
			XMLResourceManager @default = XMLResourceManager.Default;
			switch (instructionId)
			{
			// Two parameterless operands, with no change to the data type.
			case 1190:
			case 1191:
			case 1200:
			case 1228:
			case 1229:
			case 1233:
			case 1234:
			case 1235:
			case 1249:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				result = true;
				break;
			// One parameterless operand.
			case 1005:
			case 1006:
			case 1007:
			case 1008:
			case 1009:
			case 1010:
			case 1231:
				symbolRefSource.Add(new OperandStruct());
				result = true;
				break;
			// Long group, including 1011 to 1025 listed last, sharing one layout: a parameterless
			// operand followed by one empty AllocationNumberType operand, two entries in all.
			case 1097:
			case 1169:
			case 1170:
			case 1192:
			case 1207:
			case 1209:
			case 1210:
			case 1215:
			case 1216:
			case 1219:
			case 1230:
			case 1254:
			case 1255:
			case 1256:
			case 1257:
			case 1258:
			case 1259:
			case 1260:
			case 1261:
			case 1262:
			case 1263:
			case 1264:
			case 1269:
			case 1270:
			case 1271:
			case 1272:
			case 1277:
			case 1278:
			case 1279:
			case 1280:
			case 1281:
			case 1282:
			case 1283:
			case 1284:
			case 1285:
			case 1286:
			case 1287:
			case 1288:
			case 1289:
			case 1290:
			case 1295:
			case 1296:
			case 1011:
			case 1012:
			case 1013:
			case 1014:
			case 1015:
			case 1016:
			case 1017:
			case 1018:
			case 1019:
			case 1020:
			case 1021:
			case 1022:
			case 1023:
			case 1024:
			case 1025:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Same two parameterless operands as the first group, but also forces the data type to
			// Integer; this and the 1239 branch are the only places a_sDataType is assigned.
			case 1198:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				a_sDataType = EnumDataTypes.Integer;
				result = true;
				break;
			// Three entries: two parameterless operands, then an empty ConstantType.
			case 1203:
			case 1204:
			case 1205:
			case 1206:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Order differs from 1203: the ConstantType comes first, preset to "0", followed by
			// one parameterless operand.
			case 1124:
			case 1125:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "0"));
				symbolRefSource.Add(new OperandStruct());
				result = true;
				break;
			// A single ConstantType operand preset to "1".
			case 1250:
			case 1275:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "1"));
				result = true;
				break;
			// Four parameterless operands.
			case 1267:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				result = true;
				break;
			// Four entries with an empty ConstantType leading; 1299 and 1300 below use the same
			// shape with a ConnectionType first instead.
			case 1224:
			case 1225:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				result = true;
				break;
			case 1299:
			case 1300:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				result = true;
				break;
			// Six entries: a WordWrite field with text "WRITE", two empty allocation numbers, then
			// constants "1", "0" and "1", which sit at indices 3, 4 and 5.
			case 1251:
			case 1252:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.WordWrite, hasRepeatCount: false, "WRITE"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "1"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "0"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "1"));
				result = true;
				break;
			// Both ids end with six entries. For 1239 the first entry and the data type depend on
			// PLCType: on FC5A_C24R2, FC5A_D16R, FC5A_D32 or FC5A_D12 it is a ModuleType preset to
			// Constant.ZeroTo4095 with Integer data type, otherwise an empty ModuleType with
			// NoDataType. For 1240 the first entry is parameterless and a_sDataType is left alone.
			case 1239:
			case 1240:
				if (instructionId == 1239)
				{
					if (PLCType == EnumPLCTypes.FC5A_C24R2 || PLCType == EnumPLCTypes.FC5A_D16R || PLCType == EnumPLCTypes.FC5A_D32 || PLCType == EnumPLCTypes.FC5A_D12)
					{
						a_sDataType = EnumDataTypes.Integer;
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, Constant.ZeroTo4095));
					}
					else
					{
						a_sDataType = EnumDataTypes.NoDataType;
						symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, ""));
					}
				}
				else
				{
					symbolRefSource.Add(new OperandStruct());
				}
				// Shared tail for 1239 and 1240: five parameterless operands, giving six entries
				// together with the first.
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct());
				result = true;
				break;
			// Four entries ending in a DataType field whose text is the literal shown; 1226 ends
			// with the same DataType text.
			case 1194:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "0"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, hasRepeatCount: false, "L    L"));
				result = true;
				break;
			// A ConnectionType preset to "S1", then one parameterless operand.
			case 1301:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, "S1"));
				symbolRefSource.Add(new OperandStruct());
				result = true;
				break;
			// Five entries: a parameterless operand, an empty FolderName, then three empty
			// allocation numbers.
			case 1302:
			case 1303:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.FolderName, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Uses the literal "BCD4" for its BCD field, whereas 1227 builds that text from the
			// resource key "IDS_BCD" plus "4". The two also differ in their fourth entry, a
			// DataType here and an allocation number there.
			case 1226:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.BCD, hasRepeatCount: false, "BCD4"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, hasRepeatCount: false, "L    L"));
				result = true;
				break;
			// Four entries: a parameterless operand and three empty allocation numbers; 1273 below
			// repeats this layout under its own case.
			case 1173:
			case 1175:
			case 1178:
			case 1179:
			case 1180:
			case 1181:
			case 1182:
			case 1183:
			case 1186:
			case 1187:
			case 1188:
			case 1189:
			case 1195:
			case 1196:
			case 1197:
			case 1199:
			case 1208:
			case 1211:
			case 1212:
			case 1213:
			case 1214:
			case 1265:
			case 1291:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// The first entry is an Add field whose text comes from the resource manager under
			// "IDS_ADD", so it depends on the loaded resources rather than on a literal.
			case 1193:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.Add, hasRepeatCount: false, @default.GetMLString("IDS_ADD")));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Text is the resource string for "IDS_BCD" with "4" appended; for example, if that
			// lookup returned "BCD", the result would be "BCD4", matching the literal used by
			// 1226.
			case 1227:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.BCD, hasRepeatCount: false, @default.GetMLString("IDS_BCD") + "4"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Layout depends on CurrentPLC. Exactly "FT1A-40" or "FT1A-48" gives five
			// ConnectionType entries, the first preset to "1". Any other PLC gives a DataType "1"
			// plus three empty allocation numbers, four entries in all.
			case 1244:
				if (CurrentPLC.Equals("FT1A-40") || CurrentPLC.Equals("FT1A-48"))
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, "1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
				}
				else
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, hasRepeatCount: false, "1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				}
				result = true;
				break;
			// Same PLC test as 1244 but one entry shorter per branch: four ConnectionType entries
			// on FT1A-40 or FT1A-48, otherwise an AllocationNumberType preset to "1" and two empty
			// ConnectionType entries.
			case 1241:
			case 1242:
			case 1243:
				if (CurrentPLC.Equals("FT1A-40") || CurrentPLC.Equals("FT1A-48"))
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, "1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
				}
				else
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, "1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConnectionType, hasRepeatCount: false, ""));
				}
				result = true;
				break;
			// Four entries: an EmptyField preset to "0" leading three empty allocation numbers.
			case 1292:
			case 1293:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, hasRepeatCount: false, "0"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Four entries: an empty EmptyField, an empty ConstantType, then two empty allocation
			// numbers.
			case 1237:
			case 1238:
			case 1297:
			case 1298:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// 1174 gets three entries and 1221 gets two; the only difference is the extra
			// allocation number added inside the id test.
			case 1174:
			case 1221:
				symbolRefSource.Add(new OperandStruct());
				if (instructionId == 1174)
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				}
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Five entries; 1223 and 1222 differ only in the first DataType text, "ON" here and
			// "0" below.
			case 1223:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, hasRepeatCount: false, "ON"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			case 1222:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, hasRepeatCount: false, "0"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Five entries: a parameterless operand, then four empty allocation numbers; 1403
			// below has the same shape.
			case 1120:
			case 1185:
			case 1245:
			case 1246:
			case 1247:
			case 1248:
			case 1294:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Entry count depends on PLCType via IsFC5A and IsFT1A: five entries when either
			// holds, three otherwise. The ConstantType is always last, so its index is 4 on those
			// families and 2 elsewhere, which matters to any code addressing operands by position.
			case 1201:
			case 1202:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				if (IsFC5A(PLCType) || IsFT1A(PLCType))
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				}
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Five entries: a constant "0", two empty constants, then two empty allocation
			// numbers.
			case 1123:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "0"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Five entries, plus a sixth RepeatCountType entry unless CurrentPLC equals "OpenNet"
			// exactly, so OpenNet gets five and any other PLC gets six.
			case 1171:
			case 1172:
			case 1176:
			case 1177:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				if (!CurrentPLC.Equals("OpenNet"))
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.RepeatCountType, hasRepeatCount: false, ""));
				}
				result = true;
				break;
			// Seven entries; only the first varies, an SOT field preset to "2" on FC5A_D12 and "1"
			// on any other PLC type.
			case 1268:
				if (PLCType == EnumPLCTypes.FC5A_D12)
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.SOT, hasRepeatCount: false, "2"));
				}
				else
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.SOT, hasRepeatCount: false, "1"));
				}
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.WordRead, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "1"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "1"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Three entries. The first carries "1" in both cases, but as a ConstantType for 1217
			// and an EmptyField for 1218. This case returns true directly instead of setting
			// result and breaking, which gives the same outcome.
			case 1217:
			case 1218:
				if (instructionId == 1217)
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "1"));
				}
				else
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, hasRepeatCount: false, "1"));
				}
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				return true;
			// A parameterless operand, then four ModuleType entries preset to "L03A1". Three more
			// are added unless PLCType is an FC4A or FC5A brick, giving eight entries on non-brick
			// types and five on brick types.
			case 1274:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, "L03A1"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, "L03A1"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, "L03A1"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, "L03A1"));
				if (!IsFC4ABrick(PLCType) && !IsFC5ABrick(PLCType))
				{
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, "L03A1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, "L03A1"));
					symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ModuleType, hasRepeatCount: false, "L03A1"));
				}
				result = true;
				break;
			case 1273:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			case 1403:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Six entries with constants and one allocation number interleaved: parameterless,
			// constant, allocation, constant, constant, constant.
			case 1236:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Three entries: a DataType preset to "WTOW" and two empty allocation numbers.
			case 1253:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.DataType, hasRepeatCount: false, "WTOW"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// Five entries with a ConstantType "1" at index 3, between the allocation numbers.
			case 1304:
			case 1305:
				symbolRefSource.Add(new OperandStruct());
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "1"));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			// The braces scope the local item to this case. The first operand is built with an
			// object initializer rather than the field-type constructor, setting only
			// AllocationNumber to "1". Five empty allocation numbers follow, six entries in all.
			case 1306:
			{
				OperandStruct item = (new OperandStruct
				{
					AllocationNumber = 1.ToString()
				});
				symbolRefSource.Add(item);
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				result = true;
				break;
			}
			// Two entries: an empty allocation number, then a constant "0".
			case 1307:
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.AllocationNumberType, hasRepeatCount: false, ""));
				symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.ConstantType, hasRepeatCount: false, "0"));
				result = true;
				break;
			}
			// True for any id matched above; false for an unmatched id, which also leaves the list
			// and the data type untouched.
			return result;
		}
	}
}
