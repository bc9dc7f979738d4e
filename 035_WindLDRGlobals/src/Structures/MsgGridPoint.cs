/*
 * Stores a rectangle as integer top-left and bottom-right corners; as a struct, assignment copies
 * all four values.
 */
namespace WindLDR.Globals.Structures
{
    public struct MSGGridPoint
    {
        public int topLeftX;
        public int topLeftY;
        public int bottomRightX;
        public int bottomRightY;
    }
}
