using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// This class stores all the operands with their respective allocations and their data
    /// </summary>
    public class DeviceMemory
    {
        Device m_RealInput = new Device();
        Device m_RealOutput = new Device();
        Device m_Input = new Device(EnumOperandTypes.InputRelay, InputRelays);
        Device m_Output = new Device(EnumOperandTypes.OutputRelay, OutputRelays);

        Device m_InternalRelay = new Device(EnumOperandTypes.InternalRelay, 3000);
        SpecialRelay m_SpecialInternalRelay;
        Device m_ShiftRegister = new Device(EnumOperandTypes.ShiftRegister, 300);

        Device m_Timer = new Device(EnumOperandTypes.Timer, 300);
        Device m_TimerCurrent = new Device(EnumOperandTypes.TimerCurrent, 300);
        Device m_TimerPreset = new Device(EnumOperandTypes.TimerPreset, 300);

        Device m_Counter = new Device(EnumOperandTypes.Counter, 300);
        Device m_CounterCurrent = new Device(EnumOperandTypes.CounterCurrent, 300);
        Device m_CounterPreset = new Device(EnumOperandTypes.CounterPreset, 300);

        Device m_LinkRegister = new Device(EnumOperandTypes.LinkRegisterBit, 1500);
        Device m_DataRegister = new Device(EnumOperandTypes.DataRegister, 50000);


        Device functionBlock;
        Device anlaogInput;
        Device temporaryDevice;
        Device temporaryInternalRelay;
        Device temporaryOutputRelay;

        Device inputStatus;
        Device inputSetting;

        Device outputStatus;
        Device outputSetting;


        TimerCounterDevice m_TimerCounterDevice = new TimerCounterDevice();

        private SimPLC simPLC;

        private const int InputRelays = 640;
        private const int OutputRelays = 640;

        private const int TimerCounterChangeFlag = 8124;

        /// <summary>
        /// Real input and output are replaced here, so the field initializers for them only matter
        /// until this point. The special relay needs the SimPLC to read clock states, so it can
        /// only be built here.
        /// </summary>
        public DeviceMemory(SimPLC simPLC)
        {
            m_RealInput = new Device(EnumOperandTypes.InputRelayReal, InputRelays);
            m_RealOutput = new Device(EnumOperandTypes.OutputRelayReal, OutputRelays);

            m_SpecialInternalRelay = new SpecialRelay(EnumOperandTypes.SpecialInternalRelay, 3000, simPLC);

            this.simPLC = simPLC;
            this.functionBlock = new Device(EnumOperandTypes.FUNCTION_BLOCK_DEVICE, 1024);
            this.anlaogInput = new Device(EnumOperandTypes.AnalogInput, 32);
            this.temporaryDevice = new Device(EnumOperandTypes.TemporaryDevice, 64);
            this.temporaryInternalRelay = new Device(EnumOperandTypes.TemporaryInternalRelay, 3000);
            this.temporaryOutputRelay = new Device(EnumOperandTypes.TemporaryOutputRelay, OutputRelays);
            this.inputStatus = new Device(EnumOperandTypes.ForceInputStatus, InputRelays);
            this.inputSetting = new Device(EnumOperandTypes.ForceInputSetting, InputRelays);
            this.outputStatus = new Device(EnumOperandTypes.ForceOutputStatus, OutputRelays);
            this.outputSetting = new Device(EnumOperandTypes.ForceOutputSetting, OutputRelays);
        }

        /// <summary>
        /// Returns the operand type object corresponding to the provided operand type
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number, adjusted to the returned device</param>
        /// <returns>Operand type object corresponding to the provided operand type</returns>
        public Device GetDevice(EnumOperandTypes a_eOperandType,ref int a_iAllocationNumber)
        {
            switch (a_eOperandType)
            {
                case EnumOperandTypes.InputRelayReal:
                case EnumOperandTypes.ONE_BIT_INPUT_RELAY:
                    return m_RealInput;
                case EnumOperandTypes.OutputRelayReal:
                    return m_RealOutput;
                case EnumOperandTypes.InputRelay:
                    return m_Input;
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.ONE_BIT_OUTPUT_RELAY:
                    return m_Output;
                case EnumOperandTypes.ForceInputStatus:
                    return inputStatus;
                case EnumOperandTypes.ForceInputSetting:
                    return inputSetting;
                case EnumOperandTypes.ForceOutputStatus:
                    return outputStatus;
                case EnumOperandTypes.ForceOutputSetting:
                    return outputSetting;
                case EnumOperandTypes.InternalRelay:
                    // Internal relay numbers from 8000 up are served by the special relay device,
                    // rebased to zero. For example, 8005 becomes index 5 of
                    // m_SpecialInternalRelay. m_InternalRelay only ever sees numbers below 8000.
                    if (a_iAllocationNumber < 8000)
                        return m_InternalRelay;
                    else
                    {
                        a_iAllocationNumber = a_iAllocationNumber - 8000;
                        return m_SpecialInternalRelay;
                    }
                case EnumOperandTypes.SpecialInternalRelay:
                    return m_SpecialInternalRelay;
                case EnumOperandTypes.TimerCurrent:
                    return m_TimerCurrent;
                case EnumOperandTypes.TimerPreset:
                    return m_TimerPreset;
                case EnumOperandTypes.CounterCurrent:
                    return m_CounterCurrent;
                case EnumOperandTypes.CounterPreset:
                    return m_CounterPreset;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.SpecialDataRegister:
                    return m_DataRegister;
                case EnumOperandTypes.LinkRegisterBit:
                case EnumOperandTypes.LinkRegister:
                    return m_LinkRegister;
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.TIMER_CONTACT:
                    return m_Timer;
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.COUNTER_CONTACT:
                    return m_Counter;
                // SPECIAL_DATA_REGISTER_R shares storage with the data registers at an offset of
                // 8008. For example, R0 is data register word 8008 and R3 is word 8011.
                case EnumOperandTypes.SPECIAL_DATA_REGISTER_R:
                    a_iAllocationNumber = a_iAllocationNumber + 8008;
                    return m_DataRegister;
                case EnumOperandTypes.ShiftRegister:
                    return m_ShiftRegister;
                case EnumOperandTypes.FUNCTION_BLOCK_DEVICE:
                    return functionBlock;
                case EnumOperandTypes.AnalogInput:
                    return anlaogInput;
                case EnumOperandTypes.TemporaryDevice:
                    return temporaryDevice;
                case EnumOperandTypes.TemporaryInternalRelay:
                    return temporaryInternalRelay;
                case EnumOperandTypes.TemporaryOutputRelay:
                    return temporaryOutputRelay;
                default:
                    return null;
            }

        }
        /// <summary>
        /// Returns true as soon as any input or output setting bit is set. The loops stop at the
        /// first hit, so the worst case is a full scan of both setting tables.
        /// </summary>
        public bool IsIOForced()
        {
            bool bRet = false;
            for (int iAllocation = 0; iAllocation < OutputRelays; iAllocation++)
            {
                if (bRet)
                    break;
                if (this.ReadBit(EnumOperandTypes.ForceInputSetting, iAllocation,-1))
                    bRet = true;
            }
            for (int iAllocation = 0; iAllocation < OutputRelays; iAllocation++)
            {
                if (bRet)
                    break;
                if (this.ReadBit(EnumOperandTypes.ForceOutputSetting, iAllocation,-1))
                    bRet = true;
            }
            return bRet;

        }
        /// <summary>
        /// Writes the data to words in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_uiData">Data to write</param>
        public void WriteWord(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, uint a_uiData)
        {
            Device oDevice;

            // Preset writes are refused with a runtime error when the preset type is Decimal. The
            // word path skips this check when IsFc5aBook() is true. Otherwise the change flag is
            // raised before the write, so the rewrite is flagged even though the value only lands
            // afterwards.
            if ((EnumOperandTypes.TimerPreset == a_eOperandType) || (EnumOperandTypes.CounterPreset == a_eOperandType))
            {
                if (Convert.ToInt16(EnumTimerCounterType.Decimal) == m_TimerCounterDevice.GetPresetType(a_eOperandType, a_iAllocationNumber) && !simPLC.IsFc5aBook())
                {
                    this.simPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.TimerIntervalDataDeviceError);                         
                    return ;
                }
                else
                    this.WriteBit(EnumOperandTypes.InternalRelay, TimerCounterChangeFlag, true);//Timer/Counter Preset Reflection Information Rewrite Flag
            }
            // Resolve the device only after the preset check, because the check must use the
            // allocation number as the caller passed it.
            oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);
            oDevice.WriteWord(a_iAllocationNumber, a_uiData);
        }

        /// <summary>
        /// Writes the data to bits in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_bData">Data to write</param>
        public void WriteBit(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData)
        {
            // Devices store bits as bytes holding 0 or 1.
            Device oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);
            byte bData = (byte)(a_bData == true ? 1 : 0);
            oDevice.WriteBit(a_iAllocationNumber, bData);
        }

        /// <summary>
        /// Writes the data to the byte in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_byData">Data to write</param>
        public void WriteByte(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, byte a_byData)
        {
            Device oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);
            oDevice.WriteByte(a_iAllocationNumber, a_byData);
        }

        /// <summary>
        /// This function is for writing bits from word
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_bData">Data to write</param>
        /// <param name="a_iOffset">Bit offset from the allocation number</param>
        public void WriteBit(EnumOperandTypes a_eOperandType,int a_iAllocationNumber, bool a_bData, int a_iOffset)
        {
            Device oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);

            if ((EnumOperandTypes.DataRegister==a_eOperandType)
            ||(EnumOperandTypes.SpecialDataRegister==a_eOperandType)
            ||(EnumOperandTypes.LinkRegisterBit == a_eOperandType)
            ||(EnumOperandTypes.LinkRegister == a_eOperandType))
            {
                // The bit offset may run past one word. For example, offset 21 gives word +1, bit
                // 5.
                int iAllocation = a_iOffset / 16;
                int iOffset = a_iOffset % 16;
                ushort usData = oDevice.ReadWord(a_iAllocationNumber+iAllocation);
                // The raw word goes through GetWordValue with the operand prefix before the bit is
                // changed, the same conversion the matching ReadBit applies.
                usData = GlobalFunctions.GetWordValue(usData,GlobalFunctions.GetOperandTypePrefix(a_eOperandType));
                if (a_bData)
                {
                    usData = (ushort)(usData | (1 << iOffset));
                }
                else
                {
                    usData = (ushort)(usData & ~(1 << iOffset));
                }
                // The word is written back through this class's WriteWord, not the device's, so
                // its preset handling applies to the write.
                this.WriteWord(a_eOperandType, a_iAllocationNumber+iAllocation, usData);
            }
        }

        /// <summary>
        /// Writes the data to double word in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_uiData">Data to write</param>
        public void WriteDouble(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, uint a_uiData)
        {
            Device oDevice;
            // Double-word preset writes are refused for the Decimal preset type with no IsFc5aBook
            // exception, unlike WriteWord.
            if (a_eOperandType == EnumOperandTypes.TimerPreset || a_eOperandType == EnumOperandTypes.CounterPreset)   
            {
                if (Convert.ToInt16(EnumTimerCounterType.Decimal) ==  m_TimerCounterDevice.GetPresetType(a_eOperandType, a_iAllocationNumber))
                {
                    this.simPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.TimerIntervalDataDeviceError);
                    return;
                }
                else
                    this.WriteBit(EnumOperandTypes.InternalRelay, TimerCounterChangeFlag, true);//Timer/Counter Preset Reflection Information Rewrite Flag
            }

            if (a_eOperandType == EnumOperandTypes.TimerPreset || a_eOperandType == EnumOperandTypes.CounterPreset)
            {
                this.WriteBit(EnumOperandTypes.InternalRelay,TimerCounterChangeFlag,true);//Timer/Counter Preset Reflection Information Rewrite Flag
            }

            oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);
            oDevice.WriteDouble(a_iAllocationNumber, a_uiData);
        }

        /// <summary>
        /// Writes the data to byte in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_iDataSize">Data Size</param>
        /// <param name="a_lstData">Data to write</param>
        public void WriteNByte(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iDataSize, List<byte> a_lstData)
        {
            if ((EnumOperandTypes.TimerPreset == a_eOperandType) || (EnumOperandTypes.CounterPreset == a_eOperandType))
                this.WriteBit(EnumOperandTypes.InternalRelay,TimerCounterChangeFlag,true);//Timer/Counter Preset Reflection Information Rewrite Flag

            Device oDevice = GetDevice(a_eOperandType, ref a_iAllocationNumber);
            if (!GlobalFunctions.IsBitTypeOperand(a_eOperandType))
            {
                oDevice.WriteNByte(a_iAllocationNumber*2, a_iDataSize, a_lstData);
            }
            else
            {
                oDevice.WriteNByte(oDevice.GetBitAddressFromOperandAddress(a_iAllocationNumber), a_iDataSize, a_lstData);
            }
        }

        /// <summary>
        /// Writes the timer count time table data in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_uData">Data</param>
        /// <param name="a_EnumTimerCounterType">Timer counter type</param>
        /// <param name="coilType">Coil type</param>
        public void WriteTimCntTableData(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, ushort a_uData, EnumTimerCounterType a_EnumTimerCounterType,int coilType)
        {
            m_TimerCounterDevice.WriteTimCntTableData(a_eOperandType, a_iAllocationNumber, a_uData, a_EnumTimerCounterType, coilType);
        }

        /// <summary>
        /// Clears the timer count time table data in device memory
        /// </summary>
        public void ClearTimCntTableData()
        {
            m_TimerCounterDevice.ClearTimCntTableData();
        }

        /// <summary>
        /// Reads the timer count time table data from device memory
        /// </summary>
        /// <param name="operandType">Operand type</param>
        /// <param name="allocationNumber">Allocation number</param>
        /// <param name="presetVal">Preset value</param>
        /// <param name="presetType">Preset type</param>
        /// <param name="coilType">Coil type</param>
        public void ReadTimCntTableData(EnumOperandTypes operandType, int allocationNumber, ref ushort presetVal, ref EnumTimerCounterType presetType,ref int coilType)
        {
            m_TimerCounterDevice.ReadTimCntTableData(operandType, allocationNumber, ref presetVal, ref presetType, ref coilType);
        }

        /// <summary>
        /// Writes the 32 bit timer counter time table data to device memory.
        /// </summary>
        /// <param name="operandType">Operand type</param>
        /// <param name="allocationNumber">Allocation number</param>
        /// <param name="data">Data</param>
        /// <param name="timerCounterType">Timer counter type</param>
        /// <param name="coilType">Coil type</param>
        public void WriteTimCntTable32BitData(EnumOperandTypes operandType, int allocationNumber, uint data, EnumTimerCounterType timerCounterType, int coilType)
        {
            m_TimerCounterDevice.WriteTimCntTable32BitData(operandType, allocationNumber, data, timerCounterType, coilType);
        }

        /// <summary>
        /// Reads the data to bits in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <returns>True (if bit is set) or False (if bit is not set)</returns>
        public bool ReadBit(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            Device oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);
            return oDevice.ReadBit(a_iAllocationNumber);
        }

        /// <summary>
        /// Reads the data to bits from words in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_iOffset">Bit offset from the allocation number</param>
        /// <returns>True (if bit is set) or False (if bit is not set)</returns>
        public bool ReadBit(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iOffset)
        {
            bool bRet = false;
            Device oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);

            if ((EnumOperandTypes.DataRegister==a_eOperandType)
                ||(EnumOperandTypes.SpecialDataRegister==a_eOperandType)
                ||(EnumOperandTypes.LinkRegisterBit==a_eOperandType)
                ||(EnumOperandTypes.LinkRegister==a_eOperandType)
                )
            {
                int iAllocation = a_iOffset / 16;
                int iOffset = a_iOffset % 16;
                
                // Reads through this class's ReadWord, so the allocation number is resolved again
                // by GetDevice. For these operand types GetDevice leaves it unchanged.
                bRet = (GlobalFunctions.GetWordValue(this.ReadWord(a_eOperandType, a_iAllocationNumber + iAllocation), GlobalFunctions.GetOperandTypePrefix(a_eOperandType)) >> iOffset & 1) >= 1;
            }
            else
            {
                bRet = oDevice.ReadBit(a_iAllocationNumber);
            }
            return bRet;
        }

        /// <summary>
        /// Reads the data to word in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <returns>data read from device memory</returns>
        public ushort ReadWord(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            Device oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);
            return oDevice.ReadWord(a_iAllocationNumber);
        }

        /// <summary>
        /// Reads the data to Double word in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <returns>data read from device memory</returns>
        public uint ReadDouble(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            Device oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);
            return oDevice.ReadDouble(a_iAllocationNumber);
        }

        /// <summary>
        /// Reads the data to byte in device memory
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number</param>
        /// <param name="a_iDataSize">Data Size</param>
        /// <param name="a_lstData">Data read from device memory</param>        
        public bool ReadNByte(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iDataSize, List<byte> a_lstData)
        {
            Device oDevice = GetDevice(a_eOperandType,ref a_iAllocationNumber);

            if ((a_eOperandType== EnumOperandTypes.SPECIAL_DATA_REGISTER_R) || !GlobalFunctions.IsBitTypeOperand(a_eOperandType))
            {
                return oDevice.ReadNByte(a_iAllocationNumber * 2, a_iDataSize, a_lstData);
            }
            else
            {
                return oDevice.ReadNByte(oDevice.GetBitAddressFromOperandAddress(a_iAllocationNumber), a_iDataSize, a_lstData);
            }
        }

        public bool ReadNWord(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iDataSize, List<ushort> a_lstData)
        {
            List<byte> lstData = new List<byte>();
            // Two bytes are read for each requested word, so a_iDataSize counts words here.
            bool bRet = ReadNByte(a_eOperandType,a_iAllocationNumber, a_iDataSize * 2, lstData);
            if (bRet)
            {
                for (int iIndex = 0; iIndex < a_iDataSize; iIndex++)
                {
                    a_lstData.Add(GlobalFunctions.MakeWord(lstData[iIndex*2+1],lstData[iIndex*2]));
                }
            }
            return bRet;
        }

        /// <summary>
        /// Clears the timer counter data changes
        /// </summary>
        public void ClearTimCntChanges()
        {
            for (int iIndex = 0; iIndex < 300; iIndex++)
            {
                ushort usData = m_TimerCounterDevice.ReadWord(EnumOperandTypes.TimerPreset, iIndex);
                // The stored word passes through GetWordValue with the "T" prefix before it goes
                // back to the live device; the counter loop uses "C".
                usData = GlobalFunctions.GetWordValue(usData,"T");
                Device DeviceInstance = GetDevice(EnumOperandTypes.TimerPreset,ref iIndex); 
                DeviceInstance.WriteWord(iIndex,usData);
            }

            for (int iIndex = 0; iIndex < 300; iIndex++)
            {
                ushort usData = m_TimerCounterDevice.ReadWord(EnumOperandTypes.CounterPreset, iIndex);
                usData = GlobalFunctions.GetWordValue(usData, "C");
                Device DeviceInstance = GetDevice(EnumOperandTypes.CounterPreset, ref iIndex);
                DeviceInstance.WriteWord(iIndex, usData);
            }

            this.WriteBit(EnumOperandTypes.InternalRelay, TimerCounterChangeFlag, false);//Timer/Counter Preset Reflection Information Rewrite Flag

        }


        public void ClearTemporaryDevice()
        {
            temporaryDevice.ClearData();
        }

        /// <summary>
        /// Confirms the timer counter data changes
        /// </summary>
        public void ConfirmTimCntChanges()
        {
            for (int iIndex = 0; iIndex < 300; iIndex++)
            {
                Device DeviceInstance = GetDevice(EnumOperandTypes.TimerPreset,ref iIndex);
                ushort usData = DeviceInstance.ReadWord(iIndex);
                usData = GlobalFunctions.GetWordValue(usData,"T");
                DeviceInstance.WriteWord(iIndex, usData);

                m_TimerCounterDevice.WriteWord(EnumOperandTypes.TimerPreset, iIndex, usData);
            }

            for (int iIndex = 0; iIndex < 300; iIndex++)
            {
                Device DeviceInstance = GetDevice(EnumOperandTypes.CounterPreset, ref iIndex);
                ushort usData = DeviceInstance.ReadWord(iIndex);
                usData = GlobalFunctions.GetWordValue(usData, "C");
                DeviceInstance.WriteWord(iIndex, usData);

                m_TimerCounterDevice.WriteWord(EnumOperandTypes.CounterPreset, iIndex, usData);
            }
            this.WriteBit(EnumOperandTypes.InternalRelay, TimerCounterChangeFlag, false);//Timer/Counter Preset Reflection Information Rewrite Flag
        }

        /// <summary>
        /// Clears the data in a particular operand
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        public void ClearOperandData(EnumOperandTypes a_eOperandType)
        {
            // The allocation number only steers GetDevice. Zero keeps INTERNAL_RELAY on the
            // ordinary relay device, so the special relays are never cleared through this path.
            int iAllocationNumber = 0;
            Device DeviceInstance = GetDevice(a_eOperandType,ref iAllocationNumber);
            DeviceInstance.ClearData();
        }

        /// <summary>
        /// Clears the data of a particular operand from one allocation to another operand
        /// </summary>
        /// <param name="a_eOperandType">Operand type</param>
        /// <param name="a_iAllocationNumberFrom">Allocation number from where to start clearing</param>
        /// <param name="a_iAllocationNumberTo">Allocation number where clearing must stop</param>
        public void ClearOperandData(EnumOperandTypes a_eOperandType, int a_iAllocationNumberFrom, int a_iAllocationNumberTo)
        {
            Device DeviceInstance = GetDevice(a_eOperandType,ref a_iAllocationNumberFrom);
            Device oDeviceEnd = GetDevice(a_eOperandType,ref a_iAllocationNumberTo);
            DeviceInstance.ClearData(a_iAllocationNumberFrom, a_iAllocationNumberTo);
            return;
        }

        /// <summary>
        /// This function simulates input refresh i.e. it reads the value of input relays of the real PLC as is
        /// </summary>
        public void InputRefresh()
        {
            int iAllocationNumber = 0;
            Device oRealInputDevice = GetDevice(EnumOperandTypes.InputRelayReal,ref iAllocationNumber);
            Device oInputDevice = GetDevice(EnumOperandTypes.InputRelay,ref iAllocationNumber);
            Device settingInput = GetDevice(EnumOperandTypes.ForceInputSetting, ref iAllocationNumber);
            Device inputStatus = GetDevice(EnumOperandTypes.ForceInputStatus, ref iAllocationNumber);

            // One shared index serves all four devices, which is why their sizes must all be
            // InputRelays.
            for (int iIndex = 0; iIndex < InputRelays; iIndex++)
            {
                bool value = oRealInputDevice .ReadBit(iIndex);
                oInputDevice.WriteBit(iIndex,Convert.ToByte(value));

                if (!simPLC.ForceSuspended && settingInput.ReadBit(iIndex))
                {
                    value = inputStatus.ReadBit(iIndex);
                    byte bData = Convert.ToByte(value);

                    oInputDevice.WriteBit(iIndex, bData);
                    oRealInputDevice.WriteBit(iIndex, bData);
                }
            }
        }

        /// <summary>
        /// This function simulates output refresh i.e. it writes the simulated value to the output of the real PLC
        /// </summary>
        public void OutputRefresh()
        {
            int iAllocationNumber = 0;
            Device oRealOutputDevice = GetDevice(EnumOperandTypes.OutputRelayReal,ref iAllocationNumber);
            Device oOutputDevice = GetDevice(EnumOperandTypes.OutputRelay, ref iAllocationNumber);
            Device settingOutput = GetDevice(EnumOperandTypes.ForceOutputSetting, ref iAllocationNumber);
            Device outputStatus = GetDevice(EnumOperandTypes.ForceOutputStatus, ref iAllocationNumber);

            for (int iIndex = 0; iIndex < OutputRelays; iIndex++)
            {
                bool value = oOutputDevice.ReadBit(iIndex);
                oRealOutputDevice.WriteBit(iIndex, Convert.ToByte(value));

                if (!simPLC.ForceSuspended && settingOutput.ReadBit(iIndex))
                {
                    value = outputStatus.ReadBit(iIndex);
                    oRealOutputDevice.WriteBit(iIndex, Convert.ToByte(value));
                }
                
            }
        }

        /// <summary>
        /// This function clears all the operand data in the PLC
        /// </summary>
        public void ClearAllOperandData()
        {
            int iAllocationNumber = 0;
            
            GetDevice(EnumOperandTypes.InputRelay, ref iAllocationNumber).ClearData();
            GetDevice(EnumOperandTypes.OutputRelay, ref iAllocationNumber).ClearData();

            GetDevice(EnumOperandTypes.InternalRelay, ref iAllocationNumber).ClearData();           
            GetDevice(EnumOperandTypes.ShiftRegister, ref iAllocationNumber).ClearData();

            GetDevice(EnumOperandTypes.Timer, ref iAllocationNumber).ClearData();
            GetDevice(EnumOperandTypes.TimerCurrent, ref iAllocationNumber).ClearData();

            GetDevice(EnumOperandTypes.Counter, ref iAllocationNumber).ClearData();
            GetDevice(EnumOperandTypes.CounterCurrent, ref iAllocationNumber).ClearData();                       

            // Data registers 8000 to 9999 are left as they are. Those words include the range that
            // SPECIAL_DATA_REGISTER_R maps onto from 8008.
            this.ClearOperandData(EnumOperandTypes.DataRegister,0,7999);
            this.ClearOperandData(EnumOperandTypes.DataRegister, 10000, 49999);
            
            GetDevice(EnumOperandTypes.LinkRegisterBit, ref iAllocationNumber).ClearData();                     
        }
    }

    /// <summary>
    /// Special internal relay device whose byte 12 is partly computed from the simulator clocks at
    /// each read instead of being stored.
    /// </summary>
    class SpecialRelay : Device
    {
        SimPLC simulatorPLC;

        public SpecialRelay(EnumOperandTypes operandType, int numberOfPoints, SimPLC simulatorPLC)
            :base(operandType, numberOfPoints)
        {
            this.simulatorPLC = simulatorPLC;
        }
        /// <summary>
        /// Reads one byte data from Device object
        /// </summary>
        /// <param name="byteAddress">Byte address whose data is required</param>
        /// <returns>Byte data corresponding to the address provided</returns>
        public override byte GetData(int byteAddress)
        {
            // Only byte 12 is patched. Every other byte comes straight from storage, and the
            // stored copy of byte 12 is never changed by this override.
            byte data = base.GetData(byteAddress);
            if (byteAddress == 12)
            {
                // SR505: Every 0.02 sec the prestate is isolated
                if ((base.GetData(0)&2)!=0)
                {
                    data = ChangeBitData(data, 1, false);//1=data index for mask for CLOCK_0_02_SEC
                }
                else
                {
                    data = ChangeBitData(data, 1, simulatorPLC.GetClockState(EnumClock.Clock10Msec));
                }

                // SR506: Every 0.1 sec the prestate is isolated
                data = ChangeBitData(data, 2, simulatorPLC.GetClockState(EnumClock.Clock100Msec));

                // SR507: Every 1 sec the prestate is isolated
                data = ChangeBitData(data, 3, simulatorPLC.GetClockState(EnumClock.Clock1S));

            }

            return data;
        }
    }

    /// <summary>
    /// This class stores the time/Counter Reflection Memory data to device memory
    /// </summary>
    public class TimerCounterDevice
    {
        private const int m_iTimer = 300;
        private const int m_iCounter = 300;

        Device m_TimerPreset;
        Device m_CounterPreset;

        List<EnumTimerCounterType> m_TimerPresetType;
        List<EnumTimerCounterType> m_CounterPresetType;

        private List<int> timerInstCode;
        private List<int> counterInstCode;
        /// <summary>
        /// Constructor
        /// </summary>
        public TimerCounterDevice()
        {
            // A List capacity alone does not allow indexed assignment. The loops below and the
            // AddRange calls fill every slot to 300 entries, so the setters can write by index.
            // Every preset type starts as Low_Speed and every coil code as 0.
            m_TimerPresetType = new List<EnumTimerCounterType>(300);
            m_CounterPresetType = new List<EnumTimerCounterType>(300);
            
            this.timerInstCode = new List<int>(300);
            timerInstCode.AddRange(new int[300]);
            this.counterInstCode = new List<int>(300);
            counterInstCode.AddRange(new int[300]);

            
            m_TimerPreset = new Device(EnumOperandTypes.TimerPreset, 300);
            m_CounterPreset = new Device(EnumOperandTypes.CounterPreset, 300);
            for (int iIndex = 0; iIndex < m_iTimer; iIndex++)
            {
                m_TimerPresetType.Add(EnumTimerCounterType.Low_Speed);
            }
            for (int iIndex = 0; iIndex < m_iCounter; iIndex++)
            {
                m_CounterPresetType.Add(EnumTimerCounterType.Low_Speed);                
            }
        }

        /// <summary>
        /// Read the data from the provided operand type in device memory
        /// </summary>
        /// <param name="a_eEnumOperandTypes">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number of the operand type</param>
        /// <returns>the word data read from device memory</returns>
        public ushort ReadWord(EnumOperandTypes a_eEnumOperandTypes, int a_iAllocationNumber)
        {
            ushort usData;
            if (a_eEnumOperandTypes == EnumOperandTypes.TimerPreset)
            {
                usData = m_TimerPreset.ReadWord(a_iAllocationNumber); ;
            }
            else
            {
                usData = m_CounterPreset.ReadWord(a_iAllocationNumber); 
            }
            return usData;
        }

        /// <summary>
        /// Overwrite the new data for the provided operand type in device memory
        /// </summary>
        /// <param name="a_eEnumOperandTypes">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number of the operand type</param>
        /// <param name="a_uNewValue">Word data to be overwritten</param>
        public void WriteWord(EnumOperandTypes a_eEnumOperandTypes, int a_iAllocationNumber, ushort a_uNewValue)
        {
            if (a_eEnumOperandTypes == EnumOperandTypes.TimerPreset)
            {
                m_TimerPreset.WriteWord(a_iAllocationNumber, a_uNewValue);
            }
            else
            {
                m_CounterPreset.WriteWord(a_iAllocationNumber, a_uNewValue);
            }
        }

        /// <summary>
        /// Gets the values of preset type
        /// </summary>
        /// <param name="a_eEnumOperandTypes">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number of the operand type</param>
        public int GetPresetType(EnumOperandTypes a_eEnumOperandTypes, int a_iAllocationNumber)
        {
            int ushData;
            if (a_eEnumOperandTypes == EnumOperandTypes.TimerPreset)
            {
                ushData = Convert.ToInt16(m_TimerPresetType[a_iAllocationNumber]);
            }
            else
            {
                ushData = Convert.ToInt16(m_CounterPresetType[a_iAllocationNumber]);
            }
            return ushData;
        }        

        /// <summary>
        /// Writes to the timer counter table
        /// </summary>
        /// <param name="a_eEnumOperandTypes">Operand type</param>
        /// <param name="a_iAllocationNumber">Allocation number of the operand type</param>
        /// <param name="a_uData">Word data to be overwritten</param>
        /// <param name="a_eTimerCounterType">Timer counter type</param>
        /// <param name="coilType">Coil type</param>
        public void WriteTimCntTableData(EnumOperandTypes a_eEnumOperandTypes, int a_iAllocationNumber, ushort a_uData,EnumTimerCounterType a_eTimerCounterType,int coilType)
        {
            if (a_eEnumOperandTypes == EnumOperandTypes.TimerPreset)
            {
                m_TimerPreset.WriteWord(a_iAllocationNumber, a_uData);
                m_TimerPresetType[a_iAllocationNumber] = a_eTimerCounterType;
                this.timerInstCode[a_iAllocationNumber] = coilType;
            }
            else
            {
                m_CounterPreset.WriteWord(a_iAllocationNumber, a_uData);
                m_CounterPresetType[a_iAllocationNumber] = a_eTimerCounterType;
                this.counterInstCode[a_iAllocationNumber] = coilType;
            }
        }

        /// <summary>
        /// Clears the timer counter table data
        /// </summary>
        public void ClearTimCntTableData()
        {
            m_TimerPreset = new Device(EnumOperandTypes.TimerPreset, 300);
            m_CounterPreset = new Device(EnumOperandTypes.CounterPreset, 300);
            m_TimerPresetType = new List<EnumTimerCounterType>(300);
            m_CounterPresetType = new List<EnumTimerCounterType>(300);

            this.timerInstCode = new List<int>(300);
            this.timerInstCode.AddRange(new int[300]);
            this.counterInstCode = new List<int>(300);
            this.counterInstCode.AddRange(new int[300]);
            for (int iIndex = 0; iIndex < m_iTimer; iIndex++)
            {
                m_TimerPresetType.Add(EnumTimerCounterType.Low_Speed);
            }
            for (int iIndex = 0; iIndex < m_iCounter; iIndex++)
            {
                m_CounterPresetType.Add(EnumTimerCounterType.Low_Speed);
            }
        }

        /// <summary>
        /// Writes the 32 bit timer counter time table data to device memory.
        /// </summary>
        /// <param name="operandType">Operand type</param>
        /// <param name="allocationNumber">Allocation number</param>
        /// <param name="data">Data</param>
        /// <param name="timerCounterType">Timer counter type</param>
        /// <param name="coilType">Coil type</param>
        public void WriteTimCntTable32BitData(EnumOperandTypes operandType, int allocationNumber, uint data, EnumTimerCounterType timerCounterType, int coilType)
        {
            if (operandType == EnumOperandTypes.TimerPreset)
            {
                m_TimerPreset.WriteDouble(allocationNumber, data);
                m_TimerPresetType[allocationNumber] = timerCounterType;
                this.timerInstCode[allocationNumber] = coilType;
            }
            else
            {
                m_CounterPreset.WriteDouble(allocationNumber, data);
                m_CounterPresetType[allocationNumber] = timerCounterType;
                this.counterInstCode[allocationNumber] = coilType;
            }
        }

        /// <summary>
        /// Reads the timer count time table data
        /// </summary>
        /// <param name="operandType">Operand type</param>
        /// <param name="allocationNumber">Allocation number</param>
        /// <param name="presetVal">Preset value</param>
        /// <param name="presetType">Preset type</param>
        /// <param name="coilType">Coil type</param>
        public void ReadTimCntTableData(EnumOperandTypes operandType, int allocationNumber, ref ushort presetVal, ref EnumTimerCounterType presetType, ref int coilType)
        {
            if (operandType == EnumOperandTypes.TimerPreset)
            {
                presetVal = m_TimerPreset.ReadWord(allocationNumber);
                presetType = m_TimerPresetType[allocationNumber];
                coilType = this.timerInstCode[allocationNumber];
            }
            else
            {
                presetVal = m_CounterPreset.ReadWord(allocationNumber);
                presetType = m_CounterPresetType[allocationNumber];
                coilType = this.counterInstCode[allocationNumber];
            }
        }
    }
}
