/*
 * Minimum keypad width and height, both 20, with no unit given.
 */
namespace WindOINV3.Common
{
    public class KeypadConstants
    {
        public const int minSizeW = 20;
        public const int minSizeH = 20;
    }
}
