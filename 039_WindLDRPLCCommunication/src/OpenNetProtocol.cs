/*
 * Talks to a PLC over the shared connection using short ASCII frames. Each frame is a leading byte
 * 5, the device number as two hex digits, a '0' or '1', a command letter and operand fields, then
 * a two-character hex checksum and a terminating byte 13. Frames are written directly, or wrapped
 * by ProtocolConversionModule when pass-through is configured. Program download sends a write
 * request, then streams the packed file in chunks and waits for one reply; upload sends a read
 * request, learns the size from the reply, reads the whole frame back and turns ASCII hex into
 * bytes when needed. The single-frame requests build a command, send it and judge the reply with
 * VerifyReply. Binary ('p') transfers switch the connection to 8 data bits for the data phase and
 * back to 7 afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Globalization;
using System.IO;
using WindLDR.CommonClasses;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication.HGxG_Pass_Through;
using WindLDR.Serialization;
using System.IO.Ports;
using System.Diagnostics;

namespace WindLDR.PLCCommunication
{
    class OpenNetProtocol : Protocol
    {
        /// <summary>
        /// Pause after each non-pass-through single-bit write reply, and the pause used by
        /// scan-time and firmware reads when GlobalFunctions.IsPhoneConnected reports true.
        /// </summary>
        private const int WriteDelayInMilliSeconds = 150;
        /// <summary>
        /// Added to the configured Ethernet PacketDelay between download chunks when the Ethernet
        /// settings are not pass-through; for example a PacketDelay of 20 gives a 50 ms sleep after
        /// each chunk.
        /// </summary>
        private const int DownloadDelayOffset = 30;
        public OpenNetProtocol(IConnection a_connection)
            : base(a_connection)
        {
        }

        /// <summary>
        /// Returns true only after the whole frame is sent and the controller's single reply passes
        /// VerifyReply. A PLCCommunicationError raised anywhere inside is shown to the user and
        /// turned into false. Other exceptions, such as the empty-name ArgumentException or file
        /// errors from PackDownLoadData, reach the caller. The finally block uses the two flags
        /// below to undo the data-bit change and the host-communication switch on every exit path.
        /// </summary>
        public override bool DownloadProgram(IDownLoadSettings downloadSettings)
        {
            bool isPassthrough = GlobalObjects.CommSettings.IsPassthrough;
            Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // Defaults only; both values are replaced in the locked section from pass-through or
            // serial settings, and Ethernet later overrides the chunk size.
            int packetSize = 512;
            int packetDelay = 0;
            // True only while the connection is at 8 data bits for a binary transfer, and while
            // pass-through host communication is off; finally reads them so each change is undone
            // once.
            bool dataBitsChanged = false;
            bool hostCommunicationDisabled = false;

            try
            {
                if (downloadSettings.DownloadFileName == null || downloadSettings.DownloadFileName.Length == 0)
                {
                    // Thrown before any port or PLC action. It is not caught by the
                    // PLCCommunicationError handler below, so the caller sees it.
                    throw new ArgumentException("File Path Can not be Empty");
                }
                // Opens the port under the shared lock. A failed open is counted in m_CommError
                // and ends the download with false before the file is read.
                if (!m_connection.IsPortOpen)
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
                // With AutoStopBeforeDownload, a running controller is stopped first. When
                // KeepOutputDuringStop is set, the M8011 bit is written true before the stop.
                // StopPLC(2000) returning false ends the download with false.
                if (downloadSettings.AutoStopBeforeDownload)
                {
                    if (IsRunningWrapper())
                    {
                        if (downloadSettings.KeepOutputDuringStop)
                        {
                            WriteOneBitOperandWrapper(new MonitorOperand("M8011"), true);
                        }
                        if (!StopPLC(2000))
                            return false;
                    }
                }

                // Data To Download is Stored in the byte Array
                long programSizeInBytes = 0; 
                // The returned buffer is 20 bytes longer than the file and zero-filled past it, so
                // the reads of indices 8 and 9 below exist even for a very short file.
                byte[] DataToToTransfer = PackDownLoadData(downloadSettings.DownloadFileName, out programSizeInBytes);
                // Bytes 8 and 9 of the file form a big-endian 16-bit size that is sent in the
                // transfer request. For example, 0x01 and 0x2C format as "012C", which parses to
                // 300.
                int programSize = Int32.Parse(String.Format("{0:X2}{1:X2}", DataToToTransfer[8], DataToToTransfer[9]), NumberStyles.HexNumber);
                // Any mode other than 1 sends ASCII: each file byte becomes two uppercase hex
                // characters, so 0x3A becomes '3' and 'A' at positions 2i and 2i+1. Only the first
                // 2 × file-length slots are filled; the rest of the larger array stays zero and is
                // not copied later.
                if (downloadSettings.TransferMode != 1)
                {
                    byte[] temp = new byte[4 + (2 * DataToToTransfer.Length)];
                    for (int downloadCount = 0; downloadCount < programSizeInBytes; downloadCount++)
                    {
                        // PadLeft keeps values below 0x10 at two characters, e.g. 0x07 → "07", so
                        // every byte occupies exactly two slots.
                        string CheckString = string.Format("{0:X}", DataToToTransfer[downloadCount]).PadLeft(2, '0');
                        temp[downloadCount * 2] = Convert.ToByte(CheckString[0]);
                        temp[(downloadCount * 2) + 1] = Convert.ToByte(CheckString[1]);
                    }
                    DataToToTransfer = temp;
                }

                // Mode letter for the request: lowercase 'p' for binary mode 1, uppercase 'P' for
                // ASCII. Upload uses the same mapping.
                byte TransferMode;
                if (downloadSettings.TransferMode == 1)
                {
                    TransferMode = (byte)'p';
                }
                else
                {
                    TransferMode = (byte)'P';
                }

                lock (sync)
                {
                    // Pass-through builds a ProtocolConversionModule on the same connection only
                    // to read the baud rate, which selects the pause between packets. The packet
                    // size also comes from the pass-through settings.
                    if (isPassthrough)
                    {
                        ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection);
                        uint BaudRate = Convert_PassThroughPackets.GetBaudRate();
                        // Host communication on the pass-through module stays off for the whole
                        // download. It is turned back on when the method finishes, including when
                        // an exception is thrown.
                        ProtocolConversionModule.EnableDisableHostCommunication(false);
                        hostCommunicationDisabled = true;
                        packetDelay = GlobalObjects.CommSettings.GetPauseBetweenPacketsForPassthru(BaudRate, LadderSerialiser.INIFilePath);                        
                        packetSize = GlobalObjects.CommSettings.GetPassthroughPacketSize();
                    }
                    else
                    {
                        // Direct links use the normal serial packet size and delay. On Ethernet
                        // the size is replaced below, and the delay is replaced unless the
                        // Ethernet settings report pass-through.
                        packetSize = GlobalObjects.CommSettings.SerialComm.PacketSizeNormal;
                        packetDelay = (int)GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                    }

                    // The controller must accept the write request, checked inside
                    // SendProgramTransferRequest, before any program byte goes out. A refusal
                    // falls to the else branch and throws.
                    if (SendProgramTransferRequest((byte)'W', TransferMode, programSize))
                    {
                        // Frame layout: 4 header bytes, the payload, 2 checksum characters and one
                        // terminator, hence 2 × size + 7. This also fits the shorter binary
                        // payload.
                        var dataToToTransfers = new byte[2 * programSizeInBytes + 7];
                        long program;

                        if (downloadSettings.TransferMode == 1)
                        {
                            // Payload length actually copied: the raw file bytes in binary mode,
                            // twice that in ASCII mode.
                            program = programSizeInBytes;
                        }
                        else
                        {
                            program = programSizeInBytes * 2;
                        }
                       
                        // The payload starts at offset 4, leaving room for the header written
                        // below.
                        Array.Copy(DataToToTransfer, 0, dataToToTransfers, 4, program);
                        DataToToTransfer = null;
                        if (downloadSettings.TransferMode == 1)
                        {
                            // programSizeInBytes now counts header plus payload, the range the
                            // checksum covers. A 100-byte file gives 104 in binary mode and 4 +
                            // 200 = 204 in ASCII mode.
                            programSizeInBytes += 4;
                        }
                        else
                        {
                            programSizeInBytes = 4 + (2 * programSizeInBytes);
                        }

                        // Header: byte 5, the device number as two uppercase hex digits (device 1
                        // → '0','1'), then '0'.
                        byte[] accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                        dataToToTransfers[0] = 5;
                        dataToToTransfers[1] = accessNumber[0];
                        dataToToTransfers[2] = accessNumber[1];
                        dataToToTransfers[3] = (byte)'0';
                        // CalculateBCC runs over the header and payload only. Its result is
                        // appended as two hex characters followed by byte 13, and the count grows
                        // by 3, so the 204-byte example becomes 207 bytes to send.
                        char[] checkSumString = String.Format("{0:X2}", CalculateBCC(dataToToTransfers, (int)programSizeInBytes)).ToCharArray();
                        dataToToTransfers[programSizeInBytes] = (byte)checkSumString[0];
                        dataToToTransfers[programSizeInBytes + 1] = (byte)checkSumString[1];
                        dataToToTransfers[programSizeInBytes + 2] = 13;
                        programSizeInBytes += 3;

                        int totalBytesWritten = 0;
                        int bytesToWrite = 1;

                        // On Ethernet the chunk is the smaller of the configured packet size and
                        // one twentieth of the frame, with a minimum of 1 byte. For 207 bytes, 207
                        // / 20 = 10, so chunks are 10 bytes when the packet size is larger, giving
                        // 21 writes. Other connection types use packetSize.
                        if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                        {
                            bytesToWrite = (int)Math.Min(GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes, programSizeInBytes / 20);

                            if (bytesToWrite <= 0)
                            {
                                bytesToWrite = 1;
                            }
                            // Outside Ethernet pass-through, the delay between chunks becomes the
                            // Ethernet PacketDelay plus DownloadDelayOffset.
                            if (GlobalObjects.CommSettings.EthernetComm.IsPassthrough == false)
                            {
                                packetDelay = (GlobalObjects.CommSettings.EthernetComm.PacketDelay + DownloadDelayOffset);
                            }
                        }
                        else
                        {
                            bytesToWrite = packetSize;
                        }
                        
                        int percentageCompleted = 0; //Variable to store the progress of download.
                        // Binary transfers switch to 8 data bits only here, after the request
                        // exchange, so the request goes out at the connection's prior setting. The
                        // flag lets finally restore 7 bits if sending fails.
                        if (downloadSettings.TransferMode == 1)
                        {
                            PreDownloadSetting();
                            dataBitsChanged = true;
                        }
                        // Kept after the loop: in pass-through the reply is read from the wrapper
                        // built for the last chunk.
                        ProtocolConversionModule DownloadPacket = null;
                        // Progress is reported when a 10 % threshold is reached, not after every
                        // chunk.
                        int nextProgressStep = 10;
                        while (totalBytesWritten < programSizeInBytes)
                        {
                            // The last chunk is cut to what remains; 207 bytes in 10-byte chunks
                            // ends with a 7-byte write.
                            if (programSizeInBytes - totalBytesWritten < bytesToWrite)
                            {
                                bytesToWrite = (int)programSizeInBytes - totalBytesWritten;
                            }
                            byte[] tempDataToTransfer = new byte[bytesToWrite];
                            uint index = 0;
                            for (int writeIndex = totalBytesWritten; writeIndex < totalBytesWritten + bytesToWrite; writeIndex++)
                            {
                                tempDataToTransfer[index++] = dataToToTransfers[writeIndex];
                            }

                            // Pass-through chunks are wrapped and dispatched without waiting for a
                            // reply, while a direct write must report the full chunk length.
                            // Either failure throws PLCCommunicationError, which the catch below
                            // turns into a message and false.
                            if (isPassthrough)
                            {
                                DownloadPacket = new ProtocolConversionModule(m_connection, tempDataToTransfer);

                                if (DownloadPacket.DispatchPacketWithNoReplyFromPLC() == false)
                                {
                                    throw new PLCCommunicationError(1, 2, -1, 2);
                                }
                            }
                            else
                            {
                                if (bytesToWrite != m_connection.Write(tempDataToTransfer, bytesToWrite))
                                {
                                    throw new PLCCommunicationError(1, 2, -1, 2);
                                }
                            }
                            totalBytesWritten += bytesToWrite;
                            // Percent of the full frame, e.g. 120 of 207 bytes → 57.
                            // nextProgressStep advances by only 10 per chunk, so a chunk that
                            // passes several thresholds reports once. Later chunks then report on
                            // each write until the step catches up.
                            percentageCompleted = (totalBytesWritten * 100) / (int)programSizeInBytes;
                            if (percentageCompleted >= nextProgressStep)
                            {
                                ShowProgess(percentageCompleted, totalBytesWritten);
                                nextProgressStep += 10;                                                                    
                            }
                            // Sleeps after every chunk, including the last, before the reply is
                            // awaited.
                            Thread.Sleep(packetDelay);
                        }
                        // Reports completion unconditionally, so 100 % can be shown twice when the
                        // last chunk already reached it.
                        ShowProgess(100, totalBytesWritten);
                        
                        if (DataToToTransfer != null)
                        {
                            DataToToTransfer = null;
                        }
                        // The reply wait is 3000 ms in binary mode and doubles to 6000 ms for
                        // ASCII transfers.
                        uint readTimeOut = 3000;

                        if (downloadSettings.TransferMode != 1)
                        {
                            readTimeOut *= 2;
                        }

                        int totalBytesRead = 0;
                        // Direct reads accept at most 80 reply bytes.
                        byte[] readBuffer = new byte[80];

                        // Polls the last chunk's wrapper every 10 ms until it yields a non-empty
                        // decoded reply or readTimeOut elapses; with no reply, totalBytesRead is
                        // -1. DownloadPacket is set by this point because the send loop runs at
                        // least once, the frame being at least 7 bytes.
                        if (isPassthrough)
                        {
                            var RCM_Stopwatch = new Stopwatch();
                           
                            RCM_Stopwatch.Start();
                            do
                            {
                                readBuffer = DownloadPacket.GetDecodedReply();
                             
                                if (readBuffer != null && readBuffer.Length != 0)
                                {
                                    totalBytesRead = readBuffer.Length;
                                }
                                else
                                {
                                    totalBytesRead = -1;
                                }
                                Thread.Sleep(10);
                                if (readBuffer != null && readBuffer.Length != 0)
                                {
                                    break;
                                }
                            } while (RCM_Stopwatch.ElapsedMilliseconds < readTimeOut);
                        }
                        else
                        {
                            totalBytesRead = GetReplyFromPLC(ref readBuffer, 80, readTimeOut);
                        }
                        // Restores 7 data bits before the reply is judged and clears the flag, so
                        // finally does not repeat the change when the reply fails.
                        if (downloadSettings.TransferMode == 1)
                        {
                            PostDownloadSetting();
                            dataBitsChanged = false;
                        }
                        // No reply and a reply that fails VerifyReply are reported as the same
                        // PLCCommunicationError.
                        if (totalBytesRead == -1)
                        {
                            throw new PLCCommunicationError(1, 2, -1, 2);
                        }
                        else if (!VerifyReply(readBuffer, totalBytesRead))
                        {
                            throw new PLCCommunicationError(1, 2, -1, 2);
                        }

                        // Host communication is turned back on before the success message, and
                        // clearing the flag keeps finally from doing it a second time.
                        if (isPassthrough)
                        {
                            ProtocolConversionModule.EnableDisableHostCommunication(true);
                            hostCommunicationDisabled = false;
                        }
                        // Automatic downloads finish silently; otherwise a success message is
                        // shown.
                        if (downloadSettings.AutoDownload == false)
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                       PlcCommunicationResourceId.IDS_DownloadSucceeded,
                                       PlcCommunicationResourceId.IDS_DownloadSucceededMessage,
                                       3, false, 120);
                        }
                        return true;
                    }
                    else
                    {
                        throw new PLCCommunicationError(1, 2, -1, 2);
                    }
                }
            }
            catch (PLCCommunicationError commError)
            {
                // Only PLCCommunicationError is converted into a message and false; any other
                // exception passes through after finally runs.
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)commError.Caption,
                                          (PlcCommunicationResourceId)commError.Title,
                                           17);
                return false;
            }
            finally
            {
                // Runs on every exit. It undoes the 8-data-bit switch and re-enables pass-through
                // host communication unless the success path already did so.
                if (dataBitsChanged)
                {
                    PostDownloadSetting();
                }
                if (hostCommunicationDisabled)
                {
                    ProtocolConversionModule.EnableDisableHostCommunication(true);
                }
            }
        }

        /// <summary>
        /// Reads the program back into UploadFileName. It returns true only when the frame passes
        /// VerifyReply, any ASCII hex converts, and WriteUploadDataToFile succeeds. In finally the
        /// port is closed on every exit, and host communication is re-enabled whenever pass-through
        /// is configured.
        /// </summary>
        public override bool UploadProgram(IUploadSettings uploadSettings)
        {
            byte[] DataToRead = null;
            bool isPassthrough = GlobalObjects.CommSettings.IsPassthrough;

            //Check Whether communication with PLC can be established.
            if (!MakeConnectionWithPLC())
            {
                // MakeConnectionWithPLC runs before the lock is taken; if it fails, the upload
                // returns false.
                return false;
            }

            lock (sync)
            {
                try
                {
                    // For UploadType 1 the operating status is checked first. The character at
                    // index 2, read as an ASCII digit ('2' → 2), closes the port and throws when
                    // it equals 2 or 3. That plain Exception matches none of the catch clauses
                    // below, so it reaches the caller.
                    if (uploadSettings.UploadType == 1)
                    {
                        byte[] checkProtect = new byte[50];
                        int value = ReadPLCOperatingStatus(ref checkProtect);
                        if (value != 0)
                        {
                            int nPlcStatus = checkProtect[2] - 48;
                            switch (nPlcStatus)
                            {
                                case 2:
                                case 3:
                                    m_connection.Close();
                                    throw new Exception("Port is Write Protected");
                            }
                        }
                    }

                    // The read request carries size 0xFFFF ("FFFF"); the real size comes from the
                    // controller's reply.
                    int programSize = 0xFFFF;

                    byte TransferMode;
                    if (uploadSettings.TransferMode == 1)
                    {
                        TransferMode = (byte)'p';
                    }
                    else
                    {
                        TransferMode = (byte)'P';
                    }

                    byte[] ReadCMDReply = new byte[80];
                    if (isPassthrough)
                    {
                        // Pass-through sends the request built by ProgramTransferRequestCommand
                        // and takes the reply from the wrapper. Host communication goes off first
                        // and is turned back on in finally.
                        ProtocolConversionModule.EnableDisableHostCommunication(false);
                        byte[] Array = ProgramTransferRequestCommand((byte)'R', TransferMode, programSize);
                        ProtocolConversionModule RequestPacket = new ProtocolConversionModule(m_connection, Array);
                        ReadCMDReply = RequestPacket.DispatchPacketAndGetReplyFromPLC().ToArray();
                        if (ReadCMDReply.Length == 0)
                        {
                            m_connection.Close();
                            throw new Exception("Unable to send Request to PLC");
                        }
                    }
                    else
                    {
                        // For 'R', SendProgramTransferRequest returns right after a successful
                        // write, so the reply is read here: up to 80 bytes with a 500 ms timeout.
                        if (!SendProgramTransferRequest((byte)'R', TransferMode, programSize))
                        {
                            m_connection.Close();
                            throw new Exception("Unable to send Request to PLC");
                        }

                        if (GetReplyFromPLC(ref ReadCMDReply, 80, 500) == -1)
                        {
                            m_connection.Close();
                            return false;
                        }
                    }


                    uint uploadFileSize = 0;
                    // An accepted request has first byte 6 and '1' at index 3, and indices 4–7
                    // hold four hex characters of the program size, e.g. "012C" → 300. Anything
                    // else shows the garbled-transmission message and returns false.
                    if (ReadCMDReply[0] == 6 && ReadCMDReply[3] == '1')
                    {
                        byte[] fileSizeString = new byte[5] { ReadCMDReply[4], ReadCMDReply[5], ReadCMDReply[6], ReadCMDReply[7], 0 };
                        uploadFileSize = (uint)ulong.Parse(Encoding.ASCII.GetString(fileSizeString), System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload,
                                                PlcCommunicationResourceId.IDS_UploadFailed,
                                                PlcCommunicationResourceId.IDS_TransmissionGarbled,
                                                2,
                                                false,
                                                17);
                        return false;
                    }


                    // Expected frame length is 4 header bytes, the payload and 3 trailing bytes. A
                    // 300-byte program is 307 bytes in binary mode and 2 × 300 + 7 = 607 in ASCII
                    // mode. DataToRead gets one spare byte.
                    if (uploadSettings.TransferMode == 1)
                    {
                        programSize = (int)(uploadFileSize + 7);
                    }
                    else
                    {
                        programSize = (int)(uploadFileSize * 2 + 7);
                    }
                    DataToRead = new byte[programSize + 1];

                    if (uploadSettings.TransferMode == 1)
                    {
                        // Binary uploads read at 8 data bits; 7 bits are set again after reading.
                        PreUploadSetting();
                    }

                    byte[] readPacket = new byte[80];
                    // The 8-byte command from UploadCommand starts the data transfer after the
                    // accepted request.
                    readPacket = UploadCommand();

                    ProtocolConversionModule Convert_PassThroughPackets = null;
                    if (isPassthrough)
                    {
                        // In pass-through, programSize serves only as the progress denominator. It
                        // grows by 30 per whole 1038 bytes plus 30: 607 becomes 607 + 0 + 30 =
                        // 637, and 2083 becomes 2083 + 60 + 30 = 2173.
                        programSize = programSize + (programSize / 1038) * 30 + 30;
                        Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, readPacket);
                        if (Convert_PassThroughPackets.DispatchPacketWithNoReplyFromPLC() == false)
                        {
                            m_connection.Close();
                            return false;
                        }
                    }
                    else
                    {
                        if (m_connection.Write(readPacket, 8) != 8)
                        {
                            readPacket = null;
                            m_connection.Close();
                            return false;
                        }
                    }

                    int totalBytesRead = 0;
                    byte[] bytesRead = null;
                    int bytesReadInOneCall = 0;
                    int percentageCompleted = 0; //Variable to store the progress of upload.
                    int nextProgressStep = 10;

                    // Pass-through reads 512-byte blocks until Read returns 0 or less, keeping
                    // every byte. Only then is the stream split with BreakIntoPackets, and each
                    // part is decoded by the wrapper that sent the command. The decoded bytes are
                    // concatenated into DataToRead, whose length becomes the byte count.
                    if (isPassthrough)
                    {
                        List<byte> responsePacketList = new List<byte>(0xFFFF * 3);
                        byte[] dataReadFromPlc = new byte[512];
                        int temp = 0;
                        int temp1 = 0;
                        int k;
                        do
                        {
                            temp = m_connection.Read(ref dataReadFromPlc, 512);
                            totalBytesRead += temp;
                            for (k = 0; k < temp; k++)
                            {
                                responsePacketList.Add(dataReadFromPlc[k]);
                                // Progress is recomputed per byte against the enlarged
                                // programSize, with one report per threshold step as in download.
                                temp1 = (int)((totalBytesRead * 100) / (long)programSize);
                                if (temp1 >= nextProgressStep)
                                {
                                    ShowProgess(temp1, totalBytesRead);
                                    nextProgressStep += 10;
                                }
                            }
                        } while (temp > 0);

                        List<List<byte>> responsePackets = ProtocolConversionModule.BreakIntoPackets(responsePacketList);
                        int noOfPackets = responsePackets.Count;
                        List<byte> uploadedBytes = new List<byte>();
                        for (int iPacket = 0; iPacket < noOfPackets; iPacket++)
                        {
                            uploadedBytes.AddRange(Convert_PassThroughPackets.DecodeReply(responsePackets[iPacket]));
                        }
                        DataToRead = uploadedBytes.ToArray();
                        totalBytesRead = DataToRead.Length;
                    }
                    else
                    {
                        // Direct mode reads at most 100 bytes per call and shrinks the last
                        // request to exactly what remains; 607 bytes takes six reads of 100, then
                        // 7.
                        bytesReadInOneCall = 100;
                        do
                        {
                            if (programSize - totalBytesRead < 100)
                            {
                                bytesReadInOneCall = programSize - totalBytesRead;
                            }
                            bytesRead = new byte[bytesReadInOneCall + 1];
                            // The slice copied starts at totalBytesRead and spans the requested
                            // length, while the counter advances by the count actually received. A
                            // negative count is neither copied nor treated as failure, so the loop
                            // asks again.
                            int bytesReceived = m_connection.Read(ref bytesRead, bytesReadInOneCall);
                            if (bytesReceived > 0)
                            {
                                uint byteCounter = 0;
                                for (int index = totalBytesRead; index < totalBytesRead + bytesReadInOneCall; index++)
                                {
                                    DataToRead[index] = bytesRead[byteCounter++];
                                }

                                totalBytesRead += bytesReceived;
                                percentageCompleted = (totalBytesRead * 100) / programSize;
                                if (percentageCompleted >= nextProgressStep)
                                {
                                    ShowProgess(percentageCompleted, totalBytesRead);
                                    nextProgressStep += 10;
                                }
                            }
                            else
                            {
                                // Zero bytes received ends the upload: the port is closed and
                                // false is returned.
                                if (bytesReceived == 0)
                                {
                                    Console.WriteLine("Read Failed");
                                    readPacket = null;
                                    m_connection.Close();
                                    return false;
                                }
                            }
                        } while (totalBytesRead < programSize);
                    }
                    ShowProgess(100, totalBytesRead);

                    if (uploadSettings.TransferMode == 1)
                    {
                        PostUploadSetting();
                    }

                    if (uploadSettings.TransferMode != 1)
                    {
                        // ASCII uploads wait one second before the frame is verified.
                        Thread.Sleep(1000);
                    }

                    // VerifyReply checks the complete frame, including header and checksum, before
                    // any conversion.
                    if (!VerifyReply(DataToRead, totalBytesRead))
                    {
                        Console.WriteLine("Verify Reply Failed");
                        readPacket = null;
                        return false;
                    }
                    // ASCII mode turns each character pair from index 4 back into a byte, e.g.
                    // '3','A' → "3A" → 0x3A. The result is copied over DataToRead from index 4, so
                    // the payload sits where binary mode puts it. A non-hex pair returns false.
                    // temp1 has one extra zero byte, which lands at index 4 + size.
                    if (uploadSettings.TransferMode != 1)
                    {
                        var temp1 = new byte[uploadFileSize + 1];
                        int j;
                        int index;
                        for (j = 0; j < uploadFileSize; j++)
                        {
                            index = ((2 * j) + 4);
                            try
                            {
                                var temp = String.Format("{0:X}{1:X}", (char)DataToRead[index], (char)DataToRead[index + 1]);
                                temp1[j] = Convert.ToByte(temp, 16);
                            }
                            catch
                            {
                                return false;
                            }
                        }
                        temp1.CopyTo(DataToRead, 4);
                    }
                    // The payload length from the request reply is passed with the frame, and the
                    // writer's result becomes the return value.
                    if (WriteUploadDataToFile(uploadSettings.UploadFileName, DataToRead, uploadFileSize))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (ArgumentException argExp)
                {
                    // Argument, overflow and format exceptions are passed on to the caller;
                    // finally still closes the port.
                    throw argExp;
                }
                catch (OverflowException overflowExp)
                {
                    throw overflowExp;
                }
                catch (FormatException formatExcep)
                {
                    throw formatExcep;
                }
                catch (PLCCommunicationError commError)
                {
                    // Communication errors become a user message and false.
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)commError.Caption,
                        (PlcCommunicationResourceId)commError.Title,
                        17);
                    return false;
                }
                finally
                {
                    // Runs on every exit, so each upload leaves the connection closed.
                    if (GlobalObjects.CommSettings.IsPassthrough)
                    {
                        ProtocolConversionModule.EnableDisableHostCommunication(true);
                    }
                    m_connection.Close();
                }
            }
        }

        #region Read Write Monitor Operand

        /// <summary>
        /// Returns 1 with monitorValue set when the reply verifies, and -1 on any failure,
        /// including operand types with no memory letter. The port is opened here if needed,
        /// without taking the sync lock.
        /// </summary>
        protected override int ReadOneBitOperand(IMonitorOperand a_monitorOperand, ref bool monitorValue)
        {
            // Check Whether Port is Open or not
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }

            int returnvalue = 0;
            byte[] dataToRead = null;
            // AllocationNumber as four decimal digits, e.g. 12 → "0012"; the frame uses exactly
            // four of them.
            byte[] allocation = Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000"));
            List<byte> command = new List<byte>(13); // Total byte of Command
            byte[] accessNumber = new byte[3];
            char memoryType;
            // Each supported operand type maps to one memory letter sent in the frame. Other types
            // return -1 before anything is sent.
            switch (a_monitorOperand.OperandType)
            {
                case EnumOperandTypes.InputRelay:
                    memoryType = 'x';
                    break;
                case EnumOperandTypes.OutputRelay:
                    memoryType = 'y';
                    break;
                case EnumOperandTypes.InternalRelay:
                    memoryType = 'm';
                    break;
                case EnumOperandTypes.ShiftRegister:
                    memoryType = 'r';
                    break;
                case EnumOperandTypes.Counter:
                    memoryType = 'o';
                    break;
                case EnumOperandTypes.ForceInputStatus:
                    memoryType = 'f';
                    break;
                case EnumOperandTypes.ForceInputSetting:
                    memoryType = 'g';
                    break;
                case EnumOperandTypes.ForceOutputStatus:
                    memoryType = 'h';
                    break;
                case EnumOperandTypes.ForceOutputSetting:
                    memoryType = 'j';
                    break;
                default:
                    return -1;
            }
            // The frame is byte 5, the device number in two hex digits, '0', 'R', the memory
            // letter, four allocation digits, the checksum pair and byte 13: 13 bytes, the count
            // written below.
            accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
            command.Add(5);
            command.Add(accessNumber[0]);
            command.Add(accessNumber[1]);
            command.Add((byte)'0');
            command.Add(((byte)'R'));
            command.Add((byte)memoryType);
            command.Add(allocation[0]);
            command.Add(allocation[1]);
            command.Add(allocation[2]);
            command.Add(allocation[3]);
            char[] checkSumString = String.Format("{0:X2}", CalculateBCC(command.ToArray())).ToCharArray();
            command.Add((byte)checkSumString[0]);
            command.Add((byte)checkSumString[1]);
            command.Add(13);

            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, command);
                dataToRead = Convert_PassThroughPackets.DispatchPacketAndGetReplyFromPLC().ToArray();
                if (dataToRead.Length == 0)
                {
                    returnvalue = -1;
                }
                else
                {
                    returnvalue = dataToRead.Length;
                }
            }
            else
            {
                if (m_connection.Write(command.ToArray(), 13) != 13)
                {
                    returnvalue = -1;
                }
                // When a phone connection is reported, the code waits 200 ms before reading the
                // reply. The reply read allows 1000 ms and at most 80 bytes.
                if (GlobalFunctions.IsPhoneConnected())
                {
                    Thread.Sleep(200);
                }
                dataToRead = new byte[80];
                returnvalue = GetReplyFromPLC(ref dataToRead, 80, 1000);
            }
            if (returnvalue == -1)
            {
                return -1;
            }
            else if (VerifyReply(dataToRead, returnvalue))
            {
                // The value is the character at index 4 minus '0': '0' gives false and '1' gives
                // true.
                monitorValue = Convert.ToBoolean(dataToRead[4] - 48);
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Sends one bit value and returns 1 when the reply verifies, else -1. Unlike the read, it
        /// also accepts the DS type, with memory letter '.', addressed by word and bit. Exceptions
        /// are rethrown to the caller.
        /// </summary>
        protected override int WriteOneBitOperand(IMonitorOperand monitorOperand, bool operandValue)
        {
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }

            // building packet to write.
            try
            {
                byte[] allocation = null;
                byte[] dataToRead = null;
                int returnvalue = 0;
                char memoryType;
                switch (monitorOperand.OperandType)
                {
                    case EnumOperandTypes.InputRelay:
                        memoryType = 'x';
                        break;
                    case EnumOperandTypes.OutputRelay:
                        memoryType = 'y';
                        break;
                    case EnumOperandTypes.InternalRelay:
                        memoryType = 'm';
                        break;
                    case EnumOperandTypes.ShiftRegister:
                        memoryType = 'r';
                        break;
                    case EnumOperandTypes.Counter:
                        memoryType = 'o';
                        break;
                    case EnumOperandTypes.DS:
                        memoryType = '.';
                        break;
                    case EnumOperandTypes.ForceInputStatus:
                        memoryType = 'f';
                        break;
                    case EnumOperandTypes.ForceInputSetting:
                        memoryType = 'g';
                        break;
                    case EnumOperandTypes.ForceOutputStatus:
                        memoryType = 'h';
                        break;
                    case EnumOperandTypes.ForceOutputSetting:
                        memoryType = 'j';
                        break;
                    default:
                        return -1;
                }

                List<byte> command = new List<byte>();
                byte[] accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                command.Add(5);
                command.Add(accessNumber[0]);
                command.Add(accessNumber[1]);
                command.Add((byte)'0');
                command.Add(((byte)'W'));
                command.Add((byte)memoryType);

                // DS is addressed by the word number as four uppercase hex digits (300 → "012C"),
                // then one hex digit for the bit. The bit comes from the text after the first '.'
                // in OperandString; with no '.', IndexOf gives -1 and the whole string is parsed.
                // Unparsable text means bit 0. Only the first hex character is sent, so bit 10
                // becomes 'A'.
                if (monitorOperand.OperandType == EnumOperandTypes.DS)
                {
                    allocation = Encoding.ASCII.GetBytes(string.Format("{0:X4}", monitorOperand.AllocationNumber));
                    command.AddRange(allocation);
                    string tempString = monitorOperand.OperandString;
                    int iDotIndex = tempString.IndexOf('.');
                    int bitNumber = 0;
                    if (!Int32.TryParse(tempString.Substring(iDotIndex + 1), out bitNumber))
                    {
                        bitNumber = 0;
                    }
                    byte BitNumberForWrite = Encoding.ASCII.GetBytes(bitNumber.ToString("X"))[0];
                    command.Add(BitNumberForWrite);
                }
                else
                {
                    // Other operands use GetMonitorNumber as four decimal digits.
                    allocation = Encoding.ASCII.GetBytes(string.Format("{0:D4}", monitorOperand.GetMonitorNumber()));
                    command.AddRange(allocation);
                }
                // '1' or '0' carries the value. It is followed by the checksum over everything
                // before it and byte 13.
                command.Add((byte)(operandValue ? '1' : '0'));
                byte[] CheckSum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(CheckSum[0]);
                command.Add(CheckSum[1]);
                command.Add(13);

                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, command);
                    dataToRead = Convert_PassThroughPackets.DispatchPacketAndGetReplyFromPLC().ToArray();
                    if (dataToRead.Length == 0)
                    {
                        returnvalue = -1;
                    }
                    else
                    {
                        returnvalue = dataToRead.Length;
                    }
                }
                else
                {
                    if (m_connection.Write(command.ToArray(), command.Count) != command.Count)
                        return -1;
                    if (GlobalFunctions.IsPhoneConnected())
                    {
                        Thread.Sleep(300);
                    }
                    // Non-pass-through replies are read into 20 bytes with a 1000 ms timeout.
                    // WriteDelayInMilliSeconds then passes before the result is judged, so
                    // consecutive direct writes are at least 150 ms apart.
                    dataToRead = new byte[20];
                    returnvalue = GetReplyFromPLC(ref dataToRead, 20, 1000);
                    Thread.Sleep(WriteDelayInMilliSeconds);
                }
                if (returnvalue == -1)
                {
                    return -1;
                }
                else if (VerifyReply(dataToRead, returnvalue))
                {
                    return 1;
                }
                return -1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads a_iNoOfOperands consecutive timers or counters in one request and returns three
        /// values per operand, in order. It returns null when the port cannot be opened, the write
        /// fails, no reply arrives or the reply fails VerifyReply.
        /// </summary>
        public override List<uint> ReadNTimerCounterValues(IMonitorOperand a_monitorOperand, int a_iNoOfOperands)
        {
            // Check Whether Port is Open or not
            if (!m_connection.IsPortOpen)
            {
                lock (sync)
                {
                    if (!InitializeCommunication(false))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return null;
                    }
                }
            }

            lock (sync)
            {
                List<byte> command = new List<byte>();
                List<uint> returnValue = null;
                command.Add(5);
                byte[] accessNumber = new byte[3];
                accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                byte[] allocation = Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000"));
                // Operand count as two uppercase hex digits, e.g. 12 → "0C". Counts above 255
                // produce more digits, and the frame takes only the first two.
                byte[] NoOfOps = Encoding.ASCII.GetBytes(String.Format("{0:X2}", a_iNoOfOperands));
                byte[] dataToRead = null;
                command.Add(accessNumber[0]);
                command.Add(accessNumber[1]);
                command.Add((byte)'0');
                command.Add(((byte)'R'));
                // '_' selects counters; every other operand type is read with '`'.
                command.Add((byte)((a_monitorOperand.OperandType == EnumOperandTypes.Counter) ? '_' : '`'));
                command.Add(allocation[0]);
                command.Add(allocation[1]);
                command.Add(allocation[2]);
                command.Add(allocation[3]);
                command.Add(NoOfOps[0]);
                command.Add(NoOfOps[1]);
                byte[] CheckSum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(CheckSum[0]);
                command.Add(CheckSum[1]);
                command.Add(13);
                int totalReadBytes = 0;

                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, command);
                    dataToRead = Convert_PassThroughPackets.DispatchPacketAndGetReplyFromPLC().ToArray();
                    if (dataToRead.Length == 0)
                    {
                        return null;
                    }
                    totalReadBytes = dataToRead.Length;
                }
                else
                {
                    if (m_connection.Write(command.ToArray(), command.Count) != command.Count)
                    {
                        return null;
                    }
                    if (GlobalFunctions.IsPhoneConnected())
                    {
                        Thread.Sleep(1000);
                    }
                    dataToRead = new byte[512];
                    // Direct replies allow up to 512 bytes and a 100 ms timeout, after a 1000 ms
                    // pause when a phone connection is reported.
                    totalReadBytes = GetReplyFromPLC(ref dataToRead, 512, 100);
                    if (totalReadBytes == -1)
                    {
                        return null;
                    }
                }
                if (VerifyReply(dataToRead, totalReadBytes))
                {
                    returnValue = new List<uint>();
                    // Each operand takes 10 characters from index 4 + 10i: two four-digit hex
                    // fields and one two-digit field, e.g. "00640032" + "01" → 100, 50, 1. A parse
                    // failure is swallowed, so that operand adds fewer than three values and later
                    // entries no longer line up three per operand.
                    for (int i = 0; i < a_iNoOfOperands; i++)
                    {
                        byte[] tempValue = new byte[11];
                        Array.Copy(dataToRead, 4 + (i * 10), tempValue, 0, 10);
                        tempValue[10] = 0;
                        string prevContact = Encoding.ASCII.GetString(tempValue);
                        try
                        {
                            returnValue.Add(UInt32.Parse(prevContact.Substring(0, 4), System.Globalization.NumberStyles.HexNumber));
                            returnValue.Add(UInt32.Parse(prevContact.Substring(4, 4), System.Globalization.NumberStyles.HexNumber));
                            returnValue.Add(UInt32.Parse(prevContact.Substring(8, 2), System.Globalization.NumberStyles.HexNumber));
                        }
                        catch { }
                    }
                }
                return returnValue;
            }
        }

        #endregion


        #region PLC related services

        public override bool ClearAllData()
        {
            if (m_connection == null)
            {
                return false;
            }
            // Clear letters used in this class: 'Z' here, 'E' for errors, 'T' for timers and
            // counters, and 'I' for data link initialisation, all sent through DataClear.
            return DataClear('Z');
        }

        public override bool ClearError()
        {
            if (m_connection == null)
            {
                return false;
            }
            return DataClear('E');
        }
        /// <summary>
        /// Reads 2 × noOfWordsToRead bytes through ReadNBytes and appends one word per byte pair to
        /// bytesRead. Non-bit operands pass the pair to MakeWord in the opposite order from bit
        /// operands. Returns true only when some bytes were read; otherwise nothing is appended.
        /// </summary>
        protected override bool ReadNWordOperand(IMonitorOperand monitorOperand, int noOfWordsToRead, List<ushort> bytesRead)
        {
            List<byte> dataRead = new List<byte>();
            int readLength = ReadNBytes(monitorOperand, 2 * noOfWordsToRead, dataRead);
            if (readLength > 0)
            {
                for (int i = 0; i < noOfWordsToRead; i++)
                {
                    if (monitorOperand.IsBitTypeOperand() == false)
                    {
                        bytesRead.Add(GlobalFunctions.MakeWord(dataRead[(i * 2) + 1], dataRead[i * 2]));
                    }
                    else
                    {
                        bytesRead.Add(GlobalFunctions.MakeWord(dataRead[(i * 2)], dataRead[(i * 2) + 1]));
                    }
                }
            }
            return readLength > 0;
        }

        protected override bool ReadErrorStatus(List<ushort> a_ErrorCodes)
        {
            // Error status is six consecutive words starting at E0, appended to a_ErrorCodes.
            MonitorOperand errorMonitorOperand = new MonitorOperand("E0");
            if (ReadNWordOperand(errorMonitorOperand, 6, a_ErrorCodes))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends 'R','K' and, on a verified reply, fills the four values from two four-character
        /// fields. Returns false on open, write, reply or verify failure, and in those cases the
        /// outputs are not assigned.
        /// </summary>
        public override bool ReadScanTime(ref uint currentInt, ref uint currentDec, ref uint maximumInt, ref uint maximumDec)
        {
            if (!m_connection.IsPortOpen)
            {
                lock (sync)
                {
                    if (!InitializeCommunication(false))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false;
                    }
                }
            }

            lock (sync)
            {
                List<byte> command = new List<byte>();
                byte[] accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                command.Add(5);
                command.Add(accessNumber[0]);
                command.Add(accessNumber[1]);
                command.Add((byte)'0');
                command.Add(((byte)'R'));
                command.Add(((byte)'K'));

                // applying checkSum.
                byte[] CheckSum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(CheckSum[0]);
                command.Add(CheckSum[1]);
                command.Add(13);

                int totalBytes = 0;
                byte[] readBytes = new byte[512];
                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, command);
                    readBytes = Convert_PassThroughPackets.DispatchPacketAndGetReplyFromPLC().ToArray();
                    if (readBytes.Length == 0)
                    {
                        totalBytes = -1;
                    }
                    else
                    {
                        totalBytes = readBytes.Length;
                    }
                }
                else
                {

                    if (m_connection.Write(command.ToArray(), command.Count) != command.Count)
                        return false;
                    if (GlobalFunctions.IsPhoneConnected())
                    {
                        Thread.Sleep(WriteDelayInMilliSeconds);
                    }
                    // The direct reply is limited to 80 bytes within 100 ms, although the buffer
                    // holds 512.
                    totalBytes = GetReplyFromPLC(ref readBytes, 80, 100);
                }
                if (totalBytes == -1)
                {
                    return false;
                }
                else if (VerifyReply(readBytes, totalBytes))
                {
                    // Data Extraction.
                    char[] TempChar = new char[4];

                    // Immidate Scan Time.
                    currentDec = (uint)(readBytes[7] - 48);
                    // Each field is four characters: the first three are hex for the integer part,
                    // and the fourth is a decimal digit. For "0123" at index 4 the integer is
                    // 0x012 = 18 and the decimal is 3, because the fourth slot is zeroed before
                    // the hex parse. The maximum uses the same layout at index 8.
                    maximumDec = (uint)(readBytes[11] - 48);

                    Array.Copy(readBytes, 4, TempChar, 0, 4);
                    TempChar[3] = (char)0;
                    currentInt = uint.Parse(new string(TempChar), System.Globalization.NumberStyles.HexNumber);

                    Array.Copy(readBytes, 8, TempChar, 0, 4);
                    TempChar[3] = (char)0;
                    maximumInt = uint.Parse(new string(TempChar), System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Sends 'R','N' and returns the four hex characters at reply index 4 as an integer, e.g.
        /// "0210" → 528; any failure gives -1. No lock is taken here.
        /// </summary>
        protected override int ReadPlcFirmwareVersion()
        {
            int returnValue = -1;

            // Check Whether Port is Open or not
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }

            List<byte> command = new List<byte>();
            byte[] accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
            command.Add(5);
            command.Add(accessNumber[0]);
            command.Add(accessNumber[1]);
            command.Add((byte)'0');
            command.Add(((byte)'R'));
            command.Add(((byte)'N'));

            // applying checkSum.
            byte[] CheckSum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", CalculateBCC(command.ToArray())));
            command.Add(CheckSum[0]);
            command.Add(CheckSum[1]);
            command.Add(13);

            int totalBytes = 0;

            byte[] readBytes = new byte[512];

            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, command);
                readBytes = Convert_PassThroughPackets.DispatchPacketAndGetReplyFromPLC().ToArray();
                if (readBytes.Length == 0)
                {
                    totalBytes = -1;
                }
                else
                {
                    totalBytes = readBytes.Length;
                }
            }
            else
            {
                if (m_connection.Write(command.ToArray(), command.Count) != command.Count)
                    return -1;
                if (GlobalFunctions.IsPhoneConnected())
                {
                    Thread.Sleep(WriteDelayInMilliSeconds);
                }
                totalBytes = GetReplyFromPLC(ref readBytes, 80, 100);
            }
            if (totalBytes == -1)
            {
                return -1;
            }
            else if (VerifyReply(readBytes, totalBytes))
            {
                // Data Extraction.
                char[] TempChar = new char[5];
                Array.Copy(readBytes, 4, TempChar, 0, 4);
                TempChar[4] = (char)0;
                returnValue = Int32.Parse(new string(TempChar), NumberStyles.HexNumber);
            }
            else
            {
                return -1;
            }
            return returnValue;
        }

        public override bool ClearTimerCounter()
        {
            return DataClear('T');
        }

        /// <summary>
        /// Writes a protect code with command 'W','V': 32 hex characters for the code, then the
        /// protectType byte. A checksum computed inline by XOR, not by CalculateBCC, follows.
        /// Returns true only when the reply verifies.
        /// </summary>
        public override bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode)
        {
            // Check Whether Port is Open or not

            if (!m_connection.IsPortOpen)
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


            List<byte> command = new List<byte>();
            byte[] accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
            command.Add(5);
            command.Add(accessNumber[0]);
            command.Add(accessNumber[1]);
            command.Add((byte)'0');
            command.Add(((byte)'W'));
            command.Add(((byte)'V'));

            // bytesFilledCount = 6 + 32 = 38, the index of protectType. The XOR loop below
            // therefore covers indices 0 to 38: header, code characters and type byte, 39 bytes in
            // all.
            int bytesFilledCount = 6 + GetInternalProtectCodeString(protectCode, command);
            command.Add(protectType);
            // applying checkSum.
            uint calCS = 0;
            for (int i = 0; i <= bytesFilledCount; i++)
            {
                calCS ^= command[i];
            }
            byte[] CheckSum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", (calCS)));
            command.Add(CheckSum[0]);
            command.Add(CheckSum[1]);
            command.Add(13);
            bytesFilledCount += 4;
            int totalBytes = 0;
            byte[] readBytes = new byte[512];

            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, command);
                readBytes = Convert_PassThroughPackets.DispatchPacketAndGetReplyFromPLC().ToArray();
                if (readBytes.Length == 0)
                {
                    totalBytes = -1;
                }
                else
                {
                    totalBytes = readBytes.Length;
                }
            }
            else
            {
                if (m_connection.Write(command.ToArray(), command.Count) != command.Count)
                    return false;
                // Direct replies allow up to 20 bytes within 100 ms.
                totalBytes = GetReplyFromPLC(ref readBytes, 20, 100);
            }
            if (totalBytes == -1)
            {
                return false;
            }
            return VerifyReply(readBytes, totalBytes);
        }


        /// <summary>
        /// Appends 16 values as two-digit uppercase hex, filling missing entries with "00" and
        /// ignoring entries past 16; a 3-element list gives 3 values then 13 × "00". The return is
        /// fixed at 32, while a value above 0xFF formats with more digits and makes the appended
        /// text longer than 32.
        /// </summary>
        private int GetInternalProtectCodeString(List<ushort> ProtectCode, List<byte> command)
        {
            StringBuilder tempString = new StringBuilder(32);
            for (int index = 0; index < 16; index++)
            {
                tempString.AppendFormat("{0:X2}", (index >= ProtectCode.Count) ? 0 : ProtectCode[index]);
            }
            command.AddRange(Encoding.ASCII.GetBytes(tempString.ToString()));
            return 32;
        }

        public override bool ReleaseUserProgramProtect(List<ushort> protectCode)
        {
            // Release writes the same command with protect type '0'.
            return WriteUserProgramProtectCode((byte)'0', protectCode);
        }

        public override bool InitializeDataLinkCommunication()
        {
            return DataClear('I');
        }

        /// <summary>
        /// No type character of GetEnumPLCFromPLCTypeCharacter's table names OpenNet: the table reads
        /// it as it reads any character it does not name, FC4A-C10R2X, so that reading is OpenNet. A
        /// controller read as another model is that model; Undefined when none answers.
        /// </summary>
        public override EnumPLCTypes GetPlcType()
        {
            EnumPLCTypes connected = base.GetPlcType();
            return connected == EnumPLCTypes.FC4A_C10R2 ? EnumPLCTypes.OpenNet : connected;
        }

        #endregion

        #region PLC Programs

        /// <summary>
        /// Reads the whole file into a new array with 20 zeroed bytes after it, using one Read
        /// call, and reports the file length through programSizeInBytes. An empty name throws
        /// ArgumentNullException and a missing file throws FileNotFoundException.
        /// </summary>
        public override byte[] PackDownLoadData(string fileName, out long programSizeInBytes)
        {
            if (fileName == null || fileName.Equals(string.Empty))
            {
                throw new ArgumentNullException("File name cannot be empty");
            }
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("File Does not exists");
            }
            byte[] dataToTransfer;

            long bytesRead = 0;
            FileStream stream_Program = File.OpenRead(fileName);
            bytesRead = stream_Program.Length;
            dataToTransfer = new byte[20 + bytesRead]; // size + execess bytes if any
            stream_Program.Read(dataToTransfer, 0, (int)bytesRead);
            stream_Program.Close();
            programSizeInBytes = bytesRead;
            return dataToTransfer;
        }

        /// <summary>
        /// Sends the 13-byte request from ProgramTransferRequestCommand and returns whether the
        /// controller accepted it. Direct read requests ('R') return true right after the write,
        /// leaving the reply for the caller to read. Otherwise the reply (up to 80 bytes, 1000 ms)
        /// must pass VerifyReply.
        /// </summary>
        protected override bool SendProgramTransferRequest(byte requestType, byte TransferMode, int programSize)
        {
            byte[] command = new byte[80];
            byte[] readBytes = new byte[80];
            int totalBytes = 0;
            bool backupAction = true;
            command = ProgramTransferRequestCommand(requestType, TransferMode, programSize);

            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, command);
                readBytes = Convert_PassThroughPackets.DispatchPacketAndGetReplyFromPLC().ToArray();
                if (readBytes.Length == 0)
                {
                    totalBytes = -1;
                    backupAction = false;
                }
                else
                {
                    totalBytes = readBytes.Length;
                }
            }
            else
            {
                //send command
                if (m_connection.Write(command, 13) != 13)
                {
                    backupAction = false;
                }
                else
                {
                    if (requestType == (byte)'R')
                    {
                        return true;
                    }
                    totalBytes = GetReplyFromPLC(ref readBytes, 80, 1000);
                    if (totalBytes == -1)
                    {
                        backupAction = false;
                    }
                    else
                    {
                        backupAction = true;
                    }
                }
            }
            //verify and return
            if (totalBytes == -1)
            {
                return backupAction;
            }
            else if (!VerifyReply(readBytes, totalBytes))
            {
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Binary transfers use 8 data bits, and the Post methods set 7 again. Download and upload
        /// call these around the data phase of mode 1 only.
        /// </summary>
        public override void PreDownloadSetting()
        {
            m_connection.ChangeConnectionSetting("DATABITS", 8);
        }

        public override void PostDownloadSetting()
        {
            m_connection.ChangeConnectionSetting("DATABITS", 7);
        }

        public override void PreUploadSetting()
        {
            m_connection.ChangeConnectionSetting("DATABITS", 8);
        }

        public override void PostUploadSetting()
        {
            m_connection.ChangeConnectionSetting("DATABITS", 7);
        }

        /// <summary>
        /// Sends 'C' followed by operandType under the sync lock, opening the port first if needed.
        /// Returns true only when the reply verifies; on a direct link the reply allows up to 80
        /// bytes within 100 ms.
        /// </summary>
        public override bool DataClear(char operandType)
        {
            lock (sync)
            {
                if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return false;
                }

                List<byte> command = new List<byte>();
                byte[] accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                command.Add(5);
                command.Add(accessNumber[0]);
                command.Add(accessNumber[1]);
                command.Add((byte)'0');
                command.Add(((byte)'C'));
                command.Add((byte)operandType);

                byte[] CheckSum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", CalculateBCC(command.ToArray())));
                command.Add(CheckSum[0]);
                command.Add(CheckSum[1]);
                command.Add(13);
                int totalBytes = 0;
                byte[] readBytes = new byte[512];

                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule Convert_PassThroughPackets = new ProtocolConversionModule(m_connection, command);
                    readBytes = Convert_PassThroughPackets.DispatchPacketAndGetReplyFromPLC().ToArray();
                    if (readBytes.Length == 0)
                    {
                        totalBytes = -1;
                    }
                    else
                    {
                        totalBytes = readBytes.Length;
                    }
                }
                else
                {
                    if (m_connection.Write(command.ToArray(), command.Count) != command.Count) return false;
                    totalBytes = GetReplyFromPLC(ref readBytes, 80, 100);
                }
                if (totalBytes == -1)
                {
                    return false;
                }
                return VerifyReply(readBytes, totalBytes);
            }
        }

        /// <summary>
        /// Test-program confirmation and cancellation both report false without contacting the
        /// controller.
        /// </summary>
        protected override bool ConfirmTestProgram()
        {
            return false;
        }

        public override bool CancelTestProgram()
        {
            return false;
        }

        /// <summary>
        /// Builds the 13-byte transfer request: byte 5, the device number in two hex digits, '1'
        /// for writes and '0' otherwise, the read/write letter and the mode letter. Then come the
        /// size as four uppercase hex digits, the checksum pair and byte 13. Size 300 is sent as
        /// "012C"; a size above 0xFFFF formats to five digits and only the first four are sent.
        /// </summary>
        public override byte[] ProgramTransferRequestCommand(byte readWrite, byte transferMode, int programSize)
        {
            List<byte> packet = new List<byte>(13);
            byte[] accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
            byte[] sizeOfProgram = Encoding.ASCII.GetBytes(String.Format("{0:X4}", programSize));
            packet.Add(5);
            packet.Add(accessNumber[0]);
            packet.Add(accessNumber[1]);
            packet.Add((readWrite == 'W') ? (byte)'1' : (byte)'0');
            packet.Add(readWrite); // type of command: Read, Write
            packet.Add(transferMode);
            packet.Add(sizeOfProgram[0]);
            packet.Add(sizeOfProgram[1]);
            packet.Add(sizeOfProgram[2]);
            packet.Add(sizeOfProgram[3]);
            char[] checkSumString = String.Format("{0:X2}", CalculateBCC(packet.ToArray())).ToCharArray();
            packet.Add((byte)checkSumString[0]);
            packet.Add((byte)checkSumString[1]);
            packet.Add(13);
            return packet.ToArray();
        }

        /// <summary>
        /// Eight-byte command: byte 5, the device number in two hex digits, '0', 'R', then the
        /// checksum of those five bytes and byte 13. It carries no size or mode and follows the
        /// accepted transfer request in UploadProgram.
        /// </summary>
        public byte[] UploadCommand()
        {
            byte[] accessNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
            List<byte> command = new List<byte>(8);
            command.Add(5);
            command.Add(accessNumber[0]);
            command.Add(accessNumber[1]);
            command.Add((byte)'0');
            command.Add(((byte)'R'));
            char[] CS = String.Format("{0:X2}", CalculateBCC(command.ToArray(), 5)).ToCharArray();
            command.Add((byte)CS[0]);
            command.Add((byte)CS[1]);
            command.Add(13);
            return command.ToArray();
        }
    }
}
