/*
 * Overwrite choice: Disable and NoOverWrite equal Cancel (0), and Enable equals Overwrite (1).
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// FTPOverwriteOption.
    /// </summary>
    public enum FTPOverwriteOption
    {
        Cancel = 0x00,
        Overwrite = 0x01,
        Disable = Cancel,
        Enable = Overwrite,
        NoOverWrite = Cancel
    }
}
