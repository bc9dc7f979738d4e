/*
 * Copy, Move or Delete, numbered 0, 1 and 2.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// FTPTransferMovement.
    /// </summary>
    public enum FTPTransferMovement
    {
        Copy = 0x00,
        Move = 0x01,
        Delete
    }
}
