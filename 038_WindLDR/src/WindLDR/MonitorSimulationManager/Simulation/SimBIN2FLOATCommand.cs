namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// It converts an integer to a floating value.
    /// </summary>
    internal class SimBIN2FLOATCommand : SimScriptCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimBIN2FLOATCommand(string operand, EnumDataTypes dataType)
        : base(operand, dataType)
        {
        }

        #endregion

        #region Method

        /// <summary>
        /// It executes a simulation.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index to be simulated in a mnemonic list.</param>
        /// <returns>There are not any jump commands in BIN2FLOAT instruction, and returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // Only DINT and UDINT get past this check; all three excluded types throw.
            if (this.DataType == EnumDataTypes.Integer
                || this.DataType == EnumDataTypes.Word
                || this.DataType == EnumDataTypes.Float)
            {
                // Only for the formats, "DIN", "DIN16", "REAL"
                this.ThrowCalcError();
            }

            // It pops two operands because BIN2FLOAT has two operands.
            // This instruction uses only a second operand.
            this.PopFromScriptStackAsFloatStyle(simulatorPLC);
            // The value is read with integer width and sign according to DataType.
            double valueToBeConverted = this.PopFromScriptStackAsFloatStyle(simulatorPLC);

            // It converts a value in store stack to a four bytes integer.
            long convertedValue = this.ConvertToLong(valueToBeConverted);

            // Outputs a converted value.
            this.PushToScriptStack(simulatorPLC, convertedValue);

            return 0;
        }
        #endregion
    }
}
