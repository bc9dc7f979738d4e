/*
 * Base for simulated instructions that carry preset operands besides their main parameter. A
 * caller adds them with AddPresetOperand, and the subclasses' Execute methods read
 * presetOperands[0], so at least one must be added before those run.
 */
using System.Collections.Generic;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class BasicInstructionImpl : InstructionImpl
    {
        protected List<MonitorOperand> presetOperands = new List<MonitorOperand>();

        public BasicInstructionImpl()
        {

        }

        public BasicInstructionImpl(Parameter parameter)
            : base(parameter)
        {
        }

        public void AddPresetOperand(MonitorOperand monitorOperand)
        {
            presetOperands.Add(monitorOperand);
        }

        /// <summary>
        /// Returns the field itself, so changes made through this list change what Execute reads.
        /// </summary>
        public List<MonitorOperand> Preset
        {
            get
            {
                return presetOperands;
            }
        }
    }
}
