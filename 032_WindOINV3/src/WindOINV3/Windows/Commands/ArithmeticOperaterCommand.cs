/*
 * Runs one arithmetic script step on a stack of strings that each hold a decimal integer. It pops
 * two values, combines them according to the stored command code, and pushes one result. For the
 * BCD-style types Oda and Dba, the popped values are first turned into decimal digit form. The
 * result is then re-encoded so that its hex digits spell the decimal digits, with a leading F
 * nibble for negative values. The pushed form depends on the data type and on the project-wide
 * Calculate16bit setting, which clips results of types that are not 32-bit to 16 bits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ScriptManager.ScriptInterfaces;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.Windows.Commands
{
    /// <summary>
    /// Describes ArithmeticOperaterCommand class
    /// </summary>
    public class ArithmeticOperaterCommand : CalculationCommand
    {
        /// <summary>
        /// Numeric command code supplied by the caller; Execute accepts only 19 to 23 and throws
        /// for any other value.
        /// </summary>
        private int scriptCommand;
        /// <summary>
        /// Arithmetic Operater Command
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        /// <param name="command"></param>
        public ArithmeticOperaterCommand(string operand, eDataType dataType, int command) : base(operand, dataType)
        {
            scriptCommand = command;
        }

        /// <summary>
        /// This function is used to execute all arithematic operator commands ADD, SUB, MUL, DIV, MOD.
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="stack"></param>
        /// <param name="isBit"></param>
        /// <param name="indexOfList"></param>
        /// <returns></returns>
        public override int Execute(Dictionary<string, MonitorCDC> deviceList, Stack<string> stack, int indexOfList, bool isBit)
        {
            double operand1;
            double operand2;
            bool IsOda = false;
            if (this.dataType == eDataType.Oda || this.dataType == eDataType.Dba)
            {
                // operand1 is the top of the stack, so it is the right-hand operand: pushing 10
                // then 3 and running code 20 gives 10 - 3 = 7.
                operand1 = GetConvertBCD(stack);
                operand2 = GetConvertBCD(stack);
            }
            else
            {
                // The arithmetic flag makes BIN16 and INT16 read four bytes instead of two, so
                // these operands are not cut to 16 bits before the operation.
                operand1 = PopFromScriptStackAsFloatStyle(stack, false, true);
                operand2 = PopFromScriptStackAsFloatStyle(stack, false, true);
            }

            double result = 0;
            switch (scriptCommand)
            {
                case 19:
                    result = operand2 + operand1;
                    break;

                case 20:
                    result = operand2 - operand1;
                    break;

                case 21:
                    result = operand2 * operand1;
                    break;

                case 22:
                    // Division and remainder by zero throw instead of producing infinity or NaN.
                    if (operand1 != 0)
                    {
                        result = operand2 / operand1;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    break;

                case 23:
                    if (operand1 != 0)
                    {
                        result = operand2 % operand1;
                    }
                    else
                    {
                        throw new Exception();
                    }
                    break;
                default:
                    throw new Exception();
            }
            if (this.dataType == eDataType.Oda || this.dataType == eDataType.Dba)
            {
                // Example for Oda: -12 becomes "12", then "012", then "F012", which parses as hex
                // 0xF012; a result of 25 parses as 0x25.
                result = Math.Truncate(result);
                IsOda = result < 0;
                string strResult = result.ToString(CultureInfo.InvariantCulture).Replace("-", string.Empty);
                if (IsOda)
                {

                    strResult = strResult.PadLeft(this.dataType == eDataType.Oda ? 3 : 7, '0');
                    strResult = strResult.Insert(0, "F");
                }
                // int.Parse throws when the digit string does not fit in an int. A fractional
                // DIV result is truncated toward zero above.
                result = int.Parse(strResult, System.Globalization.NumberStyles.HexNumber);
            }
            if (this.dataType == eDataType.E_DT_FLOAT32)
            {
                PushToScriptStackAsDouble(result, stack);
            }
            else
            {
                // With Calculate16bit on and a type that is not 32-bit, only the low 16 bits are
                // kept. BIN16 is kept as unsigned, Oda as unsigned with the F sign nibble forced
                // on for negatives, and every other type as a signed short, so 40000 as INT16 is
                // pushed as -25536.
                if (WNVManager.Default.projectSettingCDC.Calculate16bit == eCheckState.E_CHECKED && !Helper.IsBit32(this.dataType))
                {
                    if (this.dataType == eDataType.E_DT_BIN16_PLUSMINUS)
                    {
                        PushToScriptStack((ushort)((int)result & 0xFFFF), stack);
                    }
                    else if (this.dataType == eDataType.Oda)
                    {
                        if (IsOda)
                            PushToScriptStack((ushort)(((int)result & 0xFFFF) | 0xF000), stack);
                        else
                            PushToScriptStack((ushort)((int)result & 0xFFFF), stack);
                    }
                    else
                    {
                        PushToScriptStack((short)((int)result & 0xFFFF), stack);
                    }
                }
                else
                {
                    // Otherwise the value is pushed as a whole number; the cast to long drops any
                    // fraction toward zero.
                    PushToScriptStack((long)result, stack);
                }
            }
            return 0;
        }

        private double GetConvertBCD(Stack<string> stack)
        {
            // Pops the value without sign decoding, so Oda and Dba are read as a plain 32-bit int.
            // It then turns the value into a digit string with ConvertIntToBCD4 and reads that
            // string back as a decimal int.
            return int.Parse(WNVHelperFunction.ConvertIntToBCD4((int)PopFromScriptStackAsFloatStyle(stack, false, false)));
        }
    }
}
