namespace WindLDR.MonitorSimulationManager.Simulation
{
    using System.Collections.Generic;
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command to be loaded an indexed constant string in script.
    /// </summary>
    internal class SimLODSICommand : SimScriptCommand
    {
        #region Variables

        // The index of current LODSI command in mnemonic list.
        private int IndexOfMnemonicList;

        /// <summary>
        /// Holds the caller's list reference, so changes to that list stay visible here.
        /// </summary>
        private List<IScriptMnemonic> ScriptMnemonicList = new List<IScriptMnemonic>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="scriptMnemonicList">Thi is a list of all mnemonics.</param>
        /// <param name="dataType">This is a data type of data.</param>
        /// <param name="indexOfMnemonicList">This is an index to search for mnemonic.</param>
        public SimLODSICommand(
            string operand, List<IScriptMnemonic> scriptMnemonicList, EnumDataTypes dataType, int indexOfMnemonicList)
        : base(operand, dataType)
        {
            this.ScriptMnemonicList = scriptMnemonicList;
            // This index is kept so the mnemonics that follow this command can be reached from the
            // list.
            this.IndexOfMnemonicList = indexOfMnemonicList;
        }
        #endregion
    }
}
