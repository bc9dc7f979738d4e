/*
 * Moves one or more words, double words or floats from a source to a destination, each displaced
 * by an index offset. The NOT coil type inverts the bits first. Operands 2 and 4 hold the offsets
 * for source operand 1 and destination operand 3, and an offset operand that is a constant counts
 * as 0. After both shifted operands pass a range check, the loop runs m_RepCnt times and checks
 * both addresses before each copy. The source or destination advances only when its repeat flag,
 * set from outside through SetRepeatFlag, is true. With neither flag set, every pass rewrites the
 * same destination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Simulator support for IMOV(Index-modified move) command
    /// </summary>
    class SimIMove : InstructionImpl
    {
        // Flags for source 1 and destination repeats
        private List<bool> repeatFlags;

        public SimIMove()
        {
            // Index 0 is the source flag and index 1 the destination flag. Both start false, and
            // SetRepeatFlag can only overwrite these two slots.
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public SimIMove(Parameter a_Parameter)
            : base(a_Parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            // Get operands
            DataClasses.Online.MonitorOperand operand1 = m_Parameter.GetOperand(0);

            DataClasses.Online.MonitorOperand operand2 = m_Parameter.GetOperand(1);

            DataClasses.Online.MonitorOperand operand3 = m_Parameter.GetOperand(2);

            DataClasses.Online.MonitorOperand operand4 = m_Parameter.GetOperand(3);

            // Example: a source at D100 with an offset register holding 5 reads D105.
            ushort indexBias_Operand2 = 0;
            if (operand2.OperandType != EnumOperandTypes.ECONSTANT)
            {
                indexBias_Operand2 = Get16BitValue(operand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
            }

            ushort indexBiass_OperandD = 0;
            if (operand4.OperandType != EnumOperandTypes.ECONSTANT)
            {
                indexBiass_OperandD = Get16BitValue(operand4, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
            }

            // The shifted address must exist before the operand is moved.
            if (!operand1.IsValidOperandRange(EnumDataTypes.NoDataType, indexBias_Operand2))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }

            operand1.IncrementWordAdress(indexBias_Operand2);


            if (!operand3.IsValidOperandRange(EnumDataTypes.NoDataType, indexBiass_OperandD))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }

            // Both operands now point at their indexed addresses for the whole loop.
            operand3.IncrementWordAdress(indexBiass_OperandD);

            int incrementValue = 1;

            for (int i = 0; i < m_Parameter.m_RepCnt; i++)
            {
                // Checked again on every pass because repeat flags move the operands. A pass that
                // runs off the device area aborts, and copies from earlier passes stay written.
                if (!operand1.IsValidOperandRange(EnumDataTypes.NoDataType, 0) ||
                    !operand3.IsValidOperandRange(EnumDataTypes.NoDataType, 0))
                {
                    simulatorPLC.UserProgramExecutionEror(1);
                    return;
                }

                // For other data types nothing is copied, but flagged operands still advance by
                // the current incrementValue, which starts at 1.
                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:
                        {
                            incrementValue = 1;
                            ushort src = Get16BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                            // In the NOT form the complement is stored, so 0x00FF becomes 0xFF00.
                            if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.MoveIndirectNot)
                            { 
                                // Invert all the bits of the source
                                src = (ushort)~src;
                            }
                            Set16BitValue(operand3, src, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                        }
                        break;

                    case EnumDataTypes.Double:
                        {
                            // Double and float values take two words, so a repeated operand
                            // advances by 2 per pass.
                            incrementValue = 2;
                            UInt32 src = Get32BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                            if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.MoveIndirectNot)
                            { 
                                // Invert all the bits of the source
                                src = ~src;
                            }
                            Set32BitValue(operand3, src, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                        }
                        break;

                    case EnumDataTypes.Float:
                        {
                            incrementValue = 2;
                            UInt32 src = Get32BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                            // An invalid float is not copied. Error 28 is reported and the loop
                            // goes on to the next repetition.
                            if (!Globals.Functions.GlobalFunctions.IsValidFloatValue(BitConverter.ToSingle(BitConverter.GetBytes(src), 0)))
                            {
                                simulatorPLC.UserProgramExecutionEror(28);
                            }
                            else
                            {
                                Set32BitValue(operand3, src, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                            }
                        }
                        break;
                }

                if (repeatFlags[0])
                {
                    operand1.IncrementWordAdress(incrementValue);
                }

                if (repeatFlags[1])
                {
                    operand3.IncrementWordAdress(incrementValue);
                }
            }
        }
        /// <summary>
        /// Only indexes 0 and 1 exist; 2 and higher are ignored.
        /// </summary>
        public void SetRepeatFlag(int operandNumber, bool flag)
        {
            if (operandNumber < repeatFlags.Count)
            {
                repeatFlags[operandNumber] = flag;
            }
        }
    }
}
