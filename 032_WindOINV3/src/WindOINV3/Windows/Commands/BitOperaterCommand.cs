/*
 * Runs one bitwise script step: it pops two integers, applies a shift, AND, OR or XOR chosen by
 * the stored command code, and pushes the result. Shift counts are checked against a range set by
 * the data type, and right shifts are signed or unsigned depending on the type. The result then
 * passes through the shared BCD rewrite for Oda and Dba. In bit mode only bit 0 of its low byte is
 * pushed, as 0 or 1.
 */
using System;
using System.Collections.Generic;
using ScriptManager.ScriptInterfaces;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.Windows.Commands
{
    /// <summary>
    /// Describes BitOperaterCommand class
    /// </summary>
    public class BitOperaterCommand : CalculationCommand
    {
        /// <summary>
        /// Command code; Execute handles 14 to 18 and throws for any other value.
        /// </summary>
        private int scriptCommand;

        /// <summary>
        /// Bit Operater Command
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        /// <param name="command"></param>
        public BitOperaterCommand(string operand, eDataType dataType, int command) : base(operand, dataType)
        {
            scriptCommand = command;
        }

        /// <summary>
        /// This function is used to execute all bit operator commands SHR, SHL, AND_BI, OR_BI, XOR_BI
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="stack"></param>
        /// <param name="isBit"></param>
        /// <param name="indexOfList"></param>
        /// <returns></returns>
        public override int Execute(Dictionary<string, MonitorCDC> deviceList, Stack<string> stack, int indexOfList, bool isBit)
        {
            // operand1, the top of the stack, is the shift count or the right-hand operand; a
            // negative long becomes a large ulong through the cast.
            ulong operand1 = (ulong)PopFromScriptStack(stack);
            ulong operand2 = (ulong)PopFromScriptStack(stack);
            ulong result = 0;
            switch (scriptCommand)
            {
                // Both shift codes reject FLOAT32 before any range check.
                case 14:
                    if (dataType == eDataType.E_DT_FLOAT32)
                    {
                        throw new Exception();
                    }
                    // The shift is applied only in bit mode or when InRangeOfShift(operand1) is
                    // true. Otherwise result stays 0.
                    if (isBit || InRangeOfShift(operand1))
                    {
                        // C# masks a 64-bit shift count to its low six bits, so in bit mode a
                        // count of 65 shifts by 1.
                        result = operand2 << (ushort)operand1;
                    }
                    break;

                case 15:
                    if (dataType == eDataType.E_DT_FLOAT32)
                    {
                        throw new Exception();
                    }
                    if (isBit || InRangeOfShift(operand1))
                    {
                        result = RightShift(operand2, operand1);
                    }
                    break;

                case 16:
                    result = operand2 & operand1;
                    break;

                case 17:
                    result = operand2 | operand1;
                    break;

                case 18:
                    result = operand2 ^ operand1;
                    break;

                default:
                    throw new Exception();
            }
            // Leaves types other than Oda and Dba unchanged; for those two it keeps 16 or 32 bits
            // and rewrites any hex digit from A to E.
            ConvertBCDForBitOperation(ref result);
            if (isBit)
            {
                // Only bit 0 of the lowest byte decides whether 1 or 0 is pushed.
                long tempResult = WindOINV3.Common.BitOperations.GetBitAtPosition((ushort)(byte)result, 0) ? 1 : 0;
                PushToScriptStack(tempResult, stack);
            }
            else
            {
                PushToScriptStack((long)result, stack);
            }
            return 0;
        }

        /// <summary>
        /// BIN16 and BIN32 shift the full 64-bit value logically. INT16 and Oda shift as a signed
        /// short, and INT32 and Dba as a signed int, then sign-extend back to 64 bits. So INT16
        /// 0xFFF0 shifted by 2 gives -4, held as 0xFFFFFFFFFFFFFFFC. Any other type yields 0.
        /// </summary>
        private ulong RightShift(ulong operatedVal, ulong value)
        {
            ulong result = 0;
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUSMINUS:
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    result = (operatedVal >> (ushort)value);
                    break;
                case eDataType.INT16:
                    result = (ulong)((short)operatedVal >> (ushort)value);
                    break;
                case eDataType.INT32:
                    result = (ulong)((int)operatedVal >> (ushort)value);
                    break;
                case eDataType.Oda:
                    result = (ulong)((short)operatedVal >> (ushort)value);
                    break;
                case eDataType.Dba:
                    result = (ulong)((int)operatedVal >> (ushort)value);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Allowed counts are 1 to 31 for INT32, Dba and FLOAT32, 0 to 31 for BIN32, 0 to 15 for
        /// BIN16, and 1 to 15 for every other type. So a zero count on a type that excludes zero
        /// gives a result of 0 rather than the unshifted value.
        /// </summary>
        private bool InRangeOfShift(ulong shiftValue)
        {
            bool result = false;
            if (dataType == eDataType.INT32 || dataType == eDataType.Dba || dataType == eDataType.E_DT_FLOAT32)
            {
                result = (shiftValue < 32 && shiftValue != 0);
            }
            else if (dataType == eDataType.E_DT_BIN32_PLUSMINUS)
            {
                result = (shiftValue < 32);
            }
            else if (dataType == eDataType.E_DT_BIN16_PLUSMINUS)
            {
                result = shiftValue < 16;
            }
            else
            {
                result = shiftValue < 16 && shiftValue != 0;
            }
            return result;
        }
    }
}
