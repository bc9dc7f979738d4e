/*
 * Holds the two monitor operands and the record size and count that describe a FIFO area for the
 * simulator. It is a plain mutable container: no property checks a value or relates one field to
 * another. A new instance has both operands null and both counts at -1 until a caller sets them.
 */
using System;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class FIFOInfo
    {
        #region members
        private MonitorOperand operandD1;
        private MonitorOperand operandD2;
        private int recordSize;
        private int recordCount;
        #endregion

        #region constructor
        public FIFOInfo()
        {
            this.operandD1 = null;
            this.operandD2 = null;
            // The -1 start values remain until set, and no setter rejects negative, zero or
            // oversized values, so readers must handle -1 themselves.
            this.recordSize = -1;
            this.recordCount = -1;
        }
        #endregion

        #region public properties
        public MonitorOperand OperandD1
        {
            get
            {
                return this.operandD1;
            }
            set
            {
                this.operandD1 = value;
            }
        }

        public MonitorOperand OperandD2
        {
            get
            {
                return this.operandD2;
            }
            set
            {
                this.operandD2 = value;
            }
        }

        public Int32 RecordSize
        {
            get
            {
                return this.recordSize;
            }
            set
            {
                this.recordSize = value;
            }
        }

        public Int32 RecordCount
        {
            get
            {
                return this.recordCount;
            }
            set
            {
                this.recordCount = value;
            }
        }
        #endregion
    }
}
