/*
 * Transfer storage targets. The aliases reuse 0 to 2, while 6, 8 and 11 are distinct values.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// FTPExternalMemoryType.
    /// </summary>
    public enum FTPExternalMemoryType
    {
        SDMemoryCard = 0x00,
        USBFlashDevice = 0x01,
        FTPServer = 0x02,
        /// <summary>
        /// A switch can use only one name from each group of aliases as a case.
        /// </summary>
        DriveA = SDMemoryCard,
        DriveB = USBFlashDevice,
        FTP = FTPServer,
        FTP_TRANSFER_STORAGE = 6,
        HOST = FTPServer,
        InternalMemory = 8,
        SD = SDMemoryCard,
        USB = USBFlashDevice,
        USBMemory2 = 11
    }
}
