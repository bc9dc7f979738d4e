/*
 * Builds, checks and reads back FT1A code files, and converts between ladder mnemonics and machine
 * code. The size methods lay out the file: the program offset is the header plus the three tables,
 * and derived models change only the virtual sizes, the capacity and the type code. Writing a file
 * takes SetCodeFileSizeInBytes for byte 4 and the program size, then SetCrccOrSumcheckCode, whose
 * CRCs cover those bytes and so must come last. Encoding walks the mnemonic list through
 * ProcessOperand into the wrapped generator, filling shared timer, counter and nextSotNumber
 * state. Decoding walks machine code through FindInstruction to a dedicated decoder or
 * DecodeInstruction.
 */
using System.Collections;
using System.Drawing;
using CommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.MessageHandler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// The FT1A models. Code file: a 48-byte header, the timer and counter information, the
    /// function area settings and then the user program. Header bytes 0-3 hold the CRC-32 of
    /// bytes 4-47 and byte 4 the model's type code; bytes 8-11 hold the CRC-32 of the rest of
    /// the file, bytes 16-19 the program size (FT1AParameters.CodeAddressProgramSize), all low
    /// byte first; bytes 24-33 hold the table sizes the serializer writes.
    /// </summary>
    public class PLCFT1A : PLC
    {
        /// <summary>
        /// Header length: the program CRC starts counting here, and GetCRCandSumCheck accepts no
        /// shorter file.
        /// </summary>
        protected const int CODE_HEADER_SIZE = 48;

        private const int CODE_ADR_HEADER_CRC = 0;
        private const int CODE_ADR_TYPE_CODE = 4;
        /// <summary>
        /// GetPLCSystemVersion reads this byte; nothing in this class writes it.
        /// </summary>
        private const int CODE_ADR_SYSTEM_VERSION = 5;
        private const int CODE_ADR_PROG_CRC = 8;
        private const int CODE_ADR_PROG_SIZE = FT1AParameters.CodeAddressProgramSize;

        /// <summary>
        /// Instruction bytes before an advanced instruction's sub code, as the decoders read it.
        /// </summary>
        private const int OFFSET_TO_INST_CODE = 4;

        /// <summary>
        /// Wraps the generator given to the constructor; every operand encoding and operand
        /// decoding goes through it.
        /// </summary>
        protected BinaryCodeGenerator codeGenerator;

        /// <summary>
        /// Stays zero until set; GetTotalCodeSize adds it, so it must be set before the total is
        /// taken.
        /// </summary>
        private int circuitTableSize;

        /// <summary>
        /// The public models use the FT1A generator; the protected constructor lets a derived model
        /// pass its own.
        /// </summary>
        public PLCFT1A(EnumPLCTypes plcType)
            : this(plcType, new FT1ABinaryCodeGenerator())
        {
        }

        /// <summary>
        /// If the instruction list fails to load, the error is shown and the list stays empty.
        /// </summary>
        protected PLCFT1A(EnumPLCTypes plcType, IBinaryCodeGenerator binaryCodeGenerator)
            : base(plcType)
        {
            // base(plcType) has run by now; the list read here is the one FindInstruction and
            // GetInstructionInfo search.
            try
            {
                m_lstInstructionsInfo = ConfigurationManager.Instance.GetInstructionInfoList();
            }
            catch (XmlLoadException xmlException)
            {
                IMessageHandler messageHandler = new MessageHandler.MessageHandler();
                messageHandler.ErrorHandler((int)BaseException.Severities.Critical,
                    (int)BaseException.FaultCodes.XmlLoadException, xmlException);
            }
            // The wrapper is built even when loading failed, so the object is still usable for the
            // size and CRC methods.
            codeGenerator = new BinaryCodeGenerator(binaryCodeGenerator);
            // Encoding starts from empty timer and counter tables, which
            // ProcessTIMTypeInstructionOperand then fills by reference.
            ClearTimerCounterInformation();
        }

        /// <summary>
        /// Bytes of the circuit table that the ladder compiler puts in front of the program.
        /// </summary>
        public int CircuitTableSize
        {
            get { return circuitTableSize; }
            set { circuitTableSize = value; }
        }

        /// <summary>
        /// Function blocks are numbered over the block relays, one each; only the current PLC's
        /// tag range list holds them (GetOperandTagRange reads no block relays).
        /// </summary>
        public int TotalFunctionBlockSupported()
        {
            // Find gives null when the current PLC's range list has no block relay entry.
            PLCRange range = ConfigurationManager.Instance.GetTagRangeForCurrentPLC().Find(item => item.OperandType == EnumOperandTypes.BlockRelay);
            // EndRange is the last relay number, so a range ending at 63 gives 64 blocks; no range
            // gives 0.
            return range == null ? 0 : (int)range.EndRange + 1;
        }

        #region Code file layout

        public override int GetFunctionAreaSettingsSize()
        {
            return FT1AParameters.FunctionAreaSettingMaxSizeInByte;
        }

        /// <summary>
        /// Two bytes a timer, the size of the FBD code file's timer table (008): 100 timers on the
        /// 12 I/O model, 200 on the others.
        /// </summary>
        public override int GetTimerInformationSize()
        {
            return GetPLCType() == EnumPLCTypes.FT1A_X12 ? 200 : 400;
        }

        /// <summary>
        /// Two bytes a counter, as the timers.
        /// </summary>
        public override int GetCounterInformationSize()
        {
            return GetPLCType() == EnumPLCTypes.FT1A_X12 ? 200 : 400;
        }

        public override int GetLabelAdressInformationSize()
        {
            return 1024;
        }

        public override int GetOtherFBsInformationSize()
        {
            return 1024;
        }

        /// <summary>
        /// The two CRC-32 words of the header.
        /// </summary>
        public override int GetCheckSumSize()
        {
            return 8;
        }

        /// <summary>
        /// Bytes of user program the model holds.
        /// </summary>
        protected virtual long GetProgramCapacity()
        {
            return 48000;
        }

        private int GetProgramOffset()
        {
            // Every table before the program counts, e.g. on the 12 I/O model 48 + 200 + 200 plus
            // the function area size; derived models change the sum through their overrides.
            return CODE_HEADER_SIZE + GetTimerInformationSize() + GetCounterInformationSize() + GetFunctionAreaSettingsSize();
        }

        public override long GetMaximumCodeFileSizeInByte()
        {
            // The label table lies past the offset and is counted with the capacity; on the FT1A
            // that is the offset + 1024 + 48000.
            return GetProgramOffset() + GetLabelAdressInformationSize() + GetProgramCapacity();
        }

        public override long GetTotalCodeSize(long userProgramSize)
        {
            // The circuit table counts as program bytes: an FC6A program of 4000 bytes with a
            // 200-byte table gives 21552 + 4000 + 200 = 25752.
            return GetProgramOffset() + userProgramSize + circuitTableSize;
        }

        public override long GetCodeFileSizeInBytes(int currentProgramSize)
        {
            // The size passes through unchanged; this layout adds nothing.
            return currentProgramSize;
        }

        public override void SetCodeFileSizeInBytes(long codeFileSizeInByte, ref byte[] codeFileBuffer)
        {
            // Byte 4 is set here so that the header CRC, taken afterwards, covers the model's
            // code.
            codeFileBuffer[CODE_ADR_TYPE_CODE] = GetTypeCode();
            // Only the program part is stored: a total of 25752 bytes on an FC6A gives 25752 -
            // 21552 = 4200.
            WriteDoubleWord(codeFileBuffer, CODE_ADR_PROG_SIZE, (uint)(codeFileSizeInByte - GetProgramOffset()));
        }

        public override bool ChangePlcTypeCode(ILadder ladder, ref byte[] codeFile1)
        {
            // Only the type byte changes; the header CRC, which covers byte 4, is left as it was.
            codeFile1[CODE_ADR_TYPE_CODE] = GetTypeCode();
            return true;
        }

        /// <summary>
        /// Type code of the header byte 4.
        /// </summary>
        protected virtual byte GetTypeCode()
        {
            // Any type not listed gets the Touch code.
            switch (GetPLCType())
            {
                case EnumPLCTypes.FT1A_X12:
                    return PLCExtensionType.FT1A_X12;
                case EnumPLCTypes.FT1A_X24:
                    return PLCExtensionType.FT1A_X24;
                case EnumPLCTypes.FT1A_X40:
                    return PLCExtensionType.FT1A_X40;
                case EnumPLCTypes.FT1A_X48:
                    return PLCExtensionType.FT1A_X48;
                default:
                    return PLCExtensionType.FT1A_TOUCH;
            }
        }

        public override string GetPlcTypeName(int plcTypeCode)
        {
            // Codes of other families give an empty string.
            switch (plcTypeCode)
            {
                case PLCExtensionType.FT1A_X12:
                    return "FT1A-12";
                case PLCExtensionType.FT1A_X24:
                    return "FT1A-24";
                case PLCExtensionType.FT1A_X40:
                    return "FT1A-40";
                case PLCExtensionType.FT1A_X48:
                    return "FT1A-48";
                case PLCExtensionType.FT1A_TOUCH:
                    return "FT1A Touch";
                default:
                    return string.Empty;
            }
        }

        public override int GetPLCSystemVersion(byte[] codefile)
        {
            // A file shorter than six bytes has no version byte and gives 0.
            return codefile.Length > CODE_ADR_SYSTEM_VERSION ? GetSystemVersionFromCODVersionCode(codefile[CODE_ADR_SYSTEM_VERSION]) : 0;
        }

        /// <summary>
        /// Writes the CRC-32 of everything after the header into bytes 8-11, then the CRC-32 of
        /// header bytes 4-47 into bytes 0-3.
        /// </summary>
        public override void SetCrccOrSumcheckCode(ref byte[] codeFile1, ref byte[] codeFile2, long codeFileSizeInByte)
        {
            // The end address is inclusive, so a file of N bytes is checked from byte 48 to byte N
            // - 1.
            uint programCrc = CalculateCRCC(CODE_HEADER_SIZE, (uint)(codeFileSizeInByte - 1), ref codeFile1, ref codeFile2);
            WriteDoubleWord(codeFile1, CODE_ADR_PROG_CRC, programCrc);
            // This must run after the program CRC is written, because bytes 8-11 lie inside the
            // header range 4-47.
            SetHeaderCrcCheckCode(codeFile1, codeFile2);
        }

        /// <summary>
        /// Writes the CRC-32 of header bytes 4-47 into bytes 0-3.
        /// </summary>
        public void SetHeaderCrcCheckCode(byte[] codeFile1, byte[] codeFile2)
        {
            // Bytes 0-3 are left out because they receive the result; the range 4 to 47 is
            // inclusive.
            uint headerCrc = CalculateCRCC(4, CODE_HEADER_SIZE - 1, ref codeFile1, ref codeFile2);
            WriteDoubleWord(codeFile1, CODE_ADR_HEADER_CRC, headerCrc);
        }

        /// <summary>
        /// CRC-32 (reflected polynomial 0xEDB88320) over the two buffers joined end to end;
        /// addresses past both read as 0xFF. endAddress is included.
        /// </summary>
        public override uint CalculateCRCC(uint startAddress, uint endAddress, ref byte[] codeFile1, ref byte[] codeFile2)
        {
            // Starts from all ones and complements at the end; when start is past end the loop
            // does not run and the result is ~0xFFFFFFFF = 0.
            uint crc = 0xFFFFFFFF;
            for (uint address = startAddress; address <= endAddress; address++)
            {
                // Bytes come through ReadCodeByte, so one range may run from the first buffer into
                // the second.
                crc ^= ReadCodeByte(address, codeFile1, codeFile2);
                for (int i = 0; i < 8; i++)
                {
                    // One shift per bit, low bit first; a set low bit folds in the reflected
                    // polynomial.
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }

        public override bool GetCRCandSumCheck(byte[] codeFileData, out byte[] CRC, out byte[] sumCheck)
        {
            CRC = null;
            sumCheck = null;
            // A null file or one shorter than the header gives false, with both outputs null.
            if (codeFileData == null || codeFileData.Length < CODE_HEADER_SIZE)
            {
                return false;
            }
            CRC = new byte[4];
            sumCheck = new byte[4];
            System.Array.Copy(codeFileData, CODE_ADR_HEADER_CRC, CRC, 0, 4);
            // The second output holds the program CRC from bytes 8-11; no sum is taken.
            System.Array.Copy(codeFileData, CODE_ADR_PROG_CRC, sumCheck, 0, 4);
            return true;
        }

        /// <summary>
        /// The program is unchanged when the header CRCs of the code file equal those the
        /// controller reports at the start of its status.
        /// </summary>
        public override OnlineEditErrorCode IsCrcSumEqualToConnectedPLC(byte[] codefile, byte[] plcStatus)
        {
            byte[] crc;
            byte[] sumCheck;
            // Too short a status or code file gives UnknownError before any comparison.
            if (plcStatus == null || plcStatus.Length < 8 || !GetCRCandSumCheck(codefile, out crc, out sumCheck))
            {
                return OnlineEditErrorCode.UnknownError;
            }
            for (int i = 0; i < 4; i++)
            {
                // Status bytes 0-3 are compared with the header CRC and bytes 4-7 with the program
                // CRC; one differing byte is enough.
                if (crc[i] != plcStatus[i] || sumCheck[i] != plcStatus[4 + i])
                {
                    return OnlineEditErrorCode.UserProgramIsDifferent;
                }
            }
            return OnlineEditErrorCode.NoError;
        }

        private static void WriteDoubleWord(byte[] buffer, int index, uint value)
        {
            // Low byte first: 0x12345678 is stored as 78 56 34 12.
            buffer[index] = (byte)value;
            buffer[index + 1] = (byte)(value >> 8);
            buffer[index + 2] = (byte)(value >> 16);
            buffer[index + 3] = (byte)(value >> 24);
        }

        #endregion

        #region Comment download

        public override int GetCommentDownloadJumpCodeSize()
        {
            // The four bytes that GetJumpCodesForCommentDownload puts in front of the comment
            // data.
            return 4;
        }

        public override int GetMaximumSizeForCommentDownload()
        {
            // The jump header shares the program area: 48000 - 4 = 47996 bytes on the FT1A and
            // 640000 - 4 = 639996 on the FC6A brick.
            return (int)GetProgramCapacity() - GetCommentDownloadJumpCodeSize();
        }

        /// <summary>
        /// Puts the jump header in front of the comment data: opcode 33, 0, then the data length in
        /// 4-byte units (the data is aligned to them, AdjustJumpSize) as a little-endian word.
        /// </summary>
        public override void GetJumpCodesForCommentDownload(ArrayList binaryCodes)
        {
            // Taken before the inserts, so the header is not counted; integer division drops any
            // remainder, e.g. 1000 bytes give 250.
            int count = binaryCodes.Count / 4;
            // Each insert goes to index 0, so they run in reverse and the list starts 33, 0, low
            // byte, high byte; for 250 that is 33, 0, 0xFA, 0x00.
            binaryCodes.Insert(0, (byte)((count >> 8) & 0xFF));
            binaryCodes.Insert(0, (byte)(count & 0xFF));
            binaryCodes.Insert(0, (byte)0);
            binaryCodes.Insert(0, (byte)33);
        }

        #endregion

        #region Mnemonics to machine code

        /// <summary>
        /// Encodes each mnemonic group in order; -1 from ProcessOperand stops at the first
        /// instruction that cannot be encoded.
        /// </summary>
        public override void ConvertMnemonicToMachineCode(IMnemonicList mnemonicList)
        {
            int count = mnemonicList.GetMnemonicCount();
            int index = 0;
            while (index < count)
            {
                // The step covers the instruction row plus the operand rows ProcessOperand
                // reports: 2 gives 3. A result of -1 gives 0, which ends the loop here.
                int step = ProcessOperand(mnemonicList, index) + 1;
                if (step < 1)
                {
                    // Rows after the failing instruction are not visited.
                    return;
                }
                index += step;
            }
        }

        /// <summary>
        /// Copies the instruction's code template into the mnemonic and encodes its operands.
        /// Returns the number of operand rows that follow, or -1.
        /// </summary>
        private int ProcessOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            InstructionInfo instructionInfo = GetInstructionInfo(mnemonic);
            // An unknown mnemonic or an entry without an operator name stops encoding before the
            // mnemonic is touched.
            if (instructionInfo == null || string.Empty == instructionInfo.OperatorName)
            {
                return -1;
            }
            // Every known instruction gets its template first, including an ID that the default
            // case then rejects.
            for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, instructionInfo.MachineCode[i]);
            }
            mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;

            switch (instructionInfo.OperatorID)
            {
                case 1003:
                case 1004:
                case 1007:
                case 1008:
                case 1038:
                case 1039:
                case 1040:
                case 1041:
                case 1042:
                case 1043:
                    // Each group of IDs shares one generator method, which handles the operand
                    // rows and returns how many there are; some methods also get the operator ID.
                    return codeGenerator.ProcessLODTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

                case 1005:
                case 1006:
                case 1009:
                case 1010:
                case 1014:
                case 1044:
                case 1045:
                case 1046:
                case 1047:
                case 1048:
                case 1051:
                case 1315:
                    // These IDs take no operand rows, so the template alone encodes them and the
                    // next row is the next instruction.
                    return 0;

                case 1133:
                    return codeGenerator.ProcessLRETTypeInstructionOperand(mnemonicList, commandIndex);

                case 1012:
                case 1013:
                    // nextSotNumber is passed by reference, so what the generator makes of it
                    // carries over to the next instruction of this group.
                    return codeGenerator.ProcessSOTTypeInstructionOperand(mnemonicList, commandIndex, ref nextSotNumber);

                case 1019:
                case 1020:
                case 1021:
                case 1022:
                case 1023:
                case 1033:
                case 1034:
                case 1320:
                case 1321:
                case 1322:
                case 1323:
                case 1324:
                case 1325:
                case 1326:
                    {
                        // The word order of 32-bit presets comes from the function area;
                        // DecodeInstruction reads it back with the same setting.
                        bool isEndianUpperWord = GetFunctionAreaSettings().IsEndianUpperWord;
                        // The tables are passed by reference, so each timer or counter adds to the
                        // ones cleared in the constructor.
                        return codeGenerator.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID, ref timerInformationData, ref counterInformationData, isEndianUpperWord);
                    }

                case 1024:
                case 1025:
                case 1026:
                case 1027:
                case 1094:
                case 1095:
                    return codeGenerator.ProcessCCTypeInstructionOperand(mnemonicList, commandIndex);

                case 1092:
                case 1093:
                    return codeGenerator.ProcessDCTypeInstructionOperand(mnemonicList, commandIndex);

                case 1052:
                case 1053:
                case 1319:
                case 1333:
                    return codeGenerator.ProcessMOVTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

                case 1054:
                case 1055:
                case 1099:
                case 1100:
                case 1273:
                case 1274:
                    return codeGenerator.ProcessIMOVTypeInstructionOperand(mnemonicList, commandIndex);

                case 1102:
                    return codeGenerator.ProcessICMPTypeInstructionOperand(mnemonicList, commandIndex);

                case 1062:
                case 1063:
                case 1064:
                case 1065:
                case 1066:
                case 1067:
                case 1068:
                case 1334:
                case 1335:
                case 1336:
                case 1337:
                case 1338:
                case 1339:
                    return codeGenerator.ProcessCMPTypeInstructionOperand(mnemonicList, commandIndex);

                case 1312:
                case 1313:
                    return codeGenerator.ProcessSFTLTypeInstructionOperand(mnemonicList, commandIndex);

                case 1071:
                case 1072:
                    return codeGenerator.ProcessROTLTypeInstructionOperand(mnemonicList, commandIndex);

                case 1101:
                case 1105:
                case 1111:
                case 1112:
                case 1117:
                case 1118:
                case 1131:
                case 1297:
                case 1298:
                case 1299:
                case 1300:
                case 1301:
                case 1302:
                case 1303:
                case 1304:
                case 1305:
                case 1306:
                case 1307:
                case 1349:
                    return codeGenerator.ProcessHexToBCDTypeInstructionOperand(mnemonicList, commandIndex);

                case 1097:
                    return codeGenerator.ProcessNDataSetTypeInstructionOperand(mnemonicList, commandIndex);

                case 1286:
                    return codeGenerator.ProcessBCDLSTypeInstructionOperand(mnemonicList, commandIndex);

                case 1096:
                case 1098:
                case 1113:
                case 1114:
                case 1115:
                case 1116:
                case 1135:
                case 1136:
                case 1272:
                case 1277:
                case 1308:
                case 1343:
                    return codeGenerator.ProcessHexToASCIITypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

                case 1296:
                    return codeGenerator.ProcessCVDTTypeInstructionOperand(mnemonicList, commandIndex);

                case 1132:
                    return codeGenerator.ProcessLabelTypeInstructionOperand(mnemonicList, commandIndex);

                case 1103:
                case 1104:
                case 1129:
                case 1130:
                case 1278:
                case 1285:
                    return codeGenerator.ProcessLJMPTypeInstructionOperand(mnemonicList, commandIndex);

                case 1106:
                case 1348:
                    return codeGenerator.ProcessSumTypeInstructionOprand(mnemonicList, commandIndex);

                case 1090:
                case 1091:
                case 1355:
                case 1356:
                    return codeGenerator.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

                case 1275:
                case 1276:
                    return codeGenerator.ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);

                case 1271:
                    return codeGenerator.ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);

                case 1279:
                case 1280:
                case 1281:
                case 1282:
                    return codeGenerator.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);

                case 1268:
                case 1269:
                case 1270:
                case 1287:
                    return codeGenerator.ProcessPulsTypeInstructions(mnemonicList, commandIndex, instructionInfo.OperatorID);

                case 1283:
                case 1284:
                    return codeGenerator.ProcessEITypeInstructionOperand(mnemonicList, commandIndex);

                case 1137:
                    return codeGenerator.ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);

                case 1134:
                    return codeGenerator.ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);

                case 1309:
                case 1314:
                    return codeGenerator.ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);

                case 1327:
                case 1328:
                case 1329:
                case 1330:
                case 1331:
                case 1332:
                    return codeGenerator.ProcessLCTypeInstructionOperand(mnemonicList, commandIndex);

                case 1340:
                    return codeGenerator.ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);

                case 1341:
                case 1342:
                    return codeGenerator.ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

                case 1344:
                    return codeGenerator.ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);

                case 1345:
                case 1346:
                    return codeGenerator.ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);

                case 1347:
                    return codeGenerator.ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);

                case 1350:
                    return codeGenerator.ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);

                case 1351:
                case 1352:
                    return codeGenerator.ProcessPINGTypeInstructionOperand(mnemonicList, commandIndex);

                case 1358:
                    return codeGenerator.ProcessScriptTypeInstructionOperand(mnemonicList, commandIndex);

                case 1359:
                case 1360:
                    return codeGenerator.ProcessLoggingInstructionOperand(mnemonicList, commandIndex);

                case 1361:
                    return codeGenerator.ProcessYearlyInstructionOperand(mnemonicList, commandIndex);

                case 1362:
                    return codeGenerator.ProcessWeeklyTimerInstructionOperand(mnemonicList, commandIndex);

                case 1363:
                    return codeGenerator.ProcessARAMPInstructionOperand(mnemonicList, commandIndex);

                case 1366:
                    {
                        // The LCD character set comes from FT1A function area settings; any other
                        // settings object stops encoding with -1.
                        FAS_FT1A fas = GetFunctionAreaSettings() as FAS_FT1A;
                        if (fas == null)
                        {
                            return -1;
                        }
                        return codeGenerator.ProcessMSGInstructionOperand(mnemonicList, commandIndex, GlobalFunctions.CharacterSetString(fas.LCDSetting.CharacterSetting));
                    }

                case 1459:
                    return codeGenerator.ProcessPIDTOUCHInstructionOperand(mnemonicList, commandIndex);

                default:
                    // An ID without a case stops encoding even though its template is already in
                    // the mnemonic.
                    return -1;
            }
        }

        public override bool ConvertModbusMasterInstruction(IProgramEditor program)
        {
            // Sorted so that flag i belongs to the i-th key in ascending order; the keys must be
            // ints for the cast below.
            ArrayList keys = new ArrayList(program.GetModbusInfo().Keys);
            keys.Sort();
            bool[] isModbusMasterUsed = new bool[keys.Count];
            for (int i = 0; i < keys.Count; i++)
            {
                isModbusMasterUsed[i] = IsModbusMaserUsed((int)keys[i], GetFunctionAreaSettings());
            }
            return codeGenerator.ConvertModbusMasterInstruction(program, isModbusMasterUsed);
        }

        #endregion

        #region Machine code to mnemonics

        public override string GetMnemonicOperand(byte[] operand, int index, ref int addSize, int opeCode2)
        {
            // addSize comes back as the number of bytes the operand takes; DecodeInstruction
            // passes 0 or the data type from byte 5 as opeCode2.
            return codeGenerator.GetMnemonicOperand(operand, index, ref addSize, opeCode2);
        }

        /// <summary>
        /// Decodes the user program: each instruction is found by the first two bytes of its code
        /// template (byte 4 tells apart instructions that share them); the instructions with a
        /// settings block go to their decoders, the others read their operands one after another.
        /// Decoding stops at a code that no instruction has.
        /// </summary>
        public override void MachineCodeToMnemonics(byte[] machineCode, ILadder ladder, ISymbolTable symboltable)
        {
            // Kept in the field so that DecodeInstruction and the decoders add operand names to
            // the same table.
            m_SymbolTable = symboltable;
            IMnemonicList mnemonicList = ladder.MnemonicList;
            int index = 0;
            // At least two bytes must remain, because FindInstruction compares the first two bytes
            // of each template.
            while (index + 1 < machineCode.Length)
            {
                InstructionInfo instructionInfo = FindInstruction(machineCode, index);
                if (instructionInfo == null)
                {
                    // An unknown code ends decoding; the mnemonics added so far stay in the list.
                    return;
                }
                // The decoders get the address and the position by reference, and the loop relies
                // on them to move index forward.
                int programAddress = index;
                switch (instructionInfo.OperatorID)
                {
                    case 1268:
                    case 1269:
                    case 1270:
                        ObmelioToMnemonicFormatFunctions.FT1APULS_PWM_RAMPImp(mnemonicList, instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, this);
                        break;
                    case 1287:
                        ObmelioToMnemonicFormatFunctions.FT1AZrnImp(mnemonicList, instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, this);
                        break;
                    case 1024:
                    case 1025:
                    case 1312:
                    case 1313:
                        ObmelioToMnemonicFormatFunctions.FT1ASFRGroupImp(mnemonicList, instructionInfo, m_SymbolTable, ref programAddress, ref index, machineCode, this);
                        break;
                    case 1358:
                        ObmelioToMnemonicFormatFunctions.ScriptImp(mnemonicList, instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, this);
                        break;
                    case 1359:
                    case 1360:
                        ObmelioToMnemonicFormatFunctions.LoggingImp(mnemonicList, instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, this);
                        break;
                    case 1361:
                        ObmelioToMnemonicFormatFunctions.YEARLYTimer(mnemonicList, instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, this);
                        break;
                    case 1363:
                        ObmelioToMnemonicFormatFunctions.ARAMP(mnemonicList, instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, this);
                        break;
                    case 1364:
                        // The text and circuit tables go to the ladder, not to the mnemonic list.
                        ObmelioToMnemonicFormatFunctions.TextTableImp(instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, ladder);
                        break;
                    case 1365:
                        ObmelioToMnemonicFormatFunctions.CircuitTableImp(instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, ladder);
                        break;
                    case 1366:
                        ObmelioToMnemonicFormatFunctions.MSG(mnemonicList, instructionInfo, ref programAddress, ref index, OFFSET_TO_INST_CODE, machineCode, this);
                        break;
                    case 1367:
                        // This decoder gets neither the mnemonic list nor the ladder, only the
                        // position and the code.
                        ObmelioToMnemonicFormatFunctions.ScriptTableImp(ref index, machineCode);
                        break;
                    default:
                        DecodeInstruction(mnemonicList, instructionInfo, ref index, machineCode);
                        break;
                }
            }
        }

        private InstructionInfo FindInstruction(byte[] machineCode, int index)
        {
            InstructionInfo found = null;
            foreach (InstructionInfo instructionInfo in m_lstInstructionsInfo)
            {
                byte[] template = instructionInfo.MachineCode;
                // Templates shorter than two bytes never match.
                if (template == null || template.Length < 2 || template[0] != machineCode[index] || template[1] != machineCode[index + 1])
                {
                    continue;
                }
                // A template that also matches byte 4 wins at once. Otherwise the first entry in
                // list order that matches bytes 0-1 is used. For example, if two entries share
                // bytes 0-1 and differ at byte 4, the code's byte 4 picks one; if it matches
                // neither, the earlier entry is used.
                if (template.Length > 4 && index + 4 < machineCode.Length && template[4] == machineCode[index + 4])
                {
                    return instructionInfo;
                }
                if (found == null)
                {
                    found = instructionInfo;
                }
            }
            return found;
        }

        /// <summary>
        /// Contacts and coils carry their operand from byte 2 of the instruction; the other
        /// instructions keep their code template (the timers and counters their device number in
        /// bytes 4-5) and have their operands in the rows that follow, with the data type of byte 5.
        /// </summary>
        private void DecodeInstruction(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ref int index, byte[] machineCode)
        {
            // start stays at the instruction's first byte; it is the mnemonic's point and the base
            // of the byte offsets below.
            int start = index;
            IMnemonic instruction;
            switch (instructionInfo.OperatorID)
            {
                case 1003:
                case 1004:
                case 1007:
                case 1008:
                case 1038:
                case 1039:
                case 1040:
                case 1041:
                case 1042:
                case 1043:
                    {
                        int operandLength = 0;
                        // The operand begins at byte 2 and its length comes back in operandLength,
                        // so the instruction takes 2 + operandLength bytes.
                        string operand = m_SymbolTable.CheckAndAdd(GetMnemonicOperand(machineCode, start + 2, ref operandLength, 0));
                        instruction = new Mnemonic(new Point(start, 0), instructionInfo.OperatorName, operand);
                        CopyCode(instruction, machineCode, start, 2 + operandLength);
                        mnemonicList.AddMnemonic(instruction);
                        index += 2 + operandLength;
                        return;
                    }
            }

            // The timers and counters carry their device number in bytes 4-5.
            string device = string.Empty;
            if (instructionInfo.OperatorID == 1019 || instructionInfo.OperatorID == 1020 || instructionInfo.OperatorID == 1021
                || instructionInfo.OperatorID == 1022 || instructionInfo.OperatorID == 1023 || instructionInfo.OperatorID == 1033 || instructionInfo.OperatorID == 1034
                || (instructionInfo.OperatorID >= 1320 && instructionInfo.OperatorID <= 1326))
            {
                // IDs 1019-1022 and 1320-1323 are timers; 1023, 1033, 1034 and 1324-1326 are
                // counters.
                EnumOperandTypes deviceType = instructionInfo.OperatorID <= 1022 || (instructionInfo.OperatorID >= 1320 && instructionInfo.OperatorID <= 1323) ? EnumOperandTypes.Timer : EnumOperandTypes.Counter;
                // Bytes 4-5 are low byte first: 0x0A, 0x00 gives 10, joined to the timer or
                // counter prefix and put into the allocation number format.
                device = m_SymbolTable.CheckAndAdd(GlobalFunctions.ConvertStringIntoAllocationNumberFormat(
                    GlobalFunctions.GetOperandTypePrefix(deviceType) + (machineCode[start + 4] | (machineCode[start + 5] << 8))));
            }
            // Other instructions get an empty operand text; their operands follow as separate
            // rows.
            instruction = new Mnemonic(new Point(start, 0), instructionInfo.OperatorName, device);
            // The instruction takes exactly its template's length, so index then points at the
            // first operand row.
            CopyCode(instruction, machineCode, start, instructionInfo.MachineCodeSize);
            mnemonicList.AddMnemonic(instruction);
            index += instructionInfo.MachineCodeSize;

            // Bits 4-6 of byte 5 give the data type; a template of five bytes or fewer has no byte
            // 5 and uses 0.
            int dataType = instructionInfo.MachineCodeSize > 5 ? machineCode[start + 5] & 0x70 : 0;
            byte[] operandCode = machineCode;
            if (instructionInfo.OperatorID >= 1324 && instructionInfo.OperatorID <= 1326 && index + 5 < machineCode.Length
                && GlobalFunctions.MakeWord(machineCode[index], machineCode[index + 1]) == 49153)
            {
                // The double-word counters' preset: a 32-bit constant, upper word first when the
                // function area says so (as ProcessTIMTypeInstructionOperand writes it).
                dataType = (int)EnumDataTypes.pDWORD;
                if (GetFunctionAreaSettings().IsEndianUpperWord)
                {
                    // The words are swapped in a copy, so decoding sees them in the order the
                    // setting gives while CopyCode below still stores the original bytes.
                    operandCode = (byte[])machineCode.Clone();
                    System.Array.Copy(machineCode, index + 4, operandCode, index + 2, 2);
                    System.Array.Copy(machineCode, index + 2, operandCode, index + 4, 2);
                }
            }
            // Stops after NumberOfOperands rows or when fewer than two bytes remain; operand row i
            // gets the point start + i + 1.
            for (int i = 0; i < instructionInfo.NumberOfOperands && index + 1 < machineCode.Length; i++)
            {
                int operandLength = 0;
                string operand = m_SymbolTable.CheckAndAdd(GetMnemonicOperand(operandCode, index, ref operandLength, dataType));
                IMnemonic operandMnemonic = new Mnemonic(new Point(start + i + 1, 0), string.Empty, operand);
                CopyCode(operandMnemonic, machineCode, index, operandLength);
                mnemonicList.AddMnemonic(operandMnemonic);
                index += operandLength;
            }
        }

        private static void CopyCode(IMnemonic mnemonic, byte[] machineCode, int start, int length)
        {
            // Copying stops at the end of the buffer, but MachineCodeBytes still records the full
            // requested length.
            for (int i = 0; i < length && start + i < machineCode.Length; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[start + i]);
            }
            mnemonic.MachineCodeBytes = (short)length;
        }

        #endregion
    }
}
