/*
 * Converts a 16-bit or 32-bit value between binary and BCD when the calculation register's top is
 * true. The HexToBcd coil type converts binary to BCD, and any other coil type converts BCD to
 * binary. The source is read at the parameter's data type and the converted value goes to the
 * destination. If the conversion helper returns -1, the invalid-BCD error is raised and the
 * destination is left unchanged. Data types other than Integer and Long do nothing.
 */
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimHTOB_BTOH : InstructionImpl
    {
        private List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

        public SimHTOB_BTOH()
        { }

        public SimHTOB_BTOH(Parameter a_Parameter) : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand opds = m_Parameter.GetOperand(0);

            MonitorOperand opdd1 = m_Parameter.GetOperand(1);

            int transferValue = 0;
            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Integer:
                    ushort sourceValue = Get16BitValue(opds, m_Parameter.DataType, a_SimPLC);
                    if (m_Parameter.CoilType == (int)WindLDR.Globals.Constants.CoilTypes.HexToBcd)
                    {
                        // Four digits fit the 16-bit word; the Long branch below passes eight.
                        transferValue = WindLDR.Globals.Functions.GlobalFunctions.HexToBCD(sourceValue, 4);
                        if (transferValue == -1)
                        {
                            // The break leaves the switch before the write, so a failed conversion
                            // stores nothing.
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidBCD);
                            break;
                        }
                    }
                    else
                    {
                        transferValue = WindLDR.Globals.Functions.GlobalFunctions.BCDToHex(sourceValue, 4);
                        if (transferValue == -1)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidBCD);
                            break;
                        }
                    }

                    // Reached only when the helper did not return -1. The int result is narrowed
                    // to the 16-bit destination.
                    ushort resultValue = (ushort)transferValue;
                    Set16BitValue(opdd1, resultValue, a_SimPLC);
                    break;
                case EnumDataTypes.Long:
                    uint sourceValue32 = Get32BitValue(opds, m_Parameter.DataType, a_SimPLC);
                    if (m_Parameter.CoilType == (int)WindLDR.Globals.Constants.CoilTypes.HexToBcd)
                    {
                        // Same -1 check as the 16-bit branch, with eight digits for the double
                        // word.
                        transferValue = WindLDR.Globals.Functions.GlobalFunctions.HexToBCD(sourceValue32, 8);
                        if (transferValue == -1)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidBCD);
                            break;
                        }
                    }
                    else
                    {
                        transferValue = WindLDR.Globals.Functions.GlobalFunctions.BCDToHex(sourceValue32, 8);
                        if (transferValue == -1)
                        {
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidBCD);
                            break;
                        }
                    }

                    // The int result is reinterpreted as uint for the 32-bit write.
                    uint resultValue32 = (uint)transferValue;
                    Set32BitValue(opdd1, resultValue32, a_SimPLC);
                    break;
            }
        }
    }
}
