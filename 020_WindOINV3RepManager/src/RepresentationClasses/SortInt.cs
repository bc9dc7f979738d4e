/*
 * Orders integers ascending by comparing them directly rather than subtracting. GetBoundingRect
 * sorts its coordinate lists with it.
 */
using System.Collections.Generic;

namespace WindOINV3.RepManager.RepresentationClasses
{
    /// <summary>
    /// Compares integers in ascending order.
    /// </summary>
    internal class SortInt : IComparer<int>
    {
        public SortInt()
        {
        }

        /// <summary>
        /// The first argument plays the role of x whatever its name.
        /// </summary>
        int IComparer<int>.Compare(int max, int min)
        {
            if (max > min)
            {
                return 1;
            }
            if (max < min)
            {
                return -1;
            }
            return 0;
        }
    }
}
