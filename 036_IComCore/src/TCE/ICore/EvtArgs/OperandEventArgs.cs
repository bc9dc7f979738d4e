using System;

namespace TCE.ICore.EvtArgs
{
    /// <summary>
    /// The operand (device address) chosen in a header.
    /// </summary>
    public class OperandEventArgs : EventArgs
    {
        public OperandEventArgs(string changedOperand)
        {
            ChangedOperand = changedOperand;
        }

        public string ChangedOperand { get; private set; }
    }
}
