using System;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class FAS_FC4A : FAS
    {
        /// <summary>
        /// Special input 1 as a Byte (1)
        /// </summary>
        private byte specialInputGroup1;

        /// <summary>
        /// Special input 2 as a Byte (1)
        /// </summary>

        private byte specialInputGroup2;

        /// <summary>
        /// Special input 3 as a Byte (1)
        /// </summary>

        private byte specialInputGroup3;

        /// <summary>
        /// Special input 4 as a Byte (1)
        /// </summary>

        private byte specialInputGroup4;

        /// <summary>
        /// HSC comparison output setting for special inputs Group 1(0,1,2) as a Byte (1)
        /// </summary>

        private byte hscComparisonOutputGroup1;

        /// <summary>
        /// HSC comparison output setting for special inputs Group 2(4,5,6) as a Byte (1)
        /// </summary>

        private byte hscComparisonOutputGroup2;

        /// <summary>
        /// HSC comparison output setting for special inputs Group 3(8,9,10) as a Byte (1)
        /// </summary>

        private byte hscComparisonOutputGroup3;

        /// <summary>
        /// HSC comparison output setting for special inputs Group 1(12,13,14) as a Byte (1)
        /// </summary>

        private byte hscComparisonOutputGroup4;

        /// <summary>
        /// Memory Cartridge Download as a Byte (1)
        /// </summary>

        private byte memoryCatridgeDownload;

        private const int ReservedBytes = 5;

        /// <summary>
        /// Reserved as a Bytes (5)
        /// </summary>

        private byte[] reserved = new byte[ReservedBytes];

        public FAS_FC4A()
        {

        }

        /// <summary>
        /// Special input 1 as a Byte (1)
        /// </summary>
        public byte SpecialInputGroup1
        {
            get { return specialInputGroup1; }
            set { specialInputGroup1 = value; }
        }

        /// <summary>
        /// HSC comparison output setting for special inputs Group 1(0,1,2) as a Byte (1)
        /// </summary>
        public byte HSCComparisonOutputGroup1
        {
            get { return hscComparisonOutputGroup1; }
            set { hscComparisonOutputGroup1 = value; }
        }

        /// <summary>
        /// Special input 2 as a Byte (1)
        /// </summary>
        public byte SpecialInputGroup2
        {
            get { return specialInputGroup2; }
            set { specialInputGroup2 = value; }
        }

        /// <summary>
        /// HSC comparison output setting for special inputs Group 2(4,5,6) as a Byte (1)
        /// </summary>
        public byte HSCComparisonOutputGroup2
        {
            get { return hscComparisonOutputGroup2; }
            set { hscComparisonOutputGroup2 = value; }
        }

        /// <summary>
        /// Special input 3 as a Byte (1)
        /// </summary>
        public byte SpecialInputGroup3
        {
            get { return specialInputGroup3; }
            set { specialInputGroup3 = value; }
        }

        /// <summary>
        /// HSC comparison output setting for special inputs Group 3(8,9,10) as a Byte (1)
        /// </summary>
        public byte HSCComparisonOutputGroup3
        {
            get { return hscComparisonOutputGroup3; }
            set { hscComparisonOutputGroup3 = value; }
        }

        /// <summary>
        /// Special input 4 as a Byte (1)
        /// </summary>
        public byte SpecialInputGroup4
        {
            get { return specialInputGroup4; }
            set { specialInputGroup4 = value; }
        }

        /// <summary>
        /// HSC comparison output setting for special inputs Group 1(12,13,14) as a Byte (1)
        /// </summary>
        public byte HSCComparisonOutputGroup4
        {
            get { return hscComparisonOutputGroup4; }
            set { hscComparisonOutputGroup4 = value; }
        }

        /// <summary>
        /// Memory Cartridge Download as a Byte (1)
        /// </summary>
        public byte MemoryCatridgeDownload
        {
            get { return memoryCatridgeDownload; }
            set { memoryCatridgeDownload = value; }
        }

        /// <summary>
        /// Reserved as a Bytes (5)
        /// </summary>
        public byte[] Reserved
        {
            get { return reserved; }
            set { reserved = value; }
        }

        public override void DataMembersToFAS()
        {
            // Writes every field into its fixed offset in arrFunctionAreaSettings. The offsets and
            // widths must match the reads in FASToDataMembers and the byte order laid down in
            // InitializeFunctionAreaSetting, or a write and a read-back will shift the fields. The
            // layout runs from 0 to 93, ending with the 5 reserved bytes at 89.
            WriteToArray(arrFunctionAreaSettings, 0, CRCCode, 2);
            WriteToArray(arrFunctionAreaSettings, 2, PLCCode, 1);
            WriteToArray(arrFunctionAreaSettings, 3, UserProgramSize, 3);
            WriteToArray(arrFunctionAreaSettings, 6, StopInput, 1);
            WriteToArray(arrFunctionAreaSettings, 7, ResetInput, 1);
            WriteToArray(arrFunctionAreaSettings, 8, InternalRelayFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 10, InternalRelayLastOperand, 2);
            // Shift register and counter operands only get one byte here. The values are cast to
            // byte, so anything above 255 loses its high bits.
            WriteToArray(arrFunctionAreaSettings, 12, (byte)ShiftRegisterFirstOperand, 1);
            WriteToArray(arrFunctionAreaSettings, 13, (byte)ShiftRegisterLastOperand, 1);
            WriteToArray(arrFunctionAreaSettings, 14, (byte)CounterFirstOperand, 1);
            WriteToArray(arrFunctionAreaSettings, 15, (byte)CounterLastOperand, 1);
            WriteToArray(arrFunctionAreaSettings, 16, DataRegisterFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, 18, DataRegisterLastOperand, 2);
            // Special input and HSC comparison bytes interleave in pairs: special input at the
            // even offsets 20, 22, 24, 26 and the HSC comparison output at the following odd
            // offsets 21, 23, 25, 27. This matches the 0x00/0xFF pair loop in
            // InitializeFunctionAreaSetting.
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
            WriteToArray(arrFunctionAreaSettings, 33, CommunicationParametersPort1, 4);
            WriteToArray(arrFunctionAreaSettings, 37, CommunicationParametersPort2, 4);
            WriteToArray(arrFunctionAreaSettings, 41, CommunicationDeviceNoPort1, 1);
            WriteToArray(arrFunctionAreaSettings, 42, CommunicationDeviceNoPort2, 1);
            WriteToArray(arrFunctionAreaSettings, 43, DatalinkCommunicationSettings, 31);
            WriteToArray(arrFunctionAreaSettings, 74, RunStopSelectionAtError, 1);
            WriteToArray(arrFunctionAreaSettings, 75, UserProgramProtectionMode, 1);
            WriteToArray(arrFunctionAreaSettings, 76, UserProgramProtectionPassword, 8);
            WriteToArray(arrFunctionAreaSettings, 84, ClockCartridgeAccuracy, 1);
            WriteToArray(arrFunctionAreaSettings, 85, AddressExpansionDataRegisterAreaStart, 2);
            WriteToArray(arrFunctionAreaSettings, 87, ASInterfaceMaster, 1);
            WriteToArray(arrFunctionAreaSettings, 88, MemoryCatridgeDownload, 1);
            WriteToArray(arrFunctionAreaSettings, 89, Reserved, 5);
        }

        public override void FASToDataMembers()
        {
            // Each read is passed the current value of its field as the last argument, and the
            // result replaces that field.
            CRCCode = ReadUInt16FromArray(arrFunctionAreaSettings, 0, CRCCode);
            PLCCode = (byte)ReadByteFromArray(arrFunctionAreaSettings, 2, PLCCode);
            UserProgramSize = ReadByteArrayFromArray(arrFunctionAreaSettings, 3, UserProgramSize);
            StopInput = (byte)ReadByteFromArray(arrFunctionAreaSettings, 6, StopInput);
            ResetInput = (byte)ReadByteFromArray(arrFunctionAreaSettings, 7, ResetInput);
            InternalRelayFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 8, InternalRelayFirstOperand);
            InternalRelayLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, 10, InternalRelayLastOperand);
            ShiftRegisterFirstOperand = ReadByteFromArray(arrFunctionAreaSettings, 12, (byte)ShiftRegisterFirstOperand);
            ShiftRegisterLastOperand = ReadByteFromArray(arrFunctionAreaSettings, 13, (byte)ShiftRegisterLastOperand);
            CounterFirstOperand = ReadByteFromArray(arrFunctionAreaSettings, 14, (byte)CounterFirstOperand);
            CounterLastOperand = ReadByteFromArray(arrFunctionAreaSettings, 15, (byte)CounterLastOperand);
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

            // Each port's 4-byte parameter block starts at 33 (port 1) or 37 (port 2).
            // GetMaxBaudRate is handed the last byte of the block (36 or 40), and
            // CheckAndChangeBaudRate the byte before it (35 or 39). The bytes are checked and
            // changed in the raw array before lines 255-256 read them, so the properties pick up
            // any corrected value.
            int offset = 36;
            int portNo = 1;
            byte maxBaudRate = GetMaxBaudRate(portNo, offset, arrFunctionAreaSettings);
            CheckAndChangeBaudRate(arrFunctionAreaSettings, portNo, offset-1, maxBaudRate);

            offset = 40;
            portNo = 2;
            maxBaudRate = GetMaxBaudRate(portNo, offset, arrFunctionAreaSettings);
            CheckAndChangeBaudRate(arrFunctionAreaSettings, portNo, offset-1, maxBaudRate);

            CommunicationParametersPort1 = ReadUInt32FromArray(arrFunctionAreaSettings, 33, CommunicationParametersPort1);
            CommunicationParametersPort2 = ReadUInt32FromArray(arrFunctionAreaSettings, 37, CommunicationParametersPort2);
            CommunicationDeviceNoPort1 = (byte)ReadByteFromArray(arrFunctionAreaSettings, 41, CommunicationDeviceNoPort1);
            CommunicationDeviceNoPort2 = (byte)ReadByteFromArray(arrFunctionAreaSettings, 42, CommunicationDeviceNoPort2);
            DatalinkCommunicationSettings = ReadByteArrayFromArray(arrFunctionAreaSettings, 43, DatalinkCommunicationSettings);
            RunStopSelectionAtError = (byte)ReadByteFromArray(arrFunctionAreaSettings, 74, RunStopSelectionAtError);
            UserProgramProtectionMode = (byte)ReadByteFromArray(arrFunctionAreaSettings, 75, UserProgramProtectionMode);
            UserProgramProtectionPassword = ReadUInt64FromArray(arrFunctionAreaSettings, 76, UserProgramProtectionPassword);
            ClockCartridgeAccuracy = ReadByteFromArray(arrFunctionAreaSettings, 84, ClockCartridgeAccuracy);
            AddressExpansionDataRegisterAreaStart = ReadUInt16FromArray(arrFunctionAreaSettings, 85, AddressExpansionDataRegisterAreaStart);
            ASInterfaceMaster = (byte)ReadByteFromArray(arrFunctionAreaSettings, 87, ASInterfaceMaster);
            MemoryCatridgeDownload = (byte)ReadByteFromArray(arrFunctionAreaSettings, 88, MemoryCatridgeDownload);
            Reserved = ReadByteArrayFromArray(arrFunctionAreaSettings, 89, Reserved);
            // Must run after the array holds the final bytes, because it reads offsets 6 and 7
            // straight from the array rather than from the properties.
            CopyToLocalVariables();
        }

        /// <summary>
        /// Builds the factory-default byte image in layout order, then parses it back into the
        /// fields. nByteIndex must end at the same total as the offsets used in DataMembersToFAS
        /// (94 bytes), so adding or removing a default shifts every later field.
        /// </summary>
        public override void InitializeFunctionAreaSetting()
        {
            // Initialize temp function area.

            arrFunctionAreaSettings = new byte[functionAreaSize];
            // This clears the whole array. The explicit 0x00 writes below are only placeholders
            // that keep nByteIndex in step with the layout.
            for (int i = 0; i < functionAreaSize; i++)
            {
                arrFunctionAreaSettings[i] = 0x00;
            }

            // set FAS's value with constant values with reference from functional spec
            int nByteIndex = 0;
            // for CRC (2 byte)
            for (int i = 0; i < 2; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0x00;
            }

            // for PLC Code (1 byte)
            arrFunctionAreaSettings[nByteIndex++] = GetMicroSmartTypeID();

            // for User Program Size (3 bytes)
            for (int i = 0; i < 3; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0x00;
            }
            // for Stop Input (1 byte)
            arrFunctionAreaSettings[nByteIndex++] = 0xFF;
            // for Reset Input
            arrFunctionAreaSettings[nByteIndex++] = 0xFF;

            // for Internal Relay, Shift Register, Counter and Data Register First and Last Operands (12 bytes)
            for (int i = 0; i < 12; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0xFF;
            }

            // for Special Input Group and HSC Comparison Output Group settings (4 x 2)
            for (int i = 0; i < 4; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0x00;
                arrFunctionAreaSettings[nByteIndex++] = 0xFF;
            }

            // for Input Filter Group settings (4)
            for (int i = 0; i < 4; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0x03;
            }

            // for Timer Interrupt Interval (1)
            arrFunctionAreaSettings[nByteIndex++] = 0x00;

            // communication parameters port 1 and port 2 (2 x 4)
            for (int i = 0; i < 2; i++)
            {
                // Each port's block defaults to FF 32 13 00, written twice to cover offsets 33-36
                // and 37-40.
                arrFunctionAreaSettings[nByteIndex++] = 0xFF;
                arrFunctionAreaSettings[nByteIndex++] = 0x32;
                arrFunctionAreaSettings[nByteIndex++] = 0x13;
                arrFunctionAreaSettings[nByteIndex++] = 0x00;
            }

            // Communication Device Numbers (2)
            arrFunctionAreaSettings[nByteIndex++] = 0x00;
            arrFunctionAreaSettings[nByteIndex++] = 0x00;

            // for Datalink Communication Settings
            for (int i = 0; i < 31; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0x00;
            }

            // for Run/Stop Selection at Error Detection (1)
            arrFunctionAreaSettings[nByteIndex++] = 0x00;

            // for User Program Protection
            arrFunctionAreaSettings[nByteIndex++] = 0x00;
            for (int i = 0; i < 8; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0x00;
            }

            // for Clock Cartridge Accuracy (1)
            arrFunctionAreaSettings[nByteIndex++] = 0xff;

            // for Address Expansion Data Register Area Start (2)
            for (int i = 0; i < 2; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0x00;
            }
            // for AS-Interface Master Settings (1)
            arrFunctionAreaSettings[nByteIndex++] = 0x01;


            // for Memory Cartridge Download (1)
            arrFunctionAreaSettings[nByteIndex++] = 0x00;

            // reserved - 0x00 for 5 bytes
            for (int i = 0; i < 5; i++)
            {
                arrFunctionAreaSettings[nByteIndex++] = 0x00;
            }

            // Parsing the defaults back fills every property, so the fields and the byte image
            // agree. Key matrix settings and the simulator COM settings are reset afterwards.
            FASToDataMembers();
            KeyMatrix.DeleteAllSettings();

            // initialize communications settings of simulator
            InitializeCOMSettingsForSimulator();
        }
        /// <summary>
        /// This method will copy fas data members with variant data type to local variables for easy access.
        /// </summary>
        private void CopyToLocalVariables()
        {
            // Reads the one-byte Stop Input at offset 6 and the one-byte Reset Input at offset 7.
            m_StopInput = ReadByteFromArray(arrFunctionAreaSettings, 6, (byte)m_StopInput);
            m_ResetInput = ReadByteFromArray(arrFunctionAreaSettings, 7, (byte)m_ResetInput);
        }

        /// <summary>
        /// Get the Keep area setting for shift register from lower bound address
        /// </summary>
        /// <returns></returns>
        public override ushort GetKeepSFRFrom()
        {
            return ShiftRegisterFirstOperand;
        }

        /// <summary>
        /// Get the Keep area setting for shift register upper bound address
        /// </summary>
        /// <returns></returns>
        public override ushort GetKeepSFRTo()
        {
            return ShiftRegisterLastOperand;
        }

        /// <summary>
        /// Get the Counter Clear area lower bound address
        /// </summary>
        /// <returns></returns>
        public override ushort GetClearCNTFrom()
        {
            return CounterFirstOperand;
        }

        /// <summary>
        /// Get the Counter Clear are upper bound address
        /// </summary>
        /// <returns></returns>
        public override ushort GetClearCNTTo()
        {
            return CounterLastOperand;
        }

        /// <summary>
        /// Passes the communication settings of a specific port to setting. This excludes
        /// network no. order of the parameters in setting:
        /// 0 - baud rate
        /// 1 - data bits and parity
        /// 2 - stop bits
        /// 3 - response delay time
        /// 4 - device no.
        /// 
        /// </summary>
        /// <param name="portNo">port number (0-1)</param>
        /// <param name="setting">array of byte to store the settings</param>
        public override bool GetCommunicationSetting(int portNo, ref byte[] setting)
        {
            //Clear the reference setting
            setting = new byte[5];
            // portNo is zero-based here: 0 selects the block at 33 plus the device number at 41,
            // and 1 selects the block at 37 plus 42. Any other value returns false, but setting
            // has already been replaced by a new 5-byte array.
            switch (portNo)
            {
                case 0:
                    Array.Copy(arrFunctionAreaSettings, 33, setting, 0, 4);
                    setting[4] = arrFunctionAreaSettings[41];
                    break;
                case 1:
                    Array.Copy(arrFunctionAreaSettings, 37, setting, 0, 4);
                    setting[4] = arrFunctionAreaSettings[42];
                    break;
                default:
                    return false;
            }

            return true;
        }

        public override bool IsFC4A
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the number of COM ports in FC4A PLC
        /// </summary>
        /// <returns></returns>
        public override int GetPlcComPortCount()
        {
            // This model has one COM port; every other model handled here reports 2.
            if (GetPLCTypeAsEnum() == EnumPLCTypes.FC4A_T08RM_WDTMDS)
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Gets the designation of Shift Register settings.
        /// </summary>
        /// <returns>String value of GetSRKeepDesignation</returns>
        public override string GetSRKeepDesignationAsString()
        {
            ushort from = ShiftRegisterFirstOperand;
            ushort to = ShiftRegisterLastOperand;

            // If User defines to Keep shift register to 1011-1010.
            // Then, all clear and all keep in engineering tool settings will now be displayed as R1011-R1010
            if (from == 0xFF || to == 0xFF)
            {
                return LoadString("ALL_CLEAR_0");
            }

            // A range from 0 to the model's last operand is reported as all keep instead of a
            // numeric range.
            if (from == 0 && to == GetLastOperandNumberForKeepClear(GetPLCTypeAsEnum(), EnumOperandTypes.ShiftRegister))
            {
                return LoadString("ALL_KEEP_0");
            }

            return RangeFormat(LoadString("IDS_SHIFT_REGISTER_CHAR_R"), from, to);
        }

        /// <summary>
        /// Gets the designation of Counter Clear settings.
        /// </summary>
        /// <returns>String value of GetCNTClearDesignation</returns>
        public override string GetCNTClearDesignationAsString()
        {
            ushort from = CounterFirstOperand;
            ushort to = CounterLastOperand;

            // If User defines to Clear counter to 1539-1538.
            // Then, all clear and all keep in engineering tool settings will now be displayed as C1539-C1538

            if (from == 0xFF || to == 0xFF)
            {
                return LoadString("ALL_KEEP_0");
            }

            if (from == 0 && to == GetLastOperandNumberForKeepClear(GetPLCTypeAsEnum(), EnumOperandTypes.Counter))
            {
                return LoadString("ALL_CLEAR_0");
            }

            return RangeFormat(LoadString("IDS_COUNTER_CHAR_C"), from, to);
        }

        /// <summary>
        /// Special input setting comparison
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareSpecialInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow _specialInputNode = new CompareResultRow(LoadString("IDS_SPECIAL_INPUT_TITLE"), string.Empty, string.Empty);
            // Groups are compared as 1 to 4 in turn.
            for (int groupIndex = 1; groupIndex <= 4; ++groupIndex)
            {
                CompareSpecialInputGroup(uploadedFAS, _specialInputNode, groupIndex); //compare special input result for all four group
            }

            EnumPLCTypes CurrentPlc = this.GetPLCTypeAsEnum();
            EnumPLCTypes UploadPlc = uploadedFAS.GetPLCTypeAsEnum();

            //Compare Timer interrupt settings
            if (CurrentPlc == EnumPLCTypes.FC4A_T30RM || CurrentPlc == EnumPLCTypes.FC4A_T40RM
                    || UploadPlc == EnumPLCTypes.FC4A_T30RM || UploadPlc == EnumPLCTypes.FC4A_T40RM)
            {
                _specialInputNode.AddChildNode(new CompareResultRow(LoadString("TIMER INTERRUPT_0"), GetUseTimerInterruptAsString(), uploadedFAS.GetUseTimerInterruptAsString()));
            }

            compareResult.CompareFASResult.AddChildNode(_specialInputNode);
        }

        /// <summary>
        /// Communication Port(s) comparison
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareCommunicationPortSettings(global::CommonInterfaces.IProgramEditor currentProgram, global::CommonInterfaces.IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow _comPortNode = new CompareResultRow(LoadString("IDS_COMMUNICATION_TITLE"), string.Empty, string.Empty);

            ComparePort(currentProgram, plcProgram, uploadedFAS, _comPortNode, 1);

            // Port 2 is skipped only when both the project and the uploaded controller are the
            // single-port model.
            if ((GetPLCTypeAsEnum() != EnumPLCTypes.FC4A_T08RM_WDTMDS)
                || (uploadedFAS.GetPLCTypeAsEnum() != EnumPLCTypes.FC4A_T08RM_WDTMDS))
            {
                ComparePort(currentProgram, plcProgram, uploadedFAS, _comPortNode, 2);
            }

            //For FC5A PLCs with kit card
            if (uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_D1S_WDTDS)
            {
                int _prevPlctype = GetPlcComPortCount(); //Previous PLC type
                int _upPlctype = uploadedFAS.GetPlcComPortCount(); //Uploaded PLC type

                int _condtionValue = Math.Max(_prevPlctype, _upPlctype); //get the maximum value of plc type

                // Ports 3 and up are compared only when the upload is FC5A_D1S_WDTDS, up to the
                // larger port count of the two sides. With counts of 2 and 4, for example, ports 3
                // and 4 are compared.
                for (int _fasSetNo = 3; _fasSetNo <= _condtionValue; _fasSetNo++)
                {
                    ComparePort(currentProgram, plcProgram, uploadedFAS, _comPortNode, _fasSetNo);
                }
            }
            compareResult.CompareFASResult.AddChildNode(_comPortNode);
        }

        /// <summary>
        /// Other settings comaparison
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareOtherSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow _otherSettingsNode = new CompareResultRow(LoadString("IDS_OTHERS_TITLE"), string.Empty, string.Empty);
            CompareInputFilters(uploadedFAS, _otherSettingsNode); //A valid comparison only with FC5A PLCs

            //Comparison of clock catridge settings
            _otherSettingsNode.AddChildNode(new CompareResultRow(LoadString("IDS_CLOCK_CARTRIDGE_ADJUSTMENT"), GetEnableClockCartridgeAdjustmentAsString(), uploadedFAS.GetEnableClockCartridgeAdjustmentAsString()));

            //Memory Cartridge Download or User Function Block Downdload
            EnumPLCTypes prevPLCType = GetPLCTypeAsEnum();
            EnumPLCTypes uploadPLCType = uploadedFAS.GetPLCTypeAsEnum();
            // The memory cartridge row is added here only when at least one side is not FC4A. When
            // the upload is an FC5A brick, CompareUserProgramProtect adds the row instead.
            if ((false == GlobalFunctions.IsFC4A(prevPLCType) || false == GlobalFunctions.IsFC4A(uploadPLCType))
                && false == uploadedFAS.IsFC5ABrick)
            {
                _otherSettingsNode.AddChildNode(new CompareResultRow(LoadString("IDS_MEM_CARTRIDGE_DWNLD"), GetEnableMemoryCartridgeAsString(), uploadedFAS.GetEnableMemoryCartridgeAsString()));
            }

            CompareUserProgramProtect(uploadedFAS, _otherSettingsNode); //Program Protect mode comparison

            //Comparison of only targeted PLCs
            if (prevPLCType == EnumPLCTypes.FC4A_T30RM
                || uploadPLCType == EnumPLCTypes.FC4A_T30RM
                || prevPLCType == EnumPLCTypes.FC4A_T40RM
                || uploadPLCType == EnumPLCTypes.FC4A_T40RM
                || uploadPLCType == EnumPLCTypes.FC5A_D1S_WDTDS)
            {
                //ASI interface
                _otherSettingsNode.AddChildNode(new CompareResultRow(LoadString("ASINTERFACE_1"), GetASIInterfaceMasterAsString(), uploadedFAS.GetASIInterfaceMasterAsString()));
            }

            //Comparison of FAS unique to FC5A PLCs
            if (uploadedFAS.IsFC5ABrick)
            {
                _otherSettingsNode.AddChildNode(new CompareResultRow(LoadString("IDS_CLOCK_CARTRIDGE"), GetEnableClockCartridgeAsString(), uploadedFAS.GetEnableClockCartridgeAsString()));
            }

            //Comparison of FAS unique to FC5A PLCs
            if (GlobalFunctions.IsFC5A(uploadPLCType))
            {
                _otherSettingsNode.AddChildNode(new CompareResultRow(LoadString("IDS_32BIT_DATA_STORAGE"), GetFaEndianAsString(), uploadedFAS.GetFaEndianAsString()));
                _otherSettingsNode.AddChildNode(new CompareResultRow(LoadString("IDS_RUN_LED_FLASHING_MODE"), GetLEDsettingsAsString(), uploadedFAS.GetLEDsettingsAsString()));
            }

            compareResult.CompareFASResult.AddChildNode(_otherSettingsNode);
        }



        /// <summary>
        /// Program protection setting comparison with Upload and Prev. FAS
        /// Note: This method also compares Memory Cartridge Download and Utility Function to be compatible with true ver. FC4A
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="otherSettings"></param>
        protected override void CompareUserProgramProtect(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            //For the case of FC5A, Memory Cartridge Auto Download is defined by a bit.
            if (uploadedFAS.IsFC5ABrick)
            {
                otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_MEM_CARTRIDGE_DWNLD"), GetEnableMemoryCartridgeAsString(), uploadedFAS.GetEnableMemoryCartridgeAsString()));
            }
            base.CompareUserProgramProtect(uploadedFAS, otherSettings);
        }

        public override ProtectProgramMode GetReadProtectProgram()
        {
            ProtectProgramMode eMode = ProtectProgramMode.MODE_0;

#region DSTSP-93
            // [DSTSP-93] Do a bitwise AND to get only the first two bits and throw away the rest.
            byte mode = (byte)(UserProgramProtectionMode & (byte)0x03);
#endregion

            // Bit 0x40 of MemoryCatridgeDownload takes priority over the protection mode bits,
            // giving MODE_4 even when bit 1 is set.
            if ((MemoryCatridgeDownload & (byte)0x40) == (byte)0x40)
            {
                eMode = ProtectProgramMode.MODE_4;
            }
#region DSTSP-93
            else if ((mode & 0x02/*0b10*/) == 0x02)
            {
                eMode = ProtectProgramMode.MODE_6;
            }
#endregion

            return eMode;
        }

        public override ProtectProgramMode GetWriteProtectProgram()
        {
            ProtectProgramMode eMode = ProtectProgramMode.MODE_0;

#region DSTSP-93
            // [DSTSP-93] Do a bitwise AND to get only the first two bits and throw away the rest.
            byte mode = (byte)(UserProgramProtectionMode & (byte)0x03);

            // Write protect looks only at bit 0; MemoryCatridgeDownload plays no part here.
            if ((mode & 0x01/*0b01*/) == 0x01)
#endregion
            {
                eMode = ProtectProgramMode.MODE_6;
            }
            return eMode;
        }

        /// <summary>
        /// Get ASInterfaceMaster setting as string
        /// </summary>
        /// <returns></returns>
        public override string GetASIInterfaceMasterAsString()
        {
            EnumPLCTypes _currPlc = GetPLCTypeAsEnum();

            if (_currPlc == EnumPLCTypes.FC4A_T30RM
                || _currPlc == EnumPLCTypes.FC4A_T40RM)
            {
                // Reports Used or Unused for the T30RM and T40RM models only, based on
                // ASInterfaceMasterSettings. Every other model gives an empty string.
                return (ASInterfaceMasterSettings != 0) ? LoadString("IDS_USED") : LoadString("IDS_UNUSED");
            }

            return string.Empty;
        }


        /// <summary>
        /// These two return empty strings. The FC5A-only rows in CompareOtherSettings therefore
        /// show nothing on the project side.
        /// </summary>
        public override string GetFaEndianAsString()
        {
            return string.Empty;
        }
        public override string GetLEDsettingsAsString()
        {
            return string.Empty;
        }
        /// <summary>
        /// Gets Auto Download memory cartridge 
        /// </summary>
        /// <returns></returns>
        public override string GetEnableMemoryCartridgeAsString()
        {

            // Auto download is bit 0x80 of the same byte whose bit 0x40 drives read protection in
            // GetReadProtectProgram.
            if ((MemoryCatridgeDownload & (byte)0x80) != (byte)0)
                return LoadString("IDS_ENABLED");

            return LoadString("IDS_DISABLED");
        }

        /// <summary>
        /// Overload of GetMaxBaudRate for FC4A PLC
        /// Due to an issue on T14RM having a 38400 bps on COM2 port, I need to tweak this method
        /// such that it will eliminate the highest baud rate supported on a PLC COM port
        /// </summary>
        /// <param name="portNo"></param>
        /// <param name="Offset"></param>
        /// <param name="arrFunctionAreaSettings"></param>
        /// <returns></returns>
        protected override byte GetMaxBaudRate(int portNo, int Offset, byte[] arrFunctionAreaSettings)
        {
            // Returns the highest baud-rate code allowed on the port. Port 1 is always capped at
            // 0x04. Port 2 is capped at 0x05 only when the byte at Offset is 0x20 or 0x30,
            // otherwise 0x04. Any other port number keeps 0x07.
            byte upperBound = 0x07;
            switch (portNo)
            {
                // port0 is never exceed the baudrate of 57600
                case 1:
                    upperBound = 0x04;
                    break;
                // port 1 is a concern
                case 2:
                    // Offset points at the fourth byte of the port's parameter block, which is
                    // byte 40 for port 2.
                    if (arrFunctionAreaSettings[Offset] == 0x20 || arrFunctionAreaSettings[Offset] == 0x30)
                    {
                        upperBound = 0x05;
                    }
                    else
                    {
                        upperBound = 0x04;
                    }
                    break;
                default:
                    break;
            }
            return upperBound;
        }



    }
}
