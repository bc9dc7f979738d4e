/*
 * Computes the base-10 logarithm, natural logarithm or exponential of the float in the first
 * operand, with the coil type choosing the function, and writes the float result to the second
 * operand. Floats travel as 32-bit patterns. The bits from Get32BitValue are reinterpreted with
 * BitConverter, and the result is turned back into bits before Set32BitValue. An invalid source
 * reports error 28 and leaves the destination unchanged. A zero or negative log argument reports
 * error 28 and writes a fixed value instead.
 */
using System;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using System.Windows.Forms;

namespace WindLDR.MonitorSimulationManager.Simulation
{
   class SimLogarithm : InstructionImpl
   {
       public SimLogarithm()
       {
       }

        public SimLogarithm(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand source1 = m_Parameter.GetOperand(0);
            MonitorOperand dest1 = m_Parameter.GetOperand(1);
            float src = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(source1, EnumDataTypes.Float, simulatorPLC, EnumOperandTypes.EVALUESOURCE)), 0);

            if (!GlobalFunctions.IsValidFloatValue(src))
            {
                simulatorPLC.UserProgramExecutionEror(28);
                return;
            }

            // Only the two log functions reject non-positive input; EXP accepts any valid float. A
            // negative source stores 0 and a zero source stores the pattern below.
            if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.Log10 || m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.LogE)
            {
                if (src < 0)
                {
                    simulatorPLC.UserProgramExecutionEror(28);
                    Set32BitValue(dest1, 0, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                    return;
                }
                else if (src == 0)
                {
                    simulatorPLC.UserProgramExecutionEror(28);
                    Set32BitValue(dest1, 0xff800000, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                    return;
                }
            }

            float dest = 0;
            try
            {
                switch (m_Parameter.CoilType)
                {
                    case WindLDR.Globals.Constants.CoilTypes.Log10:
                        dest = (float)Math.Log10(src);
                        break;
                    case WindLDR.Globals.Constants.CoilTypes.LogE:
                        // Math.Log with base Math.E gives the natural logarithm, so a source of 1
                        // gives 0 and a source of e gives 1.
                        dest = (float)Math.Log(src, Math.E);
                        break;
                    case WindLDR.Globals.Constants.CoilTypes.EXP:
                        dest = (float)Math.Exp(src);
                        break;
                    // An unknown coil type leaves dest at 0, which is still stored.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Source + ": " + e.Message);
                simulatorPLC.UserProgramExecutionEror(29);
                Set32BitValue(dest1, 0, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
                return;
            }

            // The stored value is whatever CheckFloatResult returns for dest, not dest itself.
            dest = CheckFloatResult(simulatorPLC, dest);
            UInt32 nDestBinary;
            try
            {
                // The float's bits, not its numeric value, become the stored UInt32.
                nDestBinary = BitConverter.ToUInt32(BitConverter.GetBytes(dest), 0);
            }
            catch
            {
                nDestBinary = 0;
            }
            Set32BitValue(dest1, nDestBinary, simulatorPLC, EnumOperandTypes.EEVALUESOURCERESULT);
        }

   }
}
