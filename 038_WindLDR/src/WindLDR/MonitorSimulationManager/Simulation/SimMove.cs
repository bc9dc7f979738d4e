/*
 * Simulates a move instruction that copies a 16-bit, 32-bit or float value from the source operand
 * to the destination, inverting its bits for the MoveNot coil type. When the third operand is a DC
 * constant, its number sets how many times the copy repeats. Between copies the source and
 * destination advance by the data size if SetRepeatFlag marked them. repeatFlags is the state
 * shared by SetRepeatFlag and Execute. Both flags start false, so unless they are set every
 * repetition copies the same location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimMove : InstructionImpl
    {
        /// <summary>
        /// Holds two entries, index 0 for the source and index 1 for the destination; both
        /// constructors create them as false.
        /// </summary>
        List<bool> repeatFlags;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SimMove()
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }
        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="parameter">Mnemonic</param>
        public SimMove(Parameter parameter)
            : base(parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }
        /// <summary>
        /// Emulate the Move instruction
        /// Execute the move instruction based on the data type
        /// Based data type value will be moved from one operand to another operand
        /// </summary>
        /// <param name="simulatorPLC">PLC Simulator</param>
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                // If Top of calc register returns false
                // return the control to simulator. 
                // No need to perform move since calc register
                // is false
                return;
            }
            MonitorOperand SourceOperand = m_Parameter.GetOperand(0);
            MonitorOperand DestOperand = m_Parameter.GetOperand(1);
            MonitorOperand SizeOperand = m_Parameter.GetOperand(2);
            // Without a DC size operand the move runs once. Convert.ToInt32 throws FormatException
            // if the operand string is not an integer, and a value of 0 or less skips the loop, so
            // nothing is moved.
            int replications = 1;
            if (null!=SizeOperand && SizeOperand.OperandType == EnumOperandTypes.DC)
            {
                replications = Convert.ToInt32(SizeOperand.OperandString);
            }
            for (int i = 0; i < replications; i++)
            {
                // Stays 0 if DataType matches no case, so the operands then do not advance.
                int IncrementSize = 0;
                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:
                    case EnumDataTypes.Integer:
                        {
                            IncrementSize = 1;
                            ushort Value = Get16BitValue(SourceOperand, m_Parameter.DataType, 
                                simulatorPLC,EnumOperandTypes.Register);
                            //Inverted output
                            if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.MoveNot)
                            {
                                // Inversion is bitwise, so 0x00FF becomes 0xFF00.
                                Value = (ushort)(~Value);
                            }
                            Set16BitValue(DestOperand, Value, simulatorPLC,EnumOperandTypes.DRegister);
                            break;
                        }
                    case EnumDataTypes.Double:
                    case EnumDataTypes.Long:
                        {
                            IncrementSize = 2;
                            uint Value = Get32BitValue(SourceOperand, m_Parameter.DataType, 
                                simulatorPLC, EnumOperandTypes.Register);
                            //Inverted Output
                            if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.MoveNot)
                            {
                                Value = ~Value;
                            }
                            Set32BitValue(DestOperand, Value, simulatorPLC,EnumOperandTypes.DRegister);
                            break;
                        }
                    case EnumDataTypes.Float:
                        {
                            IncrementSize = 2;
                            uint Value = Get32BitValue(SourceOperand, m_Parameter.DataType, simulatorPLC,EnumOperandTypes.Register);
                            // For Float the raw bits are inverted first and the validity test sees
                            // the inverted pattern, so MoveNot can turn a valid float into one
                            // that raises error 28.
                            if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.MoveNot)
                            {
                                Value = ~Value;
                            }
                            // An invalid value raises error 28 and leaves the destination
                            // untouched, yet the loop and the operand steps continue.
                            if (!GlobalFunctions.IsValidFloatValue(BitConverter.ToSingle(BitConverter.GetBytes(Value), 0)))
                            {
                                simulatorPLC.UserProgramExecutionEror(28);
                            }
                            else
                            {
                                Set32BitValue(DestOperand, Value, simulatorPLC, EnumOperandTypes.DRegister);

                            }
                            break;
                        }
                }
                
                //Increment the allocation number based on data type
                if (repeatFlags[0])
                {
                    // Bit-type operands step by words through IncrementWordAdress; other operands
                    // step through IncrementOperand by the same count of 1 or 2.
                    if (SourceOperand.IsBitTypeOperand())
                    {
                        SourceOperand.IncrementWordAdress(IncrementSize);
                    }
                    else
                    {
                        SourceOperand.IncrementOperand((uint)IncrementSize);
                    }
                }
                
                if (repeatFlags[1])
                {
                    if (DestOperand.IsBitTypeOperand())
                    {
                        DestOperand.IncrementWordAdress(IncrementSize);
                    }
                    else
                    {
                        DestOperand.IncrementOperand((uint)IncrementSize);
                    }
                }
                
            }
        }

        /// <summary>
        /// An index at or above the list size is ignored without error, while a negative index
        /// makes the list indexer throw.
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
