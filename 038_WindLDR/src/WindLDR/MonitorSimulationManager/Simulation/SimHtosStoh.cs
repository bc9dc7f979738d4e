/*
 * Converts between hours/minutes/seconds held in three consecutive words and a 32-bit count of
 * seconds, in a direction chosen by CoilType. It runs only while the logic input is on.
 */
using Misc = WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimHtosStoh : InstructionImpl
    {
        private const int MIN_SEC_MAX = 59;

        public SimHtosStoh()
        {
        }

        public SimHtosStoh(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (simulatorPLC.GetCalcRegister().Top() == false)
            {
                return;
            }

            Misc.MonitorOperand inputBase = this.m_Parameter.GetOperand(0);
            Misc.MonitorOperand outputBase = this.m_Parameter.GetOperand(1);

            // CoilType 1349 packs hours/minutes/seconds into seconds. The hour word is not
            // range-checked, and 65535 hours still fits: at most 235,929,599 seconds.
            if (this.m_Parameter.CoilType == 1349)
            {
                uint hour = Get16BitValue(inputBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
                inputBase.IncrementWordAdress(1);

                uint minutes = Get16BitValue(inputBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
                inputBase.IncrementWordAdress(1);

                uint sec = Get16BitValue(inputBase, Globals.Enums.EnumDataTypes.Word, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);
                if (MIN_SEC_MAX < minutes || MIN_SEC_MAX < sec)
                {
                    simulatorPLC.UserProgramExecutionEror(32);
                    return;
                }

                // For example, 1 h 2 min 3 s gives 3600 + 120 + 3 = 3723.
                uint out32 = (3600 * hour) + (60 * minutes) + sec;

                this.Set32BitValue(outputBase, out32, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            }
            else
            {
                // Any other CoilType splits 32-bit seconds back out, so 3723 becomes 1 h 2 min 3
                // s. Hours are not limited to 23.
                uint inputSec = Get32BitValue(inputBase, Globals.Enums.EnumDataTypes.Double, simulatorPLC, Globals.Enums.EnumOperandTypes.IR);

                ushort sec = (ushort)(inputSec % 60);
                ushort minutes = (ushort)(inputSec / 60 % 60);
                uint hour = (inputSec / 60 / 60);

                // Up to 1,193,046 hours can come out, which is more than a 16-bit word holds. SR
                // 8003 is set and the hour is kept modulo 65536; otherwise SR 8003 is cleared.
                if (hour >= 65536)
                {
                    simulatorPLC.WriteOneBitOperand(Globals.Enums.EnumOperandTypes.SR, 8003, true);
                    hour %= 65536;
                }
                else
                {
                    simulatorPLC.WriteOneBitOperand(Globals.Enums.EnumOperandTypes.SR, 8003, false);
                }

                Set16BitValue(outputBase, (ushort)hour, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);

                outputBase.IncrementWordAdress(1);
                Set16BitValue(outputBase, minutes, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);

                outputBase.IncrementWordAdress(1);
                Set16BitValue(outputBase, sec, simulatorPLC, Globals.Enums.EnumOperandTypes.DT);
            }
        }
    }
}
