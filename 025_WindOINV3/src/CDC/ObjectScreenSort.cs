/*
 * Front (0) or Back (1); every other name is an alias of one of these two.
 */
namespace WindOINV3.CDC
{
    public enum ObjectScreenSort
    {
        Front = 0,
        Back = 1,
        BringToFront = Front,
        DownFront = Back,
        SendToBack = Back,
        SetToBackObj = Back,
        SetToFrontObj = Front,
        UpBack = Front
    }
}
