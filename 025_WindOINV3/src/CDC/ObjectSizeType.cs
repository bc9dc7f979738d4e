/*
 * Size kinds: Heigth is 0, and Height is a separate value, 2.
 */
namespace WindOINV3.CDC
{
    public enum ObjectSizeType
    {
        Heigth = 0,
        Width = 1,
        Height,
        SameHeight,
        SameWidth
    }
}
