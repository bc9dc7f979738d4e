using System;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// This class is used to communicate and control device through out the PC life
    /// </summary>
    public class DeviceTransactionAPI
    {
        public const int STX_TYPE_FRAME_HEADER_BYTECOUNT = 5;
        public const int STX_TYPE_VALID_FRAME_FOOTER_BYTECOUNT = 4;
        public const int STX_TYPE_ERROR_FRAME_FOOTER_BYTECOUNT = 3;
        public const int ACK_TYPE_FRAME_BYTECOUNT = 6;
        public const int ACK_TYPE_PLC_FH_BYTECOUNT = 32;
        public const int STX_TYPE_LA_BYTECOUNT = 1024;
        public const int ACK_TYPE_PLC_FI_BYTECOUNT = 8;
        public const int ACK_TYPE_PLC_FI_WRITE_BYTECOUNT = 4;
        public const int ACK_TYPE_ERROR_FRAME_FOOTER_BYTECOUNT = 2;
        public const int ACK_ONLY_BYTECOUNT = 1;
        public const int STX_TYPE_DCE_FRAME_BYTECOUNT = 3;

        /// <summary>
        /// Stores device CDC related information
        /// </summary>
        public DeviceCDC m_pDeviceCDC;

        /// <summary>
        /// Contains all the packet layers to encode or decode packet
        /// </summary>
        protected PacketDecorator pProtocolLayers;

        /// <summary>
        /// Protocol used to frame the packets
        /// </summary>
        protected eProtocolType m_eProtocolType;

        /// <summary>
        /// Contains all the port APIs to transact with device
        /// </summary>
        public PortManager m_PortManager = PortManager.Default;

        /// <summary>
        /// Min buffer size to hold all the response data packet
        /// </summary>
        protected List<byte> m_ReadBuffer = new List<byte>();

        /// <summary>
        /// Min buffer size to hold all the command data packet
        /// </summary>
        protected List<byte> m_WriteBuffer = new List<byte>();

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DeviceTransactionAPI() { m_pDeviceCDC = null; m_eProtocolType = eProtocolType.eWindOIProtocol; }

        /// <summary>
        /// This will intiallize the members of this class
        /// </summary>
        public void Initialize(DeviceCDC deviceCDC)
        {
            m_pDeviceCDC = deviceCDC;

            // The layers are chained as application header, then network, then data link, with the
            // device CDC given to the network layer. ReInitialize keeps this chain, so the network
            // layer still holds the CDC it was built with.
            pProtocolLayers = new AppHeaderLayer(new NetworkLayer(new DataLinkLayer(null), m_pDeviceCDC));
        }
        public void ReInitialize(DeviceCDC deviceCDC)
        {
            m_pDeviceCDC = deviceCDC;
        }

        /// <summary>
        /// This will return device CDC
        /// </summary>
        /// <returns></returns>
        public DeviceCDC GetDeviceCDC()
        {
            return m_pDeviceCDC;
        }

        /// <summary>
        /// This clears the read buffer
        /// </summary>
        protected void FlushReadBuffer()
        {
            m_ReadBuffer.Clear();
        }

        /// <summary>
        /// This clears the write buffer 
        /// </summary>
        protected void FlushWriteBuffer()
        {
            m_WriteBuffer.Clear();
        }

        public bool ClearMemoryInfo()
        {
            // Rebuilding the layers here gives the network layer the current CDC before the port
            // memory is cleared.
            this.Initialize(this.m_pDeviceCDC);
            return this.m_PortManager.ClearMemoryInfo();
        }

        /// <summary>
        /// When packet NAk then updated device cdc for error code
        /// </summary>
        private void SetErrorCodeWhenNAK(byte code1, byte code2)
        {
            string strTemp = string.Empty;
            strTemp += Convert.ToChar(code1);
            strTemp += Convert.ToChar(code2);
            // The two ASCII characters are read as a hex error code. For example, '1' and 'A' give
            // 0x1A, which is 26.
            m_pDeviceCDC.m_uiErrorCode = uint.Parse(strTemp, System.Globalization.NumberStyles.HexNumber);
            // A value of 21 marks the reply as NAK, and 6 marks it as ACK in the other methods.
            m_pDeviceCDC.m_byACKOrNAK = 21;
        }
        #region Public_Member_Functions
        /// <summary>
        /// This transacts with device and receives CDC specific packet.
        /// The device packet is read first and the command packet is written
        /// afterwards.
        /// </summary>
        /// <param name="uiMaxNoOfRetry">This parameter is the number of retries to perform
        /// this transaction. If the transaction is timedout, and as intended user wants
        /// to retry this transaction then this value is used to say whether to retry or not.
        /// So if it's 1 then one retry, if its 2 then 2 times retry</param>
        /// <param name="uiExpectedDataBytes">This parameter is the number of data bytes
        /// it need to retrieve for the given command packet</param>
        /// <param name="ulUserTimeout">This is user timeout sets by the user in his
        /// wait </param>
        /// <returns>Boolean value regarding success or failure of this transaction</returns>
        public bool TransactDCETypeSTXPkt(uint uiMaxNoOfRetry, uint uiExpectedDataBytes, ulong ulUserTimeout, ulong ulWaitTime)
        {
            bool bFlag = false;
            uint uiBytesToStartReceive = 0;
            uint uiBytesRead = 0;
            uint uiBytesToBeHandled = (uint)m_WriteBuffer.Count;
            uint uiBytesWritten = 0;

            FlushReadBuffer();
            List<byte> Readbuffer = new List<byte>();
            // A retry count of 0 is raised to 1 so that at least one attempt is always made. Every
            // transact method applies the same rule.
            uiMaxNoOfRetry = (uiMaxNoOfRetry == 0) ? uiMaxNoOfRetry + 1 : uiMaxNoOfRetry;

            if (m_eProtocolType == eProtocolType.eWindOIProtocol)
            {
                // In the WindOI framing an extra 18 bytes surround the frame and are removed by
                // DecodePacket. For example, 10 expected data bytes means 3 + 10 + 18 = 31 bytes
                // are read.
                uiBytesToStartReceive = (uint)(STX_TYPE_DCE_FRAME_BYTECOUNT + uiExpectedDataBytes + 18);
            }
            else
            {
                uiBytesToStartReceive = (uint)(STX_TYPE_DCE_FRAME_BYTECOUNT + uiExpectedDataBytes);
            }

            if (ulWaitTime > 0)
                System.Threading.Thread.Sleep((int)ulWaitTime);

            for (uint iRetry = 0; iRetry < uiMaxNoOfRetry; iRetry++)
            {
                Readbuffer.Clear();
                m_PortManager.ReadFromPort(Readbuffer,
                                           uiBytesToStartReceive,
                                           out uiBytesRead,
                                           ulUserTimeout,
                                           uiBytesToStartReceive);

                bFlag = (uiBytesToStartReceive == uiBytesRead);

                if (bFlag)
                {
                    break;
                }
            }

            if (bFlag)
            {
                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                {
                    bFlag = pProtocolLayers.DecodePacket(Readbuffer, true);

                    if (bFlag == true)
                        bFlag = (Readbuffer[0] == 2);
                }
                else
                {
                    bFlag = (Readbuffer[0] == 2);
                }

                if (bFlag)
                {
                    bFlag = (CalculateDCECheckSum(Readbuffer, false) == 0);
                }
            }

            //Now Extract the bytes that already came with this transaction only
            if (bFlag)
            {
                for (int iCount = 0; iCount < uiExpectedDataBytes; iCount++)
                {
                    // The data starts right after the STX byte at index 0.
                    m_ReadBuffer.Add(Readbuffer[iCount + 1]);
                }
            }

            if (bFlag)
            {
                // In this DCE exchange the device speaks first, so the command is written only
                // after a valid packet has been read and checked.
                m_PortManager.WriteToPort(m_WriteBuffer,
                                          (int)uiBytesToBeHandled,
                                          out uiBytesWritten,
                                          ulUserTimeout);

                bFlag = (uiBytesToBeHandled == uiBytesWritten);

            }

            // The write buffer is cleared whatever the outcome, so callers must refill it before
            // every transaction.
            FlushWriteBuffer();

            return bFlag;
        }

        /// <summary>
        /// This transact with device and receives CDC specific packet.
        /// Device sends a variable number of bytes, so the transaction goes like
        /// 1) Write the command
        /// 2) Read the frame header
        /// 3) If response contains STX then
        /// 3.1) Read a char at a time until the terminating carriage return
        /// 4) Else
        /// 4.1) Read the remaining packet and update the Error code in the result
        /// </summary>
        /// <param name="uiMaxNoOfRetry">This parameter is the number of retries to perform
        /// this transaction. If the transaction is timedout, and as intended user wants
        /// to retry this transaction then this value is used to say whether to retry or not.
        /// So if it's 1 then one retry, if its 2 then 2 times retry</param>
        /// <param name="ulUserTimeout">This is user timeout sets by the user in his
        /// wait </param>
        /// <param name="bWriteFirst">Some commands like SESS and AXS dont need to
        /// first check for the previous status and then write data, in those cases
        /// this will be set to false</param>        
        /// <returns></returns>
        public bool TransactDTETypeVariableSTXPkt(uint uiMaxNoOfRetry, ulong ulUserTimeout, bool bWriteFirst, ulong ulWaitTime)
        {
            uint uiBytesToStartReceive = 0;
            uint uiBytesRead = 0;
            uint uiBytesToBeHandled = (uint)m_WriteBuffer.Count;
            uint uiBytesWritten = 0;
            bool bPort = false;
            List<byte> oRxBuffer = new List<byte>();
            List<byte> oDecodeBuffer = new List<byte>();

            FlushReadBuffer();
            uiMaxNoOfRetry = (uiMaxNoOfRetry == 0) ? uiMaxNoOfRetry + 1 : uiMaxNoOfRetry;

            for (uint iRetry = 0; iRetry < uiMaxNoOfRetry; iRetry++)
            {
                oRxBuffer.Clear();
                if (bWriteFirst)
                {
                    m_PortManager.WriteToPort(m_WriteBuffer,
                                              (int)uiBytesToBeHandled,
                                              out uiBytesWritten,
                                              ulUserTimeout);
                    bPort = (uiBytesToBeHandled == uiBytesWritten);
                }
                else
                {
                    bPort = true;
                }

                if (bPort)
                {
                    uiBytesToStartReceive = STX_TYPE_FRAME_HEADER_BYTECOUNT;
                    if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                    {
                        // In WindOI the first read also takes in the 18 framing bytes, so the STX
                        // or NAK byte lands at index 18.
                        uiBytesToStartReceive += 18;
                    }

                    if (ulWaitTime > 0)
                        System.Threading.Thread.Sleep((int)ulWaitTime);

                    m_PortManager.ReadFromPort(oRxBuffer,
                                               uiBytesToStartReceive,
                                               out uiBytesRead,
                                               ulUserTimeout,
                                               STX_TYPE_FRAME_HEADER_BYTECOUNT);

                    bPort = (uiBytesToStartReceive == uiBytesRead);

                    if (bPort)
                    {
                        break;
                    }
                }
            }

            if (bPort)
            {
                int iStart = 0;
                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                {
                    oDecodeBuffer.AddRange(oRxBuffer);
                    iStart = 18;
                }

                // A value of 2 is STX. Anything else is handled as an error reply whose error code
                // is carried as two ASCII hex characters.
                bPort = (oRxBuffer[iStart] == 2);

                if (bPort)
                {
                    m_pDeviceCDC.m_byACKOrNAK = 6;
                }
                else
                {
                    ReadRemainingBytes(oRxBuffer, ulUserTimeout);
                    string strTemp = string.Empty;
                    strTemp += Convert.ToChar(oRxBuffer[iStart + 5]);
                    strTemp += Convert.ToChar(oRxBuffer[iStart + 6]);
                    // The appended NUL character is passed to uint.Parse together with the hex
                    // digits.
                    strTemp += '\0';
                    m_pDeviceCDC.m_uiErrorCode = uint.Parse(strTemp, System.Globalization.NumberStyles.HexNumber);
                    m_pDeviceCDC.m_byACKOrNAK = 21;
                }
            }

            if (bPort)
            {
                //Read a char at a time until the carriage return arrives
                List<byte> oCharBuffer = new List<byte>();
                byte byReadChar = 0;
                // This is a tick-based deadline for the whole character-by-character read. The
                // unchecked subtraction keeps the elapsed time correct when Environment.TickCount
                // wraps around.
                uint uiStartTick = (uint)Environment.TickCount;
                // A value of 13 is the carriage return that ends a variable-length frame. The loop
                // also stops when the timeout expires, in which case the checksum check that
                // follows decides the result.
                while (byReadChar != 13)
                {
                    if ((ulong)unchecked((uint)Environment.TickCount - uiStartTick) >= ulUserTimeout)
                    {
                        break;
                    }

                    int iBytesToRead = 1;
                    m_PortManager.ReadFromPort(oCharBuffer,
                                               (uint)iBytesToRead,
                                               out uiBytesRead,
                                               ulUserTimeout,
                                               10);
                    if (uiBytesRead == iBytesToRead)
                    {
                        byReadChar = oCharBuffer[0];
                        oRxBuffer.Add(byReadChar);
                    }
                    oCharBuffer.Clear();
                }

                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                {
                    // This aliases oRxBuffer rather than copying it, so DecodePacket changes the
                    // same list that data is later taken from.
                    oDecodeBuffer = oRxBuffer;
                    bPort = pProtocolLayers.DecodePacket(oDecodeBuffer, true);
                    if (bPort)
                    {
                        bPort = (CalculateDTECheckSum(oDecodeBuffer, false) == 0);
                    }
                }
                else
                {
                    bPort = (CalculateDTECheckSum(oRxBuffer, false) == 0);
                }
            }

            //Now Extract the data bytes between header and footer
            if (bPort)
            {
                // The 9 bytes left out are the 5 byte header and the 4 byte footer. For example, a
                // 20 byte frame gives 11 data bytes starting at index 5.
                uint uiDataBytes = (uint)(oRxBuffer.Count - 9);
                for (int iCount = 0; iCount < uiDataBytes; iCount++)
                {
                    m_ReadBuffer.Add(oRxBuffer[STX_TYPE_FRAME_HEADER_BYTECOUNT + iCount]);
                }
            }

            if (bPort && !bWriteFirst)
            {
                // When bWriteFirst is false the device sends first, so the command is written only
                // after its frame has been accepted.
                m_PortManager.WriteToPort(m_WriteBuffer,
                                          (int)uiBytesToBeHandled,
                                          out uiBytesWritten,
                                          ulUserTimeout);
                bPort = (uiBytesToBeHandled == uiBytesWritten);
            }

            FlushWriteBuffer();

            return bPort;
        }

        /// <summary>
        /// This methods writes a packet to device and receives CDC of type STX
        /// and ACK.
        /// </summary>
        /// <param name="uiMaxNoOfRetry">Maximum transaction that needs to be tried</param>
        /// <param name="uiExpectedDataBytes">Expected no of return data bytes from device</param>
        /// <param name="ulUserTimeout"></param>
        /// <param name="bWriteFirst"></param>
        /// <param name="ulWaitTime"></param>
        /// <returns></returns>
        public bool TransactDTETypeSTXPkt(uint uiMaxNoOfRetry, uint uiExpectedDataBytes,
                                           ulong ulUserTimeout, bool bWriteFirst, ulong ulWaitTime)
        {
            bool bFlag = false;
            try
            {
                // This overrides the caller's wait time, so this method never sleeps.
                ulWaitTime = 0;

                int uiBytesToStartReceive = 0;
                uint uiBytesRead = 0;
                int uiBytesToBeHandled = m_WriteBuffer.Count;
                uint uiBytesWritten = 0;
                int uiTotalBytesInSTXPkt = STX_TYPE_FRAME_HEADER_BYTECOUNT + (int)uiExpectedDataBytes +
                                            STX_TYPE_VALID_FRAME_FOOTER_BYTECOUNT;

                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                {
                    uiTotalBytesInSTXPkt += 18;
                }

                bool bPort = false;
                List<byte> Readbuffer = new List<byte>();
                List<byte> oDecodeBuffer = new List<byte>();

                FlushReadBuffer();
                uiMaxNoOfRetry = (uiMaxNoOfRetry == 0) ? uiMaxNoOfRetry + 1 : uiMaxNoOfRetry;

                for (uint iRetry = 0; iRetry < uiMaxNoOfRetry; iRetry++)
                {
                    Readbuffer.Clear();
                    if (bWriteFirst)
                    {
                        m_PortManager.WriteToPort(m_WriteBuffer,
                                                   uiBytesToBeHandled,
                                                   out uiBytesWritten,
                                                   ulUserTimeout);
                        bPort = (uiBytesToBeHandled == (long)uiBytesWritten);
                    }
                    else
                    {
                        bPort = true;
                    }

                    if (bPort)
                    {
                        uiBytesToStartReceive = STX_TYPE_FRAME_HEADER_BYTECOUNT;
                        if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                        {
                            uiBytesToStartReceive += 18;
                        }

                        if (ulWaitTime > 0)
                            System.Threading.Thread.Sleep((int)ulWaitTime);

                        // Only the header is read here. The payload and footer are read
                        // afterwards, once the header shows STX.
                        m_PortManager.ReadFromPort(Readbuffer,
                                                   (uint)uiBytesToStartReceive,
                                                   out uiBytesRead,
                                                   ulUserTimeout,
                                                   (uint)uiTotalBytesInSTXPkt);

                        bPort = (uiBytesToStartReceive == (long)uiBytesRead);

                        if (bPort)
                        {
                            break;
                        }
                    }
                }

                if (bPort)
                {
                    int iStart = 0;
                    if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                    {
                        iStart = 18;
                    }

                    oDecodeBuffer.AddRange(Readbuffer);
                    bPort = (Readbuffer[iStart] == 2);

                    if (bPort == false)
                    {
                        // A value of 21 is NAK, and it is followed by the error frame footer.
                        if (Readbuffer[iStart] == 21)
                        {
                            //Read remaining 2 bytes Error strin
                            int uiBytesToRead = STX_TYPE_ERROR_FRAME_FOOTER_BYTECOUNT;

                            m_PortManager.ReadFromPort(Readbuffer,
                                                       (uint)uiBytesToRead,
                                                       out uiBytesRead,
                                                       ulUserTimeout,
                                                       (uint)uiTotalBytesInSTXPkt);

                            if (uiBytesToRead == uiBytesRead)
                            {
                                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                                {
                                    oDecodeBuffer.Clear();
                                    oDecodeBuffer.AddRange(Readbuffer);
                                    bPort = pProtocolLayers.DecodePacket(oDecodeBuffer, true);

                                    if (bPort)
                                    {
                                        byte[] bNAKData = new byte[] { oDecodeBuffer[5], oDecodeBuffer[6], 0, 0, 0 };

                                        bNAKData[2] = Convert.ToByte('\0');
                                        SetErrorCodeWhenNAK(bNAKData[0], bNAKData[1]);
                                        m_pDeviceCDC.m_byACKOrNAK = 21;

                                        // On a NAK the method returns false even when the error
                                        // frame decodes. m_byACKOrNAK is set to 21 so the caller
                                        // can tell a NAK from a timeout.
                                        bPort = false;
                                    }
                                }
                                else
                                {
                                    byte[] bNAKData = new byte[] { Readbuffer[5], Readbuffer[6], 0, 0, 0 };

                                    bNAKData[2] = Convert.ToByte('\0');
                                    SetErrorCodeWhenNAK(bNAKData[0], bNAKData[1]);
                                    m_pDeviceCDC.m_byACKOrNAK = 21;
                                    bPort = false;
                                }
                            }
                        }
                        else
                        {
                            // Any lead byte other than STX or NAK is recorded as ACK, yet bPort
                            // stays false and the method fails.
                            m_pDeviceCDC.m_byACKOrNAK = 6;
                        }
                    }
                    else
                    {
                        m_pDeviceCDC.m_byACKOrNAK = 6;
                    }
                }

                if (bPort)
                {
                    // The rest of the frame is appended to the header already in Readbuffer, so
                    // data indexes start at STX_TYPE_FRAME_HEADER_BYTECOUNT.
                    uiBytesToStartReceive = (int)uiExpectedDataBytes + STX_TYPE_VALID_FRAME_FOOTER_BYTECOUNT;

                    m_PortManager.ReadFromPort(Readbuffer,
                                               (uint)uiBytesToStartReceive,
                                               out uiBytesRead,
                                               ulUserTimeout);

                    bPort = (uiBytesToStartReceive == (long)uiBytesRead);

                    if (bPort)
                    {
                        if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                        {
                            oDecodeBuffer = Readbuffer;
                            bPort = pProtocolLayers.DecodePacket(oDecodeBuffer, true);
                            if (bPort)
                            {
                                bPort = (CalculateDTECheckSum(oDecodeBuffer, false) == 0);
                            }
                        }
                        else
                        {
                            bPort = (CalculateDTECheckSum(Readbuffer, false) == 0);
                        }
                    }
                }

                //Now Extract the bytes that already came with this transaction only
                if (bPort)
                {
                    for (uint iCount = 0; iCount < uiExpectedDataBytes; iCount++)
                    {
                        m_ReadBuffer.Add(Readbuffer[STX_TYPE_FRAME_HEADER_BYTECOUNT + (int)iCount]);
                    }
                }

                if (bPort && !bWriteFirst)
                {
                    m_PortManager.WriteToPort(m_WriteBuffer,
                                               (int)uiBytesToBeHandled,
                                               out uiBytesWritten,
                                               ulUserTimeout);
                    bPort = (uiBytesToBeHandled == (long)uiBytesWritten);
                }

                FlushWriteBuffer();

                bFlag = bPort;
            }
            catch
            {
                bFlag = false;
            }

            return bFlag;
        }

        /// <summary>
        /// This will transact with device and receive type of packet 
        /// DTE-NRG
        /// </summary>
        /// <param name="uiMaxNoOfRetry">No of times this needs to retry if it fails</param>
        /// <param name="ulUserTimeout">Port timeout</param>
        /// <returns></returns>
        public bool TransactDTETypeNoResponsePkt(uint uiMaxNoOfRetry, 
                                                 ulong ulUserTimeout, 
                                                 ulong ulWaitTime)
        {
            bool bFlag = false;
            uint uiBytesToBeHandled = (uint)m_WriteBuffer.Count;
            uint uiBytesWritten = 0;

            FlushReadBuffer();
            uiMaxNoOfRetry = (uiMaxNoOfRetry == 0) ? uiMaxNoOfRetry + 1 : uiMaxNoOfRetry;

            for (uint ilCntr = 0; ilCntr < uiMaxNoOfRetry; ilCntr++)
            {
                // Only the write is retried, because no reply is expected.
                m_PortManager.WriteToPort(m_WriteBuffer,
                                               (int)uiBytesToBeHandled,
                                               out uiBytesWritten,
                                               ulUserTimeout);

                if (uiBytesToBeHandled == uiBytesWritten)
                {
                    bFlag = true;
                    break;
                }
                else
                {
                    bFlag = false;
                }
            }

            FlushWriteBuffer();

            return bFlag;
        }

        /// <summary>
        /// This will transact with device and receive type of packet
        /// DTE-EIP
        /// </summary>
        /// <param name="uiMaxNoOfRetry">No of times this needs to retry if it fails</param>
        /// <param name="ulUserTimeout">Port timeout</param>
        /// <returns></returns>
        public bool TransactDTETypeACKEIPkt(uint uiMaxNoOfRetry, ulong ulUserTimeout, 
                                            ulong ulWaitTime, bool isNeedDecodeCount = true)
        {
            bool bFlag = false;
            uint uiBytesToStartReceive = 0;
            uint uiBytesRead = 0;
            int uiBytesToBeHandled = m_WriteBuffer.Count;
            uint uiBytesWritten = 0;
            List<byte> oTempRxBuffer = new List<byte>();

            FlushReadBuffer();
            uiMaxNoOfRetry = (uiMaxNoOfRetry == 0) ? uiMaxNoOfRetry + 1 : uiMaxNoOfRetry;

            for (uint ilCntr = 0; ilCntr < uiMaxNoOfRetry; ilCntr++)
            {
                oTempRxBuffer.Clear();

                m_PortManager.WriteToPort(m_WriteBuffer,
                                               uiBytesToBeHandled,
                                               out uiBytesWritten,
                                               ulUserTimeout);

                bFlag = (uiBytesToBeHandled == (long)uiBytesWritten);

                if (bFlag)
                {
                    if (ulWaitTime > 0)
                        System.Threading.Thread.Sleep((int)ulWaitTime);

                    if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                    {
                        // This reads the 6 byte ACK frame plus the 18 WindOI framing bytes in one
                        // read.
                        uiBytesToStartReceive = (uint)(ACK_TYPE_FRAME_BYTECOUNT + 18);
                    }
                    else
                    {
                        uiBytesToStartReceive = (uint)(ACK_TYPE_FRAME_BYTECOUNT);
                    }

                    m_PortManager.ReadFromPort(oTempRxBuffer,
                                               uiBytesToStartReceive,
                                               out uiBytesRead,
                                               ulUserTimeout,
                                               uiBytesToStartReceive);

                    bFlag = (uiBytesToStartReceive == uiBytesRead);

                    if (bFlag)
                    {
                        break;
                    }
                }
            }

            if (bFlag)
            {
                int iAckIndex;
                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                {
                    iAckIndex = 18;
                }
                else
                {
                    iAckIndex = 0;
                }

                // A value of 6 is ACK and 21 is NAK, and they sit at index 18 in WindOI and index
                // 0 otherwise.
                bFlag = (oTempRxBuffer[iAckIndex] == 6);

                if (bFlag == false)
                {
                    if (oTempRxBuffer[iAckIndex] == 21)
                    {
                        //If it's a NAK, then need to read the error code posted
                        uiBytesToStartReceive = 2;

                        m_PortManager.ReadFromPort(oTempRxBuffer,
                                                   uiBytesToStartReceive,
                                                   out uiBytesRead,
                                                   ulUserTimeout,
                                                   uiBytesRead);

                        if (uiBytesToStartReceive == uiBytesRead)
                        {
                            if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                            {
                                bFlag = pProtocolLayers.DecodePacket(oTempRxBuffer, true);

                                // The error digits are taken from indexes 5 and 6 after decoding.
                                // SetErrorCodeWhenNAK throws if those bytes are not hex
                                // characters.
                                SetErrorCodeWhenNAK(oTempRxBuffer[5], oTempRxBuffer[6]);

                                //To avoid repeated retries we set this to false
                                bFlag = false;
                            }
                            else
                            {
                                SetErrorCodeWhenNAK(oTempRxBuffer[5], oTempRxBuffer[6]);

                                //To avoid repeated retries we set this to false
                                bFlag = false;
                            }
                        }
                    }
                    else
                    {
                        m_pDeviceCDC.m_byACKOrNAK = 6;

                        if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                        {
                            uiBytesToStartReceive = 0;

                            // This reads with a count of 0, and the buffer then goes to
                            // DecodePacket as it stands.
                            m_PortManager.ReadFromPort(oTempRxBuffer,
                                                        uiBytesToStartReceive,
                                                        out uiBytesRead,
                                                        ulUserTimeout,
                                                        uiBytesRead);

                            bFlag = pProtocolLayers.DecodePacket(oTempRxBuffer, true);
                        }
                    }
                }
                else
                {
                    m_pDeviceCDC.m_byACKOrNAK = 6;

                    if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                    {
                        uiBytesToStartReceive = 0;

                        m_PortManager.ReadFromPort(oTempRxBuffer,
                                                    uiBytesToStartReceive,
                                                    out uiBytesRead,
                                                    ulUserTimeout,
                                                    uiBytesRead);

                        bFlag = pProtocolLayers.DecodePacket(oTempRxBuffer, isNeedDecodeCount);
                    }
                }
            }

            FlushWriteBuffer();

            return bFlag;
        }

        /// <summary>
        /// This writes the command packet and receives an ACK or NAK packet
        /// from the device. On NAK the error code is updated in device CDC.
        /// </summary>
        /// <param name="maxNoOfRetry">This parameter is the number of retries to perform
        /// this transaction. If the transaction is timedout, and as intended user wants
        /// to retry this transaction then this value is used to say whether to retry or not.
        /// So if it's 1 then one retry, if its 2 then 2 times retry</param>
        /// <param name="userTimeout">This is user timeout sets by the user in his
        /// wait </param>
        /// <param name="waitTime">Time to wait after writing before reading</param>
        /// <returns>Boolean value regarding success or failure of this transaction</returns>
        public bool SendMessageAndReceiveACKOrNAK(uint maxNoOfRetry, ulong userTimeout, ulong waitTime)
        {
            bool bFlag = false;
            uint uiBytesToStartReceive = 0;
            uint uiBytesRead = 0;
            int uiBytesToBeHandled = m_WriteBuffer.Count;
            uint uiBytesWritten = 0;
            List<byte> oTempRxBuffer = new List<byte>();

            FlushReadBuffer();
            maxNoOfRetry = (maxNoOfRetry == 0) ? maxNoOfRetry + 1 : maxNoOfRetry;

            for (uint ilCntr = 0; ilCntr < maxNoOfRetry; ilCntr++)
            {
                oTempRxBuffer.Clear();
                m_PortManager.WriteToPort(m_WriteBuffer, uiBytesToBeHandled, out uiBytesWritten, userTimeout);

                if (uiBytesToBeHandled == uiBytesWritten)
                {
                    if (waitTime > 0)
                        System.Threading.Thread.Sleep((int)waitTime);

                    if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                    {
                        uiBytesToStartReceive = ACK_TYPE_FRAME_BYTECOUNT + 18;
                    }
                    else
                    {
                        uiBytesToStartReceive = ACK_TYPE_FRAME_BYTECOUNT;
                    }

                    m_PortManager.ReadFromPort(oTempRxBuffer, uiBytesToStartReceive, out uiBytesRead, userTimeout, uiBytesToStartReceive);

                    if (uiBytesToStartReceive == uiBytesRead)
                    {
                        bFlag = true;
                        break;
                    }
                    else
                    {
                        bFlag = false;
                    }
                }
                else
                {
                    bFlag = false;
                }
            }

            if (bFlag)
            {
                int iAckIndex;
                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                {
                    iAckIndex = 18;
                }
                else
                {
                    iAckIndex = 0;
                }

                if (oTempRxBuffer[iAckIndex] != 6)
                {
                    if (oTempRxBuffer[iAckIndex] == 21)
                    {
                        // ReadNAKInfo appends the error code bytes and records the code and a NAK
                        // state in the device CDC.
                        ReadNAKInfo(oTempRxBuffer, userTimeout);
                    }
                    bFlag = false;
                }
                else
                {
                    m_pDeviceCDC.m_byACKOrNAK = 6;
                    if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                    {
                        // The rest of the WindOI reply runs up to a carriage return of unknown
                        // length, so it is read before decoding.
                        ReadRemainingBytes(oTempRxBuffer, userTimeout);
                        bFlag = pProtocolLayers.DecodePacket(oTempRxBuffer, true);
                        // m_ReadBuffer is replaced by the decoded reply list instead of being
                        // filled, so it now refers to oTempRxBuffer.
                        m_ReadBuffer = oTempRxBuffer;
                    }
                }
            }

            FlushWriteBuffer();

            return bFlag;
        }

        /// <summary>
        /// This function is to read the NAK info after device had returned NAK for a general command
        /// </summary>
        private void ReadNAKInfo(List<byte> tempRxBuffer, ulong userTimeout)
        {
            uint uiBytesRead = 0;
            int uiBytesToStartReceive;

            if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                uiBytesToStartReceive = 2;
            else
                uiBytesToStartReceive = 2;

            m_PortManager.ReadFromPort(tempRxBuffer, (uint)uiBytesToStartReceive, out uiBytesRead, userTimeout, uiBytesRead);

            if (uiBytesToStartReceive == uiBytesRead)
            {
                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                {
                    pProtocolLayers.DecodePacket(tempRxBuffer, true);
                    string strTemp = string.Empty;
                    strTemp += Convert.ToChar(tempRxBuffer[5]);
                    strTemp += Convert.ToChar(tempRxBuffer[6]);
                    strTemp += '\0';
                    m_pDeviceCDC.m_uiErrorCode = uint.Parse(strTemp, System.Globalization.NumberStyles.HexNumber);

                    m_pDeviceCDC.m_byACKOrNAK = 21;
                }
                else
                {
                    string strTemp = string.Empty;
                    strTemp += Convert.ToChar(tempRxBuffer[5]);
                    strTemp += Convert.ToChar(tempRxBuffer[6]);
                    strTemp += '\0';
                    m_pDeviceCDC.m_uiErrorCode = uint.Parse(strTemp, System.Globalization.NumberStyles.HexNumber);

                    m_pDeviceCDC.m_byACKOrNAK = 21;
                }
            }
        }

        /// <summary>
        /// This function is to read remaining bytes sent out by the device
        /// until the terminating carriage return
        /// </summary>
        private void ReadRemainingBytes(List<byte> buffer, ulong userTimeout)
        {
            // If the buffer already ends with a carriage return, nothing more is read. An empty
            // buffer throws here.
            byte byReadChar = buffer[buffer.Count - 1];
            int uiBytesToStartReceive = 0;
            uint uiBytesRead = 0;
            // This loop keeps going while the last byte is not 13, and stops once the timeout
            // expires.
            uint uiStartTick = (uint)Environment.TickCount;
            while (byReadChar != 13)
            {
                if ((ulong)unchecked((uint)Environment.TickCount - uiStartTick) >= userTimeout)
                {
                    break;
                }
                uiBytesToStartReceive = 1;
                m_PortManager.ReadFromPort(buffer, (uint)uiBytesToStartReceive,
                                                 out uiBytesRead, userTimeout,
                                                 uiBytesRead);
                byReadChar = buffer[buffer.Count - 1];
            }
        }

        /// <summary>
        /// This will transact with device and receive type of packet
        /// DTE-ACKNEI
        /// </summary>
        /// <param name="uiMaxNoOfRetry">No of times this needs to retry if it fails</param>
        /// <param name="ulUserTimeout">Port timeout</param>
        /// <returns>Boolean value regarding success or failure of this transaction</returns>
        public bool TransactDTETypeACKNEIPkt(uint uiMaxNoOfRetry, ulong ulUserTimeout, ulong ulWaitTime)
        {
            bool bFlag = false;
            uint uiBytesToStartReceive = 0;
            uint uiBytesRead = 0;
            int uiBytesToBeHandled = m_WriteBuffer.Count;
            uint uiBytesWritten = 0;

            FlushReadBuffer();
            uiMaxNoOfRetry = (uiMaxNoOfRetry == 0) ? uiMaxNoOfRetry + 1 : uiMaxNoOfRetry;

            for (uint ilCntr = 0; ilCntr < uiMaxNoOfRetry; ilCntr++)
			{
                m_PortManager.WriteToPort(m_WriteBuffer,
                                               uiBytesToBeHandled,
                                               out uiBytesWritten,
                                               ulUserTimeout);

                bFlag = (uiBytesToBeHandled == (long)uiBytesWritten);

                if (bFlag)
                {
                    if (ulWaitTime > 0)
                        System.Threading.Thread.Sleep((int)ulWaitTime);

                    if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                    {
                        uiBytesToStartReceive = (uint)(18 + ACK_ONLY_BYTECOUNT);
                    }
                    else
                    {
                        uiBytesToStartReceive = ACK_ONLY_BYTECOUNT;
                    }

                    // Reading straight into m_ReadBuffer makes the acknowledgement byte the
                    // returned payload. It is cleared first, so each try starts with an empty
                    // buffer.
                    FlushReadBuffer();
                    m_PortManager.ReadFromPort(m_ReadBuffer,
                                               uiBytesToStartReceive,
                                               out uiBytesRead,
                                               ulUserTimeout,
                                               uiBytesToStartReceive);

                    bFlag = (uiBytesToStartReceive == (long)uiBytesRead);

                    if (bFlag)
                    {
                        break;
                    }
                }
            }

            if (bFlag)
            {
                if (m_eProtocolType == eProtocolType.eWindOIProtocol)
                {
                    bFlag = pProtocolLayers.DecodePacket(m_ReadBuffer, true);

                    if (bFlag)
                    {
                        // After decoding, the ACK byte is expected at index 0.
                        bFlag = (m_ReadBuffer[0] == 6);
                    }
                }
                else
                {
                    bFlag = (m_ReadBuffer[0] == 6);
                }
            }

            FlushWriteBuffer();

            return bFlag;
        }
        #endregion Public_Member_Functions

        #region Utility_Functions
        /// <summary>
        /// This will calculate the check sum for DCE 
        /// </summary>
        /// <param name="buffer">STX Packet buffer</param>
        /// <param name="bContext">TRUE to say for context transactions and calculation</param>
        /// <returns>0 if check sum is proper else the calculated check sum</returns>
        public byte CalculateDCECheckSum(List<byte> buffer, bool bContext)
        {
            byte bCalCheckSum = 0;
            int loopEnd = 0;
            byte temp = 0;

            if (bContext == false)
            {
                // The last byte is taken as the stored checksum and left out of the XOR.
                loopEnd = buffer.Count - 1;
                temp = buffer[loopEnd];
            }
            else
            {
                // In context mode the whole buffer is XORed and no comparison is made, so the
                // result is the checksum to append.
                loopEnd = buffer.Count;
            }

            for (int iIndex = 0; iIndex < loopEnd; iIndex++)
            {
                bCalCheckSum = (byte) (bCalCheckSum ^ buffer[iIndex]);
            }

            if (bContext == false)
            {
                // A match returns 0. A mismatch returns the computed value, which can also be 0
                // when the XOR of the body is zero.
                if (temp == bCalCheckSum) bCalCheckSum = 0;
            }

            return bCalCheckSum;
        }

        /// <summary>
        /// This will calculate the check sum for 4 bytes transactions
        /// </summary>
        /// <param name="buffer">ACK Packet buffer</param>
        /// <param name="bContext">TRUE to say for context transactions and calculation</param>
        /// <returns>0 if check sum is proper else the calculated check sum</returns>
        public byte CalculateDTECheckSum(List<byte> buffer, bool bContext)
        {
            byte bCalCheckSum = 0;
            int loopEnd = 0;
            byte temp = 0;
            byte []bTempBuffer = new byte[5];

            if (bContext == false)
            {
                // The footer is two ASCII hex digits of the checksum plus two trailing bytes, so
                // the XOR covers everything before the last three bytes. For a 12 byte frame the
                // loop covers indexes 0 to 8 and the checksum text sits at indexes 9 and 10.
                loopEnd = buffer.Count - (4 - 1);
                bTempBuffer[0] = buffer[loopEnd];
                bTempBuffer[1] = buffer[loopEnd + 1];
                bTempBuffer[2] = Convert.ToByte('\0');

                // The two checksum characters are parsed as hexadecimal text, for example '3' and
                // 'F' give 0x3F. A non-hex character throws FormatException, which only
                // TransactDTETypeSTXPkt catches.
                temp = byte.Parse(
                                  (Convert.ToChar(bTempBuffer[0]).ToString() +
                                   Convert.ToChar(bTempBuffer[1]).ToString()),
                                  System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                loopEnd = buffer.Count;
            }

            for (int iIndex = 0; iIndex < loopEnd; iIndex++)
            {
                bCalCheckSum = (byte) (bCalCheckSum ^ buffer[iIndex]);
            }

            if (bContext == false)
            {
                // A match returns 0 so callers can test "== 0" for a valid frame. Otherwise the
                // computed XOR is returned, and that can itself be 0 when the stored digits are
                // wrong.
                if (temp == bCalCheckSum) bCalCheckSum = 0;
            }


            return bCalCheckSum;
        }
        #endregion Utility_Functions

        #region Virtual_Funcitons
        /// <summary>
        /// This is just a convenient functionality, can avoid base class being
        /// parameterised for later addition of classes
        /// </summary>
        virtual public WindOINV3.CDC.CommunicationCDC GetCommunicationCDC()
        {
            // Subclasses return their own communication CDC. The base class has none.
            return null;
        }
        #endregion Virtual_Funcitons
    }
}
