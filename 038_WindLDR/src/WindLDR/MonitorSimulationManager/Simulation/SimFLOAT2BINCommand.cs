namespace WindLDR.MonitorSimulationManager.Simulation
{
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// It converts a floating value to an integer.
    /// </summary>
    internal class SimFLOAT2BINCommand : SimScriptCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimFLOAT2BINCommand(string operand, EnumDataTypes dataType)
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
        /// <returns>There are not any jump commands in FLOAT2BIN instruction, and returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            if (this.DataType == EnumDataTypes.Integer
                || this.DataType == EnumDataTypes.Word
                || this.DataType == EnumDataTypes.Float)
            {
                // Only for the formats, "DIN", "DIN16", "REAL"
                this.ThrowCalcError();
            }

            // It pops two operands because FLOAT2BIN has two operands.
            // This instruction uses only a second operand.
            this.PopFromScriptStackAsFloatStyle(simulatorPLC);
            // The integer on the stack is taken as the raw bits of a float.
            long valueToBeConverted = (long)this.PopFromScriptStackAsFloatStyle(simulatorPLC);

            // Only the low 4 bytes are read as the float, and NaN or infinity there raises an
            // error.
            if (!GlobalFunctions.IsValidFloatValue(
                (float)System.BitConverter.ToSingle(System.BitConverter.GetBytes(valueToBeConverted), 0)))
            {
                this.ThrowCalcError();
            }

            // It converts a value in store stack to a floating value(float).
            float convertedValue
                = System.BitConverter.ToSingle(System.BitConverter.GetBytes(valueToBeConverted), 0);

            // Outputs a converted value.
            this.PushToScriptStack(simulatorPLC, (long)convertedValue);

            return 0;
        }
        #endregion
    }
}
