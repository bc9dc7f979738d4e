/*
 * A serializable set of four recipe auto-write triggers: PLC powered on, data error, PLC running
 * and user program download completed. Each trigger is a flag paired with a start and an end block
 * number.
 */
using System;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// The recipe auto-write settings of a ladder: every trigger off, blocks 1 to 1.
    /// </summary>
    [Serializable]
    public class AutoWriteSettings : IAutoWriteSettings
    {
        /// <summary>
        /// The setters accept any int, and nothing checks that a start number is at most its end
        /// number.
        /// </summary>
        public AutoWriteSettings()
        {
            PlcPoweredStartNo = PlcPoweredEndtNo = 1;
            DataErrorStartNo = DataErrorEndNo = 1;
            PlcRunningStartNo = PlcRunningEndNo = 1;
            PlcDWStartNo = PlcDWEndNo = 1;
        }

        public bool IsPLCPoweredOn { get; set; }

        public int PlcPoweredStartNo { get; set; }

        public int PlcPoweredEndtNo { get; set; }

        public bool IsDataError { get; set; }

        public int DataErrorStartNo { get; set; }

        public int DataErrorEndNo { get; set; }

        public bool IsPLCRunning { get; set; }

        public int PlcRunningStartNo { get; set; }

        public int PlcRunningEndNo { get; set; }

        public bool IsUserProgramDWCompleted { get; set; }

        /// <summary>
        /// These are the start and end block numbers for the IsUserProgramDWCompleted trigger.
        /// </summary>
        public int PlcDWStartNo { get; set; }

        public int PlcDWEndNo { get; set; }
    }
}
