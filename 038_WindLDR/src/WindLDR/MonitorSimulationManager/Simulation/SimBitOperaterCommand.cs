namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command of a bit operater in script.
    /// </summary>
    internal class SimBitOperaterCommand : SimScriptCommand
    {
        #region Variables

        private int Command;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="command">This is a mnemonic code to be simulated.</param>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimBitOperaterCommand(
            int command, string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            this.Command = command;
        }

        #endregion

        #region Method

        /// <summary>
        /// It executes a simulation.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index to be simulated in a mnemonic list.</param>
        /// <returns>Bit operator instruction does not support a jump command, so returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // BIT operator uses only an integer value.
            ulong op2 = (ulong)this.PopFromScriptStack(simulatorPLC);
            ulong op1 = (ulong)this.PopFromScriptStack(simulatorPLC);

            ulong calcResult = 0;
            switch (this.Command)
            {
                case 0x0e:
                    if (this.DataType == EnumDataTypes.Float)
                    {
                        // Real is not supported for ShiftLeft(<<).
                        this.ThrowCalcError();
                    }

                    // Shift Left
                    calcResult = op1 << (ushort)op2;
                    break;
                case 0x0f:
                    if (this.DataType == EnumDataTypes.Float)
                    {
                        // Real is not supported for ShiftRight(>>).
                        this.ThrowCalcError();
                    }

                    // Shift Right
                    calcResult = op1 >> (ushort)op2;
                    break;
                case 0x10:

                    // AND
                    calcResult = op1 & op2;
                    break;
                case 0x11:

                    // OR
                    calcResult = op1 | op2;
                    break;
                case 0x12:


                    // NOT Equivalent
                    calcResult = op1 ^ op2;
                    break;

                default:
                    this.ThrowCalcError();
                    break;
            }

            // The full 64-bit result is pushed with no masking to the data type width, so later
            // typed pops truncate it.
            this.PushToScriptStack(simulatorPLC, (long)calcResult);

            return 0;
        }

        #endregion
    }
}
