using System.IO;
using WindLDR.Serialization;
using Xunit;

namespace WindLDR.Tests
{
    public class DownloaderFileTests
    {
        // Job: the downloader file is built from the bytes of the code file
        // (MainController.SaveDownloaderFile via LadderSerialiser.ReadFile); a code file that
        // cannot be read gives null, which the downloader refuses.
        [Fact]
        public void SaveDownloaderFile_CodeFileBytes_ReadWholeOrNull()
        {
            string codeFile = Path.GetTempFileName();
            File.WriteAllBytes(codeFile, new byte[] { 1, 2, 3, 250 });
            try
            {
                Assert.Equal(new byte[] { 1, 2, 3, 250 }, LadderSerialiser.ReadFile(codeFile));
            }
            finally
            {
                File.Delete(codeFile);
            }
            Assert.Null(LadderSerialiser.ReadFile(Path.Combine(Path.GetTempPath(), "missing-dir", "none.cod")));
        }
    }
}
