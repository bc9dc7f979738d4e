/*
 * Collects the operands to read while a ladder program is monitored or simulated, limited to the
 * rung elements the screen manager reports as visible for this program. BuildReadMonitorList takes
 * a lock, clears the previous operands and adds one read entry for each item from
 * GetMonitorItemListForVisibleRungs. That method records every operand whose resolved monitor type
 * is known, keeps the items in m_lstMonitorList and marks the instructions that the simulator does
 * not run. UpdateSimulationSupportedFlag performs only that marking. HandleDoublClickEvent finds
 * the selected element through m_lstMonitorList, so it acts only on elements included in the
 * latest build.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals;

using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace MonitorSimulationManager.MonitorSimulationManager
{
    /// <summary>
    /// This class is derived from the Simulation manager class and used to
    /// monitor the internal device (like M, DM, T, C etc) values in the 
    /// simulation mode.
    /// </summary>
    public class LADMonitorSimulationManager : WindLDR.MonitorSimulationManager.MonitorSimulationMgr
    {
        ///<summary>Represents the instance of IScreenManager implemented class.</summary>
        WindLDR.CommonInterfaces.ScreenEntityManager.IScreenManager screenManager=null;
        WindLDR.CommonInterfaces.RungManagement.ILadder m_Ladder = null;
        
        /// <summary>
        /// Creates instance of the MonitorSimulationManager.
        /// </summary>
        /// <param name="screenManager">Instance of screen manager class</param>
        /// <param name="operatingMode">Current editor mode</param>
        /// <param name="programID">Program ID</param>
        /// <param name="programEditor">Main Ladder program instance</param>
        /// <param name="symbolTable">Symbol table instance</param>
        /// <param name="protocol">ProtocolDriver instance</param>
        /// <param name="forceSupported">true indicates operands with forcing allowed</param>
        public LADMonitorSimulationManager(WindLDR.CommonInterfaces.ScreenEntityManager.IScreenManager screenManager, Enums.EnumEditorMode operatingMode,
            int programID, CommonInterfaces.IProgramEditor programEditor, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable,
                WindLDR.CommonInterfaces.IProtocol protocol, bool forceSupported)
            : base(operatingMode, programID, programEditor, symbolTable, protocol, forceSupported  )
        {
            this.screenManager = screenManager;
            // This is a direct cast, so programEditor must implement ILadder or construction
            // throws InvalidCastException.
            m_Ladder = (WindLDR.CommonInterfaces.RungManagement.ILadder)(programEditor);
        }


        #region " Monitoring - Device Busy Check "

        /// <summary>
        /// Build read monitor list for device monitor
        /// </summary>
        public override void BuildReadMonitorList()
        {
            // Locks on this instance so the clear step and the add steps of one build are not
            // interleaved with another build.
            lock (this)
            {
                try
                {
                    // Clears the operands of the previous build before this build adds its items.
                    ClearProgramReferencedMonitorOperands();

                    foreach (WindLDR.MonitorSimulationManager.MonitorItem monitorItem in GetMonitorItemListForVisibleRungs())
                    {
                        // The operand is resolved again from each item's operand string and
                        // monitor type.
                        IMonitorOperand monitorOperand = GetOperandToMonitor(monitorItem.MonitorOperand.OperandString, monitorItem.MonitorType);
                        AddToReadMonitorList(monitorOperand, true);
                    }
                }
                catch (Exception error)
                {
                    throw error;
                }
            }
        }

        #endregion

        /// <summary>
        /// This function determines whether all the rung elements can be
        /// simulated on the PC or not.
        /// 
        /// PLC also simulates C&D series PLC rung elements.
        /// Here initializes the simulation supported flag for each rung
        /// element.
        /// </summary>
        public override void UpdateSimulationSupportedFlag()
        {
            // Simulation settings are read lazily, at most once per call, when the first port
            // instruction is met.
            bool portNumberChecked = false;
            // The default settings remain in place when the visible elements contain no PG or
            // FUN_142.
            SimulationSettings simulationDevice = new SimulationSettings();

            // Only visible elements are flagged. Elements off screen keep whatever flag they
            // already had.
            List<WindLDR.CommonInterfaces.RungManagement.IRungElement> listVisibleRungElement = screenManager.GetVisibleRungElementList(programID);
            try
            {
                foreach (WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement in listVisibleRungElement)
                {
                    // There is no default case, so coil types outside both groups keep their
                    // current flag.
                    switch (rungElement.GetCoilType())
                    {
                        // Every instruction in this group is always marked as not simulated,
                        // whatever its operands.
                        case (int)EnumInstructionType.TD:  
                        case (int)EnumInstructionType.TF:
                        case (int)EnumInstructionType.RET_AUTO:
                        case (int)EnumInstructionType.FUN_235:
                        case (int)EnumInstructionType.SystemInstruction:  
                        case (int)EnumInstructionType.MESSAGE:  
                        case (int)EnumInstructionType.SCRIPT:  
                        case (int)EnumInstructionType.COMMENT:  
                        case (int)EnumInstructionType.FUN_125:  
                        case (int)EnumInstructionType.FUN_126:  
                        case (int)EnumInstructionType.PALT:  
                        case (int)EnumInstructionType.PALT_Simulation:  
                        case (int)EnumInstructionType.FUN_168:
                        case (int)EnumInstructionType.FUN_169:
                        case (int)EnumInstructionType.FUN_163:  
                        case (int)EnumInstructionType.FUN_164:  
                        case (int)EnumInstructionType.FUN_171:  
                        case (int)EnumInstructionType.FUN_172:  
                        case (int)EnumInstructionType.FUN_188:  
                        case (int)EnumInstructionType.FUN_189:  
                        case (int)EnumInstructionType.FUN_173:  
                        case (int)EnumInstructionType.FUN_174:  
                        case (int)EnumInstructionType.FUN_175:  
                        case (int)EnumInstructionType.FUN_176:  
                        case (int)EnumInstructionType.XWRT:  
                        case (int)EnumInstructionType.XDRV:  
                        case (int)EnumInstructionType.CJ:  
                            //Set the rung element as simulation not supported.
                            //So that building monitor item list would ignore this
                            //rung element so that no operand for this rung element
                            //would be added to simulator build read/write lists.
                            rungElement.SimulationSupported = false;
                            break;
                        // Port instructions are simulated only when the port set in the first
                        // operand equals the port in the simulation settings.
                        case (int)EnumInstructionType.PG://PD3
                        case (int)EnumInstructionType.FUN_142://PD3
                            
                            if (!portNumberChecked)
                            {
                                // The settings come from WINDLDR.ini in the folder returned by
                                // GetWindLDRFolderName.
                                simulationDevice = new CommunicationDataSerializer("WINDLDR.ini", "Talvinia",
                                    GlobalFunctions.GetWindLDRFolderName()).ReadSimulationSettings();
                                portNumberChecked = true;
                            }

                            OperandStruct portNumber = rungElement.GetOperand(0);
                            // Reset for each element, so each port instruction is judged only on
                            // its own first operand.
                            int iPortNumber = 0;
                            // An allocation number that is not an integer leaves iPortNumber at 0.
                            // For example, operand "2" is supported when the settings port is 2
                            // and not supported when it is 1.
                            int.TryParse(portNumber.AllocationNumber, out iPortNumber);
                            if (simulationDevice.PortNumber != iPortNumber)
                            {
                                rungElement.SimulationSupported=false;
                            }
                            else
                            {
                                rungElement.SimulationSupported = true;
                            }
                            break;
                    }
                }
            }
            catch (Exception error) {throw error;}
        }

        /// <summary>
        /// build the monitor items for visible rungs only.
        /// This function PLC selected rung element or all
        /// visible rung elements
        /// </summary>
        private List<WindLDR.MonitorSimulationManager.MonitorItem> GetMonitorItemListForVisibleRungs()
        {
            WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement = null;
            // This is the same visible-element list that UpdateSimulationSupportedFlag uses, so
            // both methods cover the same elements.
            List<WindLDR.CommonInterfaces.RungManagement.IRungElement> listVisibleRungElement = screenManager.GetVisibleRungElementList(programID);
            bool portNumberChecked = false;
            SimulationSettings simulationDevice = new SimulationSettings();
            List<WindLDR.MonitorSimulationManager.MonitorItem> listVisibleMonitorItems = new List<WindLDR.MonitorSimulationManager.MonitorItem>();
            // Emptied on every build so that HandleDoublClickEvent finds only elements from this
            // build.
            m_lstMonitorList.Clear();

            try
            {
                // Elements are walked in the order the screen manager lists them, so the items
                // come out grouped per element in that order.
                for (int iIndex = 0; iIndex < listVisibleRungElement.Count; iIndex++)
                {
                    rungElement = (WindLDR.CommonInterfaces.RungManagement.IRungElement)listVisibleRungElement[iIndex];
                    // Every operand position of the element is examined, constants included, and
                    // the monitor type decides what is kept.
                    int noOfOperands = rungElement.GetNoOfOperands();
                    for (int indexOfOperand = 0; indexOfOperand < noOfOperands; indexOfOperand++)
                    {
                        // The operand's allocation number decides the monitor type and the operand read.
                        string strAllocationNumber = rungElement.GetOperand(indexOfOperand).AllocationNumber;
                        int actualMonitortype = GetActualMonitorType(indexOfOperand, rungElement, strAllocationNumber);
                        // UnknownUnit marks an operand that is not monitored. A null result from
                        // GetOperandToMonitor also drops the operand.
                        if (actualMonitortype != WindLDR.Globals.Constants.MonitorTypes.UnknownUnit)
                        {
                            MonitorOperand objMonitorOperand = GetOperandToMonitor(strAllocationNumber, actualMonitortype);
                            if (null != objMonitorOperand)
                            {
                                // The item's index is the operand's position within the rung
                                // element.
                                WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(indexOfOperand, objMonitorOperand, rungElement);
                                listVisibleMonitorItems.Add(blockBitAddress);
                                m_lstMonitorList.Add(blockBitAddress);
                            }
                        }
                    }

                    // Here the flag is written only after this element's operands have been added
                    // above, so within this method it cannot keep them out.
                    switch (rungElement.GetCoilType())
                    {
                        case (int)EnumInstructionType.TD:
                        case (int)EnumInstructionType.TF:
                        case (int)EnumInstructionType.RET_AUTO:
                        case (int)EnumInstructionType.FUN_235:
                        case (int)EnumInstructionType.SystemInstruction:
                        case (int)EnumInstructionType.MESSAGE:
                        case (int)EnumInstructionType.SCRIPT:
                        case (int)EnumInstructionType.COMMENT:
                        case (int)EnumInstructionType.FUN_125:
                        case (int)EnumInstructionType.FUN_126:
                        case (int)EnumInstructionType.PALT:
                        case (int)EnumInstructionType.PALT_Simulation:
                        case (int)EnumInstructionType.FUN_168:
                        case (int)EnumInstructionType.FUN_169:
                        case (int)EnumInstructionType.FUN_163:
                        case (int)EnumInstructionType.FUN_164:
                        case (int)EnumInstructionType.FUN_171:
                        case (int)EnumInstructionType.FUN_172:
                        case (int)EnumInstructionType.FUN_188:
                        case (int)EnumInstructionType.FUN_189:
                        case (int)EnumInstructionType.FUN_173:
                        case (int)EnumInstructionType.FUN_174:
                        case (int)EnumInstructionType.FUN_175:
                        case (int)EnumInstructionType.FUN_176:
                        case (int)EnumInstructionType.XWRT:
                        case (int)EnumInstructionType.XDRV:
                        case (int)EnumInstructionType.CJ:
                        // This group also holds FUN_178, which UpdateSimulationSupportedFlag does
                        // not mark.
                        case (int)EnumInstructionType.FUN_178://PD3
                            //Set the rung element as simulation not supported.
                            //So that building monitor item list would ignore this
                            //rung element so that no operand for this rung element
                            //would be added to simulator build read/write lists.
                            rungElement.SimulationSupported = false;
                            break;
                        // This is the same port check as in UpdateSimulationSupportedFlag, with
                        // the settings likewise read at most once per call.
                        case (int)EnumInstructionType.PG://PD3
                        case (int)EnumInstructionType.FUN_142://PD3

                            if (!portNumberChecked)
                            {
                                simulationDevice = new CommunicationDataSerializer("WINDLDR.ini", "Talvinia",
                                    GlobalFunctions.GetWindLDRFolderName()).ReadSimulationSettings();
                                portNumberChecked = true;
                            }

                            OperandStruct portNumber = rungElement.GetOperand(0);
                            int iPortNumber = 0;
                            int.TryParse(portNumber.AllocationNumber, out iPortNumber);
                            if (simulationDevice.PortNumber != iPortNumber)
                            {
                                rungElement.SimulationSupported = false;
                            }
                            else
                            {
                                rungElement.SimulationSupported = true;
                            }
                            break;
                    }
                }
            }
            catch (System.Exception error) { throw error; }
            return listVisibleMonitorItems;
        }
        /// <summary>
        /// Toggles the selected rung element's operands. It finds the first m_lstMonitorList item
        /// for that element and writes 1 to every non-constant operand when CurrentValue[0] is
        /// below 1, or 0 otherwise, then stops. For example, a contact showing 0 gets "1" written.
        /// If the element has no item, nothing is written.
        /// </summary>
        public override void HandleDoublClickEvent()
        {
            WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement = null;
            rungElement = (WindLDR.CommonInterfaces.RungManagement.IRungElement)screenManager.GetSelectedRungElement(programID);
            int index = 0;
            for (; index < m_lstMonitorList.Count; index++)
            {
                WindLDR.MonitorSimulationManager.MonitorItem item = m_lstMonitorList[index];
                if (rungElement == item.RungElement)
                {
                    int inputStatus = 0;
                    // Only the first current value decides the direction for all of the element's
                    // operands.
                    if (rungElement.CurrentValue[0] < 1)
                    {
                        inputStatus = 1;
                    }
                    else
                    {
                        inputStatus = 0;
                    }
                    // Every operand position is visited, including positions that got no monitor
                    // item during the build.
                    int noOfOperands = rungElement.GetNoOfOperands();
                    for (int operandIndex = 0; operandIndex < noOfOperands; operandIndex++)
                    {
                        //Check for operand is constant or not.
                        //If constant is there then no need of monitoring.
                        string allocationNo = rungElement.GetOperand(operandIndex).AllocationNumber;
                        // Constants are skipped because they have no device to write to.
                        EnumOperandTypes OperandType = GlobalFunctions.GetOperandType(allocationNo);
                        if (EnumOperandTypes.Constant != OperandType)
                        {
                            // Only the write for the last operand passes true, and every earlier
                            // write passes false.
                            if (operandIndex == noOfOperands - 1)
                            {
                                // The first matching item's monitor type is used for every operand
                                // of the element.
                                this.WriteOperandNewValue(allocationNo, item.MonitorType, inputStatus.ToString(), true);
                            }
                            else
                            {
                                this.WriteOperandNewValue(allocationNo, item.MonitorType, inputStatus.ToString(), false);
                            }
                        }
                    }
                    // Stops after the first matching item, so one double-click writes each operand
                    // once.
                    break;
                }
            }
        }

        /// <summary>
        /// Gets the Actual Monitortype for Ladder
        /// The list of Coils and operands that are currently not supported for Simulation and monitoring are defined.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="rungElement"></param>
        /// <param name="strAllocationNumber"></param>
        /// <returns></returns>
        int GetActualMonitorType(int operandIndex, WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement, string strAllocationNumber)
        {
            // Starts from the element's own monitor type for this operand. Only TimCnt is
            // rewritten below, and every other type is returned unchanged.
            int actualmonitortype = rungElement.GetMonitorType(operandIndex, strAllocationNumber);
            switch (actualmonitortype)
            {
                case WindLDR.Globals.Constants.MonitorTypes.TimCnt:
                    // Operand positions other than 0 and 1 keep TimCnt.
                    switch (operandIndex)
                    {
                        case 0:
                            // A timer's or counter's own operand (TIM T0, CNT C0): its current value, which its box
                            // draws (CurrentValue[0]); a double-word counter's (CNTD C3) in two words.
                            if (rungElement is WindLDR.DataClasses.Instructions.TwoInputElements.TwoInputElement)
                            {
                                actualmonitortype = rungElement.GetDataTypeOfEachOperand(0) == EnumDataTypes.Double ? WindLDR.Globals.Constants.MonitorTypes.CurrentValue32Bit : WindLDR.Globals.Constants.MonitorTypes.CurrentValue;
                            }
                            //set the monitor type as ITimerCounterBit.
                            //find out whether it is a timer or counter operand.
                            //so display the timer contact or counter contact.
                            else if (rungElement.IsTimerEquivalent())
                            {
                                int coilType = rungElement.GetCoilType();
                                // Both branches of this TMH to TMS range check give TimCntOutput,
                                // so operand 0 of any timer-equivalent element becomes
                                // TimCntOutput.
                                if ((int)EnumInstructionType.TMH <= coilType
                                    && (int)EnumInstructionType.TMS >= coilType)
                                {
                                    actualmonitortype = WindLDR.Globals.Constants.MonitorTypes.TimCntOutput;
                                }
                                else
                                {
                                    actualmonitortype = WindLDR.Globals.Constants.MonitorTypes.TimCntOutput;
                                }
                            }
                            else
                            {
                                // Elements that are neither two-input elements nor
                                // timer-equivalent also get TimCntOutput for operand 0.
                                actualmonitortype = WindLDR.Globals.Constants.MonitorTypes.TimCntOutput;
                            }
                            break;
                        case 1:
                            //display a coil of timer in monitoring.
                            if (rungElement.IsTimerEquivalent())
                            {
                                // Operand 1 becomes TimCntOutput for timer and non-timer elements
                                // alike, two-input elements included.
                                actualmonitortype = WindLDR.Globals.Constants.MonitorTypes.TimCntOutput;
                            }
                            else
                            {
                                actualmonitortype = WindLDR.Globals.Constants.MonitorTypes.TimCntOutput;
                            }
                            break;
                        default:
                            break;
                    }
                    break;
            }
            // The caller compares this result with UnknownUnit to decide whether the operand is
            // monitored.
            return actualmonitortype;
        }
    }    
}
