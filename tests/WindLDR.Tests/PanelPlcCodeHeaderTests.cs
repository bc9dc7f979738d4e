using WindLDR.DataClasses.PLCs;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The header check code of the panel's PLC code file (002 PLCHGxG), as the panel editor
    /// writes it before encrypting project.cod.
    /// </summary>
    public class PanelPlcCodeHeaderTests
    {
        [Fact]
        public void HeaderCheckCodeIsCrc32OfHeaderBytes4To47AndLeavesTheBodyAlone()
        {
            byte[] cod = new byte[64];
            for (int i = 0; i < cod.Length; i++)
            {
                cod[i] = (byte)i;
            }

            new PLCHGxG().SetHeaderCrcCheckCode(cod, new byte[4096]);

            // CRC-32 of the bytes 4, 5, ..., 47, low byte first.
            Assert.Equal(new byte[] { 0x2E, 0xB6, 0xAD, 0xDD }, new[] { cod[0], cod[1], cod[2], cod[3] });
            Assert.Equal(48, cod[48]);
            Assert.Equal(63, cod[63]);
        }
    }
}
