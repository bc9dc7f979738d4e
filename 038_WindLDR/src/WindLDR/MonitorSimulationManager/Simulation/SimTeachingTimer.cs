/*
 * Simulates a teaching timer that measures how long the calc register top stays true and writes
 * that time to D in tenths of a second. D+1 is a state word, with 1 meaning measuring and 0
 * meaning stopped, and D+2 is a work area. The first true scan stores a performance counter start
 * value in the instance, zeroes D, sets state 1 and fills the work area. Later true scans rewrite
 * D from the elapsed time. A false scan clears the state, the work area and the started flag but
 * leaves D at its last value. Running inside an interrupt program raises error 18 and forces the
 * calc register false.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;
using WindLDR.Globals.APIS;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimTeachingTimer : InstructionImpl
    {
        /// <summary>
        /// Timer State define
        /// </summary>
        private enum TimerState : int
        {
            /// <summary>
            /// 停止
            /// </summary>
            NO_OPERATE_CYCLE = 0,

            /// <summary>
            /// ON
            /// </summary>
            ON_CYCLE = 1,
        }


        /// <summary>
        /// These fields are kept across scans so that each instance measures its own interval.
        /// </summary>
        private bool operandScaning;
        private long startScanCount;


        public SimTeachingTimer()
        {
        }
        public SimTeachingTimer(Parameter parameter)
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

            // タイマ情報の操作エリア割当
            MonitorOperand dOperand = m_Parameter.GetOperand(0);           
            // New operands built from D's string and moved one and two words on address the state
            // word and the work area without moving D.
            MonitorOperand dOperand_1 = new MonitorOperand(dOperand.OperandString);
            dOperand_1.IncrementWordAdress(1);
            MonitorOperand dOperand_2 = new MonitorOperand(dOperand.OperandString);
            dOperand_2.IncrementWordAdress(2);



            if (simulatorPLC.GetCalcRegister().Top())
            {
                // 測定前
                if (!operandScaning)
                {
                    // スルー出力Reset
                    API.QueryPerformanceCounter(out startScanCount);
                    Set16BitValue(dOperand, 0, simulatorPLC);

                    // STATE 測定開始
                    Set16BitValue(dOperand_1, 1, simulatorPLC);

                    // 操作エリアタイマ情報
                    SetCounterWorkArea(simulatorPLC, dOperand_2);

                    // 測定スキャン開始
                    operandScaning = true;
                    return;
                }



                // Check T_STATE
                ushort State_value = Get16BitValue(dOperand_1, m_Parameter.DataType, simulatorPLC);
                // A state word above 1 raises error 27 and leaves D unchanged for this scan.
                if (1 < State_value)
                {
                    simulatorPLC.UserProgramExecutionEror(27);
                    return;
                }
                


                // Timerの計算
                long current_count;
                API.QueryPerformanceCounter(out current_count);
                long freq;
                API.QueryPerformanceFrequency(out freq);
                // Ticks divided by the counter frequency give seconds, and multiplying by 10 gives
                // tenths, so 3.46 s writes 34 after truncation.
                double elapsedTime = (double)(current_count - startScanCount) / (double)freq * 10.0;


                // Out Pulse Status(D) is changed
                Set16BitValue(dOperand, (ushort)elapsedTime, simulatorPLC);
            }
            else
            {
                // STATE reset
                Set16BitValue(dOperand_1, 0, simulatorPLC);

                // 操作エリア初期化
                Set16BitValue(dOperand_2, 0, simulatorPLC);

                // Reset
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
            // Writes the counter's absolute reading in tenths of a second, counted from the
            // counter's own origin rather than from startScanCount, truncated to a word.
            ushort ElapsedTime = (ushort)((((double)current_count) / (double)freq) * 10.0);
            simulatorPLC.WriteWordOperand(operand.OperandType, operand.AllocationNumber, ElapsedTime);
        }
    }
}
