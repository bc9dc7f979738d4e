using System.Collections.Generic;
using WindOINV3.CDC;

namespace WindOINV3.Windows.Commands
{
    /// <summary>
    /// Describes STRCommand class
    /// </summary>
    public class STRCommand : CalculationCommand
    {
        /// <summary>
        /// STR Command
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        public STRCommand(string operand, eDataType dataType) : base(operand, dataType)
        {
        }

        /// <summary>
        /// This function is used to execute STR command.
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="stack"></param>
        /// <param name="isBit"></param>
        /// <param name="indexOfList"></param>
        /// <returns></returns>
        public override int Execute(Dictionary<string, MonitorCDC> deviceList, Stack<string> stack, int indexOfList, bool isBit)
        {
            // The popped value is returned as the command result, so the caller takes the top of
            // the stack as the stored value. An empty stack throws.
            var result = (int)PopFromScriptStack(stack);
            return result;
        }
    }
}
