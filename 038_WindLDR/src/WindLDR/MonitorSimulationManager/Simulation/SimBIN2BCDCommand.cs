namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// It converts a binary value to a BCD value.
    /// </summary>
    internal class SimBIN2BCDCommand : SimScriptCommand
    {
        /// <summary>
        /// The largest values that fit in 4 and 8 BCD digits.
        /// </summary>
        private const int UpperBCDLimitForWord = 9999;
        private const int UpperBCDLimitForDoubleWord = 99999999;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimBIN2BCDCommand(string operand, EnumDataTypes dataType)
        : base(operand, dataType)
        {
        }

        #region Method

        /// <summary>
        /// It executes a simulation.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index to be simulated in a mnemonic list.</param>
        /// <returns>BIN2BCD instruction does not support a jump command, 
        /// so this method returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            if (this.DataType == EnumDataTypes.Float)
            {
                // It doesn't support REAL(float).
                this.ThrowCalcError();
            }

            // It pops two operands because BIN2BCD has two operands.
            this.PopFromScriptStackAsFloatStyle(simulatorPLC);
            // The value is truncated toward zero, so a REAL-style fraction would be dropped, but
            // REAL was already rejected above.
            long valueToBeConverted = (long)this.PopFromScriptStackAsFloatStyle(simulatorPLC);

            int convertedValue = 0;
            switch (this.DataType)
            {
                case EnumDataTypes.Integer:
                case EnumDataTypes.Word:
                    if (this.IsValidData(this.DataType, valueToBeConverted))
                    {
                        // Example: 1234 becomes 0x1234, which is 4660 as an integer.
                        convertedValue = GlobalFunctions.HexToBCD((uint)valueToBeConverted, 4);
                    }
                    else
                    {
                        this.ThrowCalcError();
                    }

                    break;

                case EnumDataTypes.Long:
                case EnumDataTypes.Double:
                    if (this.IsValidData(this.DataType, valueToBeConverted))
                    {
                        convertedValue = GlobalFunctions.HexToBCD((uint)valueToBeConverted, 8);
                    }
                    else
                    {
                        this.ThrowCalcError();
                    }

                    break;
                
                default:
                    this.ThrowCalcError();
                    break;
            }

            this.PushToScriptStack(simulatorPLC, convertedValue);

            return 0;
        }

        private bool IsValidData(EnumDataTypes dataType, long value)
        {
            bool retValue = true;
            switch (dataType)
            {
                case EnumDataTypes.Integer:
                case EnumDataTypes.Word:
                    // Negative values fail the range check, and anything from 10000 up cannot fit
                    // in 4 BCD digits.
                    if (0 <= value && value <= UpperBCDLimitForWord)
                    {
                        retValue = true;
                    }
                    else
                    {
                        retValue = false;
                    }

                    break;

                case EnumDataTypes.Long:
                case EnumDataTypes.Double:
                    if (0 <= value && value <= UpperBCDLimitForDoubleWord)
                    {
                        retValue = true;
                    }
                    else
                    {
                        retValue = false;
                    }

                    break;

                default:
                    retValue = false;
                    break;
            }

            return retValue;
        }
        #endregion
    }
}
