/*
 * Even values mean with space, odd without; each pair is plain, dot, then hyphen.
 */
namespace Common.Defines
{
    public enum DeviceSetting
    {
        WITHSPACE = 0,
        WITHOUTSPACE = 1,
        WITHSPACEDOT = 2,
        WITHOUTSPACEDOT = 3,
        WITHSPACEHYPHEN = 4,
        WITHOUTSPACEHYPHEN = 5
    }
}
