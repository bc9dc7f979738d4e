/*
 * Print list columns 0 to 3: check, number, title and type.
 */
namespace WindOINV3.CDC
{
    public enum ScreenForPrint
    {
        ChkScreen = 0,
        ScreenNo = 1,
        ScreenTitle = 2,
        ScreenType = 3
    }
}
