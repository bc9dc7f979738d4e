namespace WindLDR.MonitorSimulationManager.Simulation
{
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// It converts a BCD value to a binary value.
    /// </summary>
    internal class SimBCD2BINCommand : SimScriptCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimBCD2BINCommand(string operand, EnumDataTypes dataType)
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
        /// <returns>BCD2BIN instruction does not support a jump command, so returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // The error throws, so no REAL value reaches the switch below.
            if (this.DataType == EnumDataTypes.Float)
            {
                // It doesn't support REAL(float).
                this.ThrowCalcError();
            }

            // It pops two operands because BCD2BIN has two operands.
            this.PopFromScriptStack(simulatorPLC);
            long valueToBeConverted =  this.PopFromScriptStack(simulatorPLC);

            int convertedValue = 0;
            switch (this.DataType)
            {
                case EnumDataTypes.Integer:
                case EnumDataTypes.Word:
                    // Every nibble must be 0 to 9 before conversion, so something like 0x12A4 is
                    // rejected rather than converted to an odd number.
                    if (this.IsValidData(this.DataType, valueToBeConverted))
                    {
                        // Example: BCD 0x1234 with 4 digits gives binary 1234.
                        convertedValue = GlobalFunctions.BCDToHex((uint)valueToBeConverted, 4);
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
                            convertedValue = GlobalFunctions.BCDToHex((uint)valueToBeConverted, 8);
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

            // The result goes out as a plain integer with no float encoding.
            this.PushToScriptStack(simulatorPLC, convertedValue);

            return 0;
        }

        private bool IsValidData(EnumDataTypes dataType, long value)
        {
            switch (dataType)
            {
                case EnumDataTypes.Integer:
                case EnumDataTypes.Word:
                    for (int digit = 0; digit < 4; digit++)
                    {
                        // Examines the low nibble of each digit in turn; nibbles above the 4 or 8
                        // checked digits are ignored.
                        if ((ushort)(value & 0xF) > 9)
                        {
                            return false;
                        }

                        value >>= 4;
                    }

                    break;

                case EnumDataTypes.Long:
                case EnumDataTypes.Double:
                    for (int digit = 0; digit < 8; digit++)
                    {
                        // The second mask has no effect; this is the same low-nibble test as
                        // above.
                        if ((ulong)(value & 0xF & 0xF) > 9)
                        {
                            return false;
                        }

                        value >>= 4;
                    }

                    break;

                default:
                    return false;
            }

            return true;
        }
        #endregion
    }
}
