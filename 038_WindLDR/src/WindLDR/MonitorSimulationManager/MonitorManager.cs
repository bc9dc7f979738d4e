/*
 * Implements the monitor handler by handing each request to the IProtocol given at construction,
 * and adds byte-order work on the way through. Reads return bytes or words from the protocol,
 * which are reordered into values. Writes split values into words and words into bytes, then pass
 * the bytes to one protocol write that throws on failure. ReadPLCStatusData is the largest path.
 * It reads an ASCII status buffer once and decodes run state, PLC type, errors and force status
 * from it. When refresh is asked for, it adds scan time, calendar clock, firmware version and
 * network settings, and stops at the first step that fails.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using System;
using CommonInterfaces;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Holds no operand state of its own. Apart from the protocol and the lock taken around the
    /// scan-time read, each call works only on its arguments and on global PLC-type settings.
    /// </summary>
    public class MonitorManager : IMonitorHandler, IMonitorSimulationHandler
    {
        IProtocol m_Protocol;
        /// <summary>
        /// Guards only the ReadScanTime call inside ReadPLCStatusData; no other protocol call here
        /// takes it.
        /// </summary>
        private object syncObj = new object();

        public MonitorManager(IProtocol protocol)
        {
            m_Protocol = protocol;

        }
        public bool ReleaseUserProgramProtect(List<UInt16> protectCode)
        {
            return m_Protocol.ReleaseUserProgramProtect(protectCode);
        }
        /// <summary>
        /// The answer is the result of MakeConnectionWithPLC; no connection state is cached in this
        /// class.
        /// </summary>
        public bool IsPLCConnceted()
        {
            return m_Protocol.MakeConnectionWithPLC();
        }

        public bool ReadOneBitOperand(MonitorOperand a_MonitorOperand)
        {
         
            // If the wrapper leaves isSet untouched, the bit reads as off.
            bool isSet = false;
            m_Protocol.ReadOneBitOperandWrapper(a_MonitorOperand,ref isSet);
            return isSet;       
        }

        /// <summary>
        /// Expects three values per operand, so operand i sits at 3*i. The values at 3*i and 3*i+1
        /// have their two low bytes swapped and their upper 16 bits dropped; the value at 3*i+2 is
        /// returned as read. A null list from the protocol is returned as null, and
        /// MonitorSimulationMgr treats that as a failed read.
        /// </summary>
        public List<UInt32> ReadTimerCounterValues(MonitorOperand a_monitorOperand, int a_iNoOfOperands)
        {
            List<UInt32> PVAndEVValue = m_Protocol.ReadNTimerCounterValues(a_monitorOperand, a_iNoOfOperands);
            if (PVAndEVValue != null)
            {               
                for (int a_iCount = 0; a_iCount < a_iNoOfOperands; a_iCount++)
                {                    
                    // On a little-endian host GetBytes puts the low byte first, so data receives
                    // the two low bytes reversed. Example: 0x00001234 gives buffer 34 12 00 00,
                    // data 12 34, and the stored value becomes 0x3412.
                    byte[] buffer = BitConverter.GetBytes(PVAndEVValue[3 * a_iCount]);
                    byte[] data = new byte[2];
                    if (buffer.Length != 0)
                    {
                        data[0] = buffer[1];
                        data[1] = buffer[0];
                        PVAndEVValue[3 * a_iCount] = (uint)BitConverter.ToUInt16(data, 0);
                    }
                    buffer = BitConverter.GetBytes(PVAndEVValue[3 * a_iCount + 1]);
                    if (buffer.Length != 0)
                    {
                        data[0] = buffer[1];
                        data[1] = buffer[0];
                        PVAndEVValue[3 * a_iCount + 1] = (uint)BitConverter.ToUInt16(data, 0);
                    }
                }
            }
            return PVAndEVValue;
        }

        /// <summary>
        /// Only the wrapper's -1 counts as failure; any other return, including 0, is success, and
        /// the bytes are appended to a_lstData.
        /// </summary>
        public bool ReadNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData)
        {
            if (m_Protocol.ReadNBytesWrapper(a_MonitorOperand, a_iDataSize, a_lstData) != -1)
                return true;
            return false;
        }

        /// <summary>
        /// Reads two bytes and joins them as MakeWord(b0, b1) for bit-type operands and
        /// MakeWord(b1, b0) for other operands, the reverse of the orders WriteNWordOperand uses.
        /// An empty read returns 0.
        /// </summary>
        public UInt16 ReadWordOperand(MonitorOperand monitorOperand)
        {
            List<byte> byteList = new List<byte>();
            ReadNByteData(monitorOperand, sizeof(UInt16), byteList);
            UInt16 returnValue = 0;
            if (byteList.Count > 0)
            {
                if (monitorOperand.IsBitTypeOperand())
                    returnValue = GlobalFunctions.MakeWord(byteList[0], byteList[1]);
                else
                    returnValue = GlobalFunctions.MakeWord(byteList[1], byteList[0]);

            }
            return returnValue;
        }
        public bool ReadNWordData(MonitorOperand monitorOperand, int dataSize, List<UInt16> operandValue)
        {
            return m_Protocol.ReadNWordOperandWrapper(monitorOperand, dataSize, operandValue);
        }

        /// <summary>
        /// Takes the first four bytes in list order as one UInt32 with BitConverter, so byte 0
        /// becomes the lowest byte. An empty read gives 0.
        /// </summary>
        public UInt32 ReadDoubleWordOperand(MonitorOperand monitorOperand, int operandNumber)
        {
            List<byte> byteList = new List<byte>();
            ReadNByteData(monitorOperand, sizeof(UInt32), byteList);
            UInt32 returnValue = 0;
            if (byteList.Count > 0)
                returnValue = BitConverter.ToUInt32(byteList.ToArray(), 0);
            return returnValue;
        }

        public void WriteOneBitOperand(MonitorOperand monitorOperand, bool data)
        {
            m_Protocol.WriteOneBitOperandWrapper(monitorOperand, data);
        }

        public void WriteNByteData(MonitorOperand monitorOperand, int dataSize, List<byte> listData)
        {
            // Any negative wrapper result raises an exception, and the word and double-word writes
            // above pass it on to their caller unchanged.
            if (m_Protocol.WriteNBytesWrapper(monitorOperand, monitorOperand.AllocationNumber, listData.ToArray()) < 0)
            {
                throw new Exception("Write Failed");
            }

        }

        /// <summary>
        /// Wraps the value in a one-item list, so a single word takes the same byte-ordering path
        /// as WriteNWordOperand.
        /// </summary>
        public void WriteWordOperand(MonitorOperand monitorOperand, UInt16 data)
        {
            List<UInt16> listData = new List<UInt16>();
            listData.Add(data);
            WriteNWordOperand(monitorOperand, listData);

        }
        
        /// <summary>
        /// Puts the two 16-bit halves in order before WriteNWordOperand turns each one into bytes.
        /// MC operands always get the low half first: 0x12345678 gives 0x5678, then 0x1234. In the
        /// upper-word case, the display check gives LOWWORD then HIWORD, and otherwise bit operands
        /// get LOWWORD first while word operands get HIWORD first. In the other case the display
        /// check orders bit operands low first and word operands high first, and all remaining
        /// cases get low first.
        /// </summary>
        public void WriteDoubleWordOperand(MonitorOperand monitorOperand, UInt32 data)
        {
            List<UInt16> listData = new List<UInt16>();
            if (monitorOperand.OperandType == EnumOperandTypes.MC)
            {
                listData.Add(Convert.ToUInt16(data & 0xffff));
                listData.Add(Convert.ToUInt16((data >> 16) & 0xffff));
            }
            else if (GlobalFunctions.IsEndianUpperWord)
            {
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                {
                    listData.Add(monitorOperand.IsBitTypeOperand()? GlobalFunctions.LOWWORD(data) : GlobalFunctions.LOWWORD(data));
                    listData.Add(monitorOperand.IsBitTypeOperand() ? GlobalFunctions.HIWORD(data) : GlobalFunctions.HIWORD(data));
                }
                else
                {
                    listData.Add(monitorOperand.IsBitTypeOperand()? GlobalFunctions.LOWWORD(data):GlobalFunctions.HIWORD(data));
                    listData.Add(monitorOperand.IsBitTypeOperand()? GlobalFunctions.HIWORD(data): GlobalFunctions.LOWWORD(data));
                }
                
            }
            else
            {
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                {
                    listData.Add(monitorOperand.IsBitTypeOperand()? GlobalFunctions.LOWWORD(data) : GlobalFunctions.HIWORD(data));
                    listData.Add(monitorOperand.IsBitTypeOperand() ? GlobalFunctions.HIWORD(data) : GlobalFunctions.LOWWORD(data));
                }
                else
                {
                    listData.Add(GlobalFunctions.LOWWORD(data));
                    listData.Add(GlobalFunctions.HIWORD(data));
                }
            }
            WriteNWordOperand(monitorOperand, listData);
        }

        /// <summary>
        /// Splits each word into two bytes. Bit-type operands get the low byte first, and all other
        /// operands get the high byte first. Example: 0x1234 becomes 0x34, 0x12 for a bit operand
        /// and 0x12, 0x34 for a word operand. ReadWordOperand and the decoder in
        /// MonitorSimulationMgr read these orders back.
        /// </summary>
        public void WriteNWordOperand(MonitorOperand monitorOperand, List<UInt16> listData)
        {
            List<byte> listOfBytes = new List<byte>();
            for (int counter = 0; counter < listData.Count; counter++)
            {
                listOfBytes.Add(monitorOperand.IsBitTypeOperand()? (byte)listData[counter]:(byte)((listData[counter] >> 8) & 0xFF));
                listOfBytes.Add(monitorOperand.IsBitTypeOperand()? (byte)((listData[counter] >> 8) & 0xFF): (byte)listData[counter]);
            }

            WriteNByteData(monitorOperand, listOfBytes.Count, listOfBytes);
        }

        public bool DataClear(char type)
        {
            return m_Protocol.DataClear(type);
        }

        public bool ClearAllOperandData()
        {
            return m_Protocol.ClearAllData();
        }

        /// <summary>
        /// For IsFT1A PLCs the error data is decoded from the status buffer that ReadPLCStatusData
        /// already read, with no new request. Four ASCII hex characters from offset 13 give the
        /// error code, and two from offset 17 give the mode. Both are appended to a_errorData.
        /// Example: the characters "00A3" give 163. A null or too-short buffer returns false, and
        /// non-hex characters make ushort.Parse throw. For all other PLCs the protocol fills the
        /// list.
        /// </summary>
        public bool ReadErrorStatus(List<ushort> a_errorData, byte[] status)
        {
            bool success = true;
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (status != null && status.Length > 17)
                {
                    byte[] error = new byte[4];
                    Array.Copy(status, 13, error, 0, 4);
                    ushort errorType = ushort.Parse(System.Text.Encoding.ASCII.GetString(error), System.Globalization.NumberStyles.HexNumber);
                    a_errorData.Add(errorType);

                    byte[] mode = new byte[2];
                    Array.Copy(status, 17, mode, 0, 2);
                    ushort modeType = ushort.Parse(System.Text.Encoding.ASCII.GetString(mode), System.Globalization.NumberStyles.HexNumber);
                    a_errorData.Add(modeType);
                }
                else
                {
                    success = false;
                }
                return success;
            }
            else
            {
               return m_Protocol.ReadErrorStatusWrapper(a_errorData);
            }
        }

        public bool ClearErrorData()
        {
            return m_Protocol.ClearError();
        }

        public bool StartPLC()
        {
            return m_Protocol.StartPLC(2000);
        }

        public bool StopPLC()
        {
            return m_Protocol.StopPLC(2000);
        }

        public bool ClearTimCntChanges()
        {
            return m_Protocol.ClearTimerCounter();
        }

        public bool ConfirmTimCntChanges()
        {
            return m_Protocol.ConfirmTimerCounterPresetValues();
        }

        /// <summary>
        /// Fills networkConnectionSettingData through the protocol and returns true whatever the
        /// wrapper does.
        /// </summary>
        private bool ReadNetworkConnectionSettingData(INetworkConnectionSettingData networkConnectionSettingData)
        {
            m_Protocol.ReadNetworkConnectionSettingDataWrapper(networkConnectionSettingData);
            return true;
        }
        /// <summary>
        /// Fills plcStatusData step by step from one 50-byte status read. It returns false at the
        /// first step that fails, and fields set by earlier steps keep their new values. The same
        /// buffer goes to ReadErrorStatus and ReadForceStatus, which decode their parts from it on
        /// IsFT1A PLCs.
        /// </summary>
        public bool ReadPLCStatusData(IPLCStatusData plcStatusData, bool forceSupported, INetworkConnectionSettingData networkConnectionSettingData)
        {
            //Modify Buffer Size
            byte[] status = new byte[50];
            bool success = false;
            // A wrapper result of zero or less counts as failure, and the buffer is then left
            // unused.
            success = m_Protocol.ReadPLCOperatingStatusWrapper(ref status) >0;
            if (success)
            {
                // Status bytes are ASCII digits. '0' maps to Run and '1' to Stop; any other byte
                // leaves the previous run state as it was.
                if (status[0] - Convert.ToInt16('0') == 0)
                {
                    plcStatusData.PreviousRunStopState = (byte)EnumPLCState.Run;
                }
                else if (status[0] - Convert.ToInt16('0') == 1)
                {
                    plcStatusData.PreviousRunStopState = (byte)EnumPLCState.Stop;
                }

                // Each digit becomes its numeric value, so '1' becomes 1. No range check is made,
                // so a non-digit byte wraps around in the byte cast.
                plcStatusData.PreviousTimCntChangeState = (byte)(status[1] - Convert.ToInt16('0'));
                plcStatusData.PreviousProtectState = (byte)(status[2] - Convert.ToInt16('0'));

                // The position of the first zero byte picks the PLC-type format. A zero at index 8
                // means two hex characters at offset 3 are parsed. Otherwise IsFT1A PLCs map the
                // character at offset 3 through GetEnumPLCFromPLCTypeCharacter, and all other PLCs
                // parse one hex character. A failed TryParse leaves PreviousPlcType unchanged.
                // Example: "1A" at offsets 3 and 4, with a zero at 8, gives 26.
                int errorOccured = Array.IndexOf(status, (byte)0);
                uint temp = 0;
                if (errorOccured == 8)
                {
                    if (UInt32.TryParse(System.Text.Encoding.ASCII.GetString(status, 3, 2), System.Globalization.NumberStyles.HexNumber, null, out temp))
                    {
                        plcStatusData.PreviousPlcType = temp;
                    }
                }
                else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    int a_iStatusPLTYCharIndex = 3;
                    var plcType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((int)status[a_iStatusPLTYCharIndex]);
                    plcStatusData.PreviousPlcType = (uint)GlobalFunctions.GetPLCExtensionTypeCode(plcType);
                }
                else
                {
                    if (UInt32.TryParse(System.Text.Encoding.ASCII.GetString(status, 3, 1), System.Globalization.NumberStyles.HexNumber, null, out temp))
                    {
                        plcStatusData.PreviousPlcType = temp;
                    }
                }

                List<UInt16> errorData = new List<UInt16>();
                 // Passes the status buffer so that IsFT1A PLCs reuse it. A failed error read
                 // returns false before CurrentErrorCodes is replaced.
                 success = ReadErrorStatus(errorData, status);
                //***********On PLC Operating MounitorData Read*********

                if (success)
                {
                    plcStatusData.CurrentErrorCodes = errorData;


                    //FC6A U46 will call below flow.
                    if (forceSupported == true)
                    {
                        // Seeds the value with status[0]; on IsFT1A PLCs ReadForceStatus
                        // overwrites it with status[12]. Only a result of exactly 1 counts as
                        // success. The digit's number is stored as a char, so '2' is stored as
                        // (char)2, both in plcStatusData and in the global
                        // GlobalObjects.ForceStatus that MonitorSimulationMgr reads.
                        char a_cForceStatus = (char)status[0];
                        success = (ReadForceStatus(ref a_cForceStatus, status) ==1);
                        if (success) plcStatusData.ForceStatus = GlobalObjects.ForceStatus = (char)(a_cForceStatus-'0');
                        else return success;
                    }
                    // Refresh Mode True or False
                    if (plcStatusData.RefreshPLCStatus)
                    {
                        // All four out values start at 0 and are copied to plcStatusData only when
                        // the protocol reports success.
                        uint a_iCurrentInt = 0, a_iCurrentDec = 0, a_iMaxValueInt = 0, a_iMaxValueDec = 0;
                        //Mutex is added to avoid getting 20019 error if PL writes between two seperate call.
                        lock (syncObj)
                        {
                            // Concurrent ReadPLCStatusData calls on one instance run their
                            // scan-time reads one at a time; the other requests are not inside the
                            // lock.
                            success = m_Protocol.ReadScanTime(ref a_iCurrentInt, ref a_iCurrentDec, ref a_iMaxValueInt, ref a_iMaxValueDec);
                        }
                        if (success)
                        {
                            plcStatusData.PreviousCurrentInt = a_iCurrentInt;
                            plcStatusData.PreviousCurrentDec = a_iCurrentDec;
                            plcStatusData.PreviousMaximumInt = a_iMaxValueInt;
                            plcStatusData.PreviousMaximumDec = a_iMaxValueDec;
                        }
                        else
                        {
                            return success;
                        }

                        // A null or empty clock string fails the whole read. ReadCalendarClock
                        // returns null only when its word read fails, because a parse failure
                        // gives its placeholder text.
                        String dateString = ReadCalendarClock();
                        if (!String.IsNullOrEmpty(dateString))
                            plcStatusData.PreviousDateTime = dateString;
                        else
                            return false;

                        int firmwareVersion = m_Protocol.ReadPlcFirmwareVersionWrapper();

                        // A negative firmware value is a failure; zero and above are stored.
                        if (firmwareVersion >= 0)
                            plcStatusData.PreviousFirmwareVersion = (UInt32)firmwareVersion;
                        else
                            return false;
                        // Network settings are read only for the PLC types tested on this line,
                        // and their outcome does not change the result.
                        if(GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_NET)|| GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
                            ReadNetworkConnectionSettingData(networkConnectionSettingData);                        
                    }
                }
                else
                {
                    return success;
                }
            }
            else
            {
                return success;
            }
            return true;
        }
        public bool InitializeDataLinkCommunication()
        {
            return m_Protocol.InitializeDataLinkCommunication();
        }

        /// <summary>
        /// Reads seven words from the calendar operand chosen by IsFT1ADisplay and builds
        /// "20yy/mm/dd h:m:s" from words 0, 1, 2, 4, 5 and 6; word 3 is not used. The parsed
        /// DateTime is formatted with the system date and time formats, joined by a space. If
        /// parsing throws, the fixed placeholder string is returned. If the word read fails, null
        /// is returned.
        /// </summary>
        public String ReadCalendarClock()
        {
            //Modified for FT1A PLC.
            String a_strCalendarClock = null;
            String a_strDateTime = "00/00/00 (Sun) 00:00:00";
            MonitorOperand a_calendarOperand = null;
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                a_calendarOperand = new MonitorOperand("D8008");
            }
            else
            {                
                a_calendarOperand = new MonitorOperand("W0");
            }

            List<UInt16> CalendarClock = new List<ushort>();
            if (m_Protocol.ReadNWordOperandWrapper(a_calendarOperand, 7, CalendarClock))
            {
               try
                {
                    // Year, month and day are padded to two digits, while hours, minutes and
                    // seconds are not padded, which DateTime.Parse accepts. Parsing uses the
                    // calling thread's culture.
                    DateTime temp = DateTime.Parse(20.ToString() + CalendarClock[0].ToString("00") + '/' + CalendarClock[1].ToString("00")
                    + '/' + CalendarClock[2].ToString("00") + " " + CalendarClock[4].ToString() + ":" + CalendarClock[5].ToString() +
                    ":" + CalendarClock[6].ToString());
                    String date = temp.ToString(GlobalFunctions.GetSystemDateFormat());
                    String time = temp.ToString(GlobalFunctions.SetSystemTimeFormat());
                    a_strCalendarClock = date + " " + time;
                }
                catch
                {
                    // For sometime the character stored is invalid
                    a_strCalendarClock = a_strDateTime;
                }
                
            }            

            return a_strCalendarClock;


        }

        public bool WriteUserProgramProtectCode(byte protectType, List<UInt16> protectCode)
        {
           return m_Protocol.WriteUserProgramProtectCode(protectType, protectCode);
        }

        /// <summary>
        /// Reads the firmware version of the connected PLC.
        /// </summary>
        /// <returns></returns>
        public int ReadPlcFirmwareVersion()
        {
           return m_Protocol.ReadPlcFirmwareVersionWrapper();
        }

        public int SuspendForce(bool suspend)
        {
            return m_Protocol.SuspendForce(suspend);
        }

        /// <summary>
        /// Returns 1 on success and -1 when the IsFT1A status buffer is null or has 12 bytes or
        /// fewer. On IsFT1A the force character is taken from status[12] as it is. For other PLCs
        /// the protocol's result is returned, and ReadPLCStatusData treats anything but 1 as
        /// failure.
        /// </summary>
        public int ReadForceStatus(ref char forceStatus, byte[] status)
        {
            int result = 1;
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if(status != null && status.Length > 12)
                {
                    forceStatus = System.Convert.ToChar(status[12]);
                }
                else
                {
                    result = -1;
                }
                
            }
            else
            {
                return m_Protocol.ReadForceStatus(ref forceStatus);
            }
            return result;
        }

        public void AdjustCalendarClockForFT1ADisplay(List<UInt16> a_lstData)
        {
            // A false from the protocol becomes an exception, the same failure style that
            // WriteNByteData uses.
            if (!m_Protocol.AdjustCalendarClock(a_lstData))
                throw new Exception("Write Failed");
        }
    }
}
