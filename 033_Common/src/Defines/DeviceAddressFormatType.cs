/*
 * Two address format types, TALVINIA_FORMAT at 0 and INPUT_FORMAT at 1.
 */
namespace Common.Defines
{
    public enum DeviceAddressFormatType
    {
        TALVINIA_FORMAT = 0,
        INPUT_FORMAT = 1
    }
}
