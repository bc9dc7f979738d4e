/*
 * Maps a row index in an expanded property sheet to the text shown for one operand of the rung
 * element behind the grid item. The first GetAllocationNumber overload turns the element's coil
 * type into a cursor ID, and the ID picks the operand slot for the index. It then swaps in a tag
 * name from the symbol table where one exists and blanks values that begin with "U". The second
 * overload serves named rows: a three-character "Digits" value, or a pair of operands joined for
 * "Point_" rows.
 */
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using PropertySheetManager.GirdProperties;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Every lookup casts PropertyInfo to LDRPropertyGridItem, so both overloads work only when the
    /// grid item passed to the constructor is of that type.
    /// </summary>
    internal class LDRExpandedProperty : WindLDR.GlobalPropertySheetManager.PropertyClassess.ExpandedProperty
    {
        #region Constructor

        /// <summary>
        /// Constructs a LDRExpandedProperty class
        /// </summary>
        /// <param name="propertyInfo">PropertyGridItem obtained whcih refers to the row of PropertGrid</param>
        /// <returns>none</returns>
        /// 
        public LDRExpandedProperty(PropertyGridItem propertyInfo)
            : base(propertyInfo)
        {
        }

        #endregion

        /// <summary>
        /// Gets the allocation number of the operand shown in the property sheet
        /// </summary>
        /// <param name="operandNumber">Index of the operand shown in the property sheet</param>
        /// <returns>string</returns>
        /// 
        public override string GetAllocationNumber(int operandNumber)
        {
            // Starts empty so that a branch assigning nothing, such as ID 1268 with an index above
            // 3, reaches the tag lookup with an empty string.
            string allocationNumber = string.Empty;
            // An index of -1 returns before the grid item is cast or the rung element is read, so
            // it needs no coil type.
            if (operandNumber == -1)
            {
                return string.Empty;
            }
            // The cursor ID alone decides which operand slot a row index maps to. The same ID is
            // used again after the switch for the exceptions made for IDs 1302 and 1303.
            int nCoilID = GlobalFunctions.GetCursorIDFromCoilType(((LDRPropertyGridItem)PropertyInfo).RungElement.GetCoilType());
            switch (nCoilID)
            {
                // Index 0 reads operand 0 and any other index reads operand 1, so these IDs show
                // at most two distinct operands.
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
                    if (operandNumber == 0)
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(0).AllocationNumber;
                    }
                    else
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                    }
                    break;
                // The first operand is skipped here: index 0 reads operand 1 and any other index
                // reads operand 2.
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
                case 1253:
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
                case 1277:
                case 1295:
                case 1296:
                    if (operandNumber == 0)
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                    }
                    else
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(2).AllocationNumber;
                    }
                    break;
                case 1241:
                case 1242:
                case 1243:
                case 1244:
                    // When IsFT1A holds for the current PLCType, all four IDs use a plain +1
                    // offset, so index 0 reads operand 1 and index 2 reads operand 3.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    }
                    else
                    {
                        // On other PLC types only ID 1244 keeps the +1 offset. IDs 1241 to 1243
                        // read operand 1 for index 0 and operand 2 for every other index.
                        if (1244 == GlobalFunctions.GetCursorIDFromCoilType(((LDRPropertyGridItem)PropertyInfo).RungElement.GetCoilType()))
                        {
                            allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                        }
                        else
                        {
                            if (operandNumber == 0)
                            {
                                allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                            }
                            else
                            {
                                allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(2).AllocationNumber;
                            }
                        }
                    }
                    break;
                // Two operands are skipped: index 0 reads operand 2 and any other index reads
                // operand 3.
                case 1194:
                case 1224:
                case 1225:
                case 1267:
                case 1299:
                case 1300:
                    if (operandNumber == 0)
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(2).AllocationNumber;
                    }
                    else
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(3).AllocationNumber;
                    }
                    break;
                // This ID uses a fixed table rather than an offset. Index 0 reads operand 2, index
                // 1 reads operand 1, index 2 reads operand 5 and index 3 reads operand 6, so
                // operands 0, 3 and 4 are never shown.
                case 1268:
                    if (operandNumber == 0)
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(2).AllocationNumber;
                    }
                    if (operandNumber == 1)
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                    }
                    if (operandNumber == 2)
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(5).AllocationNumber;
                    }
                    if (operandNumber == 3)
                    {
                        allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(6).AllocationNumber;
                    }
                    break;
                // Index 2 is moved to 3 before the +1 offset, so it reads operand 4 rather than
                // operand 3. Indexes 0 and 1 read operands 1 and 2 as usual.
                case 1304:
                case 1305:
                    if (operandNumber == 2)
                    {
                        operandNumber = 3;
                    }
                    allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                // Every index reads operand 1 for these IDs, so all their rows show the same
                // operand.
                case 1124:
                case 1125:
                case 1190:
                case 1191:
                case 1198:
                case 1200:
                case 1203:
                case 1204:
                case 1205:
                case 1206:
                case 1228:
                case 1229:
                case 1233:
                case 1249:
                    allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(1).AllocationNumber;
                    break;
                // Operand 0 is skipped and each row index maps to the next operand, so index 0
                // reads operand 1 and index 2 reads operand 3.
                case 1120:
                case 1123:
                case 1171:
                case 1172:
                case 1173:
                case 1174:
                case 1175:
                case 1176:
                case 1177:
                case 1178:
                case 1179:
                case 1180:
                case 1181:
                case 1182:
                case 1183:
                case 1185:
                case 1186:
                case 1187:
                case 1188:
                case 1189:
                case 1193:
                case 1195:
                case 1196:
                case 1197:
                case 1199:
                case 1201:
                case 1202:
                case 1208:
                case 1211:
                case 1212:
                case 1213:
                case 1214:
                case 1217:
                case 1218:
                case 1221:
                case 1222:
                case 1223:
                case 1226:
                case 1227:
                case 1236:
                case 1237:
                case 1238:
                case 1239:
                case 1240:
                case 1245:
                case 1246:
                case 1247:
                case 1248:
                case 1251:
                case 1252:
                case 1265:
                case 1269:
                case 1270:
                case 1271:
                case 1272:
                case 1291:
                case 1292:
                case 1293:
                case 1294:
                case 1297:
                case 1298:
                case 1301:
                case 1302:
                case 1303:
                case 1306:
                case 1403:
                    allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber + 1).AllocationNumber;
                    break;
                // Any ID not listed above reads operand 0 whatever the index.
                default:
                    allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(0).AllocationNumber;
                    break;
            }

            // The symbol table is asked for a tag name for the chosen allocation number. A
            // non-empty result replaces the number shown.
            string sVariableTag = ((LDRPropertyGridItem)PropertyInfo).SymbolTable.GetTagName(allocationNumber);
         
            // For index 0 of IDs 1302 and 1303 the tag name is not substituted, so the raw
            // allocation number is kept.
            if (!(operandNumber == 0 && (nCoilID == 1302 || nCoilID == 1303)))
            {
                if (!sVariableTag.Equals(string.Empty))
                    allocationNumber = sVariableTag;
            }
            // A value longer than one character that begins with "U" is blanked. The test runs
            // after tag substitution, so it also applies to a substituted tag name, while a lone
            // "U" passes through unchanged.
            if (allocationNumber.Length > 1 && allocationNumber.Substring(0, 1).Equals("U"))
            {
                // The one exception is index 0 of IDs 1302 and 1303. Their raw value is returned
                // even when it begins with "U".
                if (operandNumber == 0)
                {
                    if ((nCoilID == 1302 || nCoilID == 1303))
                        return allocationNumber;
                }
                allocationNumber = string.Empty;
             }
            return allocationNumber;
        }
        /// <summary>
        /// Gets the allocation number shown for the given property
        /// </summary>
        /// <param name="operandNumber">Index of the operand shown in the property sheet</param>
        /// <param name="propertyName">Name of the property in the property sheet</param>
        /// <returns>string</returns>
        public override string GetAllocationNumber(int operandNumber, string propertyName)
        {
            string allocationNumber = string.Empty;
            // The Digits row shows only the first three characters of operand 0's allocation
            // number, so that operand must hold at least three characters for Substring to
            // succeed.
            if (propertyName.Equals("Digits"))
            {
                allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(0).AllocationNumber.Substring(0, 3);
                ExpandedPropertyValue = allocationNumber;//For TypeConverter Manipulation
            }
            else if (propertyName.Contains("Point_"))
            {
                allocationNumber = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber * 2 + 2).AllocationNumber;

                // Unlike the first overload, a value beginning with "U" is replaced by its tag
                // name rather than blanked. Other values are shown as stored, without any tag
                // lookup.
                if (allocationNumber.Length > 1 && allocationNumber.Substring(0, 1).Equals("U"))
                {
                    allocationNumber = ((LDRPropertyGridItem)PropertyInfo).SymbolTable.GetTagName(allocationNumber);
                }

                // The second value of the pair gets the same "U" handling independently, so either
                // half may be a tag name while the other stays an allocation number.
                string sAllocation = ((LDRPropertyGridItem)PropertyInfo).RungElement.GetOperand(operandNumber * 2 + 3).AllocationNumber;

                if (sAllocation.Length > 1 && sAllocation.Substring(0, 1).Equals("U"))
                {
                    sAllocation = ((LDRPropertyGridItem)PropertyInfo).SymbolTable.GetTagName(sAllocation);
                }

                // Both halves are always joined with " , ", even when one of them is empty.
                allocationNumber = allocationNumber + " , "
              + sAllocation;
            }
            // Any property name other than "Digits" or one containing "Point_" returns an empty
            // string, and ExpandedPropertyValue is set only on the Digits path.
            return allocationNumber;
        }
      }
}
