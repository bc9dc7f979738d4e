/*
 * Simulates the user-protocol receive instruction for one port. Execute runs each scan. It finds
 * or creates a UserProtocolQueue keyed by the status register's allocation number and drives it
 * through its Status field. Status 0 prepares the queue from the receive format (RxdPreProcess)
 * and adds it to the PLC's active list. COMMUNICATION waits, and 48 parses the received bytes
 * (AnalyzeReceivedData), sets the completion bit and clears the active list. The format is a byte
 * list of tagged entries whose high nibble selects constant, BCC, skip or data-register handling.
 * Parsing walks it alongside the received data, accumulating a BCC and writing converted values
 * into consecutive data registers.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimReceive : SimCommunication
    {
        public SimReceive()
        {
        }

        public SimReceive(Parameter parameter, UserCommunicationParam userCommParam)
            : base(parameter, userCommParam)
        {
        }

        public override void Execute(SimPLC simPLC)
        {
            // check port.
            if (simPLC.SimulatedPortNo != UserCommParam.PortNo)
            {
                return;
            }

            // Operand 0 is the completion bit set when reception finishes. Operand 1 is the status
            // word, and the word after it holds the counter register recorded in the queue.
            MonitorOperand a_NormalStopFlag = m_Parameter.GetOperand(0);
            MonitorOperand a_ReceptionStatusDWord = m_Parameter.GetOperand(1);

            MonitorOperand a_MonitorOperandCounter = m_Parameter.GetOperand(1);
            a_MonitorOperandCounter.IncrementWordAdress(1);

            // Receiving is refused inside an interrupt program: it raises a user program execution
            // error and ANDs false into the calc register before leaving.
            if (simPLC.IsOperatingInterruptProg())
            {
                simPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.AbortWithinInterruptHandling);
                simPLC.GetCalcRegister().AND(false);
                return;
            }

            // Any protocol type other than 1 rejects the instruction with status code 15 and
            // leaves the active list untouched.
            if (simPLC.GetCommunicationProtocolType() != 1)
            {
                Set16BitValue(a_ReceptionStatusDWord, USER_COM_ERR_15, simPLC, EnumOperandTypes.CALOT);
                return;
            }

            int flagNumber;
            // Each port has its own cancel flag, and the mapping differs between FT1A and other
            // models. Unknown ports fall back to M8022.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                switch (UserCommParam.PortNo)
                {
                    case 1:
                        flagNumber = 8022;
                        break;
                    case 2:
                        flagNumber = 8023;
                        break;
                    default:
                        flagNumber = 8022;
                        break;
                }
            }
            else
            {
                switch (UserCommParam.PortNo)
                {
                    case 0:
                        flagNumber = 8022;
                        break;
                    case 1:
                        flagNumber = 8023;
                        break;
                    case 2:
                        flagNumber = 8033;
                        break;
                    case 3:
                        flagNumber = 8145;
                        break;
                    case 4:
                        flagNumber = 8146;
                        break;
                    case 5:
                        flagNumber = 8147;
                        break;
                    case 6:
                        flagNumber = 8170;
                        break;
                    default:
                        flagNumber = 8022;
                        break;
                }
            }

            // When the port's cancel relay is on, every active receive is dropped and the status
            // word gets the cancel code, so no queue survives to complete.
            if (simPLC.ReadBitOperand(EnumOperandTypes.InternalRelay, flagNumber))
            {
                simPLC.ClearAllActiveRxd();
                Set16BitValue(a_ReceptionStatusDWord, USER_COM_ERR_RXD_CANCEL, simPLC, EnumOperandTypes.CALOT);
                return;
            }

            // Looks up an existing receive by its status register: a queue belongs to the
            // instruction whose status word allocation number it stored when it started. A null
            // entry wipes the whole list, yet the loop still runs up to the count read before it.
            UserProtocolQueue receiveQueue = null;
            int j, startNo = simPLC.GetNumberOfActiveRxd();
            bool exist = false;

            for (j = 0; j < startNo; ++j)
            {
                UserProtocolQueue element = simPLC.GetActiveRxd(j);
                if (element == null)
                {
                    simPLC.ClearAllActiveRxd();
                    continue;
                }
                if (element.StatusDR == a_ReceptionStatusDWord.AllocationNumber)
                {
                    receiveQueue = element;
                    exist = true;
                    break;
                }
            }

            // A new receive starts only when no queue matches and the rung input (top of the calc
            // register) is on. At most five receives may be active; a request beyond that gets
            // status code 3 and no queue.
            if (!exist && simPLC.GetCalcRegister().Top())
            {
                if (startNo >= 5)
                {
                    Set16BitValue(a_ReceptionStatusDWord, USER_COM_ERR_3, simPLC, EnumOperandTypes.CALOT);
                }

                else
                {
                    receiveQueue = new UserProtocolQueue(UserCommParam.PortNo);
                }
            }

            // Reached when the input is off with no pending receive, or when the limit was hit.
            if (receiveQueue == null)
            {
                //	End of this sub function.
                return;
            }

            // Status drives the receive through its steps across scans. 0 is a fresh queue,
            // COMMUNICATION means it sits in the active list waiting for data, and 48 is handled
            // as data ready to parse. Any other value leaves everything unchanged.
            switch (receiveQueue.Status)
            {
                case 0:
                    // Records where to report completion, status and count, so later scans and the
                    // parser can reach them by allocation number.
                    receiveQueue.CompletionOutType = a_NormalStopFlag.OperandType;
                    receiveQueue.CompletionOutNo = a_NormalStopFlag.AllocationNumber;
                    receiveQueue.StatusDR = a_ReceptionStatusDWord.AllocationNumber;
                    receiveQueue.CounterDR = a_MonitorOperandCounter.AllocationNumber;
                    receiveQueue.BccStartPos = UserCommParam.BccStart;

                    // If the format clashes with an active receive, the queue is never added to
                    // the list and only its error code is written to the status word.
                    if (!RxdPreProcess(simPLC, receiveQueue, UserCommParam.Data, UserCommParam.Data.Count))
                    {
                        Set16BitValue(a_ReceptionStatusDWord, (ushort)receiveQueue.ErrorStatus, simPLC, EnumOperandTypes.CALOT);
                        return;
                    }

                    simPLC.ActiveRxdList.Add(receiveQueue);

                    receiveQueue.Status = UserProtocolQueue.COMMUNICATION;

                    // The status word combines the current error bits with COMMUNICATION, and the
                    // counter word starts at zero.
                    Set16BitValue(a_ReceptionStatusDWord, (ushort)(receiveQueue.ErrorStatus | UserProtocolQueue.COMMUNICATION), simPLC, EnumOperandTypes.CALOT);
                    Set16BitValue(a_MonitorOperandCounter, 0, simPLC, EnumOperandTypes.CALOT);
                    break;

                case UserProtocolQueue.COMMUNICATION:
                    break;

                case 48:
                    // Parsing errors stay in ErrorStatus and are OR'ed with COMPLETE into the
                    // status word. The completion bit is set even when errors were found. Clearing
                    // the active list ends every receive, not only this one.
                    AnalyzeReceivedData(simPLC, receiveQueue, UserCommParam.Data, UserCommParam.Data.Count);
                    simPLC.WriteOneBitOperand(a_NormalStopFlag.OperandType, a_NormalStopFlag.AllocationNumber, true);
                    Set16BitValue(a_ReceptionStatusDWord, (ushort)(receiveQueue.ErrorStatus | UserProtocolQueue.COMPLETE), simPLC, EnumOperandTypes.CALOT);
                    simPLC.ClearAllActiveRxd();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Analyze received data.
        /// </summary>
        /// <param name="simPLC">SimPLC is simulating now.</param>
        /// <param name="receiveQueue">This rxd queue.</param>
        /// <param name="dataBytes">Rxd data format.</param>
        /// <param name="formatDataSize">Size of byte.</param>
        private void AnalyzeReceivedData(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes, int formatDataSize)
        {
            // The BCC accumulator starts at 0xFFFF for the Modbus CRC and at zero for the sum, XOR
            // and two's-complement modes, matching the branches in CalculateBcc.
            ushort wk;
            if (UserCommParam.BccModbus && !UserCommParam.BccTwocomp) wk = 0xffff;
            else wk = 0;

            // rxdPPos walks the format entries and i walks the received bytes. Each case advances
            // both, so the loop ends when either runs out.
            int rxdPPos;
            rxdPPos = 0;
            int i = 0;

            while (i < receiveQueue.GetDataLength())
            {
                if (rxdPPos == formatDataSize)
                {
                    break;
                }

                // The high nibble of an entry's first byte is its type. Any nibble other than the
                // constant, BCC or skip tags is treated as a data register entry, which is four
                // bytes long while the others take two.
                ReceivedDataType receivedDataType = (ReceivedDataType)((byte)dataBytes[rxdPPos] & 0xF0);

                switch (receivedDataType)
                {
                    case ReceivedDataType.RXD_CONSTANT:

                        // ProcessConstant moves i past the byte it checked and returns how many
                        // bytes it consumed (1, or 0 after a line error), so CalculateBcc covers
                        // exactly that byte.
                        Int32 dataSize = ProcessConstant(receiveQueue, dataBytes, ref i, ref rxdPPos);
                        CalculateBcc(receiveQueue, i, dataSize, ref wk);
                        rxdPPos += 2;
                        break;

                    case ReceivedDataType.RXD_BCC:

                        // It doesn’t do BCC check if detection of parity error, overlap error, framing error error were doing.
                        if (USER_COM_ERR_11 != receiveQueue.ErrorStatus)
                        {
                            // The accumulated value is finished before comparing. Modbus with
                            // two's complement negates the sum, the Modbus CRC swaps its two
                            // bytes, and plain two's complement negates the sum. Example: a sum of
                            // 0x003A becomes 0xFFC6.
                            if (UserCommParam.BccModbus)
                            {
                                if (UserCommParam.BccTwocomp)
                                {
                                    wk = (ushort)((~wk) + 1);
                                }
                                else
                                {
                                    // Puts the high byte first, so a CRC of 0x1234 becomes 0x3412.
                                    wk = (ushort)(((wk << 8) & 0xff00) | ((wk >> 8) & 0x00ff));
                                }
                            }
                            else if (UserCommParam.BccTwocomp)
                            {
                                wk = (ushort)((~wk) + 1);
                            }

                            // CompareBcc moves i past the BCC bytes and marks the BCC as found,
                            // which stops all later CalculateBcc calls.
                            CompareBcc(simPLC, receiveQueue, dataBytes, ref i, rxdPPos, wk);
                            rxdPPos += 2;
                        }

                        // It doesn’t do BCC check if detection of parity error, overlap error, framing error error were doing.
                        else
                        {
                            // Jumping i to the data length ends the parse with the line error
                            // still in ErrorStatus.
                            i = receiveQueue.GetDataLength();
                        }

                        break;

                    case ReceivedDataType.RXD_SKIP:

                        // Skippable bytes are limited to what is left, less the bytes still
                        // reserved for BCC and constants while the BCC hasn't been met. Example:
                        // with length 10, i at 4 and 3 reserved, 3 bytes remain, so a skip of 5
                        // advances i by only 3.
                        int dataSize1 = receiveQueue.GetDataLength() - i;
                        if (receiveQueue.BccDetected == false)
                        {
                            dataSize1 -= receiveQueue.QuantityBccAndConstants;
                        }
                        int x = dataBytes[rxdPPos + 1];
                        if (dataSize1 < x)
                        {
                            x = dataSize1;
                        }

                        i += x;
                        // i is advanced first because CalculateBcc counts back from it to find the
                        // first skipped byte.
                        CalculateBcc(receiveQueue, i, x, ref wk);
                        rxdPPos += 2;
                        break;

                    case ReceivedDataType.RXD_DR:

                    // DR
                    default:

                        // Each stored register consumes its digits, and the returned total lets
                        // CalculateBcc cover all of them.
                        Int32 dataSize2 = ProcessIndirectDataRegister(simPLC, receiveQueue, dataBytes, ref i, rxdPPos);
                        CalculateBcc(receiveQueue, i, dataSize2, ref wk);
                        rxdPPos += 4;
                        break;
                }
            }

            receiveQueue.Status = UserProtocolQueue.COMPLETE;
        }

        /// <summary>
        /// Process constant.
        /// </summary>
        /// <param name="receiveQueue">This rxd queue.</param>
        /// <param name="dataBytes">Rxd data format.</param>
        /// <param name="processedDataIndex">processed data index.</param>
        /// <param name="index">number index. i.c."n"</param>
        /// <returns>Process constant.</returns>
        private int ProcessConstant(UserProtocolQueue receiveQueue, List<byte> dataBytes, ref int processedDataIndex, ref int index)
        {
            // Bit 0 clear in the entry's first byte means the received byte must equal the
            // constant in the second byte; with it set, the byte is accepted without comparing. A
            // mismatch sets code 10 unless code 11 is already set. In that case parsing jumps to
            // the end and 0 bytes are reported.
            if (((byte)dataBytes[index] & 0x01) == 0)
            {
                if (receiveQueue.GetData(processedDataIndex) != (byte)dataBytes[index + 1])
                {
                    if (USER_COM_ERR_11 != receiveQueue.ErrorStatus)
                    {
                        receiveQueue.ErrorStatus = USER_COM_ERR_10;
                    }
                    else
                    {
                        processedDataIndex = receiveQueue.GetDataLength();
                        return 0;
                    }
                }
            }
            // One received byte is consumed, and one reserved slot is released while any remain.
            // This widens what skip and data register entries after it may take.
            processedDataIndex++;
            if (receiveQueue.QuantityBccAndConstants != 0)
            {
                receiveQueue.DecrementQuantityOfBccAndConstant();
            }
            return 1;
        }

        /// <summary>
        /// Calculate BCC.
        /// </summary>
        /// <param name="receiveQueue">This rxd queue.</param>
        /// <param name="processedDataIndex">processed data index.</param>
        /// <param name="processedDatabytes">Processed data size.</param>
        /// <param name="bccWork">BCC work.</param>
        private void CalculateBcc(UserProtocolQueue receiveQueue, int processedDataIndex, int processedDatabytes, ref ushort bccWork)
        {
            // Once the BCC field has been seen, later bytes are no longer part of the check.
            if (receiveQueue.BccDetected)
            {
                return;
            }

            // The covered bytes are the processedDatabytes just before processedDataIndex. Bytes
            // before BccStartPos, which counts from 1, are left out.
            int receivedDataIndex = processedDataIndex - processedDatabytes;
            int start = receiveQueue.BccStartPos - 1;

            if (UserCommParam.BccModbus)
            {
                if (UserCommParam.BccTwocomp)
                {
                    // Each ASCII hex character becomes a nibble: values below 0x40 use their low
                    // four bits and letters add 9, so 'A' (0x41) gives 10. The nibble is placed
                    // high at even offsets from the start and low at odd ones. Each character pair
                    // therefore adds one byte to the sum; for example, '3','A' adds 0x3A.
                    for (int i = 0; i < processedDatabytes; i++)
                    {
                        if (receivedDataIndex >= start)
                        {

                            byte data = receiveQueue.GetData(receivedDataIndex);
                            ushort bcc;
                            if (((receivedDataIndex - start) & 1) == 0)
                            {
                                bcc = (ushort)((((data) < 0x0040) ? ((data) & 0x000F) : (((data) & 0x000F) + 0x0009)) << 4);
                            }
                            else
                            {
                                bcc = (ushort)((((data) < 0x0040) ? ((data) & 0x000F) : (((data) & 0x000F) + 0x0009)) << 0);
                            }
                            bccWork += bcc;
                        }
                        receivedDataIndex++;
                    }
                }
                else
                {
                    // Standard CRC-16 with the reflected polynomial 0xA001 used by Modbus RTU: XOR
                    // in the byte, then shift right eight times, XORing the polynomial whenever
                    // the bit shifted out is 1.
                    for (int i = 0; i < processedDatabytes; i++)
                    {
                        if (receivedDataIndex >= start)
                        {
                            bccWork = (ushort)(bccWork ^ receiveQueue.GetData(receivedDataIndex));
                            for (int j = 0; j < 8; j++)
                            {
                                if ((bccWork & 0x0001) != 0)
                                {
                                    bccWork = (ushort)((bccWork >> 1) ^ 0xA001);
                                }
                                else
                                {
                                    bccWork = (ushort)(bccWork >> 1);
                                }
                            }
                        }
                        receivedDataIndex++;
                    }
                }
            }
            else if (UserCommParam.BccAdd)
            {
                // Arithmetic sum of the bytes, wrapping at 16 bits.
                for (int i = 0; i < processedDatabytes; i++)
                {
                    if (receivedDataIndex >= start)
                    {
                        bccWork += receiveQueue.GetData(receivedDataIndex);
                    }
                    receivedDataIndex++;
                }
            }
            else
            {
                // Remaining mode: XOR of the bytes.
                for (int i = 0; i < processedDatabytes; i++)
                {
                    if (receivedDataIndex >= start)
                    {
                        bccWork = (ushort)(bccWork ^ receiveQueue.GetData(receivedDataIndex));
                    }
                    receivedDataIndex++;
                }
            }
        }

        /// <summary>
        /// Compare BCC.
        /// </summary>
        /// <param name="simPLC">simulated PLC.</param>
        /// <param name="receiveQueue">This rxd queue.</param>
        /// <param name="dataBytes">Rxd data format.</param>
        /// <param name="processedDataIndex">Processed data size.</param>
        /// <param name="index">number index. i.c."j"</param>
        /// <param name="bccWork">Bcc work.</param>
        private void CompareBcc(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes, ref int processedDataIndex, int index, ushort bccWork)
        {
            // The entry's second byte gives the BCC length in received bytes in its low nibble. A
            // non-zero high nibble selects binary form; zero selects ASCII hex of the low byte.
            int length = dataBytes[index + 1] & 0x0F;
            byte[] bcc = new byte[2];

            if (((byte)dataBytes[index + 1] & 0xf0) != 0)
            {
                ushort wk16 = bccWork;
                // In binary form, one byte compares the low byte, and two bytes compare the high
                // byte then the low byte.
                if (length == 1)
                {
                    bcc[0] = (byte)(wk16 & 0x00ff);
                    bcc[1] = 0;
                }
                else
                {
                    bcc[0] = (byte)((wk16 & 0xff00) >> 8);
                    bcc[1] = (byte)(wk16 & 0x00ff);
                }

                // When bit 0x20 of the port's third communication setting byte is clear, bit 7 of
                // each binary BCC byte is dropped before comparing.
                if ((simPLC.GetCommunicationSetting(simPLC.SimulatedPortNo)[2] & 0x20) != 0x20)
                {
                    bcc[0] = (byte)(bcc[0] & 0x7F);
                    bcc[1] = (byte)(bcc[1] & 0x7F);
                }
            }
            else
            {
                // In ASCII form, the low byte becomes two hex characters, low digit first, and a
                // length of 2 swaps them so the high digit comes first. Example: 0x3A gives
                // 'A','3', then '3','A'. A length of 1 compares only the low digit.
                UInt32 num = (uint)(bccWork & 0x00ff);
                for (int i = 0; i < 2; i++)
                {
                    bcc[i] = (byte)(num & 0x0f);
                    if (bcc[i] <= 9)
                    {
                        bcc[i] += 0x30;
                    }
                    else
                    {
                        bcc[i] += 0x37;
                    }

                    num >>= 4;
                }
                if (length == 2)
                {
                    byte firstDigit;
                    firstDigit = bcc[0];
                    bcc[0] = bcc[1];
                    bcc[1] = firstDigit;
                }
            }

            // Each mismatch sets code 9, but all BCC bytes are still consumed and released from
            // the reserved count, so parsing stays in step.
            for (int i = 0; i < length; i++)
            {
                if ((byte)bcc[i] != receiveQueue.GetData(processedDataIndex))
                {
                    receiveQueue.ErrorStatus = USER_COM_ERR_9;
                }
                processedDataIndex++;
                if (receiveQueue.QuantityBccAndConstants != 0)
                {
                    receiveQueue.DecrementQuantityOfBccAndConstant();
                }
            }

            // Marking the BCC as found makes CalculateBcc ignore everything after it, and lets
            // skip entries use the full remaining length.
            receiveQueue.SetBccDetected();
        }
        /// <summary>
        /// Process indirect data register.
        /// </summary>
        /// <param name="simPLC">simulated PLC.</param>
        /// <param name="receiveQueue">This rxd queue.</param>
        /// <param name="dataBytes">Rxd data format.</param>
        /// <param name="processedDataIndex">Processed data size.</param>
        /// <param name="index">number index. i.c."l"</param>
        /// <returns>size of processed data.</returns>
        private Int32 ProcessIndirectDataRegister(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes, ref int processedDataIndex, int index)
        {
            // The entry's third and fourth bytes form the data register number through MakeWord.
            // Values go to that register and the ones after it.
            MonitorOperand recordOperand = new MonitorOperand("D" + GlobalFunctions.MakeWord((byte)dataBytes[index + 2], (byte)dataBytes[index + 3]).ToString());

            int numberOfStoreData = (byte)dataBytes[index] & 0x7F;	//Number of times to convert
            int digitNumber = (byte)dataBytes[index + 1] & 0x0F;	//Digit number of constant
            int totalConsumedData = 0;
            UInt16 conversion;
            int quantityToProcess;

            // For each register, GetQuantityOfDataToProcess decides how many received bytes belong
            // to it. Bits 0x30 of the second byte then pick the conversion: 0x00 hex text, 0x10
            // decimal text, 0x20 raw bytes. Any other mode returns the bytes consumed so far and
            // stores nothing more.
            for (int i = 0; i < numberOfStoreData; i++)
            {
                quantityToProcess = GetQuantityOfDataToProcess(receiveQueue, digitNumber, dataBytes, processedDataIndex, index);

                switch ((byte)dataBytes[index + 1] & 0x30)
                {
                    case 0x00:
                        conversion = RxdAsciiBin(receiveQueue, quantityToProcess, ref processedDataIndex);
                        break;
                    case 0x10:
                        conversion = RxdAsciiBcdBin(receiveQueue, quantityToProcess, ref processedDataIndex);
                        break;
                    case 0x20:
                        conversion = RxdNoTransfer(receiveQueue, quantityToProcess, ref processedDataIndex);
                        break;
                    default:
                        return totalConsumedData;
                }
                totalConsumedData += quantityToProcess;
                // Writes the converted value, then recordOperand moves on one word.
                Set16BitValue(recordOperand, conversion, simPLC, EnumOperandTypes.CALOT);
                recordOperand.IncrementWordAdress(1);
            }
            return totalConsumedData;
        }

        /// <summary>
        /// Counts how many of up to nDigits received bytes the next value may take. It stops early
        /// when the bytes left would reach into those reserved for BCC and constants. It also stops
        /// when bit 0x80 of the entry's second byte is set, the next format entry is a constant and
        /// the received byte equals it, so that constant ends a variable-length field. Example:
        /// nDigits 4 with the matching byte third gives 2.
        /// </summary>
        private int GetQuantityOfDataToProcess(UserProtocolQueue receiveQueue, int nDigits, List<byte> dataBytes, int processedDataIndex, int index)
        {
            int j;
            for (j = 0; j < nDigits; j++)
            {
                if (((receiveQueue.GetDataLength() - processedDataIndex - j) <= receiveQueue.QuantityBccAndConstants) ||
                    (((byte)dataBytes[index + 1] & 0x80) == 0x80 && ((byte)dataBytes[index + 4] & 0xF0) == 0x10 && dataBytes[index + 5] == receiveQueue.GetData(processedDataIndex + j)))
                    break;
            }
            return j;
        }

        /// <summary>
        /// Reads hex text, '0'-'9' and uppercase 'A'-'F', four bits per character, advancing
        /// processedDataIndex. Any other character sets code 8 and counts as 0. Example: "1A3"
        /// gives 0x01A3. More than four characters keep only the last four in the 16-bit result.
        /// </summary>
        private ushort RxdAsciiBin(UserProtocolQueue receiveQueue, int digitsToProcess, ref int processedDataIndex)
        {
            ushort wk16 = 0;
            for (int i = 0; i < digitsToProcess; i++)
            {
                byte data = receiveQueue.GetData(processedDataIndex++);
                if (0x30 <= data && data <= 0x39)
                {
                    data = (byte)(data - 0x30);
                }
                else if (0x41 <= data && data <= 0x46)
                {
                    data = (byte)(data - 0x37);
                }
                else
                {
                    receiveQueue.ErrorStatus = USER_COM_ERR_8;
                    data = 0;
                }
                wk16 <<= 4;
                wk16 += (UInt16)data;
            }
            return wk16;
        }
        /// <summary>
        /// Reads decimal text: keta starts at 10 to the power digits-1 and falls by ten per digit.
        /// Example: "123" gives 1*100 + 2*10 + 3 = 123. A non-digit sets code 8 and counts as 0. A
        /// total above 65535 sets code 8 and yields 0, and zero digits yield 0.
        /// </summary>
        private ushort RxdAsciiBcdBin(UserProtocolQueue receiveQueue, int digitsToProcess, ref int processedDataIndex)
        {
            uint keta = 1;
            for (int i = 1; i < digitsToProcess; i++)
            {
                keta *= 10;
            }
            uint wk = 0;
            for (int i = 0; i < digitsToProcess; i++)
            {
                byte data = receiveQueue.GetData(processedDataIndex++);
                if (0x30 <= data && data <= 0x39)
                {
                    data -= 0x30;
                }
                else
                {
                    receiveQueue.ErrorStatus = USER_COM_ERR_8;
                    data = 0;
                }
                wk += (UInt32)(data * keta);
                keta /= 10;
            }
            if (wk > 65535)
            {
                receiveQueue.ErrorStatus = USER_COM_ERR_8;
                wk = 0;
            }
            return (UInt16)wk;
        }

        /// <summary>
        /// Copies raw bytes, each one shifting the earlier ones up by 8 bits, so 0x12, 0x34 gives
        /// 0x1234. With more than two bytes only the last two remain.
        /// </summary>
        private ushort RxdNoTransfer(UserProtocolQueue receiveQueue, int digitsToProcess, ref int processedDataIndex)
        {
            ushort wk16 = 0;
            for (int i = 0; i < digitsToProcess; i++)
            {
                byte data = receiveQueue.GetData(processedDataIndex++);
                wk16 <<= 8;
                wk16 |= (UInt16)((byte)data);
            }
            return wk16;
        }

        /// <summary>
        /// Prepares a new queue from the format. It sets the expected total length, rejects a start
        /// delimiter that clashes with an active receive, then records the start delimiter, end
        /// delimiter and reserved byte counts. The order matters because SetEndDelimiterAndLength
        /// starts after the start delimiter entries that SetStartDelimiter counted.
        /// </summary>
        private bool RxdPreProcess(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes, int formatDataSize)
        {
            receiveQueue.TotalLength = UserCommParam.DataBytes;

            ushort a_Temp = 0;
            if (!StartDelimiterCheck(simPLC, ref a_Temp, dataBytes))
            {
                receiveQueue.ErrorStatus = a_Temp;
                return false;
            }

            SetStartDelimiter(simPLC, receiveQueue, dataBytes);

            SetEndDelimiterAndLength(receiveQueue, dataBytes, formatDataSize);

            return true;
        }

        /// <summary>
        /// With no active receives, any format passes. Otherwise the new format must begin with a
        /// constant, and the first active receive must have its start delimiter enabled, or code 4
        /// is returned. A null entry clears the list and returns false with errorCode left
        /// unchanged.
        /// </summary>
        private bool StartDelimiterCheck(SimPLC simPLC, ref ushort errorCode, List<byte> dataBytes)
        {
            if (simPLC.GetNumberOfActiveRxd() == 0)
            {
                return true;
            }

            if (((byte)dataBytes[0] & 0xF0) != (int)ReceivedDataType.RXD_CONSTANT)
            {
                errorCode = USER_COM_ERR_4;
                return false;
            }
            else
            {
                UserProtocolQueue element = simPLC.GetActiveRxd(0);
                if (element == null)
                {
                    simPLC.ClearAllActiveRxd();
                    return false;
                }

                if (element.StartDelimiterEnabled == false)
                {
                    errorCode = USER_COM_ERR_4;
                    return false;
                }
            }

            // A new format whose leading constants match any active receive's start delimiter gets
            // code 5. The run stops at the first non-constant entry, and a shorter run that
            // matched so far still counts as the same delimiter.
            for (int i = 0; i < simPLC.GetNumberOfActiveRxd(); ++i)
            {
                UserProtocolQueue element = simPLC.GetActiveRxd(i);
                if (element == null)
                {
                    simPLC.ClearAllActiveRxd();
                    return false;
                }
                int j = 0;
                bool isSameDelimiter = true;
                for (int k = 0; k < element.StartDelimiterLength; k++)
                {
                    if (((byte)dataBytes[j] & 0xF0) != (int)ReceivedDataType.RXD_CONSTANT)
                    {
                        break;
                    }
                    if ((byte)dataBytes[j + 1] != element.StartDelimiter[k])
                    {
                        isSameDelimiter = false;
                        break;
                    }
                    j += 2;
                }
                if (isSameDelimiter == true)
                {
                    errorCode = USER_COM_ERR_5;
                    return false;
                }
            }
            return true;
        }

        private void SetStartDelimiter(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes)
        {
            int count;
            // Up to five leading constants form the start delimiter when IsFc5aBook or IsFc5aBrick
            // is true, otherwise one. The stored length is how many were actually found, possibly
            // zero.
            if (simPLC.IsFc5aBook() || simPLC.IsFc5aBrick())
            {
                count = 5;
            }
            else
            {
                count = 1;
            }

            int index = 0;
            int j;
            for (j = 0; j < count; j++)
            {
                if (index >= dataBytes.Count || ((byte)dataBytes[index] & 0xF0) != (int)ReceivedDataType.RXD_CONSTANT)
                {
                    break;
                }
                receiveQueue.SetStartDelimiter(j, dataBytes[index + 1]);
                index += 2;
            }

            receiveQueue.StartDelimiterLength = j;
        }

        private void SetEndDelimiterAndLength(UserProtocolQueue receiveQueue, List<byte> dataBytes, int formatDataSize)
        {
            // The start delimiter bytes are the first reserved ones, and the walk begins after
            // their two-byte entries.
            int quantityOfBccAndConst, startDelimiterLength = receiveQueue.StartDelimiterLength;
            receiveQueue.QuantityBccAndConstants = startDelimiterLength;
            int index = startDelimiterLength * 2;

            while (index < formatDataSize)
            {
                ReceivedDataType receivedDataType = (ReceivedDataType)((byte)dataBytes[index] & 0xF0);

                switch (receivedDataType)
                {
                    // Every constant after the start replaces the end delimiter and resets the
                    // count of bytes after it to 1, so the last constant wins.
                    case ReceivedDataType.RXD_CONSTANT:
                        receiveQueue.SetEndDelimiter(dataBytes[index + 1]);
                        receiveQueue.LengthAfterEndDelimiter = 1;
                        receiveQueue.AddQuantityOfBccAndConstant(1);
                        index += 2;
                        break;

                    case ReceivedDataType.RXD_BCC:
                        // BCC bytes are both reserved and counted after the end delimiter.
                        quantityOfBccAndConst = (byte)dataBytes[index + 1] & BCC_LENGTH_MASK;
                        receiveQueue.AddLengthAfterEndDelimiter(quantityOfBccAndConst);
                        receiveQueue.AddQuantityOfBccAndConstant(quantityOfBccAndConst);
                        index += 2;
                        break;

                    case ReceivedDataType.RXD_SKIP:
                        // Skipped bytes count after the end delimiter but are not reserved.
                        receiveQueue.AddLengthAfterEndDelimiter((byte)dataBytes[index + 1]);
                        index += 2;
                        break;

                    case ReceivedDataType.RXD_DR:
                    default:
                        // A data register entry adds the product of these two nibbles. Example: a
                        // start constant, a register entry of 4 by 1, an end constant and a 2-byte
                        // BCC reserve 1+1+2 = 4 bytes and leave 3 after the end delimiter.
                        int digitNum = (byte)dataBytes[index] & 0x0F;
                        int retainNum = (byte)dataBytes[index + 1] & 0x0F;
                        int quantityOfData = digitNum * retainNum;
                        receiveQueue.AddLengthAfterEndDelimiter(quantityOfData);
                        index += 4;
                        break;
                }
            }
        }
    }
}
