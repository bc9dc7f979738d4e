/*
 * Line widths in dots: 1, 2, 3 and 5, with no 4.
 */
namespace WindOINV3.Common
{
    public class LineWidthConstants
    {
        public const int ONE_DOT = 1;
        public const int TWO_DOT = 2;
        public const int THIRE_DOT = 3;
        public const int FIVE_DOT = 5;
    }
}
