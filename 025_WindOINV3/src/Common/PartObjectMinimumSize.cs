/*
 * Two minimum part sizes, 5 and 20, with no unit given.
 */
namespace WindOINV3.Common
{
    public class PartObjectMinimumSize
    {
        public const int WNV_MIN_PART_SIZE1 = 5;
        public const int WNV_MIN_PART_SIZE2 = 20;
    }
}
