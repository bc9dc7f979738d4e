namespace WindOINV3.CDC
{
    /// <summary>
    /// FTPExternalMemoryType.
    /// </summary>
    public enum FTPExternalMemoryType
    {
        /// <summary>
        /// SDMemoryCard and USBFlashDevice match the 0 and 1 defaults in FTPServerConstants.
        /// </summary>
        SDMemoryCard = 0x00,
        USBFlashDevice = 0x01,
        FTPServer = 0x02,
        DriveA,
        DriveB,
        FTP,
        FTP_TRANSFER_STORAGE,
        HOST,
        InternalMemory,
        SD,
        USB,
        USBMemory2
    }
}
