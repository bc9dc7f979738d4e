/*
 * Decodes the machine code of single PLC instructions into mnemonic rows in an IMnemonicList. Each
 * public method handles one instruction that starts at codeIndex. It first adds a mnemonic for the
 * operator, holding instruction.MachineCodeSize bytes, then adds operand mnemonics, most of them
 * built by plc.GetMnemonicOperand and passed through plc.SymbolTable.CheckAndAdd. The operator's
 * mode and parameter bytes are read at programAddress + offsetToInstCode, but the bytes copied
 * into mnemonics are read at codeIndex, so the caller has to pass both indices located on the same
 * instruction. On return both ref indices have moved past the consumed bytes, and the two private
 * helpers serve the logging and weekly-timer decoders.
 */
using System;
using System.Drawing;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs
{
    internal partial class ObmelioToMnemonicFormatFunctions
    {
        /// <summary>
        /// Emits the operator row with a mode number as its operand, then exactly two operand rows.
        /// Each operand row's size comes from GetMnemonicOperand, so the bytes consumed beyond the
        /// operator vary with the operand encoding.
        /// </summary>
        public static void PulsImp(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int programAddressIncrement = 0;

            /// Operator (2 bytes) - 4 Bytes
            // OP	MID	OPRND1	OPRND2	remark
            // STOP	00	var1	000  	
            //	0: (H0)     (var1):If the Function Output is to turn OFF, Execution condition OFF or PC in RUN.
            // AUTO	01	var1	var2	
            // then:-
            //	1: (H1)     (var1)&(var2):“And” of each bit as a Pulse output of the positive logic.
            //	2: (H2)     (var1):If the execution condition is ON, then turn ON the Function operation output.
            // REV	10	var1	000  	
            //	0: (H0)     (var1):If the Function Output is to turn OFF, Execution condition OFF or PC in RUN.
            //	1: (H1)     (var1)&(var2):“And” of each bit as a Pulse output of the positive logic.
            //	2: (H2)     (var1):If the execution condition is ON, then turn ON the Function operation output.
            // MAN	1*	000	000

            byte mode;
            // The mode is the second byte of the operator, read through programAddress rather than
            // codeIndex.
            mode = machineCode[programAddress + offsetToInstCode + 1];
            string mName;
            // Modes 0x00, 0x02 and 0x04 give "1", modes 0x01, 0x03 and 0x05 give "2", and every
            // other value, 0x0B included, gives "3". For example, mode 0x03 yields operand "2".
            switch (mode)
            {
                case 0x00:  //STOP
                case 0x02:  //STOP
                case 0x04:  //STOP
                    mName = "1";
                    break;
                case 0x01:  //AUTO
                case 0x03:  //AUTO
                case 0x05:  //AUTO
                    mName = "2";
                    break;
                case 0x0B:  //MAN
                default:
                    mName = "3";
                    break;
            }
            // The operand text used from here on is the value CheckAndAdd returns, not the raw
            // string passed in.
            mName = plc.SymbolTable.CheckAndAdd(mName);
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, mName);
            // Copies the operator's own bytes from codeIndex, so codeIndex must point at the
            // instruction start here.
            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes
            // Each operand starts where the previous one ended, because codeIndex is advanced by
            // the size GetMnemonicOperand reports through its ref argument.
            for (int i = 0; i < 2; i++)
            {
                int size = 0;
                string s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size);
                s = plc.SymbolTable.CheckAndAdd(s);
                // The operand rows take positions programAddress + 1 and + 2, right after the
                // operator row at programAddress.
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, s);
                for (int p = 0; p < size; p++)
                    mnemonic.SetMachineCode(p, machineCode[codeIndex + p]);
                mnemonic.MachineCodeBytes = (short)size;
                mnemonicList.AddMnemonic(mnemonic);
                programAddressIncrement = programAddressIncrement + size;
                codeIndex = codeIndex + size;
            }
            // programAddress moves by the same total of bytes as codeIndex: the operator size plus
            // both operand sizes.
            programAddress = programAddress + programAddressIncrement;
        }

        /// <summary>
        /// Decodes a table-style instruction whose operand count is taken from the operator itself.
        /// A leading operand is followed by N1 pairs of operands, and the type passed to
        /// GetMnemonicOperand for each pair member depends on bits 0x70 of the mode byte.
        /// </summary>
        public static void XyfsImp(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int programAddressIncrement = 0;

            /// Operator (2 bytes) - 4 Bytes
            // %XYFS1    MID     MLNDX'        N1      MDAT1'      MDAT2'     .....  
            // %XYFS2    MID     MLNDX'        MLNDY'  MDAT1'      MDAT2'     ..... 
            byte mode;
            mode = machineCode[programAddress + offsetToInstCode + 1];
            // N1 is the fourth byte of the operator and sets how many operand pairs follow.
            byte N1 = machineCode[programAddress + offsetToInstCode + 3];
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes
            // The loop runs 2 * N1 + 1 times. With N1 = 3 it reads seven operands: i = 0 is the
            // leading operand, i = 1, 3, 5 are the first members of the pairs and i = 2, 4, 6 the
            // second members.
            for (int i = 0; i < ((N1 * 2) + 1); i++)
            {
                int size = 0;
                string s;
                // The leading operand is decoded with the default overload and ignores the mode.
                if (i == 0)
                {
                    s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size);
                }
                else if (i % 2 == 0)  // if i = 2,4,6,8
                {
                    // For second members, data-type bits 0 are passed as 0x10 and bits 0x10 as 0.
                    // Bits 0x20 and 0x30, and any other value including 0x40 to 0x70, pass the
                    // whole mode byte.
                    switch (mode & 0x70)
                    {
                        case 0: // Word 16 bit; 2 bytes
                            s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, 0x10);
                            break;
                        case 0x10:  // Word in Decimal; 1 byte
                            s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, 0);
                            break;
                        case 0x20:  // Double Word
                        case 0x30:  // Double Word - Int
                                    // MDAT1 MDAT2 MDAT1' MDAT2'
                            s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, mode);
                            break;
                        case 0x70:  // Bit Data
                        default:
                            // MDAT1 MDAT2 MDAT'1 MDAT'2
                            s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, mode);
                            break;
                    }
                }
                else  // if i = 1,3,5,7
                {
                    // For first members, both word settings (0 and 0x10) pass 0 and both
                    // double-word settings pass 0x20. Any other value passes the whole mode byte.
                    switch (mode & 0x70)
                    {
                        case 0: // Word 16 bit; 2 bytes
                        case 0x10:  // Word in Decimal; 1 byte
                            s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, 0);
                            break;
                        case 0x20:  // Double Word
                        case 0x30:  // Double Word - Int
                            s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, 0x20);
                            break;
                        case 0x70:  // Bit Data
                                    // MDAT1 MDAT2 MDAT'1 MDAT'2
                            s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, mode);
                            break;
                        default:
                            s = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, mode);
                            break;
                    }

                }
                s = plc.SymbolTable.CheckAndAdd(s);
                // Operand positions run from programAddress + 1 to programAddress + 2 * N1 + 1,
                // one per loop pass.
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, s);
                for (int p = 0; p < size; p++)
                    mnemonic.SetMachineCode(p, machineCode[codeIndex + p]);
                mnemonic.MachineCodeBytes = (short)size;
                mnemonicList.AddMnemonic(mnemonic);
                programAddressIncrement = programAddressIncrement + size;
                codeIndex = codeIndex + size;
            }
            programAddress = programAddress + programAddressIncrement;
        }

        /// <summary>
        /// Emits the operator row and one operand row holding a word built from the operator's
        /// third and fourth bytes. Two further bytes after the operator are counted as consumed.
        /// </summary>
        public static void EiImp(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int programAddressIncrement = 0;

            /// Operator (2 bytes) - 4 Bytes
            // EI@W	MID   W10000 	000 

            // [0]  FF00
            // [2]  0A27    W27 = not enabled since last scan with new interupt
            // [4]  0B27    W27 = enabled since last scan with new interupt
            // [6]  0201    W02 = between 2000 and 2001 1 ms
            // [8]  0300    Internal Fixed Scan Interval , ignore this byte

            byte high, low;
            // The two bytes after the mode byte are combined into the operand value by
            // GlobalFunctions.MakeWord.
            high = machineCode[programAddress + offsetToInstCode + 2];
            low = machineCode[programAddress + offsetToInstCode + 3];
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes
            // The word is shown as an unsigned decimal number, from 0 to 65535.
            UInt16  MEM = GlobalFunctions.MakeWord(high, low);
            string s = plc.SymbolTable.CheckAndAdd(string.Format("{0}", MEM));
            // This row reuses position programAddress, the same position as the operator row. Its
            // two counted bytes are not copied into it with SetMachineCode.
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, s);
            mnemonic.MachineCodeBytes = (short)2;
            // Both indices move two bytes past the operator, so the total consumed is
            // MachineCodeSize + 2.
            programAddressIncrement = programAddressIncrement + 2;
            codeIndex = codeIndex + 2;

            // The operand row is added to the list only after the counters are moved, and it is
            // still the row built just above.
            mnemonicList.AddMnemonic(mnemonic);
            programAddress = programAddress + programAddressIncrement;
        }

        /// <summary>
        /// Shows the word held in the operator's third and fourth bytes as the operator's own
        /// operand, then decodes instruction.NumberOfOperands further operands from the bytes after
        /// the operator.
        /// </summary>
        public static void EncoImp(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int programAddressIncrement = 0;

            /// Operator (2 bytes) - 4 Bytes
            // ENCO MID MEM(2) ON ST OP (total 8 bytes)

            byte high, low;
            high = machineCode[programAddress + offsetToInstCode + 2];
            low = machineCode[programAddress + offsetToInstCode + 3];
            // The word from the two operator bytes becomes decimal text. It is taken from inside
            // the operator, so it adds no bytes to the count.
            string s = string.Format("{0}", GlobalFunctions.MakeWord(high, low));
            s = plc.SymbolTable.CheckAndAdd(s);

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, s);
            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes

            //Instruction info (not from PLC)
            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                // The operand count comes from the InstructionInfo rather than from the machine
                // code, as the comment above notes. Each operand's length is whatever
                // GetMnemonicOperand reports.
                int size = 0;
                string s2 = plc.GetMnemonicOperand(machineCode, codeIndex, ref size);
                s2 = plc.SymbolTable.CheckAndAdd(s2);
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, s2);
                for (int p = 0; p < size; p++)
                    mnemonic.SetMachineCode((byte)p, machineCode[codeIndex + p]);
                mnemonic.MachineCodeBytes = (short)size;
                mnemonicList.AddMnemonic(mnemonic);

                programAddressIncrement = programAddressIncrement + size;
                codeIndex = codeIndex + size;
            }
            programAddress = programAddress + programAddressIncrement;
        }

        /// <summary>
        /// Like EncoImp, but the operator's operand is a number chosen from the mode byte instead
        /// of an embedded word.
        /// </summary>
        public static void ZrnImp(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int programAddressIncrement = 0;

            /// Operator (2 bytes) - 4 Bytes
            // ZRNC NEG   ST  RT  OP (0-0-0-0-0-0)
            // ZRNF NEG   ST  RT  OP (0-0-1-0-0-0)
            // ZRNR NEG   ST  RT  OP (0-0-0-1-0-0)

            byte mode;
            mode = machineCode[programAddress + offsetToInstCode + 1];
            string s;
            // Mode 0x08 gives "1" and 0x09 gives "2". 0x0C and any other value give "3", so an
            // unknown mode is shown the same as 0x0C.
            switch (mode)
            {
                case 0x08:  //ZRNC
                    s = "1";
                    break;
                case 0x09:  //ZRNF
                    s = "2";
                    break;
                case 0x0C:  //ZRNR
                default:
                    s = "3";
                    break;
            }
            s = plc.SymbolTable.CheckAndAdd(s);
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, s);
            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes
            // Operands occupy positions programAddress + 1 upward, one per NumberOfOperands entry.
            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int size = 0;
                string s2 = plc.GetMnemonicOperand(machineCode, codeIndex, ref size);
                s2 = plc.SymbolTable.CheckAndAdd(s2);
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, s2);
                for (int p = 0; p < size; p++)
                    mnemonic.SetMachineCode(p, machineCode[codeIndex + p]);
                mnemonic.MachineCodeBytes = (short)size;
                mnemonicList.AddMnemonic(mnemonic);
                programAddressIncrement = programAddressIncrement + size;
                codeIndex = codeIndex + size;
            }
            programAddress = programAddress + programAddressIncrement;
        }

        /// <summary>
        /// Emits the operator with READ or WRITE, then five operand rows. Three are decoded from
        /// the bytes after the operator. The other two, mode &amp; 0x07 and the offset byte, come
        /// from the operator itself and carry zero machine-code bytes.
        /// </summary>
        public static void RunaImp(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int programAddressIncrement = 0;

            /// Operator (2 bytes) - 4 Bytes
            // RUNA@MODE   MID S n m St Ot X Y Nt ON

            byte mode, offset, size;
            // mode, offset and size are the second, third and fourth operator bytes. size here is
            // a flag byte, not a byte count.
            mode = machineCode[programAddress + offsetToInstCode + 1];
            offset = machineCode[programAddress + offsetToInstCode + 2];
            size = machineCode[programAddress + offsetToInstCode + 3];
            string s;
            // Bit 0x40 of the mode selects WRITE; when it is clear the operator shows READ.
            if ((mode & 0x40) > 0)
                s = "WRITE";
            else
                s = "READ";
            s = plc.SymbolTable.CheckAndAdd(s);
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress + 0, 0), instruction.OperatorName, s);

            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes

            int size2 = 0;
            // All three decoded operands are read with the same type argument, mode & 0x30. For
            // example, mode 0x65 passes 0x20.
            string s2 = plc.GetMnemonicOperand(machineCode, codeIndex, ref size2, mode & 0x30);
            s2 = plc.SymbolTable.CheckAndAdd(s2);
            // Bit 0 of the size byte marks the first operand row with 'R'; otherwise it gets '-'.
            if ((size & 0x01) > 0)
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, s2, 'R');
            else
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, s2, '-');

            for (int p = 0; p < size2; p++)
                mnemonic.SetMachineCode(p, machineCode[codeIndex + p]);
            mnemonic.MachineCodeBytes = (short)size2;

            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + size2;
            codeIndex = codeIndex + size2;

            size2 = 0;
            s2 = plc.GetMnemonicOperand(machineCode, codeIndex, ref size2, mode & 0x30);
            s2 = plc.SymbolTable.CheckAndAdd(s2);
            mnemonic = new Mnemonic(new Point(programAddress + 2, 0), string.Empty, s2);
            for (int p = 0; p < size2; p++)
                mnemonic.SetMachineCode(p, machineCode[codeIndex + p]);
            mnemonic.MachineCodeBytes = (short)size2;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + size2;
            codeIndex = codeIndex + size2;

            // The low three mode bits give m. For mode 0x65, m is 5, and it is shown at position
            // programAddress + 3.
            byte m = (byte)(mode & 0x07);
            //value is m
            mnemonic = new Mnemonic(new Point(programAddress + 3, 0), string.Empty, plc.SymbolTable.CheckAndAdd(m.ToString()));
            // m lives inside the operator, so this row takes no bytes and neither counter moves.
            mnemonic.MachineCodeBytes = (short)0;
            mnemonicList.AddMnemonic(mnemonic);

            size2 = 0;
            s2 = plc.GetMnemonicOperand(machineCode, codeIndex, ref size2, mode & 0x30);
            s2 = plc.SymbolTable.CheckAndAdd(s2);
            mnemonic = new Mnemonic(new Point(programAddress + 4, 0), string.Empty, s2);
            for (int p = 0; p < size2; p++)
                mnemonic.SetMachineCode(p, machineCode[codeIndex + p]);
            mnemonic.MachineCodeBytes = (short)size2;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + size2;
            codeIndex = codeIndex + size2;

            // The offset byte is shown as decimal at position programAddress + 5. Like m, it adds
            // nothing to the consumed byte count.
            mnemonic = new Mnemonic(new Point(programAddress + 5, 0), string.Empty, plc.SymbolTable.CheckAndAdd(offset.ToString()));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = (short)0;
            // Only the operator and the three decoded operands move programAddress. codeIndex has
            // already been moved by the same amounts.
            programAddress = programAddress + programAddressIncrement;
        }

        /// <summary>
        /// Decodes a logging instruction into the operator, an 8-byte ASCII name, two header
        /// operands, a count byte and that many item rows. It moves codeIndex by hand-counted steps
        /// rather than by operand sizes. Every row after the operator shares position
        /// programAddress + 1.
        /// </summary>
        public static void LoggingImp(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int programAddressIncrement = 0;

            /// Operator (2 bytes) - 4 Bytes
            // XT,MID  Log_Name REGNUM TIMETYP INTERVAL X00 Y1 Z1 X01 Y2 Z2 N02 X00 Y3 Z3
            // Which Log_Name	8byte ,ASCII data, example, File1000
            // REGNUM, Number of items = 1 byte
            // TIMETYP, "Select constant or workingregister
            // 0 = constant, 1 = workingregister"
            // INTERVAL, "0 ~ 32767s If TIMETYP=0

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes
            int operandSize = 1;

            // At this point mnemonic still refers to the operator row, so the SetMachineCode calls
            // in this loop go to that row.
            byte[] bytes = new byte[8];             //8 bytes is the reservation for Log_Name
            for (int i = 0; i < 8; i++)
            {
                bytes[i] = machineCode[codeIndex + i];
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            // Encoding.ASCII maps each of the eight bytes to one character, so a name shorter than
            // eight characters keeps its padding bytes in the string.
            string s = Encoding.ASCII.GetString(bytes, 0, bytes.Length);      //Convert from Byte[] to string
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, s);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = (short)8;
            // The indices move seven bytes, not eight, so the first header operand is read
            // starting at the eighth name byte.
            codeIndex += 7;
            programAddressIncrement += 7;

            for (int i = 1; i <= 2; i++)
            {
                operandSize = 1;
                // operandSize is reset to 1 before each call and also passed as the type argument,
                // so both header operands are decoded with type 1.
                string s2 = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandSize, operandSize);
                s2 = plc.SymbolTable.CheckAndAdd(s2);
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, s2);
                // Each of the two header operands is taken as two bytes whatever size
                // GetMnemonicOperand reports, and codeIndex moves inside this loop, one byte per
                // stored byte.
                for (byte j = 0; j < 2; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex]);
                    codeIndex += 1;
                    programAddressIncrement += 1;
                }
                mnemonic.MachineCodeBytes = (short)2;
                mnemonicList.AddMnemonic(mnemonic);
            }
            // Skips one more byte. After the name and the two header operands, starting from name
            // offset 0, codeIndex is now at offset 12.
            codeIndex += 1;
            programAddressIncrement += 1;
            // z is the count byte shown as decimal. z1 holds the byte after it and is not used
            // further.
            string z = machineCode[codeIndex].ToString();
            string z1 = machineCode[codeIndex + 1].ToString();
            // The return value of CheckAndAdd is not kept here, so the row shows the raw decimal
            // text.
            plc.SymbolTable.CheckAndAdd(z);
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, z);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = (short)2;
            codeIndex += 1;
            programAddressIncrement += 1;
            int count = mnemonicList.GetMnemonicCount();
            // The count is parsed back from the row's operand text, which is z. The mnemonic count
            // read just above is replaced. A count byte of 0 skips the item loop.
            count = Convert.ToInt32(mnemonic.Operand); //Number of X00 Y0 Z0 items

            // Each item moves codeIndex by four bytes: an operand read at the item start, and a
            // data-type byte three bytes later.
            for (int j = 1; j <= count; j++)
            {
                operandSize = 1;
                string s3 = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandSize, operandSize);
                s3 = plc.SymbolTable.CheckAndAdd(s3);
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, s3);
                mnemonicList.AddMnemonic(mnemonic);
                // The operand is taken as three bytes whatever size GetMnemonicOperand reported,
                // because operandSize is not used here.
                codeIndex += 3;
                programAddressIncrement += 3;

                EnumOperandSettingDataType datatemp = EnumOperandSettingDataType.BIT_DATA;
                // The type byte is mapped by SetOperandDatatype and stored on the operand row just
                // added. An unknown byte gives BIT_DATA.
                datatemp = SetOperandDatatype(machineCode[codeIndex]);
                ((Mnemonic)mnemonic).OperandSettingDataType = datatemp;
                programAddressIncrement += 1;
                codeIndex += 1;
                // This byte is shown as a decimal row, but codeIndex is not moved past it inside
                // the loop.
                s3 = machineCode[codeIndex].ToString();
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, s3);
                mnemonicList.AddMnemonic(mnemonic);
            }
            // the X21 Y23 "Z"
            codeIndex += 1;
            // One byte after the last item is counted before programAddress is moved by the total.
            programAddressIncrement += 1;

            programAddress = programAddress + programAddressIncrement;
        }

        /// <summary>
        /// Maps a data-type byte to an operand setting type by comparing it with the EnumDataTypes
        /// values. For example, the Integer value gives WORD_BIN and Long gives DWORD_INTEGER. Any
        /// value that matches none of the cases gives BIT_DATA. The parameter holds a byte value,
        /// not an index.
        /// </summary>
        private static EnumOperandSettingDataType SetOperandDatatype(int codeIndex)
        {
            var res = XMLResourceManager.Default;
            switch (codeIndex)
            {
                case (int)EnumDataTypes.BOOLEAN:    //BOOL
                    return EnumOperandSettingDataType.BOOL_DATA;
                case (int)EnumDataTypes.CHAR:    //CHAR
                    return EnumOperandSettingDataType.CHAR_DATA;
                case (int)EnumDataTypes.Byte:    //BYTE
                    return EnumOperandSettingDataType.BYTE_DATA;
                case (int)EnumDataTypes.Integer:    //INT
                    return EnumOperandSettingDataType.WORD_BIN;
                case (int)EnumDataTypes.DINT:    //DINT
                    return EnumOperandSettingDataType.DWORD_BIN;
                case (int)EnumDataTypes.Long:    //LONG
                    return EnumOperandSettingDataType.DWORD_INTEGER;
                case (int)EnumDataTypes.Double:    //DOUBLE
                    return EnumOperandSettingDataType.DOUBLE_BIN;
                case (int)EnumDataTypes.Float:    //FLOAT
                    return EnumOperandSettingDataType.FLOAT;

                default:
                    return EnumOperandSettingDataType.BIT_DATA;
            }
        }


        //   Weekly Timer
        //Inst MID  MEM[1]  PRM  WORD[1]WORD[2]  WORD[3]WORD[4] ...
        //  23   OFF     PRM     ON      Ot     ON Time1–  OFF Time1–  ON Time2  OFF Time2 ........  ON Time16  OFF Time16
        //  23 Mode Ot LNG NumOff1 Off_day1 NumOn1 On_day1 ON Time1-Low    ON Time1-High OFF Time1-Low OFF Time1-High....
        public static void WeeklyTimer(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {


            // Decodes a weekly timer into the operator, three two-byte operands, a parameter
            // count, an output flag pair, and then one group of rows per parameter with day masks
            // and on and off times. Each group consumes six bytes. All rows after the operator use
            // position programAddress + 1.
            int programAddressIncrement = 0;

            var res = XMLResourceManager.Default;

            /// Operator (2 bytes) - 4 Bytes
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            int numBytes = 0;

            string s;
            int size;

            //OFF
            for (int p = 0; p < 3; p++)
            {
                // numBytes is reset each pass because GetMnemonicOperand writes the operand size
                // into it.
                numBytes = 0;
                string mName = string.Empty;
                if (p == 0)
                {
                    mName = plc.GetMnemonicOperand(machineCode, codeIndex, ref numBytes);
                }
                else
                {
                    // The first operand uses the default decoding, and the second and third pass
                    // 0xFF as the type.
                    mName = plc.GetMnemonicOperand(machineCode, codeIndex, ref numBytes, 0xFF);
                }

                mName = plc.SymbolTable.CheckAndAdd(mName);

                mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                  string.Empty, mName);

                // Each of the three operands is stored as exactly two bytes, and codeIndex moves
                // two bytes per operand whatever size was reported.
                for (int j = 0; j < 2; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex]);
                    codeIndex = codeIndex + 1;     //Increment to Prm: 2nd Byte                    
                }
                mnemonic.MachineCodeBytes = (short)2;
                mnemonicList.AddMnemonic(mnemonic);
                // programAddress is credited with the reported numBytes, while codeIndex moved by
                // 2, so the two counters stay equal only when the reported size is 2.
                programAddressIncrement = programAddressIncrement + numBytes;
            }

            //PRM  
            s = machineCode[codeIndex].ToString();
            // s holds the parameter count as decimal text. Its CheckAndAdd result is discarded,
            // and s is parsed again for the loop bound below.
            plc.SymbolTable.CheckAndAdd(s);
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, s);
            mnemonic.MachineCodeBytes = (short)1;
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            codeIndex = codeIndex + 1;
            programAddressIncrement = programAddressIncrement + 1;
            mnemonicList.AddMnemonic(mnemonic);


            //Ot
            size = Convert.ToInt32(machineCode[codeIndex]);
            codeIndex = codeIndex + 1;
            programAddressIncrement = programAddressIncrement + 1;
            // The output byte is read as two flags: bit 0 sets Data Register Yes and bit 1 sets
            // Pulse Output Yes. For example, 2 gives "Data Register No" and "Pulse Output Yes".
            // Values above 3 add no rows.
            switch (size)
            {
                case 0:
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                        string.Empty, "Data Register  No");
                    mnemonicList.AddMnemonic(mnemonic);
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                        string.Empty, "Pulse Output  No");
                    mnemonicList.AddMnemonic(mnemonic);
                    break;
                case 1:
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                        string.Empty, "Data Register  Yes");
                    mnemonicList.AddMnemonic(mnemonic);
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                        string.Empty, "Pulse Output  No");
                    mnemonicList.AddMnemonic(mnemonic);
                    break;
                case 2:
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                        string.Empty, "Data Register  No");
                    mnemonicList.AddMnemonic(mnemonic);
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                        string.Empty, "Pulse Output  Yes");
                    mnemonicList.AddMnemonic(mnemonic);
                    break;
                case 3:
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                        string.Empty, "Data Register  Yes");
                    mnemonicList.AddMnemonic(mnemonic);
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                        string.Empty, "Pulse Output  Yes");
                    mnemonicList.AddMnemonic(mnemonic);
                    break;
            }
            // The byte stored here is the one after the output byte, the first byte of the first
            // parameter, and it goes into whichever row was added last.
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);

            //
            //                              Prm/Bytes_per_Parameter
            //
            for (int i = 0; i < Convert.ToInt32(s); i++)
            {
                // Data per parameter, 8Bytes

                //Parameter Header
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                   string.Empty, "Parameter " + (i + 1).ToString());
                // The header row is a label only and consumes no bytes.
                mnemonic.MachineCodeBytes = (short)0;
                mnemonicList.AddMnemonic(mnemonic);

                //Off Day of Week 

                string temp3 = "OFF DoW: ";
                // The OFF day mask is the first byte of the parameter and is decoded by
                // GetDayOfWeek.
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                   string.Empty, temp3 + GetDayOfWeek(codeIndex, machineCode));
                mnemonicList.AddMnemonic(mnemonic);

                codeIndex = codeIndex + 1;         //Increment to next 2bytes ON Time1_low
                programAddressIncrement = programAddressIncrement + 1;

                int OffDayofWeek = Convert.ToInt32(machineCode[codeIndex]);
                string temp = "ON DoW: ";
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                   string.Empty, temp + GetDayOfWeek(codeIndex, machineCode));
                mnemonic.MachineCodeBytes = (short)2;
                // The ON day row carries both day-mask bytes, the OFF byte just passed and the
                // current ON byte.
                mnemonic.SetMachineCode(0, machineCode[codeIndex - 1]);
                mnemonic.SetMachineCode(1, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(mnemonic);

                codeIndex = codeIndex + 1;         //Increment to next 2bytes ON Time1_low
                programAddressIncrement = programAddressIncrement + 1;

                //ON Time
                byte[] OnTimeLow = new byte[2];    //Initialize
                OnTimeLow[0] = machineCode[codeIndex];
                codeIndex = codeIndex + 1;         //Increment to next byte of ON Time low
                programAddressIncrement = programAddressIncrement + 1;

                OnTimeLow[1] = machineCode[codeIndex];
                // The time is little-endian: bytes 0x34, 0x12 give 0x1234 = 4660.
                int valueOnTimeLow = Convert.ToInt32(OnTimeLow[1] << 8 | OnTimeLow[0]);

                // A value of 0 can only occur with a zero high byte, so it always shows "On Time:
                // 000". Nonzero values with a zero high byte get a "00" prefix, so bytes 0x1E,
                // 0x00 show "On Time: 0030".
                if (valueOnTimeLow == 0)
                {
                    if (OnTimeLow[1].Equals(0x00))
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                            string.Empty, "On Time: 00" + valueOnTimeLow.ToString());
                    else
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                           string.Empty, "On Time: " + valueOnTimeLow.ToString() + valueOnTimeLow.ToString() + valueOnTimeLow.ToString() + valueOnTimeLow.ToString());
                }
                else
                {
                    if (OnTimeLow[1].Equals(0x00))
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                            string.Empty, "On Time: 00" + valueOnTimeLow.ToString());
                    else
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                           string.Empty, "On Time: " + valueOnTimeLow.ToString());
                }

                // The ON time row stores its two raw bytes and does not set MachineCodeBytes.
                mnemonic.SetMachineCode(0, OnTimeLow[0]);
                mnemonic.SetMachineCode(1, OnTimeLow[1]);

                mnemonicList.AddMnemonic(mnemonic);

                //OFF Time
                codeIndex = codeIndex + 1;
                programAddressIncrement = programAddressIncrement + 1;
                byte[] OffTimeLow = new byte[2];   //Initialize
                OffTimeLow[0] = machineCode[codeIndex];
                codeIndex = codeIndex + 1;         //Increment to next byte of OFF Time low
                programAddressIncrement = programAddressIncrement + 1;
                OffTimeLow[1] = machineCode[codeIndex];
                // The OFF time is decoded and formatted exactly like the ON time, from the next
                // two bytes.
                int valueOffTimeLow = Convert.ToInt32(OffTimeLow[1] << 8 | OffTimeLow[0]);

                if (valueOffTimeLow == 0)
                {
                    if (OffTimeLow[1].Equals(0x00))
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                            string.Empty, "Off Time: 00" + valueOffTimeLow.ToString());
                    else
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                           string.Empty, "Off Time: " + valueOffTimeLow.ToString() + valueOffTimeLow.ToString() + valueOffTimeLow.ToString() + valueOffTimeLow.ToString());
                }
                else
                {
                    if (OffTimeLow[1].Equals(0x00))
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                            string.Empty, "Off Time: 00" + valueOffTimeLow.ToString());
                    else
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0),
                           string.Empty, "Off Time: " + valueOffTimeLow.ToString());
                }

                mnemonic.SetMachineCode(0, OffTimeLow[0]);
                mnemonic.SetMachineCode(1, OffTimeLow[1]);

                mnemonicList.AddMnemonic(mnemonic);

                // Moves past the OFF time's high byte. Day masks and times together make six bytes
                // per parameter.
                codeIndex = codeIndex + 1;
                programAddressIncrement = programAddressIncrement + 1;
            }
            programAddress = programAddress + programAddressIncrement;
        }

        /// <summary>
        /// Turns the mask byte at codeIndex into a seven-character string with one slot per
        /// DayOfWeek value, Sunday = 0 through Saturday = 6. A set bit puts that day's initial in
        /// its slot and a clear bit leaves '-'. For example, 0x05 sets bits 0 and 2 and gives
        /// "S-T----".
        /// </summary>
        private static string GetDayOfWeek(int codeIndex, byte[] machineCode)
        {
            StringBuilder returnValue = new StringBuilder();
            int value = 0;
            // The hex round trip gives back the same number, so strToDisplay is the byte in binary
            // without leading zeros. For example, 0x05 becomes "101".
            var strToDisplay = Convert.ToString(Convert.ToInt32(string.Format("{0:X}", Convert.ToInt32(machineCode[codeIndex].ToString())), 16), 2);
            char[] byteAsCharArray = strToDisplay.ToCharArray();
            // Reversing the digits puts bit 0 at index 0, so the array index equals the bit number
            // and the DayOfWeek value.
            Array.Reverse(byteAsCharArray);
            CharEnumerator ce = strToDisplay.GetEnumerator();
            returnValue.Append("-------");
            // The loop runs once per binary digit, so only positions up to the highest set bit are
            // examined.
            while (ce.MoveNext())
            {
                DayOfWeek dayOfWeek = (DayOfWeek)value;
                if (byteAsCharArray[value].Equals('1'))
                    returnValue.Replace("-", dayOfWeek.ToString().Substring(0, 1), value, 1);
                value += 1;
            }
            return returnValue.ToString();
        }


        /// <summary>
        /// Emits the operator row and then two operand rows decoded from the bytes after the
        /// operator. Both operand rows use position programAddress + 1.
        /// </summary>
        public static void ScriptImp(IMnemonicList mnemonicList, InstructionInfo instruction,
          ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int programAddressIncrement = 0;

            /// SCRIPT@[01 → 02]@[MID]@[S1]@[S2]@[Prio]ON
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (int j = 0; j < instruction.MachineCodeSize; j++)
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            mnemonic.MachineCodeBytes = (short)instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            programAddressIncrement = programAddressIncrement + instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize; // plus 4 bytes
            // Exactly two operands are read whatever NumberOfOperands says, and each moves both
            // counters by its reported size.
            for (int i = 0; i < 2; i++)
            {
                int size = 0;
                string s2 = plc.GetMnemonicOperand(machineCode, codeIndex, ref size);
                s2 = plc.SymbolTable.CheckAndAdd(s2);
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, s2);
                for (int p = 0; p < size; p++)
                    mnemonic.SetMachineCode(p, machineCode[codeIndex + p]);
                mnemonic.MachineCodeBytes = (short)size;
                mnemonicList.AddMnemonic(mnemonic);
                programAddressIncrement = programAddressIncrement + size;
                codeIndex = codeIndex + size;
            }
            programAddress = programAddress + programAddressIncrement;
        }
    }
}
