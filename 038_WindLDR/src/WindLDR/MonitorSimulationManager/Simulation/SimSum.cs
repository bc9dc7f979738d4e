/*
 * Totals a list of consecutive values starting at the first operand and stores the result in the
 * third operand while the rung has power. The list length comes from the second operand. When
 * IsFc3a holds it is the span between the start and end addresses; otherwise it is the second
 * operand's word value, checked against a minimum of 1 and the device range. Word lists are summed
 * or XORed according to IsAddition, and the other types are always summed, with double word and
 * long setting bit 8003 when the total is rejected.
 */
using System;
using System.Text;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimSum : InstructionImpl
    {
        /// <summary>
        /// Smallest list length accepted outside the IsFc3a path; 0 raises the less-than-minimum
        /// error.
        /// </summary>
        private const int SUM_S2_MIN = 1;

        /// <summary>
        /// Read only by the Word case, where true sums and false XORs the values; set through
        /// IsAddition.
        /// </summary>
        private bool isAddition;

        public SimSum()
        { }

        public SimSum(Parameter parameter)
            : base(parameter)
        { }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Do not execute if no power is on rail
            if (!simulatorPLC.GetCalcRegister().Top())
            { return; }

            MonitorOperand searchingStartOp = m_Parameter.GetOperand(0);
            MonitorOperand searchingListCount = m_Parameter.GetOperand(1);
            MonitorOperand searchingDestination = m_Parameter.GetOperand(2);

            int listCount;

            if (simulatorPLC.IsFc3a())
            {
                // Start and end must be the same operand type and in ascending order; otherwise
                // the instruction returns with no error and no write.
                if (searchingStartOp.OperandType != searchingListCount.OperandType)
                {
                    return;
                }

                if (searchingStartOp.AllocationNumber > searchingListCount.AllocationNumber)
                {
                    return;
                }

                // Both addresses are inclusive: start 10 and end 14 give 5 values.
                listCount = (searchingListCount.AllocationNumber - searchingStartOp.AllocationNumber) + 1;
            }
            else
            {
                // Read as an unsigned word, so the count can be 0 to 65535 before the checks
                // below.
                listCount = Get16BitValue(searchingListCount, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);

                if (listCount < SUM_S2_MIN)
                {
                    simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorSUMSLessThanMin);
                    return;
                }

                // listCount - 1 elements past the start must stay in range for the data type's
                // width.
                if (!searchingStartOp.IsValidOperandRange(m_Parameter.DataType, listCount - 1))
                {
                    simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandRange);
                    return;
                }
            }

            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                    {
                        // The 32-bit accumulator lets a word sum pass 16 bits: three values of
                        // 0xFFFF give 0x2FFFD, stored as a double word, whereas an XOR never
                        // exceeds 0xFFFF and is stored as one word.
                        UInt32 addition = 0;
                        for (int i = 0; i < listCount; ++i)
                        {
                            UInt32 value = Get16BitValue(searchingStartOp, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                            if (IsAddition)
                            {
                                addition += value;
                            }
                            else
                            {
                                addition = addition ^ value;
                            }

                            // IncrementWordAdress moves searchingStartOp itself, one word per
                            // 16-bit element here and two per 32-bit element below.
                            searchingStartOp.IncrementWordAdress(1);
                        }

                        if (IsAddition)
                        {
                            Set32BitValue(searchingDestination, addition, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                        }
                        else
                        {
                            Set16BitValue(searchingDestination, (UInt16)addition, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                        }
                    }
                    break;
                case EnumDataTypes.Integer:
                    {
                        Int16 addition = 0;
                        for (int i = 0; i < listCount; ++i)
                        {
                            addition += (Int16)Get16BitValue(searchingStartOp, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                            searchingStartOp.IncrementWordAdress(1);
                        }

                        // The cast sign-extends, so a total of -3 is stored as 0xFFFFFFFD across
                        // two words.
                        Set32BitValue(searchingDestination, (UInt32)addition, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Double:
                    {
                        Int64 addition = 0;
                        for (int i = 0; i < listCount; ++i)
                        {
                            // The 64-bit accumulator holds the exact total of the unsigned 32-bit
                            // values, so the total passed to WithinValidRange is not truncated.
                            addition += Get32BitValue(searchingStartOp, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                            searchingStartOp.IncrementWordAdress(2);
                        }

                        if (GlobalFunctions.WithinValidRange<UInt32>(addition))
                        {
                            // Bit 8003 is cleared when the total is accepted and set, with an
                            // error, when it is not; the low 32 bits are stored in both cases.
                            simulatorPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                        }
                        else
                        {
                            simulatorPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                            simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorSUMSLessThanMin);
                        }

                        Set32BitValue(searchingDestination, (UInt32)addition, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Long:
                    {
                        Int64 addition = 0;
                        for (int i = 0; i < listCount; ++i)
                        {
                            // Each value is read as signed before adding, so 0xFFFFFFFF
                            // contributes -1.
                            addition += (int)Get32BitValue(searchingStartOp, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand);
                            searchingStartOp.IncrementWordAdress(2);
                        }
                        
                        if (GlobalFunctions.WithinValidRange<int>(addition))
                        {
                            simulatorPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, false);
                        }
                        else
                        {
                            simulatorPLC.WriteOneBitOperand(EnumOperandTypes.OperationStatus, 8003, true);
                            simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorSUMSLessThanMin);
                        }

                        Set32BitValue(searchingDestination, (UInt32)addition, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Float:
                    {
                        float addition = 0;
                        for (int i = 0; i < listCount; ++i)
                        {
                            float value = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(searchingStartOp, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand)), 0);

                            // A single invalid element raises the error and returns before
                            // anything is written.
                            if (!GlobalFunctions.IsValidFloatValue(value))
                            {
                                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidBCD);
                                return;
                            }

                            addition += value;
                            searchingStartOp.IncrementWordAdress(2);
                        }

                        // The total passes through CheckFloatResult and is validated again before
                        // its bit pattern is stored.
                        addition = CheckFloatResult(simulatorPLC, addition);

                        if (GlobalFunctions.IsValidFloatValue(addition))
                        {
                            UInt32 additionUint = 0;

                            try
                            {
                                additionUint = BitConverter.ToUInt32(BitConverter.GetBytes(addition), 0);
                            }
                            catch
                            {
                                additionUint = 0;
                            }

                            Set32BitValue(searchingDestination, additionUint, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                        }
                        else
                        {
                            // Set to max value of 7FFFFFFF
                            Set32BitValue(searchingDestination, 0x7FFFFFFF, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the Word case reads this flag; it stays false unless set before Execute.
        /// </summary>
        public bool IsAddition
        {
            get { return isAddition; }
            set { isAddition = value; }
        }
    }
}
