/*
 * Builds and exchanges ASCII command frames with the PLC: ENQ, the device number as two hex
 * digits, a model byte, a command letter and fields, then a two-hex-digit BCC and CR. Each frame
 * either goes straight through m_connection and is answered through GetReplyFromPLC, or is handed
 * to ProtocolConversionModule when CommSettings.IsPassthrough is set. VerifyReply checks every
 * reply before fields are parsed, mostly from offset 4. Program download and upload choose through
 * CanOriginalProtocolUse between a block transfer built here and the base class's general data
 * transfer. The methods share m_connection, the sync lock, plcType and the global communication
 * settings.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Microsoft.Win32;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Serialization;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using WindLDR.PLCCommunication.HGxG_Pass_Through;
using WindLDR.CommonClasses;
using WindLDR.CommonExceptions;
using WindLDR.Globals.INIFileHandler;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Valteren Communication Protocol, for details check Valteren Manual
    /// </summary>
    class ValterenProtocol : Protocol
    {
        /// <summary>
        /// Constructor, intialized all members of this class
        /// </summary>
        /// <param name="a_connection">Implementation of IConnection</param>
        public ValterenProtocol(IConnection a_connection, EnumPLCTypes plcType)
            : base(a_connection)
        {
            // The model is taken from GlobalFunctions.PLCType when the object is built;
            // UploadProgramWithOriginalProtocol may later overwrite it with the type the PLC
            // reports in its status.
            this.plcType = GlobalFunctions.PLCType;
        }

        /// <summary>
        /// Model bytes go into the header of PartialProgramDownload and
        /// ProgramTransferRequestCommand frames only; every other command frame in this class sends
        /// FC4A_C10R2_CODE whatever model is connected.
        /// </summary>
        const Byte FC4A_C10R2_CODE = 0x30;
        const Byte FC4A_C16R2_CODE = 0x31;
        const Byte FC4A_D20_CODE = 0x32;
        const Byte FC4A_C24R2_CODE = 0x33;
        const Byte FC4A_D40_CODE = 0x34;
        const Byte FC4A_D20R_CODE = 0x36;
        const Byte FC5A_C10R2_CODE = 0x38;
        const Byte FC5A_C16R2_CODE = 0x39;
        const Byte FC5A_C24R2_CODE = 0x42;
        const Byte FC5A_BRICK_CODE = 0x42;

        /// <summary>
        /// Added to the Ethernet PacketDelay between chunks of an original-protocol download when
        /// the Ethernet link is not in passthrough; for example a PacketDelay of 20 gives a pause
        /// of 50 per chunk.
        /// </summary>
        const Int32 DownloadDelayOffset = 30;

        /// <summary>
        /// Downloads Program To PLC
        /// </summary>
        /// <param name="PLCFolderName">String, Mentions Folder Name, from which the program has to be downloaded</param>
        /// <returns>returns true if download is successful else returns false</returns>
        /// <remarks>This method uses protocol implementation of IDownLoadSettings, </remarks>
        /// <exception> </exception>
        /// <seealso cref="IDownLoadSettings"/>
        /// 
        public override bool DownloadProgram(IDownLoadSettings downloadSettings)
        {
            bool bResultValue = true;
            try
            {
                // CanOriginalProtocolUse reads the operating status and firmware from the PLC, so
                // the choice costs extra exchanges before any program data moves; a failed status
                // read selects the base class transfer.
                if (CanOriginalProtocolUse())
                {
                    bResultValue = DownloadProgramWithOriginalProtocol(downloadSettings);
                }
                else
                {
                    // The base class transfer is always told to use GENERALDATA, overriding the
                    // caller's TransferMode, so the ONLYMNF and hex-encoded distinctions apply
                    // only on the original path.
                    downloadSettings.TransferMode = WindLDR.Globals.FileHandler.TransferMode.GENERALDATA;
                    bResultValue = base.DownloadProgram(downloadSettings);
                }
                if (bResultValue)
                {
                    // Runs only on success from either path; it re-enables passthrough host
                    // communication and shows the message chosen by DownloadScenario unless
                    // AutoDownload is set.
                    FinalizeDownloadProcess(downloadSettings);
                }
            }
            catch (PLCCommunicationError x)
            {
                // Only PLCCommunicationError is caught; the ArgumentException raised for an empty
                // file name in DownloadProgramWithOriginalProtocol, and any other exception, reach
                // the caller.
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)x.Caption,
                        (PlcCommunicationResourceId)x.Title,
                        MessageType.Error);
                return false;
            }
            return bResultValue;
        }

        /// <summary>
        /// Uploads the program from the PLC to PC
        /// </summary>
        /// <param name="PLCFolderName">String,Current program is loaded into certain predefined folder and same will be passed to the function</param>
        /// <returns>returns true if upload is successful else returns false</returns>
        /// <exception>Port Write Protected</exception>
        public override bool UploadProgram(IUploadSettings uploadSettings)
        {
            // Same choice as DownloadProgram; the general path forces GENERALDATA, while the
            // original path keeps the caller's mode to pick a raw or hex-encoded upload.
            if (CanOriginalProtocolUse())
            {
                return UploadProgramWithOriginalProtocol(uploadSettings);
            }
            else
            {
                uploadSettings.TransferMode = WindLDR.Globals.FileHandler.TransferMode.GENERALDATA;
                return base.UploadProgram(uploadSettings);
            }
        }

        #region Abstract Methods of Base Class


        /// <summary>
        /// Reads the one bit operand
        /// </summary>
        /// <param name="a_monitorOperand">MonitorOperan class which represents the operand to be read</param>
        /// <param name="monitorValue">value which represents the monitor value read will be return back in this parameter</param>
        /// <returns>returns 1 if read operation is successful else returns -1</returns>
        /// <exception>throws exception if allocation number is >9999 and number of operand is >100</exception>
        protected override int ReadOneBitOperand(IMonitorOperand a_monitorOperand, ref bool monitorValue)
        {
            // The port is opened on demand with InitializeCommunication(false), whereas the write
            // commands pass true; a failure is counted as an open-port error before -1 is
            // returned.
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }

            int RxBytes = 0;
            Byte[] bytesRead = null;
            // The allocation number becomes four ASCII decimal digits, for example 12 gives
            // "0012"; only the first four characters are sent, so a number with more digits is cut
            // to its leading four.
            byte[] temp = Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000")); ;
            List<byte> command = new List<byte>(20);
            byte[] devNumber = new byte[3];

            Char operandCharacter;

            // Each operand kind maps to one lower-case letter; any other kind, including hex
            // memory which only the write accepts, returns -1 before anything is sent.
            switch (a_monitorOperand.OperandType)
            {
                case EnumOperandTypes.PLCInput:
                    operandCharacter = 'x';
                    break;
                case EnumOperandTypes.PLCOutput:
                    operandCharacter = 'y';
                    break;
                case EnumOperandTypes.PLCMemory:
                    operandCharacter = 'm';
                    break;
                case EnumOperandTypes.PLCRelay:
                    operandCharacter = 'r';
                    break;
                case EnumOperandTypes.PLCData:
                    operandCharacter = 'o';
                    break;
                case EnumOperandTypes.PLCControlRelay:
                    operandCharacter = 'f';
                    break;
                case EnumOperandTypes.PLCControlMemory:
                    operandCharacter = 'g';
                    break;
                case EnumOperandTypes.PLCSharedMemory:
                    operandCharacter = 'h';
                    break;
                case EnumOperandTypes.PLCProgramTransferMemory:
                    operandCharacter = 'j';
                    break;
                default:
                    return -1;
            }
            // The device number is sent as two upper-case hex digits, for example 1 gives "01" and
            // 31 gives "1F"; a value above 255 formats to three digits and only the first two are
            // sent.
            devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));

            // For input 12 on device 1 the frame is ENQ, '0', '1', the model byte, 'R', 'x', '0',
            // '0', '1', '2', then the two BCC characters and CR, thirteen bytes in all.
            command.Add(cENQ);
            command.Add(devNumber[0]);
            command.Add(devNumber[1]);
            command.Add(FC4A_C10R2_CODE);
            command.Add((Byte)'R');
            command.Add((Byte)operandCharacter);
            command.Add(temp[0]);
            command.Add(temp[1]);
            command.Add(temp[2]);
            command.Add(temp[3]);

            // CalculateBCC sees only the ten bytes added so far, so neither the checksum
            // characters nor the closing CR are part of the checksum.
            char[] checksum = String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray())).ToCharArray();
            command.Add((Byte)checksum[0]);
            command.Add((Byte)checksum[1]);
            command.Add((Byte)0x0D);

            // GetDelayBetweenCommunication supplies a pause before each read frame; the write
            // commands in this class send without it.
            Thread.Sleep(GetDelayBetweenCommunication());

            // In passthrough the conversion module sends the frame and returns the reply in one
            // call; an empty reply gives RxBytes 0, which goes on to VerifyReply rather than being
            // treated as -1.
            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule protoConversion = new ProtocolConversionModule(m_connection, command);
                bytesRead = (protoConversion.DispatchPacketAndGetReplyFromPLC()).ToArray();
                RxBytes = bytesRead.Length;
            }
            else
            {
                // Success of the send is judged only by Write returning the full frame length; a
                // short write returns -1 without counting an error.
                if (command.Count != m_connection.Write(command.ToArray(), command.Count))
                {
                    return -1;
                }
                // Phone connections get an extra 200 ms pause after sending, before the reply is
                // awaited.
                if (GlobalFunctions.IsPhoneConnected())
                {
                    System.Threading.Thread.Sleep(200);
                }
                bytesRead = new byte[80];
                // GetReplyFromPLC fills the 80-byte buffer and returns the byte count, or -1,
                // which is checked below.
                RxBytes = GetReplyFromPLC(ref bytesRead, 80, 1000);
            }
            if (RxBytes == -1)
            {
                return -1;
            }
            // The bit state is the ASCII digit at reply offset 4 minus '0': '0' gives false and
            // any other character gives true, since Convert.ToBoolean treats every nonzero integer
            // as true.
            if (VerifyReply(bytesRead, RxBytes))
            {
                monitorValue = Convert.ToBoolean((bytesRead[4] - 0x30));
                return 1;
            }
            return -1;
        }
        
        /// <summary>
        /// Writes the one bit operand
        /// </summary>
        /// <param name="a_monitorOperand">MonitorOperan class which represents the operand to be written</param>
        /// <param name="operandValue">Boolean value which represents the operand value</param>
        /// <returns>returns 1 if write operation is successful else returns -1</returns>
        /// <exception>throws exception if allocation number is >9999 and number of operand is >100</exception>
        protected override int WriteOneBitOperand(IMonitorOperand a_monitorOperand, Boolean operandValue)
        {
            // Opens the port on demand with InitializeCommunication(true); unlike the read, this
            // frame is sent without a GetDelayBetweenCommunication pause.
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(true))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }
            
               
                byte[] temp = new byte[5];
                Byte ON_OFF = 0;

                // Hex memory addresses are sent as upper-case hex padded to four characters, for
                // example 26 gives "001A". The bit number adds one hex digit: bit 10 formats to
                // "0A" and index 1 picks 'A', bit 3 gives '3'. Bit numbers above 255 format to
                // three digits, and index 1 then picks the middle one.
                if (a_monitorOperand.OperandType == EnumOperandTypes.PLCHexMemory)
                {
                    temp = Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("X").PadLeft(4, ZERO_CHARACTER_CHAR));
                    ON_OFF = Encoding.ASCII.GetBytes(a_monitorOperand.BitNumber.ToString("X").PadLeft(2, ZERO_CHARACTER_CHAR))[1];
                }
                else
                {
                    // Every other kind uses four decimal digits, as in the read.
                    temp = Encoding.ASCII.GetBytes(a_monitorOperand.AllocationNumber.ToString("0000")); ;
                }
                List<Byte> command = new List<Byte>(20);

                byte[] devNumber = new byte[3];

                Byte[] bytesRead = null;
                Int32 RxBytes = 0;

                Char operandCharacter;

                // Same letter table as the read with one addition: hex memory uses '.' as its
                // operand letter.
                switch (a_monitorOperand.OperandType)
                {
                    case EnumOperandTypes.PLCInput:
                        operandCharacter = 'x';
                        break;
                    case EnumOperandTypes.PLCOutput:
                        operandCharacter = 'y';
                        break;
                    case EnumOperandTypes.PLCMemory:
                        operandCharacter = 'm';
                        break;
                    case EnumOperandTypes.PLCRelay:
                        operandCharacter = 'r';
                        break;
                    case EnumOperandTypes.PLCData:
                        operandCharacter = 'o';
                        break;
                    case EnumOperandTypes.PLCHexMemory:
                        operandCharacter = '.';
                        break;
                    case EnumOperandTypes.PLCControlRelay:
                        operandCharacter = 'f';
                        break;
                    case EnumOperandTypes.PLCControlMemory:
                        operandCharacter = 'g';
                        break;
                    case EnumOperandTypes.PLCSharedMemory:
                        operandCharacter = 'h';
                        break;
                    case EnumOperandTypes.PLCProgramTransferMemory:
                        operandCharacter = 'j';
                        break;
                    default:
                        return -1;
                }
                devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                command.Add(cENQ);
                command.Add(devNumber[0]);
                command.Add(devNumber[1]);
                command.Add(FC4A_C10R2_CODE);
                command.Add((Byte)'W');
                command.Add((Byte)operandCharacter);
                command.Add(temp[0]);
                command.Add(temp[1]);
                command.Add(temp[2]);
                command.Add(temp[3]);
              
                // Only hex memory carries the extra bit digit, so its frame is one byte longer
                // before the value: ENQ, device, model, 'W', '.', four hex address digits, bit
                // digit, value.
                if (a_monitorOperand.OperandType == EnumOperandTypes.PLCHexMemory)
                {
                    command.Add(ON_OFF);
                }
                // The value is sent as ASCII '1' for true and '0' for false.
                command.Add((Byte)(operandValue ? '1' : '0'));

                char[] checksum = String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray())).ToCharArray();
                command.Add((Byte)checksum[0]);
                command.Add((Byte)checksum[1]);
                command.Add((Byte)0x0D);

                // An empty passthrough reply leaves RxBytes at 0, which goes on to VerifyReply
                // rather than returning -1.
                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule protoConversion = new ProtocolConversionModule(m_connection, command);
                    bytesRead = (protoConversion.DispatchPacketAndGetReplyFromPLC()).ToArray();
                    if (null != bytesRead)
                    {
                        RxBytes = bytesRead.Length;
                    }

                }
                else
                {
                    // A short write sets RxBytes to -1 so the shared check below returns -1
                    // without reading a reply.
                    if (command.Count != m_connection.Write(command.ToArray(), command.Count))
                    {
                        RxBytes = -1;
                    }
                    else
                    {
                        if (GlobalFunctions.IsPhoneConnected())
                        {
                            System.Threading.Thread.Sleep(200);
                        }
                        bytesRead = new byte[20];
                        // The acknowledgement is read into a 20-byte buffer; no data is parsed
                        // from it, and VerifyReply alone decides the result.
                        RxBytes = GetReplyFromPLC(ref bytesRead, 20, 1000);
                    }
                }

                if (RxBytes == -1)
                {
                    return -1;
                }
                if (VerifyReply(bytesRead, RxBytes))
                {
                    return 1;
                }

                return -1;
                         
        }

        /// <summary>
        /// Reads the Timer/Counter values
        /// </summary>
        /// <param name="a_monitorOperand">MonitorOperan class which represents the operand to be read</param>
        /// <param name="a_iNoOfOperands">Integer value representing the no of operands to be written</param>
        /// <returns>returns true if read operation is successful else returns false</returns>
        /// <exception>throws exception if allocation number is >9999 and number of operand is >100</exception>
        public override List<UInt32> ReadNTimerCounterValues(IMonitorOperand a_monitorOperand, Int32 a_iNoOfOperands)
        {
            // Returns null on every failure: port not opened, short write, no reply, or a reply
            // that fails VerifyReply, since bValue is only created after verification.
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
                List<Byte> command = new List<Byte>();
                List<UInt32> bValue = null;

                command.Add(cENQ);

                Byte[] devNumber = new Byte[3];
                devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));

                Byte[] allocationNumber = Encoding.ASCII.GetBytes(
                        a_monitorOperand.AllocationNumber.ToString("0000"));
                // The operand count is sent as two hex digits, for example 5 gives "05" and 20
                // gives "14"; a count above 255 formats to three digits and only the first two are
                // sent.
                Byte[] numberOfOperands = Encoding.ASCII.GetBytes(String.Format("{0:X2}", a_iNoOfOperands));
                Byte[] bytesRead = null;
                command.Add(devNumber[0]);
                command.Add(devNumber[1]);
                command.Add(FC4A_C10R2_CODE);
                command.Add((Byte)'R');
                // Timers use '_' as the operand letter and every other kind, counters included,
                // uses '`'.
                command.Add(a_monitorOperand.OperandType == EnumOperandTypes.PLCTimer ? ((Byte)'_') : ((Byte)'`'));
                command.Add(allocationNumber[0]);
                command.Add(allocationNumber[1]);
                command.Add(allocationNumber[2]);
                command.Add(allocationNumber[3]);
                command.Add(numberOfOperands[0]);
                command.Add(numberOfOperands[1]);
                Byte[] checksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray())));
                command.Add(checksum[0]);
                command.Add(checksum[1]);
                command.Add((Byte)0x0D);

                Thread.Sleep(GetDelayBetweenCommunication());

                int RxBytes = 0;

                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule protoConversion = new ProtocolConversionModule(m_connection, command);
                    bytesRead = (protoConversion.DispatchPacketAndGetReplyFromPLC()).ToArray();

                    if (bytesRead.Length == 0)
                    {
                        RxBytes = -1;
                    }
                    else
                    {
                        RxBytes = bytesRead.Length;
                    }
                }
                else
                {
                    if (command.Count != m_connection.Write(command.ToArray(), command.Count))
                    {
                        return null;
                    }
                    // Phone links wait 1000 ms here, longer than the single-bit commands, and the
                    // reply is read into 512 bytes with a wait limit of 100.
                    if (GlobalFunctions.IsPhoneConnected())
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    bytesRead = new byte[512];
                    RxBytes = GetReplyFromPLC(ref bytesRead, 512, 100);
                }
                if (RxBytes == -1)
                {
                    return null;
                }
                if (VerifyReply(bytesRead, RxBytes))
                {                   
                    // Each operand takes ten ASCII characters from reply offset 4: four hex
                    // digits, four hex digits and two hex digits, each added as its own entry, so
                    // n operands yield 3n values. For example "00640032" followed by "01" adds
                    // 100, 50 and 1.
                    bValue = new List<UInt32>();
                    for (Int32 i = 0; i < a_iNoOfOperands; i++)
                    {
                        Byte[] Value = new Byte[11];
                        // Array.Copy sits outside the try, so a reply shorter than 4 + 10n bytes
                        // throws out of the method; in direct mode the 512-byte buffer covers up
                        // to fifty operands.
                        Array.Copy(bytesRead, 4 + (i * 10), Value, 0, 10);
                        Value[10] = 0x00;
                        string s = System.Text.Encoding.ASCII.GetString(Value);
                        try
                        {
                            // When a field fails to parse, the values already added for that
                            // operand stay and the loop goes on to the next operand, so the list
                            // can then hold fewer than 3n entries.
                            bValue.Add(
                            UInt32.Parse(s.Substring(0, 4), System.Globalization.NumberStyles.HexNumber)
                            );
                            bValue.Add(
                            UInt32.Parse(s.Substring(4, 4), System.Globalization.NumberStyles.HexNumber)
                            );
                            bValue.Add(
                            UInt32.Parse(s.Substring(8, 2), System.Globalization.NumberStyles.HexNumber)
                            );
                           
                        }
                        catch { }
                    }
                }
                return bValue;
            }
           
        }

        /// <summary>
        /// Clear all data in RAM and all unprotected memory on user program memory
        /// </summary>
        /// <returns>returns true if operation is successful else returns false</returns>
        /// <exception>Port write protected</exception>
        public override bool ClearAllData()
        {
            // Clears with letter 'Z' through DataClear, which opens the port itself when needed;
            // the null test only guards m_connection.
            if (null == m_connection)
            {
                return false;
            }
            return DataClear('Z');
        }

        /// <summary>
        /// Clears error on PLC
        /// </summary>
        /// <returns>returns true if operation is successful else returns false</returns>
        /// <exception>Port write protected</exception>
        public override bool ClearError()
        {
            // Clears with letter 'E'; the result is DataClear's verdict on the PLC's reply.
            if (null == m_connection)
            {
                return false;
            }
            return DataClear('E');
        }
        

        /// <summary>
        /// Reads the n Word Operands
        /// </summary>
        /// <param name="monitorOperand">MonitorOperan class which represents the operand to be read</param>
        /// <param name="noOfWordsToRead">Integer value representing the no of operands to be read</param>
        /// <param name="bytesRead">array of UInt16 value which represents the monitor value's read, operand value will be returned back in this parameter</param>
        /// <returns>returns true if read operation is successful else returns false</returns>
        /// <exception>throws exception if allocation number is >9999 and number of operand is >100</exception>
        protected override Boolean ReadNWordOperand(IMonitorOperand monitorOperand, Int32 noOfWordsToRead, List<UInt16> bytesRead)
        {
            // ReadNBytes is asked for two bytes per word, so 6 words ask for 12 bytes, and success
            // means only a positive return count; words are appended to the caller's list, which
            // is not cleared first.
            List<Byte> tempBytesRead = new List<Byte>();
            Int32 RxBytes = ReadNBytes(monitorOperand, 2 * noOfWordsToRead, tempBytesRead);
            if (RxBytes > 0)
            {
                for (int i = 0; i < noOfWordsToRead; i++)
                {
                    // For bit-type operands the two bytes of each word go to MakeWord in received
                    // order, for other operands swapped, so the byte order of a word depends on
                    // the operand kind.
                    if (monitorOperand.IsBitTypeOperand())
                    {
                        bytesRead.Add(GlobalFunctions.MakeWord(tempBytesRead[i * 2], tempBytesRead[i * 2 + 1]));
                    }
                    else
                    {
                        bytesRead.Add(GlobalFunctions.MakeWord(tempBytesRead[i * 2 + 1], tempBytesRead[i * 2]));
                    }
                }
            }
            return RxBytes > 0;
        }

        /// <summary>
        /// Gets the error code from PLC the error code which are enumerated in GlobalFunctions class will be returned back in the parameter
        /// </summary>
        /// <returns>Array of UInt16 which will return the error codes</returns>
        /// <exception></exception>
        /// <seealso cref="EnumPLCErrorCodes"/>
        protected override Boolean ReadErrorStatus(List<UInt16> a_ErrorCodes)
        {
            // Reads six consecutive words starting at operand E0 into the caller's list; true only
            // when ReadNWordOperand got a positive byte count.
            MonitorOperand monitorOperand = new MonitorOperand("E0");

            if (ReadNWordOperand(monitorOperand, 6, a_ErrorCodes))
                return true;

            return false;
        }

        #endregion
        /// <summary>
        /// Reads the PLS Scan Time
        /// </summary>
        /// <param name="currentInt">Variable representing the current scan time(whole no)</param>
        /// <param name="currentDec">Variable representing the current scan time(decimal portion)</param>
        /// <param name="maximumInt">Variable representing the maximum scan time(whole no)</param>
        /// <param name="maximumDec">Variable representing the maximum scan time(decimal portion)</param>
        /// <returns>returns true if operation is successful else returns false</returns>
        /// <exception></exception>      
        public override Boolean ReadScanTime(ref UInt32 currentInt, ref uint currentDec, ref uint maximumInt, ref uint maximumDec)
        {
            // The frame is ENQ, device, model, 'R', 'K', BCC and CR, with no operand field.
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
                int RxBytes = 0;
                List<byte> command = new List<byte>();
                // The buffer holds 512 bytes, but GetReplyFromPLC below is asked for at most 80.
                Byte[] bytesRead = new Byte[512];
                Byte[] devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));

                command.Add(cENQ);
                command.Add(devNumber[0]);
                command.Add(devNumber[1]);
                command.Add(FC4A_C10R2_CODE);
                command.Add((Byte)'R');
                command.Add((Byte)'K');
                Byte[] checksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray())));
                command.Add(checksum[0]);
                command.Add(checksum[1]);
                command.Add((Byte)0x0D);

                Thread.Sleep(GetDelayBetweenCommunication());

                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule protoConversion = new ProtocolConversionModule(m_connection, command);
                    bytesRead = (protoConversion.DispatchPacketAndGetReplyFromPLC()).ToArray();

                    // Unlike the single-bit commands, an empty passthrough reply is turned into -1
                    // here.
                    if (null == bytesRead || 0 == bytesRead.Length)
                    {
                        RxBytes = -1;
                    }
                    else
                    {
                        RxBytes = bytesRead.Length;
                    }

                }
                else
                {
                    if (command.Count != m_connection.Write(command.ToArray(), command.Count))
                    {
                        return false;
                    }
                    if (GlobalFunctions.IsPhoneConnected())
                    {
                        System.Threading.Thread.Sleep(150);
                    }
                    RxBytes = GetReplyFromPLC(ref bytesRead, 80, 100);
                }
                if (RxBytes == -1)
                {
                    return false;
                }
                if (VerifyReply(bytesRead, RxBytes))
                {
                    // The reply carries the current scan time as four hex digits at offset 4 and
                    // the maximum as four hex digits at offset 8; "0005000C" yields current 5 and
                    // maximum 12. The decimal parts are always set to 0, and a non-hex field makes
                    // UInt32.Parse throw FormatException out of the method.
                    Char[] curtime = new Char[5];
                    currentDec = 0;
                    maximumDec = 0;
                    Array.Copy(bytesRead, 4, curtime, 0, 4);
                    curtime[4] = (Char)0x00;
                    currentInt = UInt32.Parse(new String(curtime), System.Globalization.NumberStyles.HexNumber);
                    Array.Copy(bytesRead, 8, curtime, 0, 4);
                    curtime[4] = (Char)0x00;
                    maximumInt = UInt32.Parse(new String(curtime), System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Reads the PLC firmware version
        /// </summary>
        /// <returns>returns the PLC firmware version</returns>
        /// <exception></exception>
        protected override Int32 ReadPlcFirmwareVersion()
        {
            // Returns -1 when the port cannot be opened, the write is short, no reply comes or
            // VerifyReply fails; otherwise the four hex digits at reply offset 4 parsed as hex, so
            // "0240" gives 576. This method takes no lock; IsProtected wraps its call in sync.
            Int32 plcFirmwareVersion = -1;
            if (!m_connection.IsPortOpen)
            {
                if (!InitializeCommunication(false))
                {
                    m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                    return -1;
                }
            }
            int RxBytes = 0;
            List<byte> command = new List<byte>();
            Byte[] bytesRead = new Byte[512];
            Byte[] devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));

            command.Add(cENQ);
            command.Add(devNumber[0]);
            command.Add(devNumber[1]);
            command.Add(FC4A_C10R2_CODE);
            command.Add((Byte)'R');
            // 'R' with 'N' is the firmware query; like the scan-time query it has no operand
            // field.
            command.Add((Byte)'N');
            Byte[] checksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray())));
            command.Add(checksum[0]);
            command.Add(checksum[1]);
            command.Add((Byte)0x0D);

            Thread.Sleep(GetDelayBetweenCommunication());

            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule protoconv = new ProtocolConversionModule(m_connection, command);
                bytesRead = (protoconv.DispatchPacketAndGetReplyFromPLC()).ToArray();

                if (null == bytesRead || 0 == bytesRead.Length)
                {
                    RxBytes = -1;
                }
                else
                {
                    RxBytes = bytesRead.Length;
                }
            }
            else
            {
                if (command.Count != m_connection.Write(command.ToArray(), command.Count))
                {
                    return -1;
                }
                if (GlobalFunctions.IsPhoneConnected())
                {
                    System.Threading.Thread.Sleep(150);
                }
                RxBytes = GetReplyFromPLC(ref bytesRead, 80, 100);
            }
            if (RxBytes == -1)
            {
                return -1;
            }
            if (VerifyReply(bytesRead, RxBytes))
            {
                Char[] version = new Char[5];
                Array.Copy(bytesRead, 4, version, 0, 4);
                version[4] = (Char)0x00;
                plcFirmwareVersion = Int32.Parse(new String(version), System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                return -1;
            }
            return plcFirmwareVersion;
        }

        /// <summary>
        /// Clears the PLC timer/counters
        /// </summary>
        /// <returns>returns true if operation is successful else returns false</returns>
        /// <exception>Port write protected</exception>
        public override Boolean ClearTimerCounter()
        {
            // Timers are cleared with 'T' first and counters with 'C' only if that succeeded; a
            // failure in the second step returns false after the timers are already cleared.
            if (!DataClear('T'))
            {
                return false;
            }
            return DataClear('C');
        }

        /// <summary>
        /// Writes User program protect code 
        /// </summary>
        /// <param name="protectType">Byte specifying the type of the password</param>
        /// <param name="protectCode">Array of Unsigned Shorts specifying the password to be write into the PLC</param>
        /// <remarks>this function will only write the password into the PLC</remarks>
        /// <returns>returns true if operation is successful else returns false</returns>
        public override Boolean WriteUserProgramProtectCode(Byte protectType, List<UInt16> protectCode)
        {
            // Opens the port with InitializeCommunication(true) under sync, like the other writes.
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
            lock (sync)
            {
                List<Byte> command = new List<Byte>();
                Byte[] devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                command.Add(cENQ);
                command.Add(devNumber[0]);
                command.Add(devNumber[1]);
                command.Add(FC4A_C10R2_CODE);
                command.Add((Byte)'W');
                command.Add((Byte)'V');
                // GetInternalProtectCodeString always appends eight bytes and returns 8, so
                // byteIndex is 14, the index of the protect type byte appended next.
                int byteIndex = 6 + GetInternalProtectCodeString(protectCode, command);
                command.Add(protectType);
                // The checksum is an XOR of every byte from ENQ through the protect type, indices
                // 0 to 14, computed inline rather than through CalculateBCC, then sent as two hex
                // digits.
                UInt32 check = 0;
                for (Int32 idx = 0; idx <= byteIndex; idx++)
                {
                    check ^= command[idx];
                }
                Byte[] checksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", check));

                command.Add(checksum[0]);
                command.Add(checksum[1]);
                command.Add((Byte)0x0D);
                byteIndex += 4;

                int RxBytes = 0;
                Byte[] bytesRead = new Byte[21];

                // No inter-frame or phone pause is applied; in direct mode the reply is read into
                // a 21-byte buffer, asking for 20 with a wait limit of 500.
                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule protoconv = new ProtocolConversionModule(m_connection, command);
                    bytesRead = (protoconv.DispatchPacketAndGetReplyFromPLC()).ToArray();
                    RxBytes = (bytesRead.Length == 0) ? -1 : bytesRead.Length;
                }
                else
                {
                    if (command.Count != m_connection.Write(command.ToArray(), command.Count))
                    {
                        return false;
                    }
                    RxBytes = GetReplyFromPLC(ref bytesRead, 20, 500);
                }
                if (RxBytes == -1)
                {
                    return false;
                }
                return VerifyReply(bytesRead, RxBytes);
            }
        }

        /// <summary>
        /// Releases User program protect code 
        /// </summary>
        /// <param name="protectCode">Array of Unsigned Shorts specifying the password to be write into the PLC</param>
        /// <remarks>this function will only write the password into the PLC</remarks>
        /// <returns>returns true if operation is successful else returns false</returns>
        public override Boolean ReleaseUserProgramProtect(List<UInt16> protectCode)
        {
            // Release is the same 'W','V' frame with ASCII '0' as the protect type, so the PLC
            // receives the given code together with that type.
            return WriteUserProgramProtectCode((Byte)'0', protectCode);
        }

        /// <summary>
        /// Convert password characters to bytes and put them into command vector
        /// </summary>
        /// <param name="ProtectCode">array of unsigned shorts, contains a character at each index</param>
        /// <param name="command">a command vector to be populated</param>
        /// <returns>How many characters were put into the vector</returns>
        /// <remarks>command vector is populated by this function</remarks>
        Int32 GetInternalProtectCodeString(List<UInt16> ProtectCode, List<Byte> command)
        {
            // Exactly eight bytes are appended: each entry's low byte in an unchecked context, so
            // 0x0141 becomes 0x41, then zeros for missing entries; entries past the eighth are
            // ignored and an empty list gives eight zeros.
            for (Int32 index = 0; index < 8; index++)
            {
                command.Add((index < ProtectCode.Count) ? (Byte)ProtectCode[index] : (Byte)0);
            }
            return 8;
        }

        /// <summary>
        /// Initializes Data Link Communication
        /// </summary>
        /// <returns>returns true if initialization is successful else returns false</returns>
        /// <exception>Port write protected</exception>
        public override Boolean InitializeDataLinkCommunication()
        {
            // Uses the clear command frame with letter 'I'.
            return DataClear('I');
        }

        /// <summary>
        /// Checks whether PLC is protected or not
        /// </summary>
        /// <param name="bSysVersion">True/False</param>
        /// <remarks>if true, it checks whether firmware version is greater than 1.10, else not</remarks> 
        /// <returns>returns true if PLC is protected else returns false</returns>
        /// <exception></exception>
        public override Boolean IsProtected(Boolean bSysVersion)
        {
            // With bSysVersion set, only FC5A models are checked further and their converted
            // firmware must reach 110; any other model is reported unprotected without reading the
            // status.
            if (bSysVersion)
            {
                if (!GlobalFunctions.IsFC5A(plcType))
                {
                    return false;
                }
                Int32 plcFirmwareVersion = -1;
                lock (sync)
                {
                    plcFirmwareVersion = ReadPlcFirmwareVersion();
                }

                //While reading firmware version, protection related exceptions are not handled. FC5A firmware is supported from 1.10.
                if (plcFirmwareVersion == -1)
                {
                    return false;
                }
                // The firmware number is rendered as at least three hex digits and that text
                // parsed as decimal, so raw "0110" (272) becomes 110 and "0240" (576) becomes 240;
                // hex text containing a letter makes TryParse fail and set 0, which falls below
                // 110.
                Int32.TryParse(plcFirmwareVersion.ToString("X3"), out plcFirmwareVersion);
                if (plcFirmwareVersion < 110)
                {
                    return false;
                }
            }
            lock (sync)
            {
                Byte[] PLCOperatingStatus = new Byte[50];
                // The status is read into 50 bytes; byte 2 is an ASCII digit whose value minus '0'
                // selects the ProtectProgramMode, and program, settings or both protection all
                // count as protected.
                if (0 != ReadPLCOperatingStatus(ref PLCOperatingStatus))
                {
                    switch ((ProtectProgramMode)(PLCOperatingStatus[2] - 0x30))
                    {
                        case ProtectProgramMode.PROGRAM_PROTECT:
                        case ProtectProgramMode.SETTINGS_PROTECT:
                        case ProtectProgramMode.BOTH_PROTECT:
                            return true;
                        default:
                            break;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Packs download data by concatenating all files MNF, SPF and DATA_XML Files
        /// </summary>
        /// <param name="sFileNameWithPath">String, File name with path</param>
        /// <param name="programSizeInBytes">OUT Var, returns program size in bytes</param>
        /// <returns>returns concatenated Byte array containing MNF SPF and DATA_XML, null on error</returns>
        /// <exception>throws exeption if file, not found</exception>
        public override byte[] PackDownLoadData(string fileName, out long programSizeInBytes)
        {
           
            // A null name passes the String.Empty comparison and is caught by the null test, so
            // both empty and null names throw ArgumentNullException.
            if (fileName == String.Empty || fileName == null)
            {
                throw new ArgumentNullException("File name cannot be empty");
            }
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("File Does not exists");
            }

            byte[] combinedBytes;
            long iFilePtr = 0;
            // Only the one named file is read, whole, with a single Read call into a buffer ten
            // bytes longer than the file; the size returned is the file's length, and the trailing
            // ten bytes stay zero.
            FileStream fp = File.OpenRead(fileName);
            iFilePtr = fp.Length;

            combinedBytes = new byte[iFilePtr + 10]; 

            fp.Read(combinedBytes, 0, (int)(iFilePtr));
            fp.Close();

            programSizeInBytes = iFilePtr;
            return combinedBytes;
        }

        /// <summary>
        /// Sends the program transfer request to the PLC
        /// </summary>
        /// <returns>true/false</returns>
        protected override Boolean SendProgramTransferRequest(Byte requestType, Byte TransferMode, Int32 programSize)
        {
            Byte[] bytesRead = new Byte[80];
            Int32 RxBytes = 0;
            bool bResult = true;
            // ProgramTransferRequestCommand itself reads the PLC status and firmware, so building
            // the frame involves further exchanges before the request is sent.
            Byte[] command = ProgramTransferRequestCommand(requestType, TransferMode, programSize);
            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule protoconv = new ProtocolConversionModule(m_connection, command);
                bytesRead = (protoconv.DispatchPacketAndGetReplyFromPLC()).ToArray();
                if (0 == bytesRead.Length)
                {
                    RxBytes = -1;
                    bResult = false;
                }
                else
                {
                    RxBytes = bytesRead.Length;
                }
            }
            else
            {
                if (command.Length != m_connection.Write(command, command.Length))
                {
                    bResult = false;
                }
                else
                {
                    // A read request returns right after a complete write and leaves the reply
                    // unread; UploadProgramWithOriginalProtocol reads that acknowledgement itself
                    // through GetReplyFromPLC. In passthrough the reply is always taken and
                    // verified here.
                    if (requestType == (Byte)'R')
                    {
                        return true;
                    }
                    RxBytes = GetReplyFromPLC(ref bytesRead, 80, 500);
                    if (RxBytes == -1)
                    {
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }
            }
            // A missing reply returns bResult, which both paths that set RxBytes to -1 have set to
            // false; otherwise VerifyReply decides.
            if (RxBytes == -1)
            {
                return bResult;
            }
            if (!VerifyReply(bytesRead, RxBytes))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// These four methods set fixed values, 8 data bits before and 7 after a transfer, rather
        /// than restoring the previous setting; UploadProgramWithOriginalProtocol uses the upload
        /// pair in ONLYMNF mode.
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
        /// Clear Things
        /// </summary>
        /// <param name="operandType">Character that specifies the data to clear.</param>
        public override bool DataClear(char operandType)
        {
            // The port check is made inside the sync lock, so opening and the exchange form one
            // locked section. The frame is ENQ, device, model, 'C', the letter, BCC and CR.
            lock (sync)
            {
                if (!m_connection.IsPortOpen)
                {
                    if (!InitializeCommunication(true))
                    {
                        m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                        return false;
                    }
                }
                List<Byte> command = new List<Byte>(80);
                byte[] devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                command.Add(cENQ);
                command.Add(devNumber[0]);
                command.Add(devNumber[1]);
                command.Add(FC4A_C10R2_CODE);
                command.Add((Byte)'C');
                command.Add((Byte)operandType);
                Byte[] checksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray())));
                command.Add(checksum[0]);
                command.Add(checksum[1]);
                command.Add((Byte)0x0D);
                Int32 RxBytes = 0;
                Byte[] bytesRead = new Byte[512];

                if (GlobalObjects.CommSettings.IsPassthrough)
                {
                    ProtocolConversionModule protoconv = new ProtocolConversionModule(m_connection, command);
                    bytesRead = (protoconv.DispatchPacketAndGetReplyFromPLC()).ToArray();
                    RxBytes = (bytesRead.Length == 0) ? -1 : bytesRead.Length;
                }
                else
                {
                    if (command.Count != m_connection.Write(command.ToArray(), command.Count))
                    {
                        return false;
                    }
                    // The reply is read with a wait limit of 100, asking for at most 80 bytes; the
                    // result is VerifyReply's verdict alone.
                    RxBytes = GetReplyFromPLC(ref bytesRead, 80, 100);
                }
                if (RxBytes == -1)
                {
                    return false;
                }

                return VerifyReply(bytesRead, RxBytes);
            }
        }

        /// <summary>
        /// Partially downloads program
        /// </summary>
        /// <param name="sFileNameWithPath">String containing complete file name with path</param>
        /// <param name="dData">Array of unsigned shorts that needs to be downloaded</param>
        /// <remarks>This functions does not requires file at the specific path to be loaded to know about the change in local file
        /// </remarks>
        /// <returns>returns true if partial download is successful else returns false</returns>
        public override bool PartialProgramDownload(PartialDownloadLoadingMode mode, int startOffset, int loadingSize, int originalOffset, int newOffset, int movingSize, int dataInfo, Byte[] data)
        {
            // packetBased is sampled once from IsPassthrough and steers data-frame chunking, the
            // final reply wait and the restore of host communication.
            bool packetBased = GlobalObjects.CommSettings.IsPassthrough;
            INIFile a_PLCData = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            int pause = 0;
            // 512 is the chunk size for direct serial links unless passthrough replaces it with
            // GetPassthroughPacketSize; pause stays 0 on direct serial links.
            int PassthruPacketSize = 512;
            lock (sync)
            {
                try
                {
                    if (!m_connection.IsPortOpen)
                    {
                        if (!InitializeCommunication(true))
                        {
                            m_CommError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                            return false;
                        }
                    }

                    // data.Length is cast to UInt16, wrapping above 65535 in an unchecked context;
                    // from 32763 data bytes the later Convert.ToUInt16 of dataLength * 2 + 10
                    // throws OverflowException, which this method's catch does not handle.
                    UInt16 dataLength = (UInt16)data.Length;
                    List<Byte> command = new List<Byte>(Math.Max(dataLength * 2 + 13, 37));
                    Byte[] lDeviceNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                    // Offsets are shifted by a model base before encoding: 6464 for FC4A_C10R2 and
                    // 33736 for every other model; startOffset 100 on another model becomes 33836,
                    // sent as "00842C".
                    UInt16 unitOffset = (UInt16)(plcType == EnumPLCTypes.FC4A_C10R2 ? 6464 : 33736);
                    command.Add(cENQ);
                    command.Add(lDeviceNumber[0]);
                    command.Add(lDeviceNumber[1]);
                    // The control frame is ENQ, device, '1', 'W', 'z', the model byte and the mode
                    // byte, then a 16-character move field and a 10-character load field, BCC and
                    // CR.
                    command.Add((Byte)'1');
                    command.Add((Byte)'W');
                    command.Add((Byte)'z');
                    Byte plcCode = 0;

                    // The model byte follows plcType; FC5A_SIORAIL and any model not listed get
                    // FC5A_C24R2_CODE.
                    switch (plcType)
                    {
                        case EnumPLCTypes.FC4A_C10R2:
                            plcCode = FC4A_C10R2_CODE;
                            break;
                        case EnumPLCTypes.FC4A_C16R2:
                            plcCode = FC4A_C16R2_CODE;
                            break;
                        case EnumPLCTypes.FC4A_C24R2:
                            plcCode = FC4A_C24R2_CODE;
                            break;
                        case EnumPLCTypes.FC4A_D20_RF:
                            plcCode = FC4A_D20_CODE;
                            break;
                        case EnumPLCTypes.FC4A_D20:
                            plcCode = FC4A_D20R_CODE;
                            break;
                        case EnumPLCTypes.FC4A_D40:
                            plcCode = FC4A_D40_CODE;
                            break;
                        case EnumPLCTypes.FC5A_C10R2:
                            plcCode = FC5A_C10R2_CODE;
                            break;
                        case EnumPLCTypes.FC5A_C16R2:
                            plcCode = FC5A_C16R2_CODE;
                            break;
                        case EnumPLCTypes.FC5A_SIORAIL:
                            plcCode = FC5A_C24R2_CODE;
                            break;
                        default:
                            plcCode = FC5A_C24R2_CODE;
                            break;
                    }
                    command.Add(plcCode);
                    command.Add((Byte)mode);
                    // A zero movingSize sends sixteen '0' characters; otherwise original and new
                    // offsets as six hex digits each and the size as four. Widths hold only while
                    // values fit: a movingSize above 0xFFFF adds digits and shifts every later
                    // field.
                    if (movingSize == 0)
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            command.Add((Byte)'0');
                        }
                    }
                    else
                    {
                        command.AddRange(ConvertToBytes(unitOffset + originalOffset, 6));
                        command.AddRange(ConvertToBytes(unitOffset + newOffset, 6));
                        command.AddRange(ConvertToBytes(movingSize, 4));
                    }
                    // Likewise a zero loadingSize sends ten '0' characters; otherwise the shifted
                    // start offset as six hex digits and the size as four.
                    if (loadingSize == 0)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            command.Add((Byte)'0');
                        }
                    }
                    else
                    {
                        command.AddRange(ConvertToBytes(unitOffset + startOffset, 6));
                        command.AddRange(ConvertToBytes(loadingSize, 4));
                    }

                    Byte[] checksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray())));
                    command.Add(checksum[0]);
                    command.Add(checksum[1]);
                    command.Add((Byte)0x0D);

                    Byte[] bytesRead = new Byte[80];
                    Int32 RxBytes = 0;

                    // In passthrough host communication is switched off before the control frame,
                    // and pause and chunk size come from the module's baud rate and settings; from
                    // here every failure throws PLCCommunicationError so the catch can switch it
                    // back on.
                    if (GlobalObjects.CommSettings.IsPassthrough)
                    {
                        uint baudrate = new ProtocolConversionModule(m_connection).GetBaudRate();
                        ProtocolConversionModule.EnableDisableHostCommunication(false);
                        pause = GlobalObjects.CommSettings.GetPauseBetweenPacketsForPassthru(baudrate,LadderSerialiser.INIFilePath);
                        PassthruPacketSize = GlobalObjects.CommSettings.GetPassthroughPacketSize();
                        ProtocolConversionModule protoconv = new ProtocolConversionModule(m_connection, command);
                        bytesRead = (protoconv.DispatchPacketAndGetReplyFromPLC()).ToArray();
                        RxBytes = (bytesRead.Length == 0) ? -1 : bytesRead.Length;
                    }
                    else
                    {
                        if (command.Count != m_connection.Write(command.ToArray(), command.Count))
                        {
                            throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                               -1
                               , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                              );
                        }
                        // The control frame acknowledgement gets a wait limit of 3000 in direct
                        // mode; a short write, no reply or a failed VerifyReply all throw the same
                        // PLCCommunicationError.
                        RxBytes = GetReplyFromPLC(ref bytesRead, 80, 3000);
                    }
                    if (RxBytes == -1)
                    {
                        throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                               -1
                               , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                              );
                    }
                    if (!VerifyReply(bytesRead, RxBytes))
                    {
                        throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                               -1
                               , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                              );
                    }
                    // Send tag data message
                    command.Clear();
                    // The data frame is ENQ, device, '0', the data byte count as four hex digits,
                    // dataInfo as two, each data byte as two hex characters, then BCC and CR.
                    command.Add(cENQ);
                    command.Add(lDeviceNumber[0]);
                    command.Add(lDeviceNumber[1]);
                    command.Add((Byte)'0');
                    command.AddRange(ConvertToBytes(dataLength, 4));
                    command.AddRange(ConvertToBytes(dataInfo, 2));
                    for (int i = 0; i < dataLength; i++)
                    {
                        Byte[] val = Encoding.ASCII.GetBytes(String.Format("{0:X2}", data[i]));
                        command.Add(val[0]);
                        command.Add(val[1]);
                    }
                    // dataLength becomes the full frame length: ten header characters plus two per
                    // data byte, then three for BCC and CR; 50 data bytes give 10 + 100 + 3 = 113,
                    // matching command.Count.
                    dataLength = Convert.ToUInt16((dataLength * 2) + 10);
                    checksum = Encoding.ASCII.GetBytes(String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray())));
                    command.Add(checksum[0]);
                    command.Add(checksum[1]);
                    command.Add((Byte)0x0D);
                    dataLength += 3; // to accomodate ENQ and CRC bytes

                    int bytesWritten = 0;
                    int BufferSize = 1;
                    // On Ethernet the chunk is the smaller of the packet size and a twentieth of
                    // the frame, at least one byte; a 113-byte frame gives chunks of 5 when the
                    // packet size is larger. Non-passthrough Ethernet also pauses PacketDelay
                    // between chunks.
                    if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                    {
                        BufferSize = Math.Min(GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes, dataLength / 20);
                        if (BufferSize <= 0)// at least 1 value should be written per iteration.
                            BufferSize = 1;
                        if (!GlobalObjects.CommSettings.EthernetComm.IsPassthrough)
                        {
                            pause = GlobalObjects.CommSettings.EthernetComm.PacketDelay;
                        }
                    }
                    else
                    {
                        BufferSize = PassthruPacketSize; // No border scenario maintained.  In serial mode, Packet Based and In front of PLC mode.
                    }
                    int bytesWrittenPercentage = 0;

                    ProtocolConversionModule protoconv1 = null;
                    int currentMark = 10; //10% progress refresh
                    // The frame goes out in chunks, the last trimmed to the remainder; progress is
                    // reported each time the sent share crosses another 10% mark, and the thread
                    // sleeps for pause after every chunk.
                    while (bytesWritten < dataLength)
                    {
                        if ((dataLength - bytesWritten) < BufferSize)
                        {
                            BufferSize = (int)(dataLength - bytesWritten);
                        }
                        Byte[] dataToWrite = new byte[BufferSize];
                        UInt32 indexCounter = 0;
                        for (int index = bytesWritten; index < bytesWritten + BufferSize; index++)
                        {
                            dataToWrite[indexCounter++] = command[index];
                        }
                        // A failed dispatch or short write only ends the loop; the method still
                        // goes on to wait for the reply.
                        if (packetBased)
                        {
                            protoconv1 = new ProtocolConversionModule(m_connection, dataToWrite);
                            if (!protoconv1.DispatchPacketWithNoReplyFromPLC())
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (BufferSize != m_connection.Write(dataToWrite, BufferSize))
                            {
                                Console.WriteLine("Perform Error Handling Here");
                                break;
                            }
                        }
                        bytesWritten += BufferSize;
                        bytesWrittenPercentage = bytesWritten * 100 / dataLength;
                        if (bytesWrittenPercentage >= currentMark)
                        {
                            ShowProgess(bytesWrittenPercentage, bytesWritten);
                            currentMark += 10;
                        }
                        System.Threading.Thread.Sleep(pause);
                    }
                    // Connection errors are cleared before the final reply is awaited.
                    m_connection.ClearConnectionErrors();
                    bytesRead = new byte[80];
                    uint timeOutOffset;
                    timeOutOffset = 3000;

                    // In passthrough the decoded reply is polled from the last chunk's conversion
                    // module until it is non-empty or 3000 ms pass on the stopwatch; direct mode
                    // waits through GetReplyFromPLC with twice that limit, 6000.
                    Stopwatch s = new Stopwatch();
                    if (packetBased)
                    {
                        s.Start();
                        do
                        {
                            bytesRead = (byte[])protoconv1.GetDecodedReply();
                            if (null == bytesRead || bytesRead.Length == 0)
                            {
                                RxBytes = -1;
                            }
                            else
                            {
                                RxBytes = bytesRead.Length;
                            }
                            if (null != bytesRead && 0 != bytesRead.Length)
                            {
                                break;
                            }
                        } while (s.ElapsedMilliseconds < timeOutOffset);
                    }
                    else
                    {
                        RxBytes = GetReplyFromPLC(ref bytesRead, 80, timeOutOffset * 2);
                    }
                    if (RxBytes == -1)
                    {
                        throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                               -1
                               , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                              );
                    }
                    if (!VerifyReply(bytesRead, RxBytes))
                    {
                        throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                               -1
                               , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                              );
                    }
                    // Host communication through the panel was turned off before the control frame
                    // and is turned back on here after a verified reply, or when an error is reported.
                    if (packetBased)
                    {
                        ProtocolConversionModule.EnableDisableHostCommunication(true);
                    }
                    // Success shows the download-during-run message here; this method does not go
                    // through FinalizeDownloadProcess.
                    m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage, PlcCommunicationResourceId.IDS_DownloadSucceeded, PlcCommunicationResourceId.IDS_DownloadDuringRunSuccessful, MessageType.Information, false, Protocol.WINDOWTIME);
                    return true;
                }
                catch (PLCCommunicationError x)
                {
                    if (packetBased)
                    {
                        ProtocolConversionModule.EnableDisableHostCommunication(true);
                    }
                    // Shows the caption and title resources carried by the exception and returns
                    // false.
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)x.Caption,
                        (PlcCommunicationResourceId)x.Title,
                        MessageType.Error);
                    return false;
                }
            }
        }

        /// <summary>
        /// Formats the value as upper-case hex with at least length digits and returns the ASCII
        /// bytes, so (255, 4) gives "00FF"; larger values produce more digits and a negative value
        /// formats as eight digits, -1 giving "FFFFFFFF".
        /// </summary>
        private byte[] ConvertToBytes(int valueToConvert, int length)
        {
            string format = "{0:X" + length.ToString() + "}";
            return Encoding.ASCII.GetBytes(String.Format(format, valueToConvert));
        }

        /// <summary>
        /// Builds ENQ, device, '1' for a write or '0' otherwise, the request letter, the transfer
        /// mode, the model byte, the program size as eight hex digits, BCC and CR; a size of 4096
        /// is sent as "00001000".
        /// </summary>
        public override Byte[] ProgramTransferRequestCommand(Byte readWrite, Byte transferMode, Int32 programSize)
        {
            List<Byte> command = new List<Byte>(80);
            Byte[] devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
            Byte[] programSizeChar = Encoding.ASCII.GetBytes(String.Format("{0:X8}", programSize));

            command.Add(cENQ);
            command.Add(devNumber[0]);
            command.Add(devNumber[1]);
            command.Add(Convert.ToByte((readWrite == (Byte)'W') ? '1' : '0'));
            command.Add(readWrite);

            // The caller's transfer mode is sent only while CanOriginalProtocolUse holds,
            // otherwise the fixed mode 0x3E; that check reads status and firmware from the PLC
            // again each time this frame is built.
            Byte procotoclTransferMode = CanOriginalProtocolUse() ? transferMode : (Byte)0x3E;
            command.Add(procotoclTransferMode);

            // The model byte comes from character 3 of a fresh status read, not from plcType; if
            // the read fails, default(EnumPLCTypes) goes through the switch, whose default case
            // gives FC5A_C24R2_CODE.
            EnumPLCTypes PLCTypes = default(EnumPLCTypes);
            Byte[] PLCOperatingStatus = new Byte[50];
            if (ReadPLCOperatingStatus(ref PLCOperatingStatus) > 0)
                PLCTypes = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((Int32)PLCOperatingStatus[3]);
            Byte plcCode = 0;

            switch (PLCTypes)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    plcCode = FC4A_C10R2_CODE;
                    break;
                case EnumPLCTypes.FC4A_C16R2:
                    plcCode = FC4A_C16R2_CODE;
                    break;
                case EnumPLCTypes.FC4A_C24R2:
                    plcCode = FC4A_C24R2_CODE;
                    break;
                case EnumPLCTypes.FC4A_D20_RF:
                    plcCode = FC4A_D20_CODE;
                    break;
                case EnumPLCTypes.FC4A_D20:
                    plcCode = FC4A_D20R_CODE;
                    break;
                case EnumPLCTypes.FC4A_D40:
                    plcCode = FC4A_D40_CODE;
                    break;
                case EnumPLCTypes.FC5A_C10R2:
                    plcCode = FC5A_C10R2_CODE;
                    break;
                case EnumPLCTypes.FC5A_C16R2:
                    plcCode = FC5A_C16R2_CODE;
                    break;
                case EnumPLCTypes.FC5A_SIORAIL:
                    plcCode = FC5A_C24R2_CODE;
                    break;
                default:
                    plcCode = FC5A_C24R2_CODE;
                    break;
            }
            command.Add(plcCode);
            command.Add(programSizeChar[0]);
            command.Add(programSizeChar[1]);
            command.Add(programSizeChar[2]);
            command.Add(programSizeChar[3]);
            command.Add(programSizeChar[4]);
            command.Add(programSizeChar[5]);
            command.Add(programSizeChar[6]);
            command.Add(programSizeChar[7]);
            char[] checksum = String.Format("{0:X2}", CalculateBCC(command.ToArray())).ToCharArray();
            command.Add((Byte)checksum[0]);
            command.Add((Byte)checksum[1]);
            command.Add((Byte)0x0D);
            return command.ToArray();
        }

        /// <summary>
        /// The upload start frame is ENQ, device, '0', 'R', a BCC over those five bytes and CR,
        /// eight bytes in all; UploadProgramWithOriginalProtocol sends it after the transfer
        /// request is acknowledged.
        /// </summary>
        public Byte[] UploadCommand()
        {
            Byte[] devNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
            List<Byte> command = new List<Byte>(8);
            command.Add(cENQ);
            command.Add(devNumber[0]);
            command.Add(devNumber[1]);
            command.Add((Byte)'0');
            command.Add((Byte)'R');
            char[] checksum = String.Format("{0:X2}", Protocol.CalculateBCC(command.ToArray(), 5)).ToCharArray();
            command.Add((Byte)checksum[0]);
            command.Add((Byte)checksum[1]);
            command.Add((Byte)0x0D);
            return command.ToArray();
        }

        /// <summary>
        /// Returns false when the status or firmware cannot be read, sending callers to the base
        /// transfer. The firmware is converted as in IsProtected; only FC5A_C10R2, FC5A_C16R2 and
        /// FC5A_SIORAIL at 240 or more go to the base transfer, while every FC4A model and any
        /// unlisted type keep the original protocol. Raw "0239" converts to 239 and stays original.
        /// </summary>
        private bool CanOriginalProtocolUse()
        {
            EnumPLCTypes PLCTypes = default(EnumPLCTypes);
            Int32 firmwareVersion = 0;
            Byte[] PLCOperatingStatus = new Byte[50];
            if (ReadPLCOperatingStatus(ref PLCOperatingStatus) > 0)
            {
                PLCTypes = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((Int32)PLCOperatingStatus[3]);
                firmwareVersion = ReadPlcFirmwareVersion();
                if (firmwareVersion == -1)
                {
                    return false;
                }
                Int32.TryParse(firmwareVersion.ToString("X3"), out firmwareVersion);
            }
            else
            {
                return false;
            }
            bool downloadOriginalProtocol = true;
            switch (PLCTypes)
            {
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_D20_RF:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D40:
                default:
                    break;
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                case EnumPLCTypes.FC5A_SIORAIL:
                    if (firmwareVersion < 240)
                    {
                        downloadOriginalProtocol = true;
                    }
                    else 
                    {
                        downloadOriginalProtocol = false;
                    }
                    break;
            }
            return downloadOriginalProtocol;
        }

        private bool DownloadProgramWithOriginalProtocol(IDownLoadSettings downloadSettings)
        {
            // Validates the name, opens the port, optionally stops the PLC, loads and possibly
            // hex-encodes the file, sends the write request, then the data frame in chunks, and
            // waits for the reply. Passthrough host communication is disabled before the request;
            // the catch restores it on error and FinalizeDownloadProcess after success.
            bool packetBased = (GlobalObjects.CommSettings.IsPassthrough);
            INIFile a_PLCData = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            int PassthruPacketSize = 512;
            int pauseBetweenPackets = 0;
            try
            {
                if (null == downloadSettings.DownloadFileName || 
                    0 == downloadSettings.DownloadFileName.Length)
                {   
                    // This ArgumentException is caught neither here nor in DownloadProgram, so it
                    // reaches the caller.
                    throw new ArgumentException("File Path Can not be Empty");
                }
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
                // With auto-stop requested on a running PLC, M8025 is set first when outputs
                // should be kept, then StopPLC gets 2000; a failed stop returns false before any
                // program data is sent.
                if (downloadSettings.AutoStopBeforeDownload && IsRunningWrapper())
                {
                    if (downloadSettings.KeepOutputDuringStop)
                    {
                        WriteOneBitOperandWrapper(new MonitorOperand("M8025"), true);
                    }
                    if (!StopPLC(2000))
                    {
                        return false;
                    }
                }
                Int64 MNFFileSize = 0;
                byte[] combinedBytes = PackDownLoadData(downloadSettings.DownloadFileName, out MNFFileSize);
                // Except in ONLYMNF mode each file byte becomes two upper-case hex characters, so
                // 0x3C becomes '3','C' and the payload doubles; the four spare bytes of temp stay
                // unfilled.
                if (downloadSettings.TransferMode != WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                {
                    byte[] temp = new byte[(MNFFileSize * 2) + 4];

                    for (int i = 0; i < MNFFileSize; i++)
                    {
                        string s = String.Format("{0:X}", combinedBytes[i]).PadLeft(2, ZERO_CHARACTER_CHAR);
                        temp[i * 2] = (byte)s[0];
                        temp[i * 2 + 1] = (byte)s[1];
                    }
                    combinedBytes = temp;
                }

                Byte bTransferMode;
                // The mode byte is 0x70 for ONLYMNF and 0x50 for every other mode;
                // ProgramTransferRequestCommand passes it on only while CanOriginalProtocolUse
                // holds.
                if (downloadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                {
                    bTransferMode = 0x70;
                }
                else
                {
                    bTransferMode = 0x50;
                }
                lock (sync)
                {
                    // Passthrough takes pause and chunk size from the module's baud rate after
                    // disabling host communication; direct links use the normal packet size and
                    // delay from SerialComm.
                    if (packetBased)
                    {
                        ProtocolConversionModule protoconv3 = new ProtocolConversionModule(m_connection);
                        uint baudrate = protoconv3.GetBaudRate();
                        ProtocolConversionModule.EnableDisableHostCommunication(false);
                        pauseBetweenPackets = GlobalObjects.CommSettings.GetPauseBetweenPacketsForPassthru(baudrate, LadderSerialiser.INIFilePath);
                        PassthruPacketSize = GlobalObjects.CommSettings.GetPassthroughPacketSize();
                    }
                    else
                    {
                        PassthruPacketSize = GlobalObjects.CommSettings.SerialComm.PacketSizeNormal;
                        pauseBetweenPackets = (int)GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
                    }


                    if (SendProgramTransferRequest((Byte)'W', bTransferMode, (int)MNFFileSize))
                    {
                        // The buffer holds 2n + 7 bytes for an n-byte file: four header bytes, the
                        // payload from offset 4, then BCC and CR; ONLYMNF mode uses only n + 7 of
                        // them.
                        Byte[] command = new Byte[(MNFFileSize * 2) + 7];
                        long datalen;
                        if (downloadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                        {
                            datalen = MNFFileSize;
                        }
                        else
                        {
                            datalen = MNFFileSize * 2;
                        }
                        Array.Copy(combinedBytes, 0, command, 4, datalen);
                        combinedBytes = null;
                        if (downloadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                        {
                            // MNFFileSize now marks the end of header plus payload, the span the
                            // BCC covers; a 10-byte file gives 14 in ONLYMNF mode and 24 in hex
                            // mode.
                            MNFFileSize += 4L; // including ENQ, CRC and ETX chars
                        }
                        else
                        {
                            MNFFileSize = 4L + (MNFFileSize * 2);
                        }
                        Byte[] hndlDeviceNumber = Encoding.ASCII.GetBytes(String.Format("{0:X2}", GetDeviceNumber()));
                        command[0] = cENQ;
                        command[1] = hndlDeviceNumber[0];
                        command[2] = hndlDeviceNumber[1];
                        command[3] = 0x30;
                        char[] check = String.Format("{0:X2}", CalculateBCC(command, (int)MNFFileSize)).ToCharArray();
                        command[MNFFileSize] = (Byte)check[0];
                        command[MNFFileSize + 1] = (Byte)check[1];
                        command[MNFFileSize + 2] = 0x0D;
                        // MNFFileSize is now the total to send, 17 or 27 for the 10-byte example,
                        // with the BCC at the two indices after the payload and CR after them.
                        MNFFileSize += 3L; // including CRC, ETX chars

                        int bytesWritten = 0;
                        int BufferSize = 1;
                        // On Ethernet the chunk is the smaller of the packet size and a twentieth
                        // of the frame, at least one; non-passthrough Ethernet pauses PacketDelay
                        // plus DownloadDelayOffset between chunks. Other links keep the chunk size
                        // chosen above.
                        if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                        {
                            BufferSize = (int)Math.Min(GlobalObjects.CommSettings.EthernetComm.PacketSizeInBytes, MNFFileSize / 20);
                            if (BufferSize <= 0)// at least 1 value should be written per iteration.
                                BufferSize = 1;
                            if (!GlobalObjects.CommSettings.EthernetComm.IsPassthrough)
                            {
                                pauseBetweenPackets = GlobalObjects.CommSettings.EthernetComm.PacketDelay + DownloadDelayOffset;
                            }
                        }
                        else
                        {
                            BufferSize = PassthruPacketSize; // No border scenario maintained.  In serial mode, Packet Based and In front of PLC mode.
                        }
                        int bytesWrittenPercentage = 0;

                        byte[] dataToWrite;
                        // The current data bit setting is saved so ONLYMNF mode can switch to 8
                        // data bits for the raw payload and put the saved value back after a send
                        // failure and after the reply wait; in hex mode every byte sent is an
                        // ASCII character and no switch is made.
                        int iBufSize = GlobalObjects.CommSettings.GetDataBits();
                        if (downloadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                        {
                            m_connection.ChangeConnectionSetting("DATABITS", 8);
                        }
                        ProtocolConversionModule protoconv1 = null;
                        int currentMark = 10; //10% progress refresh

                        // Chunks are copied out of the frame one at a time, the last trimmed to
                        // the remainder; progress is reported at each 10% mark and at 100%
                        // afterwards, and a failed dispatch or short write throws once data bits
                        // are restored.
                        while (bytesWritten < (int)MNFFileSize)
                        {
                            if ((MNFFileSize - bytesWritten) < BufferSize)
                            {
                                BufferSize = (int)(MNFFileSize - bytesWritten);
                            }
                            dataToWrite = new byte[BufferSize];
                            uint indexCounter = 0;
                            for (int index = bytesWritten; index < bytesWritten + BufferSize; index++)
                            {
                                dataToWrite[indexCounter++] = command[index];
                            }
                            if (packetBased)
                            {
                                protoconv1 = new ProtocolConversionModule(m_connection, dataToWrite);
                                if (!protoconv1.DispatchPacketWithNoReplyFromPLC())
                                {
                                    if (downloadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                                    {
                                        m_connection.ChangeConnectionSetting("DATABITS", iBufSize);
                                    }
                                    throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                               -1
                               , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                              );
                                }
                            }
                            else
                            {
                                if (BufferSize != m_connection.Write(dataToWrite, BufferSize))
                                {
                                    if (downloadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                                    {
                                        m_connection.ChangeConnectionSetting("DATABITS", iBufSize);
                                    }
                                    throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                              -1
                              , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                             );
                                }
                            }
                            bytesWritten += BufferSize;
                            bytesWrittenPercentage = bytesWritten * 100 / (int)MNFFileSize;

                            if (bytesWrittenPercentage >= currentMark)
                            {
                                ShowProgess(bytesWrittenPercentage, bytesWritten);
                                currentMark += 10;
                            }

                            Thread.Sleep(pauseBetweenPackets);
                        }
                        ShowProgess(100, bytesWritten);
                        if (combinedBytes != null)
                        {
                            combinedBytes = null;
                        }

                        // The final reply wait is 5000 for ONLYMNF and 10000 for hex mode;
                        // passthrough polls the last chunk's module on a stopwatch, direct links
                        // use GetReplyFromPLC.
                        UInt32 TimeOutOffset = 5000;

                        if (downloadSettings.TransferMode != WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                        {
                            TimeOutOffset = TimeOutOffset * 2;
                        }
                        int RxBytes = 0;
                        Byte[] bytesRead = new Byte[80];

                        Stopwatch s = new Stopwatch();
                        if (packetBased)
                        {
                            s.Start();
                            do
                            {
                                bytesRead = (byte[])protoconv1.GetDecodedReply();
                                if (null == bytesRead || bytesRead.Length == 0)
                                {
                                    RxBytes = -1;
                                }
                                else
                                {
                                    RxBytes = bytesRead.Length;
                                }
                                if (null != bytesRead && 0 != bytesRead.Length)
                                {
                                    break;
                                }
                            } while (s.ElapsedMilliseconds < TimeOutOffset);
                        }
                        else
                        {
                            RxBytes = GetReplyFromPLC(ref bytesRead, 80, TimeOutOffset);
                        }

                        if (downloadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_DOWNLOAD)
                        {
                            m_connection.ChangeConnectionSetting("DATABITS", iBufSize);
                        }

                        if (RxBytes == -1)
                        {
                            throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                               -1
                               , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                              );
                        }

                        if (!VerifyReply(bytesRead, RxBytes))
                        {
                            throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                               -1
                               , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                              );
                        }

                        return true;
                    }
                    else
                    {
                        // A rejected transfer request is reported like any other communication
                        // failure, through the catch below.
                        throw new PLCCommunicationError((UInt16)GeneralErrorDefinitions.CommunicationError, (UInt16)CommunicationFailureDefinitions.UnableToProcess,
                                  -1
                                  , (UInt16)CommReSponseCodeDefinitions.AbnormalReceiptOfPLCResponse
                                 );
                    }
                }
            }
            catch (PLCCommunicationError x)
            {
                if (packetBased)
                {
                    ProtocolConversionModule.EnableDisableHostCommunication(true);
                }
                m_CommError.ShowErrorMessage((PlcCommunicationResourceId)x.Caption,
                        (PlcCommunicationResourceId)x.Title,
                        MessageType.Error);
                return false;
            }
        }

        private void FinalizeDownloadProcess(IDownLoadSettings downloadSettings)
        {
            // Runs after a successful download from either path. Passthrough host communication is
            // switched back on; then, unless AutoDownload is set, DownloadScenario picks the
            // message: plain success for stop, run and unlisted scenarios, the test-write text for
            // TEST_DOWNLOAD.
            if (GlobalObjects.CommSettings.IsPassthrough)
            {
                ProtocolConversionModule.EnableDisableHostCommunication(true);
            }
            if (!downloadSettings.AutoDownload)
            {
                switch (downloadSettings.DownloadScenario)
                {
                    case DownloadDialogType.DOWNLOAD_STOP:
                    case DownloadDialogType.DOWNLOAD_RUN:
                    default:
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                    PlcCommunicationResourceId.IDS_DownloadSucceeded,
                                    PlcCommunicationResourceId.IDS_DownloadSucceededMessage,
                                    MessageType.Information,
                                    false,
                                    Protocol.WINDOWTIME);
                        break;
                    case DownloadDialogType.TEST_DOWNLOAD:
                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                    PlcCommunicationResourceId.IDS_DownloadSucceeded,
                                    PlcCommunicationResourceId.IDS_OnlineTestWriteSuccessful,
                                    MessageType.Information,
                                    false,
                                    Protocol.WINDOWTIME);
                        break;
                    case DownloadDialogType.DOWNLOAD_RUN_NO_RIGHT_CLICK:
                        // Here the message depends on ConfirmTestProgram, and a negative result
                        // shows the download-failed text although the transfer succeeded;
                        // DownloadProgram still returns true in that case.
                        if (ConfirmTestProgram())
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                        PlcCommunicationResourceId.IDS_DownloadSucceeded,
                                        PlcCommunicationResourceId.IDS_DownloadDuringRunSuccessful,
                                        MessageType.Information,
                                        false,
                                        Protocol.WINDOWTIME);
                        }
                        else
                        {
                            m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_Download_ErrorMessage,
                                        PlcCommunicationResourceId.IDS_DownloadFailed,
                                        PlcCommunicationResourceId.IDS_DownloadDuringRunFailed,
                                        MessageType.Information,
                                        false,
                                        Protocol.WINDOWTIME);
                        }
                        break;
                }
            }
        }

        private Boolean UploadProgramWithOriginalProtocol(IUploadSettings uploadSettings)
        {
            // Connects, reads status and refuses protected programs, sends the read request,
            // parses the size from the acknowledgement, sends UploadCommand, receives and verifies
            // the whole frame, decodes hex pairs unless ONLYMNF, and passes the bytes to
            // WriteUploadDataToFile. The finally block restores passthrough host communication and
            // closes the connection on every exit from the try.
            Byte[] MNFDataFromPLC = null;
            ILadder localLadder = null;
            bool packetBased = (GlobalObjects.CommSettings.IsPassthrough);
            Byte[] PLCOperatingStatus = new Byte[50];
            if (!MakeConnectionWithPLC())
            {
                return false;
            }
            lock (sync)
            {
                try
                {
                    #region mnf, spf, data.xml file sizes

                    // Program or both protection closes the port and throws a plain Exception,
                    // which none of the catches below handle, so it reaches the caller after the
                    // finally block runs.
                    if (ReadPLCOperatingStatus(ref PLCOperatingStatus) != 0)
                    {
                        ProtectType protectType = GetPLCProtectionStatus(PLCOperatingStatus);

                        if ((protectType == ProtectType.ProtectTypeProgram) ||
                        (protectType == ProtectType.ProtectTypeBoth))
                        {
                            m_connection.Close();
                            throw new System.Exception("Port is Write Protected");
                        }
                        localLadder = new Ladder();
                        // Character 3 of the status selects plcType, so an upload also changes the
                        // type later frames and PartialProgramDownload use; an unlisted character
                        // leaves plcType as it was.
                        Char opType = Convert.ToChar(PLCOperatingStatus[3]);

                        if (opType == '8')
                        {
                            plcType = EnumPLCTypes.FC5A_C10R2;
                        }
                        else if (opType == '9')
                        {
                            plcType = EnumPLCTypes.FC5A_C16R2;
                        }
                        else if (opType == 'B')
                        {
                            plcType = EnumPLCTypes.FC5A_SIORAIL;
                        }
                        else if (opType == '0')
                        {
                            plcType = EnumPLCTypes.FC4A_C10R2;
                        }
                        else if (opType == '1')
                        {
                            plcType = EnumPLCTypes.FC4A_C16R2;
                        }
                        else if (opType == '2')
                        {
                            plcType = EnumPLCTypes.FC4A_D20_RF;
                        }
                        else if (opType == '3')
                        {
                            plcType = EnumPLCTypes.FC4A_C24R2;
                        }
                        else if (opType == '4')
                        {
                            plcType = EnumPLCTypes.FC4A_D40;
                        }
                        else if (opType == '6')
                        {
                            plcType = EnumPLCTypes.FC4A_D20;
                        }
                    }
                    // localLadder exists only when the status read succeeded, so a failed read
                    // returns false here, still inside the try so the finally block closes the
                    // port.
                    if (null == localLadder)
                    {
                        return false;
                    }
                    localLadder.SetPlc(plcType);

                    // The read request carries 0xFFFF as program size; the real size comes back in
                    // the acknowledgement.
                    Int32 programSize = 0xFFFF;

                    Byte transferMode;
                    if (uploadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_UPLOAD)
                    {
                        transferMode = 0x70;
                    }
                    else
                    {
                        transferMode = 0x50;
                    }

                    Byte[] bytesRead = new Byte[80];

                    // In passthrough the request and its reply go through one dispatch after host
                    // communication is switched off; directly, SendProgramTransferRequest returns
                    // after writing a read request and the acknowledgement is read here with a
                    // wait limit of 6000.
                    if (packetBased)
                    {
                        
                        ProtocolConversionModule.EnableDisableHostCommunication(false);
                        Byte[] command = ProgramTransferRequestCommand((Byte)'R', transferMode, programSize);
                        
                        ProtocolConversionModule protoconv = new ProtocolConversionModule(m_connection, command);
                        bytesRead = (protoconv.DispatchPacketAndGetReplyFromPLC()).ToArray();
                        if (bytesRead.Length == 0)
                        {
                            m_connection.Close();
                            throw new System.Exception("Unable to send Request to PLC");
                        }                     
                    }
                    else
                    {
                        
                        if (!SendProgramTransferRequest((Byte)'R', transferMode, programSize))
                        {
                            m_connection.Close();
                            throw new System.Exception("Unable to send Request to PLC");
                        }
                        
                        if (GetReplyFromPLC(ref bytesRead, 80, 6000) == -1)
                        {
                            m_connection.Close();
                            return false;
                        }
                    }

                    UInt32 MNFFileSize = 0;
                    // An acknowledgement starting with 0x06 and '1' at index 3 carries the size as
                    // eight hex digits at indices 5 to 12, so "00001000" gives 4096; the model's
                    // counter, timer, label address, checksum and function area information sizes
                    // are added to it.
                    if ((bytesRead[0] == 0x06) && (bytesRead[3] == '1'))
                    {
                        Byte[] Sizebuf = new Byte[9];
                        Array.Copy(bytesRead, 5, Sizebuf, 0, 8);
                        Sizebuf[8] = 0x00;
                        MNFFileSize = (UInt32)UInt64.Parse(Encoding.ASCII.GetString(Sizebuf), System.Globalization.NumberStyles.HexNumber);
                        MNFFileSize += (UInt32)(localLadder.GetPlc().GetCounterInformationSize()
                            + localLadder.GetPlc().GetTimerInformationSize()
                            + localLadder.GetPlc().GetLabelAdressInformationSize()
                            + localLadder.GetPlc().GetCheckSumSize()
                            + localLadder.GetPlc().GetFunctionAreaSettingsSize()
                            );
                    }
                    else
                    {
                        // Any other reply ends the upload with a warning: FC5A models get their
                        // own messages for the '2','1','3' and '2','1','4' codes at indices 3 to
                        // 5, and every other case shows the garbled-transmission message.
                        if (GlobalFunctions.IsFC5A(plcType))
                        {
                            if ((bytesRead[0] == 0x06)
                            && (bytesRead[3] == '2') && (bytesRead[4] == '1') && (bytesRead[5] == '3')) // 0x2 0x1 0x3
                            {
                                m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, 
                                    PlcCommunicationResourceId.IDS_UploadFailed, 
                                    PlcCommunicationResourceId.IDS_NGCodeFc5aCpuPortError, 
                                    MessageType.Warning, 
                                    false, 
                                    Protocol.WINDOWSVSTIME);
                                m_connection.Close();
                                return false;
                            }
                            else if ((bytesRead[0] == 0x06)
                            && (bytesRead[3] == '2') && (bytesRead[4] == '1') && (bytesRead[5] == '4'))// 0x2 0x1 0x4
                            {
                                m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, 
                                    PlcCommunicationResourceId.IDS_UploadFailed, 
                                    PlcCommunicationResourceId.IDS_MemoryCartrigeError, 
                                    MessageType.Warning, 
                                    false, 
                                    129);
                                m_connection.Close();
                                return false;
                            }
                        }

                        m_CommError.ShowMessage(PlcCommunicationResourceId.IDS_ProgramUpload, 
                            PlcCommunicationResourceId.IDS_UploadFailed, 
                            PlcCommunicationResourceId.IDS_TransmissionGarbled, 
                            MessageType.Warning, 
                            false, 
                            Protocol.WINDOWSVSTIME);
                        return false;
                    }
                    #endregion

                    UInt32 bytesToReceive;
                    // The expected frame is the payload plus seven bytes, the payload doubled in
                    // hex mode; a size of 1000 gives 1007 raw or 2007 hex.
                    if (uploadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_UPLOAD)
                    {
                        bytesToReceive = MNFFileSize + 7;
                    }
                    else
                    {
                        bytesToReceive = (MNFFileSize << 1) + 7;
                    }

                    MNFDataFromPLC = new Byte[bytesToReceive + 1];

                    #region upload data file from ram (MNF, SPF, DATA.XML)

                    System.Threading.Thread.Sleep(2);

                    // ONLYMNF switches to 8 data bits through PreUploadSetting before the upload
                    // command and back to 7 through PostUploadSetting once the data has arrived.
                    if (uploadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_UPLOAD)
                    {
                        PreUploadSetting();
                    }

                    Byte[] command1 = UploadCommand();

                    ProtocolConversionModule protoconv1 = null;
                    if (packetBased)
                    {
                        // For passthrough the expected count grows by 30 per 1038 bytes plus 30
                        // and only drives the progress percentage; 2007 bytes give 2007 + 30 + 30
                        // = 2067.
                        bytesToReceive = bytesToReceive + ((bytesToReceive / (1024 + 14)) * 30) + 30;

                        protoconv1 = new ProtocolConversionModule(m_connection, command1);
                        if (!protoconv1.DispatchPacketWithNoReplyFromPLC())
                        {
                            m_connection.Close();
                            return false;
                        }
                    }
                    else
                    {                        
                        if (m_connection.Write(command1, command1.Length) != command1.Length)
                        {
                            command1 = null;
                            m_connection.Close();
                            return false;
                        }
                    }

                    Int32 RxBytes = 0, bytesToRead = 100;
                    Byte[] tempArray = null;
                    Int32 uploadedPercentage = 0, currentMark = 10; //10% progress refresh
                    // Passthrough reads 512-byte blocks until a read returns zero or less, then
                    // splits the collected bytes with BreakIntoPackets and joins the DecodeReply
                    // output of each packet, replacing the preallocated buffer.
                    if (packetBased)
                    {
                        List<Byte> rcvdFrmPLC = new List<Byte>(64 * 1024 * 3 - 3);
                        Byte[] Temp512Bytes = new Byte[512];
                        Int32 BytesinPacket = 0;
                        do
                        {
                            BytesinPacket = m_connection.Read(ref Temp512Bytes, 512);
                            if (BytesinPacket >= 0)
                                RxBytes += BytesinPacket;
                            for (int index = 0; index < BytesinPacket; index++)
                            {
                                rcvdFrmPLC.Add(Temp512Bytes[index]);

                                uploadedPercentage = (int)((RxBytes * 100) / bytesToReceive);

                                if (uploadedPercentage >= currentMark)
                                {
                                    ShowProgess(uploadedPercentage, RxBytes);
                                    currentMark += 10;
                                }
                            }
                        } while (BytesinPacket > 0);
                        ShowProgess(100, RxBytes);
                        List<List<Byte>> ListOfEncDataPackets = ProtocolConversionModule.BreakIntoPackets(rcvdFrmPLC);
                        Int32 totalPackets = ListOfEncDataPackets.Count;
                        List<Byte> packetDecoded = new List<Byte>();
                        for (Int32 index = 0; index < totalPackets; index++)
                        {
                            packetDecoded.AddRange((IEnumerable<Byte>)protoconv1.DecodeReply(ListOfEncDataPackets[index]));
                        }
                        MNFDataFromPLC = packetDecoded.ToArray();
                        RxBytes = MNFDataFromPLC.Length;
                    }
                    else
                    {
                        // Direct links read at most 100 bytes per call, less for the last piece,
                        // until bytesToReceive have arrived; a zero-byte read closes the port and
                        // fails, while a negative count is neither stored nor counted and the loop
                        // reads again.
                        do
                        {
                            if ((bytesToReceive - RxBytes) < 100)
                            {
                                bytesToRead = (Int32)bytesToReceive - RxBytes;
                            }
                            tempArray = new Byte[bytesToRead + 1];
                            Int32 BytesinPacket = m_connection.Read(ref tempArray, bytesToRead);
                            if (BytesinPacket > 0)
                            {
                                Array.Copy(tempArray, 0, MNFDataFromPLC, RxBytes, BytesinPacket);
                                RxBytes += BytesinPacket;
                                uploadedPercentage = (int)((RxBytes * 100) / bytesToReceive);

                                if (uploadedPercentage >= currentMark)
                                {
                                    ShowProgess(uploadedPercentage, RxBytes);
                                    currentMark += 10;
                                }
                            }
                            else if (BytesinPacket == 0)
                            {
                                command1 = null;
                                m_connection.Close();
                                return false;
                            }
                        } while (RxBytes < (int)bytesToReceive);
                    }
                    ShowProgess(100, RxBytes);

                    if (uploadSettings.TransferMode == WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_UPLOAD)
                    {
                        PostUploadSetting();
                    }
                    
                    // Hex mode waits a further 1000 ms after receiving, before the frame is
                    // verified.
                    if (uploadSettings.TransferMode != WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_UPLOAD)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    #endregion



                    // VerifyReply checks the whole frame, RxBytes long; in passthrough that is the
                    // decoded length, not the raw byte count.
                    if (!VerifyReply(MNFDataFromPLC, RxBytes))
                    {
                        command1 = null;
                        return false;
                    }
                   
                    // Hex decoding joins the two ASCII characters at 4 + 2i and 5 + 2i and parses
                    // them base 16, so '3','C' gives 0x3C; a character that is not a hex digit
                    // makes the method return false. The decoded bytes plus one trailing zero are
                    // copied over the frame from index 4.
                    if (uploadSettings.TransferMode != WindLDR.Globals.FileHandler.TransferMode.ONLYMNF_UPLOAD)
                    {
                        Byte[] data = new Byte[MNFFileSize + 1];
                        Int32 index1 = 0;
                        for (Int32 i = 0; i < MNFFileSize; i++)
                        {
                            index1 = (i * 2) + 4;
                            try
                            {
                                String tempText = String.Format("{0:X}{1:X}", Convert.ToChar(MNFDataFromPLC[index1]), Convert.ToChar(MNFDataFromPLC[index1 + 1]));
                                data[i] = Convert.ToByte(tempText, 16);
                            }
                            catch 
                            { return false; }
                        }
                        data.CopyTo(MNFDataFromPLC, 4);
                    }
                    // In both modes the raw program now sits at index 4, and WriteUploadDataToFile
                    // receives that frame together with the program size MNFFileSize.
                    if (WriteUploadDataToFile(uploadSettings.UploadFileName, MNFDataFromPLC, MNFFileSize))
                    {
                        return true;
                    }
                    return false;
                }
                catch (PLCCommunicationError x)
                {
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)x.Caption,
                        (PlcCommunicationResourceId)x.Title,
                        MessageType.Error);
                    return false;
                }
                catch (ArgumentException argEx)
                {
                    // ArgumentException, OverflowException and FormatException are passed on to
                    // the caller after the finally block runs.
                    throw argEx;
                }
                catch (OverflowException oEx)
                {
                    throw oEx;
                }
                catch (FormatException fEx)
                {
                    throw fEx;
                }
                finally
                {
                    // Runs on every exit from the try, so the port is closed after success as well
                    // as after failure.
                    if (packetBased)
                    {
                        ProtocolConversionModule.EnableDisableHostCommunication(true);
                    }
                    m_connection.Close();
                }
            }
        }
    }
}
