namespace WindLDR.MonitorSimulationManager.Simulation
{
    using System.Collections.Generic;
    using CommonClasses.DataClasses.PLCs;
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a jump command in script.
    /// </summary>
    internal class SimJMPCommand : SimScriptCommand
    {
        #region Variables

        private int Command;

        private List<IScriptMnemonic> ScriptMnemonicList = new List<IScriptMnemonic>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="command">This is a mnemonic code to be simulated.</param>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        /// <param name="scriptMnemonicList">It has a set of mnemonic codes.</param>
        public SimJMPCommand(
            int command, string operand, EnumDataTypes dataType, List<IScriptMnemonic> scriptMnemonicList)
        : base(operand, dataType)
        {
            this.Command = command;
            this.ScriptMnemonicList = scriptMnemonicList;
        }

        #endregion

        #region Method

        /// <summary>
        /// It executes a simulation.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index of mnemonic list.</param>
        /// <returns>It returns the amount of steps to jump.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // The amount of steps to jump.
            int jumpStep = 0;

            // The return value is added to the caller's loop index, which then increments once
            // more, so landing on a label means returning label - index - 1.
            switch (this.Command)
            {
                case 0x1e:
                    // A zero condition takes the jump; any nonzero value falls through and returns
                    // 0.
                    if (this.PopFromScriptStackAsFloatStyle(simulatorPLC) == 0)
                    {
                        // Jumps a Label position.
                        jumpStep = this.SearchLABELCommand(0) - indexOfList - 1;
                        break;
                    }
                    else
                    {
                        // Continues its process.
                        break;
                    }

                case 0x1f:
                    // Jumps a Label position.
                    jumpStep = this.SearchLABELCommand(0) - indexOfList - 1;
                    break;
                case 0x20:
                    // It doesn't do anything because its operand is to specify a LABEL.
                    break;
                default:
                    this.ThrowCalcError();
                    break;
            }

            return jumpStep;
        }

        /// <summary>
        /// It searches a specified LABEL command.
        /// If a label command is not found, it throws an exception.
        /// </summary>
        /// <param name="indexOfList">It searches a label command from this point.</param>
        /// <returns>It returns an index of specified label command.</returns>
        private int SearchLABELCommand(int indexOfList)
        {
            // The search always starts from index 0, so the first matching label wins and backward
            // jumps are possible; duplicate labels reach only the first one.
            for (int index = indexOfList; index < this.ScriptMnemonicList.Count; index++)
            {
                if (global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable.GetBinaryCodeForCommand(
                    this.ScriptMnemonicList[index].MnemonicCommand) == 0x20
                    && this.ScriptMnemonicList[index].Operand == this.Operand)
                {
                    return index;
                }
            }

            // The return after the throw is there only so the method compiles; no matching label
            // ends the script with a calculation error.
            this.ThrowCalcError();
            return 0;
        }
        #endregion
    }
}
