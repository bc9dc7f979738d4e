/*
 * Simulates a user-protocol transmit instruction on one port. On each scan, Execute finds or
 * creates this instruction's entry in the PLC's transmit queue list, keyed by the status data
 * register, and moves it through its status values. A new entry gets its bytes built from
 * UserCommParam.Data and status 0x10. An entry whose upper status nibble is 0x40 sets the
 * completion operand, reports the sent length and is removed. Any other entry is set to 0x20 and
 * reported. CreateTxdData expands the data script into constants, indirect register data and a
 * block check, using the conversion helpers and WorkToBuff.
 */
using System;
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimTransmit : SimCommunication
    {
        #region Constants
            
        // Transmission status
        private const int USER_PROTOCOL_QUEUE_STATUS = 0xF0;

        // Transmission destination fixed status
        private const int MAINTENANCE_PROTOCOL_QUEUE_STATUS = 0x0F;
        #endregion
        #region ctor

        public SimTransmit()
        {
        }

        public SimTransmit(Parameter parameter, UserCommunicationParam userCommParam)
            : base(parameter, userCommParam)
        {
        }
        #endregion

        #region Methods

        #region Public Methods
        public override void Execute(SimPLC simPLC)
        {
            // Only an instruction whose port matches the simulated port runs. The others return
            // without touching the calc register.
            if (simPLC.SimulatedPortNo != UserCommParam.PortNo)
            {
                return;
            }
            MonitorOperand firstOperand = m_Parameter.GetOperand(0);
            // Operand 1 is the status data register, and the transmit counter uses the word after
            // it, which is why counterDROperand is advanced by one word.
            MonitorOperand statusDROperand = m_Parameter.GetOperand(1);
            MonitorOperand counterDROperand = m_Parameter.GetOperand(1);

            counterDROperand.IncrementWordAdress(1);

            if (simPLC.IsOperatingInterruptProg())
            {
                simPLC.UserProgramExecutionEror(18); // Error 1081: Improper interrupt program instruction use

                simPLC.GetCalcRegister().AND(false);
                return;
            }

            // Any protocol type other than 1 writes the error to the status register and returns
            // before any queue is touched.
            if (1 != simPLC.GetCommunicationProtocolType())
            {
                // Error 15: User communication instruction execution error
                // Error detail 11000: Mode error
                Set16BitValue(statusDROperand, USER_COM_ERR_15, simPLC, EnumOperandTypes.CoilDR);
                return;
            }

            var sendQueue = default(UserProtocolQueue);

            int maxSendQueueSize = simPLC.TxdList.Count;
            bool isFound = false;

            // The lookup runs whether or not the input is on, so a transmission already in
            // progress keeps advancing after its input goes off.
            for (int i = 0; i < maxSendQueueSize; i++)
            {
                UserProtocolQueue item = simPLC.TxdList[i];
                if (item != null && (item.StatusDR == statusDROperand.AllocationNumber))
                {
                    sendQueue = item;
                    isFound = true;
                    break;
                }
            }
            // A new entry is created only while the input is on. With 5 or more queued entries,
            // the busy error is written and no entry is made, so sendQueue keeps its default and
            // the method returns below.
            if (!isFound && simPLC.GetCalcRegister().Top())
            {
                if (maxSendQueueSize >= 5)
                {
                    // Error 15; Error detail status:10001 Communication in process
                    Set16BitValue(statusDROperand, USER_COM_ERR_1, simPLC, EnumOperandTypes.CoilDR);
                }
                else
                {
                    sendQueue = new UserProtocolQueue(UserCommParam.PortNo);
                    simPLC.TxdList.Add(sendQueue);
                }
            }

            if (sendQueue == null)
            {
                return;
            }

            // Example: Status 0x10 masks to 0x10 and reaches the default case. Status 0x4x masks
            // to 0x40 and takes the completion case.
            int status = sendQueue.Status & USER_PROTOCOL_QUEUE_STATUS;
            switch (status)
            {
                case 0x00:
                    // A fresh entry with status 0 starts transmission. It records both registers,
                    // builds the whole byte list from the script, sets status 0x10 and zeroes the
                    // counter register.
                    if ((sendQueue.Status & MAINTENANCE_PROTOCOL_QUEUE_STATUS) == 0x00)
                    {
                        sendQueue.StatusDR = statusDROperand.AllocationNumber;

                        sendQueue.CounterDR = counterDROperand.AllocationNumber;
                        CreateTxdData(simPLC, sendQueue, UserCommParam.Data, UserCommParam.Data.Count);

                        sendQueue.Status = 0x10;
                        Set16BitValue(statusDROperand, (ushort)sendQueue.Status, simPLC, EnumOperandTypes.CoilDR);
                        Set16BitValue(counterDROperand, 0x00, simPLC, EnumOperandTypes.CoilDR);
                    }

                    break;

                case 0x40:
                    // Set both ends first, and then delete the queue to avoid meeting the operand of the transmission destination again.
                    simPLC.WriteOneBitOperand(firstOperand.OperandType, firstOperand.AllocationNumber, true);

                    Set16BitValue(statusDROperand, (ushort)sendQueue.Status, simPLC, EnumOperandTypes.CoilDR);
                    Set16BitValue(counterDROperand, (ushort)sendQueue.GetDataLength(), simPLC, EnumOperandTypes.CoilDR);

                    // After removal, the next scan with the input on finds no entry and creates a
                    // fresh one.
                    simPLC.TxdList.Remove(sendQueue);

                    break;

                default:
                    // Status becomes exactly 0x20, which also clears the lower nibble, and the
                    // status register is rewritten on every scan in this state.
                    if (((sendQueue.Status & USER_PROTOCOL_QUEUE_STATUS) != 0x20))
                    {
                        sendQueue.Status = 0x20;
                    }

                    Set16BitValue(statusDROperand, (ushort)sendQueue.Status, simPLC, EnumOperandTypes.CoilDR);

                    break;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Walks the script byte by byte. Each helper returns the last index it consumed, and the
        /// loop's i++ moves past it. A byte with bit 7 set starts a 4-byte indirect entry. With bit
        /// 7 clear, an upper nibble of 0x10 starts a 2-byte constant entry, and any other value
        /// starts a 2-byte BCC entry. blocks is the number of script bytes.
        /// </summary>
        private void CreateTxdData(SimPLC simPLC, UserProtocolQueue sendQueue, List<byte> dataBytes, int blocks)
        {
            for (int i = 0; i < blocks; i++)
            {
                int dataBytesValue = (dataBytes[i] & 0x80);
                if (dataBytesValue == 0x00)//0b1000 0000
                {
                    int dataBytesAndValue = dataBytes[i] & USER_PROTOCOL_QUEUE_STATUS;
                    if (dataBytesAndValue == 0x10)//0b0001 0000
                    {
                        // The constant follows its marker byte and is queued unchanged. This i++
                        // plus the loop's i++ skips both bytes.
                        sendQueue.AddData(dataBytes[i + 1]);
                        i++;
                    }
                    else
                    {
                        i = BCCDataToBuff(sendQueue, dataBytes, i);
                    }
                }
                else
                {
                    i = IndirectDataToBuff(simPLC, sendQueue, dataBytes, i);
                }
            }
        }
        /// <summary>
        /// Handles a 4-byte entry. The low 7 bits of the first byte give the word count. The second
        /// byte gives the conversion type in its upper nibble and the digit count in its low 3
        /// bits. The third and fourth bytes, joined by MakeWord, give the starting D register
        /// number. Each word is converted, the chosen digits are queued, and the register advances
        /// by one. Returns index + 3.
        /// </summary>
        private int IndirectDataToBuff(SimPLC simPLC, UserProtocolQueue sendQueue, List<byte> dataBytes, int index)
        {
            MonitorOperand currentOperand = new MonitorOperand("D" + GlobalFunctions.MakeWord(dataBytes[index + 2], dataBytes[index + 3]).ToString());

            for (int kCounter = 0; kCounter < (dataBytes[index] & 0x7F); kCounter++)
            {
                byte[] buffer = new byte[5];

                ushort data = Get16BitValue(currentOperand, EnumDataTypes.Integer, simPLC, EnumOperandTypes.CoilSR);
                int dataValue = (dataBytes[index + 1] & USER_PROTOCOL_QUEUE_STATUS);
                // An unlisted conversion type leaves the buffer all zero, so a zero byte is queued
                // for each digit.
                switch (dataValue)
                {
                    case 0x00://Binary/ASCII
                        BinAsciiWork(buffer, data);
                        break;

                    case 0x10://BCD/ASCII
                        BinBcdAsciiWork(buffer, data);
                        break;

                    case 0x20://No convert
                        NoTransferWork(buffer, data);
                        break;
                }

                WorkToBuff(sendQueue, buffer, (byte)(dataBytes[index + 1] & 0x07));
                currentOperand.IncrementWordAdress(1);
            }

            return index + 3;
        }

        /// <summary>
        /// Computes the check over the queued bytes from index BccStart - 1 up to the current end,
        /// so only bytes queued before this entry are covered. The result is queued as hex ASCII
        /// when the entry's conversion nibble is 0 and as raw bytes otherwise. Returns index + 1.
        /// </summary>
        private int BCCDataToBuff(UserProtocolQueue sendQueue, List<byte> dataBytes, int index)
        {
            ushort preCalc = 0;
            int bccPoint = UserCommParam.BccStart - 1;
            if (UserCommParam.BccModbus)
            {
                if (UserCommParam.BccTwocomp)
                {
                    // Modbus ASCII LRC: pairs of ASCII hex digits are turned back into bytes,
                    // summed and negated in two's complement. Digits below 0x40 use their low
                    // nibble and letters add 9, so 'A' (0x41) gives 10. Example: "1A" and "05" sum
                    // to 0x1F, giving 0xFFE1.
                    for (int i = bccPoint; i < sendQueue.GetDataLength();)
                    {
                        byte number = sendQueue.GetData(i++);
                        byte high = (byte)(((number < 0x40) ? number &
                             MAINTENANCE_PROTOCOL_QUEUE_STATUS : (number & MAINTENANCE_PROTOCOL_QUEUE_STATUS) + 0x09) << 4); //上位ニブル作成
                        number = sendQueue.GetData(i++);
                        byte low = (byte)((number < 0x40) ? number &
                           MAINTENANCE_PROTOCOL_QUEUE_STATUS : (number & MAINTENANCE_PROTOCOL_QUEUE_STATUS) + 0x09); //下位ニブル作成
                        preCalc = (ushort)(preCalc + (high | low));
                    }

                    preCalc = (ushort)(~preCalc + 0x0001);
                }
                else
                {
                    // Modbus CRC-16: starts at 0xFFFF and makes eight shifts per byte with the
                    // reflected polynomial 0xA001.
                    preCalc = 0xFFFF;
                    for (int i = bccPoint; i < sendQueue.GetDataLength(); i++)
                    {
                        preCalc = (ushort)(preCalc ^ sendQueue.GetData(i));
                        for (int j = 0; j < 8; j++)
                        {
                            if ((preCalc & 0x0001) != 0)
                            {
                                preCalc = (ushort)((preCalc >> 1) ^ 0xA001);
                            }
                            else
                            {
                                preCalc >>= 1;
                            }
                        }
                    }

                    // Swaps the two bytes, so 0x1234 becomes 0x3412. With raw output of 2 digits,
                    // WorkToBuff then sends 0x34 before 0x12, so the CRC's low byte goes first.
                    preCalc = (ushort)(((preCalc << 8) & 0xFF00) | ((preCalc >> 8) & 0x00FF));
                }
            }
            else
            {
                preCalc = 0;
                // Without Modbus, the check is either an additive sum that is optionally
                // two's-complemented, or, with BccAdd off, an XOR of all bytes. Both stay within
                // 16 bits.
                if (UserCommParam.BccAdd)
                {
                    for (int i = bccPoint; i < sendQueue.GetDataLength(); i++)
                    {
                        preCalc = (ushort)(preCalc + sendQueue.GetData(i));
                    }

                    if (UserCommParam.BccTwocomp)
                    {
                        preCalc = (ushort)(~preCalc + 0x0001);
                    }
                }
                else
                {
                    for (int i = bccPoint; i < sendQueue.GetDataLength(); i++)
                    {
                        preCalc = (ushort)(preCalc ^ sendQueue.GetData(i));
                    }
                }
            }

            byte[] buffer = new byte[5];
            if ((dataBytes[index + 1] & USER_PROTOCOL_QUEUE_STATUS) == 0x00)//Binary/ASCII
            {
                BinAsciiWork(buffer, preCalc);
            }
            else
            {
                NoTransferWork(buffer, preCalc);
            }

            WorkToBuff(sendQueue, buffer, (byte)(dataBytes[index + 1] & 0x07));

            return index + 1;
        }

        /// <summary>
        /// Fills the buffer with hex ASCII digits, least significant first. Example: 0x1A3F gives
        /// 'F','3','A','1','0', and with 4 digits WorkToBuff queues "1A3F".
        /// </summary>
        private void BinAsciiWork(byte[] buffer, ushort data)
        {
            for (int i = 0; i < 5; i++)
            {
                uint tmpData = (uint)(data & 0x000f);
                if (tmpData <= 9)
                {
                    tmpData += 0x00000030;
                }
                else
                {
                    tmpData += 0x00000037;
                }

                try
                {
                    buffer[i] = (byte)tmpData;
                }
                catch
                {
                }

                data >>= 4;
            }
        }
        /// <summary>
        /// Fills the buffer with decimal ASCII digits, least significant first. Example: 1234 gives
        /// '4','3','2','1','0'. Five digits hold any 16-bit value, up to 65535.
        /// </summary>
        private void BinBcdAsciiWork(byte[] buffer, ushort data)
        {
            uint dataDivider = 1;
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    uint tmpData = ((uint)data / dataDivider);
                    tmpData %= 10;
                    buffer[i] = (byte)(tmpData + 0x30);
                    dataDivider *= 10;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the buffer with raw bytes, low byte first. Example: 0x1234 gives 0x34, 0x12, then
        /// zeros, so any digit past the second is 0.
        /// </summary>
        private void NoTransferWork(byte[] buffer, ushort data)
        {
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    uint tmpData = (uint)(data & 0x000000FF);
                    buffer[i] = (byte)tmpData;
                    data >>= 8;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Queues buffer[keta - 1] down to buffer[0], so the most significant of the chosen digits
        /// goes first. A keta of 0 queues nothing.
        /// </summary>
        private void WorkToBuff(UserProtocolQueue sendQueue, byte[] buffer, byte keta)
        {
            for (int i = keta - 1; i != -1; i--)
            {
                sendQueue.AddData(buffer[i]);
            }
        }
        #endregion

        #endregion
    }
}
