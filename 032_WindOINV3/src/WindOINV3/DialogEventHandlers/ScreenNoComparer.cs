using System.Collections;

using WindOINV3.Common.CDC;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Summary description for ScreenNoComparer.
    /// </summary>
    public class ScreenNoComparer : System.Collections.Generic.IComparer<PrintScreenCDC>
    {
        /// <summary>
        /// Comparer for the Number values; case-insensitive for strings, other types compared by
        /// their own default ordering.
        /// </summary>
        private CaseInsensitiveComparer objectCompare;

        public ScreenNoComparer()
		{
			objectCompare = new CaseInsensitiveComparer(); // In order to ignore case sensitive
		}
		
        public int Compare(
            PrintScreenCDC printScreenA,
            PrintScreenCDC printScreenB)
        {
            int compareResult = 0;
            // Screens are ordered by type first, then by number within one type.
            if(printScreenA.ScreenType == printScreenB.ScreenType)
            {
                compareResult = objectCompare.Compare(printScreenA.Number, printScreenB.Number);
            }
            else
            {
                compareResult = Comparer.Default.Compare(printScreenA.ScreenType, printScreenB.ScreenType);
            }
            return compareResult;
        }
    }
}
