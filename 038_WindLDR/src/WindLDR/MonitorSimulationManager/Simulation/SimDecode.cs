/*
 * Simulates a decode instruction. With the calc register top true, it reads a word from S as an
 * offset and turns ON the bit that lies that many positions after D. Offsets above 255 raise
 * execution error 21, and offsets outside D's valid range raise error 1; neither case writes
 * anything. Only the selected bit is written, so every other bit keeps its value.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimDecode : InstructionImpl
    {
        /// <summary>
        /// Highest accepted offset: 255 passes and 256 raises error 21.
        /// </summary>
        private const ushort DECO_OFFSET_MAX = 255;

        public SimDecode()
        {
        }
        public SimDecode(Parameter parameter)
            :
            base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                // no output when calc register is false
                return;
            }

            MonitorOperand operandS = m_Parameter.GetOperand(0);
            MonitorOperand operandD = m_Parameter.GetOperand(1);
            ushort offset = Get16BitValue(operandS, EnumDataTypes.Word, simulatorPLC);

            if (DECO_OFFSET_MAX < offset)
            {
                simulatorPLC.UserProgramExecutionEror(21);
                return;
            }

            if (!operandD.IsValidOperandRange(EnumDataTypes.NoDataType, offset))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }

            // For a bit device the operand itself is advanced, so offset 3 selects the bit three
            // positions after D. For a word device D's own address is passed together with the
            // offset.
            if (GlobalFunctions.IsBitDevice(operandD.OperandString))
            {
                operandD.IncrementOperand(offset);
                simulatorPLC.WriteOneBitOperand(operandD.OperandType, operandD.AllocationNumber, true);
            }
            else
            {
                simulatorPLC.WriteOneBitOperand(operandD.OperandType, operandD.AllocationNumber, true, offset);
            }
        }
    }
}
