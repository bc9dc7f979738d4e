using System;
using System.Collections.Generic;
using System.Timers;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using MonitorTypes = WindLDR.Globals.Constants.MonitorTypes;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.MessageHandler;
using WindLDR.TagManager;
using System.Linq;

namespace WindLDR.MonitorSimulationManager
{
    #region OperandToMonitor Class

    /// <summary>
    /// Declaration of OperandToMonitor class to join operands for monitoring
    /// </summary>
    class OperandToMonitor : IOperandToMonitor
    {
        #region Private Variables

        /// <summary>
        /// operand object
        /// </summary>
        IMonitorOperand operand;

        /// <summary>
        /// number of Bytes
        /// </summary>
        int numberOfBytes;

        /// <summary>
        /// list of items to update
        /// </summary>
        List<IItemToUpdate> itemsToUpdate;

        IPlc plc;

        /// <summary>
        /// Start Allocation Number
        /// </summary>
        int startAllocationNumber;

        /// <summary>
        /// end Allocation Number
        /// </summary>
        int endAllocationNumber;

        /// <summary>
        /// To identify the editor mode.
        /// </summary>
        EnumEditorMode editorMode;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OperandToMonitor"/> class.
        /// </summary>
        /// <param name="itemToUpdate">The item to update.</param>
        /// 
        public OperandToMonitor(IItemToUpdate itemToUpdate, IPlc plc, EnumEditorMode editorMode)
        {
            this.editorMode = editorMode;
            this.operand = itemToUpdate.Operand;
            this.numberOfBytes = itemToUpdate.GetNBytesToRead();
            // LDScRW and PDScRW are monitored through their base operand, the part before '.',
            // with 2 bytes per operand.
            if (operand.OperandType == EnumOperandTypes.LDScRW || operand.OperandType == EnumOperandTypes.PDScRW)
            {
                IMonitorOperand newOperand = new MonitorOperand(operand.OperandString.Split('.')[0]);
                this.operand = newOperand;
                numberOfBytes = itemToUpdate.NumberOfOperands * 2;
            }
            else if (itemToUpdate.Operand.MonitorType == MonitorTypes.BitPattern)
            {
                int temp = operand.AllocationNumber;
                if (operand.ShouldBeInTalviniaOctalFormat())
                {
                    // Bit patterns are read from the start of their group: the tens boundary for
                    // operands in octal-style numbering, otherwise the 8-bit boundary. For
                    // example, 13 becomes 10 in the first case and 8 in the second.
                    temp = (temp / 10) * 10;
                }
                else
                {
                    temp = (temp / 8) * 8;
                }
                if (operand.AllocationNumber != temp)
                {
                    IMonitorOperand newOperand = new MonitorOperand((operand.OperandString[0]).ToString() + temp);
                    this.operand = newOperand;
                }
            }
            
            itemsToUpdate = new List<IItemToUpdate>();
            itemsToUpdate.Add(itemToUpdate);
            this.plc = plc;
            // Both bounds come from the original item's allocation number, not from the aligned
            // operand. startAllocationNumber never changes after this.
            endAllocationNumber = startAllocationNumber = itemToUpdate.Operand.AllocationNumber;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public bool Add(IItemToUpdate item)
        {
            // On FT1A display models, PDT and LDT items always start a group of their own.
            if ((GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType)) && (item.Operand.OperandType == EnumOperandTypes.PDT || item.Operand.OperandType == EnumOperandTypes.LDT))
            {
                // For FT1A PLC, it is not allowed to add PDT or LDT operand with any other type operand
                return false;
            }

            IMonitorOperand operandToJoin = item.Operand;
            int numberOfBytesToJoin = item.GetNBytesToRead();
            if (item.Operand.MonitorType == MonitorTypes.BitPattern 
                && item.Operand.OperandType != EnumOperandTypes.LDScRW && item.Operand.OperandType != EnumOperandTypes.PDScRW)
            {
                int temp = operandToJoin.AllocationNumber;
                if (operandToJoin.ShouldBeInTalviniaOctalFormat())
                {
                    temp = (temp / 10) * 10;
                }
                else
                {
                    temp = (temp / 8) * 8;
                }
                if (operandToJoin.AllocationNumber != temp)
                {
                    MonitorOperand newOperand = new MonitorOperand((operandToJoin.OperandString[0]).ToString() + temp);
                    operandToJoin = newOperand;
                }
            }


            // Join may replace operand and always sets numberOfBytes; the item is recorded only
            // when it succeeds.
            if (Join(operandToJoin, numberOfBytesToJoin))
            {
                itemsToUpdate.Add(item);
                //Joining new items can change end Allocation number as well
                endAllocationNumber = System.Math.Max(operandToJoin.AllocationNumber, endAllocationNumber);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the specified operand to monitor.
        /// </summary>
        /// <param name="operandToMonitor">The operand to monitor.</param>
        /// <returns></returns>
        public bool Add(IOperandToMonitor operandToMonitor)
        {
            IMonitorOperand operandToJoin = operandToMonitor.Operand;
            int numberOfBytesToJoin = operandToMonitor.NumberOfBytes;

            if (Join(operandToJoin, numberOfBytesToJoin))
            {
                foreach (ItemToUpdate item in operandToMonitor.ItemsToUpdate)
                {
                    itemsToUpdate.Add(item);
                }
                //Joining new items can change end Allocation number as well
                endAllocationNumber = System.Math.Max(operandToMonitor.EndAllocationNumber, endAllocationNumber);
                return true;
            }
            return false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Joins the specifed operand & NumberOfbytes with the existing items
        /// </summary>
        /// <param name="operandToJoin"></param>
        /// <param name="numberOfBytesToJoin"></param>
        /// <returns></returns>
        private bool Join(IMonitorOperand operandToJoin, int numberOfBytesToJoin)
        {
            // The groups are built from the first item's operand and widened one item at a time;
            // operand and numberOfBytes describe the current group.
            TagRangeList list = ConfigurationManager.Instance.GetTagRange();

            //If any of the operand is empty then return false
            if (operand.OperandString.Equals(string.Empty) || operandToJoin.OperandString.Equals(string.Empty))
                return false;

            // Differing types may join only as the SD/LDScRW or MC/PDScRW pairs. A joining LDScRW
            // or PDScRW has its byte count doubled.
            if (operand.OperandType != operandToJoin.OperandType)
            {
                //If operand type is different then also Join operation should not fail.
                //(SDs and LDScRWs) or (MCs and PDScRWs) should now mix and make a single contigous operand
                if (((operand.OperandType == EnumOperandTypes.SD) && (operandToJoin.OperandType == EnumOperandTypes.LDScRW)) ||
                    ((operand.OperandType == EnumOperandTypes.LDScRW) && (operandToJoin.OperandType == EnumOperandTypes.SD)) ||
                    ((operand.OperandType == EnumOperandTypes.MC) && (operandToJoin.OperandType == EnumOperandTypes.PDScRW)) ||
                    ((operand.OperandType == EnumOperandTypes.PDScRW) && (operandToJoin.OperandType == EnumOperandTypes.MC)))
                {
                    if (operandToJoin.OperandType == EnumOperandTypes.LDScRW || operandToJoin.OperandType == EnumOperandTypes.PDScRW)
                    {
                        numberOfBytesToJoin = numberOfBytesToJoin * 2;
                    }
                }
                else
                {
                    return false;
                }
            }

            ///For FC5A PLC: SD memory is having the memory range from SD0 to SD5999 (6000 registers).
            /// Distance beween SDs should be calculate correctly.
            ///For FT1A PLC: D memory is having the memory range from D0 to D7999 (d memory and SD memory are continuos).
            /// Distance beween Ds should be calculate correctly.
            if (operand.OperandType == EnumOperandTypes.SD)
            {
                int operandToJoinTemp = operandToJoin.AllocationNumber;
                int operandTemp = operand.AllocationNumber;

                // SD operands never join across 8000, and also not across 2000 on FC5A. On FT1A
                // they never join across the end of the first data register range.
                if ((Math.Min(operandToJoinTemp, operandTemp) < 8000) && (Math.Max(operandToJoinTemp, operandTemp) >= 8000))
                {
                    return false;
                }

                if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                {
                    if ((Math.Min(operandToJoinTemp, operandTemp) < 2000) && (Math.Max(operandToJoinTemp, operandTemp) >= 2000))
                    {
                        return false;
                    }
                }
                else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    if ((Math.Min(operandToJoinTemp, operandTemp) <= (list.DataRegister[0].EndRange))
                        && ((list.DataRegister[0].EndRange) < Math.Max(operandToJoinTemp, operandTemp)))
                    {
                        return false;
                    }
                }
            }

            //For FC4A : X memory and XD memory are at different memory starting point, they are not overlapping. So need to block that scenario. From XD-1300 to X-1299.
            if ((plc.IsFc4a()) && operand.OperandType == EnumOperandTypes.InputRelay)
            {
                int operandToJoinTemp = operandToJoin.AllocationNumber;
                int operandTemp = operand.AllocationNumber;

                if ((Math.Min(operandToJoinTemp, operandTemp) < 1300) && (Math.Max(operandToJoinTemp, operandTemp) >= 1300))
                {
                    return false;
                }
            }

            //Operands of this type are only joined within the same block of 10 (communication may fail and CPU will throw frame error).
            if (operand.OperandType == EnumOperandTypes.InputRelay)
            {
                int a_iOperandNumberToJoin = operandToJoin.AllocationNumber;
                int a_iOperandNumber = operand.AllocationNumber;

                if ((a_iOperandNumberToJoin / 10) != (a_iOperandNumber / 10))
                {
                    return false;
                }
            }

            if (GlobalFunctions.IsBitTypeOperand(operandToJoin.OperandType))
            {
                MonitorOperand newOperand = new MonitorOperand(operandToJoin.OperandString);
                // The joining operand is advanced by its bit count, and the join is refused if the
                // resulting address falls outside the PLC's valid range.
                newOperand.IncrementOperand((uint)(numberOfBytesToJoin * 8));
                string operandString = newOperand.OperandString;
                if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandString) != 1)
                {
                    return false;
                }
            }
            uint allocationNumber = (uint)(operandToJoin.AllocationNumber);
            uint newOperandToAllocationNumber = (uint)(operand.AllocationNumber);

            //** SR 791670 - Fix for joining two bit type operands (either X&Y or R&M . 
            // or the talvinia octal type as shown in this case. otherwise the joining won't work.

            uint startAddr;
            uint endAddr;
            uint newStartAddr;
            uint newEndAddr;
            int maxGap;
            int maxSpan;

            // Addresses are worked out in bits for bit types and in words for word types, with
            // octal-style numbers turned into plain integers first. maxGap limits the unused
            // addresses between the two ranges, and maxSpan limits the bytes in the merged
            // request.
            if (operand.ShouldBeInTalviniaOctalFormat() && operand.IsBitTypeOperand())
            {
                startAddr = GlobalFunctions.TalviniaOctalToInteger(allocationNumber);
                endAddr = (uint)((GlobalFunctions.TalviniaOctalToInteger(allocationNumber)) + (numberOfBytesToJoin * 8) - 1);
                newStartAddr = GlobalFunctions.TalviniaOctalToInteger(newOperandToAllocationNumber);
                newEndAddr = (uint)((GlobalFunctions.TalviniaOctalToInteger(newOperandToAllocationNumber)) + (numberOfBytes * 8) - 1);
                
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                {
                    maxSpan = 128;
                }
                else
                {
                    maxSpan = 200;
                }
                maxGap = 88;   //constant (10*8+8)
            }
            else
            {
                if (operand.OperandType == EnumOperandTypes.MC && this.editorMode == EnumEditorMode.OnlineWithMonitor)
                {
                    if (operand.IsBitTypeOperand())
                    {
                        startAddr = allocationNumber;
                        endAddr = (uint)(allocationNumber + (numberOfBytesToJoin * 8) - 1);
                        newStartAddr = newOperandToAllocationNumber;
                        newEndAddr = (uint)(newOperandToAllocationNumber + (numberOfBytes * 8) - 1);
                        maxGap = 88;  //constant (10*8+8)
                        if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                        {
                            maxSpan = 128;
                        }
                        else
                        {
                            maxSpan = 200;
                        }
                    }
                    else
                    {
                        startAddr = allocationNumber;
                        endAddr = (uint)(allocationNumber + (numberOfBytesToJoin / 2) - 1);
                        newStartAddr = newOperandToAllocationNumber;
                        newEndAddr = (uint)(newOperandToAllocationNumber + (numberOfBytes / 2) - 1);
                        maxGap = 5; //constant (5)

                        if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                        {
                            maxSpan = 128;
                        }
                        else
                        {
                            maxSpan = 200;
                        }
                    }
                }
                else
                {
                    if (operand.ShouldBeInTalviniaOctalFormat())
                    {
                        startAddr = GlobalFunctions.TalviniaOctalToInteger(allocationNumber);
                        endAddr = (uint)((GlobalFunctions.TalviniaOctalToInteger(allocationNumber)) + (numberOfBytesToJoin / 2) - 1);
                        newStartAddr = GlobalFunctions.TalviniaOctalToInteger(newOperandToAllocationNumber);
                        newEndAddr = (uint)((GlobalFunctions.TalviniaOctalToInteger(newOperandToAllocationNumber)) + (numberOfBytes / 2) - 1);
                        maxGap = 5; //constant (5)
                        
                        if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                        {
                            maxSpan = 128;
                        }
                        else
                        {
                            maxSpan = 200;
                        }                       
                    }
                    else
                    {
                        if (operand.IsBitTypeOperand() && operand.OperandType != EnumOperandTypes.Timer && operand.OperandType != EnumOperandTypes.Counter)
                        {
                            //** SR 791670 - Fix for joining two bit type operands (either X&Y or R&M . 
                            // or the talvinia octal type as shown in this case. otherwise the joining won't work.
                            startAddr = allocationNumber;
                            endAddr = (uint)(allocationNumber + (numberOfBytesToJoin * 8) - 1);
                            newStartAddr = newOperandToAllocationNumber;
                            newEndAddr = (uint)(newOperandToAllocationNumber + (numberOfBytes * 8) - 1);

                            maxGap = 88; //constant (10*8+8)
                            
                            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                            {
                                maxSpan = 128;
                            }
                            else
                            {
                                maxSpan = 200;
                            }
                        }
                        else
                        {
                            startAddr = allocationNumber;
                            endAddr = (uint)(allocationNumber + (numberOfBytesToJoin / 2) - 1);
                            newStartAddr = newOperandToAllocationNumber;
                            newEndAddr = (uint)(newOperandToAllocationNumber + (numberOfBytes / 2) - 1);
                            if (operand.OperandType == EnumOperandTypes.Timer
                                || operand.OperandType == EnumOperandTypes.Counter)
                            {
                                // Timer and counter status reads allow a gap of at most 2. The
                                // span limit is 96 on OpenNet PLCs and 40 otherwise.
                                if(plc.IsOpenNet())
                                {
                                    maxGap = 2;
                                    maxSpan = 96;
                                }
                                else
                                {
                                    maxGap = 2;
                                    maxSpan = 40;
                                }
                            }
                            else
                            {
                                maxGap = 5;//constant(5)
                                
                                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                                {
                                    maxSpan = 128;
                                }
                                else
                                {
                                    maxSpan = 200;
                                }
                            }
                        }
                    }
                }
            }

            //  For word type operands a range of 200 only is supported with one protocol packet for FC6A PLC. more than that should be split into two.
            
            int span = (int)(Math.Max(newEndAddr, endAddr) - Math.Min(newStartAddr, startAddr) + 1);
            // gap is unsigned. When the ranges overlap it wraps to a large value, but the (int)
            // cast below turns it back into a negative number, so overlapping ranges still pass.
            uint gap = Math.Max(newStartAddr, startAddr) - Math.Min(newEndAddr, endAddr) - 1;
            // getting a span of 205 for 3 tagnames (E0-E4-E5)
            int numberOfAddr;

            if (operand.IsBitTypeOperand() && operand.OperandType != EnumOperandTypes.Timer && operand.OperandType != EnumOperandTypes.Counter)
            {
                //** SR 791670 - Fix for joining two bit type operands (either X&Y or R&M . 
                // or the talvinia octal type as shown in this case. otherwise the joining won't work.
                
                // New one is the new span for the operand for which the range is set
                numberOfAddr = span / 8;
                // A bit span rounds up to whole bytes, for example 20 bits become 3 bytes.
                if (span % 8 != 0)
                {
                    numberOfAddr++;
                }
            }
            else
            {
                numberOfAddr = span * 2;
            }

            // max gap -> maximumBytes between starting and final operand -> 88 , normal span -> 128, bit type in talvinia and octal
            // max gap -> 5, span -> 200, Normal span and bit type not in Talvinia or octal format
            if ((int)gap <= maxGap && numberOfAddr <= maxSpan)
            {
                if (startAddr < newStartAddr)
                {
                    IMonitorOperand newOperandToMonitor = operandToJoin;
                    if (operandToJoin.OperandType == EnumOperandTypes.LDScRW || operandToJoin.OperandType == EnumOperandTypes.PDScRW)
                    {
                        newOperandToMonitor = new MonitorOperand(newOperandToMonitor.OperandString.Split('.')[0]);
                    }
                    operand = newOperandToMonitor;
                }
                
                // numberOfBytes now covers the whole merged span, including the gap, not just the
                // sum of the two parts.
                numberOfBytes = numberOfAddr;
                return true;
            }

            return false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the operand.
        /// </summary>
        /// <value>The operand.</value>
        public IMonitorOperand Operand
        {
            get
            {
                return operand;
            }
            set
            {
                operand = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of bytes.
        /// </summary>
        /// <value>The number of bytes.</value>
        public int NumberOfBytes
        {
            get
            {
                return numberOfBytes;
            }
            set
            {
                numberOfBytes = value;
            }
        }

        /// <summary>
        /// Gets or sets the items to update.
        /// </summary>
        /// <value>The items to update.</value>
        public List<IItemToUpdate> ItemsToUpdate
        {
            get
            {
                return itemsToUpdate;
            }
            set
            {
                itemsToUpdate = value;
            }

        }

        /// <summary>
        /// Property used to get StartAllocationNumber
        /// </summary>
        public int StartAllocationNumber
        {
            get { return startAllocationNumber; }
        }

        /// <summary>
        /// Property used to get EndAllocationNumber
        /// </summary>
        public int EndAllocationNumber
        {
            get { return endAllocationNumber; }
        }

        #endregion
    }
    #endregion

    #region ItemToUpdate Class

    /// <summary>
    /// Declaration of ItemToUpdate Class to keep item that need to be updated
    /// </summary>
    class ItemToUpdate : IItemToUpdate
    {
        /// <summary>
        /// Declaration of Operand variable to keep current operand
        /// </summary>
        IMonitorOperand operand;

        /// <summary>
        /// variable to keep Number of operands
        /// </summary>
        int numberOfOperands;

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemToUpdate"/> class.
        /// </summary>
        /// <param name="operand">The operand.</param>
        /// <param name="numberOfOperands">The number of operands.</param>
        public ItemToUpdate(IMonitorOperand operand, int numberOfOperands)
        {
            // The cast throws InvalidCastException for any IMonitorOperand that is not a
            // MonitorOperand.
            this.operand = (MonitorOperand)operand;
            this.numberOfOperands = numberOfOperands;
        }

        /// <summary>
        /// Gets the n bytes to read.
        /// </summary>
        /// <returns></returns>
        public int GetNBytesToRead()
        {
            // Bit operands round up to whole bytes, so 10 bits need 2 bytes; word operands need 2
            // bytes each.
            int numberOfBytes = 0;
            if (operand.IsBitTypeOperand())
            {
                numberOfBytes = numberOfOperands / 8;

                if (numberOfOperands % 8 != 0)
                {
                    numberOfBytes++;
                }
            }
            else
            {
                numberOfBytes = (numberOfOperands * 2);
            }

            return numberOfBytes;
        }

        /// <summary>
        /// Gets or sets the operand.
        /// </summary>
        /// <value>The operand.</value>
        public IMonitorOperand Operand
        {
            get
            {
                return operand;
            }
            set
            {
                operand = value;
            }
        }
        /// <summary>
        /// Gets or sets the number of operands.
        /// </summary>
        /// <value>The number of operands.</value>
        public int NumberOfOperands
        {
            get
            {
                return numberOfOperands;
            }
            set
            {
                numberOfOperands = value;
            }
        }
    }

    #endregion
}
