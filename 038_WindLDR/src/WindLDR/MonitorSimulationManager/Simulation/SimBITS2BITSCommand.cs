namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.DataClasses.Online;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// It duplicates globale bits to selected globale bits.
    /// </summary>
    internal class SimBITS2BITSCommand : SimScriptCommand
    {
        #region Variables

        // and Operation has 16 bit limit.
        private const int upperLimit = 0x10;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimBITS2BITSCommand(string operand, EnumDataTypes dataType)
        : base(operand, dataType)
        {
        }

        #endregion

        /// <summary>
        /// Only bit operands are operated.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="monitorOperand">A MonitorOperand object to be written a bit value.</param>
        /// <param name="value"> a value to be written: ON or OFF.</param>
        private void WriteBitValue(SimPLC simulatorPLC, MonitorOperand monitorOperand, bool value)
        {
            // Only ExtraBitRegister operands carry a bit number into the write; other types are
            // written by allocation number alone.
            if (monitorOperand.OperandType == EnumOperandTypes.ExtraBitRegister)
            {
                simulatorPLC.WriteOneBitOperand(
                    monitorOperand.OperandType, monitorOperand.AllocationNumber, value, monitorOperand.BitNumber);
            }
            else
            {
                simulatorPLC.WriteOneBitOperand(
                    monitorOperand.OperandType, monitorOperand.AllocationNumber, value);
            }
        }
    }
}
