/*
 * Runs a jump step in a script by returning an offset relative to the current index rather than an
 * absolute position. Code 30 jumps only when the popped value is zero, and code 31 always jumps.
 * The target is found by scanning the shared mnemonic list forward for a mnemonic with binary code
 * 32 whose operand equals this command's operand.
 */
using System;
using System.Collections.Generic;
using ScriptManager.ScriptInterfaces;
using WindOINV3.CDC;

namespace WindOINV3.Windows.Commands
{
    /// <summary>
    /// Describes JMPCommand class
    /// </summary>
    public class JMPCommand : CalculationCommand
    {
        private int command;
        /// <summary>
        /// The constructor replaces this initial list with the one passed in, and the search
        /// indexes that list with indexOfList.
        /// </summary>
        private List<IScriptMnemonic> scriptMnemonicList = new List<IScriptMnemonic>();

        /// <summary>
        /// JMP Command
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="dataType"></param>
        /// <param name="command"></param>
        /// <param name="scriptMnemonicList"></param>
        public JMPCommand(string operand, eDataType dataType, int command,
            List<IScriptMnemonic> scriptMnemonicList)
            : base(operand, dataType)
        {
            this.command = command;
            this.scriptMnemonicList = scriptMnemonicList;
        }

        /// <summary>
        /// This function is used to execute all jump commands JCP, JCF.
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="stack"></param>
        /// <param name="isBit"></param>
        /// <param name="indexOfList"></param>
        /// <returns></returns>
        public override int Execute(Dictionary<string, MonitorCDC> deviceList, Stack<string> stack, int indexOfList, bool isBit)
        {
            int tempDestinationNodePosition = 0;
            switch (command)
            {
                case 30:
                    // The popped value is consumed whether or not the jump is taken; a nonzero
                    // value makes the method return 0.
                    if (0 == PopFromScriptStackAsFloatStyle(stack))
                    {
                        // Offset = target index - current index - 1, so at index 4 with the target
                        // at 9 this returns 4.
                        tempDestinationNodePosition = SearchLABELCommand(indexOfList) - indexOfList - 1;
                    }
                    break;
                case 31:
                    tempDestinationNodePosition = SearchLABELCommand(indexOfList) - indexOfList - 1;
                    break;
                default:
                    throw new Exception();
            }
            return tempDestinationNodePosition;
        }

        private int SearchLABELCommand(int indexOfList)
        {
            int index = -1;
            // The scan starts at the current index itself and never looks backward; if no match
            // exists from there to the end, the method throws.
            for (int i = indexOfList; i < scriptMnemonicList.Count; i++)
            {
                if (CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable.GetBinaryCodeForCommand(scriptMnemonicList[i].MnemonicCommand) == 32 && scriptMnemonicList[i].Operand == this.operand)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                throw new Exception();
            }
            return index;
        }
    }
}
