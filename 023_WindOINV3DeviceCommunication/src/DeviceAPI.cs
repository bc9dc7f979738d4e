using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;
using System.Xml;
using System.Xml.Serialization;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Collections;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// This class provides all the methods that can be used to send frames to the device.
    /// </summary>
    public class DeviceAPI : DeviceTransactionAPI
    {
        #region Variables

        /// <summary>
        /// Static, so one value is shared by every instance. DAPI_GH and DAPI_GP set it once their
        /// opening request has gone out, so that later calls skip the request and go straight to
        /// fetching the next file. DAPI_GH_Ex and DAPI_GP_Ex set it back to false when the device
        /// reports the end of the file list, which lets the next sequence start with a fresh
        /// request.
        /// </summary>
        public static bool m_bExecuteOnce = false;

        /// <summary>
        /// The API of the session that last connected (SetSession); its memory card state is the
        /// one the last GE read.
        /// </summary>
        public static DeviceAPI Instance { get; private set; }

        /// <summary>
        /// Reads through to the memory card record held in m_pDeviceCDC, so it shows whatever
        /// DAPI_GE last stored there, including AckCFCard, which DAPI_GE sets from the GE
        /// transaction result even when the reply is not decoded.
        /// </summary>
        public TargetCFInfoCDC MemoryCardInfo
        {
            get { return m_pDeviceCDC.m_TargetCFInfoCDC; }
        }
        /// <summary>
        /// Set only by SetSession or ReInitializeSession; the constructor leaves it null. The
        /// progress reports in every block transfer, DAPI_AC with a user-defined rate, and DAPI_AV
        /// through GetCommunicationCDC all read it, so a session must be attached before those
        /// methods run.
        /// </summary>
        private Session m_pSession;
        /// <summary>
        /// Payload bytes per block in the chunked transfers (FE, FD, GO, GG, EG and the GH, GP and
        /// EH receives); the constructor sets 1024. DAPI_FE and DAPI_FD write the block size as
        /// four hex digits, so it has to stay at or below 0xFFFF for their frames to carry it in
        /// full. DAPI_FI_Extension does not use it and keeps its own 1024.
        /// </summary>
        protected uint m_uiBlockTransferSize;
        /// <summary>
        /// First monitor time, passed to most single-frame transactions; it stays 0 until a caller
        /// sets it.
        /// </summary>
        protected ulong m_ulMonTimeTxtion1;
        /// <summary>
        /// Second monitor time, used when sending or receiving data blocks, for the closing frames
        /// of FD and EG, for the EH header fetch and for the last block of an FI download.
        /// </summary>
        protected ulong m_ulMonTimeTxtion2;
        /// <summary>
        /// Wait time handed to the transactions that take one; the L commands, DAPI_FI and the STX
        /// block sends pass 0 instead of this value.
        /// </summary>
        protected ulong m_ulWaitTime;
        /// <summary>
        /// Retry count for every transaction except DAPI_AB, which takes its own count as a
        /// parameter; 0 after construction.
        /// </summary>
        protected uint m_iRetryCount;
        /// <summary>
        /// Pause in milliseconds that DAPI_FD inserts before its closing frame; no pause is made
        /// while it is 0.
        /// </summary>
        protected ulong m_ulInterCmdWait;
        /// <summary>
        /// Length of the DM reply, the base screen plus five overlay numbers of four hex digits
        /// each (6 × 4 = 24). DAPI_AD and DAPI_AI also use it, and DQCommandReplyLength, as plain
        /// offsets into their own replies.
        /// </summary>
        private const int DMCommandReplyLength = 24;
        /// <summary>
        /// Length of the DQ reply: three popup screen numbers of four hex digits each (3 × 4 = 12).
        /// </summary>
        private const int DQCommandReplyLength = 12;
        private const int NumberOfBitsInByte = 8;
        /// <summary>
        /// Length of the AE reply: two flag digits, two station digits and 32 raw information bytes
        /// (2 + 2 + 32 = 36).
        /// </summary>
        private const int AECommandReplyLength = 36;
        private const char CHAR_F = 'F';
        private const char CHAR_0 = '0';
        private const int FH_COMMAND_HEADER_LENGTH = 5;
        private const int FH_COMMAND_PLC_INFO_LENGTH = 8;
        /// <summary>
        /// Private and static, and separate from m_bExecuteOnce. DAPI_EH sets it when it requests
        /// one of the screen ID and number combinations it treats as a multi-file upload; while it
        /// is set and the caller passes true, DAPI_EH skips the EH request and only fetches data
        /// through DAPI_EH_Ex.
        /// </summary>
        private static bool bExecuteOnce;
        #endregion Variables

        #region Constructor / Destructor

        /// <summary>
        /// Starts with a 1024-byte block size, zero monitor times, wait, retry count and
        /// inter-command pause, and no session, so SetSession must follow before any method that
        /// reports progress or reads communication settings.
        /// </summary>
        public DeviceAPI()
        {
            m_uiBlockTransferSize = 1024;
            m_ulMonTimeTxtion1 = 0;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;
            m_iRetryCount = 0;
            m_ulInterCmdWait = 0;
            m_pSession = null;
        }

        #endregion Constructor / Destructor

        #region Major Control Functions

        /// <summary>
        /// This function sends an Go online command (AB) to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AB(int iRetryCount)
        {
            // Starts a fresh buffer. Convert.ToChar on the device number's decimal text accepts
            // only a one-character string, so m_byDeviceNoH and m_byDeviceNoL must each be 0 to 9;
            // a value such as 12 makes the frame building throw FormatException. Every frame in
            // the class writes the terminal number the same way.
            m_WriteBuffer = new List<byte>();

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //AB
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('B'));

            byte pbyCheckSum = 0;
            // The checksum is taken over everything added so far, from the 0x05 header through the
            // command letters, and is appended as two uppercase hex characters, so a checksum of
            // 0x3A goes out as '3' then 'A'. Anything added after this call, such as 0x0D, is
            // outside the checksum.
            pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End Of Frame
            m_WriteBuffer.Add((byte)0x0D);
            
            // Under the D4NK protocol the finished frame is handed to pProtocolLayers.EncodePacket
            // before the transaction; for any other protocol the frame goes out as built.
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            // Uses the caller's retry count instead of m_iRetryCount and expects a two-character
            // data reply, which are the only two characters read below.
            bool result = TransactDTETypeSTXPkt((uint)iRetryCount, 2, m_ulMonTimeTxtion1, true, m_ulWaitTime);

            if (result && m_ReadBuffer.Count > 0)
            {
          
                byte byte1 = m_ReadBuffer[0];
                byte[] dResult ={ byte1, 0x00, 0x00 };
                dResult[1] = m_ReadBuffer[1];

                // The two reply characters are joined and parsed as a decimal number, so a reply
                // of '1','2' stores 12 in m_byMode; a non-digit character makes Convert.ToByte
                // throw FormatException. DAPI_AA later sends this value back as two hex digits.
                m_pDeviceCDC.m_byMode = Convert.ToByte(Convert.ToChar(byte1).ToString() + Convert.ToChar(dResult[1]).ToString());
                
                return result;
            }
            else
            {
                // Runs on a failed transaction and also on a successful one with an empty reply.
                // Unlike the other methods this call is not limited to D4NK, so the pending-packet
                // count held by pProtocolLayers is decremented for every protocol.
                pProtocolLayers.DecrementPendingPktsCount();
                return result;
            }
        }

        /// <summary>
        /// This function sends an Go offline command (AL) to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AL(bool isNoWait = false)
        {
            // Builds no frame and always reports failure; isNoWait has no effect on the outcome.
            return false;
        }

        /// <summary>
        /// This function sends an Identify opponent Command (AD) to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AD()
        {
            bool result = false;

            // Starts a fresh buffer, so any bytes left in m_WriteBuffer are not sent with this
            // frame.
            m_WriteBuffer = new List<byte>();

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //AD
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('D'));
            //Calculate Checksum  and add to buffer pointer
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End Of Frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            // Expects 28 data characters, which matches the highest index read below, 27, the last
            // communication-software version character.
            result = TransactDTETypeSTXPkt(m_iRetryCount, 28, m_ulMonTimeTxtion1, true, m_ulWaitTime);

            if (result && m_ReadBuffer.Count > 0)
            {
                // Each pair of ASCII hex digits is turned into a number by hand: a digit minus 48
                // gives 0 to 9 and a letter minus 55 gives 10 for 'A', so '1','C' gives 1 × 16 +
                // 12 = 28. Only uppercase letters decode to 10 to 15 this way.
                m_pDeviceCDC.m_unSeriesID = (ushort)(m_ReadBuffer[0] <= '9' ? (m_ReadBuffer[0] - 48) : (m_ReadBuffer[0] - 55));
                m_pDeviceCDC.m_unSeriesID *= 16;
                m_pDeviceCDC.m_unSeriesID += (ushort)(m_ReadBuffer[1] <= '9' ? (m_ReadBuffer[1] - 48) : (m_ReadBuffer[1] - 55));

                // The type ID is decoded the same way from characters 2 and 3; characters 4 to 11
                // are not read by this method.
                m_pDeviceCDC.m_unTypeID = (ushort)(m_ReadBuffer[2] <= '9' ? (m_ReadBuffer[2] - 48) : (m_ReadBuffer[2] - 55));
                m_pDeviceCDC.m_unTypeID *= 16;
                m_pDeviceCDC.m_unTypeID += (ushort)(m_ReadBuffer[3] <= '9' ? (m_ReadBuffer[3] - 48) : (m_ReadBuffer[3] - 55));


                m_pDeviceCDC.m_sMemorySpace = string.Empty;
                // Characters 12 to 19 (from DQCommandReplyLength up to DMCommandReplyLength minus
                // 4) hold eight hex digits of available host memory, collected as text before
                // parsing.
                for (int i = DQCommandReplyLength; i < DMCommandReplyLength - 4; i++) //Host memory available
                {
                    m_pDeviceCDC.m_sMemorySpace += Convert.ToChar(m_ReadBuffer[i]).ToString();
                }
                // The hex text is replaced by its decimal string, so "00010000" becomes "65536";
                // parsing as long means even "FFFFFFFF" converts to a positive 4294967295.
                m_pDeviceCDC.m_sMemorySpace = long.Parse(m_pDeviceCDC.m_sMemorySpace, NumberStyles.HexNumber).ToString();

                // Characters 20 to 23 hold the system software version and 24 to 27 the
                // communication software version, both formatted by GetVersionNo.
                m_pDeviceCDC.m_sSystemVersionNo = GetVersionNo(new List<byte>(m_ReadBuffer.GetRange(20, 4)));//System software

                m_pDeviceCDC.m_sCommSoftwareVersionNo = GetVersionNo(new List<byte>(m_ReadBuffer.GetRange(24, 4)));//Communication software
            }
            return result;

        }

        /// <summary>
        /// This function sends an AV Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AV()
        {
            // Frame layout as in the other commands: 0x05, the terminal digits, "FF", then the AV
            // letters.
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));//Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));//Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));//FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('V'));//AV

            // GetCommunicationCDC returns null when no session is attached, and reading
            // m_sRuntimeVersion from that null throws NullReferenceException, so SetSession must
            // have been called before AV.
            string[] sRuntimeVersion = GetCommunicationCDC().m_sRuntimeVersion.Split('.');
            // The text after the first dot is the minor part and the text before it the major
            // part; with no dot the minor part is empty, the condition below fails, and the four
            // version characters are left out of the frame entirely.
            string temp = sRuntimeVersion.Count() > 1 ? sRuntimeVersion.GetValue(1).ToString() : string.Empty;
            string temp1 = sRuntimeVersion.GetValue(0).ToString();
            if (!string.IsNullOrEmpty(temp) && !string.IsNullOrEmpty(temp1))
            {
                int length = temp.Length;
                // The minor part is right-padded with '0' up to four characters, so "12" becomes
                // "1200" and "1" becomes "1000"; a minor part of four or more characters is left
                // as it is.
                for (int i = 0; i < (4 - length); i++)
                {
                    temp = temp + "0";
                }
                // The last two characters of the padded minor part are parsed and printed again,
                // which drops a leading zero: "1200" gives "0", "1234" gives "34" and "1205" gives
                // "5". Only the first character of this result is sent.
                string temp2 = Convert.ToInt32(temp.Substring(temp.Length - 2)).ToString();

                // Sent order is that first character, the major part's first character, then the
                // first two minor characters: runtime version "3.12" goes out as '0','3','1','2'
                // and "3.1234" as '3','3','1','2'.
                m_WriteBuffer.Add(Convert.ToByte(temp2[0]));
                m_WriteBuffer.Add(Convert.ToByte(temp1[0]));
                m_WriteBuffer.Add(Convert.ToByte(temp[0]));
                m_WriteBuffer.Add(Convert.ToByte(temp[1]));
            }

            // Sixteen ASCII '0' characters always follow, whether or not the version characters
            // were added, and all of them are covered by the checksum.
            for (int i = 0; i < 16; i++)
                m_WriteBuffer.Add(Convert.ToByte('0'));//Dummy pattern for the network redundancy; dont care for point 2001

            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add((byte)0x0D);//End Of Frame
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }
           
            // AV expects only an acknowledgement, so nothing is decoded from the reply and the
            // return value is the transaction result.
            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// Abort transfer command. 
        /// Use this to terminate a command before it completes sending the specified number of packets.
        /// </summary>
        /// <returns></returns>
        public virtual bool DAPI_FC()
        {
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));//Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));//Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));//FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //FC
            m_WriteBuffer.Add(Convert.ToByte('F'));
            // After the "FF" prefix the command letters are 'F','C', so the command part of the
            // frame reads "FFFC"; no payload follows before the checksum.
            m_WriteBuffer.Add(Convert.ToByte('C'));
            //Calculate Checksum  and add to buffer pointer
            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End Of Frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            // The abort is confirmed by an acknowledgement alone; no reply data is read.
            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an FE Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_FE()
        {

            bool result = false;
            uint dwIndex = 0;
            long dwTempBufferSize = 1;
            uint dwBlockSize = m_uiBlockTransferSize;
            uint dwTransferBlockSize = 0;
            string test;
            // The progress text is a localized format string that receives the current block
            // number and the total block count.
            string StrProgress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_50");

            // Buffers larger than one block are split into several frames: 2048 bytes with a 1024
            // block size gives two frames, and a remainder adds one more frame on top of the full
            // ones.
            if (m_pDeviceCDC.m_dwSizeOfByteBuffer > m_uiBlockTransferSize)
            {
                dwTempBufferSize = (m_pDeviceCDC.m_dwSizeOfByteBuffer) / m_uiBlockTransferSize;
                dwTransferBlockSize = m_uiBlockTransferSize;
                if ((m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize) != 0)
                {
                    dwTempBufferSize++;
                    dwBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer - (m_uiBlockTransferSize * (uint)dwTempBufferSize);
                }
            }
            else
            {
                // A buffer that fits in one block goes out as a single frame of exactly its size,
                // including a size of 0, which sends a frame with an empty payload.
                dwTransferBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer;
            }

            // The device address starts at m_dwLoaderAddress and advances by the current transfer
            // size after each frame, so with a 1024 block size frame n targets the loader address
            // plus n × 1024.
            uint m_dwCurrentBlockStart = m_pDeviceCDC.m_dwLoaderAddress;

            for (int i = 0; i < dwTempBufferSize; i++)
            {

                //Header
                m_WriteBuffer.Add((byte)0x05);
                //TERMINAL NUMBER H
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                //TERMINAL NUMBER L
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                //FF Commands
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));

                //FE
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('E'));
                //LOADER-ADDRESS
                test = string.Format("{0:X8}", m_dwCurrentBlockStart);
                // The address field is eight uppercase hex digits, so 0x00010000 goes out as
                // "00010000".
                m_WriteBuffer.Add(Convert.ToByte(test[0]));
                m_WriteBuffer.Add(Convert.ToByte(test[1]));
                m_WriteBuffer.Add(Convert.ToByte(test[2]));
                m_WriteBuffer.Add(Convert.ToByte(test[3]));
                m_WriteBuffer.Add(Convert.ToByte(test[4]));
                m_WriteBuffer.Add(Convert.ToByte(test[5]));
                m_WriteBuffer.Add(Convert.ToByte(test[6]));
                m_WriteBuffer.Add(Convert.ToByte(test[7]));
                //DATA -SIZE
                test = string.Format("{0:X4}", dwTransferBlockSize);
                // The payload size field is four hex digits, so 1024 goes out as "0400".
                m_WriteBuffer.Add(Convert.ToByte(test[0]));
                m_WriteBuffer.Add(Convert.ToByte(test[1]));
                m_WriteBuffer.Add(Convert.ToByte(test[2]));
                m_WriteBuffer.Add(Convert.ToByte(test[3]));
                //DATA
                for (uint k = 0; k < dwTransferBlockSize; k++)
                {
                    // Once every byte of m_pByteBuffer has been sent, the remaining payload
                    // positions are filled with ASCII '0', so each frame still carries the size
                    // written in its header.
                    if (dwIndex > m_pDeviceCDC.m_pByteBuffer.Length - 1) //Check if the Index value is greater than the buffer size
                    {
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                    }
                    else
                    {
                        m_WriteBuffer.Add(m_pDeviceCDC.m_pByteBuffer[dwIndex]);
                        dwIndex++;
                    }
                }
                //Calculate Checksum  and add to buffer pointer
                byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
                string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
                //End Of Frame
                m_WriteBuffer.Add((byte)0x0D);
                
                if (m_eProtocolType == eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                }
                // Each block needs its own acknowledgement; the loop leaves at the first failed
                // block, after the progress report below.
                result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);

                if (i == (dwTempBufferSize - 1))
                {
                    dwTransferBlockSize = dwBlockSize;
                }
                m_dwCurrentBlockStart += dwTransferBlockSize;
                string strReading = string.Format(StrProgress, i + 1, dwTempBufferSize);
                // Progress is reported after every block, including a block that failed, before
                // the loop is left.
                m_pSession.ShowFileProgess(i + 1, strReading, true, (int)dwTempBufferSize);

                if (result == false)
                {
                    break;
                }

            }
            // The closing progress report shows all blocks as done whether or not the loop ended
            // early; only the returned value carries the outcome.
            string strDone = string.Format(StrProgress, dwTempBufferSize, dwTempBufferSize);
            m_pSession.ShowFileProgess((int)dwTempBufferSize, strDone, true, (int)dwTempBufferSize);
            return result;
        }

        /// <summary>
        /// This function sends an FF Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_FF()
        {
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));//Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));//Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));//FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            // After the "FF" prefix the command letters are "FF" and the fixed parameter text
            // "0C000100" follows; nothing in this frame depends on the device record except the
            // terminal number.
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('0'));
            m_WriteBuffer.Add(Convert.ToByte('C'));//Fill Buffer with 0
            m_WriteBuffer.Add(Convert.ToByte('0'));
            m_WriteBuffer.Add(Convert.ToByte('0'));
            m_WriteBuffer.Add(Convert.ToByte('0'));
            m_WriteBuffer.Add(Convert.ToByte('1'));
            m_WriteBuffer.Add(Convert.ToByte('0'));
            m_WriteBuffer.Add(Convert.ToByte('0'));

            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));

            m_WriteBuffer.Add((byte)0x0D);//End Of Frame
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }


        /// <summary>
        /// Set Transfer Rate command 
        /// </summary>
        /// <param name="bUserDefinedBaudRate">[IN] - Whether the baud rate of the communication settings is used.</param>
        /// <returns></returns>
        public virtual bool DAPI_AC(bool bUserDefinedBaudRate)
        {
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));//Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));//Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));//FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('C'));//AC

            byte bTransferRate;


            // Without a user-defined rate the code is always 1, and the session's communication
            // settings are read only in the other branch, so m_pSession may be unset on this path.
            if (!bUserDefinedBaudRate)
            {
                //Default Baudrate is 9600 for AC command only
                bTransferRate = 1;
            }
            else
            {
                // Maps 9600, 19200, 38400, 57600 and 115200 to codes 1 to 5; any other rate, for
                // example 4800, falls back to code 1.
                switch (m_pSession.GetCommunicationCDC().m_dwBaudRate)
                {
                    case 9600:
                        bTransferRate = 1;
                        break;
                    case 19200:
                        bTransferRate = 2;
                        break;
                    case 38400:
                        bTransferRate = 3;
                        break;
                    case 57600:
                        bTransferRate = 4;
                        break;
                    case 115200:
                        bTransferRate = 5;
                        break;
                    default:
                        bTransferRate = 1;
                        break;
                }
            }
            // The code is written as two hex digits, so 115200 goes out as "05" and the default as
            // "01".
            string sBaudrate = string.Format("{0:X2}", bTransferRate);

	        m_WriteBuffer.Add(Convert.ToByte(sBaudrate[0]));
	        m_WriteBuffer.Add(Convert.ToByte(sBaudrate[1]));

	        //CheckSum
            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
	        m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
	        m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
	        //End OF Frame
	        m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

	        return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1,m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an AI Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AI()
        {
            bool result = false;
            // Starts a fresh buffer before building the AI request, which has no payload.
            m_WriteBuffer = new List<byte>();

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //AI
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('I'));

            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End Of Frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // Expects 540 data characters; the last ones read are 532 to 539, the font information
            // at the end of this method.
            result = TransactDTETypeSTXPkt(m_iRetryCount, 540, m_ulMonTimeTxtion1, true, m_ulWaitTime);
            

            if (result && m_ReadBuffer.Count > 0)
            {
                string sData = string.Empty;

                //DRIVER_CONNECTION_TYPE
                for (int i = 0; i < 2; i++)
                    sData += (Convert.ToChar(m_ReadBuffer[i])).ToString();
                // Characters 0 and 1 are parsed as a decimal number, unlike the hex fields after
                // them, so "12" gives 12 and a letter makes Convert.ToByte throw FormatException.
                m_pDeviceCDC.m_byDriverConnectionType = Convert.ToByte(sData);

                //PROTOCOL1
                m_pDeviceCDC.m_byProtocol1 = (byte)(m_ReadBuffer[2] <= '9' ? (m_ReadBuffer[2] - 48) : (m_ReadBuffer[2] - 55));
                // Multiplying the high digit by 16 before adding the low digit builds the byte, so
                // '0','A' gives 10 and 'F','F' gives 255; protocol 1 is at characters 2 and 3.
                m_pDeviceCDC.m_byProtocol1 *= 16;
                m_pDeviceCDC.m_byProtocol1 += (byte)(m_ReadBuffer[3] <= '9' ? (m_ReadBuffer[3] - 48) : (m_ReadBuffer[3] - 55));
                //PLC-MANUFACTURER
                m_pDeviceCDC.m_byPLCManufacturer = (byte)(m_ReadBuffer[4] <= '9' ? (m_ReadBuffer[4] - 48) : (m_ReadBuffer[4] - 55));
                // The manufacturer code is decoded the same way from characters 4 and 5.
                m_pDeviceCDC.m_byPLCManufacturer *= 16;
                m_pDeviceCDC.m_byPLCManufacturer += (byte)(m_ReadBuffer[5] <= '9' ? (m_ReadBuffer[5] - 48) : (m_ReadBuffer[5] - 55));
                //PROTOCOL2
                m_pDeviceCDC.m_byProtocol2 = (byte)(m_ReadBuffer[6] <= '9' ? (m_ReadBuffer[6] - 48) : (m_ReadBuffer[6] - 55));
                // Protocol 2 comes from characters 6 and 7.
                m_pDeviceCDC.m_byProtocol2 *= 16;
                m_pDeviceCDC.m_byProtocol2 += (byte)(m_ReadBuffer[7] <= '9' ? (m_ReadBuffer[7] - 48) : (m_ReadBuffer[7] - 55));
                //OPEN/CLOSED PASSWORD
                m_pDeviceCDC.m_sPassword = string.Empty;
                // Characters 8 to 11 are copied into m_sPassword as text, without any hex
                // decoding.
                for (int i = 0; i < 4; i++)
                    m_pDeviceCDC.m_sPassword += (Convert.ToChar(m_ReadBuffer[8 + i])).ToString();

                string sNumber = string.Empty;
                // Characters 12 to 19, starting at the DQCommandReplyLength offset, hold eight hex
                // digits counting seconds for the project time stamp.
                for (int i = 0; i < 8; i++) //Time stamp
                    sNumber += (Convert.ToChar(m_ReadBuffer[DQCommandReplyLength + i])).ToString();

                // int.Parse with HexNumber reads eight digits with the top bit set as a negative
                // number, so "FFFFFFFF" gives −1 and the time stamp moves before the base moment.
                int iSecondsInt = int.Parse(sNumber.ToString(), NumberStyles.HexNumber);
                DateTime dtTimeStamp = new DateTime(1970, 1, 1);
                // The seconds are added to the base moment built just above, so "00000E10" (3600
                // seconds) gives one hour after it.
                dtTimeStamp = dtTimeStamp.AddSeconds(iSecondsInt);
                // The stored text uses the current culture's long date and long time patterns, so
                // its wording depends on the machine running the code.
                m_pDeviceCDC.m_sTimeStamp = dtTimeStamp.ToLongDateString() + " " + dtTimeStamp.ToLongTimeString();

                byte[] pbData = new byte[4];
                byte byteOne = 0;
                byte byteTwo = 0;
                // Characters 20 to 27 hold four hex pairs, one version part each, decoded into
                // pbData[0] to pbData[3].
                for (int i = 20, pos = 0; i < 28; pos++, i += 2)
                {
                    byteOne = (byte)(m_ReadBuffer[i] <= '9' ? (m_ReadBuffer[i] - 48) : (m_ReadBuffer[i] - 55));
                    byteTwo = (byte)(m_ReadBuffer[i + 1] <= '9' ? (m_ReadBuffer[i + 1] - 48) : (m_ReadBuffer[i + 1] - 55));
                    pbData[pos] = (byte)(byteOne * 16 + byteTwo);
                }
                string[] sBuffer = new string[4];
                string sResult = string.Empty;
                for (int i = 0; i < 4; i++)
                {
                    sBuffer[i] = Convert.ToString(pbData[i]);
                }

                if (Convert.ToDouble(sBuffer[3], CultureInfo.InvariantCulture) != 0)
                {
                    sResult = sBuffer[0] + "." + sBuffer[1] + "." + sBuffer[2] + "." + sBuffer[3];
                }
                else
                {
                    sResult = sBuffer[0] + "." + sBuffer[1] + "." + sBuffer[2];
                }

                m_pDeviceCDC.m_sProjectVersion = sResult;

                //PROJECT_NAME
                m_pDeviceCDC.m_sProjectName = string.Empty;
                char[] pByte = new char[3];
                List<byte> hexProject = new List<byte>();
              
                // The project name field spans characters 28 to 127, up to 50 hex pairs.
                // Collection stops at the first pair whose first character is '0', which ends the
                // name at a NUL byte or any byte value below 0x10.
                for (int j = 0; j < 100; j = j + 2)
                {
                    if ('0' == m_ReadBuffer[j + 28])
                    {
                        break;
                    }

                    hexProject.Add(m_ReadBuffer[j + 28]);
                    hexProject.Add(m_ReadBuffer[j + 1 + 28]);
                }

                // The collected hex characters pass through Helper.ConvertByteArrayToString, then
                // Helper.ConvertHexStringToByteArray, then Helper.ConvertByteArrayToString again
                // to produce the stored project name.
                m_pDeviceCDC.m_sProjectName = Helper.ConvertByteArrayToString(hexProject.ToArray());
                var bytes = Helper.ConvertHexStringToByteArray(m_pDeviceCDC.m_sProjectName);
                m_pDeviceCDC.m_sProjectName = Helper.ConvertByteArrayToString

                    (bytes);
               

                //USER1 PASSWORD AND GROUP MEMBERSHIP
                m_pDeviceCDC.m_arrUserPasswordCDC.Clear();

                // The user list was cleared just above and is rebuilt from this reply, with user
                // 1, user 2 and user 3 added in that order.
                UserPasswordCDC tempUserPasswordCDC = new UserPasswordCDC();
                tempUserPasswordCDC.UserPassword = string.Empty;

                // User 1's password is characters 128 to 159: 16 hex pairs, each turned into one
                // character, so "41" gives 'A'.
                for (int i = 0; i < 32; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 128]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 128]);

                    tempUserPasswordCDC.UserPassword += Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber)).ToString();
                }

                // Only NUL padding at either end is removed; every other decoded character of user
                // 1's password is kept, unlike the filtered fields that follow.
                tempUserPasswordCDC.UserPassword = tempUserPasswordCDC.UserPassword.Trim('\0');
                
                tempUserPasswordCDC.UserName = string.Empty;

                // User 1's name is characters 160 to 175. Only letters, digits and Unicode symbols
                // are kept, so spaces, punctuation such as '_' or '-', and NUL padding are dropped
                // from the name.
                for (int i = 0; i < 16; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 160]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 160]);
                    char temp = Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber));
                    if (char.IsLetterOrDigit(temp) || char.IsSymbol(temp))
                    {
                        tempUserPasswordCDC.UserName += temp.ToString();
                    }
                }
                
                tempUserPasswordCDC.GroupMembershipInfo = 2; //Default Group membership for User Group is 2

                m_pDeviceCDC.m_arrUserPasswordCDC.Add(tempUserPasswordCDC);

                //USER2 PASSWORD AND GROUP MEMBERSHIP
                UserPasswordCDC tier2UserPasswordCDC = new UserPasswordCDC();
                string sGroupMembershipInfo = string.Empty;
                // User 2's group is characters 176 to 179, two hex pairs decoded to characters and
                // then read as a decimal number, so "3031" decodes to "01" and gives 1.
                for (int i = 0; i < 4; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 176]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 176]);
                    char temp = Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber));
                    if (char.IsLetterOrDigit(temp) || char.IsSymbol(temp))
                    {
                        sGroupMembershipInfo += temp.ToString();
                    }
                }
                // With no usable characters, for example all NUL bytes, the group keeps whatever
                // value a new UserPasswordCDC starts with; short.Parse throws on a result it
                // cannot read as a number.
                if (!String.IsNullOrEmpty(sGroupMembershipInfo))
                {
                    tier2UserPasswordCDC.GroupMembershipInfo = short.Parse(sGroupMembershipInfo);
                }
                tier2UserPasswordCDC.UserPassword = string.Empty;
                
                // User 2's password is characters 180 to 211 and its name 212 to 227, both passed
                // through the same letter, digit and symbol filter.
                for (int i = 0; i < 32; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 180]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 180]);

                    char temp = Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber));
                    if (char.IsLetterOrDigit(temp) || char.IsSymbol(temp))
                    {
                        tier2UserPasswordCDC.UserPassword += temp.ToString();
                    }
                }

                tier2UserPasswordCDC.UserName = string.Empty;

                for (int i = 0; i < 16; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 212]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 212]);
                    char temp = Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber));
                    if (char.IsLetterOrDigit(temp) || char.IsSymbol(temp))
                    {
                        tier2UserPasswordCDC.UserName += temp.ToString();
                    }
                }

                m_pDeviceCDC.m_arrUserPasswordCDC.Add(tier2UserPasswordCDC);

                //USER3 PASSWORD AND GROUP MEMBERSHIP
                UserPasswordCDC tier3UserPasswordCDC = new UserPasswordCDC();
                sGroupMembershipInfo = string.Empty;
                // User 3 repeats user 2's layout 52 characters further on: group 228 to 231,
                // password 232 to 263, name 264 to 279.
                for (int i = 0; i < 4; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 228]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 228]);
                    char temp = Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber));
                    if (char.IsLetterOrDigit(temp) || char.IsSymbol(temp))
                    {
                        sGroupMembershipInfo += temp.ToString();
                    }
                }
                if (!String.IsNullOrEmpty(sGroupMembershipInfo))
                {
                    tier3UserPasswordCDC.GroupMembershipInfo = short.Parse(sGroupMembershipInfo);
                }

                tier3UserPasswordCDC.UserPassword = string.Empty;

                for (int i = 0; i < 32; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 232]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 232]);
                    char temp = Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber));
                    if (char.IsLetterOrDigit(temp) || char.IsSymbol(temp))
                    {
                        tier3UserPasswordCDC.UserPassword += temp.ToString();
                    }
                }

                tier3UserPasswordCDC.UserName = string.Empty;

                for (int i = 0; i < 16; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 264]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 264]);
                    char temp = Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber));
                    if (char.IsLetterOrDigit(temp) || char.IsSymbol(temp))
                    {
                        tier3UserPasswordCDC.UserName += temp.ToString();
                    }
                    Console.WriteLine(i + 1 + 264);
                }

                m_pDeviceCDC.m_arrUserPasswordCDC.Add(tier3UserPasswordCDC);

                //ENTER PASSWORD
                m_pDeviceCDC.IsOpenEnterPasswordDialog = m_ReadBuffer[281] == '1' ? true : false;


                //Hash code
                List<byte> hexHashCode = new List<byte>();
                // Characters 288 to 351 hold 32 hex pairs; each decoded value becomes one byte of
                // a new HashCode array that replaces the previous one. Character 281 gave the
                // dialog flag above, and 280 and 282 to 287 are not read.
                for (int i = 0; i < 64; i = i + 2)
                {
                    pByte[0] = Convert.ToChar(m_ReadBuffer[i + 288]);
                    pByte[1] = Convert.ToChar(m_ReadBuffer[i + 1 + 288]);
                    char temp = Convert.ToChar(int.Parse(pByte[0].ToString() + pByte[1].ToString(), NumberStyles.HexNumber));
                    hexHashCode.Add(Convert.ToByte(temp));
                }
         

                m_pDeviceCDC.HashCode = hexHashCode.ToArray();
                
                
                // Characters 352 to 355 hold four hex digits for LKCapacity, so "0400" gives 1024.
                // The value passes through decimal text into short.Parse, so anything above 0x7FFF
                // throws OverflowException.
                List<byte> hexLKCapacity = new List<byte>();
                for (int i = 0; i < 4; i = i + 2)
                {
                    hexLKCapacity.Add(m_ReadBuffer[i + 352]);
                    hexLKCapacity.Add(m_ReadBuffer[i + 1 + 352]);
                }


                var LKCapacity = (Convert.ToInt32(Helper.ConvertByteArrayToString(hexLKCapacity.ToArray()), 16)).ToString();
                m_pDeviceCDC.LKCapacity = short.Parse(LKCapacity);


                // LKRCapacity is read the same way from characters 356 to 359, with the same
                // 0x7FFF limit.
                List<byte> hexLKRCapacity = new List<byte>();
                for (int i = 0; i < 4; i = i + 2)
                {
                    hexLKRCapacity.Add(m_ReadBuffer[i + 356]);
                    hexLKRCapacity.Add(m_ReadBuffer[i + 1 + 356]);
                }

                var LKRCapacity = (Convert.ToInt32(Helper.ConvertByteArrayToString(hexLKRCapacity.ToArray()), 16)).ToString();
                m_pDeviceCDC.LKRCapacity = short.Parse(LKRCapacity);


                string FontInformation = string.Empty;
                // i runs from 252 to 255, four passes, and j never stops the loop first; i × 2 +
                // 28 maps to characters 532 to 539, which gives eight hex digits.
                for (int i = 252, j = 0; i < 256 && j < 9; i += 1, j += 2)
                {
                    FontInformation += Convert.ToChar(m_ReadBuffer[i * 2 + 28]).ToString();
                    FontInformation += Convert.ToChar(m_ReadBuffer[i * 2 + 28 + 1]).ToString();
                }

                // Parsing as int and then casting to uint keeps the bit pattern, so "FFFFFFFF"
                // ends up as 4294967295.
                m_pDeviceCDC.m_dwFontInformation = (uint)int.Parse(FontInformation, NumberStyles.HexNumber);
            }
            
            return result;
        }

        /// <summary>
        /// This function sends an AO Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AO(UserPasswordCDC userPasswordCDC)
        {
            int lengthOfDataByteValue = 16;
            int lengthOfEncryptingPasswordValue = 16;

            // Starts a fresh buffer for the login frame.
            m_WriteBuffer = new List<byte>();

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //AO command

            for (int i = 0; i < "AO".Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte("AO"[i]));
            }

            // The user name is expanded by Helper.SplitStringToHex with 32 as the length argument,
            // and the same helper with an empty string supplies the blank fields that follow.
            char[] data = Helper.SplitStringToHex(userPasswordCDC.UserName, 32);
            for (int i = 0; i < data.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(data[i]));
            }

            // lengthOfDataByteValue × 2, that is 32, is the length argument for the blank field
            // after the name.
            char[] temp = Helper.SplitStringToHex(string.Empty, lengthOfDataByteValue * 2);
            for (int i = 0; i < temp.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(temp[i]));
            }

            // The result of Helper.EncryptPassword is sent character by character; each character
            // must be at most 0xFF, or Convert.ToByte throws OverflowException.
            string decryptPassword = Helper.EncryptPassword(userPasswordCDC.UserPassword);
            for (int i = 0; i < decryptPassword.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(decryptPassword[i]));
            }

            // lengthOfEncryptingPasswordValue × 2, again 32, sizes the blank field that follows
            // the password.
            temp = Helper.SplitStringToHex(string.Empty, lengthOfEncryptingPasswordValue * 2);
            for (int i = 0; i < temp.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(temp[i]));
            }
       

            // WorkItem goes out as eight uppercase hex digits, so 255 is written as "000000FF".
            string tempHex = string.Format("{0:X8}", userPasswordCDC.WorkItem);
            for (int i = 0; i < tempHex.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(tempHex[i]));
            }

            //send data
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum); //padding '0' to string if its length is 1
            for (int i = 0; i < sCheckSum.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[i]));
            }


            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

           
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // The login is confirmed by an acknowledgement only; nothing is decoded from the
            // reply.
            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an AM Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AM()
        {
            bool result = false;
            // Starts a fresh buffer for the AM request, which has no payload.
            m_WriteBuffer = new List<byte>();

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //AM
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('M'));

            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End Of Frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            // Expects 170 characters: two leading characters, then four entries of 42 characters
            // each (2 + 4 × 42 = 170).
            result = TransactDTETypeSTXPkt(m_iRetryCount, 170, m_ulMonTimeTxtion1, true, m_ulWaitTime);
            if (result && m_ReadBuffer.Count > 0)
            {
                // Entry parsing starts at index 2, so the first two characters of the reply are
                // not read.
                int iDataIndex = 2;
                // The list is cleared and then refilled from this reply with one entry per loop
                // pass, four in all.
                m_pDeviceCDC.externalDeviceCommunicationCDC.Clear();
                for (int i = 0; i < 4; i++)
                {
                    ExternalDeviceCommunicationCDC temp = new ExternalDeviceCommunicationCDC();
                    ProjectSettingCDC CommonMasterPrjSettingCDC = new ProjectSettingCDC();

                    // Each entry starts with three hex pairs: protocol 1, the manufacturer and
                    // protocol 2. The iDataIndex++ inside each expression advances past one
                    // character at a time, left to right.
                    int iProtocol1 = int.Parse(string.Empty + Convert.ToChar(m_ReadBuffer[iDataIndex++]) + Convert.ToChar(m_ReadBuffer[iDataIndex++]), NumberStyles.HexNumber);
                    CommonMasterPrjSettingCDC.Protocol1 = Convert.ToByte(iProtocol1);

                    int iManufacturer = int.Parse(string.Empty + Convert.ToChar(m_ReadBuffer[iDataIndex++]) + Convert.ToChar(m_ReadBuffer[iDataIndex++]), NumberStyles.HexNumber);
                    // The manufacturer ID is looked up in the configuration database to get the
                    // manufacturer stored on the entry.
                    temp.Manufacturer = ConfigurationDataBase.Default.OItypeData.QueryMfrFromID(iManufacturer);
                    CommonMasterPrjSettingCDC.Manufacture = Convert.ToByte(iManufacturer);

                    int iProtocol2 = int.Parse(string.Empty + Convert.ToChar(m_ReadBuffer[iDataIndex++]) + Convert.ToChar(m_ReadBuffer[iDataIndex++]), NumberStyles.HexNumber);
                    CommonMasterPrjSettingCDC.Protocol2 = Convert.ToByte(iProtocol2);
                    ConfigurationDataBase.Default.OItypeData.QueryProtocolString(ref CommonMasterPrjSettingCDC); //Get the driver name through Driver ID.

                    // An empty driver name from the lookup is replaced by the localized unknown
                    // text.
                    if (CommonMasterPrjSettingCDC.Protocol == string.Empty)
                    {
                        temp.CommunicationDriver = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_UNKNOWN_50");
                    }
                    else
                    {
                        temp.CommunicationDriver = CommonMasterPrjSettingCDC.Protocol;
                    }
                    // The next four characters are the driver version in GetVersionNo's format;
                    // afterwards 32 characters of the entry are skipped without being read.
                    string strDriverVersion = GetVersionNo(new List<byte>(m_ReadBuffer.GetRange(iDataIndex, 4))); //Driver Version
                    iDataIndex += 4;
                    temp.DriverVersion = strDriverVersion;

                    m_pDeviceCDC.externalDeviceCommunicationCDC.Add(temp);
                    iDataIndex += 32;
                }
            }
            return result;
        }

        /// <summary>
        /// This function sends an GH Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_GH(byte a_byDataType)
        {
            // Starts true so that, when the opening request is skipped, DAPI_GH_Ex still runs.
            bool result = true;

            // Only the first call of a sequence sends GH; while m_bExecuteOnce is set, each call
            // goes straight to DAPI_GH_Ex to fetch the next file.
            if (!m_bExecuteOnce)
            {
                //Header
                m_WriteBuffer.Add((byte)0x05);
                //TERMINAL NUMBER H
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                //TERMINAL NUMBER L
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                //FF Commands
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                //GH
                m_WriteBuffer.Add(Convert.ToByte('G'));
                m_WriteBuffer.Add(Convert.ToByte('H'));
                //2 - CF Card/USB
                int media = 1;
                // The media value is fixed at 1 and sent as two hex digits, "01".
                string temp = string.Format("{0:X2}", media);
                m_WriteBuffer.Add(Convert.ToByte(temp[0]));
                m_WriteBuffer.Add(Convert.ToByte(temp[1]));
                //Data
                int iTempValue = a_byDataType;
                // The data type goes out as two hex digits, so 10 is written as "0A".
                string sFormat = string.Format("{0:X2}", iTempValue);
                m_WriteBuffer.Add(Convert.ToByte(sFormat[0]));
                m_WriteBuffer.Add(Convert.ToByte(sFormat[1]));
                //Filename

                string csFileName = "*.*";
                // The three characters of "*.*" are sent as the file name pattern.
                m_WriteBuffer.Add(Convert.ToByte(csFileName[0]));
                m_WriteBuffer.Add(Convert.ToByte(csFileName[1]));
                m_WriteBuffer.Add(Convert.ToByte(csFileName[2]));

                //send data
                //calculate checksum
                byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
                string sCheckSum = string.Format("{0:X2}", checksum);
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
                //End of frame
                m_WriteBuffer.Add((byte)0x0D);

                if (m_eProtocolType == eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer,true);
                }

                // The flag is raised before the send, so a later call skips the request even when
                // this transaction fails; only DAPI_GH_Ex or DAPI_GP_Ex reaching the end marker
                // clears it.
                m_bExecuteOnce = true;

                // The request frame itself has no reply to decode; the file header and data come
                // back through DAPI_GH_Ex.
                result = TransactDTETypeNoResponsePkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
            }


            // A failed request returns false without fetching anything.
            result = result ? DAPI_GH_Ex() : false;
            //Returning
            return result;
        }

        /// <summary>
        /// This function sends an GP Command to the device and decodes the response of this command from the device.
        /// </summary>
        /// 
        public virtual bool DAPI_GP(DownloadUploadFileInformationCDC webPageInformationCDC)
        {
            bool result = true;
            // Clears the buffer first, so bytes left over from an earlier frame are never sent
            // with this one.
            m_WriteBuffer.Clear();
            // As in DAPI_GH, the GP request is sent only while m_bExecuteOnce is false, and the
            // flag shared with GH is then raised before the send.
            if (!m_bExecuteOnce)
            {
                //Header
                m_WriteBuffer.Add((byte)0x05);
                //TERMINAL NUMBER H
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                //TERMINAL NUMBER L
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                //FF Commands
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                //GP
                for (int i = 0; i < "GP".Length; i++)
                {
                    m_WriteBuffer.Add(Convert.ToByte("GP"[i]));
                }
                //2 - Uploaded Web Page Storage
                string storage = string.Format("{0:X2}", webPageInformationCDC.Storage);
                // The storage value is written as two hex digits taken from
                // webPageInformationCDC.Storage.
                for (int i = 0; i < storage.Length; i++)
                {
                    m_WriteBuffer.Add(Convert.ToByte(storage[i]));
                }

                //04 - folder path length
                string pathLength = string.Format("{0:X4}", webPageInformationCDC.FolderPath.Length);
                // The path and name lengths are four hex digits each and count characters, so a
                // 20-character path gives "0014".
                for (int i = 0; i < pathLength.Length; i++)
                {
                    m_WriteBuffer.Add(Convert.ToByte(pathLength[i]));
                }

                //04 - File / Folder name length
                string filenameLength = string.Format("{0:X4}", webPageInformationCDC.FileOrFolderName.Length);
                // Both length strings are four characters long, so the loop bound taken from
                // pathLength covers every character of filenameLength.
                for (int i = 0; i < pathLength.Length; i++)
                {
                    m_WriteBuffer.Add(Convert.ToByte(filenameLength[i]));
                }

                //folder path
                for (int i = 0; i < webPageInformationCDC.FolderPath.Length; i++)
                {
                    // Path and name characters are sent as single bytes; a character above 0xFF
                    // makes Convert.ToByte throw OverflowException while the frame is built.
                    m_WriteBuffer.Add(Convert.ToByte(webPageInformationCDC.FolderPath[i]));
                }

                //File / Folder name
                for (int i = 0; i < webPageInformationCDC.FileOrFolderName.Length; i++)
                {
                    m_WriteBuffer.Add(Convert.ToByte(webPageInformationCDC.FileOrFolderName[i]));

                }
                //send data
                //calculate checksum
                byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
                string sCheckSum = string.Format("{0:X2}", checksum);
                for (int i = 0; i < sCheckSum.Length; i++)
                {
                    m_WriteBuffer.Add(Convert.ToByte(sCheckSum[i]));
                }

                //End of frame
                m_WriteBuffer.Add((byte)0x0D);

                if (m_eProtocolType == eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer,true);
                }

                // Raised before the send; DAPI_GP_Ex clears it when the device reports the end of
                // the list.
                m_bExecuteOnce = true;

                result = TransactDTETypeNoResponsePkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);

            }

            if (result)
            {
                // The name passed here becomes m_sCFFileName when the file header says data
                // follows.
                result = DAPI_GP_Ex(webPageInformationCDC.FileOrFolderName);
            }

            return result;
        }
            /// <summary>
            /// Fetches one file announced after a GP request: an acknowledgement frame asks for the
            /// header, which either marks the end of the list or gives the file size, and the data
            /// then arrives in blocks that are copied into a new m_pByteBuffer.
            /// </summary>
            public virtual bool DAPI_GP_Ex(string uploadFileName)
        {
            bool result = false;
            string sReceiveBlockSize = string.Empty;
            int index = 0;
            // One block unless the size turns out larger than the block size.
            int blockRemainingData = 1;
            int receivingSizeOfNextData = 0;

            int fileSizeLength = 2;
            int fileLengthStringLength = 8;

            uint dwIndex = 0;
            uint dwOldCurrentReadBlock = 0;
            uint unTransferBlockSize = m_uiBlockTransferSize;
            string sPercent = string.Empty;
            string StrProgress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIVING_50");

            m_WriteBuffer.Clear();
            // This frame starts with 0x06 (ASCII ACK) instead of 0x05 and carries no command
            // letters or checksum, only the terminal digits, "FF" and 0x0D.
            m_WriteBuffer.Add((byte)0x06);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));//TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));//TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte('F'));//FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add((byte)0x0D); //End
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // The header reply has a variable length, which is read back through
            // m_ReadBuffer.Count below.
            result = TransactDTETypeVariableSTXPkt(m_iRetryCount, m_ulMonTimeTxtion2, false, m_ulWaitTime);
            if (result)
            {
                var count = m_ReadBuffer.Count;
                //File Size Length
                string sReceivedBytesLengthData = string.Empty;
                // The first two characters are a hex value; 255, written "FF", marks the end of
                // the list.
                for (; fileSizeLength > 0; fileSizeLength--)
                {
                    sReceivedBytesLengthData += Convert.ToChar(m_ReadBuffer[index++]).ToString();
                }
                receivingSizeOfNextData = int.Parse(sReceivedBytesLengthData, NumberStyles.HexNumber);
                //Size of the file

                sReceiveBlockSize = string.Empty;
                // The last eight characters of the header are the file size in hex, so "00000A00"
                // gives 2560.
                index = count - 8;
                for (; fileLengthStringLength > 0; fileLengthStringLength--)
                {
                    sReceiveBlockSize += Convert.ToChar(m_ReadBuffer[index++]).ToString();
                }
                if (receivingSizeOfNextData == 255)
                {
                    // End of list: flags the last file, clears m_bExecuteOnce so the next DAPI_GP
                    // sends a fresh request, and under D4NK decrements the pending-packet count.
                    m_pDeviceCDC.m_bLastFileToProcess = true;
                    m_bExecuteOnce = false;
                    if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                    {
                        pProtocolLayers.DecrementPendingPktsCount();
                    }
                }
                else
                {
                    //	SAVE THE FILESIZE
                    m_pDeviceCDC.m_dwSizeOfByteBuffer = int.Parse(sReceiveBlockSize, NumberStyles.HexNumber);
                    m_pDeviceCDC.m_sCFFileName = uploadFileName;
                    // A size with the top bit set parses as negative and fails the transfer before
                    // any buffer is allocated.
                    if (m_pDeviceCDC.m_dwSizeOfByteBuffer < 0)
                    {
                        result = false;
                    }
                }
            }
            // Data is read only when no end marker has been seen; this method never sets
            // m_bLastFileToProcess back to false, so a true value left from earlier also skips the
            // read.
            if (result && !m_pDeviceCDC.m_bLastFileToProcess)
            {
                // Block planning: 2500 bytes with a 1024 block size gives three blocks, two of
                // 1024 and a final one of 2500 − 2 × 1024 = 452, while an exact multiple such as
                // 2048 gives two full blocks.
                if (m_pDeviceCDC.m_dwSizeOfByteBuffer > m_uiBlockTransferSize)
                {
                    blockRemainingData = m_pDeviceCDC.m_dwSizeOfByteBuffer / (int)m_uiBlockTransferSize;
                    dwOldCurrentReadBlock = m_uiBlockTransferSize;
                    if ((m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize) != 0)
                    {
                        blockRemainingData++;
                        unTransferBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer - (m_uiBlockTransferSize * (uint)(blockRemainingData - 1));
                    }
                }
                else
                {
                    // Files of at most one block, including empty ones, are read as a single block
                    // of the whole size.
                    dwOldCurrentReadBlock = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer;
                }

                // A new array of the announced size replaces m_pByteBuffer before any block
                // arrives.
                m_pDeviceCDC.m_pByteBuffer = new byte[m_pDeviceCDC.m_dwSizeOfByteBuffer];
                if (m_pDeviceCDC.m_pByteBuffer == null)
                {
                    result = false;
                }
                if (result)
                {
                    for (int i = 0; i < blockRemainingData; i++)
                    {
                        // Each block is requested with a bare 0x06 byte.
                        m_WriteBuffer.Add((byte)0x06);
                        if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                        {
                            pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                        }

                        // Asks for a reply of dwOldCurrentReadBlock data bytes; a failed
                        // transaction or a shorter reply ends the loop with false.
                        result = TransactDCETypeSTXPkt(m_iRetryCount, dwOldCurrentReadBlock, m_ulMonTimeTxtion2, m_ulWaitTime);
                        if (!result)
                        {
                            break;
                        }
                        if (m_ReadBuffer.Count < dwOldCurrentReadBlock)
                        {
                            result = false;
                            break;
                        }
                        // Bytes are copied in arrival order, so dwIndex reaches the file size
                        // after the last block.
                        for (int k = 0; k < dwOldCurrentReadBlock; k++)
                        {
                            m_pDeviceCDC.m_pByteBuffer[dwIndex] = m_ReadBuffer[k];
                            dwIndex++;
                        }

                        // After the second-to-last block the expected size switches to the
                        // remainder, so only the final block is short.
                        if (i == (blockRemainingData - 2))
                        {
                            dwOldCurrentReadBlock = unTransferBlockSize;
                        }

                        sPercent = string.Format(StrProgress, i + 1, blockRemainingData);
                        // Progress is reported as blocks received out of the block count, after
                        // each block that arrived in full.
                        m_pSession.ShowFileProgess(i + 1, sPercent, true, blockRemainingData);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This function sends an GM Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_GM(DownloadUploadFileInformationCDC fileInformationCDC)
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //GM command

            for (int i = 0; i < "GM".Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte("GM"[i]));
            }

            //2 - Uploaded file Storage
            string storage = string.Format("{0:X2}", fileInformationCDC.Storage);
            // Storage, the path length and the path follow GM; no file name is sent with this
            // command.
            for (int i = 0; i < storage.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(storage[i]));
            }

            //04 - folder path length
            string pathLength = string.Format("{0:X4}", fileInformationCDC.FolderPath.Length);
            for (int i = 0; i < pathLength.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(pathLength[i]));
            }

            //folder path
            for (int i = 0; i < fileInformationCDC.FolderPath.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(fileInformationCDC.FolderPath[i]));
            }

            //send data
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            for (int i = 0; i < sCheckSum.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[i]));
            }

            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            // The command is confirmed by an acknowledgement only.
            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an GK Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_GK(string sourceFolderPath)
        {
            bool result = true;
            // The file count starts at reply index 5; indexes 0 to 4 are not decoded.
            int start = 5;

            int fileCountLength = 4;
            int fileListIDLength = 8;
            string sTemp = string.Empty;
            string storageHex = string.Empty;

            // Clears the buffer before the GK frame is built.
            m_WriteBuffer.Clear();

            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //GK command

            for (int i = 0; i < "GK".Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte("GK"[i]));
            }

            //2 - Storage type
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable())
            {
                // Storage is 3 unless the current OI type reports SD memory card or USB1 as
                // enabled, in which case it is 2.
                storageHex = string.Format("{0:X2}", 3);
            }
            else
            {
                storageHex = string.Format("{0:X2}", 2);
            }

            for (int i = 0; i < storageHex.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(storageHex[i]));
            }

            //04 - source folder length
            string pathLength = string.Format("{0:X4}", sourceFolderPath.Length);
            // The source folder length is four hex digits counting characters.
            for (int i = 0; i < pathLength.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(pathLength[i]));
            }

            //source folder path
            for (int i = 0; i < sourceFolderPath.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sourceFolderPath[i]));
            }

            //send data
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            for (int i = 0; i < sCheckSum.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[i]));
            }

            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }
            
            // SendMessageAndReceiveACKOrNAK replaces the usual transaction helpers; on success the
            // reply is read straight from m_ReadBuffer.
            if (SendMessageAndReceiveACKOrNAK(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime))
            {
                //		FileCount
                for (; fileCountLength > 0; fileCountLength--)
                {
                    // Four hex characters at indexes 5 to 8 give FileCount, so "000C" gives 12.
                    sTemp += Convert.ToChar(m_ReadBuffer[start++]).ToString();
                }
                m_pDeviceCDC.FileCount = int.Parse(sTemp, NumberStyles.HexNumber);
                //		FileListID
                for (; fileListIDLength > 0; fileListIDLength--)
                {
                    // Characters 9 to 16 are appended to FileListID, so it holds only this ID only
                    // if it was empty before the call.
                    m_pDeviceCDC.FileListID += Convert.ToChar(m_ReadBuffer[start++]).ToString();
                }
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// This function sends an GL Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_GL(string sourceFolderPath, string fileListID)
        {
            bool result = false;

            // The reply fields begin at index 6.
            int start = 6;
            int fileNameLength = 8;
            int modifyDateLength = 14;
            int fileTypeLength = 4;
            string temp = string.Empty;
            string storageHex = string.Empty;

            // A fresh record for each call; its own Storage value, not anything from the caller,
            // selects the storage written below.
            DownloadUploadFileInformationCDC model = new DownloadUploadFileInformationCDC();
            m_WriteBuffer.Clear();

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //GL command

            for (int i = 0; i < "GL".Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte("GL"[i]));
            }

            //2 - Get file list Storage
            storageHex = string.Format("{0:X2}", model.Storage);
            // The storage is two hex digits.
            for (int i = 0; i < storageHex.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(storageHex[i]));
            }

            //08 - file list ID
            temp = string.Format("{0:X8}", fileListID);
            for (int i = 0; i < temp.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(temp[i]));
            }

            //send data
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            for (int i = 0; i < sCheckSum.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[i]));
            }

            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

           
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            if (SendMessageAndReceiveACKOrNAK(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime))
            {
                //file type
                model.Type = m_ReadBuffer[start++];

                //file's size
                temp = string.Empty;
                // Index 6 was the type byte, taken as a raw value; characters 7 to 14 are eight
                // hex digits of the file size, counted by the loop variable fileNameLength.
                for (; fileNameLength > 0; fileNameLength--)
                {
                    temp += Convert.ToChar(m_ReadBuffer[start++]);
                }
                // The size is parsed as hex, so "00000400" gives 1024.
                model.ByteSize = int.Parse(temp, NumberStyles.HexNumber);

                //file's modified date
                temp = string.Empty;
                // Characters 15 to 28 are the modified date, stored as text without conversion.
                for (; modifyDateLength > 0; modifyDateLength--)
                {
                    temp += Convert.ToChar(m_ReadBuffer[start++]);
                }
                model.ModifyDate = temp;

                //file's name
                temp = string.Empty;
                // Characters 29 to 32 give the name length in hex and the name follows from index
                // 33, so a length of "0008" reads characters 33 to 40.
                for (; fileTypeLength > 0; fileTypeLength--)
                {
                    temp += Convert.ToChar(m_ReadBuffer[start++]);
                }
                string FileOrFolderName = string.Empty;
                for (int i = start; i < start + int.Parse(temp, NumberStyles.HexNumber); i++)
                {
                    FileOrFolderName += Convert.ToChar(m_ReadBuffer[i]);
                }
                model.FileOrFolderName = FileOrFolderName;
                model.FolderPath = sourceFolderPath;
                // Each successful call appends one record to AllFilesAndFoldersList; the list is
                // not cleared here.
                m_pDeviceCDC.AllFilesAndFoldersList.Add(model);

                result = true;
            }

            return result;
        }

        /// <summary>
        /// This function sends an GO Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_GO(DownloadUploadFileInformationCDC downloadFileInformation)
        {
            bool result = false;
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //GO command

            for (int i = 0; i < "GO".Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte("GO"[i]));
            }
            //2 - Download file destination type
            string fileDestinationType = string.Format("{0:X2}", downloadFileInformation.Storage);
            // The destination storage goes out as two hex digits.
            for (int i = 0; i < fileDestinationType.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(fileDestinationType[i]));
            }
            //04 - folder path length
            string pathLength = string.Format("{0:X4}", downloadFileInformation.FolderPath.Length);
            for (int i = 0; i < pathLength.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(pathLength[i]));
            }
            //04 - File name length
            string filenameLength = string.Format("{0:X4}", downloadFileInformation.FileOrFolderName.Length);
            for (int i = 0; i < filenameLength.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(filenameLength[i]));
            }
            //folder path
            for (int i = 0; i < downloadFileInformation.FolderPath.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(downloadFileInformation.FolderPath[i]));
            }
            //download file name
            for (int i = 0; i < downloadFileInformation.FileOrFolderName.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(downloadFileInformation.FileOrFolderName[i]));
            }
            //Size of File
            string downloadFileSize = string.Format("{0:X8}", m_pDeviceCDC.m_dwSizeOfByteBuffer);
            // The announced size is m_dwSizeOfByteBuffer as eight hex digits; DAPI_GO_Ex then
            // sends exactly that many bytes from m_pByteBuffer.
            for (int i = 0; i < downloadFileSize.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(downloadFileSize[i]));
            }
            //send data
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            for (int i = 0; i < sCheckSum.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[i]));
            }

            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            // The data is sent only after the request is acknowledged.
            if (TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime))
            {
                result = DAPI_GO_Ex();

                if (result == true)
                {
                    // After the data of the last file, a closing GO frame is sent.
                    if (m_pDeviceCDC.m_bLastFileToProcess == true)
                    {
                        //Header
                        m_WriteBuffer.Clear();
                        // The closing frame starts from the buffer cleared just above.
                        m_WriteBuffer.Add((byte)0x05);
                        //TERMINAL NUMBER H
                        m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                        //TERMINAL NUMBER L
                        m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                        //FF Commands
                        m_WriteBuffer.Add(Convert.ToByte('F'));
                        m_WriteBuffer.Add(Convert.ToByte('F'));

                        //GO command

                        for (int i = 0; i < "GO".Length; i++)
                        {
                            m_WriteBuffer.Add(Convert.ToByte("GO"[i]));
                        }
                        //2 - "FF"
                        for (int i = 0; i < "{0:X2}".Length; i++)
                        {
                            // Each loop bound is the length of a format literal, six characters,
                            // so the closing payload is 18 'F' characters followed by six '0'
                            // characters.
                            m_WriteBuffer.Add(Convert.ToByte('F'));
                        }
                        //2 - "FF"
                        for (int i = 0; i < "{0:X2}".Length; i++)
                        {
                            m_WriteBuffer.Add(Convert.ToByte('F'));
                        }
                        //04 - "FF"
                        for (int i = 0; i < "{0:X4}".Length; i++)
                        {
                            m_WriteBuffer.Add(Convert.ToByte('F'));
                        }
                        //04 - "FF"
                        for (int i = 0; i < "{0:X8}".Length; i++)
                        {
                            m_WriteBuffer.Add(Convert.ToByte('0'));
                        }
                        //checksum
                        //send data
                        //calculate checksum
                        checksum = CalculateDTECheckSum(m_WriteBuffer, true);
                        sCheckSum = string.Format("{0:X2}", checksum);
                        for (int i = 0; i < sCheckSum.Length; i++)
                        {
                            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[i]));
                        }

                        //End of frame
                        m_WriteBuffer.Add((byte)0x0D);

                        if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                        {
                            pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                        }

                        // The result of the whole download is the acknowledgement of the closing
                        // frame.
                        result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
                    }
                }
                else
                {
                    result = false;
                }

            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Sends m_pByteBuffer in blocks after an acknowledged GO, each framed as 0x02 (STX), the
        /// data, 0x03 (ETX) and one raw checksum byte instead of two hex characters, stopping at
        /// the first block that is not acknowledged.
        /// </summary>
        public virtual bool DAPI_GO_Ex()
        {
            bool result = false;
            uint dwIndex = 0;
            uint dwOldCurrentReadBlock = 0;
            int blockRemainingData = 1;
            uint unTransferBlockSize = m_uiBlockTransferSize;
            string sPercent = string.Empty;
            string StrProgress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_50");

            // A 1024-byte file is a single block because it is not larger than the block size;
            // 1025 bytes gives two blocks, of 1024 and 1.
            if (m_pDeviceCDC.m_dwSizeOfByteBuffer > m_uiBlockTransferSize)
            {
                dwOldCurrentReadBlock = m_uiBlockTransferSize;
                blockRemainingData = (int)m_pDeviceCDC.m_dwSizeOfByteBuffer / (int)m_uiBlockTransferSize;
                if ((m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize) != 0)
                {
                    blockRemainingData++;
                    unTransferBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer - (m_uiBlockTransferSize * (uint)(blockRemainingData - 1));
                }
            }
            else
            {
                dwOldCurrentReadBlock = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer;
            }

            for (int i = 0; i < blockRemainingData; i++)
            {
                m_WriteBuffer.Add((byte)0x02);//STX

                for (uint k = 0; k < dwOldCurrentReadBlock; k++)
                {
                    // m_pByteBuffer must hold at least m_dwSizeOfByteBuffer bytes, or this
                    // indexing throws IndexOutOfRangeException.
                    m_WriteBuffer.Add(m_pDeviceCDC.m_pByteBuffer[dwIndex]);
                    dwIndex++;
                }
                m_WriteBuffer.Add((byte)0x03);//ETX
                                              //Calculate Checksum  and add to buffer pointer
                byte pbyCheckSum = 0;
                // The checksum covers STX, the data and ETX, and is appended as a single byte.
                pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
                m_WriteBuffer.Add(pbyCheckSum);

                if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                }
                // Each block uses the second monitor time and no wait.
                result = TransactDTETypeACKNEIPkt(m_iRetryCount, m_ulMonTimeTxtion2, 0);

                sPercent = string.Format(StrProgress, i + 1, blockRemainingData);
                m_pSession.ShowFileProgess(i + 1, sPercent, true, blockRemainingData);
                // After the second-to-last block the size switches to the remainder for the last
                // one.
                if (i == blockRemainingData - 2)
                {
                    dwOldCurrentReadBlock = unTransferBlockSize;
                }

                if (result == false)
                    break;
            }

            // The final progress report shows all blocks as done regardless of the outcome.
            sPercent = string.Format(StrProgress, blockRemainingData, blockRemainingData);
            m_pSession.ShowFileProgess(blockRemainingData, sPercent, true, blockRemainingData);

            return result;
        }


        /// <summary>
        /// Deletes a file or folder on the device: storage, the path and name lengths, the path and
        /// the name, confirmed by an acknowledgement.
        /// </summary>
        public virtual bool DAPI_GB(DownloadUploadFileInformationCDC fileInformationCDC)
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //GB command

            for (int i = 0; i < "GB".Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte("GB"[i]));
            }
            //2 - delete file path type
            string fileDestinationType = string.Format("{0:X2}", fileInformationCDC.Storage);
            for (int i = 0; i < fileDestinationType.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(fileDestinationType[i]));
            }
            //04 - folder path length
            string pathLength = string.Format("{0:X4}", fileInformationCDC.FolderPath.Length);
            for (int i = 0; i < pathLength.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(pathLength[i]));
            }
            //04 - File name length
            string filenameLength = string.Format("{0:X4}", fileInformationCDC.FileOrFolderName.Length);
            for (int i = 0; i < filenameLength.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(filenameLength[i]));
            }
            //folder path
            for (int i = 0; i < fileInformationCDC.FolderPath.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(fileInformationCDC.FolderPath[i]));
            }
            //delete file name
            for (int i = 0; i < fileInformationCDC.FileOrFolderName.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(fileInformationCDC.FileOrFolderName[i]));
            }

            //send data
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            for (int i = 0; i < sCheckSum.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[i]));
            }

            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Fetches the next file after a GH request: asks for a header with an 0x06 frame, checks
        /// it for the end-of-list marker, records the file name for most status codes, then reads
        /// the announced size in blocks into a new m_pByteBuffer.
        /// </summary>
        private bool DAPI_GH_Ex()
        {
            bool result = false;
            uint dwIndex = 0;
            string sPercent;
            string StrProgress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIVING_50");

            int blockRemainingData = 1;
            uint dwOldCurrentReadBlock = 0;

            uint dwBytesMoveTemp1 = 0;
            uint dwBytesMoveTemp2 = 0;

            string temp1 = string.Empty;
            string temp2 = string.Empty;

            uint unTransferBlockSize = m_uiBlockTransferSize;

            // Same bare acknowledgement frame as in DAPI_GP_Ex: 0x06, the terminal digits, "FF"
            // and 0x0D, with no checksum.
            m_WriteBuffer.Add((byte)0x06);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));//TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));//TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte('F'));//FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            m_WriteBuffer.Add((byte)0x0D); //End
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            result = TransactDTETypeVariableSTXPkt(m_iRetryCount, m_ulMonTimeTxtion2, false, m_ulWaitTime);
            if (result)
            {
                var count = m_ReadBuffer.Count;
                // Characters 0 and 1 are a hex value that is 255 at the end of the list.
                temp1 += Convert.ToChar(m_ReadBuffer[0]).ToString();
                temp1 += Convert.ToChar(m_ReadBuffer[1]).ToString();
                temp1 += "\0";
                uint m_shReceivingSizeOfNextData = uint.Parse(temp1, NumberStyles.HexNumber);

                // Characters 2 and 3 are the status code in hex.
                temp2 += Convert.ToChar(m_ReadBuffer[2]).ToString();
                temp2 += Convert.ToChar(m_ReadBuffer[3]).ToString();
                temp2 += "\0";
                uint m_shSendOrReceiveFileStatusCode = uint.Parse(temp2, NumberStyles.HexNumber);

                string fileName = string.Empty;

                // The file name lies between index 4 and the last eight characters, which hold the
                // size; a 20-character reply has its name at 4 to 11 and its size at 12 to 19.
                dwBytesMoveTemp1 = (uint)(count - 8);
                dwBytesMoveTemp2 = (uint)(count - 1);
                for (uint i = 4; i < dwBytesMoveTemp1; i++)
                {
                    fileName += Convert.ToChar(m_ReadBuffer[(int)i]).ToString();
                }

                // The end marker needs all three: both values equal to 255 and the name "FFFF" in
                // any letter case.
                if (m_shReceivingSizeOfNextData == 255 && m_shSendOrReceiveFileStatusCode == 255 && String.Compare(fileName, "FFFF", true) == 0)
                {
                    m_pDeviceCDC.m_bLastFileToProcess = true;
                    m_bExecuteOnce = false;
                    if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                    {
                        pProtocolLayers.DecrementPendingPktsCount();
                    }
                }
                else
                {
                    // Status codes 1 to 4, 6, 8, 9, 0x0B, 0x0C and 0x80 store the file name; 5, 7,
                    // 0x0A and any other code leave m_sCFFileName as it was.
                    switch (m_shSendOrReceiveFileStatusCode)
                    {
                        case 0x0005:
                        case 0x0007:
                        case 0x000A:
                            break;
                        case 0x0001:
                        case 0x0002:
                        case 0x0003:
                        case 0x0004:
                        case 0x0006:
                        case 0x000B:
                        case 0x000C:
                            m_pDeviceCDC.m_sCFFileName = fileName;
                            break;
                        case 0x0008:
                            m_pDeviceCDC.m_sCFFileName = fileName;
                            break;
                        case 0x0009:
                            //	SAVE THE FILESIZE
                            m_pDeviceCDC.m_sCFFileName = fileName;
                            break;
                        case 0x0080:
                            m_pDeviceCDC.m_sCFFileName = fileName;
                            break;
                        default:
                            break;
                    }
                }
            }
            if (result && m_pDeviceCDC.m_bLastFileToProcess == false)
            {
                string buffer = string.Empty;
                // Runs from count − 8 to count − 1, eight characters of hex size.
                for (int i = (int)dwBytesMoveTemp1; i <= dwBytesMoveTemp2; i++)
                {
                    buffer += Convert.ToChar(m_ReadBuffer[i]).ToString();
                }

                m_pDeviceCDC.m_dwSizeOfByteBuffer = int.Parse(buffer, NumberStyles.HexNumber);
                // A negative parse, from a size with the top bit set, resets the size to 0 and
                // fails; the plan below is still computed, but no block is read because result is
                // false.
                if (m_pDeviceCDC.m_dwSizeOfByteBuffer < 0)
                {
                    m_pDeviceCDC.m_dwSizeOfByteBuffer = 0;
                    result = false;
                }

                if (m_pDeviceCDC.m_dwSizeOfByteBuffer > m_uiBlockTransferSize)
                {
                    blockRemainingData = m_pDeviceCDC.m_dwSizeOfByteBuffer / (int)m_uiBlockTransferSize;
                    dwOldCurrentReadBlock = m_uiBlockTransferSize;
                    if ((m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize) != 0)
                    {
                        blockRemainingData++;
                        unTransferBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer - (m_uiBlockTransferSize * (uint)(blockRemainingData - 1));
                    }
                }
                else
                {
                    dwOldCurrentReadBlock = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer;
                }

                m_pDeviceCDC.m_pByteBuffer = new byte[m_pDeviceCDC.m_dwSizeOfByteBuffer];
                if (m_pDeviceCDC.m_pByteBuffer == null)
                {
                    result = false;
                }
                if (result)
                {
                    // One bare 0x06 per block requests the next block of data.
                    for (int i = 0; i < blockRemainingData; i++)
                    {
                        m_WriteBuffer.Add((byte)0x06);
                        if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                        {
                            pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                        }

                        // A block reply must carry at least the expected number of bytes; a
                        // shorter one fails and ends the loop.
                        result = TransactDCETypeSTXPkt(m_iRetryCount, dwOldCurrentReadBlock, m_ulMonTimeTxtion2, m_ulWaitTime);
                        if (result && m_ReadBuffer.Count < dwOldCurrentReadBlock)
                        {
                            result = false;
                        }
                        if (result)
                        {
                            for (int k = 0; k < dwOldCurrentReadBlock; k++)
                            {
                                m_pDeviceCDC.m_pByteBuffer[dwIndex] = m_ReadBuffer[k];
                                dwIndex++;
                            }
                            // After the second-to-last block the expected size becomes the
                            // remainder.
                            if (i == blockRemainingData - 2)
                            {
                                dwOldCurrentReadBlock = unTransferBlockSize;
                            }
                        }
                        if (result == false)
                            break;
                        string sReading = string.Format(StrProgress, i + 1, blockRemainingData);
                        // Progress is reported only for blocks that succeeded, since a failure
                        // leaves the loop first.
                        m_pSession.ShowFileProgess(i + 1, sReading, true, blockRemainingData);
                    }
                }
            }

            return result;
        }
        #endregion

        #region Data Provider Data Transfer FC

        // These commands are taken from the DataProviderProtocol
        // We need to move these commands into DataProviderProtocol

        /// <summary>
        /// This function sends an GA Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_GA(byte a_byDataType)
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //GA
            m_WriteBuffer.Add(Convert.ToByte('G'));
            m_WriteBuffer.Add(Convert.ToByte('A'));

            //2 - CF Card/USB1
            int media = 1;
            // Media "01", the data type in two hex digits and "*.*" mirror the GH request, but GA
            // is confirmed by an acknowledgement only.
            string a = string.Format("{0:X2}", media);
            m_WriteBuffer.Add(Convert.ToByte(a[0]));
            m_WriteBuffer.Add(Convert.ToByte(a[1]));
            int iTempValue = a_byDataType;
            string sFormat = string.Format("{0:X2}", iTempValue);
            m_WriteBuffer.Add(Convert.ToByte(sFormat[0]));
            m_WriteBuffer.Add(Convert.ToByte(sFormat[1]));

            string csFileName = "*.*";
            m_WriteBuffer.Add(Convert.ToByte(csFileName[0]));
            m_WriteBuffer.Add(Convert.ToByte(csFileName[1]));
            m_WriteBuffer.Add(Convert.ToByte(csFileName[2]));

            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// Announces a file to the device: media "01", the folder, the name and the size; then
        /// DAPI_GG_Ex sends the data and, for the last file, a closing GG frame follows.
        /// </summary>
        public virtual bool DAPI_GG(string a_sFileName, byte a_byFolder)
        {
            bool result = false;
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //GG
            m_WriteBuffer.Add(Convert.ToByte('G'));
            m_WriteBuffer.Add(Convert.ToByte('G'));
            //2 - CF Card/USB1
            int media = 1;
            string str = string.Format("{0:X2}", media);
            m_WriteBuffer.Add(Convert.ToByte(str[0]));
            m_WriteBuffer.Add(Convert.ToByte(str[1]));

            //Folder
            int iTempValue = (byte)a_byFolder;
            // The folder value goes out as two hex digits.
            str = string.Format("{0:X2}", iTempValue);
            m_WriteBuffer.Add(Convert.ToByte(str[0]));
            m_WriteBuffer.Add(Convert.ToByte(str[1]));

            // The name carries no length prefix; the eight size digits follow its characters
            // directly.
            int iSize = a_sFileName.Length;

            for (int i = 0; i < iSize; i++)
            {
                char cTemp = a_sFileName[i];
                m_WriteBuffer.Add(Convert.ToByte(cTemp));
            }

            // When m_bCompressedFile is set the compressed size is announced; otherwise
            // m_dwSizeOfByteBuffer is.
            if (m_pDeviceCDC.m_bCompressedFile == true)
            {
                str = string.Format("{0:X8}", m_pDeviceCDC.m_dwSizeofCompressedFile);
            }
            else
            {
                str = string.Format("{0:X8}", m_pDeviceCDC.m_dwSizeOfByteBuffer);
            }
            m_WriteBuffer.Add(Convert.ToByte(str[0]));
            m_WriteBuffer.Add(Convert.ToByte(str[1]));
            m_WriteBuffer.Add(Convert.ToByte(str[2]));
            m_WriteBuffer.Add(Convert.ToByte(str[3]));
            m_WriteBuffer.Add(Convert.ToByte(str[4]));
            m_WriteBuffer.Add(Convert.ToByte(str[5]));
            m_WriteBuffer.Add(Convert.ToByte(str[6]));
            m_WriteBuffer.Add(Convert.ToByte(str[7]));
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
            if (result == true)
            {
                // DAPI_GG_Ex splits the data by m_dwSizeOfByteBuffer and the block size.
                result = DAPI_GG_Ex();
            }
            else
            {
                result = false;
            }
            // The closing GG frame is sent only when the data went through and the last file is
            // flagged; after GG it carries eight 'F' and eight '0' characters.
            if (result && m_pDeviceCDC.m_bLastFileToProcess)
            {

                //Header
                m_WriteBuffer.Add((byte)0x05);
                //TERMINAL NUMBER H
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                //TERMINAL NUMBER L
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                //FF Commands
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                //GG
                m_WriteBuffer.Add(Convert.ToByte('G'));
                m_WriteBuffer.Add(Convert.ToByte('G'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                //checksum

                //send data
                //calculate checksum
                checksum = CalculateDTECheckSum(m_WriteBuffer, true);
                sCheckSum = string.Format("{0:X2}", checksum);
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));

                //End of frame
                m_WriteBuffer.Add((byte)0x0D);

                if (m_eProtocolType == eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer,true);
                }
                result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
            }

            return result;
        }

        /// <summary>
        /// Sends m_pByteBuffer in STX/ETX blocks sized from m_dwSizeOfByteBuffer and
        /// m_uiBlockTransferSize, with one raw checksum byte per block, stopping at the first block
        /// that is not acknowledged.
        /// </summary>
        public virtual bool DAPI_GG_Ex()
        {
            bool result = false;
            uint dwIndex = 0;
            uint dwOldCurrentReadBlock = 0;
            string ScCurProgress;
            string StrProgress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_50");
            uint unTransferBlockSize = m_uiBlockTransferSize;
            uint dwBlockSize = 1;


            if (m_pDeviceCDC.m_dwSizeOfByteBuffer > m_uiBlockTransferSize)
            {
                // For example 3000 bytes gives 3000 / 1024 = 2 full blocks plus one more of 3000 −
                // 2048 = 952.
                dwBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer / m_uiBlockTransferSize;
                dwOldCurrentReadBlock = m_uiBlockTransferSize;
                if ((m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize) != 0)
                {
                    dwBlockSize++;
                    unTransferBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer - (m_uiBlockTransferSize * (dwBlockSize - 1));
                }
            }
            else
            {
                dwOldCurrentReadBlock = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer;
            }
            for (int j = 0; j < dwBlockSize; j++)
            {
                m_WriteBuffer.Add((byte)0x02);

                for (uint k = 0; k < dwOldCurrentReadBlock; k++)
                {
                    m_WriteBuffer.Add(m_pDeviceCDC.m_pByteBuffer[dwIndex]);
                    dwIndex++;
                }
                m_WriteBuffer.Add((byte)0x03);
                //Calculate Checksum  and add to buffer pointer
                byte pbyCheckSum = 0;
                pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
                m_WriteBuffer.Add(pbyCheckSum);
                
                if (m_eProtocolType == eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer,true);
                }

                result = TransactDTETypeACKNEIPkt(m_iRetryCount, m_ulMonTimeTxtion2, 0);
                ScCurProgress = string.Format(StrProgress, j + 1, dwBlockSize);
                m_pSession.ShowFileProgess(j + 1, ScCurProgress, true, (int)dwBlockSize);
                // After the second-to-last block the block size becomes the remainder.
                if (j == dwBlockSize - 2)
                {
                    dwOldCurrentReadBlock = unTransferBlockSize;
                }

                if (result == false)
                    break;
            }

            ScCurProgress = string.Format(StrProgress, dwBlockSize, dwBlockSize);
            m_pSession.ShowFileProgess((int)dwBlockSize, ScCurProgress, true, (int)dwBlockSize);

            return result;

        }

        /// <summary>
        /// This function sends an GE Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_GE()
        {
            bool result = false;
            // Starts a fresh buffer for the GE request.
            m_WriteBuffer = new List<byte>();

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //GE
            m_WriteBuffer.Add(Convert.ToByte('G'));
            m_WriteBuffer.Add(Convert.ToByte('E'));
            //2 - CF Card/USB1
            m_WriteBuffer.Add(Convert.ToByte('0'));
            // The media value is fixed at "01".
            m_WriteBuffer.Add(Convert.ToByte('1'));


            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            // Expects 60 characters, of which 0 to 27 are decoded; characters 2 and 3 are skipped.
            result = TransactDTETypeSTXPkt(m_iRetryCount, 60, m_ulMonTimeTxtion1, true, m_ulWaitTime);
            // AckCFCard records whether the GE transaction succeeded, before the reply is checked.
            m_pDeviceCDC.m_TargetCFInfoCDC.AckCFCard = result;

            if ((result) && (m_ReadBuffer.Count > 0))
            {
                string sData = string.Empty;
                sData += Convert.ToChar(m_ReadBuffer[0]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[1]).ToString();
                // The status is two hex digits, so "0A" gives 10.
                m_pDeviceCDC.m_TargetCFInfoCDC.Status = (short)int.Parse(sData, NumberStyles.HexNumber);
                sData = string.Empty;
                sData += Convert.ToChar(m_ReadBuffer[4]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[5]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[6]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[7]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[8]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[9]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[10]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[11]).ToString();
                // Capacity, free space and used space are eight hex digits each at 4, 12 and 20;
                // uint.Parse keeps each value within 0 to 0xFFFFFFFF before it is widened to
                // ulong, so "00100000" gives 1048576.
                m_pDeviceCDC.m_TargetCFInfoCDC.MediaCapacity = (ulong)uint.Parse(sData, NumberStyles.HexNumber);
                sData = string.Empty;
                sData += Convert.ToChar(m_ReadBuffer[12]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[13]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[14]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[15]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[16]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[17]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[18]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[19]).ToString();
                m_pDeviceCDC.m_TargetCFInfoCDC.FreeSpace = (ulong)uint.Parse(sData, NumberStyles.HexNumber);
                sData = string.Empty;
                sData += Convert.ToChar(m_ReadBuffer[20]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[21]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[22]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[23]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[24]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[25]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[26]).ToString();
                sData += Convert.ToChar(m_ReadBuffer[27]).ToString();
                m_pDeviceCDC.m_TargetCFInfoCDC.UsedSpace = (ulong)uint.Parse(sData, NumberStyles.HexNumber);

            }
            return result;
        }

        /// <summary>
        /// This function sends an FG Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_FG()
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //FG
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('G'));
            // Shared index for the two eight-character loops below.
            int i = 0;
            //Update the program start address in terminal 
            string sOffset = string.Format("{0:X8}", m_pDeviceCDC.m_dwLoaderAddress);
            // The loader address and then the system program size go out as eight hex digits each,
            // 16 payload characters in all.
            for (i = 0; i < 8; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sOffset[i]));
            }
            //Update the system program size to terminal 
            sOffset = string.Format("{0:X8}", m_pDeviceCDC.m_dwSystemProgramSize);
            for (i = 0; i < 8; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sOffset[i]));
            }

            //send data
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }
           
            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an FD Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_FD()
        {
            // Sends m_pByteBuffer in numbered FD frames and then a closing FD frame, the closing
            // one only if every block was acknowledged.
            bool result = false;
            uint dwIndex = 0;
            int blockRemainingData = 1;
            uint unTransferBlockSize = m_uiBlockTransferSize;
            uint dwOldCurrentReadBlock = 0;
            string ScCurProgress;
            string StrProgress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_50");

            // Block planning uses the same division as the other senders: 2500 bytes with a 1024
            // block size gives three blocks.
            if (m_pDeviceCDC.m_dwSizeOfByteBuffer > m_uiBlockTransferSize)
            {
                blockRemainingData = m_pDeviceCDC.m_dwSizeOfByteBuffer / (int)m_uiBlockTransferSize;
                dwOldCurrentReadBlock = m_uiBlockTransferSize;
                if ((m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize) != 0)
                {
                    blockRemainingData++;
                    // The remainder is computed with the modulo operator, so 2500 % 1024 = 452.
                    unTransferBlockSize = (uint)(m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize);
                }
            }
            else
            {
                dwOldCurrentReadBlock = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer;
            }

            for (int i = 0; i < blockRemainingData; i++)
            {
                //Header
                m_WriteBuffer.Add((byte)0x05);
                //TERMINAL NUMBER H
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                //TERMINAL NUMBER L
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                //FF Commands
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));

                //FD
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('D'));
                //Update block number to terminal 
                string sOffset = string.Format("{0:X4}", (i + 1));
                // Block numbers start at 1 and go out as four hex digits, so the third block is
                // "0003".
                m_WriteBuffer.Add(Convert.ToByte(sOffset[0]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[1]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[2]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[3]));
                //Update the system program block size to terminal 
                sOffset = string.Format("{0:X4}", dwOldCurrentReadBlock);
                // The block size field is the current dwOldCurrentReadBlock as four hex digits.
                m_WriteBuffer.Add(Convert.ToByte(sOffset[0]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[1]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[2]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[3]));
                //DATA
                for (uint k = 0; k < dwOldCurrentReadBlock; k++)
                {
                    // Past the end of m_pByteBuffer the payload is filled with ASCII '0'.
                    if (dwIndex > m_pDeviceCDC.m_pByteBuffer.Length - 1) //Check if the Index value is greater than the buffer size
                    {
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                    }
                    else
                    {
                        m_WriteBuffer.Add(m_pDeviceCDC.m_pByteBuffer[dwIndex]);
                        dwIndex++;
                    }
                }
                //calculate checksum
                byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
                string sCheckSum = string.Format("{0:X2}", checksum);
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
                //End of frame
                m_WriteBuffer.Add((byte)0x0D);
                
                if (m_eProtocolType == eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer,true);
                }

                result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
                // This check is true only on the last pass, so every frame goes out with the size
                // set before the loop; when the data runs out, the '0' filling above completes the
                // last frame.
                if (i == blockRemainingData - 1)
                {
                    dwOldCurrentReadBlock = unTransferBlockSize;
                }

                ScCurProgress = string.Format(StrProgress, i + 1, blockRemainingData);
                m_pSession.ShowFileProgess(i + 1, ScCurProgress, true, blockRemainingData);
                if (result == false)
                    break;

            }
            ScCurProgress = string.Format(StrProgress, blockRemainingData, blockRemainingData);
            m_pSession.ShowFileProgess(blockRemainingData, ScCurProgress, true, blockRemainingData);

            // The closing FD frame, "FFFF" then "0000" after FD, is sent only when all blocks were
            // acknowledged.
            if (result)
            {

                //Header
                m_WriteBuffer.Add((byte)0x05);
                //TERMINAL NUMBER H
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                //TERMINAL NUMBER L
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                //FF Commands
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                //FD
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('D'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('0'));
                byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
                string sCheckSum = string.Format("{0:X2}", checksum);
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
                //End of frame
                m_WriteBuffer.Add((byte)0x0D);
                
                if (m_eProtocolType == eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer,true);
                }

                // An optional pause of m_ulInterCmdWait milliseconds separates the last block from
                // the closing frame.
                if (m_ulInterCmdWait > 0)
                {
                    Thread.Sleep((int)m_ulInterCmdWait);
                }

                // The closing frame waits with the second monitor time.
                result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion2, m_ulWaitTime);

            }

            return result;

        }

        /// <summary>
        /// This function sends an AG Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AG()
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //AG
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('G'));
            // AG has no payload, so the checksum covers only the header through the 'G'.
            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an BA Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_BA()
        {
            // Starts a fresh buffer.
            m_WriteBuffer = new List<byte>();
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //BA
            m_WriteBuffer.Add(Convert.ToByte('B'));
            m_WriteBuffer.Add(Convert.ToByte('A'));
            //Update data type
            string sOffset = string.Format("{0:X2}", m_pDeviceCDC.m_byDataType);
            // The data type goes out as two hex digits and the data number as four, so type 3 with
            // number 300 gives "03012C".
            m_WriteBuffer.Add(Convert.ToByte(sOffset[0]));
            m_WriteBuffer.Add(Convert.ToByte(sOffset[1]));
            //Update Data number
            sOffset = string.Format("{0:X4}", m_pDeviceCDC.m_uiDataNumber);
            m_WriteBuffer.Add(Convert.ToByte(sOffset[0]));
            m_WriteBuffer.Add(Convert.ToByte(sOffset[1]));
            m_WriteBuffer.Add(Convert.ToByte(sOffset[2]));
            m_WriteBuffer.Add(Convert.ToByte(sOffset[3]));

            byte pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", pbyCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an EF Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_EF()
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //EF
            m_WriteBuffer.Add(Convert.ToByte('E'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            // The first field pairs a memory type digit, '1' when m_bMemoryType is set and '0'
            // otherwise, with a baud code 1 to 5; unlisted rates use code 1, so 38400 with the
            // memory type set gives "13".
            if (m_pDeviceCDC.m_bMemoryType == true) //0 -> Reg, 1 --> Data
            {
                switch (((m_pDeviceCDC.m_dwBaudRate)))
                {
                    case 9600:
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        break;
                    case 19200:
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        m_WriteBuffer.Add(Convert.ToByte('2'));
                        break;
                    case 38400:
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        m_WriteBuffer.Add(Convert.ToByte('3'));
                        break;
                    case 57600:
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        m_WriteBuffer.Add(Convert.ToByte('4'));
                        break;
                    case 115200:
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        m_WriteBuffer.Add(Convert.ToByte('5'));
                        break;
                    default:
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        break;
                }
            }
            else
            {
                switch (((m_pDeviceCDC.m_dwBaudRate)))
                {
                    case 9600:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        break;
                    case 19200:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('2'));
                        break;
                    case 38400:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('3'));
                        break;
                    case 57600:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('4'));
                        break;
                    case 115200:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('5'));
                        break;
                    default:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        break;
                }
            }

            // The second field is "01" whenever m_bMemoryType is set; otherwise 7 data bits give
            // "00", 8 give "01" and any other value "00".
            if (m_pDeviceCDC.m_bMemoryType == true)
            {
                m_WriteBuffer.Add(Convert.ToByte('0'));
                m_WriteBuffer.Add(Convert.ToByte('1'));
            }
            else
            {
                switch (m_pDeviceCDC.m_byByteSize)
                {
                    case 7:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        break;
                    case 8:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('1'));
                        break;
                    default:
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        m_WriteBuffer.Add(Convert.ToByte('0'));
                        break;
                }
            }

            byte bValue;
            // Parity 0 and 1 map to themselves and every other value maps to 2.
            switch (m_pDeviceCDC.m_byParity)
            {
                case 0:
                    bValue = 0x00;
                    break;
                case 1:
                    bValue = 0x01;
                    break;
                case 2:
                    bValue = 0x02;
                    break;
                case 3:
                    bValue = 0x02;
                    break;
                case 4:
                    bValue = 0x02;
                    break;
                default:
                    bValue = 0x02;
                    break;
            }

            // Two stop bits set 0x10 on top of the parity code, while one or any other count adds
            // nothing, so parity 1 with two stop bits is 0x11, sent as "11".
            switch (m_pDeviceCDC.m_byStopBits)
            {
                case 1:
                    bValue |= 0x00;
                    break;
                case 2:
                    bValue |= 0x10;
                    break;
                default:
                    bValue |= 0x00;
                    break;
            }

            string sTemp = string.Format("{0:X2}", bValue);
            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

            //send data
            //calculate checksum
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an EG Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_EG()
        {
            bool result = false;

            // Any exception while building or sending is caught and the current result is
            // returned, which is false unless a later step had already set it.
            try
            {
                //Header
                m_WriteBuffer.Add((byte)0x05);
                //TERMINAL NUMBER H
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                //TERMINAL NUMBER L
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                //FF Commands
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                //EG
                m_WriteBuffer.Add(Convert.ToByte('E'));
                m_WriteBuffer.Add(Convert.ToByte('G'));
                //Update screen No and ID
                int iTemp = Convert.ToInt32(m_pDeviceCDC.m_sScreenNumber);
                // The screen number text is read as decimal and sent as four hex digits, so "100"
                // goes out as "0064"; text that is not a number throws and is caught below.
                string sOffset = string.Format("{0:X4}", iTemp);
                // The first two characters of m_sScreenID go out unconverted; a shorter ID throws
                // inside the try block.
                m_WriteBuffer.Add(Convert.ToByte(m_pDeviceCDC.m_sScreenID[0]));
                m_WriteBuffer.Add(Convert.ToByte(m_pDeviceCDC.m_sScreenID[1]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[0]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[1]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[2]));
                m_WriteBuffer.Add(Convert.ToByte(sOffset[3]));
                //Update data size
                string sSize = string.Empty;
                // The announced size is the compressed size when m_bCompressedFile is set.
                if (m_pDeviceCDC.m_bCompressedFile == true)
                {
                    sSize = string.Format("{0:X8}", m_pDeviceCDC.m_dwSizeofCompressedFile);
                }
                else
                {
                    sSize = string.Format("{0:X8}", m_pDeviceCDC.m_dwSizeOfByteBuffer);
                }
                m_WriteBuffer.Add(Convert.ToByte(sSize[0]));
                m_WriteBuffer.Add(Convert.ToByte(sSize[1]));
                m_WriteBuffer.Add(Convert.ToByte(sSize[2]));
                m_WriteBuffer.Add(Convert.ToByte(sSize[3]));
                m_WriteBuffer.Add(Convert.ToByte(sSize[4]));
                m_WriteBuffer.Add(Convert.ToByte(sSize[5]));
                m_WriteBuffer.Add(Convert.ToByte(sSize[6]));
                m_WriteBuffer.Add(Convert.ToByte(sSize[7]));
                //calculate checksum
                byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
                string sCheckSum = string.Format("{0:X2}", checksum);
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
                //End of frame
                m_WriteBuffer.Add((byte)0x0D);
                
                if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                }

                result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
                if (result == true)
                {
                    result = DAPI_EG_Ex();
                }
                else
                {
                    result = false;
                }
                // The closing EG frame, six 'F' and eight '0' after EG, follows only a successful
                // transfer of the last file, and it waits with the second monitor time.
                if (result == true && m_pDeviceCDC.m_bLastFileToProcess == true)
                {

                    //Header
                    m_WriteBuffer.Add((byte)0x05);
                    //TERMINAL NUMBER H
                    m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                    //TERMINAL NUMBER L
                    m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                    //FF Commands
                    m_WriteBuffer.Add(Convert.ToByte('F'));
                    m_WriteBuffer.Add(Convert.ToByte('F'));
                    //EG
                    m_WriteBuffer.Add(Convert.ToByte('E'));
                    m_WriteBuffer.Add(Convert.ToByte('G'));
                    m_WriteBuffer.Add(Convert.ToByte('F'));
                    m_WriteBuffer.Add(Convert.ToByte('F'));
                    m_WriteBuffer.Add(Convert.ToByte('F'));
                    m_WriteBuffer.Add(Convert.ToByte('F'));
                    m_WriteBuffer.Add(Convert.ToByte('F'));
                    m_WriteBuffer.Add(Convert.ToByte('F'));
                    m_WriteBuffer.Add(Convert.ToByte('0'));
                    m_WriteBuffer.Add(Convert.ToByte('0'));
                    m_WriteBuffer.Add(Convert.ToByte('0'));
                    m_WriteBuffer.Add(Convert.ToByte('0'));
                    m_WriteBuffer.Add(Convert.ToByte('0'));
                    m_WriteBuffer.Add(Convert.ToByte('0'));
                    m_WriteBuffer.Add(Convert.ToByte('0'));
                    m_WriteBuffer.Add(Convert.ToByte('0'));
                    //checksum

                    //send data
                    //calculate checksum
                    checksum = CalculateDTECheckSum(m_WriteBuffer, true);
                    sCheckSum = string.Format("{0:X2}", checksum);
                    m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
                    m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
                    //End of frame
                    m_WriteBuffer.Add((byte)0x0D);

                    
                    if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                    {
                        pProtocolLayers.EncodePacket(m_WriteBuffer,true);
                    }

                    result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion2, m_ulWaitTime);
                }

            }
            catch (Exception)
            {

            }



            return result;
        }

        /// <summary>
        /// Sends m_pByteBuffer in STX/ETX blocks like DAPI_GG_Ex, but fills with ASCII '0' once the
        /// buffer runs out and catches any exception, returning the result reached so far.
        /// </summary>
        public virtual bool DAPI_EG_Ex()
        {
            bool result = false;

            try
            {
                uint dwIndex = 0;
                uint dwOldCurrentReadBlock = 0;
                string sPercent;
                string StrProgress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_50");
                uint unTransferBlockSize = m_uiBlockTransferSize;
                uint dwBlockSize = 1;


                if (m_pDeviceCDC.m_dwSizeOfByteBuffer > m_uiBlockTransferSize)
                {
                    dwBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer / m_uiBlockTransferSize;
                    dwOldCurrentReadBlock = m_uiBlockTransferSize;
                    if ((m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize) != 0)
                    {
                        dwBlockSize++;
                        unTransferBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer - (m_uiBlockTransferSize * (dwBlockSize - 1));
                    }
                }
                else
                {
                    dwOldCurrentReadBlock = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer;
                }

                for (int j = 0; j < dwBlockSize; j++)
                {
                    m_WriteBuffer.Add((byte)0x02);
                    for (uint k = 0; k < dwOldCurrentReadBlock; k++)
                    {
                        // Once the buffer is used up, the rest of the block is filled with '0'
                        // characters.
                        if (dwIndex > m_pDeviceCDC.m_pByteBuffer.Length - 1) //Check if the Index value is greater than the buffer size
                        {
                            m_WriteBuffer.Add(Convert.ToByte('0'));
                        }
                        else
                        {
                            m_WriteBuffer.Add(m_pDeviceCDC.m_pByteBuffer[dwIndex]);
                            dwIndex++;
                        }
                    }
                    m_WriteBuffer.Add((byte)0x03);
                    //Calculate Checksum  and add to buffer pointer
                    byte pbyCheckSum = 0;
                    pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
                    m_WriteBuffer.Add(pbyCheckSum);
                    
                    if (m_eProtocolType == eProtocolType.D4NK)
                    {
                        pProtocolLayers.EncodePacket(m_WriteBuffer,true);
                    }

                    result = TransactDTETypeACKNEIPkt(m_iRetryCount, m_ulMonTimeTxtion2, 0);
                    sPercent = string.Format(StrProgress, j + 1, dwBlockSize);
                    m_pSession.ShowFileProgess(j + 1, sPercent, true, (int)dwBlockSize);
                    if (j == dwBlockSize - 2)
                    {
                        dwOldCurrentReadBlock = unTransferBlockSize;
                    }

                    if (result == false)
                        break;
                }

                sPercent = string.Format(StrProgress, dwBlockSize, dwBlockSize);
                m_pSession.ShowFileProgess((int)dwBlockSize, sPercent, true, (int)dwBlockSize);
            }
            catch (Exception)
            {

            }
            return result;


        }

        /// <summary>
        /// This function sends an EH Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_EH(bool bExecuteOnceFlag)
        {
            bool result = true;

            // The request is sent unless a multi-file upload is already running and the caller
            // passes true; passing false always sends it.
            if (!bExecuteOnce || bExecuteOnceFlag == false)
            {
                //Header
                m_WriteBuffer.Add((byte)0x05);
                //TERMINAL NUMBER H
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
                //TERMINAL NUMBER L
                m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
                //FF Commands
                m_WriteBuffer.Add(Convert.ToByte('F'));
                m_WriteBuffer.Add(Convert.ToByte('F'));
                //EH
                m_WriteBuffer.Add(Convert.ToByte('E'));
                m_WriteBuffer.Add(Convert.ToByte('H'));
                // Both the screen ID and the screen number strings are read as hex, so ID "12" is
                // 18 and number "FFFB" is 65531; text that is not hex throws FormatException.
                uint Screenid1 = uint.Parse(m_pDeviceCDC.m_sScreenID.ToString(), NumberStyles.HexNumber);
                uint screen1 = uint.Parse(m_pDeviceCDC.m_sScreenNumber.ToString(), NumberStyles.HexNumber);
                string Att1 = string.Format("{0:X2}", Screenid1);
                string Att2 = string.Format("{0:X4}", screen1);
                //for project and system psw file upload
                if ((Screenid1 == 0xFF) && (screen1 >= 0xFFFB) && (screen1 <= 0xFFFF))
                {
                    // ID 0xFF or ID 18 with a number from 0xFFFB to 0xFFFF marks a multi-file
                    // upload; nothing in this method clears bExecuteOnce afterwards.
                    bExecuteOnce = true;
                }

                //user psw upload
                if ((Screenid1 == 18) && (screen1 >= 0xFFFB) && (screen1 <= 0xFFFF))
                {
                    bExecuteOnce = true;
                }

                // The ID goes out as two hex digits and the number as four.
                m_WriteBuffer.Add(Convert.ToByte(Att1[0]));
                m_WriteBuffer.Add(Convert.ToByte(Att1[1]));
                m_WriteBuffer.Add(Convert.ToByte(Att2[0]));
                m_WriteBuffer.Add(Convert.ToByte(Att2[1]));
                m_WriteBuffer.Add(Convert.ToByte(Att2[2]));
                m_WriteBuffer.Add(Convert.ToByte(Att2[3]));

                //Send data
                //Calculate checksum
                byte bCheckSum = 0;
                bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
                string sCheckSum = string.Format("{0:X2}", bCheckSum); //padding '0' to string if its length is 1
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
                m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));

                //End of frame
                m_WriteBuffer.Add((byte)0x0D);
                
                if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                {
                    pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                }

                // No reply data is decoded for the request; DAPI_EH_Ex fetches the file.
                result = TransactDTETypeNoResponsePkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);

            }

            // The current bExecuteOnce value tells DAPI_EH_Ex whether this is part of a multi-file
            // upload.
            result = result ? DAPI_EH_Ex(bExecuteOnce) : false;
            return result;
        }

        /// <summary>
        /// Fetches one uploaded screen file: a 14-character header gives the screen ID, a
        /// four-digit code and the size, the end marker flags the last file, the data arrives in
        /// blocks, and under D4NK the pending-packet count is decremented.
        /// </summary>
        public virtual bool DAPI_EH_Ex(bool bMultipleFileUploading)
        {
            bool result = false;
            string sPercent;
            string StrProgress = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIVING_50");
            uint dwIndex = 0;
            int blockRemainingData = 1;
            uint dwOldCurrentReadBlock = 0;
            uint unTransferBlockSize = m_uiBlockTransferSize;
            //Header
            m_WriteBuffer.Add((byte)0x06);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));

            m_WriteBuffer.Add((byte)0x0D); //End
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // Expects 14 header characters: the ID at 0 and 1, the code at 2 to 5 and the size at
            // 6 to 13.
            result = TransactDTETypeSTXPkt(m_iRetryCount, 14, m_ulMonTimeTxtion2, false, m_ulWaitTime);
            if (result)
            {
                string temp = string.Empty;
                temp += Convert.ToChar(m_ReadBuffer[2]).ToString();
                temp += Convert.ToChar(m_ReadBuffer[3]).ToString();
                temp += Convert.ToChar(m_ReadBuffer[4]).ToString();
                temp += Convert.ToChar(m_ReadBuffer[5]).ToString();
                temp += "\0";
                // The four hex digits are stored as a decimal string of at least four digits, so
                // "0064" becomes "0100" and "FFFF" becomes "65535".
                uint m_shSendOrReceiveFileStatusCode = uint.Parse(temp, NumberStyles.HexNumber);
                temp = m_shSendOrReceiveFileStatusCode.ToString("0000");
                m_pDeviceCDC.m_sScreenNumber = temp;
                m_pDeviceCDC.m_sScreenID = Convert.ToChar(m_ReadBuffer[0]).ToString();
                m_pDeviceCDC.m_sScreenID += Convert.ToChar(m_ReadBuffer[1]).ToString();
                // Code 65535 together with ID "FF" in any case marks the last file.
                if ((m_shSendOrReceiveFileStatusCode == 65535) && (String.Compare(m_pDeviceCDC.m_sScreenID, "FF", true) == 0))
                {
                    m_pDeviceCDC.m_bLastFileToProcess = true;
                }

            }

            if (result && m_pDeviceCDC.m_bLastFileToProcess == false)
            {
                string buffer = "";
                for (int i = 6; i <= 13; i++)
                {
                    buffer += Convert.ToChar(m_ReadBuffer[i]).ToString();
                }

                // The size comes from characters 6 to 13 in hex; a negative parse resets it to 0
                // and fails.
                m_pDeviceCDC.m_dwSizeOfByteBuffer = int.Parse(buffer, NumberStyles.HexNumber);
                if (m_pDeviceCDC.m_dwSizeOfByteBuffer < 0)
                {
                    m_pDeviceCDC.m_dwSizeOfByteBuffer = 0;
                    result = false;
                }
                if (m_pDeviceCDC.m_dwSizeOfByteBuffer > m_uiBlockTransferSize)
                {
                    blockRemainingData = m_pDeviceCDC.m_dwSizeOfByteBuffer / (int)m_uiBlockTransferSize;
                    dwOldCurrentReadBlock = m_uiBlockTransferSize;
                    if ((m_pDeviceCDC.m_dwSizeOfByteBuffer % m_uiBlockTransferSize) != 0)
                    {
                        blockRemainingData++;
                        unTransferBlockSize = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer - (m_uiBlockTransferSize * (uint)(blockRemainingData - 1));
                    }
                }
                else
                {
                    dwOldCurrentReadBlock = (uint)m_pDeviceCDC.m_dwSizeOfByteBuffer;
                }


                m_pDeviceCDC.m_pByteBuffer = new byte[m_pDeviceCDC.m_dwSizeOfByteBuffer];
                if (m_pDeviceCDC.m_pByteBuffer == null)
                {
                    result = false;
                }
                if (result == true)
                {
                    for (int i = 0; i < blockRemainingData; i++)
                    {
                        m_WriteBuffer.Add((byte)0x06);
                        if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
                        {
                            pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                        }

                        result = TransactDCETypeSTXPkt(m_iRetryCount, dwOldCurrentReadBlock, m_ulMonTimeTxtion2, m_ulWaitTime);
                        if (result == true && m_ReadBuffer.Count < dwOldCurrentReadBlock)
                        {
                            result = false;
                        }
                        if (result == true)
                        {
                            for (int k = 0; k < dwOldCurrentReadBlock; k++)
                            {
                                m_pDeviceCDC.m_pByteBuffer[dwIndex] = m_ReadBuffer[k];
                                dwIndex++;
                            }

                            if (i == blockRemainingData - 2)
                            {
                                dwOldCurrentReadBlock = unTransferBlockSize;
                            }

                        }
                        if (result == false)
                            break;
                        sPercent = string.Format(StrProgress, i + 1, blockRemainingData);
                        m_pSession.ShowFileProgess(i + 1, sPercent, true, blockRemainingData);

                    }
                }
            }

            // Under D4NK, a single-file upload decrements after each success, while a multi-file
            // upload decrements only once the last file is reached.
            if (result && m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                if (bMultipleFileUploading == true && m_pDeviceCDC.m_bLastFileToProcess == true)
                {
                    pProtocolLayers.DecrementPendingPktsCount();
                }

                if (bMultipleFileUploading == false)
                {
                    pProtocolLayers.DecrementPendingPktsCount();
                }
            }
            return result;
        }

        /// <summary>
        /// This function sends an AH Command to the device and decodes the response of this command from the device.
        /// </summary>
        /// <returns></returns>
        public virtual bool DAPI_AH()
        {
            // Clears the buffer before building.
            m_WriteBuffer.Clear();

            //NAK
            m_WriteBuffer.Add((byte)0x04);
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //AH
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('H'));

            //calculate checksum
            List<byte> pStrBuffer = new List<byte>();
            // The checksum is computed on a copy of the frame without the leading 0x04, so it
            // covers the same bytes as in frames that have no prefix.
            pStrBuffer.Add((byte)0x05); //Header
            pStrBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));//TERMINAL NUMBER H
            pStrBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));//TERMINAL NUMBER L
            pStrBuffer.Add(Convert.ToByte('F'));//FF Commands
            pStrBuffer.Add(Convert.ToByte('F'));
            pStrBuffer.Add(Convert.ToByte('A'));
            pStrBuffer.Add(Convert.ToByte('H'));

            byte checksum = CalculateDTECheckSum(pStrBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));

            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // The result is the acknowledgement; the copy used for the checksum is discarded
            // afterwards.
            bool result = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
            pStrBuffer.Clear();
            return result;
        }


        /// <summary>
        /// This function sends an AA Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AA()
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //AA //send AA Offline Request to Terminal
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('A'));

            //send data
            //calculate checksum
            string sMode = string.Format("{0:X2}", m_pDeviceCDC.m_byMode);
            // m_byMode goes out as two hex digits, so 12 is written as "0C"; it is added before
            // the checksum, which therefore covers it.
            m_WriteBuffer.Add(Convert.ToByte(sMode[0]));
            m_WriteBuffer.Add(Convert.ToByte(sMode[1]));
            byte checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));

            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an CG Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_CG(uint registrationNo, Dictionary<MonitorDeviceStruct, MonitorValue> deviceValueList)
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //CG
            m_WriteBuffer.Add(Convert.ToByte('C'));
            m_WriteBuffer.Add(Convert.ToByte('G'));

            //Registration item
            string sTemp = string.Format("{0:X2}", registrationNo);
            // The registration number is two hex digits.
            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

            //Registration item
            int nItemNumber = deviceValueList.Count;
            // Only the first two characters of the item count are sent, so counts up to 255 fit;
            // 256 formats as "100" and goes out as "10".
            sTemp = string.Format("{0:X2}", nItemNumber);
            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

            // Each item adds 14 characters: port, device ID and bit as two hex digits each, then
            // the address as eight. Items go out in the dictionary's key order, and DAPI_CH reads
            // values back in the key order of the dictionary it is given.
            foreach (MonitorDeviceStruct item in deviceValueList.Keys)
            {
                sTemp = string.Format("{0:X2}", item.PortNo);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

                sTemp = string.Format("{0:X2}", item.DeviceID);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

                sTemp = string.Format("{0:X2}", item.Bit);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

                sTemp = string.Format("{0:X8}", item.Address);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[2]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[3]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[4]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[5]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[6]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[7]));
            }

            //send data
            //calculate checksum
            byte checksum = 0;
            checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }
            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        /// This function sends an CH Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_CH(uint registrationNo, Dictionary<MonitorDeviceStruct, MonitorValue> deviceValueList)
        {
            bool bResult = false;
            bool bInvalidData = false;
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //CH
            m_WriteBuffer.Add(Convert.ToByte('C'));
            m_WriteBuffer.Add(Convert.ToByte('H'));
            //Registration item
            string sTemp = string.Format("{0:X2}", registrationNo);
            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

            //send data
            //calculate checksum
            byte checksum = 0;
            checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);

            // The item count only sizes the expected reply.
            int nItemNumber = deviceValueList.Count;

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // Expects 4 characters per item plus 2, so three items give 14.
            bResult = TransactDTETypeSTXPkt(m_iRetryCount, (uint)(nItemNumber * 4 + 2), m_ulMonTimeTxtion1, true, m_ulWaitTime);

            // Values start at reply index 2; item n reads characters 2 + 4n to 5 + 4n.
            int iIndex = 2;

            if (bResult && m_ReadBuffer.Count > 0)
            {
                foreach (WindOINV3.CDC.MonitorDeviceStruct monitor1 in deviceValueList.Keys.ToList())
                {
                    bInvalidData = false;
                    int pdValue = 0;
                    for (int i = 0; i < 4; i++)// OI will receive 2 bytes for each item 
                    {
                        // A '?' in any of the four characters marks the item invalid and leaves
                        // its DeviceValue unchanged.
                        if (m_ReadBuffer[i + iIndex] == '?') //If ?, means invalid data
                        {
                            bInvalidData = true;
                            break;
                        }
                        pdValue *= 16;
                        // Four hex digits build the value, so "00FF" gives 255; letters are
                        // decoded as uppercase.
                        pdValue += (m_ReadBuffer[i + iIndex] <= '9' ? (m_ReadBuffer[i + iIndex] - 48) : (m_ReadBuffer[i + iIndex] - 55));
                    }

                    if (bInvalidData == true)
                    {
                        deviceValueList[monitor1].IsInvalid = true;
                    }
                    else
                    {
                        deviceValueList[monitor1].DeviceValue = pdValue;
                        deviceValueList[monitor1].IsInvalid = false;
                    }
                    iIndex += 4;

                }
            }

            return bResult;
        }

        /// <summary>
        /// Writes values to the listed devices: the item count, then for each item its port, device
        /// ID, bit, address and a four-digit value, all in one frame confirmed by an
        /// acknowledgement.
        /// </summary>
        public virtual bool DAPI_CI(Dictionary<MonitorDeviceStruct, MonitorValue> deviceValueList)
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //CI
            m_WriteBuffer.Add(Convert.ToByte('C'));
            m_WriteBuffer.Add(Convert.ToByte('I'));

            //Registration item
            int nItemNumber = deviceValueList.Count;
            string sTemp = string.Format("{0:X2}", nItemNumber);
            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

            foreach (MonitorDeviceStruct item in deviceValueList.Keys)
            {
                sTemp = string.Format("{0:X2}", item.PortNo);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

                sTemp = string.Format("{0:X2}", item.DeviceID);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

                sTemp = string.Format("{0:X2}", item.Bit);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));

                sTemp = string.Format("{0:X8}", item.Address);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[2]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[3]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[4]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[5]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[6]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[7]));

                // Values longer than four hex digits are cut to their first four characters, so −1
                // formats as "FFFFFFFF" and goes out as "FFFF", and 0x12345 goes out as "1234".
                sTemp = string.Format("{0:X4}", deviceValueList[item].DeviceValue);
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[2]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[3]));
            }

            //send data
            //calculate checksum
            byte checksum = 0;
            checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }


            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);

        }


        /// <summary>
        /// This function sends an DM Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_DM(MonitorScreenCDC monitorScreenCDC)
        {
            bool bResult = false;
            string sData = string.Empty;

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //DM
            m_WriteBuffer.Add(Convert.ToByte('D'));
            m_WriteBuffer.Add(Convert.ToByte('M'));

            //send data
            //calculate checksum
            byte checksum = 0;
            checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            // Asks for DMCommandReplyLength (24) characters; shorter replies are rejected below.
            bResult = TransactDTETypeSTXPkt(m_iRetryCount, DMCommandReplyLength, m_ulMonTimeTxtion1, true, m_ulWaitTime);

            if (bResult)
            {
                if (m_ReadBuffer.Count >= DMCommandReplyLength)
                {
                    sData += Convert.ToChar(m_ReadBuffer[0]).ToString();
                    sData += Convert.ToChar(m_ReadBuffer[1]).ToString();
                    sData += Convert.ToChar(m_ReadBuffer[2]).ToString();
                    sData += Convert.ToChar(m_ReadBuffer[3]).ToString();
                    // Characters 0 to 3 are the base screen number in hex.
                    monitorScreenCDC.ScreenNumber = uint.Parse(sData, NumberStyles.HexNumber);


                    // Overlays 1 to 5 read characters 4j to 4j + 3, so overlay 5 sits at 20 to 23;
                    // they are appended to OverLayScreenNumberList without clearing it first.
                    for(int jOverlay = 1; jOverlay <= 5 ;jOverlay++)
                    {
                        sData = string.Empty;
                        sData += Convert.ToChar(m_ReadBuffer[jOverlay * 4]).ToString();
                        sData += Convert.ToChar(m_ReadBuffer[jOverlay * 4 + 1]).ToString();
                        sData += Convert.ToChar(m_ReadBuffer[jOverlay * 4 + 2]).ToString();
                        sData += Convert.ToChar(m_ReadBuffer[jOverlay * 4 + 3]).ToString();
                        monitorScreenCDC.OverLayScreenNumberList.Add(uint.Parse(sData, NumberStyles.HexNumber));
                     }
                   
                }
                else
                {
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// This function sends an DQ Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_DQ(MonitorScreenCDC monitorScreenCDC)
        {
            bool bResult = false;
            string sData = string.Empty;

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //DQ
            m_WriteBuffer.Add(Convert.ToByte('D'));
            m_WriteBuffer.Add(Convert.ToByte('Q'));

            //send data
            //calculate checksum
            byte checksum = 0;
            checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            bResult = TransactDTETypeSTXPkt(m_iRetryCount, DQCommandReplyLength, m_ulMonTimeTxtion1, true, m_ulWaitTime);

            if (bResult)
            {
                if (m_ReadBuffer.Count >= DQCommandReplyLength)
                {
                    // Three popup numbers at 0 to 3, 4 to 7 and 8 to 11 are appended to
                    // PopupScreenNumberList without clearing it.
                    for (int jOverlay = 0; jOverlay < 3; jOverlay++)
                    {
                        sData = string.Empty;
                        sData += Convert.ToChar(m_ReadBuffer[jOverlay * 4]).ToString();
                        sData += Convert.ToChar(m_ReadBuffer[jOverlay * 4 + 1]).ToString();
                        sData += Convert.ToChar(m_ReadBuffer[jOverlay * 4 + 2]).ToString();
                        sData += Convert.ToChar(m_ReadBuffer[jOverlay * 4 + 3]).ToString();
                        monitorScreenCDC.PopupScreenNumberList.Add(uint.Parse(sData, NumberStyles.HexNumber));
                    }

                }
                else
                {
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// This function sends an AE Command to the device and decodes the response of this command from the device.
        /// </summary>
        public virtual bool DAPI_AE()
        {
            bool bResult = false;
            string sData = string.Empty;
            uint dwTemp;
            string sTemp = string.Empty;
            uint dwTemp1 = 0;

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //AE
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('E'));

            byte checksum = 0;
            checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            bResult = TransactDTETypeSTXPkt(m_iRetryCount, AECommandReplyLength, m_ulMonTimeTxtion1, true, m_ulWaitTime);

            if (bResult)
            {
                if (m_ReadBuffer.Count >= AECommandReplyLength)
                {
                    sData += Convert.ToChar(m_ReadBuffer[0]).ToString();
                    sData += Convert.ToChar(m_ReadBuffer[1]).ToString();
                    // The flag byte comes from the first two hex digits: bit 0 is communication
                    // error, bit 1 write command busy, bit 2 register device busy; "05" sets the
                    // error and register-busy flags.
                    dwTemp = uint.Parse(sData, NumberStyles.HexNumber);
                    if ((dwTemp & 0x0001) == 0x0001)
                    {
                        m_pDeviceCDC.IsCommunicationErrorOccurred = true;
                        // The station number in characters 2 and 3 is read only when the error bit
                        // is set; otherwise m_byAccessStationNo keeps its earlier value.
                        sTemp += Convert.ToChar(m_ReadBuffer[2]).ToString();
                        sTemp += Convert.ToChar(m_ReadBuffer[3]).ToString();
                        dwTemp1 = uint.Parse(sTemp, NumberStyles.HexNumber);
                        m_pDeviceCDC.m_byAccessStationNo = (byte)dwTemp1;
                    }
                    else
                    {
                        m_pDeviceCDC.IsCommunicationErrorOccurred = false;

                    }

                    // The 32 raw bytes at 4 to 35 are copied unconverted, replacing the previous
                    // list.
                    m_pDeviceCDC.communicationErrorInfoBytes.Clear();
                    for (int i = 0; i < 32; i++)
                    {
                        m_pDeviceCDC.communicationErrorInfoBytes.Add(m_ReadBuffer[i + 4]);
                    }

                    if ((dwTemp & 0x0002) == 0x0002)
                    {
                        m_pDeviceCDC.IsWriteCommandBusy = true;
                    }
                    else
                    {
                        m_pDeviceCDC.IsWriteCommandBusy = false;

                    }
                    if ((dwTemp & 0x0004) == 0x0004)
                    {
                        m_pDeviceCDC.IsRegisterDeviceBusy = true;
                    }
                    else
                    {
                        m_pDeviceCDC.IsRegisterDeviceBusy = false;

                    }
                }
                else
                {
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Server Connect Command to the device.
        /// </summary>
        /// <param name="connectionInfo">[IN] - One entry per connection, 1 to connect.</param>
        public virtual bool DAPI_DR(List<byte> connectionInfo)
        {
            List<byte> connectBits = new List<byte>();

            // Both buffers are flushed first, so nothing left from an earlier exchange is sent or
            // read.
            FlushWriteBuffer();
            FlushReadBuffer();

            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //DR
            m_WriteBuffer.Add(Convert.ToByte('D'));
            m_WriteBuffer.Add(Convert.ToByte('R'));

            // 32 zero bytes hold the 256 connection bits.
            for (int i = 0; i < 32; i++)
                connectBits.Add(0);

            // Entry i maps to bit i % 8 of byte i / 8, least significant first, and only a value
            // of exactly 1 sets it. connectionInfo needs at least 256 entries; entries beyond 255
            // are ignored.
            for (int i = 0; i < 256; i++)
            {
                int j = i % 8;
                int k = i / 8;
                byte _byTemp = connectBits[k];
                if (connectionInfo[i] == 1)
                {
                    // For example, entries 0 and 9 set give byte 0 = 0x01 and byte 1 = 0x02.
                    _byTemp = (byte)(_byTemp | (byte)(1 << j));
                }
                else
                {
                    _byTemp = (byte)(_byTemp & (byte)~(1 << j));
                }
                connectBits[k] = _byTemp;
            }
            // The 32 bytes go out as 64 hex characters, two per byte.
            for (int i = 0; i < 32; i++)
            {
                uint value = connectBits[i];
                string sTemp = string.Format("{0:X2}", value); //padding '0' to string if its length is 1
                m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
                m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));
            }

            //calculate checksum
            byte checksum = 0;
            checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }

        /// <summary>
        ///	Activate Overlay/ Popup screen
        /// </summary>
        public virtual bool DAPI_DL(int activeScreenNo)
        {
            //Header
            m_WriteBuffer.Add((byte)0x05);
            //TERMINAL NUMBER H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));
            //TERMINAL NUMBER L
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));
            //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            //DL
            m_WriteBuffer.Add(Convert.ToByte('D'));
            m_WriteBuffer.Add(Convert.ToByte('L'));
            //YY
            string sYY = string.Format("{0:X4}", activeScreenNo);
            // The screen number is four hex digits; a number above 0xFFFF formats longer, and only
            // its first four characters are sent.
            m_WriteBuffer.Add(Convert.ToByte(sYY[0]));
            m_WriteBuffer.Add(Convert.ToByte(sYY[1]));
            m_WriteBuffer.Add(Convert.ToByte(sYY[2]));
            m_WriteBuffer.Add(Convert.ToByte(sYY[3]));

            //send data
            //calculate checksum
            byte checksum = 0;
            checksum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", checksum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            //End of frame
            m_WriteBuffer.Add((byte)0x0D);
            
            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer,true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, m_ulWaitTime);
        }
        #endregion Major Control Functions
        #region Session wrapper Functions

        /// <summary>
        /// Formats four version characters: the second as a hex digit for the major part, a dot,
        /// the third and fourth as they are, and the first, if it is not '0', appended as a
        /// two-digit decimal. "0123" gives "1.23" and "A205" gives "2.0510".
        /// </summary>
        private string GetVersionNo(List<byte> bytes)
        {
            string none = string.Empty;
            // Convert.ToInt32 with base 16 accepts letters in either case, so 'B' and 'b' both
            // give 11.
            none += Convert.ToInt32(Convert.ToChar(bytes[1]).ToString(), 16).ToString();
            none += ".";
            none += Convert.ToChar(bytes[2]).ToString();
            none += Convert.ToChar(bytes[3]).ToString();

            byte value = bytes[0];
            // 48 is '0'; any other first character is decoded as a hex digit, uppercase letters
            // via minus 55.
            if (value != 48)
            {
                value = (byte)((value <= '9') ? (value - 48) : (value - 55));
                none += string.Format("{0:D2}", value);
            }

            return none;
        }
        /// <summary>
        /// Returns the session's communication settings, or null with no session; callers that read
        /// a field from the result straight away need a session.
        /// </summary>
        private CommunicationCDC GetCommunicationCDC()
        {
            if (m_pSession != null)
                return m_pSession.GetCommunicationCDC();
            else
                return null;
        }

        /// <summary>
        /// Reinitializes session.
        /// </summary>
        /// <param name="a_pSession">[IN] session.</param>
        public void ReInitializeSession(Session a_pSession)
        {
            // Swaps the session only; unlike SetSession it leaves Instance and the protocol layer
            // settings untouched.
            m_pSession = a_pSession;
        }

        /// <summary>
        /// Sets the session.
        /// </summary>
        /// <param name="a_pSession">[IN] session.</param>
        public void SetSession(Session a_pSession)
        {
            m_pSession = a_pSession;
            // Instance follows the most recent SetSession call, whichever object made it.
            Instance = this;
            // Port and forwarding settings are pushed only when the protocol layer exists and the
            // session supplies communication settings.
            if (pProtocolLayers != null && m_pSession != null)
            {
                CommunicationCDC objCommunicationCDC = m_pSession.GetCommunicationCDC();
                if (objCommunicationCDC != null)
                {
                    // A USB port type switches the protocol layer to USB; other types leave its
                    // port as it was.
                    if ((objCommunicationCDC.m_byPortType == (byte)ePortType.kUSB))
                    {

                        pProtocolLayers.SetPort(ePortType.kUSB);

                    }
                    // With multi-drop disabled, forwarding is set to kHMI; otherwise it is left
                    // unchanged.
                    if ((((objCommunicationCDC.m_eMultiDrop)) == WindOINV3.CDC.e_MultiDrop.DISABLE))
                    {
                        pProtocolLayers.SetFwdNetNum(eFwdNetNum.kHMI);
                    }
                }
               
            }
        }

        /// <summary>
        /// Stores the protocol, passes it to the port manager, and when a session is attached
        /// applies its communication settings as the port manager's defaults.
        /// </summary>
        public void SetProtocol(WindOINV3.CDC.eProtocolType eProType)
        {
            m_eProtocolType = eProType;
            m_PortManager.SetProtoType(m_eProtocolType);

            if (m_pSession != null)
            {
                m_PortManager.SetDefaultSettings(m_pSession.GetCommunicationCDC());
            }
        }

        #endregion

        #region Monitor Base Functions

        /// <summary>
        /// This function sends an Expansion Module Information(FH) to the device and decodes the response of the command.
        /// </summary>
        /// <param name="expansionModuleInfoList">[OUT] - Gets the information about all the expansion modules attached.</param>
        public virtual bool DAPI_FH(ref List<ExpansionModuleDataCDC> expansionModuleInfoList)
        {
            bool isSuccess = false;
            // A new list is assigned before sending, so a failed or wrong-length reply returns an
            // empty list.
            expansionModuleInfoList = new List<ExpansionModuleDataCDC>();

            // FlushWriteBuffer clears earlier frame bytes first.
            FlushWriteBuffer();

            //Directing communication to PLC(05 FFFF0000) with terminal offset
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     // FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //To get the expansion module information
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('H'));
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D);

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // Expects 32 characters: four modules of eight characters each.
            isSuccess = TransactDTETypeSTXPkt(m_iRetryCount, 32, m_ulMonTimeTxtion1, true, m_ulWaitTime);

            // Only a reply of exactly 32 characters is decoded.
            if (isSuccess && m_ReadBuffer.Count == 32)
            {
                for (int count = 0; count < 4; count++)
                {
                    ExpansionModuleDataCDC expansionModuleInfo = new ExpansionModuleDataCDC();
                    // Get PLC Code
                    int iPLCCodePos = count * 8 + 2;
                    // Within module n's eight characters, 8n and 8n + 1 are the slot, 8n + 2 and
                    // 8n + 3 the PLC code, 8n + 4 and 8n + 5 the sub code, and 8n + 6 and 8n + 7
                    // the version, each pair combined by Helper.ConvertBytesToUInt.
                    expansionModuleInfo.PLCCode = (byte)Helper.ConvertBytesToUInt(m_ReadBuffer[iPLCCodePos], m_ReadBuffer[iPLCCodePos + 1]);
                    // The default value is 0 in byte array that means there is no more PLCs attached
                    if (expansionModuleInfo.PLCCode != 0)
                    {
                        // Get Slot No
                        int iSlotNoPos = count * 8;
                        // The slot and the remaining fields are decoded only for a non-zero code.
                        expansionModuleInfo.SlotNumber = (int)Helper.ConvertBytesToUInt(m_ReadBuffer[iSlotNoPos], m_ReadBuffer[iSlotNoPos + 1]);

                        // Get PLC Sub Code
                        int iPLCCodeSubPos = count * 8 + 4;
                        expansionModuleInfo.PLCSubCode = (byte)Helper.ConvertBytesToUInt(m_ReadBuffer[iPLCCodeSubPos], m_ReadBuffer[iPLCCodeSubPos + 1]);

                        // Get P-Version
                        int iPVersionPos = count * 8 + 6;
                        // The version number is turned into text by GetPLCCurrentVersion.
                        expansionModuleInfo.Version = GetPLCCurrentVersion(Helper.ConvertBytesToUInt(m_ReadBuffer[iPVersionPos], m_ReadBuffer[iPVersionPos + 1]));

                        expansionModuleInfo.SetExpansionModuleName();
                        // The type code comes from PLCCodeTable using the code and sub code.
                        expansionModuleInfo.PLCTypeCode = PLCCodeTable.GetPLCTypeCode((int)expansionModuleInfo.PLCCode, (int)expansionModuleInfo.PLCSubCode);
                        expansionModuleInfoList.Add(expansionModuleInfo);
                    }
                    else
                    {
                        // A zero code still adds an entry holding only PLCCode, so a decoded reply
                        // always yields four entries in reply order.
                        expansionModuleInfoList.Add(new ExpansionModuleDataCDC()
                        {
                            PLCCode = expansionModuleInfo.PLCCode
                        });
                    }
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// Turns a version number into text: 0 gives "0", a three-digit number such as 123 gives
        /// "1.23", and any other digit count, such as 45 or 1234, gives an empty string.
        /// </summary>
        private string GetPLCCurrentVersion(uint versionNumber)
        {
            string szReadBuffer = versionNumber.ToString();
            string pSzPlcVersion = string.Empty;
            if (versionNumber.ToString() == "0")
            {
                pSzPlcVersion = "0";
            }
            else if (szReadBuffer.Length == 3)
            {
                pSzPlcVersion = szReadBuffer.Substring(0, 1) + "." + szReadBuffer.Substring(1, 2);
            }

            return pSzPlcVersion;
        }

        /// <summary>
        /// This function sends an Download expansion module/CJ1 software(FI) to the device and decodes the response of the command.
        /// </summary>
        /// <param name="moduleCDC">description: Module CDC contains CJ1 Module data like plc code, plc sub code and slot number</param>
        /// <param name="moduleSoftwareInfo">description: Module software details like CJ1 path and CJ1 transfer status</param>
        /// <returns></returns>
        public virtual bool DAPI_FI(ExpansionModuleDataCDC moduleCDC, ExpansionModuleSoftwareDataCDC moduleSoftwareInfo)
        {
            bool isSuccess = false;

            // Directing communication to PLC(05 FFFF0000)
            FlushWriteBuffer();
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //communication command
            m_WriteBuffer.Add(Convert.ToByte('F'));
            m_WriteBuffer.Add(Convert.ToByte('I'));
            //Converting the Slot No to byte array
            m_WriteBuffer.AddRange(Helper.ConvertUIntTo2Bytes((uint)moduleCDC.SlotNumber));
            //Converting the PLC Code to byte array
            m_WriteBuffer.AddRange(Helper.ConvertUIntTo2Bytes((uint)moduleCDC.PLCCode));
            //Converting the PLC Code Sub to byte array
            m_WriteBuffer.AddRange(Helper.ConvertUIntTo2Bytes((uint)moduleCDC.PLCSubCode));
            //Convert the file length to byte array
            string fileName = moduleSoftwareInfo.PLCSoftwarePath;
            // A missing file announces a length of 0, and DAPI_FI_Extension then returns false
            // without sending data.
            long fileLength = 0;
            if (File.Exists(fileName))
            {
                FileInfo fi = new FileInfo(fileName);
                fileLength = fi.Length;
            }

            // The cast to uint keeps only the low 32 bits of the file length.
            m_WriteBuffer.AddRange(Helper.ConvertUnitTo8Bytes((uint)fileLength));

            //ADD CHECK SUM
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D);     /*End of frame*/

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // The request waits with 0 wait time, and the data transfer starts only after it is
            // acknowledged.
            isSuccess = TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, 0);
            if (isSuccess)
            {
                // The same path and announced length are handed on for the data transfer.
                isSuccess = DAPI_FI_Extension(fileName, (uint)fileLength);
            }

            return isSuccess;
        }

        /// <summary>
        /// Sends a module software file in fixed 1024-byte blocks, independent of
        /// m_uiBlockTransferSize, each framed as STX, data, ETX and one raw checksum byte, using
        /// the second monitor time for the last block.
        /// </summary>
        private bool DAPI_FI_Extension(string filePath, uint fileLength)
        {
            bool isSuccess = false;
            uint dwTempBufferSize = 1;
            uint dwOldCurrentReadBlock = 0;
            uint dwTransferBlockSize = 1024;
            string sTemp = string.Empty;
            uint dwBlockSize = dwTransferBlockSize;

            // Nothing is sent when the path is empty or the file is absent, and the method returns
            // false.
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                // 2500 bytes gives three blocks, 1024, 1024 and 2500 % 1024 = 452; 2048 gives two
                // full blocks; up to 1024 bytes is a single block of the file's length.
                if (fileLength > dwTransferBlockSize)
                {
                    dwTempBufferSize = fileLength / dwTransferBlockSize;
                    if (fileLength % dwTransferBlockSize != 0)
                    {
                        dwTempBufferSize++;
                        dwBlockSize = fileLength % dwTransferBlockSize;
                    }
                    dwOldCurrentReadBlock = dwTransferBlockSize;
                }
                else
                {
                    dwOldCurrentReadBlock = fileLength;
                }

                //Update the cPLC Software file bytes
                byte[] pImgBin = new byte[fileLength];

                // The whole file is read into memory at once into an array sized from the length
                // announced in the FI request.
                using (FileStream fileStream = File.OpenRead(filePath))
                {
                    fileStream.Read(pImgBin, 0, pImgBin.Length);
                }

                // Clears the buffer before the first block.
                FlushWriteBuffer();

                for (int dwIndex = 0; dwIndex < dwTempBufferSize; dwIndex++)
                {
                    m_WriteBuffer.Add(0x02); // STX
                    byte[] bytes = new byte[dwOldCurrentReadBlock];
                    // Each block copies from the start of pImgBin, and Skip then drops those
                    // bytes, so the array shrinks by one block per pass.
                    Array.Copy(pImgBin, bytes, dwOldCurrentReadBlock);
                    m_WriteBuffer.AddRange(bytes);

                    pImgBin = pImgBin.Skip((int)dwOldCurrentReadBlock).ToArray();

                    m_WriteBuffer.Add(0x03); // ETX

                    byte pbyCheckSum = 0;
                    pbyCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
                    // As in the other STX senders, the checksum is one raw byte, not hex text.
                    m_WriteBuffer.Add(pbyCheckSum);

                    if (m_eProtocolType == eProtocolType.D4NK)
                    {
                        pProtocolLayers.EncodePacket(m_WriteBuffer, true);
                    }

                    ulong monTimeInterval;

                    //the last block waits with the second monitor time
                    if (dwIndex != dwTempBufferSize - 1)
                    {
                        // Every block but the last uses the first monitor time.
                        monTimeInterval = m_ulMonTimeTxtion1;
                    }
                    else
                    {
                        monTimeInterval = m_ulMonTimeTxtion2;
                    }

                    isSuccess = TransactDTETypeACKEIPkt(m_iRetryCount, monTimeInterval, 0);

                    sTemp = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_50"), dwIndex + 1, dwTempBufferSize);
                    m_pSession.ShowFileProgess(dwIndex + 1, sTemp, true, (int)dwTempBufferSize);

                    // After the second-to-last block the size switches to the remainder.
                    if (dwIndex == dwTempBufferSize - 2)
                    {
                        dwOldCurrentReadBlock = dwBlockSize;
                    }

                    if (isSuccess == false)
                    {
                        break;
                    }
                }

                // The final progress report is shown only on success here, unlike the other block
                // senders.
                if (isSuccess)
                {
                    sTemp = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TRANSFERRING_50"), dwTempBufferSize, dwTempBufferSize);
                    m_pSession.ShowFileProgess((int)dwTempBufferSize, sTemp, true, (int)dwTempBufferSize);
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// This function sends linux registration table loading command (LA1024) to the device and decodes the response of the command.
        /// </summary>
        public virtual bool DAPI_LA()
        {
            bool isSuccess = false;
            FlushWriteBuffer();

            //Directing communication to PLC(05 FFFF0000) with terminal offset
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            m_WriteBuffer.Add(Convert.ToByte('L'));
            m_WriteBuffer.Add(Convert.ToByte('A'));
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D);

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // Asks for 1024 characters; the reply is decoded only when its length equals
            // STX_TYPE_LA_BYTECOUNT.
            isSuccess = TransactDTETypeSTXPkt(m_iRetryCount, 1024, m_ulMonTimeTxtion1, true, m_ulWaitTime);
            StringBuilder systemInfoStr = new StringBuilder();
            SystemInfoCDC systemInfoCDC = new SystemInfoCDC();
            if (isSuccess && m_ReadBuffer.Count == STX_TYPE_LA_BYTECOUNT)
            {
                // The first two bytes form the text length in the host's byte order, low byte
                // first on little-endian machines.
                ushort length = BitConverter.ToUInt16(new byte[] { m_ReadBuffer[0], m_ReadBuffer[1] }, 0); //Converting into UShort value                

                // Characters 2 to length inclusive form the XML text, length − 1 characters, so a
                // length of 300 reads indexes 2 to 300.
                for (int i = 2; i < length + 1; i++)
                {
                    systemInfoStr.Append(Convert.ToChar(m_ReadBuffer[i]));
                }

                // The text is deserialized as a SystemInfoCDC document; malformed XML throws from
                // Deserialize and is not caught here.
                XmlSerializer serializer = new XmlSerializer(typeof(SystemInfoCDC));
                using (XmlReader reader = XmlReader.Create(new StringReader(systemInfoStr.ToString())))
                {
                    systemInfoCDC = (SystemInfoCDC)serializer.Deserialize(reader);
                }

                // SetLAInformation copies the parsed values into m_pDeviceCDC, which is passed by
                // reference.
                SetLAInformation(systemInfoCDC, ref m_pDeviceCDC);
            }

            return isSuccess;
        }

        /// <summary>
        /// Copies system information from an LA reply into the device record: time stamp, versions,
        /// project name, password dialog flag, hash, capacities, OS and Wi-Fi details, and the
        /// external folder path. Derived classes can override it.
        /// </summary>
        protected virtual void SetLAInformation(SystemInfoCDC systemInfoCDC, ref DeviceCDC result)
        {
            //Get Project Time Stamp and Convert it into a readable format.
            DateTime dateTime = !string.IsNullOrEmpty(systemInfoCDC.ProjectDate) ? DateTime.Parse(systemInfoCDC.ProjectDate, CultureInfo.InvariantCulture) : new DateTime();

            // An empty ProjectDate leaves the DateTime default value; the stored text uses the
            // current culture's formats.
            result.m_sTimeStamp = dateTime.ToLongDateString() + " " + dateTime.ToLongTimeString();
            //Get Project Version and Convert the Int32 value of Version Hex string to String by replacing dot.
            result.m_sProjectVersion = Helper.GetFormatVersionAABBCCDD(systemInfoCDC.ProjectVersion);
            // Get Project Name
            byte[] bytes = Helper.ConvertHexStringToByteArray(systemInfoCDC.ProjectName);
            // The project name is hex text decoded to bytes and then to a string.
            result.m_sProjectName = Helper.ConvertByteArrayToString(bytes);

            // L2f Password
            result.IsOpenEnterPasswordDialog = systemInfoCDC.IsOpenPasswordDialog == 1;
            int i = 0;

            // L2fHash is read two hex characters at a time into the existing HashCode array from
            // index 0; the array must hold at least half as many bytes as the hash has characters,
            // and the hash length must be even, or indexing throws.
            for (int position = 0; position < systemInfoCDC.L2fHash.Length; position += 2)
            {
                result.HashCode[i++] = Convert.ToByte(int.Parse(systemInfoCDC.L2fHash[position].ToString() + systemInfoCDC.L2fHash[position + 1].ToString(), NumberStyles.HexNumber));
            }

            result.LKCapacity = systemInfoCDC.LKCapacity;
            result.LKRCapacity = systemInfoCDC.LKRCapacity;
            //Get OS Image Version and Convert the Int32 value of Version Hex string to String by replacing dot.
            result.m_sSystemVersionNo = Helper.GetFormatVersionAABBCCDD(systemInfoCDC.SystemSoftVersion);
            result.OSVersion = Helper.GetFormatVersionAABBCCDD(systemInfoCDC.OSVersion);
            result.IsOSExist = systemInfoCDC.IsOSExist == 1;
            result.CurrentOS = systemInfoCDC.CurrentOS;
            result.ResetClick = systemInfoCDC.ResetClick;
            result.WifiIP = systemInfoCDC.WifiIP;
            result.UsingWifi = systemInfoCDC.UseWifi;
            // The external folder path is prefixed with "exmem/A/".
            result.ExternalFolderPath = string.Format("exmem/A/{0}", systemInfoCDC.ExternalFolderPath);
        }

        /// <summary>
        /// This function sends linux login command(LB) to the device and decodes the response of the command.
        /// </summary>
        /// <param name="user">[IN] - The user whom to login.</param>
        /// <param name="password">[IN] - The password of the user.</param>
        /// <param name="isCreateZNV">[IN] - Whether Project already exists or not.</param>
        /// <returns></returns>
        public virtual bool DAPI_LB(string user, string password, bool isCreateZNV)
        {
            FlushWriteBuffer();

            m_WriteBuffer.Add(0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString()))); //First Destination station number
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString()))); //Destination station number
            // Both 0x46 bytes are the ASCII 'F' characters that other frames write with
            // Convert.ToByte('F').
            m_WriteBuffer.Add(0x46); //Second transfer destination station number

            m_WriteBuffer.Add(0x46); //Second Destination station number

            m_WriteBuffer.Add(Convert.ToByte('L'));
            m_WriteBuffer.Add(Convert.ToByte('B'));

            // Length of total remaining bytes
            // user name + password + userpasswordchange + workitem = 64 + 64 + 2 + 64
            byte[] sharedByte = BitConverter.GetBytes((Int16)192);
            // 192 is added as two raw bytes in the host's byte order, 0xC0 then 0x00 on
            // little-endian machines, not as hex text.
            m_WriteBuffer.AddRange(sharedByte);

            // create new project
            Int16 create = Convert.ToInt16(isCreateZNV);
            // isCreateZNV becomes one raw byte, 1 or 0.
            m_WriteBuffer.Add((byte)create);

            // user name
            char[] sharedChar;
            // Each text field is produced by Helper.SplitStringToHex with the given length
            // argument; blank fields use an empty string.
            var username = Helper.SplitStringToHex(user, 32);
            for (int index = 0; index < username.Length; index++)
            {
                m_WriteBuffer.Add(Convert.ToByte(username[index]));
            }

            // user password change
            sharedChar = Helper.SplitStringToHex(string.Empty, 32);
            for (int index = 0; index < sharedChar.Length; index++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sharedChar[index]));
            }

            // password
            var crypt = Helper.EncryptPassword(password);
            for (int index = 0; index < crypt.Length; index++)
            {
                m_WriteBuffer.Add(Convert.ToByte(crypt[index]));
            }

            // for work item
            for (int index = 0; index < sharedChar.Length; index++)
            {
                // The same blank 32-length field is written again here, before the 64-length one.
                m_WriteBuffer.Add(Convert.ToByte(sharedChar[index]));
            }

            // now 64 byte work item
            sharedChar = Helper.SplitStringToHex(string.Empty, 64);
            for (int index = 0; index < sharedChar.Length; index++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sharedChar[index]));
            }

            // calculate checksum
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string checkSumString = string.Format("{0:X2}", bCheckSum); //padding '0' to string if its length is 1
            m_WriteBuffer.Add(Convert.ToByte(checkSumString[0]));
            m_WriteBuffer.Add(Convert.ToByte(checkSumString[1]));

            //000D-End of frame
            m_WriteBuffer.Add((byte)0x0D);

            if (m_eProtocolType == eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            // The login is confirmed by an acknowledgement with 0 wait time.
            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, 0);
        }

        /// <summary>
        ///This function sends Initialize Linux project (LC) to the device and decodes the response of the command.
        /// </summary>
        public virtual bool DAPI_LC(WindOINV3.CDC.LinuxDownloadMode mode)
        {
            FlushWriteBuffer();

            //Directing communication to PLC(05 FFFF0000) with terminal offset
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            m_WriteBuffer.Add(Convert.ToByte('L'));
            m_WriteBuffer.Add(Convert.ToByte('C'));
            // The mode's numeric value goes out as two raw bytes in host byte order, so 1 is 0x01
            // 0x00 on little-endian machines.
            short option = (short)mode;
            m_WriteBuffer.AddRange(BitConverter.GetBytes(option));
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D); //End of frame

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, 0);
        }

        /// <summary>
        /// This function sends linux delete project(LD) command to the device and decodes the response of the command
        /// </summary>
        public virtual bool DAPI_LD()
        {
            FlushWriteBuffer();

			// Directing communication to PLC(05 FFFF0000) with terminal offset
			m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            m_WriteBuffer.Add(Convert.ToByte('L'));
            m_WriteBuffer.Add(Convert.ToByte('D'));
            // LD has no payload; the checksum covers the header through 'D'.
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D); //End of frame

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, 0);
        }

        /// <summary>
        /// This function sends linux logout (LE) command to the device and decodes the response of the command
        /// </summary>
        public virtual bool DAPI_LE()
        {
            FlushWriteBuffer();
            //Directing communication to PLC(05 FFFF0000) with terminal offset
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            m_WriteBuffer.Add(Convert.ToByte('L'));
            m_WriteBuffer.Add(Convert.ToByte('E'));
            // LE has no payload; the checksum covers the header through 'E'.
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D); //End of frame

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, 0);
        }

        /// <summary>
        /// Sends the LF command with no payload; unlike the other L commands it passes false to
        /// EncodePacket and an extra false to the transaction.
        /// </summary>
        public virtual bool DAPI_LF()
        {
            FlushWriteBuffer();
            //Directing communication to PLC(05 FFFF0000) with terminal offset
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            m_WriteBuffer.Add(Convert.ToByte('L'));
            m_WriteBuffer.Add(Convert.ToByte('F'));
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D); //End of frame

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, false);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, 0, false);
        }

        /// <summary>
        /// Sends LG with the auto-run choice as two raw bytes: true gives 0x01 0x00 and false 0x00
        /// 0x00 on little-endian machines.
        /// </summary>
        public virtual bool DAPI_LG(bool isAutoRunPLC)
        {
            FlushWriteBuffer();
            //Directing communication to PLC(05 FFFF0000) with terminal offset
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            m_WriteBuffer.Add(Convert.ToByte('L'));
            m_WriteBuffer.Add(Convert.ToByte('G'));

            short option = Convert.ToInt16(isAutoRunPLC);
            m_WriteBuffer.AddRange(BitConverter.GetBytes(option));
            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D); //End of frame

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, 0);
        }

        /// <summary>
        /// This function sends association information setting command(CO) to the device and decodes the response of the command.
        /// </summary>
        /// <param name="commandType">[IN] - Whether to Enable or Disable an Association</param>
        /// <param name="stationNumber">[IN] - The station number of the Association</param>
        /// <param name="PLCSendServerName">[IN] - The name of the PLC Send Server</param>
        /// <param name="PLCReceiveServerName">[IN] - The name of the PLC Receive Server</param>
        /// <returns></returns>
        public virtual bool DAPI_CO(WindOINV3.CDC.AssociationCommandType commandType, int stationNumber, string PLCSendServerName, string PLCReceiveServerName)
        {
            FlushWriteBuffer();

            //Directing communication to PLC(05 FFFF0000) with terminal offset
            m_WriteBuffer.Add((byte)0x05);
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));   //Terminal number H
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));   //Terminal number L
            m_WriteBuffer.Add(Convert.ToByte('F'));     //FF Commands
            m_WriteBuffer.Add(Convert.ToByte('F'));

            //communication command
            m_WriteBuffer.Add(Convert.ToByte('c'));
            // The command letters are lowercase "co" here.
            m_WriteBuffer.Add(Convert.ToByte('o'));


            //command type
            m_WriteBuffer.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:D2}", (byte)commandType)));
            //Station number
            m_WriteBuffer.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:D2}", stationNumber)));

            // The command type and station number go out as at least two decimal digits, so
            // station 5 is "05" and 123 is "123"; server names are added only for Enable.
            if (commandType == AssociationCommandType.Enable)
            {
                //Convert the send server name length to byte array and then to ASCII
                byte[] bytesArr = Encoding.ASCII.GetBytes(PLCSendServerName);
                // Encoding.ASCII turns characters outside ASCII into '?'; each name is preceded by
                // its byte count in at least two decimal digits, so a 7-character name gives "07".
                m_WriteBuffer.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:D2}", bytesArr.Length)));
                //Convert the send server name to bytes array
                m_WriteBuffer.AddRange(bytesArr);
                //Convert the receive server name length to byte array and then to ASCII
                byte[] bytesArr2 = Encoding.ASCII.GetBytes(PLCReceiveServerName);
                m_WriteBuffer.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:D2}", bytesArr2.Length)));
                //Convert the receive server name to bytes array
                m_WriteBuffer.AddRange(bytesArr2);
            }

            byte bCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);
            string sCheckSum = string.Format("{0:X2}", bCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sCheckSum[1]));
            m_WriteBuffer.Add(0x0D);//End of frame

            if (m_eProtocolType == WindOINV3.CDC.eProtocolType.D4NK)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true);
            }

            return TransactDTETypeACKEIPkt(m_iRetryCount, m_ulMonTimeTxtion1, 0);
        }

        #endregion
    }
}
