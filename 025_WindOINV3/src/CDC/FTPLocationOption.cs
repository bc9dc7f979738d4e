/*
 * Where a transfer location comes from. The aliases share 0 and 1, while OTHERS is 4 and
 * SpecifyTarget is 6.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// FTPLocationOption.
    /// </summary>
    public enum FTPLocationOption
    {
        Fixed = 0x00,
        DeviceAddress = 0x01,
        DEVICE = DeviceAddress,
        InternalDevice = DeviceAddress,
        OTHERS = 4,
        SpecifiedText = Fixed,
        SpecifyTarget = 6
    }
}
