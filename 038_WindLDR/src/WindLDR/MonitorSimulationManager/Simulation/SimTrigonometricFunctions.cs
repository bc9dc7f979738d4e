/*
 * Simulates the floating-point trigonometric and angle conversion instructions. When the rung is
 * on, it reinterprets the 32-bit source as a float and rejects invalid floats and out-of-range
 * ASIN or ACOS inputs. It then computes the function chosen by CoilType in double precision,
 * passes the float result through CheckFloatResult and stores its bit pattern in the destination.
 * SIN, COS and TAN take radians, and the inverse functions return radians, as Math does.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimTrigonometricFunctions : InstructionImpl
    {
        public SimTrigonometricFunctions()
        {
        }

        public SimTrigonometricFunctions(Parameter parameter)
            : base(parameter)
        {
        }

        /// <summary>
        /// Excute in SimulatorPLC.
        /// </summary>
        /// <param name="simulatorPLC">SimulatorPLC is simulating now</param>

        public override void Execute(SimPLC simulatorPLC)
        {
            // Check CalcRegister.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            //Get operand, flags
            MonitorOperand a_SourceWord = m_Parameter.GetOperand(0);
            MonitorOperand a_DestWord = m_Parameter.GetOperand(1);

            // The source's 32 bits are reinterpreted, not converted, so they must hold an IEEE
            // single.
            byte[] a_Bytes = BitConverter.GetBytes(Get32BitValue(a_SourceWord, EnumDataTypes.Float, simulatorPLC, EnumOperandTypes.CALNT));
            float a_Value = BitConverter.ToSingle(a_Bytes, 0);

            // An invalid source raises the error and leaves the destination unwritten.
            if (!GlobalFunctions.IsValidFloatValue(a_Value))
            {
                //Set to instruction error nad flags do not change.
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.InvalidFloatValue);
                return;
            }

            int a_Code = m_Parameter.CoilType;
            switch (a_Code)
            {
                case WindLDR.Globals.Constants.CoilTypes.ASIN:
                case WindLDR.Globals.Constants.CoilTypes.ACOS:
                    // ASIN and ACOS accept only -1 to 1; outside that range the destination is
                    // also cleared to 0.
                    if (a_Value < -1.0 || 1.0 < a_Value)
                    {
                        //Set to instruction error nad flags do not change.
                        simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.InvalidFloatValue);
                        Set32BitValue(a_DestWord, 0, simulatorPLC, EnumOperandTypes.CALOT);
                        return;
                    }
                    break;

                default:
                    break;
            }

            // A coil type not listed below leaves the result at 0.0, which is still stored.
            float a_Result = 0.0f;

            try
            {
                switch (a_Code)
                {
                    case WindLDR.Globals.Constants.CoilTypes.DEG:

                        // Example: DEG of 1 gives about 57.29578, and RAD of 180 gives about
                        // 3.1415927.
                        a_Result = (float)(a_Value * 180.0 / Math.PI);
                        break;

                    case WindLDR.Globals.Constants.CoilTypes.RAD:

                        a_Result = (float)(a_Value * Math.PI / 180.0);
                        break;

                    case WindLDR.Globals.Constants.CoilTypes.SIN:

                        a_Result = (float)Math.Sin(a_Value);
                        break;

                    case WindLDR.Globals.Constants.CoilTypes.COS:

                        a_Result = (float)Math.Cos(a_Value);
                        break;

                    case WindLDR.Globals.Constants.CoilTypes.TAN:

                        a_Result = (float)Math.Tan(a_Value);
                        break;

                    case WindLDR.Globals.Constants.CoilTypes.ASIN:

                        a_Result = (float)Math.Asin(a_Value);
                        break;

                    case WindLDR.Globals.Constants.CoilTypes.ACOS:

                        a_Result = (float)Math.Acos(a_Value);
                        break;

                    case WindLDR.Globals.Constants.CoilTypes.ATAN:

                        a_Result = (float)Math.Atan(a_Value);
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception is shown in a message box, flagged as an arithmetic error, and
                // zeroes the destination.
                MessageBox.Show(e.Source + ": " + e.Message);
                simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorArithmetic);
                //Set to instruction error nad flags do not change.
                Set32BitValue(a_DestWord, 0, simulatorPLC, EnumOperandTypes.CALOT);
                return;
            }

            // Whatever CheckFloatResult returns is what gets stored.
            a_Result = CheckFloatResult(simulatorPLC, a_Result);

            uint a_Uint = 0;
            try
            {
                // The float's bits are copied into an unsigned word so Set32BitValue writes them
                // unchanged. If the copy throws, 0 is stored.
                a_Uint = BitConverter.ToUInt32(BitConverter.GetBytes(a_Result), 0);
            }
            catch
            {
            }
            Set32BitValue(a_DestWord, a_Uint, simulatorPLC, EnumOperandTypes.CALOT);

            return;
        }
    }
}
