using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Serialization.PartObjects;
using Xunit;

namespace WindLDR.Tests
{
    public class KeyButtonCodeTests
    {
        // The key button dialog shows the popup and scroll size inputs for these codes; the file
        // writer must store the same inputs for them.
        [Fact]
        public void KeyButtonCodes_AreTheCodesTheWriterStoresTheirInputFor()
        {
            var writer = new KeyButtonSO((ScreenCountManager)null);
            var key = new KeyButtonCDC { KeyCode = KeyButtonConstants.POPUP, PopupScreenNo = 7, ScrollSizeNo = 3 };
            Assert.Equal(7, writer.GetSubKeyCode(key));
            foreach (int code in new[] { KeyButtonConstants.SCROLL_SIZE, KeyButtonConstants.ANALOG_CURSOR_SIZE,
                KeyButtonConstants.SELECTALARM_SCROLL_SIZE, KeyButtonConstants.SELECTDATALOGDISPLAY_SCROLL_SIZE,
                KeyButtonConstants.UPDATE_MANAGE_COLLECT_DATA, KeyButtonConstants.UPDATE_TECHNOLOGY_COLLECT_DATA })
            {
                key.KeyCode = code;
                Assert.Equal(3, writer.GetSubKeyCode(key));
            }
        }
    }
}
