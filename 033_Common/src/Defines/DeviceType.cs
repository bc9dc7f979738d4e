/*
 * Numbering starts at 1, so HG is 1, PLC is 2, and default 0 names no member.
 */
namespace Common.Defines
{
    public enum DeviceType
    {
        HG = 1,
        PLC,
    }
}
