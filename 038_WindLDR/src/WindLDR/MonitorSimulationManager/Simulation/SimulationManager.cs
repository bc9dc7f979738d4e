/*
 * Serves the simulation and monitor handler interfaces by forwarding each call to the SimPLC
 * instance that SimPLC.GetInstance returns for the editor's PLC, so control commands and operand
 * reads and writes act on simulated memory. Several word paths first remap the operand type: TC
 * and CC operands pick a word type from the case of the operand string's first character, and
 * timer or counter word writes pick current or preset from the monitor type.
 * LoadSimulationSettings reads INI preferences and stored simulation settings to configure the
 * simulated port and the communication timer. Start and stop set both the PLC state and internal
 * relay 8000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.Globals.Enums;
using WindLDR.PLCCommunication; 
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Serialization;
using static WindLDR.Globals.Functions.GlobalFunctions;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Structures;
using CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.MessageHandler;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Keeps no operand data of its own; every read, write and mode change goes through simPLC, and
    /// some writes change the passed MonitorOperand in place.
    /// </summary>
    public class SimulationManager : ISimulationHandler, IMonitorSimulationHandler
    {
        #region member
        protected IProgramEditor programEditor;
        protected SimPLC simPLC;
        int programID = -1; 
        public WindLDR.CommonInterfaces.MonitorSimulationManager.UpdateView updateView;
        #endregion

        #region constructor
        public SimulationManager(IProgramEditor programEditor, int programID)
        {
            this.programEditor = programEditor;
            // The SimPLC is fetched once for the editor's current PLC and simPLC is never
            // reassigned here, so a later change of PLC on the editor does not reach this manager.
            this.simPLC = SimPLC.GetInstance(programEditor.GetPlc());
            this.programID = programID;
        }
        #endregion

        #region ISimulationHandler interface
        #region Simulator methods
        public bool IsPLCConnceted()
        {
            // Returns true unconditionally, so any connection check a caller makes always passes
            // in simulation.
            return true;
        }
        #endregion

        #region Protected Methods
        //  Convert the given mnemonic command to EnumDataTypes and return it.
        protected EnumDataTypes GetDataTypeFromMnemonic(string mnemonicCommand)
        {
            // Starts as Word, so a mnemonic with no marker still yields Word; markers are tested
            // in the order W, I, D, L, F and the first found wins, so a string holding both "(D)"
            // and "(F)" gives Long. A null mnemonic throws on IndexOf.
            EnumDataTypes dataType = EnumDataTypes.Word;
            //If Word
            if (mnemonicCommand.IndexOf("(W)") >= 0)
            {
                dataType = EnumDataTypes.Word;
            }
            //if Int
            else if (mnemonicCommand.IndexOf("(I)") >= 0)
            {
                dataType = EnumDataTypes.Integer;
            }
            //If Dint
            else if (mnemonicCommand.IndexOf("(D)") >= 0)
            {
                dataType = EnumDataTypes.Long;
            }
            //If Long word
            else if (mnemonicCommand.IndexOf("(L)") >= 0)
            {
                dataType = EnumDataTypes.LongWord;
            }
            //If Real
            else if (mnemonicCommand.IndexOf("(F)") >= 0)
            {
                dataType = EnumDataTypes.Float;
            }
            return dataType;
        }

        protected EnumDataTypes GetDataTypeFromCharacter(char character)
        {
            // Any character other than upper-case W, I, D, L or F, including lower case, leaves
            // this out-of-range value, so unlike the mnemonic version there is no Word default and
            // callers must test for it.
            EnumDataTypes dataType = (EnumDataTypes)(-1);

            switch (character)
            {
                case 'W':
                    dataType = EnumDataTypes.Word;
                    break;
                case 'I':
                    dataType = EnumDataTypes.Integer;
                    break;
                case 'D':
                    dataType = EnumDataTypes.Long;
                    break;
                case 'L':
                    dataType = EnumDataTypes.LongWord;
                    break;
                case 'F':
                    dataType = EnumDataTypes.Float;
                    break;
            }
            return dataType;
        }
        #endregion

        public void Execute()
        {
            // Runs one simPLC.Execute pass; no state or timing check is added around it.
            this.simPLC.Execute();
        }

        //  Clear error status from PLC memory.
        public bool ClearErrorData()
        {
            // The result is always true; a failure inside simPLC can only surface as an exception.
            simPLC.ClearErrorData();
            return true;
        }

        //  write 0 to all operands for a type of operand
        public bool ClearOperandData(char type)
        {
            // Unlike ClearAllOperandData, this passes simPLC's own result through for the given
            // type character.
            return simPLC.ClearOperandData(type);
        }

        // write 0 to all operands
        public bool ClearAllOperandData()
        {
            simPLC.ClearAllOperandData();
            return true;
        }

        public bool ClearTimCntChanges()
        {
            // Refused while the PLC state is Stop, and any exception from simPLC also becomes
            // false, so the caller cannot tell those two cases apart.
            if (simPLC.PLCState == EnumPLCState.Stop)
                return false;
            try
            {
                simPLC.ClearTimCntChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool ConfirmTimCntChanges()
        {
            // Same guard as ClearTimCntChanges: false in the Stop state or when simPLC throws.
            if (simPLC.PLCState == EnumPLCState.Stop)
                return false;
            try
            {
                simPLC.ConfirmTimCntChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool StopPLC()
        {
            // The state becomes Idle, not Stop, before internal relay 8000 is cleared; the return
            // value reflects only the relay write, so the state has changed even when false is
            // returned.
            simPLC.PLCState = EnumPLCState.Idle;
            return simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8000, false);
        }

        public void PowerFailure()
        {
            // Only forwards to TurnOff; this method sets no PLC state itself.
            simPLC.TurnOff();
        }

        public void PowerOn()
        {
            // Only forwards to TurnOn; StartPLC is a separate step.
            simPLC.TurnOn();
        }

        public bool StartPLC()
        {
            // Mirror of StopPLC: the state is set to Run first, then relay 8000 is set true, and
            // only the relay write decides the result.
            simPLC.PLCState = EnumPLCState.Run;
            return simPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8000, true);
        }

        public bool ReadPLCStatusData(IPLCStatusData a_PLCStatusData, bool forceSupported, INetworkConnectionSettingData networkConnectionSettingData)
        {
            // The caller's status object is filled first, and its RefreshPLCStatus value after
            // that fill decides whether the network settings are read too; the result is true
            // either way.
            simPLC.ReadPLCStatusData(a_PLCStatusData);
            if (a_PLCStatusData.RefreshPLCStatus == true)
            {
                ReadNetworkConnectionSettingData(networkConnectionSettingData);
            }
            return true;
        }

        private bool ReadNetworkConnectionSettingData(INetworkConnectionSettingData networkConnectionSettingData)
        {
            // Always true; the result of the simPLC read is not returned.
            this.simPLC.ReadNetworkConnectionSettingData(networkConnectionSettingData);
            return true;
        }

        //  Read a preset value of a watchdog timer.
        public int GetWatchDogPreset()
        {
            return simPLC.WatchDogPreset;
        }

        //  Set a preset value of a watchdog timer.
        public void SetWatchDogPreset(int preset)
        {
            // No range check is made here, and LoadSimulationSettings overwrites this value with
            // the stored watchdog setting for every PLC type except FT1A.
            simPLC.WatchDogPreset = preset;
        }

        //  Move to manual operation mode.
        public void ToManualMode()
        {
            simPLC.ToManualMode();
        }

        //  Move to AUTO operation mode.
        public void ToAutoMode()
        {
            simPLC.ToAutoMode();
        }

        public bool LoadSimulationSettings()
        {
            // Reads the backup COM port and the timer interval from the ladder INI file, then, for
            // PLC types other than FT1A, the stored port, communication mode and watchdog; the
            // result is false only when port configuration returns error text.
            INIFile ladderINIFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);

            CommunicationDataSerializer communicationDataSerializer = 
                new CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GetWindLDRFolderName());

            // Stays 0 when the INI entry is shorter than three characters or has a non-numeric
            // tail, because the catch below swallows the Substring or Parse exception.
            ushort backupPortNumber = 0;

            try
            {
                /*
                 * For compatibility with version 52 a newer entry for the COM port
                 * is read first and if it doesn't exist the old entry is used.
                */
                string portCOM = ladderINIFile.ReadValue("Preferences", "COM Port V52", string.Empty);
                if (string.IsNullOrEmpty(portCOM))
                {
                    portCOM = ladderINIFile.ReadValue("Preferences", "COM Port", "COM1");
                }
                // Everything after the first three characters is parsed and made 0-based: "COM3"
                // gives "3", then 3, then 2. "COM0" gives 0 - 1 = -1, which the unchecked ushort
                // cast turns into 65535.
                backupPortNumber = ushort.Parse(portCOM.Substring(3, portCOM.Length - 3));
                backupPortNumber = (ushort)(backupPortNumber - 1);              
            }
            catch{}

            // Default preset of 250 ms for the communication timer, kept when reading the
            // Simulation/CommunicationPriority entry throws.
            Int32 timeInterval = 250;
            try
            {
                timeInterval = ladderINIFile.ReadValue("Simulation", "CommunicationPriority", timeInterval);
            }
            catch { }

            bool result = true;
            

            // FT1A skips this whole block, so for it the result stays true and neither port,
            // communication mode nor watchdog is loaded from settings.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A)
            {
                ushort portNumber = 0;

                SimulationSettings settings = communicationDataSerializer.ReadSimulationSettings();
                portNumber = (ushort)settings.PortNumber;
                simPLC.CommunicationMode = settings.CommunicationMode;
                simPLC.WatchDogPreset = settings.WatchdogTimer;

                // The stored port is raised to at least this PLC type's first port number; for
                // example, with a first port of 2, a stored 1 becomes 2 and then 1 after the
                // decrement.
                int first = PLC.Get1stPortNumber(GlobalFunctions.PLCType);

                if (portNumber < first)
                    portNumber = (ushort)first;

                //port number needs to be 0 based here
                portNumber--;
               
                // A null or empty return means the port was configured; any other text is treated
                // as the error message.
                string temp = simPLC.ConfigureCommunicationPort(portNumber, backupPortNumber);

                result = string.IsNullOrEmpty(temp);

                if (!result)
                {
                    // The failure is queued as a MEDIUM message rather than thrown, and the method
                    // goes on to set the timer before returning false.
                    Error error = new Error();
                    error.SeverityType = CommonExceptions.Severity.MEDIUM;
                    error.ErrorMessage = temp;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                }
            }

            // SetPreset also resets the timer, so the interval counts from this call; this runs
            // for FT1A as well.
            simPLC.TimerForProcessCommunication.SetPreset(timeInterval);

            return result;
        }

        public void SetCRCandSumCheck(byte[] CRC, byte[] sumCheck)
        {
            // Both arrays are handed to simPLC with no length or null check.
            simPLC.CrcCode = CRC;
            simPLC.SumCheck = sumCheck;
        }

        public MonitorSimulationMgr.UpdateSerialPortMonitor UpdateSerialPortMonitorDlg
        {
            get
            {
                return this.simPLC.UpdateSerialPortMonitorDlg;
            }
            set
            {
                // A null delegate turns logging off and a non-null one turns it on, so
                // LoggingEnabled follows whether a monitor callback is attached.
                if (value == null)
                    this.simPLC.LoggingEnabled = false;
                else
                    this.simPLC.LoggingEnabled = true;

                this.simPLC.UpdateSerialPortMonitorDlg = value;
            }
        }

        public void PutCommunicationData(int num, byte[] data)
        {
            simPLC.PutCommunicationData(num, data);
        }

        public ushort ReadWordOperand(MonitorOperand a_MonitorOperand)
        {
            // TC and CC are remapped by the first character: 't' gives TimerScWord, 'T'
            // TimerPvWord, 'c' CounterScWord, 'C' CounterPvWord; other types and other first
            // characters are read as given. An empty OperandString with type TC or CC throws.
            String operandString = a_MonitorOperand.OperandString;
            EnumOperandTypes operandType = a_MonitorOperand.OperandType;
            
            //  Check if the given operand is TC.
            if (operandType == EnumOperandTypes.TC)
            {
                //  In case of TC, we may need to adjust the data type to read.
                if (operandString[0] == 't')
                {
                    operandType = EnumOperandTypes.TimerScWord;
                }
                else if (operandString[0] == 'T')
                {
                    operandType = EnumOperandTypes.TimerPvWord;
                }
            }
            else if (operandType == EnumOperandTypes.CC)
            {
                if (operandString[0] == 'c')
                {
                    operandType = EnumOperandTypes.CounterScWord;
                }
                else if (operandString[0] == 'C')
                {
                    operandType = EnumOperandTypes.CounterPvWord;
                }
            }
            return simPLC.ReadWordOperand(operandType, a_MonitorOperand.AllocationNumber);
        }
        public UInt32 ReadDoubleWordOperand(MonitorOperand monitorOperand, Int32 operandNumber)
        {
            String operandString = monitorOperand.OperandString;
            EnumOperandTypes operandType = monitorOperand.OperandType;
            // Same TC and CC remapping as ReadWordOperand; the read is addressed by the operand's
            // AllocationNumber.
            if (operandType == EnumOperandTypes.TC)
            {
                if (operandString[0] == 't')
                {
                    operandType = EnumOperandTypes.TimerScWord;
                }
                else if (operandString[0] == 'T')
                {
                    operandType = EnumOperandTypes.TimerPvWord;
                }
            }
            else if (operandType == EnumOperandTypes.CC)
            {
                if (operandString[0] == 'c')
                {
                    operandType = EnumOperandTypes.CounterScWord;
                }
                else if (operandString[0] == 'C')
                {
                    operandType = EnumOperandTypes.CounterPvWord;
                }
            }
            return simPLC.ReadDoubleWordOperand(operandType, monitorOperand.AllocationNumber);
        }

        public bool ReadOneBitOperand(MonitorOperand a_MonitorOperand)
        {
            // Passes the type unchanged and without a bit number, unlike the word reads and the WL
            // and WR bit writes.
            return simPLC.ReadOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber);
        }        

        public List<UInt32> ReadTimerCounterValues(MonitorOperand a_monitorOperand, Int32 a_iNoOfOperands)
        {
            // Operands are consecutive from AllocationNumber: two operands starting at 5 read 5
            // and then 6, giving six entries; a count of zero or less gives an empty list.
            List<UInt32> valuesRead = new List<UInt32>();
            UInt32 data;
            EnumOperandTypes operandType = a_monitorOperand.OperandType;
            // Returns three values per operand in a fixed order (current value, preset, status),
            // so the list has 3 × a_iNoOfOperands entries for Timer or Counter and none for other types.
            for(int ctr = 0; ctr < a_iNoOfOperands; ctr++)
            {
                switch(operandType)
                { 
                    case EnumOperandTypes.Timer:
                        operandType = EnumOperandTypes.TimerCurrent;
                        data = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + ctr);
                        valuesRead.Add(data);
                        operandType = EnumOperandTypes.TimerPreset;
                        data = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + ctr);
                        valuesRead.Add(data);
                        // The type is put back to Timer so the switch matches on the next loop pass.
                        operandType = EnumOperandTypes.Timer;
                        data = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + ctr);
                        valuesRead.Add(data);
                        break;
                    case EnumOperandTypes.Counter:
                        operandType = EnumOperandTypes.CounterCurrent;
                        data = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + ctr);
                        valuesRead.Add(data);
                        operandType = EnumOperandTypes.CounterPreset;
                        data = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + ctr);
                        valuesRead.Add(data);
                        // Restored to Counter for the same reason as Timer above.
                        operandType = EnumOperandTypes.Counter;
                        data = simPLC.ReadWordOperand(operandType, a_monitorOperand.AllocationNumber + ctr);
                        valuesRead.Add(data);
                        break;

                }
            }
            return valuesRead;
        }

        public bool ReadNByteData(MonitorOperand a_MonitorOperand, Int32 a_iDataSize, List<byte> a_lstData)
        {
            return simPLC.ReadNByteData(a_MonitorOperand, a_iDataSize, a_lstData);
        }

        public void WriteOneBitOperand(MonitorOperand a_MonitorOperand, bool a_bData)
        {
            EnumOperandTypes operandType = a_MonitorOperand.OperandType;
            // Only WL and WR pass BitNumber into the write; every other type is written without a
            // bit number.
            if (operandType == EnumOperandTypes.WL || operandType == EnumOperandTypes.WR)
                simPLC.WriteOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_bData, a_MonitorOperand.BitNumber);
            else
                simPLC.WriteOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_bData);
        }

        public void WriteNByteData(MonitorOperand a_MonitorOperand, Int32 a_iDataSize, List<byte> a_lstData)
        {
            simPLC.WriteNByteData(a_MonitorOperand, a_iDataSize, a_lstData);
        }

        public void WriteNWordOperand(MonitorOperand monitorOperand, List<UInt16> data)
        {
            // Each word becomes two bytes: bit-type operands low byte first, others high byte
            // first, so 0x1234 gives 34 12 for a bit type and 12 34 otherwise. The count passed on
            // is twice data.Count.
            List<byte> byteData = new List<byte>();
            bool isBitTypeOperand = monitorOperand.IsBitTypeOperand();
            for (int i = 0; i < data.Count; i++)
            {
                byteData.Add(isBitTypeOperand? (byte)data[i] : (byte)((data[i] >> 8) & 0x00ff));
                byteData.Add(isBitTypeOperand ? (byte)((data[i] >> 8) & 0x00ff) : (byte)data[i]);
            }

            WriteNByteData(monitorOperand, byteData.Count, byteData);
        }

        public void WriteWordOperand(MonitorOperand a_MonitorOperand, UInt16 a_iData)
        {
            String operand = a_MonitorOperand.OperandString;
            // The type is derived again from OperandString instead of taken from OperandType, and
            // the caller's MonitorOperand is changed in place: Counter and Timer become their
            // current or preset type by MonitorType. Any other derived type, or a Counter or Timer
            // with another MonitorType, is written with its existing OperandType.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operand);
            if(operandType == EnumOperandTypes.Counter)
            {
                if (a_MonitorOperand.MonitorType == WindLDR.Globals.Constants.MonitorTypes.CurrentValue)
                {
                    a_MonitorOperand.OperandType = EnumOperandTypes.CounterCurrent;
                }
                else if (a_MonitorOperand.MonitorType == WindLDR.Globals.Constants.MonitorTypes.PresetValue)
                {
                    a_MonitorOperand.OperandType = EnumOperandTypes.CounterPreset;
                }
            }
            else if (operandType == EnumOperandTypes.Timer)
            {
                if (a_MonitorOperand.MonitorType == WindLDR.Globals.Constants.MonitorTypes.CurrentValue)
                {
                    a_MonitorOperand.OperandType = EnumOperandTypes.TimerCurrent;
                }
                else if (a_MonitorOperand.MonitorType == WindLDR.Globals.Constants.MonitorTypes.PresetValue)
                {
                    a_MonitorOperand.OperandType = EnumOperandTypes.TimerPreset;
                }
            }
            else if(operandType == EnumOperandTypes.SR)
            {
                a_MonitorOperand.OperandType = EnumOperandTypes.SR;
            }
        
            simPLC.WriteWordOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_iData);
        }

        public void WriteDoubleWordOperand(MonitorOperand monitorOperand, UInt32 data)
        {
            String operandString = monitorOperand.OperandString;
            // Like WriteWordOperand, this derives the type from the string and overwrites the
            // caller's monitorOperand.OperandType using the same first-character rule as the
            // reads; non-TC and non-CC operands keep their current OperandType.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandString);

            if (operandType == EnumOperandTypes.TC)
            {
                if (operandString[0] == 't')
                {
                    monitorOperand.OperandType = EnumOperandTypes.TimerScWord;
                }
                else if (operandString[0] == 'T')
                {
                   monitorOperand.OperandType = EnumOperandTypes.TimerPvWord;
                }
            }
            else if (operandType == EnumOperandTypes.CC)
            {
                if (operandString[0] == 'c')
                {
                    monitorOperand.OperandType = EnumOperandTypes.CounterScWord;
                }
                else if (operandString[0] == 'C')
                {
                    monitorOperand.OperandType = EnumOperandTypes.CounterPvWord;
                }
            }

            simPLC.WriteDoubleWordOperand(monitorOperand.OperandType,monitorOperand.AllocationNumber, data);
        }

        public bool ReadNWordData(MonitorOperand a_MonitorOperand, Int32 a_iDataSize, List<ushort> a_lstData)
        {
            return false;
        }

        public bool SuspendForce()
        {
            return simPLC.SuspendForce();
        }

        public bool RestartForce()
        {
            return simPLC.RestartForce();
        }

        public int ReadForceStatus(out int status)
        {
            int retVal = 0;
            // Maps simPLC's bool to 1 or 0; status holds whatever GetForceStatus put out, even
            // when the call returns false.
            if (simPLC.GetForceStatus(out status) == true)
            {
                retVal = 1;
            }
            return retVal;
        }

        //This function is to be used only for FT1A PLC
        public void AdjustCalendarClockForFT1ADisplay(List<ushort> a_lstData)
        {
            return;
        }
        #endregion //  End of ISimulationHandler interface
    }
}
