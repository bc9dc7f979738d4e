/*
 * Collects the device operands to read while a function block diagram is monitored or simulated.
 * BuildReadMonitorList takes a lock, clears the operands of the previous build and adds one read
 * entry for each monitor item that GetMonitorItemListForFBD returns. That method looks only at
 * blocks inside the displayed rectangle and numbers each block's items from an operand index. A
 * timer or counter contact comes first, then the block's own operand, then the items that
 * CreateMonitorListForSecondryOperandsForFBs builds from its secondary operands. The items also go
 * into the inherited m_lstMonitorList, which is emptied at the start of each build, so it matches
 * the blocks on screen.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals;
using WindLDR.Globals.Functions;

using FBCommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using Enums = WindLDR.Globals.Enums;

namespace MonitorSimulationManager.MonitorSimulationManager
{
    public class FBDMonitorSimulationManager : WindLDR.MonitorSimulationManager.MonitorSimulationMgr
    {
        IFBDScreenManager screenManager;
        ICircuitDiagram circuitDiagram;
        /// <summary>
        /// This is the source of the visible blocks. GetMonitorItemListForFBD dereferences it, so
        /// the constructor must receive a non-null diagram or the first build fails.
        /// </summary>
        FBDScreenManager.FunctionalBlockDiagram FunctionBlockDiagram=null;

        /// <summary>
        /// Passes the shared arguments to the base manager, then keeps the screen manager, the
        /// program editor viewed as a circuit diagram, and the block diagram.
        /// </summary>
        public FBDMonitorSimulationManager(FBCommonInterfaces.IFBDScreenManager screenManager, Enums.EnumEditorMode operatingMode, int programID,
           CommonInterfaces.IProgramEditor programEditor, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable,
               WindLDR.CommonInterfaces.IProtocol protocol, bool forceSupported,  FBDScreenManager.FunctionalBlockDiagram functionBlockDiagram  )
            :base(operatingMode, programID, programEditor, symbolTable, protocol, forceSupported  )
        {
            this.screenManager = screenManager;
            // This is a direct cast, so the program editor must implement ICircuitDiagram or
            // construction throws InvalidCastException.
            circuitDiagram = (ICircuitDiagram)(programEditor);
            // Puts the FBD graphics settings into this manager's editor mode. The setting is
            // reached through the FBDGraphicsSettings type, not through this manager.
            FBDScreenManager.FBDGraphicsSettings.Settings.SetEditMode(operatingMode);
            this.FunctionBlockDiagram = functionBlockDiagram;
        }    

        /// <summary>
        /// Build read monitor list for device monitor
        /// </summary>
        public override void BuildReadMonitorList()
        {
            // Locks on this instance so that the clear step and the add steps of one build cannot
            // interleave with another build on the same manager.
            lock (this)
            {
                try
                {
                    // Clears the operands referenced by the previous build before the items of
                    // this build are added.
                    ClearProgramReferencedMonitorOperands();

                    foreach (WindLDR.MonitorSimulationManager.MonitorItem monitorItem in GetMonitorItemListForFBD())
                    {
                        // Each item's operand string and monitor type are resolved again through
                        // GetOperandToMonitor, and that result, not the item's stored operand
                        // object, is what goes into the read list.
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

        /// <summary>
        /// It gets the monitor item list for FBD
        /// </summary>
        /// <returns></returns>
        List<WindLDR.MonitorSimulationManager.MonitorItem> GetMonitorItemListForFBD()
        {
            // Only blocks that lie in the currently displayed rectangle are examined, so blocks
            // off screen get no monitor items.
            List<FBCommonInterfaces.IFunctionBlock> listVisibleFBItems = FunctionBlockDiagram.GetMonitoringFBsBetweenScreenArea(FunctionBlockDiagram.DisplayedRectangle);
            List<WindLDR.MonitorSimulationManager.MonitorItem> listVisibleMonitorItems = new List<WindLDR.MonitorSimulationManager.MonitorItem>();
            // Emptied on every build. The contact step, the own-operand step and the secondary
            // step below refill it.
            m_lstMonitorList.Clear();

            try
            {
                foreach (IFunctionBlock blockElement in listVisibleFBItems)
                {
                    string strAllocationNumber = blockElement.OperandStructure.AllocationNumber;
                    int blockType = blockElement.GetBlockMonitorType(0, strAllocationNumber);
                    // A value of zero means the block's own operand is not monitored. Because the
                    // contact is added inside the same branch, zero also skips the timer or
                    // counter contact.
                    int actualMonitortype= blockElement.GetActualMonitorTypeForFB();
                    // Numbering restarts at 0 for each block. The value that reaches the secondary
                    // step is 1 for a timer or counter whose own operand is monitored (contact at
                    // 0, operand at 1), and 0 for every other block.
                    int operandIndex = 0;

                    if (actualMonitortype != 0 )
                    {
                        AddTimerCounterContact(listVisibleMonitorItems, blockElement, strAllocationNumber, ref operandIndex);
                        MonitorOperand objMonitorOperand = GetOperandToMonitor(strAllocationNumber, actualMonitortype);
                        // A null operand cannot be monitored and is left out. In either case the
                        // index is not advanced for the block's own operand.
                        if (null != objMonitorOperand)
                        {
                            WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(operandIndex, objMonitorOperand, blockElement);
                            listVisibleMonitorItems.Add(blockBitAddress);
                            m_lstMonitorList.Add(blockBitAddress);
                        }
                    }
                    // The same twelve block types as in AddTimerCounterContact get their secondary
                    // operands monitored. Any other block adds at most its own operand.
                    if (blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.Timer
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.CNT
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.CUD
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.HOURMETER
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMU
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMD
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.Down_Timer
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMOU
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMOD
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.Down_Counter
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.TIMCU
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.FREQUENCYMEASURE
                        )
                    {
                        if (blockElement.ListOfSecondryOperands.Count > 0)
                        {
                            // operandIndex is passed by value and the helper increments it before
                            // each item, so secondary items continue at operandIndex + 1 and the
                            // local count here is not updated.
                            List<WindLDR.MonitorSimulationManager.MonitorItem> lstMonitorItems = CreateMonitorListForSecondryOperands(blockElement, operandIndex);
                            if (lstMonitorItems.Count > 0)
                            {
                                listVisibleMonitorItems.AddRange(lstMonitorItems);
                                // Secondary items reach m_lstMonitorList only here, because the
                                // helper builds and returns a separate list.
                                m_lstMonitorList.AddRange(lstMonitorItems);
                            }
                        }
                    }
                }
            }
            catch (System.Exception error) { throw error; }
            return listVisibleMonitorItems;
        }

        /// <summary>
        /// Adds a timer or counter block's contact (its TC bit) at the operand index and increments the index
        /// </summary>
        /// <param name="listVisibleMonitorItems"></param>
        /// <param name="blockElement"></param>
        /// <param name="strAllocationNumber"></param>
        /// <param name="operandIndex"></param>
        void AddTimerCounterContact(List<WindLDR.MonitorSimulationManager.MonitorItem> listVisibleMonitorItems, IFunctionBlock blockElement, string strAllocationNumber, ref int operandIndex)
        {
            // Adds the block's TC contact only for the twelve timer and counter types. Other types
            // leave both the lists and the index untouched.
            FBD.CommonEnumerations.FBType fbType = blockElement.FunctionBlockType;
            switch (fbType)
            {
                case FBD.CommonEnumerations.FBType.Timer:
                case FBD.CommonEnumerations.FBType.CNT:
                case FBD.CommonEnumerations.FBType.CUD:
                case FBD.CommonEnumerations.FBType.HOURMETER:
                case FBD.CommonEnumerations.FBType.TIMU:
                case FBD.CommonEnumerations.FBType.TIMD:
                case FBD.CommonEnumerations.FBType.Down_Timer:
                case FBD.CommonEnumerations.FBType.TIMOU:
                case FBD.CommonEnumerations.FBType.TIMOD:
                case FBD.CommonEnumerations.FBType.Down_Counter:
                case FBD.CommonEnumerations.FBType.TIMCU:
                case FBD.CommonEnumerations.FBType.FREQUENCYMEASURE:
                    //a TC bit is stored in an operand Index
                    MonitorOperand contact = GetOperandToMonitor(strAllocationNumber, WindLDR.Globals.Constants.MonitorTypes.TimCntOutput);
                    if (null != contact)
                    {
                        WindLDR.MonitorSimulationManager.MonitorItem contactItem = new WindLDR.MonitorSimulationManager.MonitorItem(operandIndex, contact, blockElement);
                        listVisibleMonitorItems.Add(contactItem);
                        m_lstMonitorList.Add(contactItem);
                    }
                    // The index advances even when the contact is null, so for these types the
                    // block's own operand always takes the next index.
                    operandIndex = operandIndex + 1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Secondry oprands will be compared in this function
        /// </summary>
        /// <param name="blockElement"></param>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        List<WindLDR.MonitorSimulationManager.MonitorItem> CreateMonitorListForSecondryOperands(IFunctionBlock blockElement, int operandIndex)
        {           
            List<WindLDR.MonitorSimulationManager.MonitorItem> listVisibleMonitorItems = new List<WindLDR.MonitorSimulationManager.MonitorItem>();
            // Delegates to CreateMonitorListForSecondryOperandsForFBs with the same block and
            // starting index.
            return CreateMonitorListForSecondryOperandsForFBs(blockElement, operandIndex);
        }
        /// <summary>
        /// Creates Monitoring operand list for fb's secondry operands
        /// </summary>
        /// <param name="blockElement"></param>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        List<WindLDR.MonitorSimulationManager.MonitorItem> CreateMonitorListForSecondryOperandsForFBs(IFunctionBlock blockElement, int operandIndex)
        {
            // The results are local to this call, and the caller copies them into its own lists.
            List<WindLDR.MonitorSimulationManager.MonitorItem> listVisibleMonitorItems = new List<WindLDR.MonitorSimulationManager.MonitorItem>();
            string strAllocationnumber = string.Empty;
            // Offset added to the block number when addressing the next TC, T (its preset), C (a CNT's preset) or CP device. It
            // grows once per processed secondary operand, and once more for a non-INT Counter,
            // whose value takes two devices.
            int consecutiveBlockFactor = 0;

            ///<summary>
            /// The count was required to consider Consective operands
            ///</summary>
            foreach (WindLDR.Globals.Structures.OperandStruct secondryOperand in blockElement.ListOfSecondryOperands)
            {
                // Reset for every secondary operand, because the branches below overwrite both the
                // monitor type and the allocation.
                int actualMonitortype = blockElement.GetActualMonitorTypeForFB();
                strAllocationnumber = secondryOperand.AllocationNumber;

                // A secondary operand with an empty allocation is skipped outright and moves
                // neither the index nor consecutiveBlockFactor.
                if (!string.IsNullOrEmpty(strAllocationnumber))
                {
                    // A constant secondary has no device of its own, so it is monitored through
                    // the block's numbered devices at BlockNumber plus consecutiveBlockFactor. A
                    // device secondary is monitored at its own allocation.
                    if (GlobalFunctions.GetOperandType(strAllocationnumber).Equals(Enums.EnumOperandTypes.Constant))
                    {
                        
                        // From the second processed secondary on, a Timer or Down_Timer first gets
                        // the TC bit of the next consecutive number. For example, Timer 2 with two
                        // constant presets and a start index of 1 gives T2 at 2, then TC3 at 3 and
                        // T3 at 4.
                        if (consecutiveBlockFactor > 0)
                        {
                            if (blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.Timer || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.Down_Timer)
                            {
                                strAllocationnumber = GetConsecutiveDeviceAdress("TC", blockElement.BlockNumber+ consecutiveBlockFactor);
                                actualMonitortype = WindLDR.Globals.Constants.MonitorTypes.Bit;
                                MonitorOperand objMonitorOperand = GetOperandToMonitor(strAllocationnumber, actualMonitortype);
                                operandIndex++;
                                if (null != objMonitorOperand)
                                {
                                    WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(operandIndex, objMonitorOperand, blockElement);
                                    listVisibleMonitorItems.Add(blockBitAddress);
                                }
                            }
                        }
                        // Restores the type and allocation that the TC step may have changed, so
                        // the switch starts from the secondary's own values. Block types not
                        // listed in the switch keep those values.
                        actualMonitortype = blockElement.GetActualMonitorTypeForFB();
                        strAllocationnumber = secondryOperand.AllocationNumber;

                        switch (blockElement.FunctionBlockType)
                        {
                            case FBD.CommonEnumerations.FBType.Timer:
                            case FBD.CommonEnumerations.FBType.TIMU:
                            case FBD.CommonEnumerations.FBType.TIMD:
                            case FBD.CommonEnumerations.FBType.TIMOU:
                            case FBD.CommonEnumerations.FBType.TIMOD:
                            case FBD.CommonEnumerations.FBType.Down_Timer:
                            case FBD.CommonEnumerations.FBType.TIMCU:
                            case FBD.CommonEnumerations.FBType.Down_Counter:
                                // Timer-like blocks and Down_Counter monitor the preset of the T
                                // device at the consecutive number.
                                strAllocationnumber = GetConsecutiveDeviceAdress("T", blockElement.BlockNumber + consecutiveBlockFactor);
                                actualMonitortype = WindLDR.Globals.Constants.MonitorTypes.PresetValue;
                                break;

                            case FBD.CommonEnumerations.FBType.FREQUENCYMEASURE:
                                // A frequency block monitors the CP device at the consecutive
                                // number, read as 16 bits only when its data type is Integer.
                                strAllocationnumber = GetConsecutiveDeviceAdress("CP", blockElement.BlockNumber + consecutiveBlockFactor);
                                actualMonitortype = (blockElement.DataType == Enums.EnumDataTypes.Integer) ? WindLDR.Globals.Constants.MonitorTypes.PresetValue : WindLDR.Globals.Constants.MonitorTypes.PresetValue32Bit;
                                break;

                            case FBD.CommonEnumerations.FBType.CNT:
                            case FBD.CommonEnumerations.FBType.CUD:
                            case FBD.CommonEnumerations.FBType.HOURMETER:
                                strAllocationnumber = GetConsecutiveDeviceAdress("C", blockElement.BlockNumber + consecutiveBlockFactor);
                                // A counter preset uses the 32-bit type only for data type Double.
                                // Any other data type is read as 16 bits.
                                actualMonitortype = blockElement.DataType != Enums.EnumDataTypes.Double ? WindLDR.Globals.Constants.MonitorTypes.PresetValue : WindLDR.Globals.Constants.MonitorTypes.PresetValue32Bit;
                                // A 32-bit counter (data type Double; Word for 16 bits) takes two consecutive CP numbers, so this
                                // extra step and the increment further down move the offset by 2.
                                if (blockElement.DataType == Enums.EnumDataTypes.Double) consecutiveBlockFactor++;
                                break;
                            default:
                                break;
                        }
                    }
                    else if (blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.CUD || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.HOURMETER)
                    {
                        // A CUD non-TC secondary (an hour meter's first data register) monitors three
                        // consecutive holding devices starting at its allocation. For example, D10 gives
                        // D10, D11 and D12.
                        for (int i = 0; i < 3; i++)
                        {
                            // Each of the three words takes its own index whether or not its
                            // operand resolves, and the allocation steps up by one after each
                            // word.
                            MonitorOperand objMonitorOperand = GetOperandToMonitor(strAllocationnumber, WindLDR.Globals.Constants.MonitorTypes.Word);
                            operandIndex++;
                            if (null != objMonitorOperand)
                            {
                                WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(operandIndex, objMonitorOperand, blockElement);
                                listVisibleMonitorItems.Add(blockBitAddress);
                            }
                            strAllocationnumber = GlobalFunctions.IncrementOperand(strAllocationnumber, 1);
                        }
                        // Skips the common add below, so this branch never advances
                        // consecutiveBlockFactor.
                        continue;
                    }
                    else if (blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.CNT
                        || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.FREQUENCYMEASURE)
                    {
                        // A device secondary of a counter or frequency block is read at its own
                        // allocation, as one word for Integer and as Long for any other data type.
                        actualMonitortype = blockElement.DataType == Enums.EnumDataTypes.Integer ? WindLDR.Globals.Constants.MonitorTypes.Word : WindLDR.Globals.Constants.MonitorTypes.Long;
                    }
                    else
                    {
                        // Other device secondaries repeat the constant branch's TC step for Timer
                        // and Down_Timer, then read their own allocation as one word.
                        if (consecutiveBlockFactor > 0)
                        {
                            if (blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.Timer || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.Down_Timer)
                            {
                                strAllocationnumber = GetConsecutiveDeviceAdress("TC", blockElement.BlockNumber + consecutiveBlockFactor);
                                actualMonitortype = WindLDR.Globals.Constants.MonitorTypes.Bit;
                                MonitorOperand objMonitorOperand = GetOperandToMonitor(strAllocationnumber, actualMonitortype);
                                operandIndex++;
                                if (null != objMonitorOperand)
                                {
                                    WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(operandIndex, objMonitorOperand, blockElement);
                                    listVisibleMonitorItems.Add(blockBitAddress);
                                }
                            }
                        }
                        actualMonitortype = WindLDR.Globals.Constants.MonitorTypes.Word;
                        strAllocationnumber = secondryOperand.AllocationNumber;
                    }

                    // This is the common add for every path except the CUD/HOURMETER device
                    // branch. The factor and the index both advance even when the operand does not
                    // resolve.
                    MonitorOperand objMonitorOperand1 = GetOperandToMonitor(strAllocationnumber, actualMonitortype);
                    consecutiveBlockFactor++;
                    operandIndex++;
                    if (null != objMonitorOperand1)
                    {
                        WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(operandIndex, objMonitorOperand1, blockElement);
                        listVisibleMonitorItems.Add(blockBitAddress);
                    }
                }
            }
            // After the loop, a Down_Counter adds one TC bit for each entry of
            // ListOfSecondryOperands, at BlockNumber plus 0, 1, 2 and so on. Empty entries are
            // counted here too.
            if (blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.Down_Counter)
            {
                for (int i = 0; i < blockElement.ListOfSecondryOperands.Count; i++)
                {
                    string strAllocation = GetConsecutiveDeviceAdress("TC", blockElement.BlockNumber + i);
                    MonitorOperand objMonitorOperand = GetOperandToMonitor(strAllocation, WindLDR.Globals.Constants.MonitorTypes.Bit);
                    // The pre-increment continues the numbering after the last secondary item.
                    WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(++operandIndex, objMonitorOperand, blockElement);
                    listVisibleMonitorItems.Add(blockBitAddress);
                }
            }
            else if (blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.FREQUENCYMEASURE || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.CNT)
            {
                // Counters and frequency blocks add one counter current value (C) at the block number.
                // It is read as a double word when the data type is not Word (16 bits).
                string strAllocationRelay = GetConsecutiveDeviceAdress("C", blockElement.BlockNumber);
                int monitortype = blockElement.DataType == Enums.EnumDataTypes.Word ? WindLDR.Globals.Constants.MonitorTypes.CurrentValue : WindLDR.Globals.Constants.MonitorTypes.CurrentValue32Bit;
                // This current-value item is added regardless of what the secondaries held. The
                // caller only reaches here for blocks with at least one secondary operand.
                MonitorOperand objMonitorOperand = GetOperandToMonitor(strAllocationRelay, monitortype);
                WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(++operandIndex, objMonitorOperand, blockElement);
                listVisibleMonitorItems.Add(blockBitAddress);
            }
            else if (blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.CUD || blockElement.FunctionBlockType == FBD.CommonEnumerations.FBType.HOURMETER)
            {
                // An up/down counter (CUD) and an hour meter (its hours, minutes and seconds) always add three counter
                // current values (C), at the block number plus 0, 1 and 2, each a double word when the data type is Double.
                for (int i = 0; i < 3; i++)
                {
                    // For example, block number 4 gives C4, C5 and C6.
                    strAllocationnumber = GetConsecutiveDeviceAdress("C", blockElement.BlockNumber + i);
                    MonitorOperand objMonitorOperand = GetOperandToMonitor(strAllocationnumber, blockElement.DataType != Enums.EnumDataTypes.Double ? WindLDR.Globals.Constants.MonitorTypes.CurrentValue : WindLDR.Globals.Constants.MonitorTypes.CurrentValue32Bit);
                    WindLDR.MonitorSimulationManager.MonitorItem blockBitAddress = new WindLDR.MonitorSimulationManager.MonitorItem(++operandIndex, objMonitorOperand, blockElement);
                    listVisibleMonitorItems.Add(blockBitAddress);
                }
            }
            return listVisibleMonitorItems;
        }
        /// <summary>
        /// Consecutive oprands will need to be considered
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="blockNumber"></param>
        /// <returns></returns>
        string GetConsecutiveDeviceAdress(string prefix, int blockNumber)
        {
            // Joins the prefix and number, so "T" and 5 give "T5". It passes the result through
            // IncrementOperand with a step of 0 and then converts it to allocation-number format.
            return GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.IncrementOperand(string.Format("{0}{1}", prefix, blockNumber.ToString()), 0));
        }

        /// <summary>
        /// Left empty, so for FBD programs this manager changes no element's simulation-supported
        /// flag.
        /// </summary>
        public override void UpdateSimulationSupportedFlag()
        {
            
        }
    }
}
