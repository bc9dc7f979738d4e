using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.Windows.Commands
{
    /// <summary>
    /// Describes NOTCommand class
    /// </summary>
    public class NOTCommand : CalculationCommand
    {
        /// <summary>
        /// NOT COMMAND
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public NOTCommand(string operand, eDataType dataType) : base(operand, dataType)
        {
        }

        /// <summary>
        /// This function is used to execute NOT operations.
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="stack"></param>
        /// <param name="isBit"></param>
        /// <param name="indexOfList"></param>
        /// <returns></returns>
        public override int Execute(Dictionary<string, MonitorCDC> deviceList, Stack<string> stack, int indexOfList, bool isBit)
        {
            // The complement is taken on all 64 bits of the long. For 16-bit values the upper bits
            // become set, and for Oda/Dba they are then rewritten as BCD.
            ulong operation = (ulong)~PopFromScriptStack(stack);
            ConvertBCDForBitOperation(ref operation);
            if (isBit)
            {
                // In bit mode only bit 0 of the complement is pushed, as 0 or 1.
                long tempResult = WindOINV3.Common.BitOperations.GetBitAtPosition((ushort)(byte)operation, 0) ? 1 : 0;
                PushToScriptStack(tempResult, stack);
            }
            else
            {
                PushToScriptStack((long)operation, stack);
            }
            return 0;
        }
    }
}
