/*
 * Simulates a dual timer that alternates output D between ON for S1 and OFF for S2 time units
 * while the calc register top is true. The word at D1 is a work area, and D1+1 is a state word: 1
 * means ON, 2 means OFF and 0 means stopped. The first true scan turns D ON and stores a
 * performance counter start value in the instance. Later true scans take the elapsed time modulo
 * S1+S2 to choose the phase. A false scan turns D OFF, writes state 0 and clears the started flag,
 * so the next true scan starts over. Running inside an interrupt program raises error 18 and
 * forces the calc register false.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;
using WindLDR.Globals.APIS;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimDualTimer : InstructionImpl
    {
        /// <summary>
        /// Timer State define
        /// </summary>
        private enum TimerState : int
        {
            NO_OPERATE_CYCLE    = 0,
            ON_CYCLE            = 1,
            OFF_CYCLE           = 2,
        }


        /// <summary>
        /// These two fields keep the measurement across scans, so each instruction instance times
        /// only itself.
        /// </summary>
        private bool operandScaning;
        private long startScanCount;

        public SimDualTimer()
        {
        }
        public SimDualTimer(Parameter parameter)
            :
            base(parameter)
        {
        }
        public override void Execute(SimPLC simulatorPLC)
        {

            if (simulatorPLC.IsOperatingInterruptProg())
            {
                simulatorPLC.UserProgramExecutionEror(18);
                simulatorPLC.GetCalcRegister().AND(false);
                return;
            }

            MonitorOperand s1Operand = m_Parameter.GetOperand(0);
            MonitorOperand s2Operand = m_Parameter.GetOperand(1);
            MonitorOperand dOperand = m_Parameter.GetOperand(2);
            MonitorOperand dOperand_1 = m_Parameter.GetOperand(3);
            // A separate operand is built from D1's string and moved one word on, so it addresses
            // the state word without moving D1.
            MonitorOperand dOperand_2 = new MonitorOperand(dOperand_1.OperandString);
            dOperand_2.IncrementWordAdress(1);



            if (simulatorPLC.GetCalcRegister().Top())
            {
                // 測定開始
                if (!operandScaning)
                {
                    // D Set ON on start
                    simulatorPLC.WriteOneBitOperand(dOperand.OperandType, dOperand.AllocationNumber, true);
                    
                    // Current Status
                    SetCounterWorkArea(simulatorPLC, dOperand_1);
                    Set16BitValue(dOperand_2, 1, simulatorPLC);

                    // Scan: Started
                    operandScaning = true;
                    API.QueryPerformanceCounter(out startScanCount);

                    // Operation End
                    return;
                }

                ushort s1_value = Get16BitValue(s1Operand, m_Parameter.DataType, simulatorPLC);
                ushort s2_value = Get16BitValue(s2Operand, m_Parameter.DataType, simulatorPLC);
                ushort State_value = Get16BitValue(dOperand_2, m_Parameter.DataType, simulatorPLC);

                

                // Check T_STATE
                if (2 < State_value)
                {
                    // A state word above 2 raises error 27 and turns D OFF, leaving the state word
                    // as it was found.
                    simulatorPLC.UserProgramExecutionEror(27);
                    simulatorPLC.WriteOneBitOperand(dOperand.OperandType, dOperand.AllocationNumber, false);
                    return;
                }
                

                // Silumator Stop execution during S1 = 0, S2 = 0
                if (s1_value == 0 && s2_value == 0)
                {
                    // With both times zero the output flips on every scan: state 1 turns D OFF and
                    // writes state 2, and any other state turns D ON and writes state 1.
                    if (State_value == 1)
                    {                
                        // Set ON State as OFF State
                        simulatorPLC.WriteOneBitOperand(dOperand.OperandType, dOperand.AllocationNumber, false);
                        Set16BitValue(dOperand_2, 2, simulatorPLC);
                    }
                    else
                    {
                        // Set ON 
                        simulatorPLC.WriteOneBitOperand(dOperand.OperandType, dOperand.AllocationNumber, true);
                        Set16BitValue(dOperand_2, 1, simulatorPLC);
                    }
                    return;
                }

                // Timerの計算
                long current_count;
                API.QueryPerformanceCounter(out current_count);
                long freq;
                API.QueryPerformanceFrequency(out freq);
                double timeScale;

                // CoilType picks the multiplier on elapsed seconds: 1282 gives 1, 1279 gives 10,
                // 1280 gives 100 and 1281 gives 1000. Any other value returns without touching D
                // or the state word.
                switch (m_Parameter.CoilType)
                {
                    case 1282:
                        timeScale = 1.0;
                        break;
                    case 1279:
                        timeScale = 10.0;
                        break;
                    case 1280:
                        timeScale = 100.0;
                        break;
                    case 1281:
                        timeScale = 1000.0;
                        break;
                    default:
                        return;
                }

                // Elapsed units wrap at the period S1+S2, which cannot be zero here because the
                // both-zero case has already returned. With multiplier 10, S1 = 5 and S2 = 3, 1.7
                // s gives 17 % 8 = 1, which is below 5, so ON; 2.3 s gives 23 % 8 = 7, so OFF.
                uint ScanCount = (uint)((double)(current_count - startScanCount) / (double)freq * timeScale) % (uint)(s1_value + s2_value);


                bool currentStatus = simulatorPLC.ReadBitOperand(dOperand.OperandType, dOperand.AllocationNumber);
                bool newStatus = false;
                ushort new_state;
                if (ScanCount < s1_value)
                {
                    // Set ON
                    newStatus = true;
                    new_state = 1;
                }
                else {
                    // Set OFF
                    newStatus = false;
                    new_state = 2;
                }
                // The state word is rewritten on every scan, but D and the work area are written
                // only when the phase changes.
                Set16BitValue(dOperand_2, new_state, simulatorPLC);

                

                // Out Pulse Status(D) is changed
                if (currentStatus != newStatus)
                {
                    simulatorPLC.WriteOneBitOperand(dOperand.OperandType, dOperand.AllocationNumber, newStatus);

                    // Update ElapsedTime
                    SetCounterWorkArea(simulatorPLC, dOperand_1);
                }

            }
            else
            {
                // 停止
                simulatorPLC.WriteOneBitOperand(dOperand.OperandType, dOperand.AllocationNumber, false);
                Set16BitValue(dOperand_2, 0, simulatorPLC);

                operandScaning = false;
            }
        }


        /// <summary>
        /// Get Counter Work Area
        /// </summary>
        /// <param name="simulatorPLC"></param>
        /// <param name="operand"></param>
        private void SetCounterWorkArea(SimPLC simulatorPLC, MonitorOperand operand)
        {
            // Set Global Operand
            long current_count;
            API.QueryPerformanceCounter(out current_count);
            long freq;
            API.QueryPerformanceFrequency(out freq);
            // Converts the counter's current absolute reading to tenths of a second, counted from
            // the counter's own origin rather than from startScanCount, then truncates it to a
            // word.
            ushort ElapsedTime = (ushort)((((double)current_count) / (double)freq) * 10.0);
            simulatorPLC.WriteWordOperand(operand.OperandType, operand.AllocationNumber, ElapsedTime);
        }
    }
}
