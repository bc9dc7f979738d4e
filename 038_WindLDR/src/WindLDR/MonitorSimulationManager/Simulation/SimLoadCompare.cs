/*
 * Compares the first two operands and passes the boolean to the calculation register's LOD,
 * without checking rung power first. The data type decides how the raw values are read. Word and
 * double word are read as unsigned, integer and long as the same bits reinterpreted as signed, and
 * float as the 32-bit pattern reinterpreted as a single. Compare then maps the coil type to one of
 * six relational tests.
 */
using System;
using System.Collections;
using System.Globalization;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimLoadCompare : InstructionImpl
    {
        public SimLoadCompare()
        { }

        public SimLoadCompare(Parameter parameter)
            : base(parameter)
        { }

        /// <summary>
        /// Returns true for a coil type outside the six compare codes; simPLC is not used.
        /// </summary>
        bool Compare<T>(T lhs, T rhs, int coilTypeCode, SimPLC simPLC)
        {
            bool result = true;
            // A culture on Comparer only changes how strings compare; these values are numeric, so
            // each type's own IComparable ordering decides, and both arguments share T so mixed
            // types never meet.
            Comparer c = new Comparer(new CultureInfo("es-ES", false));

            switch (coilTypeCode)
            {
                case WindLDR.Globals.Constants.CoilTypes.LoadCompareEqual:
                    {
                        return c.Compare(lhs, rhs) == 0;
                    }
                case WindLDR.Globals.Constants.CoilTypes.LoadCompareNotEqual:
                    {
                        return c.Compare(lhs, rhs) != 0;
                    }
                case WindLDR.Globals.Constants.CoilTypes.LoadCompareLessThan:
                    {
                        return c.Compare(lhs, rhs) < 0;
                    }
                case WindLDR.Globals.Constants.CoilTypes.LoadCompareGreaterThan:
                    {
                        return c.Compare(lhs, rhs) > 0;
                    }
                case WindLDR.Globals.Constants.CoilTypes.LoadCompareLessThanOrEqual:
                    {
                        return c.Compare(lhs, rhs) <= 0;
                    }
                case WindLDR.Globals.Constants.CoilTypes.LoadCompareGreaterThanOrEqual:
                    {
                        return c.Compare(lhs, rhs) >= 0;
                    }
                default:
                    return result;
            }
        }

        public override void Execute(SimPLC simPLC)
        {
            MonitorOperand SOperand = m_Parameter.GetOperand(0);
            MonitorOperand tableNumber = m_Parameter.GetOperand(1);

            // Stays true when the data type matches none of the cases, and true is then loaded.
            bool result = true;

            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    {
                        UInt16 op1A = Get16BitValue(SOperand, m_Parameter.DataType, simPLC, EnumOperandTypes.Operand);
                        UInt16 op1B = Get16BitValue(tableNumber, m_Parameter.DataType, simPLC, EnumOperandTypes.Operand);

                        if (m_Parameter.DataType == EnumDataTypes.Word)
                        {
                            result = Compare<UInt16>(op1A, op1B, m_Parameter.CoilType, simPLC);
                        }
                        else
                        {
                            // Casting to Int16 makes the same bits signed: 0xFFFF and 0x0001
                            // compare as 65535 > 1 under Word but as -1 < 1 under Integer.
                            result = Compare<Int16>((Int16)op1A, (Int16)op1B, m_Parameter.CoilType, simPLC);
                        }
                    }
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    {
                        UInt32 op2A = Get32BitValue(SOperand, m_Parameter.DataType, simPLC, EnumOperandTypes.Operand);
                        UInt32 op2B = Get32BitValue(tableNumber, m_Parameter.DataType, simPLC, EnumOperandTypes.Operand);

                        if (m_Parameter.DataType == EnumDataTypes.Double)
                        {
                            result = Compare<UInt32>(op2A, op2B, m_Parameter.CoilType, simPLC);
                        }
                        else
                        {
                            // Same reinterpretation for 32 bits, so 0x80000000 is the lowest Long
                            // but a large Double.
                            result = Compare<Int32>((Int32)op2A, (Int32)op2B, m_Parameter.CoilType, simPLC);
                        }
                    }
                    break;

                case EnumDataTypes.Float:
                    {
                        UInt32 sValue = Get32BitValue(SOperand, m_Parameter.DataType, simPLC, EnumOperandTypes.Operand);
                        UInt32 tableValue = Get32BitValue(tableNumber, m_Parameter.DataType, simPLC, EnumOperandTypes.Operand);

                        // GetBytes then ToSingle keeps the bit pattern unchanged, so 0x3F800000
                        // becomes 1.0f.
                        float sFloat = BitConverter.ToSingle(BitConverter.GetBytes(sValue), 0);
                        float tableFloat = BitConverter.ToSingle(BitConverter.GetBytes(tableValue), 0);
                        // If either float fails IsValidFloatValue, the error is raised and no
                        // comparison runs.
                        if (!GlobalFunctions.IsValidFloatValue(sFloat) || !GlobalFunctions.IsValidFloatValue(tableFloat))
                        {
                            simPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidBCD);
                        }
                        else
                        {
                            result = Compare<float>(sFloat, tableFloat, m_Parameter.CoilType, simPLC);
                        }
                    }
                    break;
            }

            // LOD is reached on every path, so this instruction always supplies a result to the
            // register.
            simPLC.GetCalcRegister().LOD(result);
        }
    }
}
