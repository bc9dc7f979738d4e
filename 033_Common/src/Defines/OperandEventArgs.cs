using System;

namespace Common.Defines
{
    /// <summary>
    /// Data of the cross reference header's OperandTypeChanged event: the operand now chosen.
    /// </summary>
    public class OperandEventArgs : EventArgs
    {
        public string ChangedOperand { get; private set; }

        public OperandEventArgs(string changedOperand)
        {
            ChangedOperand = changedOperand;
        }
    }
}
