using System;
using System.Collections.Generic;
using System.IO;
using WindOINV3.CDC;
using WindOINV3.Serialization.CommInterfaceData;
using Xunit;

namespace WindLDR.Tests
{
    // Pending: UserProtocolDataSO waits on 054 SerializationManager (019 ScriptHandler, 012 WNVHelpFile, 058 NV3HelperFunctions).
    public class UserProtocolFileTests
    {
        [Fact]
        public void UserProtocol_SavedToItsUsrFileAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + HGDefines.USERCOMM_PROTOCOL_EXTENSION);
            try
            {
                var protocol = new ProtocolCDC { ProtocolName = "Scale", CharacterTimer = 35, InchingInterval = 4 };
                new UserProtocolDataSO().SaveUserProtocolFileSO(protocol, path);

                var read = new List<ProtocolCDC>();
                new UserProtocolDataSO().ReadUserProtocolFileSO(ref read, path, true);

                Assert.Single(read);
                Assert.Equal("Scale", read[0].ProtocolName);
                Assert.Equal(35, read[0].CharacterTimer);
                Assert.Equal(4, read[0].InchingInterval);
                Assert.Equal(path, read[0].ProtocolFilePath);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UserProtocolFile_OfAnotherVersion_IsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + HGDefines.USERCOMM_PROTOCOL_EXTENSION);
            try
            {
                new UserProtocolDataSO().SaveUserProtocolFileSO(new ProtocolCDC { ProtocolName = "Scale" }, path);
                byte[] bytes = File.ReadAllBytes(path);
                bytes[12]++; // major version: after the index table size, the common range size and four setting bytes
                File.WriteAllBytes(path, bytes);

                var read = new List<ProtocolCDC>();
                Exception refused = Assert.Throws<Exception>(() => new UserProtocolDataSO().ReadUserProtocolFileSO(ref read, path, true));
                Assert.Equal(HGDefines.WNV_VERSION_INVALID_FILE_50, refused.Message);
                Assert.Empty(read);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
