using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Simulator support for FIFO format
    /// </summary>
    class SimFirstInFirstOutFormat : InstructionImpl
    {
        // Format option of the FIFO command
        private int formatOption;

        public SimFirstInFirstOutFormat(Parameter parameter)
            : base(parameter)
        {
        }

        /// <summary>
        /// Does nothing unless the top of the calculation register is on, so a false rung never
        /// changes the queue settings.
        /// </summary>
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            // Not allowed inside an interrupt program: it raises execution error 18 and clears the
            // rung result, so nothing after it on the rung sees a true condition.
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            MonitorOperand operand1 = m_Parameter.GetOperand(0);   // Source1 Address in which the Capacity is stored
            MonitorOperand operand2 = m_Parameter.GetOperand(1);   // Source2 Address in which the Number of records is stored
            MonitorOperand operand3 = m_Parameter.GetOperand(2);   // Dest1 Address in which the D1 value is to be stored
            MonitorOperand operand4 = m_Parameter.GetOperand(3);   // Dest2 Address in which the D2 value is to be stored

            // Only the 16-bit data type is handled; for any other type the instruction passes
            // without touching the queue information.
            if (m_Parameter.DataType == EnumDataTypes.Word)
            {
                ushort capacity = Get16BitValue(operand1, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                ushort noOfRecords = Get16BitValue(operand2, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.EVALUESOURCE);
                // The queue information is picked by FormatOption, so FormatOption has to be set
                // before the first Execute or the default queue 0 is configured.
                FIFOInfo fifoInfo = simulatorPLC.GetFIFOInformation(formatOption);
                fifoInfo.OperandD1 = operand3;
                fifoInfo.OperandD2 = operand4;
                fifoInfo.RecordSize = capacity;
                fifoInfo.RecordCount = noOfRecords;
            }
        }
        public int FormatOption
        {
            get
            {
                return this.formatOption;
            }
            set
            {
                this.formatOption = value;
            }
        }
    }   
}
