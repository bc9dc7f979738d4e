/*
 * Device address formats, with INVALID at -1 below the valid values 0 to 2.
 */
namespace Common.Defines
{
    public enum DeviceAddressFormat
    {
        INVALID = -1,
        TALVINIA = 0,
        ABNOTNATIVETAG = 1,
        ABNATIVETAG = 2
    }
}
