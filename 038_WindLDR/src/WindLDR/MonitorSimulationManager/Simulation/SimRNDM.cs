/*
 * Writes a pseudo-random value between two source values, inclusive, to a destination. The value
 * is drawn from a seed kept on the SimPLC, so successive executions continue the same sequence.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimRNDM : InstructionImpl
    {
        const int S1_S2_MAX = 32767;

        public SimRNDM()
        {
        }

        /// <summary>
        /// Initialize the Object New with the given Parameter Object
        /// </summary>
        /// <param name="parameter"></param>
        public SimRNDM(Parameter parameter)
            :base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (false == simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand s1 = m_Parameter.GetOperand(0);
            MonitorOperand s2 = m_Parameter.GetOperand(1);
            MonitorOperand d = m_Parameter.GetOperand(2);

            uint rangeFrom = Get16BitValue(s1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.ST);
            uint rangeTo = Get16BitValue(s2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.ST);

            // Both bounds must be at most 32767 and the lower must be strictly below the upper;
            // otherwise error 33 is reported and nothing is written.
            if (S1_S2_MAX < rangeFrom || S1_S2_MAX < rangeTo || rangeFrom >= rangeTo)
            {
                simulatorPLC.UserProgramExecutionEror(33);
                return;
            }

            ushort value = GenerateRandom(simulatorPLC);
            // Maps the raw value into the range; for example, bounds 10 and 20 with a raw 12345
            // give 12345 % 11 + 10 = 13.
            value = System.Convert.ToUInt16((value % (rangeTo - rangeFrom + 1)) + rangeFrom);

            Set16BitValue(d, value, simulatorPLC, EnumOperandTypes.N);
        }

        /// <summary>
        /// Generate the random value
        /// </summary>
        /// <param name="simulatorPLC"></param>
        /// <returns></returns>
        private ushort GenerateRandom(SimPLC simulatorPLC)
        {
            // Advances the seed with the multiply-and-add step below and stores it back. It
            // returns the seed divided by 65536, reduced mod 32768, so the result lies from 0 to
            // 32767.
            long randomValue = simulatorPLC.RandomSeed;
            randomValue = System.Convert.ToInt64(randomValue * 1103515245L + 12345L);
            simulatorPLC.RandomSeed = randomValue;
            return (ushort)((randomValue / 65536L) % (S1_S2_MAX + 1L));
        }
    }
}
