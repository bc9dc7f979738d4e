using System;
using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using Xunit;

namespace WindLDR.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void SubroutineHeader_WrittenAndReadBackEqual_WithProtectionPassword()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            string path = Path.GetTempFileName();
            try
            {
                var written = new SubroutineHeaderSerializer
                {
                    SubroutineInfo = "Pump control",
                    CurrentRungIndex = 7,
                    CursorPosX = 3,
                    CursorPosY = 12,
                    ProgramSize = 4096,
                    IsProtected = true,
                    Password = "Secret1"
                };
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    written.WriteHeaderToSubroutineFile(stream);
                }
                Assert.DoesNotContain("Secret1", File.ReadAllText(path));

                var read = new SubroutineHeaderSerializer();
                using (var stream = new FileStream(path, FileMode.Open))
                {
                    read.ReadHeaderFromSubroutineFile(stream);
                }
                Assert.Equal("Pump control", read.SubroutineInfo);
                Assert.Equal(7, read.CurrentRungIndex);
                Assert.Equal(3, read.CursorPosX);
                Assert.Equal(12, read.CursorPosY);
                Assert.Equal(4096, read.ProgramSize);
                Assert.True(read.IsProtected);
                Assert.Equal("Secret1", read.Password);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SubroutineHeader_DamagedPromptIsRefused()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            string path = Path.GetTempFileName();
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    new SubroutineHeaderSerializer { SubroutineInfo = "x" }.WriteHeaderToSubroutineFile(stream);
                }
                byte[] bytes = File.ReadAllBytes(path);
                // The "Created With:" prompt starts after the 5 fixed bytes and its 4-byte length.
                bytes[9] = (byte)'X';
                File.WriteAllBytes(path, bytes);

                using (var stream = new FileStream(path, FileMode.Open))
                {
                    var error = Assert.Throws<Exception>(() => new SubroutineHeaderSerializer().ReadHeaderFromSubroutineFile(stream));
                    Assert.Equal("File Format is Incorrect", error.Message);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
