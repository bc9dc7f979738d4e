/*
 * Raises the float in operand 1 to the power of the float in operand 2 and stores the float result
 * in operand 3. Values are handled as 32-bit patterns reinterpreted through BitConverter. Invalid
 * inputs report error 28 without writing anything. Zero to the power zero and any NaN result
 * report error 28 and store 0. Otherwise the result passes through CheckFloatResult before its
 * bits are stored.
 */
using System;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using System.Windows.Forms;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimPower : InstructionImpl
    {
        public SimPower()
        {
        }

        public SimPower(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand operand1 = m_Parameter.GetOperand(0);
            MonitorOperand operand2 = m_Parameter.GetOperand(1);
            MonitorOperand operand3 = m_Parameter.GetOperand(2);

            float src1 = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(operand1, EnumDataTypes.Float, simulatorPLC, EnumOperandTypes.EVALUESOURCE)), 0);
            float src2 = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(operand2, EnumDataTypes.Float, simulatorPLC, EnumOperandTypes.EVALUESOURCE)), 0);

            if (!GlobalFunctions.IsValidFloatValue(src1) || !GlobalFunctions.IsValidFloatValue(src2))
            {
                simulatorPLC.UserProgramExecutionEror(28);
                return;
            }

            // Zero to the power zero is an error here, although Math.Pow returns 1 for it.
            if (src1 == 0 && src2 == 0)
            {
                simulatorPLC.UserProgramExecutionEror(28);
                Set32BitValue(operand3, 0, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                return;
            }

            float dest = 0;
            try
            {
                dest = (float)Math.Pow(src1, src2);
                // NaN arises, for example, from a negative base with a fractional exponent, such
                // as -8 to the power 0.5.
                if (Single.IsNaN(dest))
                {
                    simulatorPLC.UserProgramExecutionEror(28);
                    Set32BitValue(operand3, 0, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Source + ": " + e.Message);
                simulatorPLC.UserProgramExecutionEror(28);
                Set32BitValue(operand3, 0, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                return;
            }

            // The stored value is what CheckFloatResult returns, not the raw power.
            dest = CheckFloatResult(simulatorPLC, dest);
            UInt32 nDestBinary;
            try
            {
                nDestBinary = BitConverter.ToUInt32(BitConverter.GetBytes(dest), 0);
            }
            catch
            {
                nDestBinary = 0;
            }
            Set32BitValue(operand3, nDestBinary, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
        }

    }
}
