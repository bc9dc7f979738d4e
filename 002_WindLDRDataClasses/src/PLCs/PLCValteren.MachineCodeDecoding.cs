/*
 * Turns a byte array of compiled ladder code back into mnemonic entries, one instruction per call.
 * MachineCodeLineToMnemonics reads the instruction type at cursor i and looks up its
 * InstructionInfo. It then builds a MnemonicList, decoding the simpler operator IDs inline and
 * passing the rest to the ObmelioToMnemonicFormatFunctions helpers. The cursor i and the address
 * programAdress are both passed by ref and advanced past whatever was consumed, so a caller can
 * call again at the next instruction. Comment blocks are recognised before the table lookup and go
 * to SetCommentToLadder, which stores rung comments or download data on the ladder. Operand text
 * is normally registered through m_SymbolTable.CheckAndAdd, and its result is what the mnemonic
 * keeps.
 */
using CommonInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs
{
    public partial class PLCValteren : WindLDR.DataClasses.PLCs.PLC
    {
        /// <summary>
        /// Decodes the instruction that starts at machineCode[i] into a main mnemonic, plus any
        /// operand-only mnemonics. On success i and programAdress usually grow by the same
        /// MachineCodeSize; case 1290 adds extra trailing bytes and case 1295 takes the size from
        /// the code itself. A null return leaves i unchanged, except after a comment block. It is
        /// returned for a type of ushort.MaxValue, a comment block, a failed lookup or an operator
        /// ID with no case. Case 1311 without a match and case 1316 return a list that may be
        /// empty.
        /// </summary>
        private IMnemonicList MachineCodeLineToMnemonics(
            ref int programAdress,
            ref int i,
            byte[] machineCode,
            ILadder ladder)
        {
            // Localised single-letter prefixes (timer, counter, data register, shift register) are
            // fetched from this resource manager when operand text is built.
            XMLResourceManager instance = XMLResourceManager.Default;
            IMnemonic mnemonic = null;
            string tmpString = string.Empty;
            // GetInstructionType yields two sentinel values checked below; every other value is
            // treated as an instruction type for the table lookup.
            ushort instructionType = this.GetInstructionType(machineCode, i);
            if (instructionType == ushort.MaxValue)
            {
                return null;
            }
            // The value just below ushort.MaxValue marks an embedded comment block rather than an
            // instruction.
            if (instructionType == ushort.MaxValue - 1)
            {
                this.SetCommentToLadder(machineCode, ref i, ladder);
                // programAdress is assigned rather than advanced, so after a comment block both
                // counters point at the byte that follows it.
                programAdress = i;
                return null;
            }
            // The byte that picks between table entries sharing one type sits at offset 5, or at
            // offset 6 for type 1097. For example, with i = 100, type 1097 reads machineCode[106]
            // and every other type reads machineCode[105].
            int index = instructionType == 1097 ? i + 6 : i + 5;
            if (index > machineCode.Length)
            {
                index = machineCode.Length - 1;
            }
            // The second argument separates table entries that share an instruction type; a null
            // result means the bytes match no known instruction.
            InstructionInfo instructionInformation = this.GetInstructionInformation(instructionType, machineCode[index]);
            if (instructionInformation == null)
            {
                return null;
            }
            // The list collects the main mnemonic first. Any operand-only mnemonics follow it with
            // MachineCodeBytes set to 0, so only the first one accounts for the consumed bytes.
            IMnemonicList mnemonicList = (IMnemonicList)new MnemonicList();
            switch (instructionInformation.OperatorID)
            {
                // For these IDs the operand is derived from the address bytes starting at i + 4.
                // The raw instruction bytes are then copied so the mnemonic keeps its own machine
                // code.
                case 1038:
                case 1039:
                    tmpString = this.GetMnemonicOperandFromAddress(machineCode, (uint)(i + 4));
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString);
                    // Copies MachineCodeSize bytes starting at i, which requires that many bytes
                    // to remain in the array.
                    for (int index1 = 0; index1 < instructionInformation.MachineCodeSize; ++index1)
                        mnemonic.SetMachineCode(index1, machineCode[i + index1]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    // Both counters move by the table size, keeping programAdress in step with the
                    // byte cursor.
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // Same layout as the case above, except the operand address starts at i + 2.
                case 1040:
                case 1041:
                case 1042:
                case 1043:
                    tmpString = this.GetMnemonicOperandFromAddress(machineCode, (uint)(i + 2));
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString);
                    for (int index2 = 0; index2 < instructionInformation.MachineCodeSize; ++index2)
                        mnemonic.SetMachineCode(index2, machineCode[i + index2]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // These IDs carry no operand text; only the operator name and the raw bytes are
                // stored.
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
                case 1133:
                case 1315:
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName);
                    for (int index3 = 0; index3 < instructionInformation.MachineCodeSize; ++index3)
                        mnemonic.SetMachineCode(index3, machineCode[i + index3]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // Operand-free like the previous group. On Fc4a targets the word built from bytes
                // i + 1 and i + 2 is also attached as register data, in decimal text.
                case 1012:
                case 1013:
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName);
                    for (int index4 = 0; index4 < instructionInformation.MachineCodeSize; ++index4)
                        mnemonic.SetMachineCode(index4, machineCode[i + index4]);
                    if (this.IsFc4a())
                    {
                        ushort registerData = GlobalFunctions.MakeWord(machineCode[i + 1], machineCode[i + 2]);
                        mnemonic.SetRegisterData(registerData.ToString());
                    }
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // The operand comes from GetMnemonicOperandFromRoutine with idx = i + 1. That
                // reads the bit number at i + 1 and a 24-bit address from bytes i + 3 to i + 5.
                case 1003:
                case 1004:
                case 1007:
                case 1008:
                    tmpString = this.GetMnemonicOperandFromRoutine(machineCode, i + 1);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString);
                    for (int index5 = 0; index5 < instructionInformation.MachineCodeSize; ++index5)
                        mnemonic.SetMachineCode(index5, machineCode[i + index5]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // The operand number is byte i + 3 padded to three digits; for example, 7 gives
                // the shift-register prefix followed by "007".
                case 1024:
                case 1025:
                    tmpString = string.Format("{0}{1:d3}", (object)instance.GetMLString("IDS_SHIFT_REGISTER_CHAR_R"), (object)(uint)machineCode[i + 3]);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString);
                    for (int index6 = 0; index6 < instructionInformation.MachineCodeSize; ++index6)
                        mnemonic.SetMachineCode(index6, machineCode[i + index6]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    // A second, zero-size mnemonic holds byte i + 1 as plain decimal text. It sits
                    // at programAdress + 4, whereas the other operand entries in this method share
                    // the main mnemonic's address.
                    tmpString = this.m_SymbolTable.CheckAndAdd(string.Format("{0}", (object)machineCode[i + 1]));
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress + 4, 0), string.Empty, tmpString);
                    mnemonic.MachineCodeBytes = (short)0;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // For these timer IDs the final operator comes from the timer's settings byte in
                // TimerInformationData, not from the machine code. The timer number is byte i + 1.
                case 1019:
                case 1020:
                case 1021:
                case 1022:
                case 1320:
                case 1321:
                case 1322:
                case 1323:
                    int index7 = (int)machineCode[i + 1];
                    List<byte> timerInformationData1 = this.TimerInformationData;
                    int timPoints1 = this.GetTimPoints();
                    // Only bits 3, 1 and 0 of the settings byte are kept, giving 0-3 or 8-11, and
                    // all eight values are handled. For example, a settings byte of 0x0E keeps 8 |
                    // 2 = 10 and selects 1321; bit 2 is left for the preset check below.
                    switch ((int)timerInformationData1[index7] & 8 | (int)timerInformationData1[index7] & 3)
                    {
                        case 0:
                            instructionType = (ushort)1021;
                            break;
                        case 1:
                            instructionType = (ushort)1020;
                            break;
                        case 2:
                            instructionType = (ushort)1019;
                            break;
                        case 3:
                            instructionType = (ushort)1022;
                            break;
                        case 8:
                            instructionType = (ushort)1323;
                            break;
                        case 9:
                            instructionType = (ushort)1322;
                            break;
                        case 10:
                            instructionType = (ushort)1321;
                            break;
                        case 11:
                            instructionType = (ushort)1320;
                            break;
                    }
                    // The type is looked up again with selector 0, so the name and MachineCodeSize
                    // used from here on belong to the remapped type.
                    instructionInformation = this.GetInstructionInformation(instructionType, 0);
                    // The operand is the timer prefix plus the timer number in three digits; for
                    // example, timer 5 gives prefix + "005".
                    tmpString = string.Format("{0}{1:D3}", (object)instance.GetMLString("IDS_TimerCharacter"), (object)index7);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString);
                    for (int index8 = 0; index8 < instructionInformation.MachineCodeSize; ++index8)
                        mnemonic.SetMachineCode(index8, machineCode[i + index8]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    // Settings are read at [n] and the two preset bytes at [timPoints + 2n]. For
                    // example, with timPoints 100, timer 5 takes its preset from bytes 110 and
                    // 111.
                    ushort timerPreset = GlobalFunctions.MakeWord(timerInformationData1[index7 * 2 + timPoints1], timerInformationData1[index7 * 2 + timPoints1 + 1]);
                    // When bit 2 of the settings byte is set, the preset is a data-register number
                    // shown with a four-digit D prefix, for example 12 becomes prefix + "0012".
                    // Otherwise it is a plain constant.
                    tmpString = ((int)timerInformationData1[index7] & 4) <= 0 ? string.Format("{0}", (object)timerPreset) : string.Format("{0}{1:D4}", (object)instance.GetMLString("IDS_DATA_REGISTER_CHAR_D"), (object)timerPreset);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    // The preset becomes its own operand mnemonic with zero machine-code bytes, so
                    // it does not affect the consumed size.
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), string.Empty, tmpString);
                    mnemonic.MachineCodeBytes = (short)0;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // Counter IDs are also remapped from the counter's settings byte, with the counter
                // number at i + 1. Bits 0-1 choose the base: 0 gives 1023, 1 gives 1033, and 2 or
                // 3 give 1034.
                case 1023:
                case 1033:
                case 1034:
                case 1324:
                case 1325:
                case 1326:
                    int index10 = (int)machineCode[i + 1];
                    List<byte> counterInformationData1 = this.CounterInformationData;
                    int cntPoints1 = this.GetCntPoints();
                    switch ((int)counterInformationData1[index10] & 3)
                    {
                        case 0:
                            instructionType = (ushort)1023;
                            break;
                        case 1:
                            instructionType = (ushort)1033;
                            break;
                        default:
                            instructionType = (ushort)1034;
                            break;
                    }
                    // Bit 3 moves each base type to its counterpart: 1023 to 1324, 1033 to 1325
                    // and 1034 to 1326.
                    if (((int)counterInformationData1[index10] & 8) > 0)
                    {
                        switch (instructionType)
                        {
                            case 1023:
                                instructionType = (ushort)1324;
                                break;
                            case 1033:
                                instructionType = (ushort)1325;
                                break;
                            default:
                                instructionType = (ushort)1326;
                                break;
                        }
                    }
                    // As with timers, this second lookup supplies the name and size of the
                    // remapped counter type.
                    instructionInformation = this.GetInstructionInformation(instructionType, 0);
                    tmpString = string.Format("{0}{1:d3}", (object)instance.GetMLString("IDS_COUNTER_CHAR_C"), (object)index10);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString);
                    for (int index11 = 0; index11 < instructionInformation.MachineCodeSize; ++index11)
                        mnemonic.SetMachineCode(index11, machineCode[i + index11]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    // The first preset word uses the same layout as timers: settings at [n],
                    // preset bytes at [cntPoints + 2n].
                    ushort counterPreset = GlobalFunctions.MakeWord(counterInformationData1[index10 * 2 + cntPoints1], counterInformationData1[index10 * 2 + cntPoints1 + 1]);
                    // Bit 2 of the settings byte marks the preset as a data-register reference,
                    // which takes priority over the type-based choices below.
                    if (((int)counterInformationData1[index10] & 4) > 0)
                        tmpString = string.Format("{0}{1:D4}", (object)instance.GetMLString("IDS_DATA_REGISTER_CHAR_D"), (object)counterPreset);
                    else if (instructionType == (ushort)1023 || instructionType - 1033 <= (ushort)1)
                    {
                        // The subtraction is done in int, so the test holds for 1023, 1033 and
                        // 1034 and fails for 1324-1326. Only the bit-3 types reach the 32-bit
                        // branch.
                        tmpString = string.Format("{0}", (object)counterPreset);
                    }
                    else
                    {
                        // The 32-bit preset takes a second word from the next two bytes. Bit 4 of
                        // function-area byte 87 decides which word is the low half.
                        ushort usHi = GlobalFunctions.MakeWord(counterInformationData1[index10 * 2 + cntPoints1 + 2], counterInformationData1[index10 * 2 + cntPoints1 + 3]);
                        uint functionAreaByteArray = this.GetFunctionAreaSettings().GetFunctionAreaByteArray()[87];
                        uint longPreset;
                        // Example: with words 0x0001 then 0x0002, bit 4 set gives MAKELONG(0x0001,
                        // 0x0002) = 131073. Bit 4 clear gives MAKELONG(0x0002, 0x0001) = 65538.
                        if (((int)functionAreaByteArray & 16) > 0)
                        {
                            ushort usLow = counterPreset;
                            ushort usHigh = usHi;
                            longPreset = this.MAKELONG(usLow, usHigh);
                        }
                        else
                        {
                            ushort usLow = usHi;
                            ushort usHigh = counterPreset;
                            longPreset = this.MAKELONG(usLow, usHigh);
                        }
                        tmpString = string.Format("{0}", (object)longPreset);
                    }
                    // Whichever preset text was chosen is registered and added as the zero-size
                    // operand entry after the counter mnemonic.
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), string.Empty, tmpString);
                    mnemonic.MachineCodeBytes = (short)0;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // Here the counter number is byte i + 4 and the preset word comes from bytes i + 1
                // and i + 2. Bit 0 of byte i + 6 set means a constant; clear means a data
                // register.
                case 1026:
                case 1027:
                    int index12 = (int)machineCode[i + 4];
                    tmpString = string.Format("{0}{1:D3}", (object)instance.GetMLString("IDS_COUNTER_CHAR_C"), (object)index12);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString);
                    for (int index13 = 0; index13 < instructionInformation.MachineCodeSize; ++index13)
                        mnemonic.SetMachineCode(index13, machineCode[i + index13]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    // This bit test is the reverse of the timer case: a set flag here means a
                    // constant, not a register.
                    ushort presetWord = GlobalFunctions.MakeWord(machineCode[i + 1], machineCode[i + 2]);
                    tmpString = ((int)machineCode[i + 6] & 1) != 0 ? string.Format("{0}", (object)presetWord) : string.Format("{0}{1:D4}", (object)instance.GetMLString("IDS_DATA_REGISTER_CHAR_D"), (object)presetWord);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), string.Empty, tmpString);
                    mnemonic.MachineCodeBytes = (short)0;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // The first operand is always a data register built from bytes i + 4 and i + 5.
                // The second comes from bytes i + 1 and i + 2, and bit 0 of byte i + 7 chooses
                // between a constant (set) and a register (clear).
                case 1092:
                case 1093:
                    ushort firstRegister = GlobalFunctions.MakeWord(machineCode[i + 4], machineCode[i + 5]);
                    tmpString = string.Format("{0}{1:D4}", (object)instance.GetMLString("IDS_DATA_REGISTER_CHAR_D"), (object)firstRegister);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString);
                    for (int index14 = 0; index14 < instructionInformation.MachineCodeSize; ++index14)
                        mnemonic.SetMachineCode(index14, machineCode[i + index14]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    ushort secondOperand = GlobalFunctions.MakeWord(machineCode[i + 1], machineCode[i + 2]);
                    tmpString = ((int)machineCode[i + 7] & 1) != 0 ? string.Format("{0}", (object)secondOperand) : string.Format("{0}{1:D4}", (object)instance.GetMLString("IDS_DATA_REGISTER_CHAR_D"), (object)secondOperand);
                    tmpString = this.m_SymbolTable.CheckAndAdd(tmpString);
                    mnemonic = (IMnemonic)new Mnemonic(new Point(programAdress, 0), string.Empty, tmpString);
                    mnemonic.MachineCodeBytes = (short)0;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // From here on each helper builds its own mnemonics and advances both counters
                // through the ref arguments. Most pass 4 as the integer argument; 1090/1091 and
                // 1097 pass 5.
                case 1052:
                case 1053:
                case 1319:
                case 1333:
                    ObmelioToMnemonicFormatFunctions.MovImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                // The variant is found by matching the fifth table byte against the byte at
                // programAdress + 4. Without a match, an empty list is returned and both counters
                // stay where they were.
                case 1311:
                    byte machineCode1 = machineCode[programAdress + 4];
                    InstructionInfo instructionFromOperatorIdAndOpeCode1 = this.GetInstructionFromOperatorIDAndOpeCode1(instructionType, machineCode1);
                    if (instructionFromOperatorIdAndOpeCode1 != null)
                    {
                        ObmelioToMnemonicFormatFunctions.DrbitImp(mnemonicList, instructionFromOperatorIdAndOpeCode1, ref programAdress, ref i, 4, machineCode, (PLC)this);
                        break;
                    }
                    break;
                case 1054:
                case 1055:
                case 1273:
                case 1274:
                    ObmelioToMnemonicFormatFunctions.ImovImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                // These IDs call CmpImp with true, while the next group calls it with false; the
                // flag is the only difference between the two calls.
                case 1056:
                case 1057:
                case 1058:
                case 1059:
                case 1060:
                case 1061:
                case 1334:
                case 1335:
                case 1336:
                case 1337:
                case 1338:
                case 1339:
                    ObmelioToMnemonicFormatFunctions.CmpImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this, true);
                    break;
                case 1062:
                case 1063:
                case 1064:
                case 1065:
                case 1066:
                case 1067:
                case 1068:
                    ObmelioToMnemonicFormatFunctions.CmpImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this, false);
                    break;
                case 1069:
                case 1070:
                case 1071:
                case 1072:
                    ObmelioToMnemonicFormatFunctions.SftlImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1096:
                case 1101:
                case 1102:
                case 1103:
                case 1104:
                case 1105:
                case 1111:
                case 1112:
                case 1113:
                case 1114:
                case 1117:
                case 1118:
                case 1129:
                case 1130:
                case 1131:
                case 1271:
                case 1272:
                case 1276:
                case 1277:
                case 1278:
                case 1279:
                case 1280:
                case 1281:
                case 1282:
                case 1285:
                case 1286:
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
                case 1308:
                case 1312:
                case 1313:
                case 1327:
                case 1328:
                case 1329:
                case 1330:
                case 1331:
                case 1332:
                case 1343:
                case 1347:
                case 1349:
                    // A long list of operator IDs shares the HtobImp decoder.
                    ObmelioToMnemonicFormatFunctions.HtobImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1350:
                    ObmelioToMnemonicFormatFunctions.StohImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1115:
                case 1116:
                    ObmelioToMnemonicFormatFunctions.AtobImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1260:
                case 1310:
                    ObmelioToMnemonicFormatFunctions.PidImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1137:
                    ObmelioToMnemonicFormatFunctions.AvrgImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1135:
                case 1136:
                    ObmelioToMnemonicFormatFunctions.CvxtyImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1078:
                    ObmelioToMnemonicFormatFunctions.DispImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1079:
                    ObmelioToMnemonicFormatFunctions.DgrdImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1090:
                case 1091:
                    // One of the cases that passes 5 instead of 4 to its helper.
                    ObmelioToMnemonicFormatFunctions.TxdImp(mnemonicList, instructionInformation, ref programAdress, ref i, 5, machineCode, (PLC)this);
                    break;
                case 1132:
                case 1267:
                    ObmelioToMnemonicFormatFunctions.LabelImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1120:
                    ObmelioToMnemonicFormatFunctions.WktblImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                // Type 1097 uses the same helper as 1120 but with 5. This matches the wider
                // selector offset chosen for 1097 near the top of the method.
                case 1097:
                    ObmelioToMnemonicFormatFunctions.WktblImp(mnemonicList, instructionInformation, ref programAdress, ref i, 5, machineCode, (PLC)this);
                    break;
                case 1268:
                case 1269:
                case 1270:
                    ObmelioToMnemonicFormatFunctions.PulsImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1134:
                    ObmelioToMnemonicFormatFunctions.XyfsImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1283:
                case 1284:
                    ObmelioToMnemonicFormatFunctions.EiImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1275:
                    ObmelioToMnemonicFormatFunctions.EncoImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1287:
                    ObmelioToMnemonicFormatFunctions.ZrnImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1288:
                case 1289:
                    ObmelioToMnemonicFormatFunctions.RunaImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1296:
                    ObmelioToMnemonicFormatFunctions.CvdtImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1309:
                case 1314:
                    ObmelioToMnemonicFormatFunctions.HscrfImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1348:
                    ObmelioToMnemonicFormatFunctions.SumImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                // Only 1050 gets an operand, the decimal value of byte i + 9; the other IDs here
                // store just the operator name and raw bytes.
                case 1050:
                case 1261:
                case 1291:
                case 1292:
                case 1293:
                case 1294:
                    mnemonic = instructionType != (ushort)1050 ? (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName) : (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, this.m_SymbolTable.CheckAndAdd(machineCode[i + 9].ToString()));
                    for (int index15 = 0; index15 < instructionInformation.MachineCodeSize; ++index15)
                        mnemonic.SetMachineCode(index15, machineCode[i + index15]);
                    mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // Byte i + 9 is a mask whose bits 0-6 each add one trailing byte after the fixed
                // instruction. For example, mask 0x05 has two bits set, so bytes i + 10 and i + 11
                // follow and the size grows by 2.
                case 1290:
                    int moduleMask = (int)machineCode[i + 9];
                    IMnemonic mnemonic1 = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, this.m_SymbolTable.CheckAndAdd(moduleMask.ToString()));
                    for (int index16 = 0; index16 < instructionInformation.MachineCodeSize; ++index16)
                        mnemonic1.SetMachineCode(index16, machineCode[i + index16]);
                    int extraByteCount = 0;
                    for (int index17 = 0; index17 < 7; ++index17)
                    {
                        if ((moduleMask & 1 << index17) != 0)
                            ++extraByteCount;
                    }
                    // MachineCodeBytes counts the trailing bytes, although the copy loop above
                    // stores only the fixed MachineCodeSize bytes.
                    mnemonic1.MachineCodeBytes = (short)((int)instructionInformation.MachineCodeSize + extraByteCount);
                    mnemonicList.AddMnemonic(mnemonic1);
                    string moduleName = string.Empty;
                    // One zero-size operand mnemonic is added per trailing byte, each carrying the
                    // name that byte's code maps to.
                    for (int index18 = 0; index18 < extraByteCount; ++index18)
                    {
                        byte moduleCode = machineCode[i + index18 + 10];
                        switch (moduleCode)
                        {
                            case 1:
                                moduleName = "L03A1";
                                break;
                            case 2:
                                moduleName = "L03AP1";
                                break;
                            case 3:
                                moduleName = "J2A1";
                                break;
                            case 4:
                                moduleName = "J4CN1";
                                break;
                            case 5:
                                moduleName = "J8C1";
                                break;
                            case 6:
                                moduleName = "J8AT1";
                                break;
                            case 7:
                                moduleName = "K1A1";
                                break;
                            case 8:
                                moduleName = "K2C1";
                                break;
                            case 9:
                                moduleName = "K4A1";
                                break;
                        }
                        moduleName = this.m_SymbolTable.CheckAndAdd(moduleName);
                        IMnemonic mnemonic2 = (IMnemonic)new Mnemonic(new Point(programAdress, 0), string.Empty, moduleName);
                        mnemonic2.MachineCodeBytes = (short)0;
                        mnemonicList.AddMnemonic(mnemonic2);
                    }
                    // Both counters skip the fixed part plus the trailing module bytes.
                    i += instructionInformation.MachineCodeSize + extraByteCount;
                    programAdress += instructionInformation.MachineCodeSize + extraByteCount;
                    break;
                // Bit 7 of byte i + 9 sets the 'P' marker on the port operand, and the low three
                // bits give the main operand 0-7. For example, 0x83 gives 'P' and operand "3".
                case 1357:
                    byte val = machineCode[i + 9];
                    char portChar = '\0';
                    if ((val & 128) == 128)
                        portChar = 'P';
                    int mainOperand = (int)val & 7;
                    string tmpString3 = mainOperand.ToString();
                    // Unlike most cases, these operand strings are used directly without passing
                    // through m_SymbolTable.CheckAndAdd.
                    IMnemonic mnemonic3 = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName, tmpString3);
                    for (byte index20 = 0; (int)index20 < instructionInformation.MachineCodeSize; ++index20)
                        mnemonic3.SetMachineCode((int)index20, machineCode[i + (int)index20]);
                    mnemonic3.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
                    mnemonicList.AddMnemonic(mnemonic3);
                    // Byte i + 10 becomes the port operand, and two words from i + 11..12 and i +
                    // 13..14 become further decimal operands.
                    byte portOperand = machineCode[i + 10];
                    IMnemonic mnemonic4 = (IMnemonic)new Mnemonic(new Point(programAdress, 0), string.Empty, portOperand.ToString(), portChar);
                    mnemonic4.MachineCodeBytes = (short)0;
                    mnemonicList.AddMnemonic(mnemonic4);
                    ushort num13 = GlobalFunctions.MakeWord(machineCode[i + 11], machineCode[i + 12]);
                    IMnemonic mnemonic5 = (IMnemonic)new Mnemonic(new Point(programAdress, 0), string.Empty, num13.ToString());
                    mnemonic5.MachineCodeBytes = (short)0;
                    mnemonicList.AddMnemonic(mnemonic5);
                    ushort num14 = GlobalFunctions.MakeWord(machineCode[i + 13], machineCode[i + 14]);
                    IMnemonic mnemonic6 = (IMnemonic)new Mnemonic(new Point(programAdress, 0), string.Empty, num14.ToString());
                    mnemonic6.MachineCodeBytes = (short)0;
                    mnemonicList.AddMnemonic(mnemonic6);
                    i += instructionInformation.MachineCodeSize;
                    programAdress += instructionInformation.MachineCodeSize;
                    break;
                // The instruction length is byte i + 1 plus one, held in a byte. For example, 8
                // gives 9 bytes, while 255 wraps to 0, so nothing is copied and the counters do
                // not move.
                case 1295:
                    byte index19 = (byte)((uint)machineCode[i + 1] + 1U);
                    IMnemonic mnemonic7 = (IMnemonic)new Mnemonic(new Point(programAdress, 0), instructionInformation.OperatorName);
                    for (byte index21 = 0; (int)index21 < (int)index19; ++index21)
                        mnemonic7.SetMachineCode((int)index21, machineCode[i + (int)index21]);
                    // The first register-data string starts from operand "D0", is incremented by
                    // the word at i + 9..10, and is then converted by
                    // ConvertStringIntoAllocationNumberFormat.
                    MonitorOperand monitorOperand = new MonitorOperand("D0");
                    ushort usIncrement = GlobalFunctions.MakeWord(machineCode[i + 9], machineCode[i + 10]);
                    monitorOperand.IncrementOperand(usIncrement);
                    string allocationNumberFormat1 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(monitorOperand.OperandString);
                    mnemonic7.SetRegisterData(allocationNumberFormat1);
                    // Only FC5A_Brick adds a second register-data value, the word at i + 11..12.
                    if (this.m_PLCType == EnumPLCTypes.FC5A_Brick)
                    {
                        ushort secondRegisterData = GlobalFunctions.MakeWord(machineCode[i + 11], machineCode[i + 12]);
                        mnemonic7.SetRegisterData(secondRegisterData.ToString());
                    }
                    // Size and advance come from the length byte rather than from MachineCodeSize.
                    mnemonic7.MachineCodeBytes = (short)index19;
                    mnemonicList.AddMnemonic(mnemonic7);
                    i += (int)index19;
                    programAdress += (int)index19;
                    break;
                // The ladder's Modbus table is cleared and rebuilt by reading consecutive blocks
                // from i onward. No mnemonic is produced; the returned list is empty.
                case 1316:
                    Hashtable modbusInfo = ladder.GetModbusInfo();
                    modbusInfo.Clear();
                    try
                    {
                        // Each pass maps the type byte at i + 1 to a key. Types 117, 136, 137 and
                        // 138 become keys 2, 3, 4 and 5; any other type ends the loop.
                        while (i < machineCode.Length)
                        {
                            int key = 0;
                            bool isKnownBlock = false;
                            byte blockType = machineCode[i + 1];
                            switch (blockType)
                            {
                                case 117:
                                    key = 2;
                                    isKnownBlock = true;
                                    break;
                                case 136:
                                    key = 3;
                                    isKnownBlock = true;
                                    break;
                                case 137:
                                    key = 4;
                                    isKnownBlock = true;
                                    break;
                                case 138:
                                    key = 5;
                                    isKnownBlock = true;
                                    break;
                            }
                            if (isKnownBlock)
                            {
                                // The length word at i + 3..4 gives (length - 3) / 2 word entries
                                // starting at i + 6. For example, length 7 gives two entries at i
                                // + 6..9, and the cursor then advances by 10.
                                int blockLength = (int)GlobalFunctions.MakeWord(machineCode[i + 3], machineCode[i + 4]);
                                int entryCount = (blockLength - 3) / 2;
                                List<ushort> ushortList = new List<ushort>();
                                if (ushortList != null)
                                {
                                    for (int index22 = 0; index22 < entryCount; ++index22)
                                        ushortList.Add(GlobalFunctions.MakeWord(machineCode[i + 6 + index22 * 2], machineCode[i + 7 + index22 * 2]));
                                    // A block with no entries (length below 5) ends the loop
                                    // without advancing past it.
                                    if (ushortList.Count > 0)
                                    {
                                        // Hashtable.Add throws on a repeated key. That exception,
                                        // like an index running past the array, is swallowed below
                                        // and simply ends the scan.
                                        modbusInfo.Add((object)key, (object)ushortList);
                                        i += blockLength + 3;
                                        programAdress += blockLength + 3;
                                    }
                                    else
                                        break;
                                }
                                else
                                    break;
                            }
                            else
                                break;
                        }
                        // Counters stay wherever the last complete block left them, both on a
                        // normal exit and after an exception.
                        break;
                    }
                    catch
                    {
                        break;
                    }
                case 1229:
                    ObmelioToMnemonicFormatFunctions.KymtxImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1098:
                    ObmelioToMnemonicFormatFunctions.NrsImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1340:
                    ObmelioToMnemonicFormatFunctions.FifofImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1341:
                case 1342:
                    ObmelioToMnemonicFormatFunctions.FiexImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1344:
                    ObmelioToMnemonicFormatFunctions.NDSRCImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                case 1345:
                case 1346:
                    ObmelioToMnemonicFormatFunctions.TADDImp(mnemonicList, instructionInformation, ref programAdress, ref i, 4, machineCode, (PLC)this);
                    break;
                // Operator IDs with no case return null and leave both counters untouched.
                default:
                    return null;
            }
            return mnemonicList;
        }

        /// <summary>
        /// Handles a comment block whose marker byte 244 sits at programIndex; if that byte is
        /// anything else, nothing is consumed. Layout after the marker: a length word, a four-byte
        /// tag, then the payload. On return programIndex points just past the block.
        /// </summary>
        private void SetCommentToLadder(byte[] machineCode, ref int programIndex, ILadder ladderProgram)
        {
            if ((int)machineCode[programIndex] != 244)
                return;
            // Steps over the marker so the following reads are relative to the length word.
            ++programIndex;
            // blockLength counts from the length word onward. The tag sits at +2..+5 and the payload at
            // +6..blockLength-1.
            ushort blockLength = GlobalFunctions.MakeWord(machineCode[programIndex], machineCode[programIndex + 1]);
            // The four tag bytes after the length word choose how the payload is used.
            byte[] bytes = new byte[4];
            for (int index = 0; index < 4; ++index)
                bytes[index] = machineCode[programIndex + index + 2];
            if (Encoding.ASCII.GetString(bytes).Equals("TALVINIA"))
            {
                if (this.m_SymbolTable.SymbolFile == null)
                    this.m_SymbolTable.SymbolFile = new List<byte>();
                // For the symbol-file tag, bytes are appended starting from the tag itself. The
                // count is blockLength - 2, so the tag is included in SymbolFile.
                for (int index = 0; index < (int)blockLength - 2; ++index)
                    this.m_SymbolTable.SymbolFile.Add(machineCode[programIndex + index + 2]);
            }
            else if (Encoding.ASCII.GetString(bytes).Equals("IDED"))
            {
                // For the "IDED" tag the blockLength - 6 payload bytes are passed unchanged to the
                // ladder as download data.
                List<byte> buffer = new List<byte>();
                for (int index = 0; index < (int)blockLength - 6; ++index)
                {
                    byte payloadByte = machineCode[programIndex + 6 + index];
                    buffer.Add(payloadByte);
                }
                ladderProgram.SaveCommendDownloadData(buffer);
            }
            else
            {
                // The array has blockLength elements but only blockLength - 6 are filled. The trailing zero bytes
                // are part of the decoded string, so a blank comment still produces a non-empty
                // string.
                byte[] commentBytes = new byte[(int)blockLength];
                for (int index = 0; index < (int)blockLength - 6; ++index)
                    commentBytes[index] = machineCode[programIndex + 6 + index];
                // The key passed to AddRungComment is programIndex + blockLength, the same
                // position programIndex holds after this method. For example, a marker at 50 with
                // length 20 copies payload bytes 57-70 and keys the comment at 71.
                string comment = Encoding.ASCII.GetString(commentBytes);
                if (!comment.Equals(string.Empty))
                    ladderProgram.AddRungComment((uint)(programIndex + (int)blockLength), comment);
            }
            // Every branch ends here, so the block is skipped by its stated length whatever the
            // tag was.
            programIndex += (int)blockLength;
        }

        /// <summary>
        /// Maps a bit number at idx and a 24-bit address at idx + 2..idx + 4 (idx + 4 most
        /// significant) to operand text using the table for the current PLC type. It returns an
        /// empty string when no row matches.
        /// </summary>
        private string GetMnemonicOperandFromRoutine(byte[] machineCode, int idx)
        {
            // Example: bytes 0x10, 0x20 and 0x01 at idx + 2, + 3 and + 4 give address 0x012010.
            uint directAddress = (uint)((int)machineCode[idx + 4] << 16 | (int)machineCode[idx + 3] << 8) | (uint)machineCode[idx + 2];
            byte bitNumber = machineCode[idx];
            string operand = string.Empty;
            ushort[,] subRoutineTable = new ushort[1, 1];
            // PLC types not listed keep the 1x1 placeholder table.
            switch (this.m_PLCType)
            {
                case EnumPLCTypes.FC5A:
                    subRoutineTable = this.SubRoutineAddress10;
                    break;
                case EnumPLCTypes.FC4A:
                case EnumPLCTypes.Fc4a_m40rab:
                case EnumPLCTypes.Fc4a_m16rat:
                case EnumPLCTypes.Fc4a_h40rab:
                case EnumPLCTypes.Fc4a_l24t:
                    subRoutineTable = this.SubRoutineAddress40;
                    break;
                case EnumPLCTypes.FC5A_Brick:
                    subRoutineTable = this.SubRoutineAddressFc5aBrick;
                    break;
            }
            // Rows are scanned until one whose OperandType column holds 255, so each table must
            // end with such a row.
            for (int index = 0; subRoutineTable[index, this.OperandType] != byte.MaxValue; ++index)
            {
                // A row matches when the address equals any of its four direct-address columns. A
                // later matching row overwrites the operand from an earlier one, so the last match
                // wins.
                if (directAddress == (uint)subRoutineTable[index, this.DirectAdrOut] || directAddress == (uint)subRoutineTable[index, this.DirectAdrOutn] || directAddress == (uint)subRoutineTable[index, this.DirectAdrSet] || directAddress == (uint)subRoutineTable[index, this.DirectAdrRst])
                {
                    string operandTypePrefix = GlobalFunctions.GetOperandTypePrefix((EnumOperandTypes)subRoutineTable[index, this.OperandType]);
                    // Operand type 9 adds the bit number to the row's From value as decimal with
                    // three digits. For example, bit 10 with From 0 gives prefix + "010".
                    if (subRoutineTable[index, this.OperandType] == (ushort)9)
                    {
                        int operandNumber = (int)bitNumber + (int)subRoutineTable[index, this.From];
                        operand = operandTypePrefix + operandNumber.ToString("D3");
                    }
                    else
                    {
                        // Other types convert the bit number with IntegerToTalviniaOctal before
                        // adding From, and pad to four digits.
                        int operandNumber = (int)GlobalFunctions.IntegerToTalviniaOctal((uint)bitNumber) + (int)subRoutineTable[index, this.From];
                        operand = operandTypePrefix + operandNumber.ToString("D4");
                    }
                }
            }
            return operand;
        }

        /// <summary>
        /// Puts high in the upper 16 bits; MAKELONG(0x0001, 0x0002) is 0x00020001.
        /// </summary>
        private uint MAKELONG(ushort low, ushort high) => (uint)high << 16 | (uint)low;

        /// <summary>
        /// Linear search for the first entry whose OperatorID and fifth machine-code byte both
        /// match, or null. It assumes each listed entry has at least five machine-code bytes.
        /// </summary>
        public InstructionInfo GetInstructionFromOperatorIDAndOpeCode1(
            ushort instructionCode,
            byte instructionSecondByte)
        {
            for (int index = 0; index < this.m_lstInstructionsInfo.Count; ++index)
            {
                if ((int)this.m_lstInstructionsInfo[index].OperatorID == (int)instructionCode && (int)this.m_lstInstructionsInfo[index].MachineCode[4] == (int)instructionSecondByte)
                    return this.m_lstInstructionsInfo[index];
            }
            return (InstructionInfo)null;
        }
    }
}
