/*
 * Holds the function area settings of FC5A brick PLCs in two forms: an inherited byte array and
 * typed properties, converted between each other at fixed byte offsets.
 * InitializeFunctionAreaSetting writes default bytes and then calls FASToDataMembers, which loads
 * the properties and runs a baud check on ports 1 to 5 along the way. DataMembersToFAS writes the
 * properties back to the same offsets, so both methods must agree on every offset and width. The
 * remaining members answer per-port queries from the array or the properties, add rows when
 * comparing with uploaded settings, and hand firmware-version checks to base helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// This class holds the FAS data for FC5A Brick PLCs
    /// </summary>
    public class FAS_FC5A_Brick : FAS
    {
        // data members - members in the same order as in the function area settings 
        #region Data members

        private byte specialInputGroup1 = 0;
        private byte specialInputGroup2 = 0;
        private byte specialInputGroup3 = 0;
        private byte specialInputGroup4 = 0;

        /// <summary>
        /// Each special input group byte and its HSC comparison output byte form an adjacent pair
        /// in the array: group 1 at 20 and 21, group 2 at 22 and 23, group 3 at 24 and 25, group 4
        /// at 26 and 27.
        /// </summary>
        private byte hscComparisonOutputGroup1 = 0;
        private byte hscComparisonOutputGroup2 = 0;
        private byte hscComparisonOutputGroup3 = 0;
        private byte hscComparisonOutputGroup4 = 0;
  
        /// <summary>
        /// Stored at byte 92. InitializeFunctionAreaSetting sets it to 1 for the three PLC types
        /// that get the extended area and leaves it 0 otherwise.
        /// </summary>
        private byte systemVersion = 0;
        private byte reserved1 = 0;

        /// <summary>
        /// Five-byte blocks in the order SetCommunicationSettingsForPort fills them: select input,
        /// time over, format, mode, device. Ports 3, 4 and 5 sit at offsets 94, 99 and 104.
        /// </summary>
        private byte[] communicationSettingsPort3 = new byte[5];
        private byte[] communicationSettingsPort4 = new byte[5];
        private byte[] communicationSettingsPort5 = new byte[5];
        private byte[] communicationSettingsPort6 = new byte[5];

        /// <summary>
        /// Two-byte option words for ports 3 to 5 at 109, 111 and 113. When read with
        /// BitConverter.ToUInt16, bit 15 is the single DR request flag and the lower 15 bits are
        /// the transmission wait time, while GetPortStatusDR shows the whole 16-bit word.
        /// </summary>
        private byte[] communicationOptions3 = new byte[2];
        private byte[] communicationOptions4 = new byte[2];
        private byte[] communicationOptions5 = new byte[2];

        /// <summary>
        /// Occupies bytes 115 to 125, the last part of the extended area.
        /// </summary>
        private byte[] reserved11 = new byte[11];
        
        #endregion
        
        #region Constructors
		
		/// <summary>
		/// Sets nothing beyond the field initializers; the byte array gets its default contents
		/// from InitializeFunctionAreaSetting.
		/// </summary>
		public FAS_FC5A_Brick()
		{
        }

        #endregion
        
        #region Properties
        public byte SpecialInputGroup1
        {
            get
            {
                return specialInputGroup1;
            }
            set
            {
                specialInputGroup1 = value;
            }
        }

        public byte HSCComparisonOutputGroup1
        {
            get
            {
                return hscComparisonOutputGroup1;
            }
            set
            {
                hscComparisonOutputGroup1 = value;
            }
        }

        public byte SpecialInputGroup2
        {
            get
            {
                return specialInputGroup2;
            }
            set
            {
                specialInputGroup2 = value;
            }
        }

        public byte HSCComparisonOutputGroup2
        {
            get
            {
                return hscComparisonOutputGroup2;
            }
            set
            {
                hscComparisonOutputGroup2 = value;
            }
        }

        public byte SpecialInputGroup3
        {
            get
            {
                return specialInputGroup3;
            }
            set
            {
                specialInputGroup3 = value;
            }
        }

        public byte HSCComparisonOutputGroup3
        {
            get
            {
                return hscComparisonOutputGroup3;
            }
            set
            {
                hscComparisonOutputGroup3 = value;
            }
        }

        public byte SpecialInputGroup4
        {
            get
            {
                return specialInputGroup4;
            }
            set
            {
                specialInputGroup4 = value;
            }
        }

        public byte HSCComparisonOutputGroup4
        {
            get
            {
                return hscComparisonOutputGroup4;
            }
            set
            {
                hscComparisonOutputGroup4 = value;
            }
        }

        public byte SystemVersion
        {
            get
            {
                return systemVersion;
            }
            set
            {
                systemVersion = value;
            }
        }

        public byte Reserved1
        {
            get
            {
                return reserved1;
            }
            set
            {
                reserved1 = value;
            }
        }

        /// <summary>
        /// The array setters store the reference they are given, so later changes by the caller
        /// show through. DataMembersToFAS writes five bytes from this array at offset 94.
        /// </summary>
        public byte[] CommunicationSettingsPort3
        {
            get
            {
                return communicationSettingsPort3;
            }
            set
            {
                communicationSettingsPort3 = value;
            }
        }

        public byte[] CommunicationSettingsPort4
        {
            get
            {
                return communicationSettingsPort4;
            }
            set
            {
                communicationSettingsPort4 = value;
            }
        }

        public byte[] CommunicationSettingsPort5
        {
            get
            {
                return communicationSettingsPort5;
            }
            set
            {
                communicationSettingsPort5 = value;
            }
        }

        public byte[] CommunicationSettingsPort6
        {
            get
            {
                return communicationSettingsPort6;
            }
            set
            {
                communicationSettingsPort6 = value;
            }
        }

        public byte[] CommunicationOptions3
        {
            get
            {
                return communicationOptions3;
            }
            set
            {
                communicationOptions3 = value;
            }
        }

        public byte[] CommunicationOptions4
        {
            get
            {
                return communicationOptions4;
            }
            set
            {
                communicationOptions4 = value;
            }
        }

        public byte[] CommunicationOptions5
        {
            get
            {
                return communicationOptions5;
            }
            set
            {
                communicationOptions5 = value;
            }
        }

        public byte[] Reserved11
        {
            get
            {
                return reserved11;
            }
            set
            {
                reserved11 = value;
            }
        }

        #endregion

        /// <summary>
        /// Gives the same result as GetCommSelectErrorStatusUpdate for every input.
        /// </summary>
        public override bool GetErrorStatusUpdate(int port, List<ushort> modbusInfo)
        {
            return GetCommSelectErrorStatusUpdate(port, modbusInfo);
        }

        /// <summary>
        /// Returns true when modbusInfo has fewer than two entries or its second entry is 0xFFFF.
        /// Otherwise it checks the first byte of the port's communication block (37 for port 2; 94,
        /// 99 and 104 for ports 3 to 5) and returns false when that byte's high nibble is 1. For
        /// example, 0x13 masks to 0x10 and gives false, while 0x23 gives true.
        /// </summary>
        public override bool GetCommSelectErrorStatusUpdate(int port, List<ushort> modbusInfo)
        {
            bool IsCorrect = false;

            ushort mdiPort3 = 0xFFFF;

            if (modbusInfo.Count > 1)
            {
                mdiPort3 = modbusInfo[1];
            }
            if (mdiPort3 == 0xFFFF)
            {
                    return IsCorrect = true;
            }
            else
            {
                // Port numbers here run from 2 to 5, unlike the zero-based numbers in
                // GetCommunicationSetting. Port 1 and any other value fall to the default and give
                // false.
                switch (port)
                {
                    case 2:
                        // Only the high nibble counts; the low four bits of the select byte never
                        // change the result.
                        if ((arrFunctionAreaSettings[37] & 0xF0) == 0x10)
                            IsCorrect = false;
                        else
                            IsCorrect = true;
                        return IsCorrect;
                    case 3:
                        if ((arrFunctionAreaSettings[94] & 0xF0) == 0x10)
                            IsCorrect = false;
                        else
                            IsCorrect = true;
                        return IsCorrect;
                    case 4:
                        if ((arrFunctionAreaSettings[99] & 0xF0) == 0x10)
                            IsCorrect = false;
                        else
                            IsCorrect = true;
                        return IsCorrect;
                    case 5:
                        if ((arrFunctionAreaSettings[104] & 0xF0) == 0x10)
                            IsCorrect = false;
                        else
                            IsCorrect = true;
                        return IsCorrect;
                    default:
                        return IsCorrect;
                }
            }
        }

        /// <summary>
        /// Convert data members to Function area array
        /// </summary>
        public override void DataMembersToFAS()
        {
            // Every offset and width here has a matching read in FASToDataMembers. Changing one
            // side alone misaligns the properties after a write-and-read round trip.
            WriteToArray(arrFunctionAreaSettings, 0, CRCCode, 2);
            WriteToArray(arrFunctionAreaSettings, 2, PLCCode, 1);
            WriteToArray(arrFunctionAreaSettings, 3, UserProgramSize, 3);
            WriteToArray(arrFunctionAreaSettings, 6, StopInput, 1);
            WriteToArray(arrFunctionAreaSettings, 7, ResetInput, 1);

            WriteToArray(arrFunctionAreaSettings, 8, InternalRelayFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 10, InternalRelayLastOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 12, ShiftRegisterFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 14, ShiftRegisterLastOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 16, DataRegisterFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 18, DataRegisterLastOperand, 2);
            // Special input groups go to the even bytes 20–26 and the HSC comparison outputs to
            // the odd bytes 21–27, interleaved with them, so the write order here differs from the
            // array order.
            WriteToArray(arrFunctionAreaSettings, 20, SpecialInputGroup1, 1);
            WriteToArray(arrFunctionAreaSettings, 22, SpecialInputGroup2, 1);
            WriteToArray(arrFunctionAreaSettings, 24, SpecialInputGroup3, 1);
            WriteToArray(arrFunctionAreaSettings, 26, SpecialInputGroup4, 1);
            WriteToArray(arrFunctionAreaSettings, 21, HSCComparisonOutputGroup1, 1);
            WriteToArray(arrFunctionAreaSettings, 23, HSCComparisonOutputGroup2, 1);
            WriteToArray(arrFunctionAreaSettings, 25, HSCComparisonOutputGroup3, 1);
            WriteToArray(arrFunctionAreaSettings, 27, HSCComparisonOutputGroup4, 1);
            WriteToArray(arrFunctionAreaSettings, 28, InputFilterGroup1, 1);
            WriteToArray(arrFunctionAreaSettings, 29, InputFilterGroup2, 1);
            WriteToArray(arrFunctionAreaSettings, 30, InputFilterGroup3, 1);
            WriteToArray(arrFunctionAreaSettings, 31, InputFilterGroup4, 1);
            WriteToArray(arrFunctionAreaSettings, 32, TimerInterruptInterval, 1);

            // Ports 1 and 2 take four bytes each at 33 and 37, with their device numbers held
            // separately at 41 and 42. GetCommunicationSetting joins these back into five-byte
            // blocks.
            WriteToArray(arrFunctionAreaSettings, 33, CommunicationParametersPort1, 4);
            WriteToArray(arrFunctionAreaSettings, 37, CommunicationParametersPort2, 4);
            WriteToArray(arrFunctionAreaSettings, 41, CommunicationDeviceNoPort1, 1);
            WriteToArray(arrFunctionAreaSettings, 42, CommunicationDeviceNoPort2, 1);

	    // The 31 bytes of data link settings fill offsets 43 to 73.
	    WriteToArray(arrFunctionAreaSettings, 43, DatalinkCommunicationSettings, 31);
            WriteToArray(arrFunctionAreaSettings, 74, RunStopSelectionAtError, 1);

            WriteToArray(arrFunctionAreaSettings, 75, UserProgramProtectionMode, 1);
            WriteToArray(arrFunctionAreaSettings, 76, UserProgramProtectionPassword, 8);
            WriteToArray(arrFunctionAreaSettings, 84, ClockCartridgeAccuracy, 1);
            WriteToArray(arrFunctionAreaSettings, 85, AddressExpansionDataRegisterAreaStart, 2);
            WriteToArray(arrFunctionAreaSettings, 87, ASInterfaceMaster, 1);
            WriteToArray(arrFunctionAreaSettings, 88, CounterFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 90, CounterLastOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 92, SystemVersion, 1);
            // Byte 93 packs three settings: the power-up run/stop selection in the low bits, 0x04
            // for 10 ms refresh and 0x08 for clearing DRs for slave addresses. For example,
            // selection 1 with refresh on and clearing off gives 0x01 | 0x04 = 0x05.
            // FASToDataMembers splits the byte again with the masks 0x03, 0x04 and 0x08.
            byte settings = RunStopSelectionAtPowerUp;
            if (IsRefreshIn10msSelected)
            {
                settings = (byte)(settings | 0x04);
            }
            if (IsClearDRsForSlaveAddresses)
            {
                settings = (byte)(settings | 0x08);
            }
            WriteToArray(arrFunctionAreaSettings, 93, settings, 1);

            // Ports 3 to 5 take full five-byte blocks at 94, 99 and 104, each including its device
            // number.
            WriteToArray(arrFunctionAreaSettings, 94, CommunicationSettingsPort3, 5);
            WriteToArray(arrFunctionAreaSettings, 99, CommunicationSettingsPort4, 5);
            WriteToArray(arrFunctionAreaSettings, 104, CommunicationSettingsPort5, 5);

            // Array.Copy uses each options array's own length, so the standard two-byte arrays
            // fill 109–110, 111–112 and 113–114. A longer array would run into the following
            // bytes, and a null one throws.
            System.Array.Copy(CommunicationOptions3, 0, arrFunctionAreaSettings, 109, CommunicationOptions3.Length);
            System.Array.Copy(CommunicationOptions4, 0, arrFunctionAreaSettings, 111, CommunicationOptions4.Length);
            System.Array.Copy(CommunicationOptions5, 0, arrFunctionAreaSettings, 113, CommunicationOptions5.Length);
            WriteToArray(arrFunctionAreaSettings, 115, Reserved11, 11);
        }

        /// <summary>
        /// Convert Function area array to data members
        /// </summary>
        /// 
        public override void FASToDataMembers()
        {
            // Reads every property back from the offsets DataMembersToFAS writes, then refreshes
            // the stop and reset copies through CopyToLocalVariables.
            CRCCode = ReadUInt16FromArray(arrFunctionAreaSettings, 0, CRCCode);
            PLCCode = ReadByteFromArray(arrFunctionAreaSettings, 2, PLCCode);
            UserProgramSize = ReadByteArrayFromArray(arrFunctionAreaSettings, 3, UserProgramSize);
            StopInput = ReadByteFromArray(arrFunctionAreaSettings, 6, StopInput);
            ResetInput = ReadByteFromArray(arrFunctionAreaSettings, 7, ResetInput);

            InternalRelayFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 8, InternalRelayFirstOperand);
            InternalRelayLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 10, InternalRelayLastOperand);
            ShiftRegisterFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 12, ShiftRegisterFirstOperand);
            ShiftRegisterLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 14, ShiftRegisterLastOperand);
            DataRegisterFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 16, DataRegisterFirstOperand);
            DataRegisterLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 18, DataRegisterLastOperand);

            SpecialInputGroup1 = ReadByteFromArray(arrFunctionAreaSettings, 20, SpecialInputGroup1);
            SpecialInputGroup2 = ReadByteFromArray(arrFunctionAreaSettings, 22, SpecialInputGroup2);
            SpecialInputGroup3 = ReadByteFromArray(arrFunctionAreaSettings, 24, SpecialInputGroup3);
            SpecialInputGroup4 = ReadByteFromArray(arrFunctionAreaSettings, 26, SpecialInputGroup4);

            HSCComparisonOutputGroup1 = ReadByteFromArray(arrFunctionAreaSettings, 21, HSCComparisonOutputGroup1);
            HSCComparisonOutputGroup2 = ReadByteFromArray(arrFunctionAreaSettings, 23, HSCComparisonOutputGroup2);
            HSCComparisonOutputGroup3 = ReadByteFromArray(arrFunctionAreaSettings, 25, HSCComparisonOutputGroup3);
            HSCComparisonOutputGroup4 = ReadByteFromArray(arrFunctionAreaSettings, 27, HSCComparisonOutputGroup4);

            InputFilterGroup1 = ReadByteFromArray(arrFunctionAreaSettings, 28, InputFilterGroup1);
            InputFilterGroup2 = ReadByteFromArray(arrFunctionAreaSettings, 29, InputFilterGroup2);
            InputFilterGroup3 = ReadByteFromArray(arrFunctionAreaSettings, 30, InputFilterGroup3);
            InputFilterGroup4 = ReadByteFromArray(arrFunctionAreaSettings, 31, InputFilterGroup4);

            TimerInterruptInterval = ReadByteFromArray(arrFunctionAreaSettings, 32, TimerInterruptInterval);

            #region Code for modifing the baudrate
            // The baud checks for ports 1 and 2 run before CommunicationParametersPort1 and
            // CommunicationParametersPort2 are read from 33 and 37. Those properties therefore
            // take the bytes as they stand after CheckAndChangeBaudRate. GetMaxBaudRate receives
            // the fourth byte of each block (36, 40) and CheckAndChangeBaudRate the third (35,
            // 39).
            byte maxBaud = GetMaxBaudRate(1, 36, arrFunctionAreaSettings);

            CheckAndChangeBaudRate(arrFunctionAreaSettings, 1, 35, maxBaud);

            maxBaud = GetMaxBaudRate(2, 40, arrFunctionAreaSettings);

            CheckAndChangeBaudRate(arrFunctionAreaSettings, 2, 39, maxBaud);
            #endregion

            CommunicationParametersPort1 = ReadUInt32FromArray(arrFunctionAreaSettings, 33, CommunicationParametersPort1);
            CommunicationParametersPort2 = ReadUInt32FromArray(arrFunctionAreaSettings, 37, CommunicationParametersPort2);
            CommunicationDeviceNoPort1 = ReadByteFromArray(arrFunctionAreaSettings, 41, CommunicationDeviceNoPort1);
            CommunicationDeviceNoPort2 = ReadByteFromArray(arrFunctionAreaSettings, 42, CommunicationDeviceNoPort2);

            DatalinkCommunicationSettings = ReadByteArrayFromArray(arrFunctionAreaSettings, 43, DatalinkCommunicationSettings);
            RunStopSelectionAtError = RunStopSelectionAtError = ReadByteFromArray(arrFunctionAreaSettings, 74, RunStopSelectionAtError);

            UserProgramProtectionMode = ReadByteFromArray(arrFunctionAreaSettings, 75, UserProgramProtectionMode);
            UserProgramProtectionPassword = ReadUInt64FromArray(arrFunctionAreaSettings, 76, UserProgramProtectionPassword);
            ClockCartridgeAccuracy = ReadByteFromArray(arrFunctionAreaSettings, 84, ClockCartridgeAccuracy);
            AddressExpansionDataRegisterAreaStart = ReadUInt16FromArray(arrFunctionAreaSettings, 85, AddressExpansionDataRegisterAreaStart);
            ASInterfaceMaster = ReadByteFromArray(arrFunctionAreaSettings, 87, ASInterfaceMaster);
            CounterFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 88, CounterFirstOperand);
            CounterLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 90, CounterLastOperand);
            SystemVersion = ReadByteFromArray(arrFunctionAreaSettings, 92, SystemVersion);
            byte setting = RunStopSelectionAtPowerUp;
            setting = ReadByteFromArray(arrFunctionAreaSettings, 93, setting);
            // Only the low two bits become RunStopSelectionAtPowerUp; the two flags come from bits
            // 0x04 and 0x08. For example, 0x0D gives refresh on, clearing on and selection 1.
            IsRefreshIn10msSelected = ((setting & 0x04) == 0x04);
            IsClearDRsForSlaveAddresses = ((setting & 0x08) == 0x08);
            RunStopSelectionAtPowerUp = (byte)(setting & 0x03);
            #region Code for modifing the baudrate
            // Ports 3 to 5 get the same check as ports 1 and 2. It uses the mode byte (97, 102,
            // 107) and the format byte (96, 101, 106) of each block, again before the blocks are
            // copied into CommunicationSettingsPort3 to CommunicationSettingsPort5.
            maxBaud = GetMaxBaudRate(3, 97, arrFunctionAreaSettings);

            CheckAndChangeBaudRate(arrFunctionAreaSettings, 3, 96, maxBaud);

            maxBaud = GetMaxBaudRate(4, 102, arrFunctionAreaSettings);

            CheckAndChangeBaudRate(arrFunctionAreaSettings, 4, 101, maxBaud);

            maxBaud = GetMaxBaudRate(5, 107, arrFunctionAreaSettings);

            CheckAndChangeBaudRate(arrFunctionAreaSettings, 5, 106, maxBaud);
            #endregion
            CommunicationSettingsPort3 = ReadByteArrayFromArray(arrFunctionAreaSettings, 94, CommunicationSettingsPort3);
            CommunicationSettingsPort4 = ReadByteArrayFromArray(arrFunctionAreaSettings, 99, CommunicationSettingsPort4);
            CommunicationSettingsPort5 = ReadByteArrayFromArray(arrFunctionAreaSettings, 104, CommunicationSettingsPort5);

            CommunicationOptions3 = ReadByteArrayFromArray(arrFunctionAreaSettings, 109, CommunicationOptions3);
            CommunicationOptions4 = ReadByteArrayFromArray(arrFunctionAreaSettings, 111, CommunicationOptions4);
            CommunicationOptions5 = ReadByteArrayFromArray(arrFunctionAreaSettings, 113, CommunicationOptions5);
            Reserved11 = ReadByteArrayFromArray(arrFunctionAreaSettings, 115, Reserved11);
            // Called last so that m_StopInput and m_ResetInput match bytes 6 and 7 after every
            // load.
            CopyToLocalVariables();
        }

        /// <summary>
        /// The member variables of this class contains the function area settings. 
        /// These member variables are loaded from an external file or function
        /// area settings from communications
        /// These variables are used as the default settings. These may be 
        /// changed later by loading the member variables from a file or
        /// by doing panel configuration setup.
        /// 
        /// This method copies the values read from function area settings to the 
        /// member variables of this class.
        /// </summary>                  

        public override void InitializeFunctionAreaSetting()
        {
            // Initialize the FAS array
            arrFunctionAreaSettings = new byte[functionAreaSize];
            for (int index = 0; index < functionAreaSize; index++)
            {
                arrFunctionAreaSettings[index] = 0;
            }

            // If any modification is done then you must do it both in here and DatamembersToFAS

            int offset = 0;

            // Reserved 1st and 2nd bytes
            arrFunctionAreaSettings[offset++] = 0;
            arrFunctionAreaSettings[offset++] = 0;

            // Byte 2 takes the MicroSmart type ID, while the CRC bytes (0–1) and user program size
            // bytes (3–5) start at zero.
            arrFunctionAreaSettings[offset++] = GetMicroSmartTypeID();

            //for the 4th to 6th Bcd code
            arrFunctionAreaSettings[offset++] = 0x00;
            arrFunctionAreaSettings[offset++] = 0x00;
            arrFunctionAreaSettings[offset++] = 0x00;

            // for the 7th Input Stop Code
            arrFunctionAreaSettings[offset++] = 0xFF;
            // for the 8th Input Reset Code
            arrFunctionAreaSettings[offset++] = 0xFF;

            // Bytes 8–19 hold the first and last operands of internal relays, shift registers and
            // data registers, two bytes each, all set to 0xFF.
            for (int index = 0; index < 12; index++)
            {
                arrFunctionAreaSettings[offset++] = 0xFF;
            }

            // Bytes 20–27: each special input group defaults to 0x00 and its paired HSC comparison
            // output byte to 0xFF.
            for (int index = 0; index < 4; index++)
            {
                arrFunctionAreaSettings[offset++] = 0x00;
                arrFunctionAreaSettings[offset++] = 0xFF;
            }

            // Bytes 28–31 hold input filter groups 1 to 4, each defaulting to 0x03.
            for (int index = 0; index < 4; index++)
            {
                arrFunctionAreaSettings[offset++] = 0x03;
            }

            // Byte 32 is the timer interrupt interval.
            arrFunctionAreaSettings[offset++] = 0x00;

            //comm settings for ports 1 and 2
            for (int index = 0; index < 2; index++)
            {
                // Ports 1 and 2 each get 0xFF, 50, 19, 0x00, at 33–36 and 37–40. The 0xFF select
                // byte has a high nibble of 0xF, so GetCommSelectErrorStatusUpdate returns true
                // for port 2 on these defaults.
                arrFunctionAreaSettings[offset++] = 0xFF;
                arrFunctionAreaSettings[offset++] = 50;
                arrFunctionAreaSettings[offset++] = 19;
                arrFunctionAreaSettings[offset++] = 0x00;

            }

            // Bytes 41 and 42 are the device numbers for ports 1 and 2.
            arrFunctionAreaSettings[offset++] = 0x00;
            

            arrFunctionAreaSettings[offset++] = 0x00;

            // Bytes 43–73 hold the data link settings; byte 74, written after the loop, is
            // run/stop at error.
            for ( int index=0; index < 31; index++ )
            {
                arrFunctionAreaSettings[offset++] = 0;
            }
            arrFunctionAreaSettings[offset++] = 0;    /*stop mode input for uploe done error*/
            arrFunctionAreaSettings[offset++] = 0;    /* user prg protection mode */


            for (int index = 0; index < 8; index++) //user prg protection password
            {
				arrFunctionAreaSettings[offset++] = 0;
			}
            arrFunctionAreaSettings[offset++] = 0xFF; //clock cartridge accuracy
			arrFunctionAreaSettings[offset++] = 0; //Address expansion DR area start
			arrFunctionAreaSettings[offset++] = 0; //Address expansion contd

            // Byte 87 (ASInterfaceMaster) defaults to 1 and is the last byte written for every PLC
            // type.
            arrFunctionAreaSettings[offset++] = 1;
            
            // The type is taken from GlobalFunctions.PLCType, not from this object's PLC code.
            // Only these three types get defaults from byte 88 on; for any other type those bytes
            // keep the zeros from the fill above, so the counter range, system version and ports 3
            // to 5 all load as zero.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D2RS3 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D2RSC3 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC5A_C24R2 
                ) 
            {
                // Bytes 88–91 are the counter first and last operands. Both become 0xFFFF, which
                // GetClearCNTFrom and GetClearCNTTo return after loading.
                for (int index = 0; index < 4; index++)
                {
                    arrFunctionAreaSettings[offset++] = 0xFF;
                }

               

                // Byte 92 is system version 1. Byte 93 is 0, which FASToDataMembers splits into
                // power-up selection 0 with 10 ms refresh and DR clearing both off.
                arrFunctionAreaSettings[offset++] = 1;
                arrFunctionAreaSettings[offset++] = 0;

                 //Comm Setting for ports 3 to 5
                for (int index = 0; index < 3; index++)
                {
                    // Ports 3 to 5 get 0xFF, 50, 19, 0, 0 at 94–98, 99–103 and 104–108. The fourth
                    // byte, 0, is neither 0x20 nor 0x30, so GetMaxBaudRate gives a limit of 7 for
                    // these ports.
                    arrFunctionAreaSettings[offset++] = 0xFF;
                    arrFunctionAreaSettings[offset++] = 50;
                    arrFunctionAreaSettings[offset++] = 19;
                    arrFunctionAreaSettings[offset++] = 0x00;
                    arrFunctionAreaSettings[offset++] = 0x00;
                }
                 //Options
                arrFunctionAreaSettings[offset++] = 0;
                // These zeros and the twelve below run from 109 to 125, covering the three option
                // words (109–114) and Reserved11 (115–125). With all option bits zero, single DR
                // request reads as off and the wait time as 0.
                arrFunctionAreaSettings[offset++] = 0;
                arrFunctionAreaSettings[offset++] = 0;
                arrFunctionAreaSettings[offset++] = 0;
                arrFunctionAreaSettings[offset++] = 0;
                //Reserved 12bytes
                for (int index = 0; index < 12; index++)
                {
                    arrFunctionAreaSettings[offset++] = 0;
                }
            }

            // Loads the properties from the defaults just built, baud checks included, so the byte
            // array must be complete before this call.
            FASToDataMembers();

            // delete all the settings in the key Matrix
            KeyMatrix.DeleteAllSettings();
            // Runs after the properties are loaded and the key matrix is cleared, closing every
            // initialization.
            InitializeCOMSettingsForSimulator();
        }

        /// <summary>
        /// Copies the stop and reset input bytes 6 and 7 into m_StopInput and m_ResetInput. These
        /// are held in addition to the StopInput and ResetInput properties read from the same
        /// bytes.
        /// </summary>
        private void CopyToLocalVariables()
        {                        
            m_StopInput = ReadByteFromArray(arrFunctionAreaSettings, 6, (byte)m_StopInput);
            m_ResetInput = ReadByteFromArray(arrFunctionAreaSettings, 7, (byte)m_ResetInput);
        }

        /// <summary>
        /// Both ends of the keep range come from the shift register operands at bytes 12–15, as
        /// last loaded or set.
        /// </summary>
        public override ushort GetKeepSFRFrom()
        {
            return ShiftRegisterFirstOperand;
        }

        public override ushort GetKeepSFRTo()
        {
              return  ShiftRegisterLastOperand;
        }

        /// <summary>
        /// Both ends of the clear range come from the counter operands at 88–91, which default to
        /// 0xFFFF on the extended types and 0 otherwise.
        /// </summary>
        public override ushort GetClearCNTFrom()
        {
            return CounterFirstOperand;
        }
        public override ushort GetClearCNTTo()
        {
            return CounterLastOperand;
        }
        
        /// <summary>
        /// The base class handles the port first. Then, for "3", "4" or "5", the matching block is
        /// replaced by a new five-byte array in parameter order; any other string changes nothing
        /// here. The byte array changes only when DataMembersToFAS runs.
        /// </summary>
        public override void SetCommunicationSettingsForPort(string port, byte byteCommSelectInput, byte byteCommTimeOver, byte byteCommFormat, byte byteCommMode, byte byteCommDevice)
        {
            base.SetCommunicationSettingsForPort(port, byteCommSelectInput, byteCommTimeOver, byteCommFormat,
                byteCommMode, byteCommDevice);

            switch (port)
            {
                case "3":
                    CommunicationSettingsPort3 = new byte[] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice };
                    break;
                case "4":
                    CommunicationSettingsPort4 = new byte[] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice };
                    break;
                case "5":
                    CommunicationSettingsPort5 = new byte[] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice };
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// portNo is zero-based here. Values 0 and 1 join the four-byte blocks at 33 and 37 with
        /// device bytes 41 and 42, while 2 to 4 copy the five-byte blocks at 94, 99 and 104; for
        /// example, portNo 2 returns bytes 94–98. Any other number returns false, leaving setting
        /// as five zeros.
        /// </summary>
        public override bool GetCommunicationSetting(int portNo, ref byte[] setting)
        {
            setting = new byte[5];
            switch (portNo)
            {
                case 0:
                    System.Array.Copy(arrFunctionAreaSettings, 33, setting, 0, 4);
                    setting[4] = arrFunctionAreaSettings[41];
                    break;
                case 1:
                    System.Array.Copy(arrFunctionAreaSettings, 37, setting, 0, 4);
                    setting[4] = arrFunctionAreaSettings[42];
                    break;
                case 2:
                    System.Array.Copy(arrFunctionAreaSettings, 94, setting, 0, 5);
                    break;
                case 3:
                    System.Array.Copy(arrFunctionAreaSettings, 99, setting, 0, 5);
                    break;
                case 4:
                    System.Array.Copy(arrFunctionAreaSettings, 104, setting, 0, 5);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns -1 for numbers outside 1–4. Valid groups lie in 0–255, so -1 cannot be mistaken
        /// for a group value.
        /// </summary>
        public override int GetInputFunctionInputGroup(int groupNumber)
        {
            switch (groupNumber)
            {
                case 1:
                    return (int)this.SpecialInputGroup1;
                case 2:
                    return (int)this.SpecialInputGroup2;
                case 3:
                    return (int)this.SpecialInputGroup3;
                case 4:
                    return (int)this.SpecialInputGroup4;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// For ports 3 to 5, appends the port's option word, read with BitConverter.ToUInt16 in
        /// machine byte order, to the resource prefix. On a little-endian machine, {0x0A, 0x00}
        /// becomes 10. Other ports pass an empty string to the formatter.
        /// </summary>
        public override string GetPortStatusDR(int portNo)
        {
            string status = string.Empty;
            XMLResourceManager resources = XMLResourceManager.Default;
            switch (portNo)
            {
                case 3:
                    status = resources.GetMLString("IDS_DATA_REGISTER_CHAR_D") + BitConverter.ToUInt16(CommunicationOptions3, 0).ToString();
                    break;
                case 4:
                    status = resources.GetMLString("IDS_DATA_REGISTER_CHAR_D") + BitConverter.ToUInt16(CommunicationOptions4, 0).ToString();
                    break;
                case 5:
                    status = resources.GetMLString("IDS_DATA_REGISTER_CHAR_D") + BitConverter.ToUInt16(CommunicationOptions5, 0).ToString();
                    break;
            }
            status = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(status);            
            return status;
        }
        
        /// <summary>
        /// Clears bit 15 and returns the remaining value as text; for example, a word of 0x8064
        /// becomes 0x0064, returned as "100". Ports other than 3 to 5 give an empty string.
        /// </summary>
        public override string GetPortTransmissionWaitTime(int portNumber)
        {
            string sWaitTime = string.Empty;
            switch (portNumber)
            {
                case 3 :
                    ushort WaitTime_3 = BitConverter.ToUInt16(CommunicationOptions3, 0);
                    if ((WaitTime_3 & 0x8000) == 0x8000)
                        WaitTime_3 &= 0x7FFF;
                    sWaitTime = WaitTime_3.ToString();
                    break;

                case 4:
                    ushort WaitTime_4 = BitConverter.ToUInt16(CommunicationOptions4, 0);
                    if ((WaitTime_4 & 0x8000) == 0x8000)
                        WaitTime_4 &= 0x7FFF;
                    sWaitTime = WaitTime_4.ToString();
                    break;

                case 5:
                    ushort WaitTime_5 = BitConverter.ToUInt16(CommunicationOptions5, 0);
                    if ((WaitTime_5 & 0x8000) == 0x8000)
                        WaitTime_5 &= 0x7FFF;
                    sWaitTime = WaitTime_5.ToString();
                    break;
            }
            return sWaitTime;
        }

        /// <summary>
        /// True only when bit 15 of the port's option word is set. Ports other than 3 to 5 always
        /// give false.
        /// </summary>
        public override bool GetPortSingleDrRequest(int portNumber)
        {
            bool bSingleDRRequest = false;
            switch (portNumber)
            {
                case 3:
                    if ((BitConverter.ToUInt16(CommunicationOptions3, 0) & 0x8000) == 0x8000)
                    { bSingleDRRequest = true; }
                    break;
                case 4:
                    if ((BitConverter.ToUInt16(CommunicationOptions4, 0) & 0x8000) == 0x8000)
                    { bSingleDRRequest = true; }
                    break;
                case 5:
                    if ((BitConverter.ToUInt16(CommunicationOptions5, 0) & 0x8000) == 0x8000)
                    { bSingleDRRequest = true; }
                    break;
            }
            return bSingleDRRequest;
        }

        public override bool IsFC5ABrick
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reports 5 ports for FC5A_C24R2 and 2 for every other type.
        /// </summary>
        public override int GetPlcComPortCount()
        {
            if ((GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_C24R2) ||
                (GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_C24R2))
            {                
                return 5;
            }
            return 2;
        }

        /// <summary>
        /// Compares other settings with the uploaded function area settings
        /// </summary>
        public override void CompareOtherSettings(IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResult compareResult)
        {
            // Builds one row whose children are added in a fixed order: input filters, clock
            // cartridge adjustment, memory cartridge download and program protection, AS-Interface
            // master, clock cartridge, 32-bit data storage and RUN LED flashing mode. The finished
            // row is then attached to the FAS comparison result.
            CommonInterfaces.ICompareResultRow otherSetting = new CompareResultRow(LoadString("IDS_OTHERS_TITLE"), string.Empty, string.Empty);
            CompareInputFilters(uploadedFAS, otherSetting);

            otherSetting.AddChildNode(new CompareResultRow(LoadString("IDS_CLOCK_CARTRIDGE_ADJUSTMENT"),
                GetEnableClockCartridgeAdjustmentAsString(), uploadedFAS.GetEnableClockCartridgeAdjustmentAsString()));
            CompareUserProgramProtect(uploadedFAS, otherSetting);

            EnumPLCTypes plcTypeOfCurrenctFAS =  this.GetPLCTypeAsEnum();
            EnumPLCTypes plcTypeOfUploadedFAS = uploadedFAS.GetPLCTypeAsEnum();          

            // The AS-Interface row is added when either side is FC5A_C24R2.
            // GetASIInterfaceMasterAsString returns an empty string for other types, so a
            // non-C24R2 side shows a blank value.
            if (plcTypeOfCurrenctFAS == EnumPLCTypes.FC5A_C24R2 ||
                        plcTypeOfUploadedFAS == EnumPLCTypes.FC5A_C24R2)
            {
               otherSetting.AddChildNode(new CompareResultRow(LoadString("EX_MODULES_0"),
                    GetASIInterfaceMasterAsString(), uploadedFAS.GetASIInterfaceMasterAsString()));
            }
            otherSetting.AddChildNode(new CompareResultRow(LoadString("IDS_CLOCK_CARTRIDGE"),
                GetEnableClockCartridgeAsString(), uploadedFAS.GetEnableClockCartridgeAsString()));
            otherSetting.AddChildNode(new CompareResultRow(LoadString("IDS_32BIT_DATA_STORAGE"),
                GetFaEndianAsString(), uploadedFAS.GetFaEndianAsString()));
            otherSetting.AddChildNode(new CompareResultRow(LoadString("IDS_RUN_LED_FLASHING_MODE"),
                GetLEDsettingsAsString(), uploadedFAS.GetLEDsettingsAsString()));

            compareResult.CompareFASResult.AddChildNode(otherSetting);
        }

        /// <summary>
        /// Adds the memory cartridge download row ahead of the rows added by the base method.
        /// </summary>
        protected override void CompareUserProgramProtect(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_MEM_CARTRIDGE_DWNLD"), this.GetEnableMemoryCartridgeAsString(), uploadedFAS.GetEnableMemoryCartridgeAsString()));
            base.CompareUserProgramProtect(uploadedFAS, otherSettings);
        }

        /// <summary>
        /// Reads ASInterfaceMasterSettings: 0 shows as unused and any other value as used.
        /// </summary>
        public override string GetASIInterfaceMasterAsString()
        {
            if (GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_C24R2)
            {
                return ASInterfaceMasterSettings == 0 ? LoadString("IDS_UNUSED") : LoadString("IDS_USED");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Ports 1 and 2 always get 6. For other ports the byte at Offset decides: 6 when it is
        /// 0x20 or 0x30, and 7 for any other value.
        /// </summary>
        protected override byte GetMaxBaudRate(int portNo, int Offset, byte[] arrFunctionAreaSettings)
        {
            byte MaxBaudRate = 6;

            if (portNo==1 || portNo == 2)
            {
                MaxBaudRate = 6;
            }
            else 
            {
                if (arrFunctionAreaSettings[Offset] == 0x20 || arrFunctionAreaSettings[Offset] == 0x30)
                {
                    MaxBaudRate = 6;
                }
                else 
                {
                    MaxBaudRate = 7;
                }
            }
            return MaxBaudRate;
        }
        /*For Fw checking*/
        public override void CheckFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion)
        {
            // Each CheckFWVersion method passes its arguments unchanged to the Cal method of the
            // same suffix, which can update firmwareVersion through the ref parameter.
            CalFWVersionForRunStopSelectionAtPowerUp(ref firmwareVersion);
        }

        public override void CheckFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion)
        {
            CalFWVersionForRUNLEDFlashingMode(ref firmwareVersion);
        }

        public override void CheckFWVersionFor32bitDataStorage(ref byte firmwareVersion)
        {
            CalFWVersionFor32bitDataStorage(ref firmwareVersion);
        }

        public override void CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder)
        {
            CalFWVersionForRequestExecutionDeviceOfModbusMaster(ref firmwareVersion, ladder);
        }
        public override int CheckFWVersionForComSetting(ref byte firmwareVersion)
        {
            // The only check that returns a value; it passes back the result of
            // CalFWVersionForComSetting.
            return CalFWVersionForComSetting(ref firmwareVersion);
        }

        public override void CheckFWVersionForModbusSlave(ref byte firmwareVersion)
        {
            CalFWVersionForModbusSlave(ref firmwareVersion);
        }

        public override void CheckFWVersionForModbusTCP(ref byte firmwareVersion)
        {
            CalFWVersionForModbusTCP(ref firmwareVersion);
        }

        public override void CheckFWVersionForReadProhibited(ref byte firmwareVersion)
        {
            CalFWVersionForReadProhibited(ref firmwareVersion);
        }

        public override void CheckFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo)
        {
            CalFWVersionForComPort3To7(ref firmwareVersion, htModbusInfo);
        }

        public override void CheckFWVersionForRefreshIn10msSelected(ref byte firmwareVersion)
        {
            CalFWVersionForRefreshIn10msSelected(ref firmwareVersion);
        }

        public override void CheckFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion)
        {
            CalFWVersionForIsClearDRsForSlaveNumber(ref firmwareVersion);
        }

        public override void CheckFWVersionForKeyMatrix(ref byte firmwareVersion)
        {
            CalFWVersionForKeyMatrix(ref firmwareVersion);
        }

        public override void CheckFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder)
        {
            CalFWVersionForTemperatureControlModule(ref firmwareVersion, ladder);
        }

        public override void CheckFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder)
        {
            CalFWVersionForProtectedSubroutine(ref firmwareVersion, ladder);
        }

    }
}
