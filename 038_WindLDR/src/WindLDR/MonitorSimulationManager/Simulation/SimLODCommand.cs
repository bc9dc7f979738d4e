namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command of a load of a device value in script.
    /// </summary>
    internal class SimLODCommand : SimScriptCommand
    {
        #region Variables

        /// <summary>
        /// Holds the following mnemonic's code and operand so this command can look ahead.
        /// </summary>
        private int NextCommand;
        private string NextOperand = string.Empty;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="nextCommand">This is a mnemonic code of next command to be simulated.</param>
        /// <param name="nextOperand">This is an operand of next mnemonic code to be simulated.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimLODCommand(
            string operand, int nextCommand, string nextOperand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            this.NextCommand = nextCommand;
            // The next command is stored only here; nothing in this class runs it.
            this.NextOperand = nextOperand;
        }
        #endregion
    }
}
