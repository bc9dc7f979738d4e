namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command of a bit function in script.
    /// </summary>
    internal class SimBitFuncCommand : SimScriptCommand
    {
        #region Variables

        /// <summary>
        /// Kept as the mnemonic's binary code, in the same way as the other command classes.
        /// </summary>
        private int Command;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="command">This is a mnemonic code to be simulated.</param>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimBitFuncCommand(
            int command, string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            // The code is stored raw and is not checked against known values here.
            this.Command = command;
        }

        #endregion
    }
}
