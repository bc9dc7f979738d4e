/*
 * Simulates a timer whose current value counts down from its preset, measured with the Windows
 * performance counter. A rising edge of the logic result loads the preset into the current value
 * and records a start count. While the input stays on, each scan turns elapsed time into ticks of
 * the coil's time base and writes the base minus the ticks back. It sets the done bit and the
 * logic result once the value reaches zero. While the input is off, the current value is held at
 * the preset and the done bit is cleared.
 */
using System.Linq;
using WindLDR.Globals.Enums;
using WindLDR.Globals.APIS;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimTimer : BasicInstructionImpl
    {
        /// <summary>
        /// Logic result from the previous executed scan, used to detect the rising edge.
        /// </summary>
        bool m_bPrevScanInput;
        /// <summary>
        /// Counter value at which the countdown began or was last restarted.
        /// </summary>
        long m_lInitialCounter;

        /// <summary>
        /// Last value this instruction wrote to the current register. A different value read later
        /// means the register was changed from outside.
        /// </summary>
        ushort m_PrevCurrent;
        /// <summary>
        /// Base that elapsed ticks are subtracted from. It is the preset at the start, or the
        /// current value after an outside change or a jump.
        /// </summary>
        ushort m_uPreset;

        public SimTimer()
        {
        }
        /// <summary>
        /// This constructor will call constructor of Instruction.
        /// </summary>
        /// <param name="a_Parameter">passed to constructor of Instruction.</param>
        public SimTimer(Parameter a_Parameter) : base(a_Parameter)
        {
            m_bPrevScanInput = false;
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
            ushort PResetCurrent = 0;
            // A data-register preset is read at its own allocation number. Any other preset type
            // is read from the timer preset area at the timer's own number.
            if (presetOperands[0].OperandType == EnumOperandTypes.DataRegister)
            {
                PResetCurrent = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(
                    EnumOperandTypes.DataRegister, (int)iSetIndex), presetOperands[0].OperandString);
            }
            else
            {
                PResetCurrent = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(
                    EnumOperandTypes.TimerPreset, (int)iCurrentIndex), presetOperands[0].OperandString);
            }

            // Top rather than Pop, so the input stays on the stack until the countdown below
            // replaces it.
            bool bScanResult = a_SimPLC.GetCalcRegister().Top();

            if (bScanResult && (!m_bPrevScanInput))
            {
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iCurrentIndex, PResetCurrent);
                m_uPreset = PResetCurrent;
                //Get Initial Counter from Windows Api.
                API.QueryPerformanceCounter(out m_lInitialCounter);
                m_PrevCurrent = PResetCurrent;
            }

            m_bPrevScanInput = bScanResult;

            if (m_bPrevScanInput)
            {
                long lCurrentCounter;
                API.QueryPerformanceCounter(out lCurrentCounter);
                long lFrequency;
                API.QueryPerformanceFrequency(out lFrequency);

                //When you stopped TR, changed the value of the IC, turned input condition on and off, and
                //turned on the TR, TR works before the previous stop time of TR.
                ushort ValueFromCurrentIndex = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(
                    EnumOperandTypes.TimerCurrent, (int)iCurrentIndex), m_Parameter.GetOperand(0).OperandString);

                // Restarting from the changed value makes the countdown continue from what was
                // written, not from the old start.
                if (m_PrevCurrent != ValueFromCurrentIndex)
                {
                    API.QueryPerformanceCounter(out m_lInitialCounter);
                    m_uPreset = ValueFromCurrentIndex;
                }
                //end

                double dDivider = 0.0;
                // Elapsed seconds times the divider gives ticks: a 100 ms timer with 2.3 s elapsed
                // gives 23. Any other coil type leaves the divider at 0, so the interval stays 0.
                switch (m_Parameter.CoilType)
                {
                    case WindLDR.Globals.Constants.CoilTypes.Timer1Sec:
                        dDivider = 1.0;
                        break;
                    case WindLDR.Globals.Constants.CoilTypes.Timer100Msec:
                        dDivider = 10.0;
                        break;
                    case WindLDR.Globals.Constants.CoilTypes.Timer10Msec:
                        dDivider = 100.0;
                        break;
                    case WindLDR.Globals.Constants.CoilTypes.Timer1Msec:
                        dDivider = 1000.0;
                        break;
                }

                //If the done flag is set, it won't continue to count down
                if (!a_SimPLC.ReadBitOperand(EnumOperandTypes.Timer, iCurrentIndex))
                {

                    double interval = ((double)(lCurrentCounter - m_lInitialCounter) / lFrequency) * dDivider;

                    uint uiCalIC;
                    bool bTimerDone;
                    //If PreSet is 0 then the timer is done
                    if (PResetCurrent == 0)
                    {
                        uiCalIC = 0;
                        bTimerDone = true;
                    }
                    else if (m_uPreset <= (uint)interval)
                    {
                        uiCalIC = 0;
                        bTimerDone = true;
                    }
                    else
                    {
                        uiCalIC = m_uPreset - (uint)interval;
                        bTimerDone = false;
                    }

                    m_PrevCurrent = (ushort)uiCalIC;
                    a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iCurrentIndex, m_PrevCurrent);

                    a_SimPLC.GetCalcRegister().Pop();
                    a_SimPLC.GetCalcRegister().Push(bTimerDone);
                    a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, iCurrentIndex, bTimerDone); ;
                    return;

                }

            }
            else
            {
                a_SimPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, iCurrentIndex, PResetCurrent);
                a_SimPLC.WriteOneBitOperand(EnumOperandTypes.Timer, iCurrentIndex, false);
            }
        }


        /// <summary>
        /// Get next mnemonic address
        /// </summary>
        /// <returns>mnemonicIndex+1</returns>
        /// 
        public override int GetNextMnemonicAddress(SimPLC simulatorPLC, int mnemonicIndex)
        {
            // Each skipped scan restarts the start count and takes the present current value as
            // the base. Time spent jumped over is therefore not subtracted when execution resumes.
            if (simulatorPLC.GetJumpOperation())
            {
                API.QueryPerformanceCounter(out m_lInitialCounter);
                int iCurrentIndex = (int)m_Parameter.GetOperand(0).AllocationNumber;

                m_uPreset = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TimerCurrent,
                    (int)iCurrentIndex), m_Parameter.GetOperand(0).OperandString);
            }

            return mnemonicIndex + 1;
        }
    }
}
