/*
 * Enables or disables interrupts according to a 16-bit mask read from the first operand, with the
 * coil type choosing between enable and disable. Each set bit selects one interrupt. Bits 0 to 3
 * map to interrupt inputs 0 to 3 and bit 4 to the timer interrupt. Bits 5 and 6 map to inputs 4
 * and 5, but only when GlobalFunctions reports the PLC type as FT1A. Clear bits leave their
 * interrupt unchanged, so a mask of 0x0011 touches only input 0 and the timer. The instruction is
 * rejected while an interrupt program is running.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimEnableDisableInterrupt : InstructionImpl
    {
        public SimEnableDisableInterrupt()
        {
        }

        public SimEnableDisableInterrupt(Parameter parameter) : base(parameter)        
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            // Inside an interrupt program, error 18 is reported and the calc register top is ANDed
            // with false, so the rung result is off for what follows.
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            DataClasses.Online.MonitorOperand operand1 = m_Parameter.GetOperand(0);

            ushort operand1Val = Get16BitValue(operand1, EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.EVALUESOURCE);

            // Any coil type other than EI or DI changes no interrupt.
            switch (m_Parameter.CoilType)
            {
                case WindLDR.Globals.Constants.CoilTypes.EI:
                    // Each bit is tested on its own, so any combination of interrupts can be
                    // switched in one instruction.
                    if ((operand1Val & 0x0001) > 0)
                    {
                        simulatorPLC.EnableInterruptInput(0);
                    }

                    if ((operand1Val & 0x0002) > 0)
                    {
                        simulatorPLC.EnableInterruptInput(1);
                    }

                    if ((operand1Val & 0x0004) > 0)
                    {
                        simulatorPLC.EnableInterruptInput(2);
                    }

                    if ((operand1Val & 0x0008) > 0)
                    {
                        simulatorPLC.EnableInterruptInput(3);
                    }

                    if ((operand1Val & 0x0010) > 0)
                    {
                        simulatorPLC.EnableTimerInterrupt();
                    }

                    // Bits 5 and 6 are ignored on other PLC types, so a mask of 0x0060 changes
                    // nothing there.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        if ((operand1Val & 0x0020) > 0)
                        {
                            simulatorPLC.EnableInterruptInput(4);
                        }

                        if ((operand1Val & 0x0040) > 0)
                        {
                            simulatorPLC.EnableInterruptInput(5);
                        }
                    }

                    break;

                // This branch uses the same bit layout as the EI branch but disables instead.
                case WindLDR.Globals.Constants.CoilTypes.DI:
                    if ((operand1Val & 0x0001) > 0)
                    {
                        simulatorPLC.DisableInterruptInput(0);
                    }

                    if ((operand1Val & 0x0002) > 0)
                    {
                        simulatorPLC.DisableInterruptInput(1);
                    }

                    if ((operand1Val & 0x0004) > 0)
                    {
                        simulatorPLC.DisableInterruptInput(2);
                    }

                    if ((operand1Val & 0x0008) > 0)
                    {
                        simulatorPLC.DisableInterruptInput(3);
                    }

                    if ((operand1Val & 0x0010) > 0)
                    {
                        simulatorPLC.DisableTimerInterrupt();
                    }

                    // As with enabling, inputs 4 and 5 are only reachable on FT1A.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {

                        if ((operand1Val & 0x0020) > 0)
                        {
                            simulatorPLC.DisableInterruptInput(4);
                        }

                        if ((operand1Val & 0x0040) > 0)
                        {
                            simulatorPLC.DisableInterruptInput(5);
                        }
                    }

                    break;
            }
        }
    }
}
