/*
 * Converts a ladder rung to and from a flat binary layout. The layout is the comment, start
 * address, line number, start pixel, a one-byte mnemonic version, the mnemonic list, the comment
 * line count, the attributes, and then an element count followed by the elements. Write and Read
 * must walk these fields in exactly the same order and widths, because nothing in the layout marks
 * where one field ends. Both hand each element to a serializer that GetRungElementSerializer picks
 * from the element's integer coil type, and both pass on the ladder file version given to the
 * constructor. The mnemonicFileVersion field is shared state: Read replaces it with the value
 * found in the stream, and a later Write on the same instance emits that value.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using Serialization.Instructions.AdvancedInstructions.Logging;
using Serialization.Instructions.AdvancedInstructions.Pulse;
using Serialization.Instructions.AdvancedInstructions.TimerInstructions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Serialization.Instructions;
using WindLDR.Serialization.Instructions.AdvancedInstructions;
using WindLDR.Serialization.Instructions.BoxElements;
using WindLDR.Serialization.Instructions.MacroInstructions;
using WindLDR.Serialization.Instructions.TwoInputElements;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Helper class for writing a Rung to a file, and reading Rung objects from a file.
    /// </summary>
    public class RungSerializer
    {
        /// <summary>
        /// Passed to every element serializer and to the mnemonic reader; the parameterless
        /// constructor leaves it at 0.
        /// </summary>
        private int ladderFileVersion;
        /// <summary>
        /// Written just before the mnemonic list. It starts at 4, but Read overwrites it with the
        /// byte it finds, so a reused instance writes back the last version it read.
        /// </summary>
        byte mnemonicFileVersion = 4;

        public RungSerializer(int ladderFileVersion)
        {
            this.ladderFileVersion = ladderFileVersion;
        }

        /// <summary>
        /// Leaves ladderFileVersion at 0, and 0 is then what every element serializer and the
        /// mnemonic reader receive.
        /// </summary>
        public RungSerializer()
        {
        }

        /// <summary>
        /// Adds the Rung data to a data buffer
        /// </summary>
        /// <param name="buffer">The data buffer to copy Rung data to</param>
        /// <param name="rung">The rung to be copied</param>
        /// <returns>returns true on success false otherwise</returns>
        public bool Write(DataBuffer buffer, IRung rung, ISymbolTable symbolTable)
        {
            // Always returned as true; failures surface only as exceptions rethrown from the catch
            // below.
            bool retVal = true;
            // Debug.Assert checks only in debug builds; in a release build a null buffer or rung
            // fails at its first use and the exception reaches the catch.
            Debug.Assert(buffer != null);
            Debug.Assert(rung != null);

            try
            {

                // The length is the UTF-8 byte count, not the character count, so it matches the
                // bytes added next; e.g. a three-character comment with one two-byte character is
                // stored with length 4.
                buffer.Add(Encoding.UTF8.GetByteCount(rung.RungComment));
                buffer.Add(Encoding.UTF8.GetBytes(rung.RungComment));
                // Start address is narrowed to 16 bits and start pixel to 32 bits, matching
                // ReadUInt16 and ReadUInt32 in Read.
                buffer.Add((UInt16) rung.StartAddress);
                // Added without a cast; Read takes this field back with ReadUInt32, so what is
                // added here must occupy four bytes.
                buffer.Add(rung.StartLineNumber);
                buffer.Add((UInt32) rung.GetStartPixel());

                // version
                buffer.Add(mnemonicFileVersion);
                // The mnemonic list follows the version byte directly, and Read hands the same
                // reader to MnemonicSerializer.Read at this point, so that serializer owns the
                // next stretch of the stream.
                IMnemonicList mnemonicList = rung.GetMnemonicList();
                MnemonicSerializer mnemonicSerializer = new MnemonicSerializer();
                mnemonicSerializer.Write(buffer, mnemonicList, symbolTable);

                buffer.Add((UInt16) rung.NoOfCommentLines);
                buffer.Add((UInt16) rung.Attributes);

                // The stored count must equal the number of element records Read will find. It
                // starts from all elements minus the bookmark count, then drops one for each
                // element that is not type 1318 and has no serializer; e.g. 10 elements, 2
                // bookmarks and one unsupported element give 7.
                int actualElementCount = rung.GetRungElementCount();
                int realRungElementCount = actualElementCount - rung.GetBookmarkCount();
                for (int j = 0; j < actualElementCount; j++)
                {
                    int countedCoilType = rung.GetRungElement(j).GetCoilType();
                    // A fresh serializer is built here only to test for null; the write loop below
                    // builds another one for the same element.
                    if (countedCoilType != 1318 &&
                        GetRungElementSerializer(countedCoilType, symbolTable) == null)
                    {
                        realRungElementCount--;
                    }
                }
                // Stored as Int32; Read uses it as the bound of its element loop.
                buffer.Add(realRungElementCount);

                for (int i = 0; i < actualElementCount; i++)
                {
                    IRungElement element = rung.GetRungElement(i);
                    // Type 1318 elements are never written, matching their exclusion from the
                    // count.
                    if (element.GetCoilType() == 1318)
                    {
                      continue;
                    }

                    RungElementSerializer serializer =
                        GetRungElementSerializer(element.GetCoilType(), symbolTable);

                    // Element types with no serializer are silently left out; they were also
                    // excluded from the stored count above, so Read stays aligned.
                    if (serializer != null)
                    {
                        // Read takes each element's Int32 coil type from the stream before it
                        // calls the element serializer, so this Write must begin the element's
                        // record with that type.
                        serializer.Write(element, buffer);
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrows whatever failed, so on failure the buffer may already hold part of this
                // rung.
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Constructs a rung from reading data from a file
        /// </summary>
        /// <param name="binaryReader">The reader positioned at the rung data</param>
        /// <param name="symbolTable">The symbol table being used for the project</param>
        /// <returns>The constructed rung, or null if an element cannot be read</returns>
        public IRung Read(BinaryReader binaryReader,
                          ISymbolTable symbolTable, int importingFileVersion)
        {
            // Returns null rather than a partial rung when a coil type has no serializer; the
            // reader is then left just after that coil type, partway through the rung.
            IRung rung = null;

            try
            {
                // A new rung is built on each call and filled in the same order Write emitted the
                // fields.
                rung = new Rung();
                int commentLength = binaryReader.ReadInt32();
                rung.RungComment = LadderSerialiser.ReadString(binaryReader, commentLength);
                rung.StartAddress = binaryReader.ReadUInt16();
                rung.StartLineNumber = binaryReader.ReadUInt32();
                rung.SetStartPixel(binaryReader.ReadUInt32());
                // Replaces the shared version field with the stream's value. The byte is read here
                // to stay aligned with Write and is not passed to the mnemonic reader.
                mnemonicFileVersion = binaryReader.ReadByte();
                MnemonicSerializer mnemonicSerializer = new MnemonicSerializer();
              // Both the constructor's ladder file version and the caller's importing file version
              // are handed to the mnemonic reader.
              rung.SetMnemonicList(
                  mnemonicSerializer.Read(binaryReader, symbolTable, ladderFileVersion, importingFileVersion));

              rung.NoOfCommentLines = binaryReader.ReadUInt16();
                rung.Attributes = binaryReader.ReadUInt16();
                // Bound of the element loop; it must equal the count that Write stored.
                int rungElementCount = binaryReader.ReadInt32();

                // Separate running counters for the two continuation types. Both are local to this
                // call, so numbering starts again at 1 for each rung.
                int continuationNo = 0;
                int bCkQContinuationNo = 0;

                for (int i = 0; i < rungElementCount; i++)
                {
                    int coilType = binaryReader.ReadInt32();
                    RungElementSerializer serializer = GetRungElementSerializer(coilType, symbolTable);
                    if (serializer == null)
                    {
                        return null;
                    }
                    IRungElement element = serializer.Read(coilType, binaryReader);

                    // The checks below use the type reported by the element the serializer built,
                    // not the raw value from the stream.
                    coilType = element.GetCoilType();

                    // Type 1018 elements get the numbers 1, 2, 3 and so on in stream order, with
                    // Next and Prev set to the same value; e.g. the third such element gets 3 for
                    // both.
                    if (coilType == 1018)
                    {                      
                        int tempv;
                        element.NextContinuationNo = tempv = ++ continuationNo;
                        element.PrevContinuationNo = tempv;
                    }
                    // Type 1017 is numbered the same way but from its own counter, so the first
                    // 1017 element gets 1 even after several 1018 elements.
                    if (coilType == 1017)
                    {
                        int tempv;
                        element.NextContinuationNo = tempv = ++bCkQContinuationNo;
                        element.PrevContinuationNo = tempv;
                    }
                    rung.AddElement(element);

                    // A type 1036 element sets the rung height from its end Y, never below 1; e.g.
                    // end Y 0 gives height 1 and end Y 6 gives 6. If several occur, the last one
                    // read wins.
                    if (coilType == 1036)
                    {
                      var lineSize = rung.RungSize;

                      lineSize.Height = Math.Max(1, element.EndPosition.Y);
                      rung.RungSize = lineSize;
                    }


                  // A type 1037 element sets the rung width from its start X, never below 2; e.g.
                  // start X 1 gives width 2 and start X 9 gives 9. As with height, the last such
                  // element read wins.
                  if (coilType == 1037)
                    {
                        var rungSize = rung.RungSize;
                        rungSize.Width = Math.Max(2, element.StartPosition.X);
                        rung.RungSize = rungSize;
                    }


                    // For every other type, end X is forced to start X plus the element's width,
                    // overriding the stored value. E.g. a start of (3, 0), a width of 2 and a
                    // stored end X of 4 give end X 5, with Y kept.
                    if ((coilType != 1036) &&
                        (coilType != 1037) &&
                        (coilType != 1035))
                    {
                      var non = element.EndPosition;
                      var so = element.StartPosition;
                      var deviceNameSize = element.GetRungElementSize();
                        if (non.X != so.X + deviceNameSize.Width)
                        {
                            non = new Point(so.X + deviceNameSize.Width, non.Y);

                            element.EndPosition = non;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Reader exceptions, such as the stream ending early, pass to the caller; null is
                // returned only for an unknown coil type.
                throw e;
            }

            return rung;
        }

        /// <summary>
        /// Returns a new serializer for the element family of the given coil type, built with the
        /// symbol table and the ladder file version. Any type not listed returns null, which Write
        /// treats as "leave out" and Read treats as failure.
        /// </summary>
        private RungElementSerializer GetRungElementSerializer(int coilType, ISymbolTable symbolTable)
        {
            RungElementSerializer serializer = null;

            switch (coilType)
            {
                // Line element types, including 1017, 1018 and 1035 to 1037, which Read handles
                // specially afterwards, all share one serializer.
                case 1016:
                case 1017:
                case 1018:
                case 1035:
                case 1036:
                case 1037:
                    serializer = new LineElementSerializer(symbolTable, ladderFileVersion);
                    break;

                case 1005:
                case 1006:
                case 1009:
                case 1010:
                case 1014:
                case 1051:
                case 1133:
                case 1315:
                    serializer = new BoxElementSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1013:
                    serializer = new SingleOutPutDownSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1012:
                    serializer = new SingleOutputUpSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1001:
                case 1002:
                case 1003:
                case 1004:
                case 1007:
                case 1008:
                case 1038:
                case 1039:
                    serializer = new SingleInputElementSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1019:
                case 1020:
                case 1021:
                case 1022:
                case 1026:
                case 1027:
                case 1092:
                case 1093:
                case 1094:
                case 1095:
                case 1320:
                case 1321:
                case 1322:
                case 1323:
                    serializer = new TwoInputElementSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1023:
                case 1024:
                case 1025:
                case 1033:
                case 1034:
                case 1324:
                case 1325:
                case 1326:
                    serializer = new CounterSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1062:
                case 1063:
                case 1064:
                case 1065:
                case 1103:
                case 1104:
                case 1105:
                case 1343:
                    serializer = new BinaryArithmeticSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1106:
                case 1348:
                    serializer = new SumSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1066:
                case 1067:
                case 1068:
                case 1107:
                    serializer = new BooleanComputationSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1129:
                case 1130:
                case 1131:
                case 1132:
                case 1271:
                case 1283:
                case 1284:
                case 1309:
                case 1314:
                    serializer = new BranchingInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1345:
                case 1346:
                case 1347:
                case 1349:
                case 1350:
                    serializer = new ClockSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1351:
                case 1352:
                    serializer = new EthernetInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1137:
                    serializer = new AverageSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1134:
                case 1135:
                case 1136:
                    serializer = new CoordinateConversionInstructionSerializer(symbolTable, ladderFileVersion);
                    break;

                case 1056:
                case 1057:
                case 1058:
                case 1059:
                case 1060:
                case 1061:
                case 1102:
                case 1327:
                case 1328:
                case 1329:
                case 1330:
                case 1331:
                case 1332:
                    serializer = new DataComparisonSerializer(symbolTable, ladderFileVersion);
                    break;

                case 1334:
                case 1335:
                case 1336:
                case 1337:
                case 1338:
                case 1339:
                    serializer = new FC5ACompareSerializer(symbolTable, ladderFileVersion);
                    break;

                case 1111:
                case 1112:
                case 1113:
                case 1114:
                case 1115:
                case 1116:
                case 1117:
                case 1118:
                case 1275:
                case 1276:
                case 1277:
                case 1278:
                case 1319:
                    serializer = new DataConversionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1296:
                    serializer = new CVDTSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1279:
                case 1280:
                case 1281:
                case 1282:
                case 1285:
                    serializer = new DualTeachingTimerSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1340:
                case 1341:
                case 1342:
                case 1344:
                    serializer = new FileDataProcessingSerializer(symbolTable, ladderFileVersion);
                    break; 
                case 1288:
                case 1289:
                    serializer = new IntelligentModuleSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1078:
                    serializer = new DisplaySerializer(symbolTable, ladderFileVersion);
                    break;
                case 1121:
                    serializer = new CharacterDisplaySerializer(symbolTable, ladderFileVersion);
                    break;
                case 1079:
                    serializer = new DGRDSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1305:
                case 1306:
                case 1307:
                case 1308:
                    serializer = new LogarithmPowerSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1052:
                case 1053:
                case 1054:
                case 1055:
                case 1096:
                case 1097:
                case 1098:
                case 1099:
                case 1100:
                case 1101:
                case 1273:
                case 1274:
                case 1333:
                    serializer = new MoveInstructionsSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1260:
                    serializer = new PIDControlSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1310:
                    serializer = new PIDControlExSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1268:
                case 1269:
                case 1270:
                case 1287:
                    // The choice depends on the global current PLC at the moment of the call, so
                    // the same coil type can be read with different serializers under different
                    // PLC settings. Only these two exact PLC names select the alternate
                    // serializer.
                    if (GlobalFunctions.CurrentPLC.Equals("FT1A-40") || GlobalFunctions.CurrentPLC.Equals("FT1A-48"))
                        serializer = new FT1APulseInstructionSerlization(symbolTable,
                            ladderFileVersion);
                    else
                        serializer = new PulseSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1069:
                case 1070:
                case 1071:
                case 1072:
                case 1108:
                case 1109:
                case 1110:
                case 1272:
                case 1286:
                case 1312:
                case 1313:
                    serializer = new ShiftRotateInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1297:
                case 1298:
                case 1299:
                case 1300:
                case 1301:
                case 1302:
                case 1303:
                case 1304:
                    serializer = new TrigonometricFunctionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1091:
                    serializer = new RXDSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1090:
                    serializer = new TXDSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1356:
                    serializer = new ERXDSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1355:
                    serializer = new ETXDSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1120:
                    serializer = new WeekTableSerializer(symbolTable, ladderFileVersion);
                    break;

                case 1119:
                case 1267:
                    serializer = new WeekProgrammerSerializer(symbolTable, ladderFileVersion);
                    break;

                case 1358:
                    serializer = new ScriptInstructionSerlization(symbolTable, ladderFileVersion);
                    break;

                case 1361:
                    serializer = new YearlyTimerSerializer(symbolTable, ladderFileVersion);
                    break;

                case 1362:
                    serializer = new WeeklyTimerSerializer(symbolTable, ladderFileVersion);
                    break;

                case 1290:
                    serializer = new ANSTSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1050:
                    serializer = new MacroSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1261:
                    serializer = new CMacroSerialization(symbolTable, ladderFileVersion);
                    break;
                case 1291:
                case 1292:
                case 1293:
                case 1294:
                case 1295:
                    serializer = new MacroInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1359:
                case 1360:
                    serializer = new DataLogInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1363:
                    serializer = new ArampSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1366:
                    serializer = new MSGSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1459:
                    serializer = new PIDFT1ATouchSerializer(symbolTable, ladderFileVersion);
                    break;
            }

            return serializer;
        }
    }
}
