/*
 * Converts between one PLC family's byte code and the editor's mnemonic lists. It also supplies
 * that family's code-file sizes, checksums, comment-download framing and instruction
 * substitutions. MachineCodeToMnemonics walks the bytes, and MachineCodeLineToMnemonics decodes
 * each instruction through the table m_lstInstructionsInfo, which the constructor loads; it hands
 * operand records to SetCalcOperand and comment blocks to SetCommentToLadder.
 * ConvertMnemonicToMachineCode lets ProcessOperand dispatch each head mnemonic to a Process*
 * method, which fills its bytes and those of the operand lines after it. The encoders mostly write
 * the layouts the decoders read, and several render text through m_SymbolTable, which this file
 * sets only when decoding starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs
{
    public class PLCOpenNET : PLC
    {
        /// <summary>
        /// The base receives a fixed PLC type, the same value GetPLCType returns. The instruction
        /// table is loaded once here, and every opcode lookup in this class searches it linearly.
        /// If loading throws, the exception is swallowed and m_lstInstructionsInfo keeps whatever
        /// value it held before the call.
        /// </summary>
        public PLCOpenNET()
            : base(EnumPLCTypes.FC4A_MICRO_SMART)
        {
            var configurationManager = ConfigurationManager.Instance;
            try
            {
                m_lstInstructionsInfo = configurationManager.GetInstructionInfoList();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// These eight names are what GetPlcTypeName returns for type indices 0 to 7, in order; any
        /// other index yields an empty string instead.
        /// </summary>
        private const string IDS_ONC_TYPE0 = "FC3A-CP2K";
        private const string IDS_ONC_TYPE1 = "FC3A-CP2S";
        private const string IDS_ONC_TYPE2 = "FC3A-CP1K";
        private const string IDS_ONC_TYPE3 = "FC3A-CP1S";
        private const string IDS_ONC_TYPE4 = "FC3A-CP2KM";
        private const string IDS_ONC_TYPE5 = "FC3A-CP2SM";
        private const string IDS_ONC_TYPE6 = "FC3A-CP1KM";
        private const string IDS_ONC_TYPE7 = "FC3A-CP1SM";

        #region IMachineCode Members
        /// <summary>
        /// Appends the decoded mnemonics to ladder.MnemonicList in code order. i and programAddress
        /// both start at zero and every step moves them by the same amount; the comment-block path
        /// resets programAddress to the new index. Each mnemonic's X coordinate is therefore the
        /// byte offset of its first code byte. The symbol table is stored before decoding because
        /// every helper registers its operand strings through m_SymbolTable.CheckAndAdd.
        /// </summary>
        public override void MachineCodeToMnemonics(byte[] machineCode, ILadder ladder, ISymbolTable symboltable)
        {
            m_SymbolTable = symboltable;
            
            m_SymbolTable = symboltable;
            IMnemonicList mnemonicList = ladder.MnemonicList;
            uint programAddress = 0;
            bool isSkip = false;
            // The loop has no increment of its own: the skip branch and MachineCodeLineToMnemonics
            // move i forward by the length of what they consumed.
            for (uint i = 0; i < machineCode.Length; )
            {
                // Once a word starting with 0xFF has produced mnemonics, every following word that
                // also starts with 0xFF is stepped over two bytes at a time without output. For
                // bytes FF xx FF xx FF xx 21 ..., only the first FF word reaches the decoder, and
                // decoding resumes normally at the 0x21.
                if (machineCode[i] == (byte)0xFF && isSkip != false)
                {
                    i += 2;
                    programAddress += 2;
                    continue;
                }

                // The first byte is captured before the call because the callee advances i past
                // the whole instruction, and the skip flag has to describe the instruction just
                // decoded.
                byte hi = machineCode[i];
                // A null result means the word was unknown and stepped over, or a comment or data
                // block was consumed. In those cases nothing is appended and isSkip keeps its
                // previous value.
                IMnemonicList localCommandsList = MachineCodeLineToMnemonics(ref programAddress, ref i, machineCode, ladder);
                if (localCommandsList != null)
                {
                    for (int j = 0; j < localCommandsList.GetMnemonicCount(); j++)
                    {
                        mnemonicList.AddMnemonic(localCommandsList.GetMnemonic(j));
                    }
                    // The flag is set only when the decoded instruction's first byte was 0xFF, and
                    // any other successfully decoded instruction clears it.
                    if (hi == (byte)0xFF)
                        isSkip = true;
                    else
                        isSkip = false;
                }
            }
        }

        /// <summary>
        /// Decodes the single instruction at index, returns its head mnemonic plus any operand
        /// mnemonics, and advances index and programAddress past its full length. The table's
        /// instruction type chooses the layout. Type 0 is a bare two-byte code and type 1 a
        /// four-byte code with one operand. Type 2 is the timer/counter family, and type 3 a head
        /// whose operand records SetCalcOperand decodes by the table's OperandType. Type 4 is a
        /// self-sized block holding either a macro call or comment data.
        /// </summary>
        private IMnemonicList MachineCodeLineToMnemonics(ref uint programAddress, ref uint index, byte[] machineCode, ILadder ladderProgram)
        {
            int instructionType;
            IMnemonicList resultMnemonicList = new MnemonicList();
            IMnemonic mnemonic = null;
            int add = 0;
            String identity = string.Empty;
            
            Point pt = new Point(0, 0);
            int operandType = 0;
            // Every path reads the first two bytes, so index must leave at least two bytes in the
            // buffer; longer layouts read further without a length check.
            byte instructionCode = machineCode[index];
            byte instructionSecondByte = machineCode[index + 1];
            InstructionInfo instructionInfo = null;
            
            instructionType = GetInstructionType(instructionCode);
            // GetInstructionType returns UInt16.MaxValue when no table entry matches the first
            // byte. The word is then stepped over so the caller's loop keeps advancing.
            if (instructionType == ushort.MaxValue)
            {
                index += 2; programAddress += 2;
                return null;
            }
            switch (instructionType)
            {
                case 0:     // 인수 없는 명령
                    // GetInstructionType already matched a table entry on this first byte with the
                    // same code folding and search order, so this one-byte lookup returns that
                    // same entry.
                    instructionInfo = GetInstructionInformation(instructionCode);
                    mnemonic = new Mnemonic(new Point((int)programAddress, 0), instructionInfo.OperatorName);
                    // Code bytes 0 and 1 go onto the mnemonic with a recorded length of 2, which
                    // equals the advance made on the next line.
                    UpdateMnemonicList(resultMnemonicList, mnemonic, machineCode[index], machineCode[index + 1], 2);
                    index += 2; programAddress += 2;
                    break;
                case 1:     // 명령 A
                    instructionInfo = GetInstructionInformation(instructionCode);
                    pt = new Point((int)programAddress, 0);
                    // Byte 1 is the operand's type code and bytes 2 and 3 its number, high byte
                    // first. The data-type argument 0 makes a constant print as an unsigned 16-bit
                    // value. The four-byte advance below is fixed regardless of what add receives.
                    identity = GetMnemonicOperand(machineCode, index + 1, ref add, 0);
                    mnemonic = new Mnemonic(pt, instructionInfo.OperatorName, m_SymbolTable.CheckAndAdd(identity));
                    UpdateMnemonicList(resultMnemonicList, mnemonic, machineCode[index], machineCode[index + 1], 4); 
                    index += 4; programAddress += 4;
                    break;
                // Type 2 is a 6-byte timer/counter style instruction (the double-word counters' 8). Bytes 2-3 hold the first
                // operand and bytes 4-5 the second. The second operand becomes its own mnemonic at
                // programAddress + 4, so the listing shows two lines for one instruction.
                case 2:		// 명령 B RRS ( 6바이트 )
                    // The two-byte lookup folds the even codes 0x22 to 0x2A onto the odd code
                    // below them, so both variants share one table entry. Which variant was
                    // present survives only in instructionCode, and the operand formatting below
                    // uses it.
                    instructionInfo = GetInstructionInformation(instructionCode, instructionSecondByte);

                    String mnemonicName;

                    switch (instructionCode)
                    {
                        case 33:
                        case 34: mnemonicName = instructionInfo.OperatorName; break;
                        case 35:
                        case 36: mnemonicName = instructionInfo.OperatorName; break;
                        case 37:
                        case 38: mnemonicName = instructionInfo.OperatorName; break;
                        case 39:
                        case 40: mnemonicName = instructionInfo.OperatorName; break;
                        case 41:
                        case 42: mnemonicName = instructionInfo.OperatorName; break;
                        default: mnemonicName = instructionInfo.OperatorName; break;
                    }

                    // Bytes 2 and 3 give the timer, counter, D or R number. For example, code 0x23
                    // followed by bytes 00 0A becomes the operand C010.
                    identity = GetType2FirstOperand(instructionCode, machineCode[index + 2], machineCode[index + 3]);
                    mnemonic = new Mnemonic(new Point((int)programAddress, 0), mnemonicName, m_SymbolTable.CheckAndAdd(identity));
                    UpdateMnemonicList(resultMnemonicList, mnemonic, instructionCode, instructionSecondByte, 4);
                    // The double-word counters (25, 26) keep their preset in 4 bytes, a D register's number in the last 2.
                    short presetSize = (short)(instructionCode == 0x25 || instructionCode == 0x26 ? 4 : 2);
                    // For code 0x25 the preset is read as a 32-bit big-endian value from bytes 4
                    // to 7, so 00 01 86 A0 yields 100000. Other codes go through
                    // GetType2SecondOperand at offset presetSize + 2, which is byte 4 for the
                    // six-byte forms.
                    identity = instructionCode == 0x25
                        ? ((uint)(machineCode[index + 4] << 24 | machineCode[index + 5] << 16 | machineCode[index + 6] << 8 | machineCode[index + 7])).ToString()
                        : GetType2SecondOperand(instructionCode, machineCode[index + presetSize + 2], machineCode[index + presetSize + 3]);
                    // The empty command name is what the encoder side treats as an operand line.
                    // ProcessWKTBLTypeInstructionOperand and
                    // ProcessWeekTableTypeInstructionOperand, for instance, stop counting at the
                    // first mnemonic whose command is not empty.
                    mnemonic = new Mnemonic(new Point((int)programAddress + 4, 0), string.Empty, m_SymbolTable.CheckAndAdd(identity));
                    UpdateMnemonicList(resultMnemonicList, mnemonic, machineCode[index + 4], machineCode[index + 5], presetSize);
                    // The word-preset codes advance 4 + 2 = 6 bytes, while 0x25 and 0x26 advance 4
                    // + 4 = 8.
                    index += (uint)(4 + presetSize); programAddress += (uint)(4 + presetSize);
                    break;
                case 3:     // 명령 V
                    // Type 3 entries are matched on both code bytes exactly. Each distinct second
                    // byte, including its data-type bits 0x30 that SetCalcOperand passes on for
                    // operand formatting, therefore needs its own table entry, or the lookup
                    // returns null.
                    instructionInfo = GetInstructionInformation(instructionCode, instructionSecondByte);

                    String strTemp;
                    String strOpeName = instructionInfo.OperatorName;
                    operandType = instructionInfo.OperandType;

                    // Operand types 10 and 11 show byte 3 as a display format: bit 0x08 selects
                    // BIN over BCD and the low three bits give a digit. So 0x0B reads BIN3 and
                    // 0x05 reads BCD5. ProcessDISPTypeInstructionOperand and
                    // ProcessDGRDTypeInstructionOperand rebuild the same byte from that text.
                    if (operandType == 10 || operandType == 11)
                    {
                        strTemp = string.Format("{0}{1}", Convert.ToBoolean(machineCode[index + 3] & 8) ? "BIN" : "BCD", machineCode[index + 3] & 7);
                        mnemonic = new Mnemonic(new Point((int)programAddress, 0), strOpeName, m_SymbolTable.CheckAndAdd(strTemp));
                    }
                    else if (operandType == 13)
                    {
                        // The low nibble of byte 1 separates ON (zero) from OFF (any other value).
                        // ProcessWeekCompareTypeInstructionOperand produces the OFF form by adding
                        // one to byte 1.
                        strTemp = string.Format("{0}", ((machineCode[index + 1] & 0x0f) == 0x00) ? "ON" : "OFF");
                        mnemonic = new Mnemonic(new Point((int)programAddress, 0), strOpeName, m_SymbolTable.CheckAndAdd(strTemp));
                    }
                    else if (operandType == 14 || operandType == 14)
                    {
                        // Low nibbles 0 and 1 read as operand 1, and anything else as 2.
                        // ProcessTXDTypeInstructionOperand adds 2 to byte 1 for an operand of "2",
                        // moving a table byte ending in 0 or 1 to 2 or 3.
                        if ((machineCode[index + 1] & 0x0f) == 0x00 || (machineCode[index + 1] & 0x0f) == 0x01)
                        {
                            strTemp = "1";
                        }
                        else
                        {
                            strTemp = "2";
                        }

                        mnemonic = new Mnemonic(new Point((int)programAddress, 0), strOpeName, m_SymbolTable.CheckAndAdd(strTemp));
                    }
                    else if (operandType == 17)
                    {
                        // Byte 3 is shown as a plain decimal number, 0 to 255.
                        strTemp = string.Format("{0}", machineCode[index + 3]);
                        mnemonic = new Mnemonic(new Point((int)programAddress, 0), strOpeName, m_SymbolTable.CheckAndAdd(strTemp));
                    }
                    else if (operandType == 18)
                    {
                        // Bit 0 of byte 3 picks XOR over ADD. ProcessSUMTypeInstructionOperand
                        // sets this same bit when the rendered mnemonic contains XOR.
                        if ((machineCode[index + 3] & 1) == 0)
                        {
                            strTemp = "ADD";
                        }
                        else
                        {
                            strTemp = "XOR";
                        }

                        mnemonic = new Mnemonic(new Point((int)programAddress, 0), strOpeName, m_SymbolTable.CheckAndAdd(strTemp));
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point((int)programAddress, 0), strOpeName);
                    }
                    // This overload leaves MachineCodeBytes alone. The next line sets it from the
                    // operand type so the head covers 4 or 2 bytes. SetCalcOperand then decodes
                    // the records after the head and advances index over the whole instruction.
                    UpdateMnemonicList(resultMnemonicList, mnemonic, machineCode[index], machineCode[index + 1]);
                    mnemonic.MachineCodeBytes = (short)GetInstructionSize(operandType);
                    SetCalcOperand(resultMnemonicList, mnemonic, machineCode, ref index, ref programAddress, operandType);
                    break;
                case 4:     // 주소간 이동명령 ( 214 ordder
                    // Bytes 2 and 3 hold the payload length in words, doubled here to bytes. The
                    // block spans that payload plus four leading and two trailing bytes, hence the
                    // advance of tmpSize + 6 below. Bytes 4 to 7 form a number that is zero for
                    // macro calls and non-zero for comment or data blocks.
                    ushort tmpSize = (ushort)(GlobalFunctions.MakeWord(machineCode[index + 3], machineCode[index + 2]) * 2);
                    ulong instructionNo = GlobalFunctions.MakeDoubleWord(machineCode[index + 4], machineCode[index + 5], machineCode[index + 6], machineCode[index + 7]);
                    //Instruction No 가 0일때는 매크로 명령
                    if (instructionNo == 0)
                    {
                        String instructionName = string.Empty;
                        // Bytes 8 and 9 select the macro form and, for form 0, bytes 10 and 11
                        // carry the macro number. ProcessMACROTypeInstructionOperand writes this
                        // layout. For OperatorID 1050, a size word of 4 gives 8 payload bytes and
                        // a 14-byte block, matching the MachineCodeBytes set here. For 1261, a
                        // size of 3 gives 12.
                        ushort insType = GlobalFunctions.MakeWord(machineCode[index + 9], machineCode[index + 8]);

                        // Form values other than 0 and 1 add no mnemonic, yet the block is still
                        // stepped over by its stored length.
                        if (insType == 0)
                        {
                            instructionName = "MACRO";
                            ushort macroNo = GlobalFunctions.MakeWord(machineCode[index + 11], machineCode[index + 10]);
                            mnemonic = new Mnemonic(new Point((int)programAddress, 0), instructionName, m_SymbolTable.CheckAndAdd(macroNo.ToString()));
                            UpdateMnemonicList(resultMnemonicList, mnemonic, machineCode[index], machineCode[index + 1]);
                            mnemonic.MachineCodeBytes = 14;
                        }
                        else if (insType == 1)
                        {
                            instructionName = m_SymbolTable.CheckAndAdd("CMACRO");
                            mnemonic = new Mnemonic(new Point((int)programAddress, 0), instructionName, instructionName);
                            UpdateMnemonicList(resultMnemonicList, mnemonic, machineCode[index], machineCode[index + 1]);
                            mnemonic.MachineCodeBytes = 12;
                        }

                        // Both counters move by the same block length, so the next instruction
                        // starts right after the two trailing bytes.
                        index += (uint)(tmpSize + 6);
                        programAddress += (uint)(tmpSize + 6);
                    }
                    else
                    {
                        // A non-zero number marks a comment or data block. SetCommentToLadder
                        // moves index past it and programAddress is resynchronised to the new
                        // index. Returning null keeps the block out of the mnemonic list and
                        // leaves the caller's 0xFF skip flag unchanged.
                        this.SetCommentToLadder(machineCode, ref index, ladderProgram);
                        programAddress = index;
                        return null;
                    }
                    break;
                default:
                    return null;
            }
            return resultMnemonicList;
        }

        /// <summary>
        /// 머신코드 -> 니모닉 변환용 헬퍼 메소드
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="mnemonic"></param>
        /// <param name="cCode1"></param>
        /// <param name="cCode2"></param>
        /// <param name="nSize"></param>
        private void UpdateMnemonicList(IMnemonicList mnemonicList, IMnemonic mnemonic, byte cCode1, byte cCode2, short nSize)
        {
            // Only code bytes 0 and 1 are copied onto the mnemonic, but nSize records its true
            // length. A four- or six-byte operand therefore keeps its full size even though just
            // two of its bytes are stored here.
            mnemonic.SetMachineCode(0, cCode1);
            mnemonic.SetMachineCode(1, cCode2);
            mnemonic.MachineCodeBytes = nSize;
            mnemonicList.AddMnemonic(mnemonic);
        }

        /// <summary>
        /// 머신코드 -> 니모닉 변환용 헬퍼 메소드
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="mnemonic"></param>
        /// <param name="cCode1"></param>
        /// <param name="cCode2"></param>
        private void UpdateMnemonicList(IMnemonicList mnemonicList, IMnemonic mnemonic, byte cCode1, byte cCode2)
        {
            // MachineCodeBytes keeps whatever the mnemonic already holds. Callers that need a
            // specific length set it afterwards, as the type 3 and macro branches do.
            mnemonic.SetMachineCode(0, cCode1);
            mnemonic.SetMachineCode(1, cCode2);
            mnemonicList.AddMnemonic(mnemonic);
        }

        /// <summary>
        /// 인스트럭션으로부터 인지하여 문자열을 리턴하다.
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="index"></param>
        /// <param name="npAdd"></param>
        /// <param name="wOpeCode2"></param>
        /// <returns></returns>
        private string GetMnemonicOperand(byte[] operand, uint index, ref int npAdd, ushort wOpeCode2)
        {
            string strTemp = string.Empty;
            // The number is the big-endian word after the type byte; a type byte followed by 00 7B
            // gives 123.
            ushort wOperand = (ushort)((operand[index + 1] << 8) | operand[index + 2]);

            // The type byte selects the prefix through GetOperandSymbolCharacter. A first
            // character of '\0' is handled as a bare number, with no prefix at all.
            string symbol = GetOperandSymbolCharacter(operand[index]);
            uint datLen = 0;

            switch (symbol[0])
            {
                case 'C':
                case 'R':
                case 'T':
                    // Timer, counter and R numbers are padded to three digits, so prefix T with
                    // number 5 prints T005.
                    strTemp = string.Format("{0}{1:d3}", symbol, wOperand);
                    break;
                case '\0':
                    // A low nibble of 0x0F marks a six-byte record whose value spans bytes 1 to 4.
                    // Without it datLen stays 0, and the two 32-bit formats below print 0.
                    if ((operand[index] & 0x0f) == 0x0f)
                    {
                        datLen = ((uint)wOperand << 16) | ((uint)(operand[index + 3]) << 8) | (operand[index + 4]);
                    }

                    // Bits 0x30 of the data-type value choose the view: 0x00 unsigned word, 0x10
                    // signed word, 0x20 unsigned 32-bit, 0x30 signed 32-bit. The word FF FE prints
                    // 65534 under 0x00 and -2 under 0x10.
                    switch (wOpeCode2 & 0x30)
                    {
                        case 0x00:
                            strTemp = string.Format("{0:D}", wOperand); break;
                        case 0x10:
                            strTemp = string.Format("{0:D}", (short)wOperand); break;
                        case 0x20:
                            strTemp = string.Format("{0:D}", datLen); break;
                        default:
                            strTemp = string.Format("{0:D}", (int)datLen); break;
                    }
                    break;
                case 'Z':
                    // The stored number is read as decimal digits whose last digit counts in
                    // eights. So 25 becomes 2 * 8 + 5 = 21, and 1000 becomes 800.
                    wOperand = (ushort)((wOperand / 10 * 8) + wOperand % 10);
                    // Below 2688, which is seven blocks of 384, the value splits into a block
                    // number counted from 1, a 16-bit group within the block and a bit. Tracing
                    // 800: 800 / 384 + 1 = 3, 800 % 384 = 32 gives group 2, and the bit is 0,
                    // giving the text L0302.00.
                    if (wOperand < 2688)
                    {
                        ushort nSlot = (ushort)(wOperand / (16 * 8 * 3) + 1);
                        ushort nPoint = (ushort)(wOperand % (16 * 8 * 3) / 16);
                        ushort nBit = (ushort)(wOperand % 16);
                        strTemp = string.Format("L{0:d2}{1}{2}.{3:d2}", nSlot, nPoint / 8, nPoint % 8, nBit);
                    }
                    else
                    {
                        // From 2688 on, the offset is recounted from zero in groups of 128. A raw
                        // 3400 becomes 2720, minus 2688 is 32, so point 0, slot 2 and bit 0 give
                        // L1002.00.
                        wOperand -= 2688;
                        ushort nPoint = (ushort)(wOperand / 128);
                        ushort nSlot = (ushort)(wOperand % 128 / 16);
                        ushort nBit = (ushort)(wOperand % 16);
                        strTemp = string.Format("L1{0:d2}{1}.{2:d2}", nPoint, nSlot, nBit);
                    }
                    break;
                default:
                    // Any other prefix gets four digits; prefix D with number 123 prints D0123.
                    strTemp = string.Format("{0}{1:d4}", symbol, wOperand);
                    break;
            }

            // The two extra bytes of a six-byte record are reported through npAdd so callers can
            // step past them. Word records leave it unchanged.
            if ((operand[index] & 0x0f) == 0x0f)
            {
                npAdd += 2;
            }
            return strTemp;
        }

        /// <summary>
        /// 인수 T, C, R  첫번쨰 인수에 해당하는 문자열 만들기
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="codeHigh"></param>
        /// <param name="codeLow"></param>
        /// <returns></returns>
        private string GetType2FirstOperand(ushort type, byte codeHigh, byte codeLow)
        {
            String strTemp = string.Empty;
            // The opcode decides the prefix: 0x21, 0x22, 0x27 and 0x28 give T; 0x23 to 0x26 give
            // C; 0x29 and 0x2A give a four-digit D; 0x2B and 0x2C give R. Any other code returns
            // an empty string.
            ushort offset = (ushort)(codeHigh << 8 | codeLow);

            switch (type)
            {
                case 0x21:
                    strTemp = string.Format("{0}{1:D3}", "T", offset);
                    break;
                case 0x22:
                    strTemp = string.Format("{0}{1:D3}", "T", offset);
                    break;
                case 0x23:
                    strTemp = string.Format("{0}{1:D3}", "C", offset);
                    break;
                case 0x24:
                    strTemp = string.Format("{0}{1:D3}", "C", offset);
                    break;
                case 0x25:
                    strTemp = string.Format("{0}{1:D3}", "C", offset);
                    break;
                case 0x26:
                    strTemp = string.Format("{0}{1:D3}", "C", offset);
                    break;
                case 0x27:
                    strTemp = string.Format("{0}{1:D3}", "T", offset);
                    break;
                case 0x28:
                    strTemp = string.Format("{0}{1:D3}", "T", offset);
                    break;
                case 0x29:
                    strTemp = string.Format("{0}{1:D4}", "D", offset);
                    break;
                case 0x2A:
                    strTemp = string.Format("{0}{1:D4}", "D", offset);
                    break;
                case 0x2B:
                    strTemp = string.Format("{0}{1:D3}", "R", offset);
                    break;
                case 0x2C:
                    strTemp = string.Format("{0}{1:D3}", "R", offset);
                    break;
            }
            return strTemp;
        }
        /// <summary>
        /// 인수 T, C, R  두번째 인수에 해당하는 문자열 만들기
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="codeHigh"></param>
        /// <param name="codeLow"></param>
        /// <returns></returns>
        private string GetType2SecondOperand(ushort type, byte codeHigh, byte codeLow)
        {
            String strTemp = string.Empty;
            // Even opcodes print the word as a four-digit D number. These are the forms
            // ProcessTimerCounterTypeInstructionOperand makes by adding one when the preset is an
            // ENUM_R operand. Odd opcodes print a plain decimal preset, so bytes 00 64 give 100
            // under 0x21 and D0100 under 0x22.
            ushort offset = (ushort)(codeHigh << 8 | codeLow);

            switch (type)
            {
                case 0x22:
                case 0x24:
                case 0x26:
                case 0x28:
                case 0x2A:
                    strTemp = string.Format("{0}{1:D4}", "D", offset);
                    break;
                default:
                    strTemp = string.Format("{0}", offset);
                    break;
            }
            return strTemp;
        }

        /// <summary>
        /// V타입에 해당하는 Operand들의 Machine Code로의 변환이다.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="mnemonic"></param>
        /// <param name="machineCode"></param>
        /// <param name="index"></param>
        /// <param name="programAddress"></param>
        /// <param name="instructionType"></param>
        private void SetCalcOperand(IMnemonicList mnemonicList, IMnemonic mnemonic, byte[] machineCode, ref uint index, ref uint programAddress, int instructionType)
        {
            // instructionType here carries the table's OperandType. i is an offset from index
            // pointing at the type byte of the current operand record. Each record starts one byte
            // earlier and is four bytes long, or six when GetMnemonicOperand adds 2 for a 32-bit
            // constant. Most cases finish with index += i - 1, the byte after the last record. For
            // TIMA/CNTA, i starts at 3 and three word records take it to 15: 14 bytes, a 2-byte
            // head plus 12.
            Int32 i = 0;

            ushort j = 0;
            ushort wNumOfData = 0;

            string strTemp = string.Empty;
            short nSize = 0;

            switch (instructionType)
            {
                case 0:
                    // Case 0 has a 4-byte head followed by two records at offsets 4 and 8. The
                    // type byte at offset 5 decides whether the first record is six bytes long.
                    nSize = (short)(((machineCode[index + 5] & 0x0f) == 0x0f) ? 6 : 4);
                    strTemp = GetMnemonicOperand(machineCode, index + 5, ref i, machineCode[index + 1]);
                    strTemp = m_SymbolTable.CheckAndAdd(strTemp);
                    // Bit 0 of byte 3 marks the first operand as repeated ('R').
                    // ProcessMoveTypeInstructionOperand sets this same bit when that operand's
                    // RepeatChar is not '-'.
                    if (Convert.ToBoolean(machineCode[index + 3] & 0x01))
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 6), 0), string.Empty, strTemp, 'R');
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 6), 0), string.Empty, strTemp, '-');
                    }

                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 6], machineCode[index + 7], nSize);

                    // The second record starts after the first, so its offset grows by the 2 bytes
                    // GetMnemonicOperand added to i for a 32-bit first operand. Bit 0x04 of byte 3
                    // is its repeat flag.
                    nSize = (short)(((machineCode[index + 9 + i] & 0x0f) == 0x0f) ? 6 : 4);
                    strTemp = GetMnemonicOperand(machineCode, index + 9 + (uint)i, ref i, machineCode[index + 1]);
                    strTemp = m_SymbolTable.CheckAndAdd(strTemp);
                    if (Convert.ToBoolean(machineCode[index + 3] & 0x04))
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 10 + i), 0), string.Empty, strTemp, 'R');
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 10 + i), 0), string.Empty, strTemp);
                    }
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 10], machineCode[index + 11], nSize);

                    // Bit 0x80 of byte 2 means its low seven bits hold a repeat count, shown as an
                    // extra operand line at offset 2; byte 2 = 0x83 yields 3. The encoders write
                    // count | 0x80 there and otherwise leave byte 2 as 1.
                    if (Convert.ToBoolean(machineCode[index + 2] & 0x80))
                    {
                        ushort wData = (ushort)(machineCode[index + 2] & 0x7f);
                        strTemp = string.Format("{0}", wData);
                        strTemp = m_SymbolTable.CheckAndAdd(strTemp);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 2), 0), string.Empty, strTemp);
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 2], machineCode[index + 3]);
                    }

                    // Two word operands give 12 bytes, one 32-bit operand 14, and two 32-bit
                    // operands 16.
                    index += (uint)(12 + i);
                    programAddress += (uint)(12 + i);
                    break;
                case 1:
                    // Case 1 is the four-operand form built by
                    // ProcessIndirectMoveTypeInstructionOperand. Operand 1 carries repeat bit
                    // 0x01, operand 2 is present only with bit 0x08, operand 3 carries repeat bit
                    // 0x04, and operand 4 is present only with bit 0x10.
                    nSize = (short)(((machineCode[index + 5] & 0x0f) == 0x0f) ? 6 : 4);
                    strTemp = GetMnemonicOperand(machineCode, index + 5, ref i, machineCode[index + 1]);
                    strTemp = m_SymbolTable.CheckAndAdd(strTemp);
                    if ((machineCode[index + 3] & 0x01) > 0)
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 6), 0), string.Empty, strTemp, 'R');
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 6), 0), string.Empty, strTemp, '-');
                    }
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 6], machineCode[index + 7], nSize);

                    // 인수 2 
                    i = 9;
                    // When bit 0x08 is clear the second operand takes no bytes. A placeholder line
                    // with code bytes 0, 0 keeps its position in the list and i does not move,
                    // matching the encoder's zero-byte indicator line.
                    if ((machineCode[index + 3] & 0x08) > 0)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, string.Empty);
                        UpdateMnemonicList(mnemonicList, mnemonic, (byte)0, (byte)0);
                    }
                    // 인수3
                    nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                    strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                    strTemp = m_SymbolTable.CheckAndAdd(strTemp);
                    // Operand 3 is always present; its repeat flag is bit 0x04 of byte 3, the bit
                    // the encoder sets from the third line's RepeatChar.
                    if ((machineCode[index + 3] & 0x04) > 0)
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, strTemp, 'R');
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, strTemp, '-');
                    }
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                    i += 4;		// strTemp + 2Byte + Index명령수치
                    // 인수4
                    if ((machineCode[index + 3] & 0x10) > 0)
                    {
                        // Operand 4 is optional like operand 2 and is read only when bit 0x10 is
                        // set; otherwise another zero-code placeholder line is added.
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty);
                        UpdateMnemonicList(mnemonicList, mnemonic, (byte)0, (byte)0);
                    }
                    if (Convert.ToBoolean(machineCode[index + 2] & 0x80))
                    {
                        ushort wData = (ushort)(machineCode[index + 2] & 0x7f);
                        strTemp = string.Format("{0}", wData);
                        strTemp = m_SymbolTable.CheckAndAdd(strTemp);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 2), 0), string.Empty, strTemp);
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 2], machineCode[index + 3]);
                    }
                    // With all four word operands, i reaches 21 and the instruction spans 20
                    // bytes; without operand 2 it spans 16.
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                // TIMA,CNTA
                case 2:
                    // TIMA and CNTA have a 2-byte head, so the first record starts at offset 2 and
                    // its type byte sits at 3.
                    i = 3;
                    for (j = 0; j < 3; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 3:				// 16 -> WKTBL
                    // Bytes 2 and 3 give the number of table entries, high byte first. The entries
                    // start at offset 8 and are decoded first. The record at offset 4 is decoded
                    // after the loop, so its mnemonic comes last in the list although its position
                    // is offset 6.
                    wNumOfData = (ushort)(machineCode[index + 3] | (machineCode[index + 2] << 8));
                    i = 9;
                    for (j = 0; j < wNumOfData; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    nSize = (short)(((machineCode[index + 5] & 0x0f) == 0x0f) ? 6 : 4);
                    strTemp = GetMnemonicOperand(machineCode, index + 5, ref i, machineCode[index + 1]);
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 6), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 6], machineCode[index + 7], nSize);
                    // Three word entries take i from 9 to 21, so the instruction spans 20 bytes: a
                    // 4-byte head, the record at offset 4 and three entries.
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 4:
                case 13:	/* NDSET,WKTBLA */
                    // Four records follow a 2-byte head: i goes from 3 to 19 and the instruction
                    // spans 18 bytes. For NDSET, ProcessNDataSetTypeInstructionOperand writes the
                    // last listed operand first, so the records appear in that rotated order.
                    i = 3;
                    for (j = 0; j < 4; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 5:  // NRSET
                    // Two records follow a 2-byte head, 10 bytes for word operands.
                    i = 3;
                    for (j = 0; j < 2; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 6:     // 명령 D - ROOT, BCD, BIN
                case 18:
                    // Three records follow a 4-byte head, each with its own repeat flag in bit j
                    // of byte 3 (0x01, 0x02, 0x04). ProcessCMPTypeInstructionOperand sets those
                    // same bits. Word operands give 16 bytes.
                    i = 5;
                    for (j = 0; j < 3; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        // Casting the offset to int routes this call to the public
                        // GetMnemonicOperand overload. Its output matches the private one, since
                        // both read the same bits of the data-type value and print integers the
                        // same way.
                        strTemp = GetMnemonicOperand(machineCode, (int)(index + i), ref i, machineCode[index + 1]);
                        strTemp = m_SymbolTable.CheckAndAdd(strTemp);
                        if ((machineCode[index + 3] & (1 << j)) > 0)
                        {
                            mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, strTemp, 'R');
                        }
                        else
                        {
                            mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, strTemp, '-');
                        }
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    if (Convert.ToBoolean(machineCode[index + 2] & 0x80))
                    {
                        ushort wData = (ushort)(machineCode[index + 2] & 0x7f);
                        strTemp = string.Format("{0}", wData);
                        strTemp = m_SymbolTable.CheckAndAdd(strTemp);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 2), 0), string.Empty, strTemp);
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 2], machineCode[index + 3]);
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 7:
                    // One record follows a 2-byte head: 6 bytes.
                    i = 3;
                    nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                    strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                    i += 4;		// strTemp + 2Byte + Index명령수치
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 8:     // 명령 F - CTD, CTU
                    // Case 8 reads its one record at offset 4, then a count from the low five bits
                    // of byte 3.
                    i = 5;
                    nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                    strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                    i += 4;		// strTemp + 2Byte + Index명령수치
                    // The count is printed with two digits and placed on its own line at offset 2;
                    // byte 3 = 0x07 gives 07, and the instruction spans 8 bytes.
                    ushort wPreset = (ushort)(machineCode[index + 3] & 0x1f);
                    strTemp = m_SymbolTable.CheckAndAdd(wPreset.ToString("00"));
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 2), 0), string.Empty, strTemp);
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 2], machineCode[index + 3]);
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 9:
                    // The record count is the low six bits of byte 3, so 0x03 gives three records
                    // read from offset 4: 4 + 3 * 4 = 16 bytes.
                    wNumOfData = (ushort)(machineCode[index + 3] & 0x3f);
                    i = 5;
                    for (j = 0; j < wNumOfData; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 10:
                    // Two records are read from offset 4, then bits 0x20 and 0x10 of byte 3 become
                    // two letters.
                    i = 5;
                    for (j = 0; j < 2; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    // A set bit prints H and a clear one L, so 0x30 gives HH and 0x20 gives HL.
                    // ProcessDISPTypeInstructionOperand maps the letters back to the same bits.
                    strTemp = string.Format("{0}{1}", ((machineCode[index + 3] & 0x20) > 0) ? 'H' : 'L', ((machineCode[index + 3] & 0x10) > 0) ? 'H' : 'L');
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 2], machineCode[index + 3]);
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 11:
                    // Three records follow from offset 4: 16 bytes for word operands.
                    i = 5;
                    for (j = 0; j < 3; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0F) ? 6 : 4);
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 12:     /* CDISP, CWRT */
                    // The number of data items is the low five bits of byte 3. Bytes 2 and 3 also
                    // form a 2-byte line whose text is byte 2's low five bits.
                    // ProcessCDISPTypeInstructionOperand writes that value into byte 2 and the
                    // item count into byte 3.
                    ushort wNumOfCData = (ushort)(machineCode[index + 3] & 0x1f);
                    i = 5;
                    strTemp = string.Format("{0}", (machineCode[index + 2] & 0x1f));
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 2), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 2], machineCode[index + 3], 2);

                    strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], 4);
                    i += 4;		// strTemp + 2Byte + Index명령수치

                    // Bits 0x40 and 0x20 of byte 2 become two letters, the second right-aligned in
                    // four columns, so 0x60 prints H   H. The encoder checks the first character
                    // and then any later H, so this padded form reads back correctly.
                    strTemp = string.Format("{0}{1,4}", ((machineCode[index + 2] & 0x40) > 0) ? 'H' : 'L', ((machineCode[index + 2] & 0x20) > 0) ? 'H' : 'L');
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 2), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 2], machineCode[index + 3]);
                    // Each item is either a 4-byte literal-byte record or a 6-byte register
                    // record. GetCdispOperand adds 2 to i for the latter, so i lands on the next
                    // item's type byte.
                    for (j = 0; j < wNumOfCData; j++)
                    {
                        strTemp = GetCdispOperand(machineCode, (int)(index + i), ref i);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], 4);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 14:     /* TXD, RXD */
                    // Byte 5 is the number of data items, and byte 4 is shown on its own 2-byte
                    // line. ProcessTXDTypeInstructionOperand writes both as the second mnemonic's
                    // two code bytes.
                    wNumOfData = machineCode[index + 5];
                    strTemp = string.Format("{0}", machineCode[index + 4]);
                    mnemonic = new Mnemonic(new Point((int)(programAddress + 4), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                    UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 4], machineCode[index + 5], 2);

                    // Two operand records follow at offsets 6 and 10, each read from its type byte
                    // at i.
                    i = 7;
                    for (j = 0; j < 2; j++)
                    {
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], 4);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }

                    // After the two records i would point one byte into the data, so it moves back
                    // to the first item's lead byte: 15 - 1 = 14. Items are 2 bytes each, or 4 for
                    // a register item. The final advance therefore uses i itself rather than i -
                    // 1.
                    i -= 1;
                    for (j = 0; j < wNumOfData; j++)
                    {
                        // Byte 3 carries the BCC settings that GetCommOperand prints for items
                        // that are neither literal, register nor skip entries.
                        byte bcc = machineCode[index + 3];
                        strTemp = GetCommOperand(machineCode, (int)(index + i), bcc, ref i);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        // A leading < marks a register item, recorded as 4 bytes; every other item
                        // is recorded as 2.
                        if (strTemp[0] == '<')
                        {
                            UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], 4);
                        }
                        else
                        {
                            UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], 2);
                        }
                        i += 2;
                    }
                    // With two 2-byte items, the instruction spans 14 + 4 = 18 bytes.
                    index += (uint)i;
                    programAddress += (uint)i;
                    break;
                case 15:
                    // Six records follow from offset 2, taking i from 3 to 27: 26 bytes for word
                    // operands.
                    i = 3;
                    for (j = 0; j < 6; j++)
                    {
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], 4);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 16:     /* PLSM, UPDN */
                    // Five records follow from offset 2. The third is always formatted with data
                    // type 16, which means bits 0x10, a signed word. The others use the
                    // instruction's byte 1.
                    i = 3;
                    for (j = 0; j < 5; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        if (j == 2)
                            strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, 16);
                        else
                            strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 17:   /* PWM */
                    // PWM carries no operand records in this layout; i is still 0 here, so the
                    // instruction spans 4 bytes.
                    index += (uint)(4 + i);
                    programAddress += (uint)(4 + i);
                    break;
                case 19: //tabrd table read ahead code=Operand(T/C/D)
                    // n, the low six bits of byte 3, gives 2n + 1 records from offset 4. With n =
                    // 2 the loop decodes 5 records and the instruction spans 24 bytes.
                    wNumOfData = (ushort)(machineCode[index + 3] & 0x3f);
                    i = 5;
                    for (j = 0; j < (wNumOfData * 2 + 1); j++)
                    {
                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], 4);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 20: // EPS
                    // Three records follow. The first is formatted with data type 0, an unsigned
                    // word, and the other two with byte 1's data-type bits: 14 bytes for word
                    // operands.
                    i = 3;
                    for (j = 0; j < 3; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        ushort dataType = 0;
                        if (j == 0)
                        {
                            dataType = 0;
                        }
                        else
                        {
                            dataType = machineCode[index + 1];
                        }

                        strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, dataType);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 21: // DUTY
                    // This is the PLS layout, except that the third record uses data type 0, an
                    // unsigned word, instead of 16.
                    i = 3;
                    for (j = 0; j < 5; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        if (j == 2)
                            strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, 0);
                        else
                            strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 22: // PLS
                    // Same layout as PLSM and UPDN: five records after a 2-byte head, with the
                    // third forced to data type 16, a signed word.
                    i = 3;
                    for (j = 0; j < 5; j++)
                    {
                        nSize = (short)(((machineCode[index + i] & 0x0f) == 0x0f) ? 6 : 4);
                        if (j == 2)
                            strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, 16);
                        else
                            strTemp = GetMnemonicOperand(machineCode, index + (uint)i, ref i, machineCode[index + 1]);
                        mnemonic = new Mnemonic(new Point((int)(programAddress + 1 + i), 0), string.Empty, m_SymbolTable.CheckAndAdd(strTemp));
                        UpdateMnemonicList(mnemonicList, mnemonic, machineCode[index + 1 + i], machineCode[index + 2 + i], nSize);
                        i += 4;		// strTemp + 2Byte + Index명령수치
                    }
                    index += (uint)(i - 1);
                    programAddress += (uint)(i - 1);
                    break;
                case 99:			// JUMP
                    // i is still 0, so JUMP occupies exactly two bytes.
                    index += (uint)(2 + i);
                    programAddress += (uint)(2 + i);
                    break;
            }
        }

        /// <summary>
        /// 피연산자 유형 정보와 옵션정보를 이용해 명령의 Machine Code사이즈 정보를 얻는다.
        /// </summary>
        /// <param name="operandType"></param>
        /// <returns></returns>
        private int GetInstructionSize(int operandType)
        {
            // Gives the head length for each operand type: 4 or 2, and 0 for any type not listed.
            // The type 3 decoder stores this on the head mnemonic before SetCalcOperand reads the
            // records.
            int nSize = 0;
            switch (operandType)
            {
                case 0: //ALUA, ALUAW
                case 1: //ROOT
                case 3: //BCD, BIN
                case 6: //ALUD
                case 8: //CTD, CTU
                case 9: //MLPY
                case 10: //LHUP
                case 11: //MLPYD
                case 14: //TXD, RXD
                case 15: //MCC
                case 16: //PLSM, PLSE, UPDN
                case 17: //PWM
                case 18: //XOR
                case 19: //TABRD
                    nSize = 4;
                    break;
                // 2 bytes
                case 2: //TIMA, CNTA
                case 4: //NDSET
                case 5: //NRSET
                case 7: //SFTL
                case 12: //CDISP, CWRT
                case 13: //WKTBLA
                case 20: //EPS
                case 21: //DUTY
                case 22: //PLS
                case 99: //JUMP
                    nSize = 2;
                    break;
            }
            return nSize;
        }

        /// <summary>
        /// CDISP에 사용하는 CDATA가 n진수 문자열인 Operand를 리턴한다.
        /// </summary>
        /// <param name="machineCode"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        /// <returns></returns>
        private string GetCdispOperand(byte[] machineCode, int index, ref int addSize)
        {
            // index points at the item's type byte. A low nibble of 0x0E marks a literal byte held
            // in the following word, printed as two hex digits in quotes, so 00 41 prints '41'.
            // This matches the 00, 0x0E, 00, value records ProcessCDISPTypeInstructionOperand
            // writes for quoted text.
            ushort wOperand = (ushort)((machineCode[index + 1] << 8) | machineCode[index + 2]);
            string symbol = string.Empty;
            string strTemp = string.Empty;
            
            if ((machineCode[index] & 0x0f) == 0x0e)
            {
                strTemp = string.Format("'{0:X2}'", wOperand);
            }
            else
            {
                System.Char type = ' ';
                // For a register item, byte index + 4 holds a letter code in bits 0x30 (A, B or -)
                // and byNr1 in its low nibble, and index + 3 holds byNc1. Text such as D0100 A2 05
                // is encoded with these bytes as 05 and 02.
                switch (machineCode[index + 4] & 0x30)
                {
                    case 0x00:
                        type = 'A';
                        break;
                    case 0x10:
                        type = 'B';
                        break;
                    case 0x20:
                        type = '-';
                        break;
                }

                symbol = GetOperandSymbolCharacter(machineCode[index]);
                // Timer and counter numbers are printed with three digits and other registers with
                // four, inside angle brackets.
                if (symbol[0] == 'T' || symbol[0] == 'C')
                {
                    strTemp = string.Format("<{0}{1:D3} {2}{3} {4:D2}>", symbol, wOperand, type, (ushort)(machineCode[index + 4] & 0xf), (ushort)(machineCode[index + 3] & 0x1f));
                }
                else
                {
                    strTemp = string.Format("<{0}{1:D4} {2}{3} {4:D2}>", symbol, wOperand, type, (ushort)(machineCode[index + 4] & 0xf), (ushort)(machineCode[index + 3] & 0x1f));
                }
                // Register items are 6 bytes, 2 more than the step the caller adds per item.
                addSize += 2;
            }
            return strTemp;
        }

        /// <summary>
        /// TXD, RXD Command에 사용하는 데이터 S1, S2, D1, D2를 반환
        /// </summary>
        /// <param name="machineCode"></param>
        /// <param name="index"></param>
        /// <param name="add"></param>
        /// <param name="bcc"></param>
        /// <returns></returns>
        private string GetCommOperand(byte[] machineCode, int index, ushort bcc, ref int addSize)
        {
            string operand = string.Empty;
            // Bit 0x80 of the lead byte marks a 4-byte register item: its low seven bits are
            // byNc1, the next byte holds the letter code and byNr1, and the last two hold the
            // register number. Bytes 85 02 00 64 therefore print <D0100 A2 05>, as
            // ProcessTXDTypeInstructionOperand writes them.
            if (Convert.ToBoolean(machineCode[index] & 0x80))
            {
                ushort value = (ushort)(machineCode[index + 2] << 8 | machineCode[index + 3]);
                System.Char type = ' ';
                switch (machineCode[index + 1] & 0x30)
                {
                    case 0x00:
                        type = 'A';
                        break;
                    case 0x10:
                        type = 'B';
                        break;
                    case 0x20:
                        type = '-';
                        break;
                }
                operand = string.Format("<D{0:d4} {1}{2} {3:d2}>", value, type, (ushort)(machineCode[index + 1] & 0x0f), (ushort)(machineCode[index] & 0x7f));
                addSize += 2;
            }
            else if ((machineCode[index] & 0xf0) == 0x10)
            {
                // High nibble 1 is a literal byte, with lead 0x10, or 0x11 as the encoder writes
                // for the first RXD byte. It is printed as two hex digits.
                operand = string.Format("'{0:X2}'", machineCode[index + 1]);
            }
            else if ((machineCode[index] & 0xf0) == 0x30)
            {
                // High nibble 3 is a skip count, so the item 30 05 prints #SKIP 05#.
                operand = string.Format("#SKIP {0:D2}#", machineCode[index + 1]);
            }
            else
            {
                // Any other item is a BCC entry. Its first letter comes from bit 0 of the
                // instruction's byte 3 (A when set, X otherwise) and its count from the remaining
                // bits, bcc >> 1. The item's own second byte gives A or - from its high nibble and
                // a digit from its low one. Byte 3 = 0x0B with item 20 03 prints [BCC AA3 05].
                System.Char type = ' ';
                if (Convert.ToBoolean(bcc & 0x01))
                {
                    type = 'A';
                }
                else
                {
                    type = 'X';
                }
                System.Char swt = ' ';
                if ((machineCode[index + 1] & 0xf0) == 0x00)
                {
                    swt = 'A';
                }
                else
                {
                    swt = '-';
                }
                operand = string.Format("[BCC {0}{1}{2} {3:d2}]", type, swt, (ushort)(machineCode[index + 1] & 0x0f), bcc >> 1);
            }
            return operand;
        }

        /// <summary>
        /// 자세한 기능은 하위개체를 참조하고 공통적인 부분만 기능을 한다.
        /// </summary>
        /// <param name="regno"></param>
        /// <param name="add"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetMnemonicOperand(byte[] operand, int index, ref int add, int opeCode2)
        {
            // Decodes exactly like the private overload and is reached when the offset is an int.
            // The only difference is the format string "{0}" versus "{0:D}", which print integers
            // identically.
            string strTemp = string.Empty;
            ushort wOperand = (ushort)((operand[index + 1] << 8) | operand[index + 2]);

            string symbol = GetOperandSymbolCharacter(operand[index]);
            uint datLen = 0;

            switch (symbol[0])
            {
                case 'C':
                case 'R':
                case 'T':
                    strTemp = string.Format("{0}{1:d3}", symbol, wOperand);
                    break;
                case '\0':
                    if ((operand[index] & 0x0f) == 0x0f)
                    {
                        datLen = ((uint)wOperand << 16) | ((uint)(operand[index + 3]) << 8) | (operand[index + 4]);
                    }
                    switch (opeCode2 & 0x30)
                    {
                        case 0x00:
                            strTemp = string.Format("{0}", wOperand); break;
                        case 0x10:
                            strTemp = string.Format("{0}", (short)wOperand); break;
                        case 0x20:
                            strTemp = string.Format("{0}", datLen); break;
                        default:
                            strTemp = string.Format("{0}", (int)datLen); break;
                    }
                    break;
                case 'Z':
                    wOperand = (ushort)((wOperand / 10 * 8) + wOperand % 10);
                    if (wOperand < 2688)
                    {
                        ushort nSlot = (ushort)(wOperand / (16 * 8 * 3) + 1);
                        ushort nPoint = (ushort)(wOperand % (16 * 8 * 3) / 16);
                        ushort nBit = (ushort)(wOperand % 16);
                        strTemp = string.Format("L{0:d2}{1}{2}.{3:d2}", nSlot, nPoint / 8, nPoint % 8, nBit);
                    }
                    else
                    {
                        wOperand -= 2688;
                        ushort nPoint = (ushort)(wOperand / 128);
                        ushort nSlot = (ushort)(wOperand % 128 / 16);
                        ushort nBit = (ushort)(wOperand % 16);
                        strTemp = string.Format("L1{0:d2}{1}.{2:d2}", nPoint, nSlot, nBit);
                    }
                    break;
                default:
                    strTemp = string.Format("{0}{1:d4}", symbol, wOperand);
                    break;
            }

            if ((operand[index] & 0x0f) == 0x0f)
            {
                add += 2;
            }
            return strTemp;
        }

        /// <summary>
        /// Comment데이터를 읽어 Ladder 객체에 쓰기 위한 처리
        /// </summary>
        /// <param name="machineCode"></param>
        /// <param name="programIndex"></param>
        /// <param name="ladderProgram"></param>
        private void SetCommentToLadder(byte[] machineCode, ref uint programIndex, ILadder ladderProgram)
        {
            // programIndex enters at the block's first byte. The first step skips the two code
            // bytes, and the word after them gives the payload length in words, doubled to bytes.
            programIndex += 2;
            ushort wDataSize = (ushort)(GlobalFunctions.MakeWord(machineCode[programIndex + 1], machineCode[programIndex]) * 2);
            programIndex += 2;
            // programIndex now sits on the payload. Its first four bytes are read as ASCII and
            // compared with fixed marker strings to decide where the payload goes.
            byte[] tmpBuf = new byte[4];
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                tmpBuf[nIndex] = (byte)(machineCode[programIndex + nIndex]);
            }
            if (System.Text.Encoding.ASCII.GetString(tmpBuf).Equals("TALVINIA"))
            {
                // The symbol-file list is created on first use, so payloads from several blocks
                // accumulate in code order.
                if (m_SymbolTable.SymbolFile == null)
                    m_SymbolTable.SymbolFile = new List<byte>();

                for (int nIndex = 0; nIndex < wDataSize; nIndex++)
                {
                    m_SymbolTable.SymbolFile.Add((byte)(machineCode[programIndex + nIndex]));
                }
            }
            else if (System.Text.Encoding.ASCII.GetString(tmpBuf).Equals("IDED"))
            {
                // For this marker the four marker bytes are dropped and the remaining wDataSize -
                // 4 bytes are handed to the ladder as download data.
                List<byte> cmmData = new List<byte>();
                for (int nIndex = 0; nIndex < wDataSize - 4; nIndex++)
                {
                    byte data = (byte)(machineCode[programIndex + 4 + nIndex]);
                    cmmData.Add(data);
                }
                ladderProgram.SaveCommendDownloadData(cmmData);
            }
            else
            {
                // Any other block is a rung comment. The payload after its first four bytes is
                // decoded as ASCII into a buffer sized wDataSize, so the last four buffer bytes
                // stay zero. The comment is attached at programIndex + wDataSize + 2, the address
                // just past the block's two trailing bytes.
                byte[] tmpBuf2 = new byte[wDataSize];
                string strTemp;
                for (int nIndex = 0; nIndex < wDataSize - 4; nIndex++)
                {
                    tmpBuf2[nIndex] = (byte)(machineCode[programIndex + 4 + nIndex]);
                }
                strTemp = System.Text.Encoding.ASCII.GetString(tmpBuf2);
                // A zero wDataSize leaves an empty buffer and an empty string, so no comment is
                // added.
                if (!strTemp.Equals(string.Empty))
                {
                    ladderProgram.AddRungComment(programIndex + wDataSize + 2, strTemp);
                }
                tmpBuf2 = null;
            }
            // This leaves programIndex after the payload and the two trailing bytes; a 12-byte
            // payload makes a block of 2 + 2 + 12 + 2 = 18 bytes. The caller then sets
            // programAddress to the same value.
            programIndex += (uint)(wDataSize + 2);
        }
        #endregion

        #region PLC Members
        /// <summary>
        /// Supplies the localized messages, looked up by key through GetMLString, that
        /// ConvertInstruction and ValidateTXDRXD return.
        /// </summary>
        private WindLDR.Globals.ResourceManagement.XMLResourceManager resourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

        /// <summary>
        /// Currently this method does not do anything
        /// </summary>
        public void CheckFunctionAreaSettings(ILadder ladder, ISymbolTable symbolTable)
        {
        }

        public override int IsFirmwareSupportedByThisWindLDR(global::CommonInterfaces.IProgramEditor programEditor)
        {
            // Only the program-protection setting is consulted. Levels A and B copy the protect
            // code into ProtectionPassword and return 3; any other setting returns 0.
            ProtectProgramMode programProtectSetting = GetFunctionAreaSettings().GetProtectProgram();

            if (programProtectSetting == ProtectProgramMode.Level_A || programProtectSetting == ProtectProgramMode.Level_B)
            {
                ProtectionPassword = this.GetFunctionAreaSettings().GetUserProgramProtectCodeAsString();
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// Returns string corresponding to PLC type specified in section (comment area)
        /// </summary>
        /// <param name="a_iType"></param>
        /// <returns></returns>
        public override string GetPlcTypeName(int a_iType)
        {
            switch (a_iType)
            {
                case 0:
                    return IDS_ONC_TYPE0;
                case 1:
                    return IDS_ONC_TYPE1;
                case 2:
                    return IDS_ONC_TYPE2;
                case 3:
                    return IDS_ONC_TYPE3;
                case 4:
                    return IDS_ONC_TYPE4;
                case 5:
                    return IDS_ONC_TYPE5;
                case 6:
                    return IDS_ONC_TYPE6;
                case 7:
                    return IDS_ONC_TYPE7;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns byte corresponding to the operand prefix passed in
        /// </summary>
        /// <param name="operand"></param>
        /// <returns></returns>
        public override byte GetOperandTypeChunkCode(string operand)
        {
            // Produces the type byte written as code byte 1 of operand records and LOD-type heads.
            // Shift registers and ENUM_Z share 0x0A. Constants get 0x0E, the value GetCdispOperand
            // tests for literal bytes, and ProcessAllocationNumber replaces it with 0x0F for
            // 32-bit constants. Unrecognised text yields 0xFF. Surrounding spaces are trimmed
            // first.
            operand = operand.Trim();

            switch (GlobalFunctions.GetOperandType(operand))
            {
                case EnumOperandTypes.InputRelay:
                    return 0x00;

                case EnumOperandTypes.OutputRelay:
                    return 0x01;

                case EnumOperandTypes.InternalRelay:
                    return 0x02;

                case EnumOperandTypes.Timer:
                    return 0x03;

                case EnumOperandTypes.Counter:
                    return 0x05;

                case EnumOperandTypes.ENUM_SM:
                    return 0x08;

                case EnumOperandTypes.DataRegister:
                    return 0x09;

                case EnumOperandTypes.ShiftRegister:
                case EnumOperandTypes.ENUM_Z:
                    return 0x0a;

                case EnumOperandTypes.ENUM_INDIRECT:
                    return 0x0b;

                case EnumOperandTypes.Constant:
                    return 0x0e;

                default:
                    return 0xff;
            }
        }
     
        /// <summary>
        /// Returns the number to be add to the ladder size for downloading the given rung comment
        /// This includes the size of the binary code for the Comment itself as well as an
        /// offset to be added to prevent the comment binary code from being executed by the PLC.
        /// </summary>
        /// <param name="rung"></param>
        /// <returns></returns>
        public override long GetRungCommentCodeSize(IRung rung)
        {
            string comment = rung.RungComment;
            if (comment.Length == 0)
            {
                return 0;
            }
            int commentLength = comment.Length;
            // The size is the text length plus 10 plus a pad byte for odd lengths, so a
            // 7-character comment gives 7 + 10 + 1 = 18. That equals the 2 + 2 + 4 + 8 + 2 bytes
            // SetCommentToLadder consumes for a block carrying eight text bytes after its four
            // leading payload bytes.
            commentLength += 10 + commentLength % 2;
            return commentLength;
        }
        /// <summary>
        /// This method will add the required machine code to the given mnemonicList for a given coil/instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        public override void ConvertMnemonicToMachineCode(IMnemonicList mnemonicList)
        {
            try
            {
                // Each handler returns how many operand lines after the head belong to its
                // instruction, and the loop steps over the head and those lines. A Move with a
                // repeat count returns 3, so the next head is four mnemonics on.
                int ithCommand = 1;
                for (int commandIndex = 0; commandIndex < mnemonicList.GetMnemonicCount(); commandIndex += ithCommand)
                {
                    ithCommand = this.ProcessOperand(mnemonicList, commandIndex) + 1;
                    // A handler result of -1, for an unknown instruction, makes the step 0.
                    // Conversion then ends at that mnemonic and the rest of the list is not
                    // processed.
                    if ((ithCommand < 1))
                    {
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This method will return the code file size for the specified current program size.
        /// For downloading operations rounding is not required so it simply returns the given code file size.
        /// </summary>
        /// <param name="a_iCurrentProgramSize"></param>
        /// <returns></returns>
        public override long GetCodeFileSizeInBytes(int a_iCurrentProgramSize)
        {
            // The program part, without the function area, is rounded up to a multiple of 2000
            // bytes and the function area is added back. If FunctionAreaSettingsSize is 768, a
            // size of 3000 leaves 2232, rounds to 4000 and returns 4768.
            long oneKBytes = 2000;
            long Programsize = a_iCurrentProgramSize - GetFunctionAreaSettings().FunctionAreaSettingsSize;
            long codeFileSizeInByte = ((Programsize / oneKBytes) + ((Programsize % oneKBytes) > 0 ? 1 : 0)) * oneKBytes + GetFunctionAreaSettings().FunctionAreaSettingsSize;
            // 2768 is 2000 plus the 768 returned by GetFunctionAreaSettingsSize. Small or empty
            // programs end up here; with a 768-byte area, a size of 1000 also gives 2768.
            codeFileSizeInByte = codeFileSizeInByte < 2768 ? 2768 : codeFileSizeInByte;
            return codeFileSizeInByte;
        }

        /// <summary>
        /// This method will return the total code size using the given userProgramSize
        /// </summary>
        /// <param name="userProgramSize"></param>
        /// <returns></returns>
        public override long GetTotalCodeSize(long userProgramSize)
        {
            // Adds the fixed 768-byte function area from GetFunctionAreaSettingsSize to the
            // program size.
            return userProgramSize + this.GetFunctionAreaSettingsSize();
        }
        public override int GetCommentDownloadJumpCodeSize()
        {
            // Six bytes is the framing GetJumpCodesForCommentDownload adds apart from padding:
            // four leading bytes and two trailing ones.
            return 6;
        }
        public override EnumPLCTypes GetPLCType()
        {
            return EnumPLCTypes.FC4A_MICRO_SMART;
        }
        public override long GetMaximumCodeFileSizeInByte()
        {
            // 64768 is 64000 plus the 768-byte function area, and it fits the 16-bit size field
            // SetCodeFileSizeInBytes writes, as 0xFD00.
            return 64768;
        }

        public override void GetJumpCodesForCommentDownload(System.Collections.ArrayList binaryCodes)
        {
            // Wraps the payload in place and needs its byte count first. The size stored in front
            // is the payload length in words, rounded up for an odd byte count.
            int count = binaryCodes.Count;
            int wordCount = count / 2;

            bool isOdd = false;
            if (count % 2 == 1)
            {
                isOdd = true;
            }
            if (isOdd)
            {
                wordCount += 1;
            }
            // The four Insert(0) calls run in reverse order, so the list begins 99, 0, size high
            // byte, size low byte.
            binaryCodes.Insert(0, (byte)(wordCount & 0xFF));
            binaryCodes.Insert(0, (byte)((wordCount & 0xFF00) >> 8));
            binaryCodes.Insert(0, (byte)0);
            binaryCodes.Insert(0, (byte)99);
            // An odd payload gets one zero pad, and 100, 0 closes the block. Five payload bytes
            // give a word count of 3 and a 12-entry list: 99 0 0 3, the five bytes, 0, 100 0.
            if (isOdd) { binaryCodes.Add(0); }
            binaryCodes.Add(100);
            binaryCodes.Add(0);
        }
        /// <summary>
        /// This method returns the maximum binary code size allowed to be downloaded at the same time.
        /// For FC3A this size includes:
        ///     - Program Binary Code,
        ///     - Jump table, and
        ///     - 4 bytes that seem to serve no purpose
        /// </summary>
        /// <returns></returns>
        public override int GetMaximumSizeForCommentDownload()
        {
            // The limit is 64768 - 6 - 4 = 64758 bytes.
            return (int)(GetMaximumCodeFileSizeInByte() - GetCommentDownloadJumpCodeSize() - 4);
        }
        #endregion

        #region Methods set to Protected in PLC base class
        /// <summary>
        /// This method will add the required machine code to the given mnemonicList for a given coil/instruction
        /// and return the number of mnemonics in the current instruction.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        private int ProcessOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // The return value is the number of operand mnemonics after the head that belong to
            // it. It is 0 for single-line instructions, including the IDs that return 0 directly,
            // and -1 when no table entry, name or handler exists.
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            InstructionInfo instructionInfo = GetInstructionInfo(mnemonic);

            if ((instructionInfo == null) || (instructionInfo.OperatorName == string.Empty))
            {
                return -1;
            }
            // The head's code bytes 0 and 1 come from the table before any handler runs.
            // ProcessAllocationNumber reads byte 1's data-type bits to choose record sizes, so
            // this order matters.
            mnemonic.SetMachineCode(0, instructionInfo.MachineCode[0]);
            mnemonic.SetMachineCode(1, instructionInfo.MachineCode[1]);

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
                    return this.ProcessLODTypeInstructionOperand(mnemonicList, commandIndex);

                case 1005:
                case 1006:
                case 1009:
                case 1010:
                case 1012:
                case 1013:
                case 1014:
                case 1044:
                case 1045:
                case 1046:
                case 1047:
                case 1048:
                case 1051:
                case 1133:
                    // These IDs need nothing beyond the two table bytes and take no operand lines.
                    return 0;

                case 1019:
                case 1020:
                case 1021:
                case 1022:
                case 1320:
                case 1321:
                case 1322:
                case 1323:
                case 1023:
                case 1026:
                case 1027:
                case 1033:
                case 1034:
                case 1324:
                case 1325:
                case 1326:
                case 1092:
                case 1093:
                case 1094:
                case 1095:
                    return this.ProcessTimerCounterTypeInstructionOperand(mnemonicList, commandIndex);

                case 1024:
                case 1025:
                    return this.ProcessShiftRegisterTypeInstructionOperand(mnemonicList, commandIndex);

                case 1052:
                case 1053:
                    return this.ProcessMoveTypeInstructionOperand(mnemonicList, commandIndex);

                case 1054:
                case 1055:
                    return this.ProcessIndirectMoveTypeInstructionOperand(mnemonicList, commandIndex);

                case 1101:
                case 1105:
                case 1111:
                case 1112:
                case 1117:
                case 1118:
                case 1131:
                    return this.ProcessXCHGTypeInstructionOperand(mnemonicList, commandIndex);

                case 1098:
                    return this.ProcessNRSTypeInstructionOperand(mnemonicList, commandIndex);

                case 1056:
                case 1057:
                case 1058:
                case 1059:
                case 1060:
                case 1061:
                case 1062:
                case 1063:
                case 1064:
                case 1065:
                case 1066:
                case 1067:
                case 1068:
                    return this.ProcessCMPTypeInstructionOperand(mnemonicList, commandIndex);

                case 1103:
                case 1104:
                case 1107:
                case 1129:
                case 1130:
                    return this.ProcessIncrementTypeInstructionOperand(mnemonicList, commandIndex);

                case 1132:
                    return this.ProcessLabelTypeInstructionOperand(mnemonicList, commandIndex);

                case 1097:
                    return this.ProcessNDataSetTypeInstructionOperand(mnemonicList, commandIndex);

                case 1137:
                case 1260:
                    return this.ProcessAverageTypeInstructionOperand(mnemonicList, commandIndex);

                case 1096:
                case 1113:
                case 1114:
                case 1115:
                case 1116:
                case 1135:
                case 1136:
                    return this.ProcessHexToASCIITypeInstructionOperand(mnemonicList, commandIndex);

                case 1069:
                case 1070:
                case 1071:
                case 1072:
                case 1108:
                case 1109:
                case 1110:
                    return this.ProcessSFTLTypeInstructionOperand(mnemonicList, commandIndex);

                case 1099:
                case 1100:
                case 1102:
                    return this.ProcessIBMVTypeInstructionOperand(mnemonicList, commandIndex);

                case 1119:
                    return this.ProcessWeekCompareTypeInstructionOperand(mnemonicList, commandIndex);

                case 1120:
                    return this.ProcessWeekTableTypeInstructionOperand(mnemonicList, commandIndex);

                case 1106:
                    return this.ProcessSUMTypeInstructionOperand(mnemonicList, commandIndex);

                case 1121:
                    return this.ProcessCDISPTypeInstructionOperand(mnemonicList, commandIndex);

                case 1078:
                    return this.ProcessDISPTypeInstructionOperand(mnemonicList, commandIndex);

                case 1079:
                    return this.ProcessDGRDTypeInstructionOperand(mnemonicList, commandIndex);

                case 1090:
                case 1091:
                    return this.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex);

                case 1134:
                    return this.ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);

                case 1050:
                case 1261:
                case 1290:
                case 1291:
                case 1292:
                case 1293:
                case 1294:
                    return this.ProcessMACROTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

                default:
                    return -1;
            }
        }

        #region [Process Operation Methods]

        private int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, int instID)
        {
            // Builds the block the decoder's type 4 branch reads back: code 0x61 0x00, a zero
            // number in bytes 4 to 7, then a form byte in byte 9. OperatorID 1050 gives 0, 1261
            // gives 1, and 1290 to 1294 give 2 to 6.
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(0, 0x61);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(1, 0x00);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(4, 0x00);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(5, 0x00);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(6, 0x00);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(7, 0x00);

            byte instruction = 0x00;
            switch (instID)
            {
                case 1050:
                    instruction = 0x00;
                    break;
                case 1261:
                    instruction = 0x01;
                    break;
                case 1290:
                    instruction = 0x02;
                    break;
                case 1291:
                    instruction = 0x03;
                    break;
                case 1292:
                    instruction = 0x04;
                    break;
                case 1293:
                    instruction = 0x05;
                    break;
                case 1294:
                    instruction = 0x06;
                    break;
            }
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(8, 0x00);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(9, instruction);

            switch (instID)
            {
                // Only IDs 1050 and 1261 set the size word, the trailer 0x62 0x00 and
                // MachineCodeBytes. For 1050 the size word 4 means 8 payload bytes, and with four
                // leading and two trailing bytes the block is 14 long.
                case 1050:
                    {
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(2, 0x00);
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, 0x04);
                        string strMacroNo = mnemonicList.GetMnemonic(ithCommand).Operand;
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(10, 0x00);
                        // The macro number text is parsed as a byte into byte 11, so "5" yields 00
                        // 05 in bytes 10 and 11; text above 255 makes Byte.Parse throw.
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(11, Byte.Parse(strMacroNo));
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(12, 0x62);
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(13, 0x00);
                        mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes = 14;
                    }
                    break;
                case 1261:
                    {
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(2, 0x00);
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, 0x03);
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(10, 0x62);
                        mnemonicList.GetMnemonic(ithCommand).SetMachineCode(11, 0x00);
                        mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes = 12;
                    }
                    break;
            }
            return 0;
        }

        private int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // Fills the operand lines like a table instruction, then stores (count - 1) / 2 in
            // byte 3, so seven operand lines give 3.
            int commandCount = this.ProcessWKTBLTypeInstructionOperand(mnemonicList, ithCommand);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, (byte)((commandCount - 1) / 2));
            return commandCount;
        }

        public int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                int commandCount = 0;
                IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
                string operand = mnemonic.Operand;

                // Single-line bit instructions use code byte 1 for the operand's type byte.
                mnemonic.SetMachineCode(1, this.GetOperandTypeChunkCode(operand));

                // Bytes 2 and 3 take tmpOperand[1] then tmpOperand[0], which is high byte first on
                // a little-endian host. The result 0 means no operand lines follow.
                byte[] tmpOperand = BitConverter.GetBytes(this.GetMonitorNumber(operand));
                mnemonic.SetMachineCode(2, tmpOperand[1]);
                mnemonic.SetMachineCode(3, tmpOperand[0]);
                mnemonic.MachineCodeBytes = 4;
                return commandCount;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int ProcessTimerCounterTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // The head carries the timer or counter number in bytes 2 and 3, and the next line
                // the preset, so one operand line is consumed.
                int commandCount = 1;
                IMnemonic mnemonic1 = mnemonicList.GetMnemonic(commandIndex);
                IMnemonic mnemonic2 = mnemonicList.GetMnemonic(commandIndex + 1);
                mnemonic1.MachineCodeBytes = 4;
                // The double-word counters (opcode 25) keep their preset in 4 bytes.
                bool doubleWord = mnemonic1.GetMachineCode(0) == 0x25;
                // The opcode test runs before the ENUM_R adjustment below. An opcode 0x25 that
                // becomes 0x26 therefore still gets the 4-byte preset field, as the decoder
                // expects for 0x26.
                mnemonic2.MachineCodeBytes = (short)(doubleWord ? 4 : 2);
                string operand1 = mnemonic1.Operand;
                string operand2 = mnemonic2.Operand;

                // A preset given as an ENUM_R operand moves the opcode to the next, even code,
                // which the decoder prints as a D number. A constant keeps the code, and any other
                // operand type throws.
                switch (GlobalFunctions.GetOperandType(operand2))
                {
                    case EnumOperandTypes.ENUM_R:
                        mnemonic1.SetMachineCode(0, (byte)(mnemonic1.GetMachineCode(0) + 1));
                        break;
                    case EnumOperandTypes.ENUM_CONSTANT_K:
                        mnemonic1.SetMachineCode(0, mnemonic1.GetMachineCode(0));
                        break;
                    default:
                        throw new System.Exception();
                }
                if ((!operand1.Equals(string.Empty)) || (operand1.Length > 0))
                {
                    byte[] tmp = BitConverter.GetBytes(this.GetMonitorNumber(operand1));
                    mnemonic1.SetMachineCode(2, tmp[1]);
                    mnemonic1.SetMachineCode(3, tmp[0]);
                }
                if ((!operand2.Equals(string.Empty)) || (operand2.Length > 0))
                {
                    byte[] tmp = BitConverter.GetBytes(this.GetMonitorNumber(operand2));
                    // BitConverter gives the low byte first on a little-endian host, and copying
                    // from the end reverses it. Preset 100 in two bytes is written 00 64, and a
                    // four-byte preset 100000 as 00 01 86 A0.
                    for (int i = 0; i < mnemonic2.MachineCodeBytes; i++)
                        mnemonic2.SetMachineCode(i, tmp[mnemonic2.MachineCodeBytes - 1 - i]);
                }
                return commandCount;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private int ProcessShiftRegisterTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // The head gets 4 bytes and the next line a 2-byte value; one operand line is
                // consumed.
                int commandCount = 1;
                mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 4;
                mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = 2;
                string operand1 = mnemonicList.GetMnemonic(commandIndex).Operand;
                string operand2 = mnemonicList.GetMnemonic(commandIndex + 1).Operand;

                // One leading letter is removed before parsing, so R010 becomes 10 in bytes 2 and
                // 3; a non-numeric remainder makes int.Parse throw.
                if (!string.IsNullOrEmpty(operand1) && char.IsLetter(operand1.ToCharArray()[0]))
                {
                    operand1 = operand1.Substring(1);
                }

                int replaceValue = int.Parse(operand1);
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, this.HIBYTE((uint)replaceValue));
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, this.LOWBYTE((uint)replaceValue));
                ushort andC;

                // A $ prefix followed by hex digits is read as hexadecimal, so $1F gives 31; other
                // text is read as decimal. A failed TryParse leaves 0.
                if (operand2.StartsWith("$") && GlobalFunctions.IsHexString(operand2.Substring(1)))
                {
                    ushort.TryParse(operand2.Substring(1), System.Globalization.NumberStyles.HexNumber, null, out andC);
                }
                else
                {
                    ushort.TryParse(operand2, System.Globalization.NumberStyles.Integer, null, out andC);
                }
                mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, (byte)this.HIBYTE((uint)andC));
                mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(1, this.LOWBYTE((uint)andC));
                return commandCount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int ProcessMoveTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // The two operands sit on the next two lines. Their repeat flags go into bits 0x01
                // and 0x04 of byte 3, the bits decoder case 0 tests.
                int commandCount = 2;
                bool isTwoParameters = false;
                IMnemonic mnemonic1 = mnemonicList.GetMnemonic(commandIndex);
                mnemonic1.MachineCodeBytes = 4;

                // Parameter 1 
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);

                // A RepeatChar other than '-' counts as repeated.
                if (mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar != '-')
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonic1.GetMachineCode(3) & 0xfe) | (1)));
                    isTwoParameters = true;
                }
                // Parameter 2 
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 2);

                if (mnemonicList.GetMnemonic(commandIndex + 2).RepeatChar != '-')
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonic1.GetMachineCode(3) & 0xfb) | (4)));
                    isTwoParameters = true;
                }
                // Byte 2 defaults to 1 when nothing repeats.
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)1);

                if (isTwoParameters)
                {
                    // With a repeat, the third line after the head holds the count. It gets no
                    // bytes of its own and is folded into byte 2 as count | 0x80, so 5 gives 0x85,
                    // and the result rises from 2 to 3.
                    mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes = 0;
                    byte[] bbtmp = System.BitConverter.GetBytes(int.Parse(mnemonicList.GetMnemonic(commandIndex + 3).Operand));
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(bbtmp[0] | 0x80));
                    commandCount++;
                }
                return commandCount;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private int ProcessAverageTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // The head gets 2 bytes, followed by five operand records; five lines are
                // consumed.
                mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 2;
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 2);
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 3);
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 4);
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 5);
                return 5;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // The table helper writes the count into byte 3, which is then replaced by count -
                // 1.
                int commandCount = this.ProcessWKTBLTypeInstructionOperand(mnemonicList, commandIndex);
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)(commandCount - 1));

                short machineCodeBytes = mnemonicList.GetMnemonic(commandIndex + commandCount).MachineCodeBytes;
                byte[] tmpMachineCode = new byte[machineCodeBytes];
                for (int i = 0; i < machineCodeBytes; i++)
                {
                    tmpMachineCode[i] = mnemonicList.GetMnemonic(commandIndex + commandCount).GetMachineCode(i);
                }

                // The operand codes are rotated so the last listed operand is written first:
                // operands A, B, C (count 3) end up with the codes of C, A, B. Lengths move with
                // the codes, while each line keeps its own operand text.
                for (int i = commandCount; i > 1; i--)
                {
                    short mmCodeSize = mnemonicList.GetMnemonic(commandIndex + i - 1).MachineCodeBytes;
                    mnemonicList.GetMnemonic(commandIndex + i).MachineCodeBytes = mmCodeSize;
                    for (int j = 0; j < mmCodeSize; j++)
                    {
                        mnemonicList.GetMnemonic(commandIndex + i).SetMachineCode(j, mnemonicList.GetMnemonic(commandIndex + i - 1).GetMachineCode(j));
                    }
                }

                mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = machineCodeBytes;
                for (int i = 0; i < machineCodeBytes; i++)
                {
                    mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(i, tmpMachineCode[i]);
                }
                return commandCount;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        private int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // Only a constant argument is encoded: byte 2 becomes 0 and byte 3 the low byte of
                // its value on a little-endian host, so 300 is stored as 44 (0x12C cut to 0x2C).
                // Other arguments leave bytes 2 and 3 as the table set them.
                mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 4;
                String argument = mnemonicList.GetMnemonic(commandIndex).Operand;
                if (EnumOperandTypes.ENUM_CONSTANT_K == GlobalFunctions.GetOperandType(argument))
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(0x00));	// Instruction B
                    byte[] tmpBuf = BitConverter.GetBytes((ushort)(GlobalFunctions.GetAllocationNumberValue(argument)));
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, tmpBuf[0]);
                }
                return 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private int ProcessIncrementTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // A 2-byte head with one operand record; one line is consumed.
            mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 2;
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            return 1;
        }

        private int ProcessIndirectMoveTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // Encodes the layout decoder case 1 reads. Operands 1 and 3 set repeat bits 0x01
                // and 0x04 in byte 3. Operands 2 and 4 are optional.
                int commandCount = 4;
                bool isFourParameters = false;
                IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
                mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 4;

                //Allocation Number 1
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);

                if (mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar != '-')
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonic.GetMachineCode(3) & 0xfe) | (1)));
                    isFourParameters = true;
                }
                //Allocation Number 2
                mnemonicList.GetMnemonic(commandIndex + 2).MachineCodeBytes = 0;		// INDICATOR

                // An optional operand line first gets zero bytes. It gains a record, plus presence
                // bit 0x08 here or 0x10 for operand 4, only when its text has a recognised operand
                // type.
                if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(commandIndex + 2).Operand) != EnumOperandTypes.ENUM_UNKNOWN)
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonicList.GetMnemonic(commandIndex).GetMachineCode(3) & 0xf7) | (8)));
                    this.ProcessAllocationNumber(mnemonicList, commandIndex, 2);
                }
                //Allocation Number 3
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 3);

                if (mnemonicList.GetMnemonic(commandIndex + 3).RepeatChar != '-')
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonicList.GetMnemonic(commandIndex).GetMachineCode(3) & 0xfb) | (4)));
                    isFourParameters = true;
                }
                //Allocation Number 4
                mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes = 0;		// INDICATOR

                if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(commandIndex + 4).Operand) != EnumOperandTypes.ENUM_UNKNOWN)
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonicList.GetMnemonic(commandIndex).GetMachineCode(3) & 0xef) | (0x10)));
                    this.ProcessAllocationNumber(mnemonicList, commandIndex, 4);
                }
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)1);

                // With a repeat, the fifth line after the head is the count, folded into byte 2 as
                // count | 0x80; the result grows from 4 to 5.
                if (isFourParameters)
                {
                    mnemonicList.GetMnemonic(commandIndex + 5).MachineCodeBytes = 0;
                    int n = int.Parse(mnemonicList.GetMnemonic(commandIndex + 5).Operand);

                    byte byTemp = this.LOWBYTE((uint)n);
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(byTemp | 0x80));
                    commandCount++;
                }
                return commandCount;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private int ProcessNRSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // The first operand record is built here by hand rather than through
                // ProcessAllocationNumber. It is therefore always 4 bytes, even for a constant
                // under the 32-bit data-type bits. Operands 2 and 3 follow the normal path, and
                // three lines are consumed.
                mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 2;
                mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = 4;
                string tmpOp = mnemonicList.GetMnemonic(commandIndex + 1).Operand;
                mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, 0x00);
                mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(1, GetOperandTypeChunkCode(tmpOp));
                uint offSet = (uint)GetMonitorNumber(tmpOp);
                mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(2, HIBYTE(offSet));
                mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(3, LOWBYTE(offSet));

                this.ProcessAllocationNumber(mnemonicList, commandIndex, 2);
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 3);
                return 3;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // Three operands carry repeat bits 0x01, 0x02 and 0x04 in byte 3, the bits decoder
                // cases 6 and 18 test. A repeat puts count | 0x80 into byte 2 from the fourth line
                // after the head, and the result grows from 3 to 4.
                int commandCount = 3;
                bool isFourParameters = false;
                IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
                mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 4;

                // Parameter 1
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);
                
                if (mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar != '-')
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonic.GetMachineCode(3) & 0xfe) | (1)));
                    isFourParameters = true;
                }
                // Parameter 2
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 2);
                
                if (mnemonicList.GetMnemonic(commandIndex + 2).RepeatChar != '-')
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonic.GetMachineCode(3) & 0xfd) | (2)));
                    isFourParameters = true;
                }
                // Parameter 3
                this.ProcessAllocationNumber(mnemonicList, commandIndex, 3);
                
                if (mnemonicList.GetMnemonic(commandIndex + 3).RepeatChar != '-')
                {
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)((mnemonicList.GetMnemonic(commandIndex).GetMachineCode(3) & 0xfb) | (4)));
                    isFourParameters = true;
                }
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)1);

                if (isFourParameters)
                {
                    mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes = 0;
                    int index = int.Parse(mnemonicList.GetMnemonic(commandIndex + 4).Operand);

                    byte byTemp = this.LOWBYTE((uint)index);
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(byTemp | 0x80));
                    commandCount++;
                }
                return commandCount;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // A 4-byte head with one operand record. The second line after the head carries a
            // number with no bytes of its own.
            mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 4;
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            mnemonicList.GetMnemonic(commandIndex + 2).MachineCodeBytes = 0;
            string strTemp = mnemonicList.GetMnemonic(commandIndex + 2).Operand;
            // Only the low byte of that number is kept in byte 3, so 300 becomes 44; two lines are
            // consumed.
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, this.LOWBYTE(uint.Parse(strTemp)));
            return 2;
        }

        private int ProcessWKTBLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // Counts the operand lines that follow the head, recognised by an empty
                // MnemonicCommand. Each gets a record, and the count goes into byte 3. A head
                // followed by three operand lines stores 3 and returns 3.
                mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 4;
                int ithCommand = 1;
                // Counting stops at the next instruction or at the end of the list, whichever
                // comes first.
                while (commandIndex + ithCommand < mnemonicList.GetMnemonicCount()
                        && mnemonicList.GetMnemonic(commandIndex + ithCommand).MnemonicCommand.Equals(string.Empty))
                {
                    this.ProcessAllocationNumber(mnemonicList, commandIndex, ithCommand);
                    ithCommand++;
                }
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)(ithCommand - 1));
                return ithCommand - 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // A 2-byte head with three operand records; three lines are consumed.
            mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 2;
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 3);
            return 3;
        }

        private int ProcessXCHGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // A 2-byte head with two operand records; two lines are consumed.
            mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 2;
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            return 2;
        }

        private int ProcessIBMVTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // A 2-byte head with four operand records; four lines are consumed.
            mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 2;
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 3);
            this.ProcessAllocationNumber(mnemonicList, commandIndex, 4);
            return 4;
        }

        private int ProcessWeekCompareTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Encodes like IBMV, then adds one to code byte 1 when the rendered text contains OFF.
            // The decoder reads that as a non-zero low nibble. Rendering goes through
            // m_SymbolTable.
            int commandCount = this.ProcessIBMVTypeInstructionOperand(mnemonicList, commandIndex);
            if (mnemonicList.GetMnemonic(commandIndex).GetMnemonicString(m_SymbolTable).Contains("OFF"))
            {
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(1, (byte)(mnemonicList.GetMnemonic(commandIndex).GetMachineCode(1) + 1));
            }
            return commandCount;
        }

        private int ProcessWeekTableTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Uses the same operand-line counting and byte 3 count as
            // ProcessWKTBLTypeInstructionOperand, without the exception wrapper.
            mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes = 4;
            int ithCommand = 1;
            while (commandIndex + ithCommand < mnemonicList.GetMnemonicCount()
                    && mnemonicList.GetMnemonic(commandIndex + ithCommand).MnemonicCommand.Equals(string.Empty))
            {
                this.ProcessAllocationNumber(mnemonicList, commandIndex, ithCommand);
                ithCommand++;
            }
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(3, (byte)(ithCommand - 1));
            return ithCommand - 1;
        }

        private int ProcessSUMTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // A 4-byte head. XOR in the rendered text sets bit 0 of byte 3, which the decoder
            // prints as XOR instead of ADD; three operand records follow.
            mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes = 4;
            if (mnemonicList.GetMnemonic(ithCommand).GetMnemonicString(m_SymbolTable).Contains("XOR"))
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(3) | 0x01));
            }
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 1);
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 2);
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 3);
            return 3;
        }

        private int ProcessCDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // The first line after the head holds two bytes: the parsed count text in byte 0 and,
            // at the end, the number of data items in byte 1. Operand 2 becomes a normal record.
            // The third line after the head holds the H/L letters and takes no bytes.
            mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes = 2;
            mnemonicList.GetMnemonic(ithCommand + 1).MachineCodeBytes = 2;
            string strNc = mnemonicList.GetMnemonic(ithCommand + 1).GetMnemonicString(m_SymbolTable).Trim();
            mnemonicList.GetMnemonic(ithCommand + 1).SetMachineCode(0, byte.Parse(strNc));
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 2);
            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
            String hexH = mnemonicList.GetMnemonic(ithCommand + 3).GetMnemonicString(m_SymbolTable).Trim();
            // IndexOf('H', 0, 1) looks only at the first character and IndexOf('H', 1) at
            // everything after it. Both HH and the decoder's padded H   H therefore set bits 0x40
            // and 0x20.
            if (hexH.IndexOf('H', 0, 1) > -1)
            {
                mnemonicList.GetMnemonic(ithCommand + 1).SetMachineCode(0, (byte)(mnemonicList.GetMnemonic(ithCommand + 1).GetMachineCode(0) | 0x40));
            }
            if (hexH.IndexOf('H', 1) > -1)
            {
                mnemonicList.GetMnemonic(ithCommand + 1).SetMachineCode(0, (byte)(mnemonicList.GetMnemonic(ithCommand + 1).GetMachineCode(0) | 0x20));
            }
            int commandCount = 3;
            byte i = 0;
            byte byArith = 0;
            // m is the count text from the first line. Data lines are consumed until the
            // characters they describe reach m, and commandCount grows by one per data line.
            byte m = (byte)(int.Parse(mnemonicList.GetMnemonic(ithCommand + 1).GetMnemonicString(m_SymbolTable)));
            while (i < m)
            {
                commandCount++;
                String strTemp = mnemonicList.GetMnemonic(ithCommand + commandCount).GetMnemonicString(m_SymbolTable).Trim();

                // A quoted string contributes one 4-byte record per hex pair inside its
                // parentheses (00, 0x0E, 00, value), and each pair counts one character.
                if (strTemp[0] == '\"')
                {
                    IMnemonic strCd = mnemonicList.GetMnemonic(ithCommand + commandCount);
                    int startIndex = strTemp.LastIndexOf("(");
                    int lastIndex = strTemp.LastIndexOf(")");
                    String partOfStr = strTemp.Substring(startIndex + 1, lastIndex - startIndex - 1);
                    short bytes = 0;
                    for (int j = 0; j < partOfStr.Length / 2; j++)
                    {
                        int hexTemp = GlobalFunctions.HexToInt(partOfStr.Substring(j * 2, 2));
                        strCd.SetMachineCode(4 * j, 0);
                        strCd.SetMachineCode(4 * j + 1, 14);  /* 'X' 데이터 표시 */
                        strCd.SetMachineCode(4 * j + 2, 0);
                        strCd.SetMachineCode(4 * j + 3, (byte)(hexTemp));
                        bytes += 4;
                        i++;
                        byArith++;
                    }
                    strCd.MachineCodeBytes = bytes;
                }
                else if ((strTemp[0] == 'D') || (strTemp[0] == 'T') || (strTemp[0] == 'C'))
                {
                    // For a register entry such as D0100 A2 05, the register name comes before the
                    // first space. In the rest, position 0 is the letter (A, B or -), position 1
                    // is byNr1 and positions 3 and 4 are byNc1. This gives a 6-byte record with
                    // bytes 4 and 5 of 05 and 02, and adds 2 * 5 = 10 characters.
                    String partOfStr = strTemp.Substring(0, strTemp.IndexOf(" "));
                    int partOfIndex = strTemp.IndexOf(" ") + 1;
                    String strRest = strTemp.Substring(partOfIndex, strTemp.Length - partOfIndex);
                    mnemonicList.GetMnemonic(ithCommand + commandCount).MachineCodeBytes = 6;
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(0, 0x00);

                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(1, this.GetOperandTypeChunkCode(partOfStr));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(2, 0x00);
                    uint index = (uint)(this.GetMonitorNumber(partOfStr));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(2, this.HIBYTE(index));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(3, this.LOWBYTE(index));

                    byte byTemp = 0;
                    switch (strRest[0])
                    {
                        case 'A':
                            byTemp = 0x00;
                            break;
                        case 'B':
                            byTemp = 0x01;
                            break;
                        case '-':
                            byTemp = 0x02;
                            break;
                    }
                    byte byNr1 = byte.Parse(new string(new char[] { strRest[1] }));
                    byte byNc1 = byte.Parse(new string(strRest.ToCharArray(3, 2)));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(4, byNc1);
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(5, (byte)(((byTemp) & 0x0f) << 4 | (byNr1 & 0x0f)));
                    i += (byte)(byNc1 * byNr1);
                    byArith++;
                }
            }
            // byArith counts data items, one per hex pair and one per register entry. The decoder
            // reads this value back from the low five bits of byte 3.
            mnemonicList.GetMnemonic(ithCommand + 1).SetMachineCode(1, byArith);
            return commandCount;
        }

        private int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes = 4;
            // strLine is the rendered mnemonic minus its command name. Its character 3 is the
            // digit, so BIN3 stores 3, and BIN then adds 0x08 to give 0x0B.
            String strLine = mnemonicList.GetMnemonic(ithCommand).GetMnemonicString(m_SymbolTable).Trim();
            strLine = strLine.Substring(mnemonicList.GetMnemonic(ithCommand).MnemonicCommand.Length).Trim();
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, byte.Parse(strLine[3].ToString()));
            if (strLine.Contains("BIN"))
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(3) | 0x08));
            }
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 1);
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 2);
            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
            String hexH = mnemonicList.GetMnemonic(ithCommand + 3).GetMnemonicString(m_SymbolTable).Trim();
            // The third line after the head holds the letters. A leading H sets 0x20 and a second
            // H sets 0x10, so HL gives only 0x20.
            if (hexH[0] == 'H')
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(3) | 0x20));
            }
            if (hexH[1] == 'H')
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(3) | 0x10));
            }
            // A longer letter text whose last character is H also sets 0x10, so a padded form such
            // as L   H counts like LH.
            if (hexH.Length > 2 && hexH[hexH.Length - 1] == 'H')
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(3) | 0x10));
            }
            return 3;
        }

        private int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // The format byte is built as in ProcessDISPTypeInstructionOperand, followed by three
            // operand records; three lines are consumed.
            mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes = 4;
            String strLine = mnemonicList.GetMnemonic(ithCommand).GetMnemonicString(m_SymbolTable);
            strLine = strLine.Substring(mnemonicList.GetMnemonic(ithCommand).MnemonicCommand.Length).Trim();
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, byte.Parse(strLine[3].ToString()));
            if (strLine.Contains("BIN"))
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(3) | 0x08));
            }
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 1);
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 2);
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 3);
            return 3;
        }

        private int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            // A 4-byte head plus two operand records. The data lines follow until byArith, the
            // number of characters described, reaches the count on the first line. byCD counts the
            // items and ends up in that line's byte 1, which the decoder reads as byte 5.
            int commandCount = 3;
            mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes = 4;
            byte byS1Operand = mnemonicList.GetMnemonic(ithCommand).GetMachineCode(1);
            // An operand of "2" adds 2 to code byte 1; the decoder maps low nibbles 2 and above
            // back to 2.
            if (mnemonicList.GetMnemonic(ithCommand).Operand.Equals("2"))
            {
                byS1Operand += 2;
            }
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(1, byS1Operand);
            byte byS2Operand = byte.Parse(mnemonicList.GetMnemonic(ithCommand + 1).Operand);
            mnemonicList.GetMnemonic(ithCommand + 1).SetMachineCode(0, byS2Operand);
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 2);
            this.ProcessAllocationNumber(mnemonicList, ithCommand, 3);

            byte byArith = 0;
            byte byCD = 0;
            // m is parsed from the rendered first line and must fit in a byte.
            byte m = byte.Parse(mnemonicList.GetMnemonic(ithCommand + 1).GetMnemonicString(m_SymbolTable));
            while (byArith < m)
            {
                commandCount++;
                String strTemp = mnemonicList.GetMnemonic(ithCommand + commandCount).GetMnemonicString(m_SymbolTable).Trim();

                // An empty line adds nothing, and the loop moves on to the next mnemonic.
                if (strTemp.Length == 0)
                {

                }
                else if (strTemp[0] == '\"')
                {
                    // Each hex pair inside the parentheses becomes a 2-byte item with lead byte
                    // 0x10 and counts one character.
                    String tmp = mnemonicList.GetMnemonic(ithCommand).GetMnemonicString(m_SymbolTable);
                    IMnemonic strCd = mnemonicList.GetMnemonic(ithCommand + commandCount);
                    int startIndex = strTemp.LastIndexOf("(");
                    int lastIndex = strTemp.LastIndexOf(")");
                    String partOfStr = strTemp.Substring(startIndex + 1, lastIndex - startIndex - 1);
                    short bytes = 0;
                    for (int j = 0; j < partOfStr.Length / 2; j++)
                    {
                        int hexTemp = GlobalFunctions.HexToInt(partOfStr.Substring(j * 2, 2));
                        byte byType = 0x10;
                        if (tmp.Contains("RXD"))
                        {
                            // Only for RXD, and only the first byte of the first data line, is the
                            // lead byte 0x11 instead of 0x10.
                            if ((commandCount == 4) && (j == 0))
                            {
                                byType = 0x11;
                            }
                        }
                        strCd.SetMachineCode(2 * j, byType); /* 'X' 또는 'T'표시 + 바이트수 */
                        strCd.SetMachineCode(2 * j + 1, (byte)(hexTemp));
                        bytes += 2;
                        byArith++;
                        byCD++;
                    }
                    strCd.MachineCodeBytes = bytes;
                }
                else if (strTemp[0] == 'D')
                {
                    // A register entry such as D0100 A2 05 becomes a 4-byte item: 0x80 | byNc1,
                    // then the letter code in the high nibble with byNr1, then the number between
                    // D and the first space. That is 85 02 00 64, counting 5 * 2 = 10 characters.
                    mnemonicList.GetMnemonic(ithCommand + commandCount).MachineCodeBytes = 4;
                    int n1 = strTemp.IndexOf(" ");
                    String strNr = strTemp.Substring(1, n1 - 1);
                    strTemp = strTemp.Substring(n1 + 1);
                    if ((strNr.Length > 0) && (char.IsLetter(strNr[0])))
                    {
                        strNr = strNr.Substring(1);
                    }
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(2, HIBYTE(uint.Parse(strNr)));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(3, LOWBYTE(uint.Parse(strNr)));
                    byte byType = 0;
                    if (strTemp[0] == 'A')
                    {
                        byType = 0x00;
                    }
                    else if (strTemp[0] == 'B')
                    {
                        byType = 0x01;
                    }
                    else if (strTemp[0] == '-')
                    {
                        byType = 0x02;
                    }
                    byte byNr1 = byte.Parse(strTemp.Substring(1, 1));
                    byte byNc1 = byte.Parse(strTemp.Substring(3, 2));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(0, (byte)(0x80 | byNc1));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(1, (byte)(((byType) & 0x0f) << 4 | (byNr1 & 0x0f)));
                    byArith += (byte)(byNc1 * byNr1);
                    byCD++;
                }
                else if (strTemp[0] == 'B')
                {
                    // An entry such as BCC XA3 05 puts byNc1 shifted left by one, masked to 0x1E,
                    // into the head's byte 3, with bit 0 set for A and clear for X. It writes the
                    // item 20 03 and counts byNr1 characters. Here byte 3 becomes 0x0A and the
                    // decoder prints [BCC XA3 05].
                    byte byXH = 0;
                    if (strTemp[4] == 'X')
                    {
                        byXH = 0x00;
                    }
                    else if (strTemp[4] == 'A')
                    {
                        byXH = 0x01;
                    }
                    byte byType = 0;
                    if (strTemp[5] == 'A')
                    {
                        byType = 0x00;
                    }
                    else if (strTemp[5] == '-')
                    {
                        byType = 0x01;
                    }
                    byte byNr1 = byte.Parse(strTemp.Substring(6, 1));
                    byte byNc1 = byte.Parse(strTemp.Substring(8, 2));
                    mnemonicList.GetMnemonic(ithCommand).SetMachineCode(3, (byte)(((byNc1 << 1) & 0x1e) | (byXH & 0x01)));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(0, 0x20);
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(1, (byte)(((byType) & 0x0f) << 4 | (byNr1 & 0x0f)));
                    byArith += (byte)byNr1;
                    byCD++;
                }
                else if (strTemp[0] == 'S')
                {
                    // A skip entry such as SKIP 05 writes 30 05 and counts 5 characters.
                    byte byNc1 = byte.Parse(strTemp.Substring(5));
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(0, 0x30);
                    mnemonicList.GetMnemonic(ithCommand + commandCount).SetMachineCode(1, (byte)(byNc1));
                    byArith += (byte)byNc1;
                    byCD++;
                }
                else
                {
                    System.Console.WriteLine("Invalid Communication Data : Command Index = " + ithCommand.ToString());
                }
            }
            // Written last, once every data line has been counted.
            mnemonicList.GetMnemonic(ithCommand + 1).SetMachineCode(1, (byte)(byCD));
            return commandCount;
        }
        public void ProcessAllocationNumber(IMnemonicList mnemonicList, int commandIndex, int ithOperand)
        {
            try
            {
                // The head's byte 1 must already hold the table value. Its bits 0x30 are the
                // data-type bits the decoder passes to GetMnemonicOperand.
                byte mnemonicType = (byte)((mnemonicList.GetMnemonic(commandIndex).GetMachineCode(1)) & 0x30);
                mnemonicList.GetMnemonic(commandIndex + ithOperand).MachineCodeBytes = 4;
                string operand = mnemonicList.GetMnemonic(commandIndex + ithOperand).Operand;
                mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(0, 0x00);
                mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(1, GetOperandTypeChunkCode(operand));

                // For a constant under data-type bits 0x20 or 0x30, the record becomes 6 bytes
                // with type byte 0x0F and the 32-bit value in bytes 2 to 5. On a little-endian
                // host, 100000 is written 00 0F 00 01 86 A0. This matches the decoder's 0x0F test
                // and its 2-byte extension.
                if ((EnumOperandTypes.ENUM_CONSTANT_K == GlobalFunctions.GetOperandType(operand))
                    && ((mnemonicType == 0x20) || (mnemonicType == 0x30)))
                {
                    byte[] tmpBuf = BitConverter.GetBytes(this.GetMonitorNumber(operand));
                    mnemonicList.GetMnemonic(commandIndex + ithOperand).MachineCodeBytes = 6;
                    mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(1, 0x0f);
                    mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(2, tmpBuf[3]);
                    mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(3, tmpBuf[2]);
                    mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(4, tmpBuf[1]);
                    mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(5, tmpBuf[0]);
                }
                else
                {
                    // Every other operand gets a 4-byte record: 00, its type code, then its number
                    // high byte first on a little-endian host.
                    uint memoryNumber = (uint)(this.GetMonitorNumber(operand));
                    mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(2, BitConverter.GetBytes(memoryNumber)[1]);
                    mnemonicList.GetMnemonic(commandIndex + ithOperand).SetMachineCode(3, BitConverter.GetBytes(memoryNumber)[0]);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #endregion

        public override int GetFunctionAreaSettingsSize()
        {
            // 768 is 0x300, where the program range checked by SetCrccOrSumcheckCode begins.
            return 768;
        }

        #region Instruction related methods

        /// <summary>
        ///  명령에 해당하는 기계어 정보를 리턴하다.
        /// </summary>
        /// <param name="instructionCode"></param>
        /// <param name="instructionSecondByte"></param>
        /// <returns></returns>
        private InstructionInfo GetInstructionInformation(byte instructionCode, byte instructionSecondByte)
        {
            // The even codes 0x22 to 0x2A are looked up as the odd code below them, so each pair
            // shares one table entry. The first entry matching both bytes wins, and null means no
            // match.
            switch (instructionCode)
            {
                case 0x22:
                case 0x24:
                case 0x26:
                case 0x28:
                case 0x2a:
                    instructionCode--;
                    break;
            }
            for (int i = 0; i < m_lstInstructionsInfo.Count; i++)
            {
                if ((instructionCode == m_lstInstructionsInfo[i].MachineCode[0]) && (instructionSecondByte == m_lstInstructionsInfo[i].MachineCode[1]))
                {
                    return m_lstInstructionsInfo[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 명령에 해당하는 기계어 정보를 리턴하다.
        /// </summary>
        /// <param name="instructionCode"></param>
        /// <returns></returns>
        private InstructionInfo GetInstructionInformation(byte instructionCode)
        {
            // Applies the same code folding but compares only the first byte, returning the first
            // entry with that byte whatever its second byte is.
            switch (instructionCode)
            {
                case 0x22:
                case 0x24:
                case 0x26:
                case 0x28:
                case 0x2a:
                    instructionCode--;
                    break;
            }

            for (int i = 0; i < m_lstInstructionsInfo.Count; i++)
            {
                if (instructionCode == m_lstInstructionsInfo[i].MachineCode[0])
                {
                    return m_lstInstructionsInfo[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 명령에 해당하는 기계어 정보를 리턴하다.
        /// </summary>
        /// <param name="instructionCode"></param>
        /// <returns></returns>
        private int GetInstructionType(byte instructionCode)
        {
            // Uses the same folding and first-byte match as the one-byte
            // GetInstructionInformation, so both pick the same entry. UInt16.MaxValue signals that
            // no entry matched.
            switch (instructionCode)
            {
                case 0x22:
                case 0x24:
                case 0x26:
                case 0x28:
                case 0x2a:
                    instructionCode--;
                    break;
            }

            for (int i = 0; i < m_lstInstructionsInfo.Count; i++)
            {
                if (instructionCode == m_lstInstructionsInfo[i].MachineCode[0])
                {
                    return m_lstInstructionsInfo[i].InstructionType;
                }
            }
            return UInt16.MaxValue;
        }

        public override int GetCoilTypeFromMnemonicCommand(string command)
        {

            // The command is compared exactly with each trimmed table name, so case and inner
            // spacing must match; the first match wins.
            for (int i = 0; i < m_lstInstructionsInfo.Count; i++)
                if (command == m_lstInstructionsInfo[i].OperatorName.Trim())
                    return m_lstInstructionsInfo[i].OperatorID;
            return 1000;    // ElementCoilLastValue

        }

        #endregion

        public override void SetCrccOrSumcheckCode(ref byte[] codeFile1, ref byte[] codeFile2, long codeFileSizeInByte)
        {
            // Two ranges are checked: 0x0008 to 0x02FF, the rest of the first 768 bytes after the
            // 8 header bytes, and 0x0300 to the file's last byte. Their CRCs go to bytes 2–3 and
            // 0–1, and their sums to bytes 6–7 and 4–5. Byte 8, where SetCodeFileSizeInBytes
            // stores the size, is the first address of the first range.
            uint tmp = CalculateCRCC(0x0008, (UInt32)(0x02FF), ref codeFile1, ref codeFile2);
            codeFile1[2] = HIBYTE(tmp);
            codeFile1[3] = LOWBYTE(tmp);
            uint tmp2 = CalculateSumCheck(0x0008, (UInt32)(0x02FF), ref codeFile1, ref codeFile2);
            codeFile1[6] = HIBYTE(tmp2);
            codeFile1[7] = LOWBYTE(tmp2);
            tmp = CalculateCRCC(0x0300, (UInt32)(codeFileSizeInByte - 1), ref codeFile1, ref codeFile2);
            codeFile1[0] = HIBYTE(tmp);
            codeFile1[1] = LOWBYTE(tmp);
            tmp2 = CalculateSumCheck(0x0300, (UInt32)(codeFileSizeInByte - 1), ref codeFile1, ref codeFile2);
            codeFile1[4] = HIBYTE(tmp2);
            codeFile1[5] = LOWBYTE(tmp2);
        }

        public override uint CalculateCRCC(uint startAddress, uint endAddress, ref byte[] byarrCodeFile1, ref byte[] byarrCodeFile2)
        {
            return base.CalculateCRCC(startAddress, endAddress, ref byarrCodeFile1, ref byarrCodeFile2);
        }

        public override uint CalculateSumCheck(uint startAddress, uint endAddress, ref byte[] byarrCodeFile1, ref byte[] byarrCodeFile2)
        {
            return base.CalculateSumCheck(startAddress, endAddress, ref byarrCodeFile1, ref byarrCodeFile2);
        }
        public override void SetCodeFileSizeInBytes(long fileSize, ref byte[] codeFileBuffer)
        {
            // The size is truncated to 16 bits and stored in bytes 8 and 9, high byte first on a
            // little-endian host. 64768 is written FD 00, and values from 65536 up wrap.
            byte[] tmp = BitConverter.GetBytes((ushort)(fileSize));
            codeFileBuffer[8] = tmp[1];
            codeFileBuffer[9] = tmp[0];
        }

        private byte LOWBYTE(uint value)
        {
            return (byte)value;
        }

        private byte HIBYTE(uint value)
        {
            // Only the low 16 bits count, so 0x12345 gives 0x23.
            return (byte)((ushort)(value) >> 8 & 0x00FF);
        }

        /// <summary>
        /// This method will convert the given rungElement to what is specified
        /// currently this is specified for TimeUpDown, MessageDisplay and PWM (for devices that do not support the instructions).
        /// The return value is not currently used for anything and is expected to be either null or the rungElement
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public override IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage, ISymbolTable symbolTable)
        {
            // Returns a replacement element for the coil types handled here and null for all
            // others, setting strMessage when a conversion happens or a problem is found.
            // Replacements are built at the original start position with operands copied index by
            // index. Most targets are first checked with ValidateCoil, and null is returned when
            // the current PLC lacks them.
            IRungElement element = null;

            ConfigurationManager configurationManager = ConfigurationManager.Instance;

            // Convert PWM to PLS and vice versa according to platform supported instructions
            switch (rungElement.GetCoilType())
            {
                case 1334: // PWM specified
                case 1335: // PW
                case 1336: // PWX
                case 1337: // PLS
                case 1338: // PULSX
                case 1339: // PULSX_E
                     {
                        // Coil types 1334 to 1339 map in order onto 1056 to 1061, so 1337 becomes
                        // 1059. The replacement and message are produced only when both PLC-type
                        // checks are false; otherwise element stays null. Operand 0 is cleared,
                        // operands 1 to 3 keep repeat flags 0 to 2, and operand 4 is copied.
                        int offset = rungElement.GetCoilType() - 1334;
                        if ((!PLC.IsFc5aBrick(GlobalFunctions.PLCType))
                            && (!PLC.IsFc5aBook(GlobalFunctions.PLCType)))
                        {
                        element = Rung.NewRungElementFromCoilType(1056 + offset, rungElement.GetStartPosition(0), symbolTable);

                        if (element != null)
                        {
                            element.DataType = rungElement.DataType;
                            element.SetOperand(0, new OperandStruct());
                            for (int i = 1; i < 4; i++)
                            {
                                element.SetOperand(i, rungElement.GetOperand(i));
                                element.SetRepeatFlag(i - 1, rungElement.GetRepeatFlag(i - 1));
                            }
                            element.SetOperand(4, rungElement.GetOperand(4));

                        }
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                    }
                }
                    break;

                case 1090:
                case 1091:
                { //TXD / RXD
                     // TXD and RXD are copied to the same coil type with their operands and
                     // communication data, so only a message can differ. The allocation number
                     // comes from the symbol table's tag name for operand 0 and stays 0 when that
                     // is empty or does not parse.
                     element = Rung.NewRungElementFromCoilType((int)rungElement.GetCoilType(),
                         rungElement.GetStartPosition(0), symbolTable);

                    if (element != null)
                    {
                        int no_of_operands = rungElement.GetNoOfOperands();
                        for (int i = 0; i < no_of_operands; i++)
                        {
                            element.SetOperand(i, rungElement.GetOperand(i));
                        }

                        int no_of_ladderElements = rungElement.GetCommunicationDataItemsInContainer();
                        for (int i = 0; i < no_of_ladderElements; i++)
                        {
                            element.SetCommunicationData(i, rungElement.GetCommunicationData(i));
                        }

                        int allocationNumber = 0;
                        if (!String.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
                        {
                            int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(), out allocationNumber);
                        }

                        // For currently supported PLCs there are a maximum of 3 com ports
                        int portCount = PLC.GetPlcComPortCount(GlobalFunctions.PLCType);
                        // A number above the PLC's port count sets the message, with the number
                        // filled into both placeholders.
                        if (allocationNumber > portCount)
                        {
                            string message = resourceManager.GetMLString("CONVERSION_ERROR_023");

                            strMessage = string.Format(message, allocationNumber, allocationNumber);
                        }
                    }
                }
                    break;

                case 1261: { // MCC
                    // Copies operands for 1261 like the TXD case, plus the macro read/write and
                    // starting-type settings.
                    element = Rung.NewRungElementFromCoilType((int)rungElement.GetCoilType(),
                           rungElement.GetStartPosition(0), symbolTable);

                    if (element != null)
                    {
                        int no_of_operands = rungElement.GetNoOfOperands();
                        for (int i = 0; i < no_of_operands; i++)
                        {
                            element.SetOperand(i, rungElement.GetOperand(i));
                        }

                        element.MacroReadWrite = rungElement.MacroReadWrite;
                        element.MacroStartingType = rungElement.MacroStartingType;

                        string connectionString = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0));
                        // A server or client connection string in operand 0 gets an
                        // invalid-instruction message showing the mnemonic and string. Otherwise
                        // the port-count check runs with its own message key.
                        if (GlobalFunctions.IsValidServerConnectionString(connectionString)
                        || GlobalFunctions.IsValidClientConnectionString(connectionString))
                        {
                            string mnemonicString = rungElement.GetMnemonicSymbol() + " "
                                + connectionString;
                            strMessage = string.Format
                               (resourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_1"),
                              mnemonicString);
                        }
                        else
                        {
                            int allocationNumber = 0;
                            if (!String.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
                            {
                                int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(), out allocationNumber);
                            }

                            // For currently supported PLCs there are a maximum of 3 com ports
                            int portCount = PLC.GetPlcComPortCount(GlobalFunctions.PLCType);
                            if (allocationNumber > portCount)
                            {
                                string message = resourceManager.GetMLString("CONVERSION_ERROR_CWRD1_CWWT1");

                                strMessage = string.Format(message, allocationNumber, allocationNumber);
                            }

                        }

                    }
                    break;
                        }

                // Convert FC3A_PLCInstDiv to Div if not supported
                case 1310:
                    {
                        // 1310 becomes 1260, copying operands 1 to 5; operand 0 and the repeat
                        // flags are not copied.
                        int newCoilType = 1260;
                        if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, newCoilType))
                        {
                            return null;
                        }

                        element = Rung.NewRungElementFromCoilType(newCoilType,
                            rungElement.GetStartPosition(0), symbolTable);

                        for (int i = 0; i < 5; i++)
                        {
                            element.SetOperand(i + 1, rungElement.GetOperand(i + 1));
                        }

                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");

                        break;
                    }

                // Convert FC3A_InstIDCMP to CMP if not supported
                case 1348:
                    {
                        // 1348 becomes 1106, copying operands 0 to 3 and clearing repeat flags 1
                        // to 3.
                        int newCoilType = 1106;

                        if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, newCoilType))
                        {
                            return null;
                        }

                        element = Rung.NewRungElementFromCoilType(newCoilType,
                            rungElement.GetStartPosition(0), symbolTable);

                        element.SetOperand(0, rungElement.GetOperand(0));

                        for (int i = 0; i < 3; i++)
                        {
                            element.SetOperand(i + 1, rungElement.GetOperand(i + 1));
                            element.SetRepeatFlag(i + 1, false);
                        }

                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                        break;
                    }


                case 1312:
                    {
                        // 1312 becomes 1069; operand 1 is kept and operand 4 moves to position 2,
                        // while operands 2 and 3 are dropped.
                        int newCoilType = 1069;

                        if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, newCoilType))
                        {
                            return null;
                        }

                        Point startPosition = rungElement.GetStartPosition(0);

                        element = Rung.NewRungElementFromCoilType(newCoilType,
                            startPosition, symbolTable);

                        element.SetOperand(1, rungElement.GetOperand(1));
                        element.SetOperand(2, rungElement.GetOperand(4));

                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");

                        break;
                    }

                case 1313:
                    {
                        // 1313 becomes 1070 with the same operand mapping as 1312.
                        int newCoilType = 1070;

                        if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, newCoilType))
                        {
                            return null;
                        }

                        Point startPosition = rungElement.GetStartPosition(0);

                        element = Rung.NewRungElementFromCoilType(newCoilType,
                            startPosition, symbolTable);

                        element.SetOperand(1, rungElement.GetOperand(1));
                        element.SetOperand(2, rungElement.GetOperand(4));

                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002"); ;

                        break;
                    }


                case 1286:	// FC3A_PLCInstDMS
                    {
                        // 1286 becomes 1110 with bit data type and operands 1 and 2, clearing
                        // repeat flags 1 and 2.
                        int newCoilType = 1110;

                        if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, newCoilType))
                        {
                            return null;
                        }

                        element = Rung.NewRungElementFromCoilType(newCoilType,
                            rungElement.GetStartPosition(0), symbolTable);
                        element.DataType = EnumDataTypes.Bit;

                        for (int i = 0; i < 2; i++)
                        {
                            element.SetOperand(i + 1, rungElement.GetOperand(i + 1));
                            element.SetRepeatFlag(i + 1, false);
                        }
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");

                        break;
                    }

                case 1273:
                case 1274:
                    {
                        // 1273 maps to 1099 and 1274 to 1100, copying operands 1 to 4 with repeat
                        // flags cleared.
                        int newCoilType;
                        if (rungElement.GetCoilType() == 1273)
                        {
                            newCoilType = 1099;
                        }
                        else
                        {
                            newCoilType = 1100;
                        }

                        if (!configurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, newCoilType))
                        {
                            return null;
                        }

                        element = Rung.NewRungElementFromCoilType(newCoilType,
                            rungElement.GetStartPosition(0), symbolTable);

                        for (int i = 0; i < 4; i++)
                        {
                            element.SetOperand(i + 1, rungElement.GetOperand(i + 1));
                            element.SetRepeatFlag(i + 1, false);
                        }

                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002"); 

                        break;
                    }

            }

            // null means no conversion: the coil type is not handled, the target is not valid for
            // the current PLC, or the PLC-type checks blocked the replacement.
            return element;
        }

        public override bool ValidateCommunicationOperand(string programName, int programID, IRungElement rungElement, int rungIndex, ISymbolTable symbolTable, ref string errorMessage)

        {
            // Only TXD and RXD elements are checked. Each communication data item goes through
            // ValidateTXDRXD, and every failure adds its own error, located by program, rung,
            // position and element, to the current message list. errorMessage ends up holding the
            // last failure's text, and the result is false if any item failed.
            bool retVal = true;

            int coilType = rungElement.GetCoilType();
            switch (coilType)
            {
                case 1090:
                case 1091:
                    {
                        int no_of_ladderElements = rungElement.GetCommunicationDataItemsInContainer();
                        for (int i = 0; i < no_of_ladderElements; i++)
                        {
                            string strTempErrorMsg = ValidateTXDRXD(coilType, rungElement.GetCommunicationData(i));
                            if (!string.IsNullOrEmpty(strTempErrorMsg))
                            {
                                errorMessage = strTempErrorMsg;

                                // Create error and add message to pool
                                IError error = new WindLDR.MessageHandler.Error();
                                error.ProgramID = programID;
                                error.ProgramName = programName;
                                error.ErrorMessage = errorMessage;
                                error.ErrorPositionOnRung = rungElement.StartPosition;
                                error.RungIndex = rungIndex;
                                error.RungElementID = rungElement.ID;

                                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                retVal = false;
                            }
                        }
                        break;
                    }
                default:
                    {
                        retVal = true;
                        break;
                    }
            }

            return retVal;
        }

        public override string ValidateTXDRXD(int coilType, string S1Data)
        {
            // Judges one data item by its first character, returning an empty string when it is
            // accepted or empty and a localized message otherwise.
            string strTempErrorMsg = string.Empty;

            if (string.IsNullOrEmpty(S1Data))
            {
                return strTempErrorMsg;
            }

            char firstChar = S1Data[0];
            switch (firstChar)
            {
                case '[':
                    {
                        // In the bracketed BCC form, position 5 is the type letter. M and C
                        // produce an error naming the protocol: MA reads as Modbus ASCII, any
                        // other M as Modbus RTU, and C uses the two's complement resource string.
                        // Texts of seven characters or fewer pass unchecked.
                        if (S1Data.Length > 7)
                        {
                            if ((S1Data[5] == 'M') || (S1Data[5] == 'C')) // M or C depending on the protocol Modbus or 2's complement
                            {
                                string protocol;
                                if (S1Data[5] == 'C')
                                {
                                    protocol = resourceManager.GetMLString("IDS_ADD_TWOS_COMPLEMENT");
                                }
                                else
                                {
                                    if (S1Data.Substring(5, 2).Equals("MA"))
                                    {
                                        protocol = "Modbus ASCII";
                                    }
                                    else
                                    {
                                        protocol = "Modbus RTU";
                                    }
                                }
                                strTempErrorMsg = string.Format(resourceManager.GetMLString("IDS_INVALID_BCC"), protocol);
                            }
                        }
                        break;
                    }

                case '<':
                    {
                        // A register item such as <D0100 A2 05> is checked by taking the text
                        // between < and the first space, D0100, and testing its range through
                        // MonitorOperand.
                        if (S1Data.Length > 6)
                        {
                            MonitorOperand monitorOperand = new MonitorOperand(S1Data.Substring(1, S1Data.IndexOf(' ') - 1));
                            if (!monitorOperand.IsValidOperandRange(EnumDataTypes.NoDataType, 0))
                            {
                                strTempErrorMsg = string.Format(resourceManager.GetMLString("IDS_TXD_S1_INVALID"), monitorOperand.OperandString);
                            }
                        }

                        break;
                    }

                case '(':
                    {
                        strTempErrorMsg = resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0031");
                        break;
                    }

                case '#':
                    {
                        // Items starting with # are rejected only for coil type 1090; for 1091
                        // they pass. Parenthesised items are rejected for both.
                        if (coilType == 1090)
                        {
                            strTempErrorMsg = resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0032");
                        }
                        break;
                    }

                default:
                    {
                        strTempErrorMsg = string.Empty;
                        break;
                    }
            }

            return strTempErrorMsg;
        }

        /// <summary>
        /// Should be updated to return value corresponding to number of operand types for the device type
        /// passed in, however this is currently not used by any OpenNET implementation.
        /// </summary>
        /// <param name="plcType">device type</param>
        /// <returns></returns>
        public override int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType)
        {
            // 12 matches the indices 0 to 11 that GetOperandTypeForCommentEditor distinguishes.
            return 12;
        }

        /// <summary>
        /// Should be updated to return value corresponding to valid operand type at specified index. This will be used in
        /// LadderElement.cs in combination with EnumPLCTypes to populate valid operand types derived from
        /// GetNumberOfOperandTypesForCommentEditor
        /// </summary>
        /// <param name="plcType"></param>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumOperandTypes GetOperandTypeForCommentEditor(EnumPLCTypes plcType, int operandIndex)
        {
            // Indices outside 0 to 11 fall back to ENUM_I, the same type as index 0.
            switch (operandIndex)
            {
                case 0:
                    {
                        return EnumOperandTypes.ENUM_I;
                    }
                case 1:
                    {
                        return EnumOperandTypes.ENUM_Q;
                    }
                case 2:
                    {
                        return EnumOperandTypes.ENUM_M;
                    }
                case 3:
                    {
                        return EnumOperandTypes.ENUM_K;
                    }
                case 4:
                    {
                        return EnumOperandTypes.ENUM_T;
                    }
                case 5:
                    {
                        return EnumOperandTypes.ENUM_SM;
                    }
                case 6:
                    {
                        return EnumOperandTypes.ENUM_D;
                    }
                case 7:
                    {
                        return EnumOperandTypes.ENUM_R;
                    }
                case 8:
                    {
                        return EnumOperandTypes.ENUM_X;
                    }
                case 9:
                    {
                        return EnumOperandTypes.ENUM_INDIRECT;
                    }
                case 10:
                    {
                        return EnumOperandTypes.ENUM_UNKNOWN;
                    }
                case 11:
                    {
                        return EnumOperandTypes.ENUM_L;
                    }
                default:
                    {
                        return EnumOperandTypes.ENUM_I;
                    }
            }
        }

        public override EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex)
        {
            // The batch monitor uses the comment editor's order unchanged.
            return this.GetOperandTypeForCommentEditor(plcType, operandIndex);
        }

        /// <summary>
        /// Used by BatchMonitorForm.cs. This method will return the passed in operandIndex with the index of the previous DM operand taken into account
        /// i.e. It shifts the operandIndex by the number of previous D operands encountered.
        /// </summary>
        /// <param name="plcType"></param>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex)
        {
            // Indices 6 and 7 step back one and 8 and above step back two. So 6 gives ENUM_SM, 7
            // and 8 both give ENUM_D, and 13 gives ENUM_L; indices 0 to 5 are unchanged.
            if (operandIndex == 6 || operandIndex == 7)
            {
                operandIndex--;
            }
            else if (operandIndex >= 8)
            {
                operandIndex -= 2;
            }
            return this.GetOperandTypeForCommentEditor(plcType, operandIndex);
        }

        #endregion
    }
}
