/*
 * Drives serial communication with FT1A PLCs on top of the shared Protocol base. It builds the
 * ASCII-hex frames for program transfer requests and reads status registers to detect a memory
 * cartridge, the programming method and the network settings. It also performs the system program
 * download in a fixed order: stop the PLC, send a request the PLC must acknowledge, reconnect the
 * port, repeat the request, validate and checksum the .bin file, send its size, stream it in
 * 256-byte packets, reconnect again and compare the firmware version. Most frames built here end
 * with a two-character BCC from CalculateBCC followed by the byte 13. Download failures travel as
 * PLCCommunicationError up to DownloadSystemProgram, which turns them into a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using CommonInterfaces;
using System.Windows.Forms;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// FT1A-specific overrides of the base protocol plus the private steps of the system program
    /// download.
    /// </summary>
    class FT1AProtocol : Protocol
    {
        #region Protocol State
        EnumPLCTypes enumPlcType;
        const int HeaderSize = 4;
        const int FooterSize = 3;
        const byte Continue = 0x31;               //1
        const byte Disconnected = 0x30;           //0
        const int TransferRequestSize = 80;
        const int TransferReplySize = 80;
        /// <summary>
        /// Model code bytes that ProgramTransferRequestCommand places after the transfer mode,
        /// chosen from the model read back from the PLC.
        /// </summary>
        const byte FT1A12_CODE = 0x50;
        const byte FT1A24_CODE = 0x51;
        const byte FT1A40_CODE = 0x52;
        const byte FT1A48_CODE = 0x53;
        /// <summary>
        /// Expected first, second and fourth header bytes of a system program file; the third byte
        /// differs by model and is checked against the next two constants.
        /// </summary>
        const byte systemFileFistByte = 0x1A;
        const byte systemFileSecondByte = 0x00;
        const byte systemFileThirdByteForFT1A12 = 0x03;
        const byte systemFileThirdByteForOther = 0x04;
        const byte systemFileFourthByte = 0x01;
        /// <summary>
        /// Used both as the length of the 13-byte system download request and as the last byte of
        /// every frame built here (ASCII carriage return, 13).
        /// </summary>
        const int systemDownloadRequestLength = 13;

        struct WriteFWRequest
        {
            public const int DataAddressLength = 8;
            public const int DataSizeLength = 4;
            public const int FileSizeLength = 8;
        }
        #endregion

        /// <summary>
        /// Takes the PLC type from the global setting; the overload below lets a caller pass the
        /// type directly.
        /// </summary>
        public FT1AProtocol(IConnection a_connection)
            : base(a_connection)
        {
            enumPlcType = GlobalFunctions.PLCType;
        }
        public FT1AProtocol(IConnection a_connection, EnumPLCTypes currentPlcRemoteIOSlave) :
            base(a_connection)
        {
            this.enumPlcType = currentPlcRemoteIOSlave;
        }

        /// <summary>
        /// In passthrough mode nothing is sent and false is returned. Otherwise the base class does
        /// the transfer, and a success message is shown only for a manual download, not for an
        /// automatic one.
        /// </summary>
        public override bool DownloadProgram(IDownLoadSettings downloadSettings)
        {
            if (GlobalObjects.CommSettings.IsPassthrough) return false;
            {
                bool isSucceeded = base.DownloadProgram(downloadSettings);
                if (isSucceeded && (!downloadSettings.AutoDownload))
                    m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, 3, false, 120);
                return isSucceeded;    
            }

        }

        /// <summary>
        /// Same passthrough guard as DownloadProgram; otherwise the base class performs the upload
        /// unchanged.
        /// </summary>
        public override bool UploadProgram(IUploadSettings uploadSettings)
        {
            if (GlobalObjects.CommSettings.IsPassthrough) return false;
            return base.UploadProgram(uploadSettings);
        }

        /// <summary>
        /// Returns true only when the firmware version and revision read back after the transfer
        /// match systemVersion and revision. With forceDownload set, the stop, the first request
        /// and the first reconnect are skipped, and ExecuteSystemDownload also skips its second
        /// request, so the file is sent straight away.
        /// </summary>
        public override bool DownloadSystemProgram(EnumPLCTypes plcType, int systemVersion,
            string systemProgramName, ProgressBarX pbSystemDownloadProgress,
            ProgressBarX pbEachPacketProgress,uint baudrate, bool forceDownload,int revision)
        {
            XMLResourceManager rm = XMLResourceManager.Default;
            try
            {
                if (forceDownload == false)                                                                                                 
                {
                    // The PLC must be stopped within 2000 before the download request is sent.
                    if (StopPLC(2000) == false)
                    {
                        MessageBox.Show("PLC cannot be stopped.", rm.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    // The first request only needs an ACK with sub code '2'. The port is then
                    // reopened because the PLC is expected to drop the link when it enters
                    // download mode.
                    if (SendSystemDownloadRequest(true, plcType) == false)
                        return false;

                    if (ReconnectToPLC(1000, 10) == false)
                        return false;
                }
                // This can return false without throwing, for example on a missing or mismatched
                // file. In that case the download stops and reports failure.
                if (ExecuteSystemDownload(systemProgramName, forceDownload, pbSystemDownloadProgress, pbEachPacketProgress, plcType) == false)
                    return false;

                // The PLC restarts after the transfer, so the port is reopened before its firmware
                // version is read.
                if (ReconnectToPLC(1000, 10) == false)
                    return false;
                int systemVer = ReadPlcFirmwareVersionWrapper();
                int systemRevision = 0;
                // Splits the raw value returned by the read into a version and a revision, so both
                // can be compared with the expected pair.
                GlobalFunctions.GetIntValueForSystemVerAndRevision(ref systemVer, ref systemRevision);
                if (systemVer == systemVersion &&  systemRevision ==  revision)
                    return true;
                else
                {
                    MessageBox.Show(rm.GetMLString("SYSTEM_DL_FAILED_MESSAGE"), rm.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch (PLCCommunicationError plcError)
            {
                // Only PLCCommunicationError is turned into a message here; any other exception
                // passes up after the finally block.
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)plcError.Caption, (PlcCommunicationResourceId)plcError.Title, 17);
                return false;
            }
            finally { ((SerialConnection)m_connection).Close(); }
        }

        /// <summary>
        /// The reply must have at least 20 bytes. It is a slave only when byte 19 is the ASCII
        /// character '1'.
        /// </summary>
        public override bool IsRemoteIOSlave(byte[] replyBuffer)
        {
            const byte isConnected = 0x31;

            bool isSlave = false;
            if (replyBuffer[19] == isConnected)
            {
                isSlave = true;
            }
            else
            {
                isSlave = false;
            }
            return isSlave;
        }

        protected override bool SendProgramTransferRequest(byte requestType, byte TransferMode, int programSize)
        {
            // For this request type no reply is read, so reply stays as 80 zero bytes, replyLeng
            // stays 0, and the method returns at the check below without calling VerifyReply.
            const byte removableMemoryWrite = 0x52;
            byte[] request = new byte[80];
            byte[] reply = new byte[80];
            int replyLeng = 0;
            bool result = true;

            request = ProgramTransferRequestCommand(requestType, TransferMode, programSize);
            int requestLeng = request.Length;

            if (m_connection.Write(request, requestLeng) != requestLeng)
                result = false;
            else
            {
                // PLC does not respond for write request
                if (requestType != removableMemoryWrite)
                {
                    // Other request types wait up to 500 for an answer; -1 means no reply arrived,
                    // and a received reply must still pass VerifyReply.
                    replyLeng = GetReplyFromPLC(ref reply, TransferReplySize, 500);

                    if (replyLeng == -1)
                        result = false;
                    else
                        result = true;
                }

                if (result == false)
                    return result;
            }

            if (requestType == removableMemoryWrite && reply.Length != 0)
            {
                return result;
            }

            if (VerifyReply(reply, replyLeng) == false)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Fills the three lists of networkConnectionSettingData from data registers and always
        /// returns 0. Each list is cleared first, so repeated calls replace the values instead of
        /// appending to them.
        /// </summary>
        protected override int ReadNetworkConnectionSettingData(INetworkConnectionSettingData networkConnectionSettingData)
        {
            const int mixedModeWordSize = 3;

            networkConnectionSettingData.NetIPAddressSettings.Clear();
            string register = "D" + 8078.ToString();
            // Reads 18 consecutive words starting at D8078 into the IP address settings.
            ReadNWordOperandWrapper(new MonitorOperand(register), 18, networkConnectionSettingData.NetIPAddressSettings);


            networkConnectionSettingData.ClientServerMixedCommunicationMode.Clear();
            networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Clear();
            register = "D" + 8107.ToString();
            // Reads one mode word for each of the three mixed client/server connections, starting
            // at D8107.
            ReadNWordOperandWrapper(new MonitorOperand(register), mixedModeWordSize, networkConnectionSettingData.ClientServerMixedCommunicationMode);

            

            const ushort portEnableMin = 0x0001;
            const ushort portEnableMax = 0x0008;
            // A connection counts as using an IP address only when its mode word is between 1 and
            // 8 inclusive. For example, modes {0, 3, 9} give {false, true, false}. The loop
            // indexes three entries, so it relies on the read having filled the list.
            for (int i = 0; i < mixedModeWordSize; ++i)
            {
                ushort cliSerMode = networkConnectionSettingData.ClientServerMixedCommunicationMode[i];
                if (cliSerMode < portEnableMin || portEnableMax < cliSerMode)
                    networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(false);
                else
                    networkConnectionSettingData.IsIPAddressUsedForClientServerMixedConnection.Add(true);
            }

            networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns.Clear();
            register = "D" + 8110.ToString();
            // Reads four words per connection, 12 in all, starting at D8110.
            ReadNWordOperandWrapper(new MonitorOperand(register), mixedModeWordSize*4, networkConnectionSettingData.ClientServerMixedConnectionIPAddressSettigns);
            
            return 0;
        }

        /// <summary>
        /// Returns the whole file unchanged as the download data and its byte count in
        /// programSizeInBytes. The length is read with a single Read call and cast to int.
        /// </summary>
        public override byte[] PackDownLoadData(string fileName, out long programSizeInBytes)
        {
            if (fileName == string.Empty || fileName == null)
                throw new ArgumentNullException("File name cannot be empty");

            if (File.Exists(fileName) == false)
                throw new FileNotFoundException("File Does not exists");

            byte[] buffer;
            long fLength = 0;
            FileStream fs = File.OpenRead(fileName);
            fLength = fs.Length;
            buffer = new byte[fLength];
            fs.Read(buffer, 0, (int)fLength);
            fs.Close();

            programSizeInBytes = fLength;
            return buffer;
        }

        /// <summary>
        /// Holds the sync lock while reading system status word D8031.
        /// </summary>
        public override bool IsMemoryCartridgeInserted()
        {
            lock (this.sync)
            {
                const ushort memoryCartridgeInstalled = 0x0001;
                const ushort memoryCartridgeAndSDCardInstalled = 0x0003;
                bool isCartridgeInstalled = false;

                MonitorOperand operand = new MonitorOperand("D8031");
                List<ushort> readWord = new List<ushort>();
                if (ReadNWordOperandWrapper(operand, 1, readWord))
                {
                    ushort systemStatus = readWord[0];
                    // Only the status values 1 and 3 count as a cartridge being present; any other
                    // value, or a failed read, gives false.
                    if (systemStatus == memoryCartridgeInstalled ||
                        systemStatus == memoryCartridgeAndSDCardInstalled)
                        isCartridgeInstalled = true;
                    else
                        isCartridgeInstalled = false;
                }
                return isCartridgeInstalled;
            }
        }

        /// <summary>
        /// Builds the ENQ transfer request frame. Its parts in order are the device number as two
        /// hex characters, '1', the read/write flag, the transfer mode, a model code, the packet
        /// size, '0', the program size as eight hex characters, a BCC and the byte 13. For example,
        /// programSize 4660 is sent as "00001234".
        /// </summary>
        public override byte[] ProgramTransferRequestCommand(byte readWrite, byte transferMode, int programSize)
        {
            List<byte> readRequest = new List<byte>();
            byte[] deviceNumber = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:X2}", this.GetDeviceNumber()));
            byte[] byteProgramSize = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:X8}", programSize));
            //enq
            readRequest.Add(0x05);

            //station number
            readRequest.Add(deviceNumber[0]);
            readRequest.Add(deviceNumber[1]);

            //command 1  - 31 
            readRequest.Add(0x31);

            //read write flag
            readRequest.Add(readWrite);

            //transfer mode
            readRequest.Add(transferMode);

            //PLC Type
            //Need to read current PLC type and based on that send the CPU_TYPE
            EnumPLCTypes edbplclib = default(EnumPLCTypes);

            byte[] remoteBuffer = new byte[50];
            // The model is read from byte 3 of the PLC's operating status. If that read returns
            // nothing, edbplclib keeps the enum's default value.
            if (ReadPLCOperatingStatus(ref remoteBuffer) > 0)
            {
                edbplclib = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(remoteBuffer[3]);
            }
            switch (edbplclib)
            {
                case EnumPLCTypes.FT1A_X12:
                    readRequest.Add(FT1A12_CODE);
                    break;
                case EnumPLCTypes.FT1A_X24:
                    readRequest.Add(FT1A24_CODE);
                    break;
                case EnumPLCTypes.FT1A_X40:
                    readRequest.Add(FT1A40_CODE);
                    break;
                case EnumPLCTypes.FT1A_X48:
                    readRequest.Add(FT1A48_CODE);
                    break;
                // A model other than the four FT1A cases adds no code byte, so the frame becomes
                // one byte shorter.
                default:
                    break;
            }

            //packet SIze
            readRequest.Add((byte)(GlobalObjects.CommSettings.SerialComm.PacketSizeForFT1A));

            //ten thousand pner
            readRequest.Add((byte)'0');

            //byte size
            readRequest.Add(byteProgramSize[0]);
            readRequest.Add(byteProgramSize[1]);
            readRequest.Add(byteProgramSize[2]);
            readRequest.Add(byteProgramSize[3]);
            readRequest.Add(byteProgramSize[4]);
            readRequest.Add(byteProgramSize[5]);
            readRequest.Add(byteProgramSize[6]);
            readRequest.Add(byteProgramSize[7]);

            //verify 
            byte[] byteVerify = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:X2}", CalculateBCC(readRequest.ToArray())));
            readRequest.Add(byteVerify[0]);
            readRequest.Add(byteVerify[1]);

            //enter
            readRequest.Add(systemDownloadRequestLength); 

            return readRequest.ToArray();
        }
        /// <summary>
        /// Determine programming method, Commnication or USB
        /// </summary>
        /// <returns></returns>
        public override FT1AProgramType GetProgrammingMethod()
        {
            // If the port is closed it tries to open it. A failure only raises the error count,
            // and the status read below is still attempted.
            lock (this.sync)
            {
                if (m_connection.IsPortOpen == false)
                    if (InitializeCommunication(true) == false)
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                {

                    FT1AProgramType programMethod = FT1AProgramType.Communication;

                    byte[] remoteBuffer = new byte[50];
                    if (ReadPLCOperatingStatus(ref remoteBuffer) > 0)
                    {
                        const int expansioncartridge = 20;
                        // Byte 20 of the operating status decides the method: '0' means
                        // communication and '1' means USB cable. Any other value, or a failed
                        // status read, leaves Communication.
                        switch (remoteBuffer[expansioncartridge])
                        {
                            case 0x30:
                                programMethod = FT1AProgramType.Communication;
                                break;
                            case 0x31:
                                programMethod = FT1AProgramType.USB_Cable;
                                break;
                            default:
                                break;
                        }
                    }
                    return programMethod;
                }
            }
        }

    #region Download System Program
        /// <summary>
        /// Returns null when the file does not exist, so the caller can show its own message;
        /// otherwise it returns the whole file in one read.
        /// </summary>
        private byte[] OpenSystemProgramFile(string fileName)
        {
            if (File.Exists(fileName) == false)
                return null;

            byte[] buffer;
            int fLength;

            FileStream fs = File.OpenRead(fileName);
            fLength = (int)fs.Length;
            buffer = new byte[fLength];
            fs.Read(buffer, 0, fLength);
            fs.Close();

            return buffer;
        }

        /// <summary>
        /// Builds the 30-byte frame announcing the system program size. It holds STX, "FF", '0',
        /// "WPB", twelve '0' characters in bytes 7 to 18, the size as eight hex characters in bytes
        /// 19 to 26, the BCC of bytes 0 to 26 in bytes 27 and 28, and 13 in byte 29. For example, a
        /// length of 107184 is written as "0001A2B0".
        /// </summary>
        private byte[] CreateWriteSystemProgramCommand(int programLengthInBytes)
        {
            const string command = "WPB";
            const int panelComponentAddressLength = 12;
            const int dataSizeLength = 8;

            byte[] writeProgramSize = new byte[30];

            
            writeProgramSize[0] = (byte)CtrlChar.STX;
            //station number
            writeProgramSize[1] = (byte)'F';
            writeProgramSize[2] = (byte)'F';
            //command 1
            writeProgramSize[3] = (byte)'0';
            //command 2
            writeProgramSize[4] = (byte)command[0];
            writeProgramSize[5] = (byte)command[1];
            writeProgramSize[6] = (byte)command[2];


            for (int i = 0; i < panelComponentAddressLength; ++i)
            {
                writeProgramSize[7 + i] = (byte)'0';
            }

            byte[] byteProgramSize = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:X8}", programLengthInBytes));

            for (int i = 0; i < dataSizeLength; ++i)
            {
                writeProgramSize[19 + i] = byteProgramSize[i];
            }

            char[] byteVerify = String.Format("{0:X2}", CalculateBCC(writeProgramSize, 27)).ToCharArray();
            writeProgramSize[27] = (byte)byteVerify[0];
            writeProgramSize[28] = (byte)byteVerify[1];
            writeProgramSize[29] = systemDownloadRequestLength;

            return writeProgramSize;
        }

        /// <summary>
        /// Sends the file in 256-byte chunks. The packet count comes from integer division, so 1024
        /// bytes give 4 packets. Each packet must be written in full and answered with ACK and '0'
        /// at byte 4 within the extended timeout; otherwise PLCCommunicationError is thrown and the
        /// transfer stops.
        /// </summary>
        private void WriteSystemProgram(int programLengthInBytes, byte[] downloadFileBuffer, ProgressBarX pbSystemDownloadProgress, ProgressBarX pbEachPacketProgress)
        {
            const int systemProgramChunkSize = 0x00000100;
            const int systemProgramPacketHeaderSize = 19;

            // One reusable buffer of 278 bytes: a 19-byte header, 256 data bytes, two BCC
            // characters and the end byte. CreateSystemDownloadPacket overwrites all of it for
            // each packet.
            byte[] systemProgramPacket = new byte[systemProgramChunkSize + systemProgramPacketHeaderSize + 3];
            int numberOfPackets = programLengthInBytes / systemProgramChunkSize;
            ShowSystemDownloadProgess(0, 0);
            ShowProgess(0, 0); 
            this.SetMaxValueOfSystemDownloadProgressBar(100);
            int count = 0; 
            for (int i = 0; i < numberOfPackets; ++i)
            {
                CreateSystemDownloadPacket(systemProgramChunkSize, systemProgramPacketHeaderSize, systemProgramPacket, downloadFileBuffer, i, numberOfPackets);

                if (systemProgramPacket.Length != m_connection.Write(systemProgramPacket, systemProgramPacket.Length))
                    throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_SystemDownload, (int)PlcCommunicationResourceId.IDS_DownLoadSystemProgramErrorMessage, -1, 2);

                byte[] reply = new byte[TransferReplySize];
                uint timeoutPeriod = GetTimeout();
                int replyLength = GetReplyFromPLC(ref reply, TransferReplySize,timeoutPeriod);
                bool programEnd = false;
                if (replyLength != -1 && replyLength > 4)
                {
                    if (reply[0] == (byte)CtrlChar.ACK && reply[4] == (byte)'0')
                        programEnd = true;
                }

                if (programEnd == false)
                    throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_SystemDownload, (int)PlcCommunicationResourceId.IDS_DownLoadSystemProgramErrorMessage, -1, 2);

                // One tenth of the packet count, so 100 packets give 10. If there are fewer than
                // 10 packets this is one.
                int chunkCount = Math.Max(1, numberOfPackets/ 10);
                // count restarts at 0 each time the per-packet bar reaches 100. With 100 packets,
                // chunkCount is 10, so the per-packet bar shows 0, 10, …, 100 over 11 packets. On
                // that 11th packet the total bar gains 10 * 100 / 100 = 10. Only even percentages
                // are displayed.
                int chunkProgressOneStep = (count* 100 / chunkCount);
                if (chunkProgressOneStep % 2 == 0)
                {
                    ShowSystemDownloadProgess(chunkProgressOneStep,0);
                }
                ++count;

                if (chunkProgressOneStep >= 100)
                {
                    int totalProgress = pbSystemDownloadProgress.Value;
                    ShowProgess(totalProgress + (chunkCount * 100 / numberOfPackets), 0);
                    count = 0;
                }
            }
           
            ShowSystemDownloadProgess(100, 0);
            ShowProgess(100, 0); 
        }

        private uint GetTimeout()
        {
            // The serial timeout from the settings plus 10000, allowing for the PLC's slower
            // answers while it writes its firmware.
            return (uint)(GlobalObjects.CommSettings.GetTimeout() + 10000/*Communication(Serial) + 10 seconds*/);
        }

        /// <summary>
        /// Builds the 13-byte ENQ request that puts the PLC into system download mode: device
        /// number, '1', "WS", a model field, "44", a BCC over the first 10 bytes, and 13. The model
        /// field is "55" for the 12-point model and "66" for every other type.
        /// </summary>
        private byte[] CreateSystemProgramDownloadCommand(EnumPLCTypes plcType)
        {
            const string command1 = "WS";
            const string command2 = "55";
            const string command3 = "66";
            const string command4 = "44";

            byte[] downloadRequest = new byte[systemDownloadRequestLength];
            byte[] deviceNumber = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:X2}", this.GetDeviceNumber()));
            downloadRequest[0] = (byte)CtrlChar.ENQ;
            downloadRequest[1] = deviceNumber[0];
            downloadRequest[2] = deviceNumber[1];
            downloadRequest[3] = 0x31;
            downloadRequest[4] = (byte)command1[0];
            downloadRequest[5] = (byte)command1[1];

            if (plcType == EnumPLCTypes.FT1A_X12)
            {
                downloadRequest[6] = (byte)command2[0];
                downloadRequest[7] = (byte)command2[1];
            }
            else
            {
                downloadRequest[6] = (byte)command3[0];
                downloadRequest[7] = (byte)command3[1];
            }
            
            downloadRequest[8] = (byte)command4[0];
            downloadRequest[9] = (byte)command4[1];

            char[] byteVerify = String.Format("{0:X2}", CalculateBCC(downloadRequest, 10)).ToCharArray();
            downloadRequest[10] = (byte)byteVerify[0];
            downloadRequest[11] = (byte)byteVerify[1];
            downloadRequest[12] = systemDownloadRequestLength;

            return downloadRequest;
        }

        /// <summary>
        /// Returns true when the request is accepted. It returns false only when the first request
        /// is refused with NAK '0' '1' '3', after showing a message. Every other rejection, a
        /// timeout or a short write throws PLCCommunicationError.
        /// </summary>
        private bool SendSystemDownloadRequest(bool isFirstRequest, EnumPLCTypes plcType)
        {

            uint timeoutPeriod = GetTimeout();
            byte[]readReplyBuffer = new byte[TransferReplySize];

            bool isDownloadRequestAccepted = false;
            XMLResourceManager rm = XMLResourceManager.Default;
            byte[] downloadRequest = CreateSystemProgramDownloadCommand(plcType);

            if (m_connection.Write(downloadRequest, systemDownloadRequestLength) != systemDownloadRequestLength)
                throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_SystemDownload, (int)PlcCommunicationResourceId.IDS_DownLoadSystemProgramErrorMessage, -1, 2);

            int replyLength = GetReplyFromPLC(ref readReplyBuffer, TransferReplySize, timeoutPeriod);

            isDownloadRequestAccepted = false;

            if (isFirstRequest)
            {
                // A reply of 4 bytes or less, or a timeout, leaves the request unaccepted, so the
                // throw below is reached.
                if (replyLength != -1 && replyLength > 4)
                {
                    const int ackSubCode = 0x32;
                    const byte nessack0   =0x30;
                    const byte nessack1   =0x31;
                    const byte nessack3   =0x33;
                    if (readReplyBuffer[0] == (byte)CtrlChar.ACK && readReplyBuffer[3] == ackSubCode)
                        isDownloadRequestAccepted = true;
                    else if (readReplyBuffer[0] == (byte)CtrlChar.NAK && readReplyBuffer[3] == nessack0 && readReplyBuffer[4] == nessack1 && readReplyBuffer[5] == nessack3)
                    {
                        // NACK 0 1 3
                        // PLC can not be accepted to Download system programm
                        MessageBox.Show(rm.GetMLString("SYSTEM_DL_FAILED_NON_PORT1"), rm.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            else
            {
                // The repeated request, sent after the reconnect, is judged by the base
                // VerifyReply instead of the sub-code check above.
                if (replyLength == -1 || VerifyReply(readReplyBuffer, replyLength) == false)
                    throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_SystemDownload, (int)PlcCommunicationResourceId.IDS_DownLoadSystemProgramErrorMessage, -1, 2);

                isDownloadRequestAccepted = true;
            }

            if (isDownloadRequestAccepted == false)
            {
                throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_SystemDownload, (int)PlcCommunicationResourceId.IDS_DownLoadSystemProgramErrorMessage, -1, 2);
            }
            return isDownloadRequestAccepted;
        }

        /// <summary>
        /// Runs the download steps in order: the repeated request (skipped when forced), file
        /// preparation, the size frame, then the packets. It returns false without throwing only
        /// when the file is missing or has a wrong header; the PLC steps throw instead.
        /// </summary>
        private bool ExecuteSystemDownload(string systemProgramName, bool forceDownload, ProgressBarX pbSystemDownloadProgress, ProgressBarX pbEachPacketProgress, EnumPLCTypes plcType)
        {
            XMLResourceManager rm = XMLResourceManager.Default;

            if (forceDownload == false)
            {
                if (SendSystemDownloadRequest(false, plcType) == false)
                    return false;
            }

            byte[] downloadFileBuffer = null;

            if (PrepareSystemProgramFileToDownload(systemProgramName,ref downloadFileBuffer, plcType) == false)
                return false;

            SendSystemProgramSize(downloadFileBuffer);
            WriteSystemProgram(downloadFileBuffer.Length, downloadFileBuffer, pbSystemDownloadProgress, pbEachPacketProgress);
            // Fills the per-packet bar to its maximum once every packet has been sent.
            ShowSystemDownloadProgess(pbEachPacketProgress.Maximum,0);

            return true;
        }

        /// <summary>
        /// The size frame must be written in full and its reply must pass VerifyReply; otherwise
        /// PLCCommunicationError is thrown before any program data is sent.
        /// </summary>
        private void SendSystemProgramSize(byte[] downloadFileBuffer)
        {
            byte[] writeProgramSize = CreateWriteSystemProgramCommand(downloadFileBuffer.Length);
            uint timeoutPeriod = GetTimeout(); byte[] reply = new byte[TransferReplySize];
            if (m_connection.Write(writeProgramSize, writeProgramSize.Length) != writeProgramSize.Length)
                throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_SystemDownload, (int)PlcCommunicationResourceId.IDS_DownLoadSystemProgramErrorMessage, -1, 2);

            int replyLength = GetReplyFromPLC(ref reply, TransferReplySize,timeoutPeriod);
            if (replyLength == -1 || VerifyReply(reply, replyLength) == false)
                    throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_SystemDownload, (int)PlcCommunicationResourceId.IDS_DownLoadSystemProgramErrorMessage, -1, 2);
        }

        /// <summary>
        /// Loads systemProgramName + ".bin" and checks its four header bytes, then replaces those
        /// bytes in memory with a checksum of the rest of the file. The file must hold at least
        /// four bytes for the header checks to work.
        /// </summary>
        private bool PrepareSystemProgramFileToDownload(string systemProgramName,ref byte[] downloadFileBuffer, EnumPLCTypes plcType)
        {
            XMLResourceManager rm = XMLResourceManager.Default;
            string systemprogramFile = systemProgramName + ".bin";
            downloadFileBuffer = OpenSystemProgramFile(systemprogramFile);
            if (downloadFileBuffer == null)
            {
                MessageBox.Show(string.Format(rm.GetMLString("SYSTEM_DL_SYSTEM_FILE_NOT_EXIST"), systemprogramFile), rm.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            const int vagueByte = 2;
            const int downloadTargetByte = 3;

            //systemProgramFile 
            if (downloadFileBuffer[0] != systemFileFistByte || downloadFileBuffer[1] != systemFileSecondByte || downloadFileBuffer[3] != systemFileFourthByte)
            {
                MessageBox.Show(string.Format(rm.GetMLString("SYSTEM_DL_SYSTEM_FILE_CORRUPTED"), systemprogramFile), rm.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The third header byte must be 0x03 for the 12-point model and 0x04 for the 24, 40
            // and 48-point models. Any other plcType skips this check.
            if (((plcType == EnumPLCTypes.FT1A_X12) && (downloadFileBuffer[vagueByte] != systemFileThirdByteForFT1A12))
                || (plcType == EnumPLCTypes.FT1A_X24 && (downloadFileBuffer[vagueByte] != systemFileThirdByteForOther))
                || (plcType == EnumPLCTypes.FT1A_X40 && (downloadFileBuffer[vagueByte] != systemFileThirdByteForOther))
                || (plcType == EnumPLCTypes.FT1A_X48 && (downloadFileBuffer[vagueByte] != systemFileThirdByteForOther)))
            {
                MessageBox.Show(string.Format(rm.GetMLString("SYSTEM_DL_SYSTEM_FILE_CORRUPTED"), systemprogramFile), rm.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Adds up every byte after the header as an int. The sum is stored little-endian in
            // bytes 0 to 3 in place of the header that was just checked. For example, a sum of
            // 0x00012345 becomes 0x45, 0x23, 0x01, 0x00.
            int sum = 0;
            for (int i = 4; i < downloadFileBuffer.Length; ++i)
            {
                sum += downloadFileBuffer[i];
            }
            downloadFileBuffer[0] = (byte)(sum & 0xff);
            downloadFileBuffer[downloadTargetByte - 2] = (byte)(sum >> 8 & 0xff);
            downloadFileBuffer[downloadTargetByte - 1] = (byte)(sum >> 16 & 0xff);
            downloadFileBuffer[downloadTargetByte] = (byte)(sum >> 24 & 0xff);
            return true;
        }

        /// <summary>
        /// Closes the port and waits 3000 before reopening it. It then tries up to retryNumber
        /// times, sleeping wait after each failed Open. With the (1000, 10) used here, that is up
        /// to 10 attempts over roughly 13 seconds, and the result is false if none succeeds.
        /// </summary>
        private bool ReconnectToPLC(int wait, int retryNumber)
        {
            ((SerialConnection)m_connection).Close();
            Thread.Sleep(3000);
            bool isReconnected = false;
            for (int retryCount = 0; retryCount < retryNumber; ++retryCount)
            {
                if (((SerialConnection)m_connection).Open(false) == false)
                    Thread.Sleep(wait);
                else
                {
                    isReconnected = true;
                    break;
                }
            }

            return isReconnected;
        }

        /// <summary>
        /// Fills the shared packet buffer for chunk i. The layout is STX, "FF", a continue flag
        /// ('0' only on the last packet), "WPB", the byte offset 256 * i as eight hex characters,
        /// the chunk size "0100", the 256 data bytes from offset 256 * i, then a BCC over the first
        /// 275 bytes and 13. For example, i = 2 gives the address "00000200".
        /// </summary>
        private void CreateSystemDownloadPacket(int systemProgramChunkSize, int systemProgramPacketHeaderSize, byte[] systemProgramPacket, byte[] downloadFileBuffer, int i, int numberOfPackets)
        {
            const string command = "WPB";
            const int panelNumberByte = 1;
            const int commandByte = 4;
            const int contsiuneFlagIndex = 3;
            const int addressByte = 7;
            const int addressValidBytes = 8;
            const int sizeByte = 15;
            const int sizeValidBytes = 4;
            const byte Continue = 0x31;               //1
            const byte LastDataPackage = 0x30;               //0

            systemProgramPacket[0] = (byte)CtrlChar.STX;
            //station number
            systemProgramPacket[panelNumberByte] = (byte)'F';
            systemProgramPacket[panelNumberByte+1] = (byte)'F';

            if (i == numberOfPackets - 1)
                systemProgramPacket[contsiuneFlagIndex] = LastDataPackage;
            else
                systemProgramPacket[contsiuneFlagIndex] = Continue;
            systemProgramPacket[commandByte] = (byte)command[0];
            systemProgramPacket[commandByte + 1] = (byte)command[1];
            systemProgramPacket[commandByte + 2] = (byte)command[2];
            
            byte[] address = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:X8}", systemProgramChunkSize * i));
            for (int j = 0; j < addressValidBytes; ++j)
            {
                systemProgramPacket[addressByte + j] = address[j];
            }

            byte[] size = System.Text.Encoding.ASCII.GetBytes(String.Format("{0:X4}", systemProgramChunkSize));
            for (int j = 0; j < sizeValidBytes; ++j)
            {
                systemProgramPacket[sizeByte + j] = size[j];
            }
            // Copies the next 256 bytes of the file (already carrying the checksum written by
            // PrepareSystemProgramFileToDownload) into the packet right after the 19-byte header.
            Array.Copy(downloadFileBuffer, systemProgramChunkSize * i, systemProgramPacket, systemProgramPacketHeaderSize, systemProgramChunkSize);

            char[] byteVerify = String.Format("{0:X2}", CalculateBCC(systemProgramPacket, systemProgramChunkSize + systemProgramPacketHeaderSize)).ToCharArray();
            systemProgramPacket[systemProgramChunkSize + systemProgramPacketHeaderSize] = (byte)byteVerify[0];
            systemProgramPacket[systemProgramChunkSize + systemProgramPacketHeaderSize + 1] = (byte)byteVerify[1];
            systemProgramPacket[systemProgramChunkSize + systemProgramPacketHeaderSize + 2] = systemDownloadRequestLength;
        }
        #endregion
    }
}
