/*
 * Builds, sends and checks the ASCII maintenance frames and carries the operations that every
 * family shares on top of them. A request is built by BuildCommand or BuildFrame and sent by
 * SendCommand, which opens the link on demand, pauses, writes, collects the reply with
 * GetReplyFromPLC and checks it with VerifyReply. It then hands back only the data between the
 * result character and the BCC. Failures come back as null, false, 0 or -1, and the cause is
 * counted in m_CommError. The Wrapper methods and the multi-step operations hold the sync lock so
 * that frames from two threads never interleave. Features a family adds on top of this return
 * false, null or an error code here until the family overrides them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using CommonInterfaces;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Transfer modes of a program transfer; the value is the one kept in the download and
    /// upload settings (1 is binary, anything else ASCII).
    /// </summary>
    public enum TransferMode
    {
        ASCII = 0,
        Binary = 1
    }

    /// <summary>
    /// Read/write flag of a program transfer request.
    /// </summary>
    public enum Request : byte
    {
        /// <summary>
        /// The values come from the CommunicationConstants request bytes, the same bytes that
        /// ProgramTransferRequestCommand puts first in its body.
        /// </summary>
        Read = CommunicationConstants.ReadRequest,
        Write = CommunicationConstants.WriteRequest
    }

    /// <summary>
    /// The maintenance protocol that every controller family shares, and the base of the family
    /// protocols. A request is ENQ, the device number as two hex characters, a continue flag
    /// ('0' last, '1' more follows), the command and its data, the BCC (XOR of every byte before
    /// it, as two hex characters) and CR. A reply is ACK (or NAK), the device number, a result
    /// character ('0' OK, '2' NG followed by the NG code as two hex characters), the data, the BCC
    /// and CR. Program transfer goes as ASCII hex (the general-data path the families fall back
    /// to); a family overrides what it does another way.
    /// </summary>
    public abstract class Protocol : IProtocol
    {
        #region Members
        protected const byte cENQ = (byte)CtrlChar.ENQ;
        protected const byte cACK = (byte)CtrlChar.ACK;
        protected const byte cNAK = (byte)CtrlChar.NAK;
        protected const byte eCR = (byte)CtrlChar.CR;
        protected const byte cF = (byte)'F';
        protected const byte cU = (byte)'U';
        protected const byte cC = (byte)'C';
        /// <summary>
        /// The continue flag: '1' goes only into the transfer request from
        /// ProgramTransferRequestCommand, and '0' into every frame built by BuildCommand.
        /// </summary>
        protected const byte DISCONTINUE = (byte)'1';
        protected const byte NON_DISCONTINUE = (byte)'0';
        protected const char ZERO_CHARACTER_CHAR = '0';

        /// <summary>
        /// Help ids of the messages: the download-during-run result, and the upload refused by
        /// the controller.
        /// </summary>
        protected const int WINDOWTIME = 120;
        protected const int WINDOWSVSTIME = 17;
        /// <summary>
        /// These are compared with byte 3 of a reply, the result character after ACK and the
        /// two-character device number.
        /// </summary>
        protected const byte POSITIVE_RESPONSE = (byte)ResultChar.OK;
        protected const byte NEGATIVE_RESPONSE = (byte)ResultChar.NG;
        /// <summary>
        /// Reply layout: ACK at 0, device number at 1 and 2, result at 3, data from 4.
        /// WriteUploadDataToFile also starts writing its buffer at this offset.
        /// </summary>
        protected const int MESSAGE_BODY_START_INDEX = 4;
        protected const int c3ByteAscii = 3;
        /// <summary>
        /// Width of the program size in hex characters in the reply to an upload request.
        /// </summary>
        protected const int c8ByteAscii = 8;

        /// <summary>
        /// Bytes around the data of a reply: ACK, device number and result before it, BCC and CR
        /// after it.
        /// </summary>
        const int ReplyFrameSize = MESSAGE_BODY_START_INDEX + 3;

        /// <summary>
        /// The link every frame goes through. SendCommand and InitializeCommunication check it for
        /// null, but the transfer methods use it directly.
        /// </summary>
        protected IConnection m_connection;
        /// <summary>
        /// Collects a count for each kind of failure. The methods return a plain failure value and
        /// record the reason here; the transfer methods also show their message through it.
        /// </summary>
        protected PLCCommunicationException m_CommError = new PLCCommunicationException();
        /// <summary>
        /// Monitor locks are reentrant, so a method that already holds sync can call another that
        /// takes it again. DownloadProgram calling StopPLC and WriteNWordOperand calling
        /// WriteNBytes both do this.
        /// </summary>
        protected object sync = new object();
        /// <summary>
        /// Read between download packets. Once set, DownloadProgram returns false, leaving the
        /// frame partly sent.
        /// </summary>
        protected bool isAbort;
        /// <summary>
        /// Captured once in the constructor, so a later change of GlobalFunctions.PLCType does not
        /// reach an existing instance.
        /// </summary>
        protected EnumPLCTypes plcType;
        #endregion

        /// <summary>
        /// Raised by ShowProgess with a percentage and the byte count sent; with no subscriber
        /// nothing happens.
        /// </summary>
        public event ProgressControl ProgressControlEvent;
        public event ProgressControl ProgressSystemDownloadControlEvent;
        public event ProgressBarMaxValue ProgressBarMaxValueEvent;
        public event ProgressBarMaxValue ProgressSystemDownloadMaxValueEvent;
        public virtual event DataFileManagerOperationInit DataFileOperationInitEvent;
        public virtual event DataFileManagerProgress DataFileProgressChangedEvent;
        public virtual event DataFileManagerFileCount DataFileManagerFileCountChangedEvent;

        public int IniPicVersionValue { get; set; }
        public bool IsM16C65CPU { get; set; }
        public string IniPicFileName { get; set; }
        public DelGetNetworkAdapterName MainControllerGetNetworkAdapterName { get; set; }
        public DelCheckAndAddIPAddress MainControllerCheckAndAddIPAddress { get; set; }
        public DelPreparationForMonitorStart MainControllerPreparationForMonitorStart { get; set; }

        protected Protocol(IConnection a_connection)
        {
            m_connection = a_connection;
            // Taken from the global setting when the protocol is created, not for each request.
            plcType = GlobalFunctions.PLCType;
        }

        #region Frames
        /// <summary>
        /// XOR of the first length bytes of the frame.
        /// </summary>
        public static uint CalculateBCC(byte[] data, int length)
        {
            // XOR of the bytes in order; for example 0x05, 'F' (0x46), 'F' (0x46) gives 0x05.
            // length must not exceed data.Length, or indexing throws.
            uint bcc = 0;
            for (int i = 0; i < length; i++)
            {
                bcc ^= data[i];
            }
            return bcc;
        }

        public static uint CalculateBCC(byte[] data)
        {
            return CalculateBCC(data, data.Length);
        }

        /// <summary>
        /// The device number of the selected connection; a 1:1 link addresses any device (FF).
        /// </summary>
        public int GetDeviceNumber()
        {
            // Anything other than Ethernet reads the serial settings. Only a 1:N network uses the
            // configured number; every other network type gets the default.
            CommunicationSettings settings = GlobalObjects.CommSettings;
            bool isEthernet = settings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet;
            CommunicationSettings.NetWork network = isEthernet ? settings.EthernetComm.NetworkSelected : settings.SerialComm.NetworkSelected;
            if (network == CommunicationSettings.NetWork.OneToN)
            {
                return isEthernet ? settings.EthernetComm.DeviceNumber : settings.SerialComm.DeviceNumber;
            }
            return CommunicationConstants.DEFAULT_DEVICE_NUMBER;
        }

        /// <summary>
        /// Pause before each request, in milliseconds, as set for the selected connection.
        /// </summary>
        public int GetDelayBetweenCommunication()
        {
            CommunicationSettings settings = GlobalObjects.CommSettings;
            // The setting is cast to int because Thread.Sleep in SendCommand takes milliseconds as
            // an int.
            return (int)(settings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet
                ? settings.EthernetComm.DelayBetweenCommunication : settings.SerialComm.DelayBetweenCommunication);
        }

        /// <summary>
        /// ENQ, device number, '0', the command bytes, BCC and CR.
        /// </summary>
        protected byte[] BuildCommand(params byte[] commandBytes)
        {
            // Example: status request "RS" to device 0xFF gives 05 'F' 'F' '0' 'R' 'S' '3' '4' 0D.
            // The BCC is 0x05^0x46^0x46^0x30^0x52^0x53 = 0x34, written as "34".
            return BuildFrame(NON_DISCONTINUE, commandBytes);
        }

        /// <summary>
        /// ENQ, device number, the continue flag, the body, BCC and CR.
        /// </summary>
        byte[] BuildFrame(byte continueFlag, byte[] body)
        {
            List<byte> command = new List<byte>();
            command.Add(cENQ);
            // X2 pads to two hex digits (1 becomes "01"), but a number above 255 would widen the
            // field past two characters.
            command.AddRange(Ascii(string.Format("{0:X2}", GetDeviceNumber())));
            command.Add(continueFlag);
            command.AddRange(body);
            // The BCC is taken over everything added so far, from ENQ through the body, before the
            // BCC itself and CR are appended.
            command.AddRange(Ascii(string.Format("{0:X2}", CalculateBCC(command.ToArray()))));
            command.Add(eCR);
            return command.ToArray();
        }

        /// <summary>
        /// Reads one reply (up to CR) within the timeout; returns its length, or -1 when none came.
        /// </summary>
        public int GetReplyFromPLC(ref byte[] reply, int maxLength, long timeOutMilliseconds)
        {
            // A buffer too small for maxLength is replaced, and the caller sees the new array
            // through ref.
            if (reply == null || reply.Length < maxLength)
            {
                reply = new byte[maxLength];
            }
            int received = 0;
            // Reading stops when the last byte received so far is CR, when maxLength bytes have
            // come, or when the time limit passes, whichever happens first.
            DateTime limit = DateTime.Now.AddMilliseconds(timeOutMilliseconds);
            do
            {
                // Each read gets a fresh buffer sized to the room left, so a read can never run
                // past maxLength in reply.
                byte[] part = new byte[maxLength - received];
                int count = m_connection.Read(ref part, maxLength - received);
                if (count > 0)
                {
                    Array.Copy(part, 0, reply, received, count);
                    received += count;
                }
                // Only the last byte received is checked for CR. Replies carry their data as hex
                // characters, so CR appears only at the end of a frame.
                if (received > 0 && reply[received - 1] == eCR)
                {
                    return received;
                }
            } while (received < maxLength && DateTime.Now < limit);

            // Only a reply with no bytes at all counts as a timeout. A partial reply is returned
            // with its length and fails later in VerifyReply.
            if (received == 0)
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorTimeoutWaitingForReply);
                return -1;
            }
            return received;
        }

        /// <summary>
        /// Reads exactly size bytes; returns the count read, or -1 when nothing came.
        /// </summary>
        public int GetReplyFromPLCBySize(ref byte[] reply, int size)
        {
            if (reply == null || reply.Length < size)
            {
                reply = new byte[size];
            }
            // Unlike GetReplyFromPLC, no CR is looked for: the connection is asked for a fixed
            // byte count. Any result of zero or less is counted as a timeout.
            int received = m_connection.ReadBySize(ref reply, size);
            if (received <= 0)
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorTimeoutWaitingForReply);
                return -1;
            }
            return received;
        }

        /// <summary>
        /// True for an ACK reply with the OK result and a matching BCC. An NG or NAK reply counts
        /// its code as the error it stands for.
        /// </summary>
        public virtual bool VerifyReply(byte[] commandReply, int replyLength)
        {
            // ReplyFrameSize is 7: ACK, two device characters, result, two BCC characters and CR.
            // A 7-byte reply carries no data, and anything shorter is rejected before any index is
            // read.
            if (commandReply == null || replyLength < ReplyFrameSize)
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                return false;
            }
            // NAK is tested before ACK. Its code is the two hex characters at index 3, mapped to
            // the generic NG code before counting.
            if (commandReply[0] == cNAK)
            {
                m_CommError.IncrementNGErrorCount(m_CommError.GenericNGCodeFromNackCode(HexValue(commandReply, 3, 2)));
                return false;
            }
            if (commandReply[0] != cACK)
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                return false;
            }
            // The BCC is the two characters before CR. For a 9-byte reply bccIndex is 6, and the
            // XOR covers bytes 0 to 5.
            int bccIndex = replyLength - 3;
            // A BCC that is not hex comes back as uint.MaxValue, which no XOR of bytes (at most
            // 0xFF) can equal, so it fails here as a sum-check mismatch.
            if (HexValue(commandReply, bccIndex, 2) != CalculateBCC(commandReply, bccIndex))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorSumCheckMismatch);
                return false;
            }
            // The NG code follows the result character at index 4. It is read only after the BCC
            // has been checked, so a garbled frame is counted as a sum-check error rather than as
            // NG.
            if (commandReply[3] == NEGATIVE_RESPONSE)
            {
                m_CommError.IncrementNGErrorCount(m_CommError.GenericNGCodeFromAckCode(HexValue(commandReply, MESSAGE_BODY_START_INDEX, 2)));
                return false;
            }
            return true;
        }

        /// <summary>
        /// The value of count hex characters from index, or uint.MaxValue when they are not hex.
        /// </summary>
        static uint HexValue(byte[] data, int index, int count)
        {
            uint value;
            // The range check keeps a short buffer from throwing. Callers that cast the result to
            // byte turn uint.MaxValue into 0xFF, and a cast to int turns it into -1.
            if (index < 0 || index + count > data.Length
                || !uint.TryParse(Encoding.ASCII.GetString(data, index, count), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return uint.MaxValue;
            }
            return value;
        }

        /// <summary>
        /// Sends the command and returns the data of its verified reply, or null.
        /// </summary>
        protected byte[] SendCommand(byte[] command, int replySize, long timeOutMilliseconds)
        {
            // When the port is closed, InitializeCommunication opens it and sends the status
            // request through this same method. By then the port is open, so that inner call does
            // not try to open it again.
            if (m_connection == null || (!m_connection.IsPortOpen && !InitializeCommunication(false)))
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                return null;
            }
            // The configured pause comes before every write, including the status request sent
            // while opening.
            Thread.Sleep(GetDelayBetweenCommunication());
            if (m_connection.Write(command, command.Length) != command.Length)
            {
                m_CommError.IncrementErrorCount(CommErrorType.CommErrorTimeoutSendOnSendChar);
                return null;
            }
            byte[] reply = new byte[replySize];
            int replyLength = GetReplyFromPLC(ref reply, replySize, timeOutMilliseconds);
            if (replyLength == -1 || !VerifyReply(reply, replyLength))
            {
                return null;
            }
            // The data is the reply less its 7 framing bytes. An 11-byte reply yields 4 data bytes
            // copied from index 4; a 7-byte reply yields an empty array, which is not null.
            byte[] data = new byte[replyLength - ReplyFrameSize];
            Array.Copy(reply, MESSAGE_BODY_START_INDEX, data, 0, data.Length);
            return data;
        }

        static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }
        #endregion

        #region Connection
        public virtual bool MakeConnectionWithPLC()
        {
            // The same check as InitializeCommunication, but with the connection allowed to show
            // its own messages.
            return InitializeCommunication(true);
        }

        /// <summary>
        /// Opens the connection (if it is not open) and asks the controller for its status.
        /// </summary>
        public virtual bool InitializeCommunication(bool showMessage)
        {
            if (m_connection == null)
            {
                return false;
            }
            // An already open port is reused without reopening; only a closed one is opened, with
            // showMessage passed on.
            if (!m_connection.IsPortOpen && !m_connection.Open(showMessage))
            {
                return false;
            }
            // ReadPLCOperatingStatus replaces this buffer if the status data is longer than 50
            // bytes.
            byte[] status = new byte[50];
            if (ReadPLCOperatingStatus(ref status) <= 0)
            {
                // The port is closed when no controller answers, so the next call opens it afresh.
                // CommunicationAutoDetection relies on this when it tries each port and baud rate.
                m_connection.Close();
                return false;
            }
            return true;
        }

        public virtual bool InitializeDataLinkCommunication()
        {
            // Succeeds whenever the status reply's type character maps to a known controller.
            return GetPlcType() != EnumPLCTypes.Undefined;
        }

        public virtual EnumPLCTypes GetPlcType()
        {
            byte[] status = new byte[50];
            if (ReadPLCOperatingStatus(ref status) > 0)
            {
                // Byte 3 of the status data is the controller type character. No lock is taken
                // here; callers that share the link must hold sync themselves.
                return GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(status[3]);
            }
            return EnumPLCTypes.Undefined;
        }

        /// <summary>
        /// The defaults from here to the end of this region are for families that support the
        /// feature to override: no remote I/O slave, no supported programming method, no memory
        /// cartridge.
        /// </summary>
        public virtual bool IsRemoteIOSlave(byte[] replyBuffer)
        {
            return false;
        }

        public virtual FT1AProgramType GetProgrammingMethod()
        {
            return FT1AProgramType.UnSupportedType;
        }

        public virtual bool IsMemoryCartridgeInserted()
        {
            return false;
        }
        #endregion

        #region Status
        protected virtual byte[] ReadPLCOperatingStatusCommand()
        {
            // Status request: 'R', 'S' with no data.
            return BuildCommand((byte)'R', (byte)'S');
        }

        /// <summary>
        /// Copies the status data of the controller into byteStatus: [0] run ('0') or stop ('1'), [2]
        /// the protection mode digit, [3] the controller type character. Returns the count, 0 on
        /// failure.
        /// </summary>
        protected virtual int ReadPLCOperatingStatus(ref byte[] byteStatus)
        {
            byte[] data = SendCommand(ReadPLCOperatingStatusCommand(), CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds);
            if (data == null)
            {
                return 0;
            }
            // A caller's buffer that is big enough is kept, and any bytes past the returned count
            // keep their old contents.
            if (byteStatus == null || byteStatus.Length < data.Length)
            {
                byteStatus = new byte[data.Length];
            }
            Array.Copy(data, byteStatus, data.Length);
            return data.Length;
        }

        protected ProtectType GetPLCProtectionStatus(byte[] status)
        {
            // Subtracting 0x30 turns the ASCII digit into its number, so '1' gives 1. Any value
            // outside the listed cases, including a non-digit, is taken as unprotected.
            switch ((ProtectProgramMode)(status[2] - 0x30))
            {
                case ProtectProgramMode.WriteProtected:
                    return ProtectType.WriteProtect;
                case ProtectProgramMode.ReadProtected:
                    return ProtectType.ReadProtected;
                case ProtectProgramMode.ReadWriteProtected:
                    return ProtectType.WriteReadProtect;
                case ProtectProgramMode.PERMANENT_WP:
                    return ProtectType.PERMANENT_WP;
                case ProtectProgramMode.INTELOCK_RP:
                    return ProtectType.INTELOCK_RP;
                case ProtectProgramMode.PROGRAM_PROTECT:
                    return ProtectType.ProtectTypeProgram;
                case ProtectProgramMode.BOTH_PROTECT:
                    return ProtectType.ProtectTypeBoth;
                default:
                    return ProtectType.Unprotected;
            }
        }

        public virtual bool IsProtected(bool bSysVersion)
        {
            byte[] status = new byte[50];
            lock (sync)
            {
                // A status read that fails gives false, the same as an unprotected controller.
                return ReadPLCOperatingStatus(ref status) > 0 && GetPLCProtectionStatus(status) != ProtectType.Unprotected;
            }
        }

        /// <summary>
        /// M8125 is on while the controller runs.
        /// </summary>
        public virtual bool IsPLCRunning()
        {
            bool running = false;
            // A read that fails gives false, the same as a stopped controller.
            return ReadBit('M', 8125, ref running) == CommunicationConstants.CommunicationSuccessFull && running;
        }

        /// <summary>
        /// M8000 is the start control: on starts the controller, off stops it. Waits until the
        /// run state follows or the timeout passes.
        /// </summary>
        public virtual bool StartPLC(long timeOutMilliseconds)
        {
            return SetRunState(true, timeOutMilliseconds);
        }

        public virtual bool StopPLC(long timeOutMilliseconds)
        {
            return SetRunState(false, timeOutMilliseconds);
        }

        bool SetRunState(bool run, long timeOutMilliseconds)
        {
            lock (sync)
            {
                // The run state is requested by writing M8000. The loop below then confirms it
                // from M8125, since the write alone does not show that the controller has changed
                // state.
                if (WriteBit('M', 8000, run) != CommunicationConstants.CommunicationSuccessFull)
                {
                    return false;
                }
                DateTime limit = DateTime.Now.AddMilliseconds(timeOutMilliseconds);
                // do/while checks the state at least once, even with a timeout of zero, and sleeps
                // RefreshRate between checks.
                do
                {
                    if (IsPLCRunning() == run)
                    {
                        return true;
                    }
                    Thread.Sleep(CommunicationConstants.RefreshRate);
                } while (DateTime.Now < limit);
                return false;
            }
        }

        protected virtual int ReadPlcFirmwareVersion()
        {
            byte[] data = SendCommand(BuildCommand((byte)'R', (byte)'N'), CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds);
            if (data == null || data.Length < 4)
            {
                return -1;
            }
            // Four hex characters give the version. Non-hex text gives uint.MaxValue, whose cast
            // to int is -1, the same value as a failed request.
            return (int)HexValue(data, 0, 4);
        }

        /// <summary>
        /// The general and user error words D8005 and D8006.
        /// </summary>
        protected virtual bool ReadErrorStatus(List<ushort> a_ErrorCodes)
        {
            // Four bytes from D8005 cover D8005 and D8006, sent as eight hex characters; the first
            // four are D8005.
            byte[] data = SendCommand(ReadNBytesCommand('D', 8005, 4), CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds);
            if (data == null || data.Length < 8)
            {
                return false;
            }
            // The words are appended, so a list the caller did not clear keeps its earlier
            // entries.
            a_ErrorCodes.Add((ushort)HexValue(data, 0, 4));
            a_ErrorCodes.Add((ushort)HexValue(data, 4, 4));
            return true;
        }

        public virtual bool ReadScanTime(ref uint currentInt, ref uint currentDec, ref uint maximumInt, ref uint maximumDec)
        {
            byte[] data = SendCommand(BuildCommand((byte)'R', (byte)'K'), CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds);
            if (data == null || data.Length < 8)
            {
                return false;
            }
            // Each time is three hex characters and one decimal digit. For data "00A5..."
            // currentInt is 0x00A = 10 and currentDec is 5; the maximum follows at index 4 in the
            // same layout.
            currentInt = HexValue(data, 0, 3);
            currentDec = (uint)(data[3] - '0');
            maximumInt = HexValue(data, 4, 3);
            maximumDec = (uint)(data[7] - '0');
            return true;
        }

        protected virtual int ReadNetworkConnectionSettingData(INetworkConnectionSettingData networkConnectionSettingData)
        {
            return CommunicationConstants.CommunicationERROR;
        }

        public virtual SDCardFormatState GetSDCardFormatState()
        {
            return SDCardFormatState.FormatFailed;
        }
        #endregion

        #region Operands
        /// <summary>
        /// 'R', the operand character, the operand number as four decimal digits and the byte
        /// count as two hex characters.
        /// </summary>
        public virtual byte[] ReadNBytesCommand(char internalOperandType, int operandNumber, int noOfBytes)
        {
            List<byte> command = new List<byte>();
            command.Add((byte)'R');
            command.Add((byte)internalOperandType);
            // D4 pads to four digits, so D8005 reading 4 bytes gives "RD800504"; a number over
            // 9999 would widen the field.
            command.AddRange(Ascii(string.Format("{0:D4}", operandNumber)));
            command.AddRange(Ascii(string.Format("{0:X2}", noOfBytes)));
            return BuildCommand(command.ToArray());
        }

        /// <summary>
        /// 'W', the operand character, the operand number, the byte count and each byte as two
        /// hex characters.
        /// </summary>
        public virtual byte[] WriteNBytesCommand(char internalOperandType, int operandNumber, byte[] operandValue)
        {
            List<byte> command = new List<byte>();
            command.Add((byte)'W');
            command.Add((byte)internalOperandType);
            command.AddRange(Ascii(string.Format("{0:D4}", operandNumber)));
            command.AddRange(Ascii(string.Format("{0:X2}", operandValue.Length)));
            // Example: D0100 with bytes 0x12, 0x34 gives "WD0100021234", the count "02" followed
            // by each byte as two hex characters.
            foreach (byte value in operandValue)
            {
                command.AddRange(Ascii(string.Format("{0:X2}", value)));
            }
            return BuildCommand(command.ToArray());
        }

        /// <summary>
        /// The operand number to use for a range of noOfBytes; the general protocol takes it as
        /// asked.
        /// </summary>
        public virtual ushort CheckDeviceNo(char internalOperandType, ushort operandNumber, int noOfBytes)
        {
            return operandNumber;
        }

        protected virtual int ReadNBytes(IMonitorOperand monitorOperand, int noOfBytesToRead, List<byte> bytesRead)
        {
            byte[] command = ReadNBytesCommand(monitorOperand.GetOperandChar(), monitorOperand.AllocationNumber, noOfBytesToRead);
            // Each byte comes back as two hex characters, so the expected reply is 7 + 2n bytes;
            // reading 4 bytes expects 15.
            byte[] data = SendCommand(command, ReplyFrameSize + (2 * noOfBytesToRead), CommunicationConstants.MaxTimeOutInMilliseconds);
            if (data == null || data.Length < 2 * noOfBytesToRead)
            {
                return CommunicationConstants.CommunicationERROR;
            }
            for (int i = 0; i < noOfBytesToRead; i++)
            {
                // A pair that is not hex becomes 0xFF after the cast from uint.MaxValue.
                bytesRead.Add((byte)HexValue(data, 2 * i, 2));
            }
            // The result is the count asked for; zero bytes asked gives 0, which ReadNWordOperand
            // treats as failure.
            return noOfBytesToRead;
        }

        public virtual int WriteNBytes(IMonitorOperand monitorOperand, int operandNumber, byte[] operandValue)
        {
            // The operand character comes from the operand, but the number written to is the
            // operandNumber argument, not AllocationNumber.
            char operandChar = monitorOperand.GetOperandChar();
            // A timer's or counter's current value goes under its letter in lower case (t, c), its preset under the
            // letter itself (T, C).
            if ((monitorOperand.OperandType == EnumOperandTypes.Timer || monitorOperand.OperandType == EnumOperandTypes.Counter)
                && (monitorOperand.MonitorType == WindLDR.Globals.Constants.MonitorTypes.CurrentValue || monitorOperand.MonitorType == WindLDR.Globals.Constants.MonitorTypes.CurrentValue32Bit))
            {
                operandChar = char.ToLowerInvariant(operandChar);
            }
            byte[] command = WriteNBytesCommand(operandChar, operandNumber, operandValue);
            return SendCommand(command, CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds) == null
                ? CommunicationConstants.CommunicationERROR : CommunicationConstants.CommunicationSuccessFull;
        }

        /// <summary>
        /// Words go high byte first.
        /// </summary>
        protected virtual bool ReadNWordOperand(IMonitorOperand monitorOperand, int noOfWordsToRead, List<ushort> bytesRead)
        {
            List<byte> data = new List<byte>();
            // Reads twice as many bytes as words. Asking for zero words gets a count of 0 back and
            // so returns false.
            if (ReadNBytes(monitorOperand, 2 * noOfWordsToRead, data) <= 0)
            {
                return false;
            }
            for (int i = 0; i < noOfWordsToRead; i++)
            {
                // Each word is built from a pair of bytes, the second byte of the pair passed to
                // MakeWord first.
                bytesRead.Add(GlobalFunctions.MakeWord(data[(2 * i) + 1], data[2 * i]));
            }
            return true;
        }

        public virtual int WriteNWordOperand(IMonitorOperand monitorOperand, List<ushort> lstData)
        {
            List<byte> data = new List<byte>();
            foreach (ushort word in lstData)
            {
                // High byte first: 0x1234 goes as 0x12, then 0x34, matching the order
                // ReadNWordOperand reads.
                data.Add((byte)(word >> 8));
                data.Add((byte)(word & 0xFF));
            }
            lock (sync)
            {
                // The bytes always go to the operand's own AllocationNumber.
                return WriteNBytes(monitorOperand, monitorOperand.AllocationNumber, data.ToArray());
            }
        }

        /// <summary>
        /// 'R', 'B', the operand character and number; the reply holds '0' or '1'.
        /// </summary>
        protected virtual int ReadOneBitOperand(IMonitorOperand a_monitorOperand, ref bool monitorValue)
        {
            return ReadBit(a_monitorOperand.GetOperandChar(), a_monitorOperand.AllocationNumber, ref monitorValue);
        }

        int ReadBit(char operandChar, int operandNumber, ref bool monitorValue)
        {
            List<byte> command = new List<byte>();
            command.Add((byte)'R');
            command.Add((byte)'B');
            command.Add((byte)operandChar);
            command.AddRange(Ascii(string.Format("{0:D4}", operandNumber)));
            // Example: M8125 gives the body "RBM8125".
            byte[] data = SendCommand(BuildCommand(command.ToArray()), CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds);
            if (data == null || data.Length < 1)
            {
                return CommunicationConstants.CommunicationERROR;
            }
            // Only '0' reads as off; any other first data character reads as on.
            monitorValue = data[0] != (byte)'0';
            return CommunicationConstants.CommunicationSuccessFull;
        }

        protected virtual int WriteOneBitOperand(IMonitorOperand monitorOperand, bool operandValue)
        {
            return WriteBit(monitorOperand.GetOperandChar(), monitorOperand.AllocationNumber, operandValue);
        }

        int WriteBit(char operandChar, int operandNumber, bool operandValue)
        {
            List<byte> command = new List<byte>();
            command.Add((byte)'W');
            command.Add((byte)'B');
            command.Add((byte)operandChar);
            command.AddRange(Ascii(string.Format("{0:D4}", operandNumber)));
            // Example: turning M8000 on sends "WBM80001".
            command.Add((byte)(operandValue ? '1' : '0'));
            return SendCommand(BuildCommand(command.ToArray()), CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds) == null
                ? CommunicationConstants.CommunicationERROR : CommunicationConstants.CommunicationSuccessFull;
        }

        /// <summary>
        /// Current value (two words) and status bit of each timer or counter.
        /// </summary>
        public virtual List<uint> ReadNTimerCounterValues(IMonitorOperand a_monitorOperand, int a_iNoOfOperands)
        {
            lock (sync)
            {
                List<ushort> words = new List<ushort>();
                // Two words per timer or counter: three operands read six words from the first
                // operand on.
                if (!ReadNWordOperand(a_monitorOperand, 2 * a_iNoOfOperands, words))
                {
                    return null;
                }
                List<uint> values = new List<uint>();
                for (int i = 0; i < a_iNoOfOperands; i++)
                {
                    // The list holds three entries per operand, two words then the status bit; two
                    // operands give six values.
                    values.Add(words[2 * i]);
                    values.Add(words[(2 * i) + 1]);
                    bool bit = false;
                    // The bit uses the operand's own character and AllocationNumber + i. Its
                    // result is not checked, so a failed read adds 0.
                    ReadBit(a_monitorOperand.GetOperandChar(), a_monitorOperand.AllocationNumber + i, ref bit);
                    values.Add(bit ? 1u : 0u);
                }
                return values;
            }
        }

        public virtual bool WriteOperandDataToPLC(IOperandDataBackup operandDataBackup)
        {
            return false;
        }

        public virtual bool ReadOperandDataFromPLC(IOperandDataBackup operandDataBackup)
        {
            return false;
        }
        #endregion

        #region Wrappers
        /// <summary>
        /// Each wrapper takes sync around one virtual call, so a whole request and its reply finish
        /// before another thread can use the link.
        /// </summary>
        public int ReadNBytesWrapper(IMonitorOperand monitorOperand, int noOfBytesToRead, List<byte> bytesRead)
        {
            lock (sync) { return ReadNBytes(monitorOperand, noOfBytesToRead, bytesRead); }
        }

        public bool ReadNWordOperandWrapper(IMonitorOperand monitorOperand, int count, List<ushort> bytesRead)
        {
            lock (sync) { return ReadNWordOperand(monitorOperand, count, bytesRead); }
        }

        public int ReadPLCOperatingStatusWrapper(ref byte[] status)
        {
            lock (sync) { return ReadPLCOperatingStatus(ref status); }
        }

        public int ReadNetworkConnectionSettingDataWrapper(INetworkConnectionSettingData networkConnectionSettingData)
        {
            lock (sync) { return ReadNetworkConnectionSettingData(networkConnectionSettingData); }
        }

        public int WriteOneBitOperandWrapper(IMonitorOperand monitorOperand, bool operandValue)
        {
            lock (sync) { return WriteOneBitOperand(monitorOperand, operandValue); }
        }

        public int ReadOneBitOperandWrapper(IMonitorOperand monitorOperand, ref bool monitorValue)
        {
            lock (sync) { return ReadOneBitOperand(monitorOperand, ref monitorValue); }
        }

        public bool ReadErrorStatusWrapper(List<ushort> errorCodes)
        {
            lock (sync) { return ReadErrorStatus(errorCodes); }
        }

        public int WriteNBytesWrapper(IMonitorOperand monitorOperand, int operandNumber, byte[] dataToWrite)
        {
            lock (sync) { return WriteNBytes(monitorOperand, operandNumber, dataToWrite); }
        }

        public int ReadPlcFirmwareVersionWrapper()
        {
            lock (sync) { return ReadPlcFirmwareVersion(); }
        }

        public bool IsRunningWrapper()
        {
            lock (sync) { return IsPLCRunning(); }
        }

        public bool ConfirmTestProgramWrapper()
        {
            lock (sync) { return ConfirmTestProgram(); }
        }
        #endregion

        #region Program transfer
        protected void ShowProgess(int percent, int bytesTransfered)
        {
            if (ProgressControlEvent != null)
            {
                ProgressControlEvent(percent, bytesTransfered);
            }
        }

        protected void ShowSystemDownloadProgess(int percent, int bytesTransfered)
        {
            if (ProgressSystemDownloadControlEvent != null)
            {
                ProgressSystemDownloadControlEvent(percent, bytesTransfered);
            }
        }

        protected void SetMaxValueOfProgressBar(int maxValue)
        {
            if (ProgressBarMaxValueEvent != null)
            {
                ProgressBarMaxValueEvent(maxValue);
            }
        }

        protected void SetMaxValueOfSystemDownloadProgressBar(int maxValue)
        {
            if (ProgressSystemDownloadMaxValueEvent != null)
            {
                ProgressSystemDownloadMaxValueEvent(maxValue);
            }
        }

        /// <summary>
        /// Hooks that a family runs around a transfer; here they do nothing.
        /// </summary>
        public virtual void PreDownloadSetting() { }
        public virtual void PostDownloadSetting() { }
        public virtual void PreUploadSetting() { }
        public virtual void PostUploadSetting() { }

        /// <summary>
        /// The program file as it is sent.
        /// </summary>
        public virtual byte[] PackDownLoadData(string fileName, out long programSizeInBytes)
        {
            // The whole file is read and sent as it is; the size is its length in bytes. A missing
            // file throws out of this method.
            byte[] data = File.ReadAllBytes(fileName);
            programSizeInBytes = data.Length;
            return data;
        }

        /// <summary>
        /// Writes the uploaded program, size bytes from the reply's message body (index 4), to the
        /// file; false when it cannot be written.
        /// </summary>
        protected bool WriteUploadDataToFile(string fileName, byte[] data, long size)
        {
            try
            {
                using (FileStream stream = File.Create(fileName))
                {
                    // data must hold at least 4 + size bytes, since writing starts at index 4.
                    // Other exceptions from the write are not caught here.
                    stream.Write(data, MESSAGE_BODY_START_INDEX, (int)size);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// ENQ, device number, '1' (more follows), read/write flag, transfer mode, the size as
        /// eight hex characters, BCC and CR.
        /// </summary>
        public virtual byte[] ProgramTransferRequestCommand(byte readWrite, byte transferMode, int programSize)
        {
            List<byte> body = new List<byte> { readWrite, transferMode };
            // X8 gives eight hex digits: a 300-byte program gives "0000012C".
            body.AddRange(Ascii(string.Format("{0:X8}", programSize)));
            return BuildFrame(DISCONTINUE, body.ToArray());
        }

        /// <summary>
        /// Sends the transfer request; a write must be accepted with a verified reply.
        /// </summary>
        protected virtual bool SendProgramTransferRequest(byte requestType, byte TransferMode, int programSize)
        {
            byte[] request = ProgramTransferRequestCommand(requestType, TransferMode, programSize);
            // Unlike SendCommand, this neither opens the link nor pauses first; callers open the
            // port beforehand.
            if (m_connection.Write(request, request.Length) != request.Length)
            {
                return false;
            }
            byte[] reply = new byte[CommunicationConstants.g_ReplyMaxLength];
            int replyLength = GetReplyFromPLC(ref reply, CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds);
            return replyLength != -1 && VerifyReply(reply, replyLength);
        }

        /// <summary>
        /// General-data download: the transfer request, then one frame holding the program as
        /// ASCII hex, sent in packets, and the controller's reply.
        /// </summary>
        public virtual bool DownloadProgram(IDownLoadSettings downloadSettings)
        {
            try
            {
                lock (sync)
                {
                    // The port is opened first, and messages may show, since a download is started
                    // by the user.
                    if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false;
                    }
                    if (downloadSettings.AutoStopBeforeDownload && IsPLCRunning())
                    {
                        // M8011 is set before stopping when outputs are to be kept. Its write
                        // result does not stop the download.
                        if (downloadSettings.KeepOutputDuringStop)
                        {
                            WriteBit('M', 8011, true);
                        }
                        // A controller that does not stop within MaxStopTimeOut ends the download
                        // before anything is sent.
                        if (!StopPLC(CommunicationConstants.MaxStopTimeOut))
                        {
                            return false;
                        }
                    }

                    long programSizeInBytes;
                    byte[] program = PackDownLoadData(downloadSettings.DownloadFileName, out programSizeInBytes);
                    // The request carries the size in bytes of the program itself, not of the hex
                    // frame that follows.
                    if (!SendProgramTransferRequest(CommunicationConstants.WriteRequest, CommunicationConstants.TransferModeAscii, (int)programSizeInBytes))
                    {
                        throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_Download_ErrorMessage, (int)PlcCommunicationResourceId.IDS_DownloadFailed, -1, 2);
                    }

                    List<byte> body = new List<byte>();
                    for (long i = 0; i < programSizeInBytes; i++)
                    {
                        // Each program byte becomes two hex characters, so 300 bytes become a
                        // 600-character body.
                        body.AddRange(Ascii(string.Format("{0:X2}", program[i])));
                    }
                    // The frame is ENQ, two device characters, the flag, the body, BCC and CR: 7
                    // bytes more than the body, 607 for a 300-byte program.
                    byte[] frame = BuildCommand(body.ToArray());
                    int packetSize = GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet
                        ? GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes : GlobalObjects.CommSettings.SerialComm.PacketSizeNormal;
                    int sent = 0;
                    while (sent < frame.Length)
                    {
                        if (isAbort)
                        {
                            return false;
                        }
                        // With 256-byte packets the 607-byte frame goes as 256, 256 and 95.
                        // Progress reads 42, 84 and 100 percent from integer division (25600 / 607
                        // = 42).
                        int count = Math.Min(packetSize, frame.Length - sent);
                        byte[] packet = new byte[count];
                        Array.Copy(frame, sent, packet, 0, count);
                        if (m_connection.Write(packet, count) != count)
                        {
                            throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_Download_ErrorMessage, (int)PlcCommunicationResourceId.IDS_DownloadFailed, -1, 2);
                        }
                        sent += count;
                        ShowProgess(sent * 100 / frame.Length, sent);
                    }

                    byte[] reply = new byte[CommunicationConstants.g_ReplyMaxLength];
                    // The reply only comes after the whole frame has been taken in, so the wait is
                    // twice the configured timeout.
                    int replyLength = GetReplyFromPLC(ref reply, CommunicationConstants.g_ReplyMaxLength, 2 * GlobalObjects.CommSettings.GetTimeout());
                    if (replyLength == -1 || !VerifyReply(reply, replyLength))
                    {
                        throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_Download_ErrorMessage, (int)PlcCommunicationResourceId.IDS_DownloadFailed, -1, 2);
                    }
                    if (downloadSettings.AutoStartAfterDownload)
                    {
                        // Whatever StartPLC returns, the download itself is reported as
                        // successful.
                        StartPLC(CommunicationConstants.MaxmumWaitTimeToStartPlcAfterDownload);
                    }
                    return true;
                }
            }
            catch (PLCCommunicationError commError)
            {
                // Only PLCCommunicationError is caught here. The lock is released on the way out,
                // and any other exception, such as one from reading the file, goes to the caller.
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)commError.Caption, (PlcCommunicationResourceId)commError.Title, 17);
                return false;
            }
        }

        /// <summary>
        /// General-data upload: the read request answers the program size, the read command the
        /// program as ASCII hex, which is written to the upload file.
        /// </summary>
        public virtual bool UploadProgram(IUploadSettings uploadSettings)
        {
            try
            {
                lock (sync)
                {
                    if (!m_connection.IsPortOpen && !InitializeCommunication(true))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false;
                    }
                    // A read request carries size 0; the controller's reply holds the program size
                    // as eight hex characters at index 4.
                    byte[] request = ProgramTransferRequestCommand(CommunicationConstants.ReadRequest, CommunicationConstants.TransferModeAscii, 0);
                    byte[] reply = new byte[CommunicationConstants.g_ReplyMaxLength];
                    int replyLength = -1;
                    if (m_connection.Write(request, request.Length) == request.Length)
                    {
                        replyLength = GetReplyFromPLC(ref reply, CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds);
                    }
                    if (replyLength == -1 || !VerifyReply(reply, replyLength))
                    {
                        throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_ProgramUpload, (int)PlcCommunicationResourceId.IDS_UploadFailed, -1, 2);
                    }
                    int programSize = (int)HexValue(reply, MESSAGE_BODY_START_INDEX, c8ByteAscii);

                    // A bare 'R' asks for the program data. The reply size allows two characters
                    // per byte, and the wait is doubled because the reply is long.
                    byte[] data = SendCommand(BuildCommand((byte)'R'), ReplyFrameSize + (2 * programSize), 2 * GlobalObjects.CommSettings.GetTimeout());
                    if (data == null || data.Length < 2 * programSize)
                    {
                        throw new PLCCommunicationError((int)PlcCommunicationResourceId.IDS_ProgramUpload, (int)PlcCommunicationResourceId.IDS_UploadFailed, -1, 2);
                    }
                    // Four leading bytes are left empty because WriteUploadDataToFile writes from
                    // index 4. Size 3 with data "0A0B0C" gives 00 00 00 00 0A 0B 0C, of which the
                    // file gets 0A 0B 0C.
                    byte[] program = new byte[MESSAGE_BODY_START_INDEX + programSize];
                    for (int i = 0; i < programSize; i++)
                    {
                        program[MESSAGE_BODY_START_INDEX + i] = (byte)HexValue(data, 2 * i, 2);
                    }
                    // Progress is reported once, at 100 percent, after all the data has come in.
                    ShowProgess(100, programSize);
                    return WriteUploadDataToFile(uploadSettings.UploadFileName, program, programSize);
                }
            }
            catch (PLCCommunicationError commError)
            {
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)commError.Caption, (PlcCommunicationResourceId)commError.Title, 17);
                return false;
            }
        }

        public virtual bool DownloadSystemProgram(EnumPLCTypes plcType, int systemVersion, string systemProgramName, ProgressBarX pbEachPacketProgress, ProgressBarX pbPacketsProgres, uint baudrate, bool forceDownload, int revision)
        {
            return false;
        }

        public virtual bool PartialProgramDownload(PartialDownloadLoadingMode mode, int startOffset, int loadingSize, int originalOffset, int newOffset, int movingSize, int dataInfo, byte[] data)
        {
            return false;
        }

        protected virtual bool ConfirmTestProgram()
        {
            return false;
        }

        public virtual bool CancelTestProgram()
        {
            return false;
        }
        #endregion

        #region Data and protection
        /// <summary>
        /// 'C' and the data type: 'Z' all data, 'E' errors, 'T' timer/counter values.
        /// </summary>
        public virtual bool DataClear(char type)
        {
            lock (sync)
            {
                // Any verified reply counts as done, with or without data.
                return SendCommand(BuildCommand((byte)'C', (byte)type), CommunicationConstants.g_ReplyMaxLength, CommunicationConstants.MaxTimeOutInMilliseconds) != null;
            }
        }

        public virtual bool ClearAllData()
        {
            // 'Z' clears all data.
            return DataClear('Z');
        }

        public virtual bool ClearError()
        {
            // 'E' clears errors.
            return DataClear('E');
        }

        public virtual bool ClearTimerCounter()
        {
            // 'T' clears timer and counter values.
            return DataClear('T');
        }

        /// <summary>
        /// The defaults from here on report failure or do nothing until a family overrides them.
        /// </summary>
        public virtual bool ConfirmTimerCounterPresetValues()
        {
            return false;
        }

        public virtual bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode)
        {
            return false;
        }

        public virtual bool ReleaseUserProgramProtect(List<ushort> protectCode)
        {
            return false;
        }

        public virtual int SuspendForce(bool suspend)
        {
            return CommunicationConstants.CommunicationERROR;
        }

        public virtual int ReadForceStatus(ref char status)
        {
            return CommunicationConstants.CommunicationERROR;
        }

        public virtual bool AdjustCalendarClock(List<ushort> newDateTime)
        {
            return false;
        }

        public virtual void ChangeFTTouchMode(byte mode)
        {
        }
        #endregion

        #region Expansion modules and memory card
        /// <summary>
        /// Expansion module and memory card access report failure or return null here, so callers
        /// must handle a null result.
        /// </summary>
        public virtual bool WriteNBytesToExpansionModule(int slot, int address, int quantity, short[] values)
        {
            return false;
        }

        public virtual bool ReadNBytesFromExpansionModule(int slot, int address, int quantity, ref short[] values)
        {
            return false;
        }

        public virtual bool ReadModuleTypeOfExpansionModule(ref MicroSmartExpansionModuleID[] moduleIDs)
        {
            return false;
        }

        public virtual ISDCardDataSettings GetFolderAndFileListFromSDCard(ISDCardDataSettings dataSettings)
        {
            return null;
        }

        public virtual ISDCardDataSettings UploadSelectedFilesFromSDCard(string uploadDirPath, List<IFileSystemInformation> selectedFiles)
        {
            return null;
        }

        public virtual ISDCardDataSettings DeleteSelectedFilesFromSDCard(ISDCardDataSettings dataSettings, List<IFileSystemInformation> selectedFiles)
        {
            return null;
        }

        public virtual bool FormatSDCard()
        {
            return false;
        }
        #endregion
    }
}
