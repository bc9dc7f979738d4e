/*
 * Turns compiled ladder mnemonics into machine-code bytes and fills the image tables that go with
 * them: timer and counter preset tables, the jump-label address table, and the sum-check and CRC
 * bytes over the code image. The Process* methods run per instruction; they write into the
 * mnemonic's own machine code and into the shared TimerInformationData and counterInformationData
 * arrays, indexed by allocation number. SetLabelAddressTable relies on every mnemonic's
 * MachineCodeBytes already being final, because it adds them up to find label addresses.
 * SetCrccOrSumcheckCode works on the finished code files. The image is laid out as timer table,
 * counter table, label table, 16 sum-check bytes, function-area settings, then code.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.UserControls;

namespace WindLDR.DataClasses.PLCs
{
    public partial class PLCValteren : PLC
    {
        #region processCompiledItem

        /// <summary>
        /// Encodes each operand mnemonic that follows the command, until the end of the list or the
        /// first mnemonic with a non-empty MnemonicCommand. It returns the number of operands
        /// consumed. Example: three operand mnemonics leave commandslength at 4 when the loop
        /// stops; it is then decremented to 3, so byte 3 becomes 3*4+5 = 17 and byte 7 becomes 3.
        /// With no operands it returns 0 and byte 3 is 5.
        /// </summary>
        private int ProcessWeekTableTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int commandslength = 1;

            int command_length = mnemonicList.GetMnemonicCount();
            // The bounds test comes first, so the method never reads past the last mnemonic.
            while (commandIndex + commandslength < command_length &&
                    mnemonicList.GetMnemonic(commandIndex + commandslength).MnemonicCommand.Length == 0)
            {
                this.ProcessAllocationNumber(mnemonicList, commandIndex, commandslength);
                commandslength++;
            }

            // The loop leaves commandslength one past the last operand, so subtracting one gives
            // the operand count.
            commandslength--;//Trailer commands
            IMnemonic buff = mnemonicList.GetMnemonic(commandIndex);

            // This overwrites byte 3 with a size worked out from the operand count alone,
            // replacing whatever ProcessAllocationNumber added to it during the loop.
            buff.SetMachineCode(3, this.LOWBYTE((ushort)(commandslength * 4 + 5)));
            buff.SetMachineCode(7, (byte)commandslength);

            return commandslength;
        }

        

        /// <summary>
        /// Lets ProcessIBMVTypeInstructionOperand do the operand encoding and return the consumed
        /// count, then stores the command's own operand number in byte 7.
        /// </summary>
        private int ProcessWKTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int commandslength = this.ProcessIBMVTypeInstructionOperand(mnemonicList, commandIndex);
            IMnemonic buff = mnemonicList.GetMnemonic(commandIndex);
            // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
            // outside -32768..32767. The later byte cast keeps only the low 8 bits.
            int valueToModify = Convert.ToInt16(buff.Operand);
            buff.SetMachineCode(7, (byte)valueToModify);

            return commandslength;
        }

        //Instructions => TON, TOF, TML, TIM, TMR, TRS
        private int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int operatorID)
        {
            // Layout of TimerInformationData: one flag byte per timer in the first Tms_range
            // bytes, then two preset bytes per timer starting at Tms_range. That is 3 bytes per
            // point, matching GetTimerInformationSize. Example with 100 points: timer 5 has its
            // flag at [5] and its preset at [110] and [111].
            int Tms_range = this.GetTimPoints();
            int commandslength = 1;
            IMnemonic mneBuff = mnemonicList.GetMnemonic(commandIndex);
            // The command takes 4 bytes and the preset mnemonic after it takes none, because the
            // preset is stored in the timer table instead of the code.
            mneBuff.MachineCodeBytes = 4;
            IMnemonic mneBuff1 = mnemonicList.GetMnemonic(commandIndex + 1);
            mneBuff1.MachineCodeBytes = 0;
            string tag = mneBuff.Operand;
            string preset = mnemonicList.GetMnemonic(commandIndex + 1).Operand;

            int allocationNumber = GlobalFunctions.GetAllocationNumberValue(tag);
            // Byte 1 holds only the low 8 bits of the timer number.
            mneBuff.SetMachineCode(1, LOWBYTE((ushort)allocationNumber));

            // Bit 0x80 is always set. The low bits pick the timer kind from operatorID, and an ID
            // not listed leaves the flag at 0x80.
            byte buff = 0x80;
            string opCode = mneBuff.MnemonicCommand;
            switch (operatorID)
            {
                case 1021:/*TON*/
                    buff |= 0x00;
                    break;
                case 1020: /*TOF*/
                    buff |= 0x01;
                    break;
                case 1019: /*TML*/
                    buff |= 0x02;
                    break;
                case 1022: /*TMR*/
                    buff |= 0x03;
                    break;
                case 1323: /*TU*/
                    buff |= 0x08;
                    break;
                case 1322: /*TD*/
                    buff |= 0x09;
                    break;
                case 1321: /*TC*/
                    buff |= 0x0a;
                    break;
                case 1320: /*TMRF*/
                    buff |= 0x0b;
                    break;
            }

            EnumOperandTypes opType = GlobalFunctions.GetOperandType(preset);
            // A MONITOR_NUMBER preset sets bit 0x04 in the flag, while a DATA_STORAGE_NUMBER
            // preset leaves that bit clear. Either way the preset's number is stored below.
            if (opType == EnumOperandTypes.MONITOR_NUMBER)
            {
                buff |= 0x04;
            }
            else if (opType == EnumOperandTypes.DATA_STORAGE_NUMBER)
            {
            }

            TimerInformationData[allocationNumber] = buff;


            // The preset number is cut to 16 bits and stored low byte first.
            ushort monitorNumber = (ushort)GlobalFunctions.GetAllocationNumberValue(preset);

            TimerInformationData[allocationNumber * 2 + Tms_range] = LOWBYTE(monitorNumber);
            TimerInformationData[allocationNumber * 2 + Tms_range + 1] = HIBYTE(monitorNumber);

            return commandslength;
        }
        //Instructions => CU, CD, CUD
        private int ProcessCNTTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int operatorID)
        {

            // Uses the same layout as the timer table: cms_range flag bytes, then two preset bytes
            // per counter from offset cms_range.
            int cms_range = this.GetCntPoints();
            //Initialize output
            int commandslength = 1;
            IMnemonic mneBuff = mnemonicList.GetMnemonic(commandIndex);
            mneBuff.MachineCodeBytes = 4;
            IMnemonic mneBuff1 = mnemonicList.GetMnemonic(commandIndex + 1);
            mneBuff1.MachineCodeBytes = 0;
            string tag = mneBuff.Operand;
            string preset = mnemonicList.GetMnemonic(commandIndex + 1).Operand;

            int allocationNumber = GlobalFunctions.GetAllocationNumberValue(tag);
            mneBuff.SetMachineCode(1, LOWBYTE((ushort)allocationNumber));

            // buff is this counter's flag. buff2 is written only for CUS, CDS and CUDS, into the
            // next counter's flag slot, so those instructions take two consecutive counter
            // numbers.
            byte buff = 0x80;
            byte buff2 = 0x80;
            bool added = false;
            string opCode = mneBuff.MnemonicCommand;
            switch (operatorID)
            {
                case 1023:/*CU*/
                    buff |= 0x00;
                    break;
                case 1033:/*CD*/
                    buff |= 0x01;
                    break;
                case 1034:/*CUD*/
                    buff |= 0x02;
                    break;
                //以下は保持を教えるコマンド
                case 1324:/*CUS*/
                    buff |= 0x08;
                    buff2 |= 0x00;
                    added = true;
                    break;
                case 1325:/*CDS*/
                    buff |= 0x09;
                    buff2 |= 0x01;
                    added = true;
                    break;
                case 1326:/*CUDS*/
                    buff |= 0x0a;
                    buff2 |= 0x02;
                    added = true;
                    break;
            }

            // Bit 0x04 marks a MONITOR_NUMBER preset in both flags.
            EnumOperandTypes opType = GlobalFunctions.GetOperandType(preset);
            switch (opType)
            {
                case EnumOperandTypes.MONITOR_NUMBER:
                    buff |= 0x04;
                    buff2 |= 0x04;
                    break;
                case EnumOperandTypes.DATA_STORAGE_NUMBER:
                    break;
            }

            counterInformationData[allocationNumber] = buff;
            if (added)
            {
                counterInformationData[allocationNumber + 1] = buff2;
            }

            ushort monitorNumber = 0;
            // For the two-slot counters, a DATA_STORAGE_NUMBER preset is stored as 32 bits across
            // four bytes. Those four bytes cover the preset bytes of this counter and the next
            // one.
            if (operatorID >= 1324
                && operatorID <= 1326) //CUS, CDS, CUDS?
            {
                if (opType == EnumOperandTypes.DATA_STORAGE_NUMBER)
                {
                    uint presetAllocationNumber = (uint)GlobalFunctions.GetAllocationNumberValue(preset);
                    System.Console.WriteLine("PresetValue = {0}, presetAllocationNumber = {1}", preset, presetAllocationNumber);
                    ushort hiWord = HIWORD(presetAllocationNumber);
                    ushort loWord = LOWWORD(presetAllocationNumber);

                    // IsEndianUpperWord decides which 16-bit half comes first; within each half
                    // the low byte comes first. Example: 70000 = 0x00011170 is written as 01 00 70
                    // 11 when the upper word comes first, and as 70 11 01 00 otherwise.
                    if (GetFunctionAreaSettings().IsEndianUpperWord)
                    {
                        counterInformationData[(allocationNumber * 2) + cms_range] = LOWBYTE(hiWord);
                        counterInformationData[(allocationNumber * 2) + cms_range + 1] = HIBYTE(hiWord);
                        counterInformationData[(allocationNumber * 2) + cms_range + 2] = LOWBYTE(loWord);
                        counterInformationData[(allocationNumber * 2) + cms_range + 3] = HIBYTE(loWord);
                    }
                    else
                    {
                        counterInformationData[(allocationNumber * 2) + cms_range] = LOWBYTE(loWord);
                        counterInformationData[(allocationNumber * 2) + cms_range + 1] = HIBYTE(loWord);
                        counterInformationData[(allocationNumber * 2) + cms_range + 2] = LOWBYTE(hiWord);
                        counterInformationData[(allocationNumber * 2) + cms_range + 3] = HIBYTE(hiWord);
                    }
                }
                else
                {
                    // A MONITOR_NUMBER preset on a two-slot counter still takes only the first two
                    // preset bytes.
                    monitorNumber = (ushort)GlobalFunctions.GetAllocationNumberValue(preset);

                    counterInformationData[(allocationNumber * 2) + cms_range] = LOWBYTE(monitorNumber);
                    counterInformationData[(allocationNumber * 2) + cms_range + 1] = HIBYTE(monitorNumber);
                }
            }
            else
            {
                // Single-slot counters always store a 16-bit preset, low byte first.
                monitorNumber = (ushort)GlobalFunctions.GetAllocationNumberValue(preset);

                counterInformationData[(allocationNumber * 2) + cms_range] = LOWBYTE(monitorNumber);
                counterInformationData[(allocationNumber * 2) + cms_range + 1] = HIBYTE(monitorNumber);
            }

            return commandslength;
        }

        /// <summary>
        /// Byte 5 of the command gets the operand value plus 3, and the next five mnemonics are
        /// encoded as operands. It always returns 5. Example: operand "4" gives byte 5 = 7.
        /// </summary>
        private int ProcessKYMTXInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            string numberInString = mnemonicList.GetMnemonic(commandID).Operand;
            int muxOutput = 0;
            try
            {
                muxOutput = Convert.ToInt32(numberInString);
            }
            catch
            {
                muxOutput = 1;
            }
            byte buff = (byte)(muxOutput + 3);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(5, buff);

            for (int i = 0; i < 5; ++i)
            {
                this.ProcessAllocationNumber(mnemonicList, commandID, i + 1);
            }

            return 5;
        }
        /// <summary>
        /// Packs the settings held in the three mnemonics after the command into bytes 9 to 14 of
        /// the command, which grows to 17 bytes. Those three mnemonics drop to 0 bytes, and the
        /// method returns 3 as the count consumed.
        /// </summary>
        private int ProcessTemparetureControlModuleInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            byte buff;
            //#1 Channel
            try
            {
                // The channel is cut to 8 bits, and text that cannot be parsed falls back to 0.
                buff = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID).Operand);
            }
            catch
            {
                buff = 0;
            }

            //#2 Multi
            if ((int)'P' == mnemonicList.GetMnemonic(commandID + 1).RepeatChar)
            {
                buff |= 0x80;
            }
            mnemonicList.GetMnemonic(commandID).SetMachineCode(9, buff);
            mnemonicList.GetMnemonic(commandID).MachineCodeBytes = 17;

            //#3 Dot
            buff = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 1).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(10, buff);
            mnemonicList.GetMnemonic(commandID + 1).MachineCodeBytes = 0;

            //#4 Cycle
            ushort cycle = (ushort)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 2).Operand);
            // Cycle and HB are each stored as 16 bits, low byte first, in bytes 11-12 and 13-14.
            mnemonicList.GetMnemonic(commandID).SetMachineCode(11, (byte)(cycle & 0xff));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(12, (byte)((cycle >> 8) & 0xff));
            mnemonicList.GetMnemonic(commandID + 2).MachineCodeBytes = 0;

            //#5 HB
            ushort HBnumber = (ushort)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 3).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(13, (byte)(HBnumber & 0xff));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(14, (byte)((HBnumber >> 8) & 0xff));
            mnemonicList.GetMnemonic(commandID + 3).MachineCodeBytes = 0;

            return 3;
        }


        #endregion
        #region SetLabelAddressTable

        /// <summary>
        /// Fills labelAdressInformationData with 16-bit absolute addresses, low byte first, with
        /// entry n at bytes 2n+2 and 2n+3. Byte 0 is set to 0x02, byte 1 is left as it is, and
        /// every other byte is cleared first. Each address is the base code address for the PLC
        /// type plus a byte offset. The offset is the start of a program whose ID is not -1, or the
        /// running position of a LABEL mnemonic inside its rung.
        /// </summary>
        public override void SetLabelAddressTable(ILadder pLadder, long lCodeSize)
        {
            ushort lBaseOfCodeAddr1 = 0;
            //Write number of jump label
            labelAdressInformationData[0] = 0x02;
            //Clear Label adress  
            for (int i = 2; i < this.GetLabelAdressInformationSize(); i++)
            {
                labelAdressInformationData[i] = 0x00;
            }

            // lTemp is the size of every header part before the code: the timer, counter and label
            // tables, the 16 sum-check bytes and the function-area settings. It is the same value
            // SetCrccOrSumcheckCode uses as codeStart.
            int lTemp = GetTimerInformationSize() + GetCounterInformationSize() + GetLabelAdressInformationSize() + 16 + GetFunctionAreaSettingsSize();

            switch (m_PLCType)
            {
                case EnumPLCTypes.FC4A_PLC:
                    lBaseOfCodeAddr1 = 6464;
                    break;
                case EnumPLCTypes.FC4A_B20S1:
                case EnumPLCTypes.FC4A_HPLC:
                case EnumPLCTypes.FC4A_HPLC_DYNAMIC:
                    lBaseOfCodeAddr1 = 33736;
                    break;

                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_F10RS:
                case EnumPLCTypes.FC5A_C16T2S:
                case EnumPLCTypes.FC5A_D10S:
                // For these types, and for any type not listed, the base depends on the code size:
                // 32768 bytes or more gives 968, and anything smaller gives 33736. The D20 and D32
                // labels below still match their own case even though they come after default.
                default:
                    if (lCodeSize >= 32768)
                    {
                        lBaseOfCodeAddr1 = (ushort)968;
                    }
                    else
                    {
                        lBaseOfCodeAddr1 = 33736;
                    }
                    break;

                case EnumPLCTypes.FC5A_D20RS:
                case EnumPLCTypes.FC5A_D20S:
                case EnumPLCTypes.FC5A_D32:
                    // For these types the base is the header size itself, so code addresses count
                    // from the start of the image. Example for FC5A_D32: 768 + 768 + 258 + 16 =
                    // 1810, plus the function-area settings size.
                    lBaseOfCodeAddr1 = (ushort)lTemp;
                    break;
            }

            foreach (IProgram prog in pLadder.AllPrograms)
            {
                // A program with ID -1 gets no entry of its own, but its rungs are still searched
                // for labels.
                if (((global::CommonInterfaces.IProgramEditor)prog).ID != -1)
                {
                    int Index2 = ((global::CommonInterfaces.IProgramEditor)prog).ID;
                    ushort TempAddress2 = (ushort)prog.ProgramStartAddressByte;
                    labelAdressInformationData[(Index2 * 2) + 2] = LOWBYTE((ushort)(lBaseOfCodeAddr1 + TempAddress2 + 0));
                    labelAdressInformationData[(Index2 * 2) + 3] = HIBYTE((ushort)(lBaseOfCodeAddr1 + TempAddress2 + 0));
                }
                int lRungCount = prog.GetRungCount();
                for (int i = 0; i < lRungCount; ++i)
                {
                    IRung rung = prog.RungList[i];
                    if (rung.GetMnemonicList() != null)
                    {
                        // The ushort casts here and below make addresses wrap at 65536.
                        ushort RungStartAddress = (ushort)rung.StartAdressByte;
                        IMnemonicList pPragram = rung.GetMnemonicList();
                        int lMnemCount = pPragram.GetMnemonicCount();
                        for (int j = 0; j < lMnemCount; ++j)
                        {
                            IMnemonic compiledItem = pPragram.GetMnemonic(j);

                            if (compiledItem.MnemonicCommand.Equals("LABEL"))
                            {
                                // The label number comes from byte 7 of the LABEL's machine code,
                                // not from its operand text. The address recorded is that of the
                                // LABEL mnemonic itself, because the running address is advanced
                                // only after this point.
                                int OperandAsInt = compiledItem.GetMachineCode(7);
                                labelAdressInformationData[(OperandAsInt * 2) + 2] = LOWBYTE((ushort)(lBaseOfCodeAddr1 + RungStartAddress + 0));
                                labelAdressInformationData[(OperandAsInt * 2) + 3] = HIBYTE((ushort)(lBaseOfCodeAddr1 + RungStartAddress + 0));
                            }
                            // Adding up MachineCodeBytes in list order only gives correct
                            // addresses once the Process* methods have set every mnemonic's final
                            // length.
                            RungStartAddress += (ushort)compiledItem.MachineCodeBytes;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the operand mnemonic at commandIndex + a_ithOperand, choosing the path from the
        /// operand type and the command's data-type nibble. By default the operand is 4 bytes: 00,
        /// the type chunk code, then the 16-bit monitor number, low byte first. A
        /// DATA_STORAGE_NUMBER with data type 0x20 or 0x30 becomes 6 bytes with type 0x0f and a
        /// 32-bit value. With data type 0x70 the 32-bit value is the operand parsed as a float.
        /// </summary>
        public void ProcessAllocationNumber(IMnemonicList mnemonicList, int commandIndex, int a_ithOperand, byte DataType)
        {
            try
            {
                IMnemonic cd = mnemonicList.GetMnemonic(commandIndex + a_ithOperand);
                cd.MachineCodeBytes = 0x04;

                string operand = mnemonicList.GetMnemonic(commandIndex + a_ithOperand).Operand;

                cd.SetMachineCode(0x00, 0x00);
                cd.SetMachineCode(0x01, GetOperandTypeChunkCode(operand));
                if (EnumOperandTypes.DATA_STORAGE_NUMBER == GlobalFunctions.GetOperandType(operand)
                    && (DataType == 0x20 || DataType == 0x30))
                {
                    // The 32-bit value is written low byte first, from LOWBYTE of LOWWORD up to
                    // HIBYTE of HIWORD.
                    long constantValue = GetMonitorNumber(operand);
                    cd.MachineCodeBytes = 0x6;
                    cd.SetMachineCode(0x01, 0x0f);
                    cd.SetMachineCode(0x02, (LOWBYTE(LOWWORD((uint)constantValue))));
                    cd.SetMachineCode(0x03, (HIBYTE(LOWWORD((uint)constantValue))));
                    cd.SetMachineCode(0x04, (LOWBYTE(HIWORD((uint)constantValue))));
                    cd.SetMachineCode(0x05, (HIBYTE(HIWORD((uint)constantValue))));

                    //Update operand volume
                    byte mneOperand = mnemonicList.GetMnemonic(commandIndex).GetMachineCode(0x03);
                    // Adds 2 to the command's byte 3 to count the two extra bytes the 6-byte form
                    // takes.
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(0x03, (byte)(mneOperand + 2));
                }
                else if (EnumOperandTypes.DATA_STORAGE_NUMBER == GlobalFunctions.GetOperandType(operand)
                    && DataType == 0x70)
                {
                    float number;
                    // The parse uses the current culture, so the decimal separator follows the
                    // machine's settings. If the parse fails, number is 0 and four zero bytes are
                    // written.
                    float.TryParse(operand,
                        NumberStyles.Float,
                        NumberFormatInfo.CurrentInfo,
                        out number);
                    // BitConverter gives the bytes in the host's byte order, which is low byte
                    // first on little-endian hosts.
                    byte[] bytes = BitConverter.GetBytes(number);

                    cd.MachineCodeBytes = 0x6;
                    cd.SetMachineCode(0x01, 0x0f);//0000 1111
                    cd.SetMachineCode(0x02, bytes[0]);
                    cd.SetMachineCode(0x03, bytes[1]);
                    cd.SetMachineCode(0x04, bytes[2]);
                    cd.SetMachineCode(0x05, bytes[3]);

                    byte mneOperand = mnemonicList.GetMnemonic(commandIndex).GetMachineCode(0x03);
                    mnemonicList.GetMnemonic(commandIndex).SetMachineCode(0x03, (byte)(mneOperand + 2));
                }
                else
                {

                    // Only the low 16 bits of the monitor number are kept.
                    uint wMonitor = (uint)GetMonitorNumber(operand);

                    cd.SetMachineCode(0x02, LOWBYTE((ushort)wMonitor));
                    cd.SetMachineCode(0x03, HIBYTE((ushort)wMonitor));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the data type from the upper nibble of the command's byte 5 and passes it to the
        /// main overload. Example: byte 5 = 0x73 gives 0x70, which takes the float path.
        /// </summary>
        public void ProcessAllocationNumber(IMnemonicList mnemonicList, int commandIndex, int a_ithOperand)
        {
            byte dataType = (byte)(mnemonicList.GetMnemonic(commandIndex).GetMachineCode(0x05) & 0xf0);
            this.ProcessAllocationNumber(mnemonicList, commandIndex, a_ithOperand, dataType);
        }

        #endregion
        #region Get methods
        /// <summary>
        /// Builds a bit address: ((word index + row base from OperandAddress) &lt;&lt; 3) | bit.
        /// The column is chosen by GlobalFunctions.PLCType rather than m_PLCType. An operand letter
        /// not listed returns 0.
        /// </summary>
        private ushort GetOperandInformation(string operandString)
        {
            int lType = -1;
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC4A_PLC:
                    lType = 0;
                    break;
                case EnumPLCTypes.FC4A_B20S1:
                case EnumPLCTypes.FC4A_HPLC:
                case EnumPLCTypes.FC4A_HPLC_DYNAMIC:
                    lType = 1;
                    break;
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC5A_D10S:
                    lType = 2;
                    break;
                default:
                    lType = 3;
                    break;
            }

            MonitorOperand monitorOperand = new MonitorOperand(operandString);

            ushort addrBuff = 0;
            int allocationNumber = GlobalFunctions.GetAllocationNumberValue(monitorOperand.OperandString);

            switch (monitorOperand.GetOperandChar())
            {
                case 'I':
                case 'X':
                    // I, Q and M numbers are split in decimal: I23 gives word 2, bit 3, so the
                    // address is ((2 + base) << 3) | 3.
                    addrBuff = (ushort)((((allocationNumber / 10) + OperandAddress[0, lType]) << 3) | (allocationNumber % 10));
                    break;

                case 'Q':
                case 'Y':
                    addrBuff = (ushort)((((allocationNumber / 10) + OperandAddress[1, lType]) << 3) | (allocationNumber % 10));
                    break;

                case 'M':
                    {
                        // Numbers from 8000 upward use row 3 after subtracting 8000, so M8005
                        // becomes word 0, bit 5 in that row.
                        if (allocationNumber >= 8000)
                        {
                            allocationNumber -= 8000;
                            addrBuff = (ushort)((((allocationNumber / 10) + OperandAddress[3, lType]) << 3) | (allocationNumber % 10));
                        }
                        else if (lType == 2 && allocationNumber >= 1300) //only for D10 ASI internal relays 1300-2299
                        {
                            allocationNumber -= 1300;
                            addrBuff = (ushort)((((allocationNumber / 10) + ASI_INTERNAL_RELAY) << 3) | (allocationNumber % 10));
                        }
                        else
                        {
                            addrBuff = (ushort)((((allocationNumber / 10) + OperandAddress[2, lType]) << 3) | (allocationNumber % 10));
                        }
                        break;
                    }

                case 'R':
                    // R numbers are split in eighths rather than tenths: R19 gives word 2, bit 3.
                    addrBuff = (ushort)((((allocationNumber / 8) + OperandAddress[4, lType]) << 3) | (allocationNumber % 8));
                    break;

                case 'T':
                    // Each T or C number takes a whole slot, so its bit field is always 0.
                    addrBuff = (ushort)((allocationNumber + OperandAddress[5, lType]) << 3);
                    break;

                case 'C':
                    addrBuff = (ushort)((allocationNumber + OperandAddress[6, lType]) << 3);
                    break;
            }

            return addrBuff;
        }

        /// <summary>
        /// 3 bytes per counter: one flag byte plus two preset bytes.
        /// </summary>
        public override int GetCounterInformationSize()
        {
            return (this.GetCntPoints() * 3);
        }

        /// <summary>
        /// 3 bytes per timer: one flag byte plus two preset bytes.
        /// </summary>
        public override int GetTimerInformationSize()
        {
            return (this.GetTimPoints() * 3);
        }

        /// <summary>
        /// Two address bytes per entry plus two leading bytes: 130 bytes for FC4A_PLC and 258 bytes
        /// for every other type.
        /// </summary>
        public override int GetLabelAdressInformationSize()
        {
            int rungBlocks = 0;
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC4A_PLC:
                    rungBlocks = 64;
                    break;
                case EnumPLCTypes.FC4A_B20S1: //128 RUNG Instruction
                case EnumPLCTypes.FC4A_HPLC: //128 RUNG Instruction
                case EnumPLCTypes.FC4A_HPLC_DYNAMIC: //128 RUNG Instruction
                    rungBlocks = 128;
                    break;
                case EnumPLCTypes.FC4A_C10R2:
                default: //For redundancy
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_F10RS:
                case EnumPLCTypes.FC5A_C16T2S:
                case EnumPLCTypes.FC5A_D10S:
                case EnumPLCTypes.FC5A_D20RS:
                case EnumPLCTypes.FC5A_D20S:
                case EnumPLCTypes.FC5A_D32:
                    rungBlocks = 128;
                    break;
            }

            return (rungBlocks * 2 + 2);
        }

        /// <summary>
        /// Timer count per PLC type, which sets both the timer table size and the offset of its
        /// preset bytes. Any type not listed gets 256.
        /// </summary>
        private int GetTimPoints()
        {
            int lTimPoints = 0;
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC4A_PLC:
                    lTimPoints = 32;
                    break;
                case EnumPLCTypes.FC4A_B20S1:
                case EnumPLCTypes.FC4A_HPLC:
                case EnumPLCTypes.FC4A_HPLC_DYNAMIC:
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC5A_D10S:
                    lTimPoints = 100;
                    break;
                default: //For redundancy
                case EnumPLCTypes.FC5A_D20RS:
                case EnumPLCTypes.FC5A_D20S:
                case EnumPLCTypes.FC5A_D32:
                    lTimPoints = 256;
                    break;
            }
            return lTimPoints;
        }
        /// <summary>
        /// Counter count per PLC type, using the same values as GetTimPoints.
        /// </summary>
        private int GetCntPoints()
        {
            int lTimPoints = 0;
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC4A_PLC:
                    lTimPoints = 32;
                    break;
                case EnumPLCTypes.FC4A_B20S1:
                case EnumPLCTypes.FC4A_HPLC:
                case EnumPLCTypes.FC4A_HPLC_DYNAMIC:
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC5A_D10S:
                    lTimPoints = 100;
                    break;
                default: //For redundancy
                case EnumPLCTypes.FC5A_D20RS:
                case EnumPLCTypes.FC5A_D20S:
                case EnumPLCTypes.FC5A_D32:
                    lTimPoints = 256;
                    break;
            }
            return lTimPoints;
        }

        #endregion
        #region SetCrccOrSumcheckCode

        /// <summary>
        /// Writes the two check values into codeFile1, treating codeFile1 followed by codeFile2 as
        /// one address space. The CRC covers everything from two bytes into the function-area
        /// settings up to the last byte of the file, and is stored low byte first in those first
        /// two bytes. The 16-byte sum-check block covers only the code that comes after the
        /// settings.
        /// </summary>
        public override void SetCrccOrSumcheckCode(ref byte[] codeFile1, ref byte[] codeFile2, long codeFileSizeInByte)
        {
            long codeStartAfterCrccOffset = GetTimerInformationSize() + GetCounterInformationSize() + this.GetLabelAdressInformationSize();
            long lFunctionAreaSettingsOffset = codeStartAfterCrccOffset + 0x10;
            long codeStart = lFunctionAreaSettingsOffset + GetFunctionAreaSettingsSize();
            long reportLength = codeFileSizeInByte - codeStart;//Exclude FSUM, CRCC header
            uint crcc = this.CalculateCRCC((uint)(lFunctionAreaSettingsOffset + 2), (uint)(codeFileSizeInByte - 1), ref codeFile1, ref codeFile2);
            ushort buff;
            buff = (ushort)crcc;

            //Little endian CRCC code
            codeFile1[lFunctionAreaSettingsOffset] = LOWBYTE(buff);
            codeFile1[lFunctionAreaSettingsOffset + 1] = HIBYTE(buff);

            if (reportLength < 16)
            {//Report length is less than 16 bytes. No loops are necessary.
                // With fewer than 16 code bytes, one XOR over all of them goes in the first sum
                // byte. With no code at all the range is empty and that byte is 0.
                uint sumcheck = this.CalculateSumCheck((uint)codeStart, (uint)codeStart + (uint)reportLength - 1, ref codeFile1, ref codeFile2);
                codeFile1[codeStartAfterCrccOffset] = LOWBYTE((ushort)sumcheck);
                for (int i = 1; i < 16; i++)
                {//other than 1 byte, it should be 'FF'.
                    codeFile1[codeStartAfterCrccOffset + i] = 0xff;
                }
            }
            else
            {
                long divideReport;
                // The code is split into 16 chunks, and the first chunk also takes the remainder.
                // Example: 100 bytes gives divideReport 6 and remainder 4, so chunk 0 has 10 bytes
                // and chunks 1-15 have 6 each, totalling 100.
                divideReport = reportLength / 16;
                for (int i = 0; i < 16; i++)
                {
                    uint sumcheck = 0;
                    if (i == 0)
                    {
                        sumcheck = this.CalculateSumCheck((uint)codeStart, (uint)(codeStart + divideReport + (reportLength % 16) - 1), ref codeFile1, ref codeFile2);
                        codeStart += divideReport + (reportLength % 16);//next start point
                    }
                    else
                    {
                        sumcheck = this.CalculateSumCheck((uint)codeStart, (uint)(codeStart + divideReport - 1), ref codeFile1, ref codeFile2);
                        codeStart += divideReport;//next start point
                    }
                    // Only the low byte of each XOR is stored, which is the whole result since XOR
                    // of bytes never goes past 0xFF.
                    codeFile1[codeStartAfterCrccOffset + i] = LOWBYTE((ushort)sumcheck);
                }
            }
        }

        #endregion
        #region Calculate methods

        /// <summary>
        /// For FC5A brick models this computes CRC-CCITT in reflected form, least significant bit
        /// first, starting from 0. Other models use the base class calculation. The end address is
        /// inclusive.
        /// </summary>
        public override uint CalculateCRCC(uint startAddress, uint endAddress, ref byte[] codeFile1, ref byte[] codeFile2)
        {
            if (IsFc5aBrick())
			{
				ushort crc = 0;
                uint totalBytes = (uint)(codeFile1.Length + codeFile2.Length);
                for (uint addr = startAddress; addr <= endAddress; addr++)
				{
                    // Addresses past both files count as 0xff. Otherwise an address maps into
                    // codeFile1, or into codeFile2 after subtracting codeFile1's length. Example:
                    // with a 1000-byte codeFile1, address 1005 reads codeFile2[5].
                    byte data = addr >= totalBytes  // out of bounds
                        ? (byte)0xff
                        : ((ulong)addr < (ulong)codeFile1.Length)
                            ? codeFile1[(int)addr] // inside codeFile1
                            : codeFile2[(ulong)addr - (ulong)codeFile1.Length]; // inside codeFile2
					CalculateCrcCCITT(data, ref crc);
				}
				return (crc);
			}
			else
			{
				return base.CalculateCRCC(startAddress, endAddress, ref codeFile1, ref codeFile2);
			}

        }
		/// <summary>
		/// Folds one byte into crc. 0x8408 is the bit-reversed form of the CCITT polynomial 0x1021,
		/// which suits shifting right.
		/// </summary>
		private void CalculateCrcCCITT(byte data, ref ushort crc)
		{
			crc = (ushort)(crc ^ data); //outside for
			for (int i = 0; i < 8; i++)
			{
				if ((crc & 1) > 0)
				{
					crc = (ushort)((crc >> 1) ^ 0x8408);
				}
				else
				{
					crc = (ushort)(crc >> 1);
				}
			}
		}

		/// <summary>
		/// XOR of every byte from startAddress to endAddress inclusive, mapping addresses the same
		/// way as CalculateCRCC, with 0xff past the end. An empty range (end below start) returns
		/// 0.
		/// </summary>
		public override uint CalculateSumCheck(uint startAddress, uint endAddress, ref byte[] codeFile1, ref byte[] codeFile2)
        {
            uint buff = 0;
            uint totalBytes = (uint)(codeFile1.Length + codeFile2.Length);
            for (uint addr = startAddress; addr <= endAddress; addr++)
            {
                byte data = addr >= totalBytes  // out of bounds
                        ? (byte)0xff
                        : ((ulong)addr < (ulong)codeFile1.Length)
                            ? codeFile1[(int)addr] // inside codeFile1
                            : codeFile2[(ulong)addr - (ulong)codeFile1.Length]; // inside codeFile2
                buff ^= data;
            }

            return (buff);
        }
        #endregion
        #region SmallTools

        /// <summary>
        /// HIWORD(0x12345678) is 0x1234 and LOWWORD is 0x5678; HIBYTE and LOWBYTE split a 16-bit
        /// value the same way.
        /// </summary>
        private ushort HIWORD(uint pDWord)
        {
            return ((ushort)(((pDWord) >> 16) & 0xFFFF));
        }

        private ushort LOWWORD(uint pDWord)
        {
            return ((ushort)(pDWord));
        }

        private byte HIBYTE(ushort pWord)
        {
            return ((byte)(((pWord) >> 8) & 0xFF));
        }
        private byte LOWBYTE(ushort pWord)
        {
            return ((byte)(pWord));
        }

        #endregion

        /// <summary>
        /// Decides whether the element's instruction can run on the given system version, and sets
        /// errorMessage when it cannot. Brick models map coil types to minimum versions: some
        /// always, some only for a Double or Float data type, and some only when the first operand
        /// is an option field. Other models first check ASI operands and return false at once if
        /// that check fails, then dispatch by coil type. Coil types not listed are always accepted.
        /// </summary>
        public override bool IsPlcSystemVersionValid(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            if (IsFc5aBrick())
            {
                bool isValidInstCheck = true;
                EnumDataTypes dataType = rungElement.DataType;
                switch (rungElement.GetCoilType())
                {
                    case 1315:
                        isValidInstCheck = this.CheckSystemVerInstructions(rungElement, symbolTable, systemVer, ref errorMessage, FC5A_BRICK_SYSTEM_VER_110);
                        break;

                    case 1097:
                    case 1098:
                    case 1117:
                    case 1118:
                    case 1319:
                    case 1320:
                    case 1321:
                    case 1322:
                    case 1323:
                    case 1324:
                    case 1325:
                    case 1326:
                    case 1327:
                    case 1328:
                    case 1329:
                    case 1330:
                    case 1331:
                    case 1332:
                    case 1333:
                    case 1340:
                    case 1341:
                    case 1342:
                        isValidInstCheck = this.CheckSystemVerInstructions(rungElement, symbolTable, systemVer, ref errorMessage, FC5A_BRICK_SYSTEM_VER_200);
                        break;

                    case 1115:
                    case 1116:
                        if (dataType == EnumDataTypes.Double)
                        {
                            isValidInstCheck = this.CheckSystemVerInstwithDatatype(rungElement, symbolTable, systemVer, ref errorMessage, FC5A_BRICK_SYSTEM_VER_200, dataType);
                        }
                        else
                        {
                            isValidInstCheck = true;
                        }
                        break;

                    case 1052:
                    case 1054:
                        if (dataType == EnumDataTypes.Float)
                        {
                            isValidInstCheck = this.CheckSystemVerInstwithDatatype(rungElement, symbolTable, systemVer, ref errorMessage, FC5A_BRICK_SYSTEM_VER_200, dataType);
                        }
                        else
                        {
                            isValidInstCheck = true;
                        }
                        break;

                    case 1101:
                    case 1103:
                    case 1104:
                    case 1131:
                    case 1343:
                    case 1344:
                    case 1345:
                    case 1346:
                    case 1347:
                    case 1348:
                    case 1349:
                    case 1350:
                        isValidInstCheck = this.CheckSystemVerInstructions(rungElement, symbolTable, systemVer, ref errorMessage, 210);
                        break;

                    case 1334:
                    case 1335:
                    case 1336:
                    case 1337:
                    case 1338:
                    case 1339:
                        if (rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.OPTION_FIELD)
                        {
                            isValidInstCheck = this.CheckSystemVerInstwithOption(rungElement, symbolTable, systemVer, ref errorMessage, 210, dataType);
                        }
                        break;

                    case 1090:
                    case 1091:
                    case 1261:
                        isValidInstCheck = this.CheckSystemVerTXD(rungElement, symbolTable, systemVer, ref errorMessage);
                        // Even after the TXD check passes, any communication item containing both
                        // "(" and "V" is rejected below FC5A_BRICK_SYSTEM_VER_200. The loop stops
                        // at the first such item.
                        for (int i = 0; i < rungElement.GetCommunicationDataItemsInContainer(); i++)
                        {
                            string communicationData = rungElement.GetCommunicationData(i);
                            if (communicationData.Contains("(") && communicationData.Contains("V") && systemVer < FC5A_BRICK_SYSTEM_VER_200)
                            {
                                isValidInstCheck = false;
                                errorMessage = resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0031");
                                break;
                            }
                        }
                        break;

                    case 1295:
                        // Version 246 is required only when communication item 7 is above 10000.
                        // int.Parse throws if that item is not an integer.
                        if (int.Parse(rungElement.GetCommunicationData(7)) > 10000)
                        {
                            int requiredSystemVer = 246;
                            if (systemVer < requiredSystemVer)
                            {
                                errorMessage = string.Format(resourceManager.GetMLString("PIDST_SYSTEM_VER_ERROR_MESSAGE_FC5A_0"), rungElement.GetMnemonicSymbol(), requiredSystemVer);
                                isValidInstCheck = false;
                            }
                        }
                        break;

                    default:
                        isValidInstCheck = true;
                        break;
                }

                return isValidInstCheck;
            }
            else
            {
                if (!CheckSystemVerAsiOperands(rungElement, symbolTable, systemVer, ref errorMessage))
                {
                    return false;
                }

                bool isValidInstCheck = true;
                switch (rungElement.GetCoilType())
                {
                    case 1090:
                    case 1091:
                        isValidInstCheck = this.CheckSystemVerModbusBCC(rungElement, symbolTable, systemVer, ref errorMessage);
                        break;

                    case 1134:
                        isValidInstCheck = this.CheckSystemVerXYFS(rungElement, symbolTable, systemVer, ref errorMessage);
                        break;

                    case 1135:
                        isValidInstCheck = this.CheckSystemVerCVXTY(rungElement, symbolTable, systemVer, ref errorMessage);
                        break;

                    case 1136:
                        isValidInstCheck = this.CheckSystemVerCVYTX(rungElement, symbolTable, systemVer, ref errorMessage);
                        break;

                    case 1288:
                    case 1289:
                        isValidInstCheck = this.CheckSystemVerMOVA(rungElement, symbolTable, systemVer, ref errorMessage);
                        break;

                    case 1292:
                        isValidInstCheck = this.CheckSystemVerPULSST(rungElement, symbolTable, systemVer, ref errorMessage);
                        break;

                    case 1293:
                        isValidInstCheck = this.CheckSystemVerRAMPST(rungElement, symbolTable, systemVer, ref errorMessage);
                        break;

                    case 1295:
                        isValidInstCheck = this.CheckSystemVerPIDST(rungElement, symbolTable, systemVer, ref errorMessage);
                        break;

                    default:
                        isValidInstCheck = true;
                        break;
                }

                return isValidInstCheck;
            }
        }
    }
}
