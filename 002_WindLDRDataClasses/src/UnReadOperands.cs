/*
 * Keeps a list of monitored operands and skips an item that is already in it. Entries are removed
 * by matching operand string, and the class reports whether an allocation number falls within any
 * entry's start-to-end range. Remove writes operandStringToFind, and the Find predicate reads it
 * during List.Find, so overlapping Remove calls from several threads could search for the wrong
 * string.
 */
using WindLDR.CommonInterfaces;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.MonitorSimulationManager;

namespace WindLDR.DataClasses
{
    public class UnReadOperands : IUnReadOperands
    {
        string operandStringToFind = string.Empty;
        List<IOperandToMonitor> lstOperandToMonitor = new List<IOperandToMonitor>();

        /// <summary>
        /// String.CompareTo is a culture-sensitive comparison, so a result of 0 means the operand
        /// string matches the one saved by Remove.
        /// </summary>
        public bool Find(IOperandToMonitor operandToMonitor)
        {
            return (operandToMonitor.Operand.OperandString.CompareTo(operandStringToFind) == 0);
        }

        public void Add(IOperandToMonitor operandToMonitor)
        {
            // Contains uses the items' Equals, so distinct objects naming the same operand can
            // both be stored unless their type defines equality otherwise.
            if (!lstOperandToMonitor.Contains(operandToMonitor))
                lstOperandToMonitor.Add(operandToMonitor);
        }

        public void Remove(IOperandToMonitor operandToMonitor)
        {
            operandStringToFind = operandToMonitor.Operand.OperandString;
            // Only the first entry with a matching operand string is removed; later duplicates
            // stay.
            IOperandToMonitor opMon = lstOperandToMonitor.Find(Find);
            if (opMon != null)
                lstOperandToMonitor.Remove(opMon);
        }

        public bool IsOperandPresent(IMonitorOperand monitorOperand)
        {
            // Both bounds are inclusive: with a start of 10 and an end of 20, the numbers 10 and
            // 20 both count as present. Any exception during the scan yields false.
            int allocNo = monitorOperand.AllocationNumber;
            try
            {
                for (int i = 0; i < lstOperandToMonitor.Count; i++)
                {
                    IOperandToMonitor opToMon = lstOperandToMonitor[i];
                    if (allocNo >= opToMon.StartAllocationNumber &&
                        allocNo <= opToMon.EndAllocationNumber)
                        return true;
                }
            }
            catch
            {
                return false;
            }
            //return true means the operand is present
            return false;
        }

        public IOperandToMonitor this[int index]
        {
            get
            {
                return lstOperandToMonitor[index];
            }
            set
            {
                lstOperandToMonitor[index] = value;
            }
        }

        public int Count
        {
            get { return lstOperandToMonitor.Count; }
        }
    }
}
