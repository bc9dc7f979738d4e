namespace WindLDR.MonitorSimulationManager.Simulation
{
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// It converts an ASCII code to decimal.
    /// </summary>
    internal class SimASCII2DECCommand : SimScriptCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimASCII2DECCommand(string operand, EnumDataTypes dataType)
        : base(operand, dataType)
        {
        }

        #endregion
    }
}
