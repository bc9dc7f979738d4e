/*
 * Display channels 0 to 2, with InvalidChannel following at 3.
 */
namespace WindOINV3.CDC
{
    public enum VideoDisplayChannelType
    {
        Channel1 = 0,
        Channel2 = 1,
        AVI = 2,
        InvalidChannel
    }
}
