using System.Collections.Generic;
using System.Linq;
using WindOINV3.Common.CDC;
using WindOINV3.DialogEventHandlers;
using Xunit;

namespace WindLDR.Tests
{
    public class PrintScreenListTests
    {
        // The print settings dialog sorts the screens it lists with ScreenNoComparer: by number
        // (as numbers, so 10 comes after 7), and screens of different types are ordered by type.
        [Fact]
        public void PrintScreenList_SortedByScreenNumberWithinItsType()
        {
            var screens = new List<PrintScreenCDC>
            {
                new PrintScreenCDC { ScreenType = "Base Screen", Number = 10 },
                new PrintScreenCDC { ScreenType = "Base Screen", Number = 2 },
                new PrintScreenCDC { ScreenType = "Base Screen", Number = 7 },
            };

            screens.Sort(new ScreenNoComparer());

            Assert.Equal(new[] { 2, 7, 10 }, screens.Select(s => s.Number).ToArray());
            Assert.True(new ScreenNoComparer().Compare(
                new PrintScreenCDC { ScreenType = "Base Screen", Number = 1 },
                new PrintScreenCDC { ScreenType = "Popup Screen", Number = 5 }) < 0);
        }
    }
}
