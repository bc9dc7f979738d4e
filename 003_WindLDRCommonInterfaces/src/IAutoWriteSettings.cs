namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// When the PLC writes the recipe blocks by itself (at power on, on a data error, while
    /// running, when a user program download is completed), each trigger with the first and last block number it writes.
    /// </summary>
    public interface IAutoWriteSettings
    {
        bool IsPLCPoweredOn { get; set; }

        int PlcPoweredStartNo { get; set; }

        int PlcPoweredEndtNo { get; set; }

        bool IsDataError { get; set; }

        int DataErrorStartNo { get; set; }

        int DataErrorEndNo { get; set; }

        bool IsPLCRunning { get; set; }

        int PlcRunningStartNo { get; set; }

        int PlcRunningEndNo { get; set; }

        bool IsUserProgramDWCompleted { get; set; }

        int PlcDWStartNo { get; set; }

        int PlcDWEndNo { get; set; }
    }
}
