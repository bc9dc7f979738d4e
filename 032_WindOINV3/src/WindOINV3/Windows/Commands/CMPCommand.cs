using System.Collections.Generic;
using ScriptManager.ScriptInterfaces;
using WindOINV3.CDC;

namespace WindOINV3.Windows.Commands
{
    /// <summary>
    /// Describes CMPCommand class
    /// </summary>
    public class CMPCommand : CalculationCommand
    {
        private int command;

        /// <summary>
        /// CMP COMMAND
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        /// <param name="command"></param>
        public CMPCommand(string operand, eDataType dataType, int command) : base(operand, dataType)
        {
            this.command = command;
        }

        /// <summary>
        /// This function is used to execute all comparison commands EQU, NEU, LES, LET, GRT, GRE.
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="stack"></param>
        /// <param name="isBit"></param>
        /// <param name="indexOfList"></param>
        /// <returns></returns>
        public override int Execute(Dictionary<string, MonitorCDC> deviceList, Stack<string> stack, int indexOfList, bool isBit)
        {
            // Codes not listed below leave result at 0 and pop nothing.
            double result = 0;

            int commandResult = this.command;
            switch (commandResult)
            {
                case 24:
                    // Values are popped with the compare conversion, so Oda/Dba F-marked values
                    // compare as negative numbers.
                    double operand1EQU = PopFromScriptStackAsFloatStyle(stack, true);
                    double operand2EQU = PopFromScriptStackAsFloatStyle(stack, true);
                    result = operand1EQU == operand2EQU ? 1 : 0;
                    break;
                // Code 29 pops one value and yields 1 only when that value is zero.
                case 29:
                    double operand1NEU = PopFromScriptStackAsFloatStyle(stack, true);
                    result = operand1NEU == 0 ? 1 : 0;
                    break;
                case 25:
                case 26:
                    double operand1LESF = PopFromScriptStackAsFloatStyle(stack, true);
                    double operand2LESF = PopFromScriptStackAsFloatStyle(stack, true);
                    // Codes 25/26 push 1 when the second-from-top value is greater than or equal
                    // to the top value.
                    result = operand2LESF >= operand1LESF ? 1 : 0;
                    break;
                case 27:
                case 28:
                    double operand1GRTF = PopFromScriptStackAsFloatStyle(stack, true);
                    double operand2GRTF = PopFromScriptStackAsFloatStyle(stack, true);
                    // Codes 27/28 push 1 when the second-from-top value is strictly greater than
                    // the top value.
                    result = operand2GRTF > operand1GRTF ? 1 : 0;
                    break;
            }


            if (isBit)
            {
                long tempResult = WindOINV3.Common.BitOperations.GetBitAtPosition((ushort)(byte)result, 0) ? 1 : 0;
                PushToScriptStack(tempResult, stack);
            }
            else if (this.dataType == eDataType.FLOAT)
            {
                // For Float, the 0/1 result is pushed as a float bit pattern, so 1 is stored as
                // the bits of 1.0f rather than as the integer 1.
                PushToScriptStackAsDouble(result, stack);
            }
            else
            {
                PushToScriptStack((long)result, stack);
            }
            return 0;
        }
    }
}
