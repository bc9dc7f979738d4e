/*
 * Moves ladder programs and user web page images between files on disk and FC5A controllers over
 * serial, Ethernet or pass-through links. Download and upload first read the controller's type and
 * firmware. If the firmware predates the newer protocol, the frames are built here; otherwise the
 * work goes to the base Protocol with ASCII transfer forced. A program download sends one ENQ
 * frame in timed slices and then waits for a single reply. An upload sends a read request and then
 * reads the whole frame back. Every exchange runs under the shared `sync` lock against
 * `m_connection`. Pass-through host communication is switched off for a transfer and switched back
 * on at its end or on failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;
using WindLDR.Serialization;
using WindLDR.PLCCommunication.HGxG_Pass_Through;


namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// FC5A variant of Protocol. It overrides the program transfer, protection check and data-bits
    /// hooks, and adds a web page image transfer that only the FC5A_D12 path uses.
    /// </summary>
    class FC5AProtocol : Protocol
    {
        #region Definitions & Declarations
        /// <summary>
        /// Data-type byte placed after the transfer-mode byte in a program transfer request when
        /// the status reply identifies an FC5A_D16R.
        /// </summary>
        const byte FC5A_D16R_CODE = 0x45;
        /// <summary>
        /// Data-type byte for an FC5A_D32 in the program transfer request.
        /// </summary>
        const byte FC5A_D32_CODE = 0x43;
        /// <summary>
        /// Data-type byte for an FC5A_D12 in the program transfer request.
        /// </summary>
        const byte FC5A_D12_CODE = 0x41;
        /// <summary>
        /// ASCII '1', used as the continue/more-follows flag in request frames;
        /// PICDataChunkTransferRequestCommand replaces it with '0' on the chunk it marks as last.
        /// </summary>
        const byte Continue = (byte)'1';


        /// <summary>
        /// Lowest firmware value IsProtected accepts, compared after the version's hex digits have
        /// been re-read as a decimal number.
        /// </summary>
        const int FC5A_BOOK_SYSTEM_VER_110 = 110;
        /// <summary>
        /// Controller type. It starts as the global PLC type and is overwritten by the type
        /// character that UploadProgramWithOriginalProtocol decodes. The web page upload is only
        /// attempted when it holds FC5A_D12.
        /// </summary>
        EnumPLCTypes enumPlcType;
        /// <summary>
        /// Length of the frame UploadCommand builds: ENQ, two device digits, '0', 'R', two BCC
        /// digits and CR make 8 bytes, and the whole count must be written.
        /// </summary>
        const int NoOfBytesUpload = 8;
        /// <summary>
        /// Capacity hint for ProgramTransferRequestCommand. With a data-type byte the frame is 18
        /// bytes; without one it is 17.
        /// </summary>
        const int NoOfBytesProgramTransferRequest = 18;

        /// <summary>
        /// Lowest packet delay in milliseconds allowed for FC5A_D12 on Ethernet, for the program
        /// download and the web page download alike.
        /// </summary>
        const int DownloadDelayMinValueFC5AD12 = 15;
        /// <summary>
        /// Milliseconds added to the Ethernet packet delay for every type except FC5A_D12 during a
        /// program download.
        /// </summary>
        const int DownloadDelayOffset = 30;
        #endregion

        #region Constructor
        public FC5AProtocol(IConnection a_connection) : base(a_connection)
        {
            // Snapshot of the global type at construction; later changes to
            // GlobalFunctions.PLCType do not reach this field until an upload decodes the status.
            enumPlcType = GlobalFunctions.PLCType;
        }
        #endregion

        #region Download
        /// <summary>
        /// 1) Prepare the downloaded program.
        /// 2) Converted to Binary Data.
        /// </summary>
        /// <param name="downloadSettings"> Download settings.</param>
        /// <returns> Returns true if succeeded.</returns>
        public override bool DownloadProgram(IDownLoadSettings downloadSettings)
        {
            bool downloadStatus = true;
            try
            {
                // The pass-through flag is read once so that the web page step and the finalize
                // step agree on it even if settings change during the transfer.
                bool isPassThroughEnabled = GlobalObjects.CommSettings.IsPassthrough;
                // Older firmware takes the hand-built frames in this class. Newer firmware goes
                // through the base implementation, which must be sent ASCII.
                if (CanOriginalProtocolUse())
                {
                    downloadStatus = DownloadProgramWithOriginalProtocol(downloadSettings);
                }
                else
                {
                    // The caller's settings object is changed in place, so after this call it
                    // reports ASCII mode whatever the user picked.
                    downloadSettings.TransferMode = (int)TransferMode.ASCII;
                    downloadStatus = base.DownloadProgram(downloadSettings);
                }

                // Web pages and the completion message only follow a successful program transfer.
                // A failure returns false, and any message comes from the method that failed.
                if (downloadStatus)
                {
                    // The result is passed on, so the completion message can say that the program
                    // went through but the web pages did not.
                    bool isUserWebPagesDownloaded = DownloadCustomHTMLData(downloadSettings, isPassThroughEnabled);
                    FinalizeDownloadProcess(downloadSettings, isPassThroughEnabled, isUserWebPagesDownloaded);
                }
            }
            catch (PLCCommunicationError commExcep)
            {
                // Only PLCCommunicationError is caught here. Argument, file and other exceptions
                // from the download path propagate to the caller.
                base.m_CommError.ShowErrorMessage((PlcCommunicationResourceId)commExcep.Caption, (PlcCommunicationResourceId)commExcep.Title, 17);
                return false;
            }
            return downloadStatus;
        }

        /// <summary>
        /// Decides between the frames in this class and the base protocol. It reads the operating
        /// status (type character at index 3) and the firmware version. If either read fails, it
        /// returns false, and the base protocol is used.
        /// </summary>
        private bool CanOriginalProtocolUse()
        {
            EnumPLCTypes plc = EnumPLCTypes.Undefined;
            int firmwareVersion = 0;
            // Buffer for the status reply. A return above zero means bytes were read, and index 3
            // holds the controller type character.
            byte[] plcOperatingStatus = new byte[50];
            if (ReadPLCOperatingStatus(ref plcOperatingStatus) > 0)
            {
                plc = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((int)plcOperatingStatus[3]);
                // A version of -1 means the read failed. The method then answers false, so the
                // base protocol is used.
                firmwareVersion = ReadPlcFirmwareVersion();
                if (firmwareVersion == -1)
                {
                    return false;
                }
                // The version's hex digits are read as a decimal number: 0x240 formats as "240"
                // and parses to 240. A version with a letter digit, such as 0x24A, fails TryParse
                // and leaves 0, which keeps the original protocol.
                int.TryParse(firmwareVersion.ToString("X3"), out firmwareVersion);
            }
            else
            {
                return false;
            }

            bool useOriginalProtocol = true;
            // Only these three types have a firmware cut-off. Every other type, including
            // Undefined, stays on the original protocol.
            switch (plc)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    // D16R and D32 switch to the base protocol from 240 on: 0x239 reads as 239 and
                    // stays original, while 0x240 reads as 240 and does not.
                    useOriginalProtocol = (firmwareVersion >= 240 ? false : true);
                    break;
                case EnumPLCTypes.FC5A_D12:
                    // D12 switches at 120, so 0x119 stays original and 0x120 moves to the base
                    // protocol.
                    useOriginalProtocol = (firmwareVersion >= 120 ? false : true);
                    break;
                default:
                    break;
            }

            return useOriginalProtocol;

        }

        /// <summary>
        /// Sends a program file as one FC5A frame. The frame is ENQ, two hex device digits, '0',
        /// then the data (raw bytes in binary mode or two hex characters per byte in ASCII), two
        /// BCC digits and CR. A transfer request announces it first, it goes out in timed slices,
        /// and a single reply confirms it.
        /// </summary>
        private bool DownloadProgramWithOriginalProtocol(IDownLoadSettings downloadSettings)
        {
            bool isPassThrough = GlobalObjects.CommSettings.IsPassthrough;
            INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);

            // Defaults that are replaced inside the lock by the pass-through or serial settings
            // before any packet is sent.
            int packetSizeForPassThrough = 512,
                packetDelayForPassThrough = 0;

            try
            {
                // A missing file name is an ArgumentException. The catch below handles only
                // PLCCommunicationError, so this reaches the caller of DownloadProgram.
                if (null == downloadSettings.DownloadFileName ||
                    0 == downloadSettings.DownloadFileName.Length)
                {
                    throw new ArgumentException("File Path Can not be Empty");
                }
                
                // Opens the port under the lock when it is closed. A failure is counted and the
                // method returns false without showing a message.
                if (m_connection.IsPortOpen == false)
                {
                    lock (sync)
                    {
                        if (!InitializeCommunication(true))
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false;
                        }
                    }
                }

                // If AutoStop is on, then PC will stop the PLC before proceeding.
                if (downloadSettings.AutoStopBeforeDownload &&
                    IsRunningWrapper())
                {
                    // Operand M8025 is written true before the stop when outputs are to be kept,
                    // so the write must come before StopPLC.
                    if (downloadSettings.KeepOutputDuringStop)
                    {
                        MonitorOperand operand = new MonitorOperand("M8025");
                        WriteOneBitOperandWrapper(operand, true);
                    }

                    // The controller is given 2000 as the stop argument. If it does not stop, the
                    // download ends with false here and no frame is sent.
                    if (false == StopPLC(2000))
                    {
                        return false;
                    }
                }

                long programSize = 0;
                byte[] retValue = new byte[80],
                byteRungArray = PackDownLoadData(downloadSettings.DownloadFileName, out programSize);

                // In ASCII mode each program byte becomes two uppercase hex characters, so 0x3A is
                // sent as '3','A'. The new array is filled from index 0; the four header slots are
                // added later when it is copied into the frame.
                if (downloadSettings.TransferMode != (int)TransferMode.Binary)
                {   //ASCII
                    // FC5A Protocol related settings                    
                    // Expand the size of the array to hold the ascii characters
                    // This is twice the size of the ladder array
                    byte[] newByteArray = new byte[(4 + (2 * byteRungArray.Length))];

                    //Convert the required input bytes to their respective ascii characters in the output array

                    for (int i = 0; i < programSize; i++)
                    {
                        // Convert the value to hex number and then to ascii
                        string temp = string.Format("{0:X}", byteRungArray[i]).PadLeft(2, '0');
                        // Translate the LSB to Hex Value & similarly MSB
                        newByteArray[i * 2] = (byte)(temp[0]);
                        // Byte i lands at 2i and 2i+1. Only the first programSize bytes are
                        // converted, so the spare bytes from PackDownLoadData are dropped.
                        newByteArray[i * 2 + 1] = (byte)(temp[1]);
                    }
                    // This becomes the array which is output
                    byteRungArray = newByteArray;
                }
                // Note: No byte conversion required for Binary data

                //getting the transfer mode and sending the program transfer request
                byte transferMode;

                // Lower-case 'p' asks for binary transfer and upper-case 'P' for ASCII. The byte
                // goes into the transfer request, and the request builder may replace it.
                if (downloadSettings.TransferMode == (int)TransferMode.Binary)
                {
                    transferMode = (byte)'p';
                }
                else
                {
                    transferMode = (byte)'P';
                }

                lock (sync)
                {

                    // Pass-through takes its packet size and delay from the pass-through settings
                    // and the baud rate that the conversion module reports. A direct serial link
                    // uses the normal serial packet size and delay.
                    if (isPassThrough)
                    {
                        ProtocolConversionModule passThroughModule = new ProtocolConversionModule(m_connection);

                        uint baudRateAfterUsbConfiguration = passThroughModule.GetBaudRate();
                        // Host communication stays off for the whole transfer. It is turned back
                        // on by the catch below or, on success, by FinalizeDownloadProcess.
                        ProtocolConversionModule.EnableDisableHostCommunication(false);
                        packetDelayForPassThrough = GlobalObjects.CommSettings.GetPauseBetweenPacketsForPassthru(baudRateAfterUsbConfiguration, LadderSerialiser.INIFilePath);
                        packetSizeForPassThrough = GlobalObjects.CommSettings.GetPassthroughPacketSize();
                    }
                    else
                    {
                        packetSizeForPassThrough = GlobalObjects.CommSettings.SerialComm.PacketSizeNormal;
                        packetDelayForPassThrough = (int)GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                    }


                    // The request carries the raw byte count, not the doubled ASCII length. A
                    // refusal or a bad reply becomes a PLCCommunicationError.
                    if (SendProgramTransferRequest(
                        (byte)Request.Write,
                        transferMode,
                        (int)programSize) == false)
                    {
                        throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                         (int)PlcCommunicationResourceId.IDS_DownloadFailed);
                    }

                    //create the header consisting of the STX, BCC and ETX characters
                    byte[] packet = new byte[(2 * programSize) + 7];
                    //head + programSize + 2 + CR
                    long tempValue;
                    // Number of payload bytes to copy: n in binary mode, 2n in ASCII mode.
                    if (downloadSettings.TransferMode == (int)TransferMode.Binary)
                    {
                        tempValue = programSize;
                    }
                    else
                    {
                        tempValue = programSize * 2;
                    }

                    // The payload starts at index 4, which leaves room for ENQ, the two device
                    // digits and '0'. The frame array holds 2n+7 bytes, which is enough for either
                    // mode.
                    System.Array.Copy(byteRungArray, 0L, packet, 4L, tempValue);


                    // Releases the program buffer as soon as its bytes sit in the frame.
                    byteRungArray = null;
                    //Formating the packet into Binary or ASCII based on transfer mode chosen

                    if (downloadSettings.TransferMode == (int)TransferMode.Binary)
                    {
                        // programSize now marks where the BCC goes, just after the data. A
                        // 1000-byte program in binary mode gives 1004.
                        programSize += 4;
                    }
                    else
                    {
                        // In ASCII mode the same 1000-byte program gives 4 + 2000 = 2004.
                        programSize = 4 + (2 * programSize);
                    }
                    //*formatting the packet in the FC5A specific protocol

                    byte[] targetDeviceNumberBytes = Encoding.ASCII.GetBytes(
                        string.Format("{0:X2}", GetDeviceNumber()));

                    // Header bytes: ENQ (0x05), the device number as two hex characters, and '0'.
                    packet[0] = (byte)('\x05');
                    packet[1] = targetDeviceNumberBytes[0];
                    packet[2] = targetDeviceNumberBytes[1];
                    packet[3] = (byte)'0';

                    // The BCC covers every byte before index programSize, header included. It is
                    // written as two hex characters followed by CR.
                    char[] programsizebyte = string.Format("{0:X2}", CalculateBCC(packet, (int)programSize)).ToCharArray();
                    packet[programSize] = (byte)programsizebyte[0];
                    packet[programSize + 1] = (byte)programsizebyte[1];
                    packet[programSize + 2] = (byte)'\x0D';

                    // programSize becomes the full frame length: 1004 + 3 = 1007 in binary mode,
                    // or 2007 in ASCII mode for the example above.
                    programSize += 3;
                    int bytesSent = 0,
                        packetSize = 1;
                    // On Ethernet the slice size depends on the path. Pass-through uses 32 bytes
                    // and a quarter of the delay, D12 uses 128, and other types use the configured
                    // Ethernet packet size.
                    if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                    {
                        if(isPassThrough)
                        {
                            packetDelayForPassThrough = packetDelayForPassThrough / 4;
                            packetSize = 32;
                        }
                        else if ((GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12))
                        {
                            packetSize = 128;
                        }
                        else
                        {
                            packetSize = GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes;
                        }

                        // A slice is never larger than a twentieth of the frame. A 1007-byte frame
                        // caps D12's 128 at 50, and a frame under 20 bytes gives 0, which the next
                        // check raises to 1.
                        packetSize = (int)Math.Min(packetSize, programSize / 20);

                        if (packetSize <= 0)
                        {    // Not allowed 0 value
                            packetSize = 1;
                        }

                        //Not Passthru        
                        if (!GlobalObjects.CommSettings.EthernetComm.IsPassthrough)
                        {
                            // A direct Ethernet link replaces any pass-through delay with the
                            // Ethernet setting. D12 is raised to at least 15 ms; every other type
                            // gets 30 ms added, so a setting of 10 becomes 15 for D12 and 40
                            // otherwise.
                            packetDelayForPassThrough = GlobalObjects.CommSettings.EthernetComm.PacketDelay;
                            if ((GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12) && (packetDelayForPassThrough < DownloadDelayMinValueFC5AD12))
                            {
                                packetDelayForPassThrough = DownloadDelayMinValueFC5AD12;
                            }
                            if ((GlobalFunctions.PLCType != EnumPLCTypes.FC5A_D12))
                            {
                                packetDelayForPassThrough += DownloadDelayOffset;
                            }
                        }
                    }
                    else
                    {
                        // Serial links use the packet size chosen inside the lock above.
                        packetSize = packetSizeForPassThrough;
                    }

                    if (GlobalFunctions.IsPhoneConnected())
                    {
                        // With a phone connection, the delay grows with the frame: a 2007-byte
                        // frame gives 2007/20/2 = 50 ms per slice, and 800 ms (16 times that) of
                        // waiting after the last slice.
                        packetDelayForPassThrough = (int)(programSize / 20 / 2);
                    }

                    //program download send main packet
                    int progressInPercent = 0;
                    // Current data-bits setting, kept so that it can be restored after a binary
                    // transfer has switched the port to 8.
                    int dataBits = GlobalObjects.CommSettings.GetDataBits();

                    // Set the dataBits to 8 bits
                    if (downloadSettings.TransferMode == (int)TransferMode.Binary)
                        m_connection.ChangeConnectionSetting("DATABITS", 8);

                    // Holds the conversion module of the last slice sent, because the pass-through
                    // reply is read through that instance.
                    ProtocolConversionModule protocolConversionModule = null;
                    int prevProgess = 10;
                    // Sends the frame slice by slice. The last slice is cut to what remains, and
                    // each slice is followed by the delay.
                    while (bytesSent < programSize)
                    {
                        if ((programSize - bytesSent) < packetSize)
                        {   // Do not go beyond the end of file
                            packetSize = (int)programSize - bytesSent;
                        }

                        // Set up & send the packet                       
                        byte[] reqBuffer = new byte[packetSize];
                        uint index = 0;
                        // Copies the bytes bytesSent to bytesSent+packetSize-1 into a buffer of
                        // the slice's size.
                        for (int i = bytesSent; i < (bytesSent + packetSize); i++)
                        {
                            reqBuffer[index++] = packet[i];
                        }

                        if (isPassThrough)
                        {
                            // Each pass-through slice gets a new module that sends it without
                            // waiting for a reply.
                            protocolConversionModule = new ProtocolConversionModule(m_connection, reqBuffer);
                            if (!protocolConversionModule.DispatchPacketWithNoReplyFromPLC())
                            {
                                throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                                 (int)PlcCommunicationResourceId.IDS_DownloadFailed);
                            }
                        }
                        else
                        {
                            // A direct write that reports fewer bytes than the slice aborts the
                            // download as a communication error.
                            if (packetSize != m_connection.Write(reqBuffer, packetSize))
                            {
                                throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                             (int)PlcCommunicationResourceId.IDS_DownloadFailed);
                            }
                        }

                        //increment the bytes sent to continue to the next packet
                        bytesSent += packetSize;

                        //Notice the progress of the transmission to the calling thread at appropriate intervals                        
                        progressInPercent = ((bytesSent) * 100) / (int)programSize;
                        // Progress is reported once the percentage reaches the next threshold (10,
                        // 20 and so on). The threshold rises by 10 per report, so a large jump is
                        // reported over several slices.
                        if (progressInPercent >= prevProgess)
                        {
                            ShowProgess(progressInPercent, bytesSent);
                            prevProgess += 10;
                        }

                        // Sleep for time specified in the configuration file, so that the PLC can
                        // respond appropriately
                        Thread.Sleep(packetDelayForPassThrough);
                    }

                    //indicate the completion of the sent transaction
                    ShowProgess(100, bytesSent);

                    if (byteRungArray != null)
                    {
                        byteRungArray = null;
                    }

                    // Time allowed for the controller's answer to the whole frame: 5000 ms in
                    // binary mode, doubled by the shift to 10000 ms in ASCII mode.
                    uint defaultResponseTimeoutMilliseconds = 5000;
                    if (downloadSettings.TransferMode != (int)TransferMode.Binary)
                    {
                        defaultResponseTimeoutMilliseconds <<= 1;
                    }

                    // Default response timeout time is 5 seconds.
                    if (GlobalFunctions.IsPhoneConnected())
                    {
                        Thread.Sleep(packetDelayForPassThrough * 16);
                    }

                    int retBytes = 0;
                    retValue = new byte[80];
                    Stopwatch watch = new Stopwatch();
                    // Pass-through polls the last slice's module for a decoded reply until one
                    // arrives or the timeout passes. Direct links use GetReplyFromPLC with the
                    // same timeout.
                    if (isPassThrough)
                    {
                        watch.Start();
                        do
                        {
                            retValue = protocolConversionModule.GetDecodedReply();

                            if (null != retValue && retValue.Length > 0)
                            {
                                retBytes = retValue.Length;
                            }
                            else
                            {
                                // -1 marks that no reply arrived, matching what GetReplyFromPLC
                                // returns on failure in the direct path.
                                retBytes = -1;
                            }

                            if (retValue != null && retValue.Length > 0) break;
                        } while (watch.ElapsedMilliseconds < defaultResponseTimeoutMilliseconds);
                    }
                    else
                    {
                        retBytes = GetReplyFromPLC(ref retValue, 80, defaultResponseTimeoutMilliseconds);
                    }

                    // No reply at all is a communication error. The catch then restores host
                    // communication and data bits and shows the message.
                    if (retBytes == -1)
                    {
                        throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                          (int)PlcCommunicationResourceId.IDS_DownloadFailed);
                    }

                    // Set the dataBits back to the original value on download completion
                    if (downloadSettings.TransferMode == (int)TransferMode.Binary)
                        m_connection.ChangeConnectionSetting("DATABITS", dataBits);

                    //verifying the response
                    if (VerifyReply(retValue, retBytes) == false)
                    {
                        // A reply that VerifyReply rejects is reported the same way. In binary
                        // mode the data bits have already been restored by this point.
                        throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                          (int)PlcCommunicationResourceId.IDS_DownloadFailed);
                    }

                    // Leaves with the lock still being released. In pass-through mode, host
                    // communication is switched back on later by FinalizeDownloadProcess.
                    return true;
                }
            }
            catch (PLCCommunicationError commExcep)
            {
                // On failure this undoes the transfer's changes, host communication and 8 data
                // bits, before showing the error and returning false.
                if (isPassThrough)
                {
                    ProtocolConversionModule.EnableDisableHostCommunication(true);
                }
                // The data bits are restored from the settings, not from the saved dataBits value,
                // because the failure may have come before that value was read.
                if (downloadSettings.TransferMode == (int)TransferMode.Binary)
                    m_connection.ChangeConnectionSetting("DATABITS", GlobalObjects.CommSettings.GetDataBits());
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)commExcep.Caption, (PlcCommunicationResourceId)commExcep.Title, 17);
                return false;
            }
        }
        #endregion

        #region Upload
        /// <summary>
        /// Prepares to Upload the program from the PLC.
        /// </summary>
        /// <returns> Returns true if Successful.</returns>
        private bool UploadProgramWithOriginalProtocol(IUploadSettings uploadSettings)
        {
            byte[] ret = null;
            string filename = uploadSettings.UploadFileName;
            ILadder ladder = null;
            byte[] status = new byte[50];
            bool isPassThrough = GlobalObjects.CommSettings.IsPassthrough;
            // Without a connection nothing is read and false is returned.
            if (!MakeConnectionWithPLC())
                return false;

            lock (sync)
            {
                try
                {
                    // The status reply gives the protection mode and the controller type
                    // character. If the read fails, the upload ends with false.
                    if (ReadPLCOperatingStatus(ref status) != 0)
                    {
                        // Uploading is refused for the PERMANENT_WP and INTELOCK_RP modes. The
                        // plain Exception thrown here is not one of the caught types, so it
                        // reaches the caller after the finally block.
                        ProtectType protect = GetPLCProtectionStatus(status);
                        if (protect == ProtectType.PERMANENT_WP ||
                            protect == ProtectType.INTELOCK_RP)
                        {
                            //Close the port which was opened in the beginning - if not control of port will not be turned over to WinProg.
                            m_connection.Close();
                            throw new Exception("Port is Write Protected");
                        }

                        ladder = new Ladder();
                        char c;
                        // The type character at index 3 picks the controller type. A character not
                        // listed leaves enumPlcType as it was, either from the constructor or from
                        // an earlier upload.
                        c = Convert.ToChar(status[3]);
                        if (c == '8')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_D12;
                        }
                        else if (c == '9')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_D12;
                        }
                        else if (c == 'B')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_D16R;
                        }
                        else if (c == '0')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_C16R2;
                        }
                        else if (c == '1')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_C24R2;
                        }
                        else if (c == '2')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_C16R2;
                        }
                        else if (c == '3')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_C24R2;
                        }
                        else if (c == '4')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_D16R;
                        }
                        else if (c == '6')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_D16R;
                        }
                        else if (c == 'A')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_D12;
                        }
                        else if (c == 'C')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_D32;
                        }
                        else if (c == 'E')
                        {
                            enumPlcType = EnumPLCTypes.FC5A_D16R;
                        }

                    }
                    else
                    {
                        // Without the status neither the protection nor the controller type is
                        // known, so the upload stops here. The finally block closes the port.
                        return false;
                    }

                    // The ladder's controller object converts the reported size below, so the type
                    // must be set first.
                    ladder.SetPlc(enumPlcType);

                    // Size placed in the read request. The size actually used comes from the
                    // controller's reply.
                    int noOfBytesDataFromPLC = 0xFFFF;
                    byte transfermode;

                    // 'p' asks for binary data and 'P' for ASCII, as in the download.
                    if (uploadSettings.TransferMode == (int)TransferMode.Binary)
                    {
                        transfermode = (byte)'p';
                    }
                    else
                    {
                        transfermode = (byte)'P';
                    }

                    byte[] datafromPLC = new byte[80];

                    if (isPassThrough)
                    {
                        // Pass-through host communication is switched off here and back on in the
                        // finally block.
                        ProtocolConversionModule.EnableDisableHostCommunication(false);
                        byte[] message = ProgramTransferRequestCommand(
                            (int)Request.Read,
                            transfermode,
                            noOfBytesDataFromPLC);

                        ProtocolConversionModule transferRequestModule = new ProtocolConversionModule(m_connection, message);
                        // The request goes out and the decoded reply comes back through the
                        // conversion module. An empty reply is treated as an unreachable
                        // controller.
                        datafromPLC = transferRequestModule.DispatchPacketAndGetReplyFromPLC().ToArray();

                        if (datafromPLC.Length == 0)
                        {
                            //Close the port which was opened in the beginning - if not control of port will not be turned over to WinProg.
                            m_connection.Close();
                            throw new Exception("Unable to send Request to PLC");
                        }

                    }
                    else
                    {
                        // Direct links send the request and wait 500 ms for the reply. A timeout
                        // closes the port and returns false.
                        if (SendProgramTransferRequest((int)Request.Read, transfermode, noOfBytesDataFromPLC) == false)
                        {
                            //Close the port which was opened in the beginning - if not control of port will not be turned over to WinProg.
                            m_connection.Close();
                            throw new Exception("Unable to send Request to PLC");
                        }

                        //retrieve the response
                        if (GetReplyFromPLC(ref datafromPLC, 80/*80 bytes really reqd*/, 500) == -1)
                        {
                            //Close the port which was opened in the beginning - if not control of port will not be turned over to WinProg.
                            m_connection.Close();
                            return false;
                        }
                    }

                    uint programSize = 0;

                    //verify the reply received from the PLC to check if it supports the required formatting
                    if ((datafromPLC[0] == (byte)CtrlChar.ACK) &&
                        (datafromPLC[3] == (byte)'1'))
                    {
                        // An ACK with '1' at index 3 accepts the request. The program size follows
                        // as eight ASCII hex digits starting at index 5.
                        byte[] byteArray = new byte[9];
                        System.Array.Copy(datafromPLC, 5, byteArray, 0, 8);
                        byteArray[8] = 0;
                        //get the size of the program from the first set of bytes
                        long programSizeInHex = long.Parse(Encoding.ASCII.GetString(byteArray),NumberStyles.HexNumber);
                        // The size that is read back goes through GetTotalCodeSize for the current
                        // type before it sizes the reply.
                        programSize = (uint)ladder.GetPlc().GetTotalCodeSize(programSizeInHex);
                    }
                    else if ((datafromPLC[0] == (byte)CtrlChar.ACK) &&
                        (datafromPLC[3] == (byte)'2') &&
                        (datafromPLC[4] == (byte)'1') &&
                        (datafromPLC[5] == (byte)'3'))
                    {
                        //Error showing
                        this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload,
                                                   PlcCommunicationResourceId.IDS_UploadFailed,
                                                      PlcCommunicationResourceId.IDS_NGCodeFc5aCpuPortError,
                                                      2,
                                                      false,
                                                      17);

                        //Close the port which was opened in the beginning - if not control of port will not be turned over to WinProg.
                        m_connection.Close();
                        // An ACK with "213" from index 3 is shown as the CPU port error message,
                        // and the upload stops.
                        return false;
                    }
                    else if ((datafromPLC[0] == (byte)CtrlChar.ACK) &&
                         (datafromPLC[3] == (byte)'2') &&
                         (datafromPLC[4] == (byte)'1') &&
                         (datafromPLC[5] == (byte)'4'))
                    {
                        //Error showing
                        this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload,
                                                   PlcCommunicationResourceId.IDS_UploadFailed,
                                                      PlcCommunicationResourceId.IDS_MemoryCartrigeError,
                                                      2,
                                                      false,
                                                      129);

                        //Close the port which was opened in the beginning - if not control of port will not be turned over to WinProg.
                        m_connection.Close();
                        // An ACK with "214" is shown as the memory cartridge error message, and
                        // the upload stops.
                        return false;
                    }
                    else
                    {
                        //Error showing
                        this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload,
                                                   PlcCommunicationResourceId.IDS_UploadFailed,
                                                      PlcCommunicationResourceId.IDS_TransmissionGarbled,
                                                      2,
                                                      false,
                                                      17);

                        //Close the port which was opened in the beginning - if not control of port will not be turned over to WinProg.
                        m_connection.Close();
                        // Any other reply is shown as a garbled transmission.
                        return false;
                    }

                    //So far size is hex value, need to convert into ASCII
                    //Allocate the size of the reply array based upon the program size received
                    uint replySize;
                    // The reply frame is 4 header bytes, the data, 2 BCC digits and CR: n+7 bytes
                    // in binary mode and 2n+7 in ASCII mode. A 1000-byte program means 1007 or
                    // 2007 bytes.
                    if (uploadSettings.TransferMode == (int)TransferMode.Binary)
                        replySize = programSize + 7;
                    else
                        replySize = (2 * programSize) + 7;

                    // One spare byte beyond the expected reply length.
                    ret = new byte[replySize + 1];

                    Thread.Sleep(2);

                    // Temporarily change data bits to 8 bits
                    if (uploadSettings.TransferMode == (int)TransferMode.Binary)
                        PreUploadSetting();

                    byte[] commandToPLC = UploadCommand();

                    ProtocolConversionModule protocolConversionModule = null;

                    if (isPassThrough)
                    {
                        // Pass-through replies carry more bytes than the frame, so the expected
                        // total used for progress is raised by 30 per 1038 bytes plus 30. A reply
                        // of 2007 bytes becomes 2007 + 30 + 30 = 2067.
                        replySize = replySize + (replySize / 1038) * 30 + 30;
                        protocolConversionModule = new ProtocolConversionModule(m_connection, commandToPLC);
                        if (protocolConversionModule.DispatchPacketWithNoReplyFromPLC() == false)
                        {
                            m_connection.Close();
                            return false;
                        }
                    }
                    else
                    {
                        // A direct upload command has to be written in full (8 bytes), or the port
                        // is closed and false returned.
                        if (m_connection.Write(commandToPLC, NoOfBytesUpload) != NoOfBytesUpload)
                        {
                            commandToPLC = null;
                            m_connection.Close();
                            return false;
                        }
                    }

                    int noBytesRead = 0;
                    byte[] packet = null;
                    int progressPercentage = 0;
                    int prevPercentage = 10;
                    if (isPassThrough)
                    {
                        // Raw pass-through bytes are collected here before they are split into
                        // packets and decoded.
                        List<byte> replyBytesInListFormat = new List<byte>(196605);

                        byte[] destDataByteFormat = new byte[512];
                        int readByte = 0;
                        int readByteRetryCount = 0;
                        do
                        {
                            readByteRetryCount = 0;
                            // Each read is tried up to three times while it returns 0 bytes. Three
                            // empty reads in a row end the outer loop, which is how the end of the
                            // pass-through stream is detected.
                            do
                            {
                                readByteRetryCount++;
                                readByte = m_connection.Read(ref destDataByteFormat, 512);
                            }
                            while (readByte == 0 && readByteRetryCount < 3);

                            noBytesRead += readByte;
                            for (int i = 0; i < readByte; i++)
                            {
                                replyBytesInListFormat.Add(destDataByteFormat[i]);
                                // Progress is measured against the raised pass-through estimate,
                                // so it can stay below 100 until the final report.
                                progressPercentage = (int)((noBytesRead * 100) / replySize);
                                if (progressPercentage >= prevPercentage)
                                {
                                    ShowProgess(progressPercentage, noBytesRead);
                                    prevPercentage += 10;
                                }
                            }

                        } while (readByte > 0);

                        ShowProgess(100, noBytesRead);

                        // The raw stream is split into pass-through packets, and each packet is
                        // decoded by the module that sent the command. The joined result is the
                        // controller's frame.
                        List<List<byte>> replyBytesListsInPackets = ProtocolConversionModule.BreakIntoPackets(replyBytesInListFormat);
                        int packetCount = replyBytesListsInPackets.Count;
                        List<byte> decodedReplyBytesInListFormat = new List<byte>();

                        for (int i = 0; i < packetCount; i++)
                        {
                            decodedReplyBytesInListFormat.AddRange(protocolConversionModule.DecodeReply(replyBytesListsInPackets[i]));
                        }

                        // The decoded frame replaces ret, and its length becomes the count that
                        // VerifyReply checks.
                        ret = decodedReplyBytesInListFormat.ToArray();
                        noBytesRead = ret.Length;
                    }
                    else
                    {
                        // Direct reads take up to 100 bytes at a time until the expected reply
                        // length is reached.
                        int readByte = 100;

                        // Start reading the data in blocks of 100 characters
                        while (noBytesRead < replySize)
                        {
                            // This if loop is to ensure that PC does not read more
                            // than the number of bytes required        
                            if ((replySize - noBytesRead) < 100)
                            {
                                // The last block asks only for what remains, so no bytes are read
                                // past the frame: 2007 bytes means twenty blocks of 100 and then
                                // 7.
                                readByte = (int)(replySize - noBytesRead);
                            }

                            packet = new byte[readByte + 1];

                            // A read of 0 bytes aborts the upload. The port is closed and the
                            // finally block runs.
                            int regetValue = m_connection.Read(ref packet, readByte);

                            if (regetValue > 0)
                            {
                                System.Array.Copy(packet, 0, ret, noBytesRead, regetValue);
                                noBytesRead += regetValue;

                                progressPercentage = (int)((noBytesRead * 100) / replySize);
                                if (progressPercentage >= prevPercentage)
                                {
                                    ShowProgess(progressPercentage, noBytesRead);
                                    prevPercentage += 10;
                                }
                            }
                            else if (regetValue == 0)
                            {
                                // This Else If condition is introduced to specially to take care of PLC Lockup conditions
                                // So if this part of the code executes, then there is something wrong in PLC END- SOmething
                                // is wrong with the PLC
                                // Termininting reading process
                                commandToPLC = null;
                                m_connection.Close();
                                return false;
                            }
                        }
                    }

                    // Increase the value to 100 to show that it has reached 100%
                    ShowProgess(100, noBytesRead);

                    // Reset the dataBits to the original value

                    if (uploadSettings.TransferMode == (int)TransferMode.Binary)
                        PostUploadSetting();

                    // ASCII uploads pause 1000 ms before the reply is verified.
                    if (uploadSettings.TransferMode != (int)TransferMode.Binary)
                    {
                        Thread.Sleep(1000);
                    }
                    //check the reply received
                    if (!VerifyReply(ret, noBytesRead))
                    {
                        commandToPLC = null;
                        return false;
                    }

                    // If the transfer mode is ASCII
                    if (uploadSettings.TransferMode != (int)TransferMode.Binary)
                    {
                        // Decodes the ASCII payload back to bytes. The result is copied over ret
                        // from index 4, which gives the same layout as a binary reply: 4 header
                        // bytes followed by the program bytes.
                        byte[] returnArray = new byte[programSize + 1];
                        int byteArrayIndex = 0;

                        for (long i = 0; i < programSize; i++)
                        {
                            // Byte i comes from the characters at 2i+4 and 2i+5, so byte 0 uses
                            // indexes 4 and 5 and byte 1 uses 6 and 7.
                            byteArrayIndex = 2 * ((int)i) + 4;
                            // If the value is greater than 0x80 it is going to be
                            // exception
                            try
                            {
                                // Convert the ascii to hex number
                                string value = string.Format("{0:X}{1:X}", (char)ret[byteArrayIndex], (char)ret[byteArrayIndex + 1]);
                                // The two characters are parsed as one base-16 byte, so "3A" gives
                                // 58. A non-hex character throws, and the upload returns false.
                                returnArray[i] = Convert.ToByte(value, 16);
                            }
                            catch
                            {
                                return (false);
                            }
                        }
                        // Sufficient Buffer after the last part on reply array
                        returnArray.CopyTo(ret, 4);
                    }

                    // Write the data into the file
                    if (this.WriteUploadDataToFile(filename, ret, programSize))
                    {

                        byte[] firmwareConfigPageBinFileData = null;
                        // Web pages are uploaded only from FC5A_D12 and only when the user asked
                        // for them.
                        if (enumPlcType.Equals(EnumPLCTypes.FC5A_D12) && uploadSettings.UploadUserWebPages)
                        {
                            if (UploadCustomHTMLData(out firmwareConfigPageBinFileData))
                            {
                                // The image is saved as MPFSImg2.bin next to the program file, the
                                // same place DownloadCustomHTMLData looks for it.
                                string OutputFirmwarePageBinFileName = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(filename)) +
                                    "MPFSImg2.bin";
                                GlobalFunctions.WriteDataToFile(firmwareConfigPageBinFileData, OutputFirmwarePageBinFileName);
                            }
                            else
                            {
                                // A failed web page upload still reports the program upload as
                                // succeeded, with an extra note, and the method returns true.
                                this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload,
                                                        PlcCommunicationResourceId.IDS_UploadSucceeded,
                                                        PlcCommunicationResourceId.IDS_UploadUserWebPagesFailed,
                                                        3,
                                                        false,
                                                        17);
                            }
                        }
                        return (true);
                    }
                    else
                    {
                        return (false);
                    }
                }
                catch (ArgumentException arg)
                {
                    // Argument, overflow and format exceptions are rethrown to the caller.
                    // Communication errors are shown and turned into false. The finally block runs
                    // in every case.
                    throw arg;
                }
                catch (OverflowException oe)
                {
                    throw oe;
                }
                catch (FormatException fe)
                {
                    throw fe;
                }
                catch (PLCCommunicationError commExcep)
                {
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)commExcep.Caption, (PlcCommunicationResourceId)commExcep.Title, 17);
                    return false;
                }
                finally
                {
                    // Every exit path, successful or not, switches pass-through host communication
                    // back on and closes the port.
                    if (GlobalObjects.CommSettings.IsPassthrough)
                        ProtocolConversionModule.EnableDisableHostCommunication(true);
                    m_connection.Close();
                }
            }
        }
        #endregion

        #region Others

        /// <summary>
        /// Wrapper used after a program download. It returns true unless a web page image was
        /// found, requested and failed. The type must be D12, and the link must be direct, or
        /// pass-through over a non-serial link, or USB CDC.
        /// </summary>
        private bool DownloadCustomHTMLData(IDownLoadSettings downloadSettings, bool isPassThrough)
        {
            bool isUserWebPagesDownloaded = true;
            if ((GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12) &&
                (!isPassThrough ||
                 GlobalObjects.CommSettings.SelectedConnectionType != CommunicationSettings.ConnectionType.Serial ||
                 GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed))
            {
                // The image is expected as MPFSImg2.bin in the same folder as the program file.
                string htmlWebPageSourceFilePath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(downloadSettings.DownloadFileName)) +
                                "MPFSImg2.bin";

                // With no image file or no request, the wrapper reports success, so the completion
                // message shows no web page failure.
                if (File.Exists(htmlWebPageSourceFilePath) && downloadSettings.DownloadUserWebPages)
                {
                    // The Ethernet packet delay passed here is replaced inside the worker by the
                    // current link's setting.
                    if (this.DownloadCustomHTMLData(htmlWebPageSourceFilePath, downloadSettings, GlobalObjects.CommSettings.EthernetComm.PacketDelay))
                    {
                        isUserWebPagesDownloaded = true;
                    }
                    else
                    {
                        isUserWebPagesDownloaded = false;
                    }
                }
            }
            return isUserWebPagesDownloaded;
        }

        /// <summary>
        /// Ends a download. In pass-through mode it switches host communication back on, and unless
        /// this is an automatic download it shows the completion message for the scenario.
        /// </summary>
        private void FinalizeDownloadProcess(IDownLoadSettings downloadSettings, bool isPassThrough, bool isUserWebPagesDownloaded)
        {
            if (isPassThrough)
            {
                ProtocolConversionModule.EnableDisableHostCommunication(true);
            }

            // Automatic downloads show no message, but pass-through host communication is still
            // restored above.
            if (!downloadSettings.AutoDownload)
            {
                switch (downloadSettings.DownloadScenario)
                {
                    // Unknown scenarios are handled like LOADPROG and LOADSTOP.
                    default:
                    case DownloadDialogType.LOADPROG:
                    case DownloadDialogType.LOADSTOP:

                        if (isUserWebPagesDownloaded)
                        {
                            this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                         PlcCommunicationResourceId.IDS_DownloadSucceeded,
                                                         3,
                                                         false,
                                                         120);
                        }
                        else
                        {
                            this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                         PlcCommunicationResourceId.IDS_DownloadSucceeded,
                                                         PlcCommunicationResourceId.IDS_DownloadUserWebPagesFailed,
                                                         3,
                                                         false,
                                                         120);
                        }
                        break;

                    // For LOADSTOP_AUTOSTART the message does not take the web page result into
                    // account.
                    case DownloadDialogType.LOADSTOP_AUTOSTART:

                        this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                     PlcCommunicationResourceId.IDS_DownloadSucceeded,
                                                     PlcCommunicationResourceId.IDS_OnlineTestWriteSuccessful,
                                                     3,
                                                     false,
                                                     120);
                        break;

                    case DownloadDialogType.LOADWHILERUN:

                        // For LOADWHILERUN the result of ConfirmTestProgram decides between the
                        // success and the failure message.
                        if (this.ConfirmTestProgram())
                        {
                            this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                         PlcCommunicationResourceId.IDS_DownloadSucceeded,
                                                         PlcCommunicationResourceId.IDS_DownloadDuringRunSuccessful,
                                                         3,
                                                         false,
                                                         120);
                        }
                        else
                        {
                            this.m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                                         PlcCommunicationResourceId.IDS_DownloadFailed,
                                                         PlcCommunicationResourceId.IDS_DownloadDuringRunFailed,
                                                         3,
                                                         false,
                                                         120);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends a web page image in 256-byte chunks. A size request comes first, and each chunk
        /// waits for its reply. It returns false without sending when the type is not D12, when
        /// pass-through is on, or on serial without USB CDC.
        /// </summary>
        private bool DownloadCustomHTMLData(string customHTMLOutputFilePath, IDownLoadSettings downloadSettings, int delayInMSec)
        {
            bool downloadStatus = false;
            byte[] responseData = new byte[80];

            if (GlobalFunctions.PLCType != EnumPLCTypes.FC5A_D12 ||
                GlobalObjects.CommSettings.IsPassthrough ||
                GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial && !GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
            {
                return downloadStatus;
            }

            try
            {
                // The port is opened if needed, as in the program download. A failure is counted
                // and returns false.
                if (m_connection.IsPortOpen == false)
                {
                    lock (sync)
                    {
                        if (!InitializeCommunication(true))
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false;
                        }
                    }
                }

                long programSize = 0;
                // The whole image is read into memory, and programSize gets the file length.
                byte[] fileData = PackDownLoadData(customHTMLOutputFilePath, out programSize);

                lock (sync)
                {
                    // The delay parameter is overwritten: Ethernet uses its packet delay, raised
                    // to at least 15 ms, and other links use the normal serial delay.
                    if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                    {
                        delayInMSec = GlobalObjects.CommSettings.EthernetComm.PacketDelay;
                        if (delayInMSec < DownloadDelayMinValueFC5AD12)
                        {
                            delayInMSec = DownloadDelayMinValueFC5AD12;
                        }
                    }
                    else
                    {
                        delayInMSec = (int)GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                    }

                    // The PLC must accept the size request before any chunk is sent.
                    if (SendPICFileDataTransferRequest(Request.Write, programSize))
                    {
                        //creating the array to hold user program
                        byte[] byteProgramBuffer = new byte[programSize];

                        //copy the program into the required array size
                        System.Array.Copy(fileData, 0L, byteProgramBuffer, 0L, programSize);

                        int progress = 0;
                        int prevPercentage = 10;

                        // Chunk size in bytes. Each chunk travels in its own WHB frame with its
                        // offset as the address.
                        int reqChunkSize = 256;
                        byte[] reqBufferPICDataChunk = new byte[reqChunkSize];

                        byte[] deviceNo = Encoding.ASCII.GetBytes(GetDeviceNumber().ToString("X2"));
                        // Chunks are flagged as continuing until fewer than 256 bytes remain.
                        bool notLast = true;
                        int bytesSentLocal = 0;
                        // Each reply, for the request and for every chunk, gets 1000 ms.
                        uint replyTimeOut = 1000;
                        downloadStatus = true;

                        // The loop stops after the first failed write or rejected reply. That
                        // iteration still advances the count and sleeps before the loop ends.
                        while (bytesSentLocal < programSize && downloadStatus)
                        {
                            #region Download

                            // A 600-byte image goes out as 256 bytes at offset 0, 256 at offset
                            // 256, and 88 at offset 512 flagged as last.
                            if (programSize - bytesSentLocal < reqChunkSize)
                            {
                                notLast = false;
                                reqChunkSize = (int)programSize - bytesSentLocal;
                            }

                            reqBufferPICDataChunk = new byte[reqChunkSize];
                            System.Array.Copy(byteProgramBuffer, bytesSentLocal, reqBufferPICDataChunk, 0, reqChunkSize);
                            int dataSizeInBytes = reqChunkSize;
                            // The offset sent so far is the chunk's address, so the controller
                            // places each chunk directly after the previous one.
                            byte[] messageBuffer = PICDataChunkTransferRequestCommand(
                                reqBufferPICDataChunk,
                                dataSizeInBytes,
                                deviceNo,
                                notLast,
                                bytesSentLocal);

                            // A write that reports fewer bytes than the frame fails the download
                            // without waiting for a reply.
                            if (messageBuffer.Length != m_connection.Write(messageBuffer, messageBuffer.Length))
                            {
                                //returning no data has been sent
                                downloadStatus = false;
                            }
                            else
                            {
                                int replySizeInBytes = GetReplyFromPLC(ref responseData, 80, replyTimeOut);
                                downloadStatus = VerifyReplyForCustomHTML(responseData, replySizeInBytes);
                            }

                            bytesSentLocal = bytesSentLocal + reqChunkSize;
                            Console.WriteLine("Bytes written: {0}/{1}", bytesSentLocal, programSize);
                            // Progress is reported at 10% steps, as in the program download.
                            progress = (bytesSentLocal * 100) / (int)programSize;
                            if (progress >= prevPercentage)
                            {
                                ShowProgess(progress, bytesSentLocal);
                                prevPercentage += 10;
                            }

                            #endregion

                            Thread.Sleep(delayInMSec);
                        }

                        //notify the progess of the download to the main UI thread
                        ShowProgess(100, bytesSentLocal);
                    }
                    else
                    {
                        // The size request was refused or went unanswered, so no chunk is sent.
                        downloadStatus = false;
                    }
                }
            }
            catch (PLCCommunicationError commExcep)
            {
                downloadStatus = false;
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)commExcep.Caption, (PlcCommunicationResourceId)commExcep.Title, 17);
                return downloadStatus;
            }
            return downloadStatus;
        }

        ///<Summary>
        ///Uploads the rung data from the PLC.
        ///</Summary>
        ///<returns>Returns true if Successful else false</returns>
        public override bool UploadProgram(IUploadSettings uploadSettings)
        {
            // Same choice as the download. Newer firmware goes to the base upload, and the
            // caller's settings are switched to ASCII first.
            if (CanOriginalProtocolUse())
            {
                return UploadProgramWithOriginalProtocol(uploadSettings);
            }
            else
            {
                uploadSettings.TransferMode = (int)TransferMode.ASCII;
                return base.UploadProgram(uploadSettings);
            }
        }
        // Checks if the Program in the PLC is protected.
        public override bool IsProtected(bool checkSysVersion)
        {
            // Check to see if the PLC supports the required version number to retrieve the PLC data.
            if (checkSysVersion)
            {
                //force a check of the PLC version
                int version = -1;
                // The version is read under the lock. A failed read counts as "not protected".
                lock (sync)
                {
                    version = ReadPlcFirmwareVersion();
                }
                if (version == -1)
                {
                    //version not supported
                    return false;
                }
                else
                {
                    // Hex digits are read as decimal here too: 0x110 gives 110 and passes, while
                    // 0x109 gives 109 and returns false before the status is read.
                    int.TryParse(version.ToString("X3"), out version);
                    if (version < FC5A_BOOK_SYSTEM_VER_110)
                    {
                        // Fail
                        return (false);
                    }
                }
            }
            // Get the operation status from the PLC to find out if the PLC is Write Protected or Read Write Protected.
            byte[] plcResponse = new byte[50];
            lock (sync)
            {
                if (ReadPLCOperatingStatus(ref plcResponse) != 0)
                {
                    // Index 2 of the status reply holds the protection mode as an ASCII digit.
                    // Subtracting 48 ('0') gives the enum value, so '2' becomes 2.
                    switch ((ProtectProgramMode)(plcResponse[2] - 48))
                    {
                        case ProtectProgramMode.PERMANENT_WP:
                        case ProtectProgramMode.INTELOCK_RP:
                        case ProtectProgramMode.INTELOCK_WP:
                            // Exit with True - Protected
                            return (true);
                    }
                }
            }
            return (false);
        }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Prepares to Download the program into the PLC.
        /// </summary>
        /// <param name="fileName"> Name of the program file.</param>
        /// <param name="programSizeInBytes">Address of the variable where the size of the program is returned.</param>
        /// <returns> Returns the prepared program.</returns>
        public override byte[] PackDownLoadData(string fileName, out long programSizeInBytes)
        {
            // A null or empty name raises ArgumentNullException with the text as its parameter
            // name. A name that does not exist raises FileNotFoundException.
            if (fileName == string.Empty || fileName == null)
                throw new ArgumentNullException("File name cannot be empty");

            if (!File.Exists(fileName))
                throw new FileNotFoundException("File Does not exists");

            byte[] datafromfile;

            long programBytesCount = 0;
            FileStream fp1 = File.OpenRead(fileName);

            programBytesCount = fp1.Length;
            // The buffer is 10 bytes longer than the file. Callers must use the size from the out
            // value, not the array length.
            datafromfile = new byte[programBytesCount + 10];

            fp1.Read(datafromfile, 0, (int)programBytesCount);
            fp1.Close();

            //Save the program size in bytes to the reference variable
            programSizeInBytes = programBytesCount;

            return (datafromfile);
        }

        /// <summary>
        /// Sends the program transfer request. For a read it only sends, and returns whether the
        /// send worked. For a write it waits for the controller's answer and returns VerifyReply's
        /// verdict on it.
        /// </summary>
        protected override bool SendProgramTransferRequest(byte requestType, byte TransferMode, int programSize)
        {
            byte[] messageBuffer = new byte[80];
            byte[] pRetValue = new byte[80];
            int noOfBytesReceived = 0;
            bool isOperationCompleted = true;

            //Retrieve the formatted program transfer request
            messageBuffer = ProgramTransferRequestCommand(requestType, TransferMode, programSize);

            // In pass-through mode a read request is sent without waiting. A write request waits
            // for the decoded reply, and an empty reply counts as failure.
            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule passthroughManager = new ProtocolConversionModule(m_connection, messageBuffer);

                if (requestType == (byte)Request.Read)
                {
                    isOperationCompleted = passthroughManager.DispatchPacketWithNoReplyFromPLC();
                }
                else
                {
                    pRetValue = passthroughManager.DispatchPacketAndGetReplyFromPLC().ToArray();
                    if (pRetValue.Length == 0)
                    {
                        isOperationCompleted = false;
                    }
                    else
                    {
                        noOfBytesReceived = pRetValue.Length;
                    }
                }
            }
            else
            {
                // Direct links write the whole frame. Only a write request then waits 500 ms for a
                // reply, and a timeout returns false at once.
                if (m_connection.Write(messageBuffer, messageBuffer.Length) != messageBuffer.Length)
                {
                    isOperationCompleted = false;
                }
                else
                {
                    //if the request is download then wait for a reply from the PLC
                    if (requestType != (byte)Request.Read)
                    {
                        noOfBytesReceived = GetReplyFromPLC(ref pRetValue, 80, 500);
                        if (noOfBytesReceived == -1)
                        {
                            isOperationCompleted = false;
                        }
                        else
                        {
                            isOperationCompleted = true;
                        }

                        //check to see if the PLC responded appropriately
                        if (false == isOperationCompleted)
                        {
                            return (isOperationCompleted);
                        }
                    }
                }
            }

            //if the request is read then no need to verify the reply
            if (requestType == (byte)Request.Read && pRetValue.Length != 0)
            {
                // For a read, pRetValue still has its 80-byte allocation, so the method returns
                // here in every read case without verifying a reply.
                return (isOperationCompleted);
            }

            //verify the reply received from the PLC
            if (VerifyReply(pRetValue, noOfBytesReceived) == false)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Sends the web page size request and accepts it only when a reply arrives within 1000 ms
        /// and VerifyReply approves it.
        /// </summary>
        private bool SendPICFileDataTransferRequest(Request requestType, long programSize)
        {
            bool isOperationCompleted = false;
            byte[] messageBuffer = PICDataTransferRequestCommand(requestType, programSize);
            byte[] pRetValue = new byte[80];
            int noOfBytesReceived = 0;
            uint replyTimeOut = 1000;

            if (m_connection.Write(messageBuffer, messageBuffer.Length) == messageBuffer.Length)
            {
                noOfBytesReceived = GetReplyFromPLC(ref pRetValue, 80, replyTimeOut);
                isOperationCompleted = !(noOfBytesReceived == -1);
            }
            if (isOperationCompleted)
            {
                if (VerifyReplyForCustomHTML(pRetValue, noOfBytesReceived) == false)
                { isOperationCompleted = false; }
            }
            return isOperationCompleted;
        }

        /// <summary>
        /// Web page size request: ENQ, device digits, '1' (more follows), the read/write flag, 'H'
        /// (the web page area that the chunks address with "WHB"), the size as eight hex
        /// characters, BCC and CR.
        /// </summary>
        private byte[] PICDataTransferRequestCommand(Request requestType, long programSize)
        {
            // With device 1 and 1500 bytes the frame is ENQ "01" '1', the request byte, 'H',
            // "000005DC", two BCC digits and CR: 17 bytes.
            List<byte> returnValue = new List<byte>();

            returnValue.Add(cENQ);
            returnValue.AddRange(Encoding.ASCII.GetBytes(GetDeviceNumber().ToString("X2")));
            returnValue.Add(Continue);
            returnValue.Add((byte)requestType);
            returnValue.Add((byte)'H');
            returnValue.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:X8}", programSize)));
            // The BCC is computed over every byte added so far, ENQ included, and appended as two
            // hex characters.
            returnValue.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:X2}", CalculateBCC(returnValue.ToArray()))));
            returnValue.Add((byte)'\x0D');

            return returnValue.ToArray();
        }

        /// <summary>
        /// A web page reply is an ordinary reply: ACK with the OK result and a matching BCC.
        /// </summary>
        private bool VerifyReplyForCustomHTML(byte[] reply, int replyLength)
        {
            return VerifyReply(reply, replyLength);
        }

        /// <summary>
        /// Reads the user web pages back as the program upload does: a read request answered with
        /// the size (eight hex digits from index 5), then one binary frame of the 4 header bytes,
        /// the data, 2 BCC digits and CR.
        /// </summary>
        private bool UploadCustomHTMLData(out byte[] webPageData)
        {
            webPageData = null;
            byte[] reply = new byte[80];
            // The read request uses 0xFFFF as its size. The controller's reply supplies the real
            // size.
            byte[] request = PICDataTransferRequestCommand(Request.Read, 0xFFFF);

            if (m_connection.Write(request, request.Length) != request.Length)
                return false;
            int replyLength = GetReplyFromPLC(ref reply, 80, 1000);
            if (!VerifyReplyForCustomHTML(reply, replyLength))
                return false;

            // The size is eight ASCII hex digits starting at index 5 of the reply, so "000005DC"
            // means 1500 bytes.
            long size = long.Parse(Encoding.ASCII.GetString(reply, 5, 8), NumberStyles.HexNumber);
            // The frame holds the size plus 7: 4 header bytes, the data, 2 BCC digits and CR.
            byte[] data = new byte[size + 7];
            // The whole frame is read by its expected length and verified before any data is taken
            // from it.
            replyLength = GetReplyFromPLCBySize(ref data, (int)size + 7);
            if (!VerifyReplyForCustomHTML(data, replyLength))
                return false;

            webPageData = new byte[size];
            // The image bytes start after the 4 header bytes.
            System.Array.Copy(data, 4, webPageData, 0, size);
            return true;
        }

        /// <summary>
        /// Builds one web page chunk frame. It holds STX, the device digits, the continue/last
        /// flag, "WHB", the address as eight hex characters, the length as four, the raw data, the
        /// BCC and CR. A 256-byte chunk makes a 278-byte frame.
        /// </summary>
        private byte[] PICDataChunkTransferRequestCommand(byte[] data, int noOfBytes, byte[] deviceNo, bool notLast, int dataAddress)
        {
            List<byte> returnValue = new List<byte>();

            returnValue.Add((byte)'\x02');//Start of packet marker
            Array.ForEach(deviceNo, (dNumber) => returnValue.Add(dNumber));//Device Number 
            // '1' marks more chunks to come and '0' marks the last one, as the caller's notLast
            // decides.
            returnValue.Add(notLast == true ? (byte)Continue : (byte)'0'); //Continue/Last packet mark

            returnValue.Add((byte)'W');//Command 
            returnValue.Add((byte)'H');//Command Type 
            returnValue.Add((byte)'B');

            //Address at which to copy the data 
            byte[] byteArray = Encoding.ASCII.GetBytes(string.Format("{0:X8}", dataAddress));
            // For offset 512 the address field is "00000200".
            returnValue.AddRange(byteArray);

            //Number of Bytes to in the Data Transfer Request 
            byteArray = Encoding.ASCII.GetBytes(string.Format("{0:X4}", noOfBytes));
            // For a 256-byte chunk the length field is "0100". The data that follows is raw, not
            // hex-encoded.
            returnValue.AddRange(byteArray);

            //Add the data to be transferred
            returnValue.AddRange(data);

            //BCC 
            uint bcc = CalculateBCC(returnValue.ToArray());
            // The BCC covers STX through the last data byte and is appended as two hex characters
            // before CR.
            byteArray = Encoding.ASCII.GetBytes(string.Format("{0:X2}", bcc));
            returnValue.AddRange(byteArray);

            //CR
            returnValue.Add((byte)'\x0D');

            return returnValue.ToArray();
        }

        /// <summary>
        /// Prepares the array to Put the PLC into the required downloading mode.
        /// </summary>
        public override void PreDownloadSetting()
        {
            // Change the number of bits to 8 prior to Download to emulate RS232
            // This needs to be in put as part of the FC5A specific Protocol Commands
            // Each Communication protocol can have its own specific Pre & Post Download & Upload Settings
            m_connection.ChangeConnectionSetting("DATABITS", 8);
        }

        /// <summary>
        /// Prepares the array to Change the System settings to ASCII.
        /// </summary>
        public override void PostDownloadSetting()
        {
            //change the number of bits back to 7
            m_connection.ChangeConnectionSetting("DATABITS", 7);
        }

        public override void PreUploadSetting()
        {
            // Change the number of bits to 8 during Upload, this needs to be Unique to the FC5A PLC
            // & hence sits as part of the PLC Protocol
            m_connection.ChangeConnectionSetting("DATABITS", 8);
        }

        public override void PostUploadSetting()
        {
            // Change Back the number of bits at the end of the upload
            m_connection.ChangeConnectionSetting("DATABITS", 7);
        }

        /// <summary>
        /// The frame is ENQ, two device digits, '1', the read/write byte, the mode byte, an
        /// optional data-type byte, the size as eight hex characters, two BCC digits and CR.
        /// Building it queries the controller's firmware and status again, so each call costs extra
        /// round trips.
        /// </summary>
        public override byte[] ProgramTransferRequestCommand(byte readWrite, byte transferMode, int programSize)
        {
            //STX, DEVICE No, CONTINUE/LAST, Transfer mode,Data type,2 for task, 4 for SRT,8 for program
            //amount of data,BCC,CR
            List<byte> messageBytes = new List<byte>(NoOfBytesProgramTransferRequest);

            // The device number becomes two uppercase hex characters, so device 10 becomes "0A".
            byte[] deviceCode = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            // The size becomes eight hex characters: 1000 bytes becomes "000003E8".
            byte[] programSizeBytes = Encoding.ASCII.GetBytes(string.Format("{0:X8}", programSize));

            messageBytes.Add((byte)'\x05');
            messageBytes.Add(deviceCode[0]);
            messageBytes.Add(deviceCode[1]);

            messageBytes.Add((byte)Continue);
            messageBytes.Add((byte)readWrite);
            byte transferModeToDevice = (byte)transferMode;
            // Added condition on the basis of transfer mode. 
            if (CanOriginalProtocolUse())
            {
                transferModeToDevice = transferMode;
            }
            else
            {
                // When the firmware calls for the newer protocol, the mode byte is replaced by '>'
                // whatever mode the caller passed.
                transferModeToDevice = (byte)'>';
            }

            messageBytes.Add((byte)transferModeToDevice);

            //Implemented the file type FC5A(D12_S,D32_S)
            EnumPLCTypes plcType = EnumPLCTypes.Undefined;
            byte[] plcResponse = new byte[50];
            // The data-type byte comes from a fresh status read. If the read fails, the type stays
            // Undefined.
            if (ReadPLCOperatingStatus(ref plcResponse) > 0)
            {
                plcType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(plcResponse[3]);
            }

            // Only D16R, D32 and D12 add a data-type byte. Any other type leaves it out, and the
            // frame is one byte shorter.
            switch (plcType)
            {
                case EnumPLCTypes.FC5A_D16R:
                    messageBytes.Add((byte)FC5A_D16R_CODE);
                    break;

                case EnumPLCTypes.FC5A_D32:
                    messageBytes.Add((byte)FC5A_D32_CODE);
                    break;

                case EnumPLCTypes.FC5A_D12:
                    messageBytes.Add((byte)FC5A_D12_CODE);
                    break;
            }

            // The size digits follow in the order they were formatted, most significant first.
            messageBytes.Add(programSizeBytes[0]);
            messageBytes.Add(programSizeBytes[1]);
            messageBytes.Add(programSizeBytes[2]);
            messageBytes.Add(programSizeBytes[3]);
            messageBytes.Add(programSizeBytes[4]);
            messageBytes.Add(programSizeBytes[5]);
            messageBytes.Add(programSizeBytes[6]);
            messageBytes.Add(programSizeBytes[7]);

            //compute the BCC
            char[] bccCharArray = string.Format("{0:X2}", CalculateBCC(messageBytes.ToArray())).ToCharArray();
            // The BCC covers every byte from ENQ through the last size digit.
            messageBytes.Add((byte)bccCharArray[0]);
            messageBytes.Add((byte)bccCharArray[1]);

            //Cr
            messageBytes.Add((byte)'\x0D');

            return messageBytes.ToArray();
        }

        /// <summary>
        /// Builds the 8-byte command that starts the upload once the transfer request has been
        /// accepted. The BCC covers its first five bytes.
        /// </summary>
        public byte[] UploadCommand()
        {
            // Code for uploading the program from the PLC 
            byte[] dno = Encoding.ASCII.GetBytes(string.Format("{0:X2}", GetDeviceNumber()));
            // Capacity equals NoOfBytesUpload, the count that must be written in full for the
            // upload to go on.
            List<byte> buffer = new List<byte>(NoOfBytesUpload);

            // ENQ=0x5
            buffer.Add((byte)'\x05');
            buffer.Add((byte)dno[0]);
            buffer.Add((byte)dno[1]);

            // This field is always '0' & is not shown in the manual
            buffer.Add((byte)'0');
            buffer.Add((byte)'R');

            // Calculate the BCC
            char[] crc = string.Format("{0:X2}", CalculateBCC(buffer.ToArray(), 5)).ToCharArray();

            // The BCC is written as two hex characters and followed by CR, which completes the 8
            // bytes.
            buffer.Add((byte)crc[0]);
            buffer.Add((byte)crc[1]);

            buffer.Add((byte)CtrlChar.CR);
            return buffer.ToArray();
        }
        #endregion
    }
}
