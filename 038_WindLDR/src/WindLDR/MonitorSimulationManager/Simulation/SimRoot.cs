/*
 * Computes a square root from the first operand into the second. Word and double word results are
 * scaled integers: the source's root times 100 or 10000, truncated. A float source is validated,
 * rooted and stored as its IEEE bit pattern. When IsFc4a and IsOperatingInterruptProg both hold,
 * the call is refused before the power check, and other data types do nothing.
 */
using System;
using System.Text;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimRoot : InstructionImpl
    {
        public SimRoot()
        { }

        public SimRoot(Parameter parameter)
            : base(parameter)
        { }

        public override void Execute(SimPLC simulatorPLC)
        {
            // Immediate abort if executing within the interrupt program
            if (simulatorPLC.IsFc4a() && simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.AbortWithinInterruptHandling);
                // Besides the error, the register is ANDed with false before leaving.
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            // Do not execute if no power is on rail
            if (!simulatorPLC.GetCalcRegister().Top())
            { return; }

            MonitorOperand searchingSource = m_Parameter.GetOperand(0);
            MonitorOperand searchingDest = m_Parameter.GetOperand(1);

            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                    {
                        // Example: source 2 gives sqrt 1.41421 * 100 = 141.42, truncated to 141;
                        // the largest source 65535 gives 25599, so the cast never overflows.
                        UInt16 value = (ushort)(Math.Sqrt(Get16BitValue(searchingSource, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand)) * 100);
                        Set16BitValue(searchingDest, value, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Double:
                    {
                        // Source 2 gives 14142; 0xFFFFFFFF gives about 655359999, still within
                        // UInt32.
                        UInt32 value = (uint)(Math.Sqrt(Get32BitValue(searchingSource, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand)) * 10000);
                        Set32BitValue(searchingDest, value, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
                case EnumDataTypes.Float:
                    {
                        float value = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(searchingSource, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.MonitorValuesOperand)), 0);

                        if (!GlobalFunctions.IsValidFloatValue(value))
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidBCD);
                            return;
                        }
                        // Negative inputs are refused with the same error code as invalid floats,
                        // leaving the destination unchanged.
                        if (value < 0)
                        {
                            simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidBCD);
                            return;
                        }

                        float floatValue = Convert.ToSingle(Math.Sqrt(value));

                        // The root passes through CheckFloatResult before its bits are stored.
                        floatValue = CheckFloatResult(simulatorPLC, floatValue);

                        UInt32 uint32Value = 0;
                        try
                        {
                            // Converts the float's four bytes back to its 32-bit pattern for
                            // storage as a double word.
                            uint32Value = BitConverter.ToUInt32(BitConverter.GetBytes(floatValue), 0);
                        }
                        catch 
                        {
                            uint32Value = 0;
                        }

                        Set32BitValue(searchingDest, uint32Value, simulatorPLC, EnumOperandTypes.MonitorValuesResult);
                    }
                    break;
            }
        }
    }
}
