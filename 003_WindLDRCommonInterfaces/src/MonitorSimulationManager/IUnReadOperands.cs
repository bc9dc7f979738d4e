/*
 * Declares an indexed, counted collection of IOperandToMonitor groups with add, find and remove,
 * and a presence check for a single IMonitorOperand.
 */
namespace WindLDR.CommonInterfaces.MonitorSimulationManager
{
    public interface IUnReadOperands
    {
        void Add(IOperandToMonitor operandToMonitor);
        bool Find(IOperandToMonitor operandToMonitor);
        void Remove(IOperandToMonitor operandToMonitor);
        bool IsOperandPresent(IMonitorOperand monitorOperand);
        IOperandToMonitor this[int index] { set;get;}
        int Count { get; }
    }
}
