/*
 * Simulates an up/down counter. Execute pops three results: the direction from the top, then the
 * clock, then the reset. On a rising clock edge it adds or subtracts one from the current value. A
 * reset input then reloads the preset, so reset wins in the same scan. The counter bit and the one
 * pushed result are true only when the current value is 0.
 */
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimUpDownCounter : BasicInstructionImpl
    {
        /// <summary>
        /// Clock input from the previous executed scan. It starts false, so a clock that is on in
        /// the first scan counts as an edge.
        /// </summary>
        bool m_PrevClockInput;

        public SimUpDownCounter()
        {

        }

        /// <summary>
        /// This constructor will call constructor of Instruction.
        /// </summary>
        /// <param name="a_Parameter">passed to constructor of Instruction.</param>
        public SimUpDownCounter(Parameter a_Parameter) : base(a_Parameter)
        {
            m_PrevClockInput = false;
        }


        public override void Execute(SimPLC a_SimPLC)
        {
            // Check if in Interrupt Operation
            if (a_SimPLC.IsOperatingInterruptProg())
            {
                a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.AbortWithinInterruptHandling);
                a_SimPLC.GetCalcRegister().AND(false);
                return;
            }
            int iCurrentIndex = (int)m_Parameter.GetOperand(0).AllocationNumber;
            int iSetIndex = presetOperands[0].AllocationNumber;

            // Three pops and one push at the end, so the stack shrinks by two.
            bool udDirectionInput = a_SimPLC.GetCalcRegister().Pop();
            bool bClockInput = a_SimPLC.GetCalcRegister().Pop();
            bool bResetInput = a_SimPLC.GetCalcRegister().Pop();

            //Execute instruction
            ushort CurrentValue = 0;
            if (bClockInput && (!m_PrevClockInput))
            {
                CurrentValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(
                    EnumOperandTypes.CounterCurrent, (int)iCurrentIndex), m_Parameter.GetOperand(0).OperandString);

                if (udDirectionInput)
                {
                    // The ushort cast wraps: counting up from 65535 gives 0, and counting down
                    // from 0 gives 65535.
                    a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, (int)iCurrentIndex, (ushort)(CurrentValue+1));
                }
                else
                {
                    a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, (int)iCurrentIndex, (ushort)(CurrentValue-1));
                }
                              
            }
            m_PrevClockInput = bClockInput;

            if (bResetInput)
            {
                ushort iPresetValue;
                // A data-register preset is read at its own allocation number. Any other type is
                // read from the counter preset area at the counter's own number.
                if (presetOperands[0].OperandType == EnumOperandTypes.DataRegister)
                {
                    iPresetValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(
                        EnumOperandTypes.DataRegister, iSetIndex), presetOperands[0].OperandString);
                }
                else
                {
                    iPresetValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(
                        EnumOperandTypes.CounterPreset, iCurrentIndex), presetOperands[0].OperandString);
                }
                a_SimPLC.WriteWordOperand(EnumOperandTypes.CounterCurrent, iCurrentIndex, iPresetValue);
            }

            CurrentValue = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(
                    EnumOperandTypes.CounterCurrent, (int)iCurrentIndex), m_Parameter.GetOperand(0).OperandString);

            // Example: current 1, direction false, clock edge gives 0, so the bit and the result
            // are true. With reset on, the preset is loaded instead and decides the result.
            if (CurrentValue == 0)
            {
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Counter, iCurrentIndex, true);

                a_SimPLC.GetCalcRegister().Push(true);
            }
            else
            {
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Counter, iCurrentIndex, false);
                a_SimPLC.GetCalcRegister().Push(false);
            }
        }
    }
}
