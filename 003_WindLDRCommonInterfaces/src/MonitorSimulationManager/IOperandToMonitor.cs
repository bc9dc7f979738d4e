using System.Collections.Generic;

namespace WindLDR.CommonInterfaces.MonitorSimulationManager
{
    /// <summary>
    /// This interface has all the unread operands from device.
    /// </summary>
    public interface IOperandToMonitor
    {
        /// <summary>
        /// Merges another block of operands; false means the block could not be merged.
        /// </summary>
        bool Add(IOperandToMonitor operandToMonitor);
        
        bool Add(IItemToUpdate item);

        List<IItemToUpdate> ItemsToUpdate { get; set; }

        int NumberOfBytes { get; set; }

        IMonitorOperand Operand { get; set; }

        /// <summary>
        /// Start and end allocation numbers bound the range read in one request.
        /// </summary>
        int StartAllocationNumber { get; }

        int EndAllocationNumber { get; }
    }
}
