/*
 * Saves user communication protocols to files with the protocol extension and reads them back.
 * Each test uses a fresh random temp path and deletes it in finally. One test checks that the
 * saved fields come back, one that raising the major version byte makes the reader throw the
 * invalid-file message and add nothing, and one reads the sub-command pointer table from the saved
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            // A random name keeps test files apart.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + HGDefines.USERCOMM_PROTOCOL_EXTENSION);
            try
            {
                var protocol = new ProtocolCDC { ProtocolName = "Scale", CharacterTimer = 35, InchingInterval = 4 };
                new UserProtocolDataSO().SaveUserProtocolFileSO(protocol, path);

                var read = new List<ProtocolCDC>();
                // The read list starts empty, so after reading it holds only what the file gave.
                new UserProtocolDataSO().ReadUserProtocolFileSO(ref read, path, true);

                Assert.Single(read);
                Assert.Equal("Scale", read[0].ProtocolName);
                Assert.Equal(35, read[0].CharacterTimer);
                Assert.Equal(4, read[0].InchingInterval);
                // The reader stores on each protocol the path it was read from.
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
                // Assert.Throws<Exception> requires exactly Exception, not a subclass, and its
                // message must be the invalid-file text.
                Exception refused = Assert.Throws<Exception>(() => new UserProtocolDataSO().ReadUserProtocolFileSO(ref read, path, true));
                Assert.Equal(HGDefines.WNV_VERSION_INVALID_FILE_50, refused.Message);
                // The refused file adds no protocol to the list.
                Assert.Empty(read);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SubCommandTexts_EachPointerSkipsThePreviousEntry()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + HGDefines.USERCOMM_PROTOCOL_EXTENSION);
            try
            {
                // The default array is cleared so that only these two entries, of 1 and 7
                // characters, are written.
                var subCommands = new DataSettingSubCommandCharCDC { NoOfCommands = 2 };
                subCommands.SubCommandsArray.Clear();
                subCommands.SubCommandsArray.Add(new SubCommand { Index = 5, Data = "A" });
                subCommands.SubCommandsArray.Add(new SubCommand { Index = 6, Data = "ABCDEFG" });
                var command = new CommandSettingCDC();
                command.arrDataSettingCDC.Add(subCommands);
                var protocol = new ProtocolCDC { ProtocolName = "Scale" };
                protocol.NormalCommandList.Add(command);
                new UserProtocolDataSO().SaveUserProtocolFileSO(protocol, path);

                // The two pointers come just before entry 0: its index 5, two dummy bytes, then "A" padded to 4 bytes.
                byte[] bytes = File.ReadAllBytes(path);
                byte[] entry0 = { 5, 0, 0, 0, (byte)'A', 0, 0, 0 };
                int at = -1;
                // The search starts at byte 8 so that at - 8 stays inside the array, and it stops
                // at the first match.
                for (int i = 8; at < 0 && i + entry0.Length <= bytes.Length; i++)
                {
                    if (new ArraySegment<byte>(bytes, i, entry0.Length).SequenceEqual(entry0))
                    {
                        at = i;
                    }
                }
                // If no match was found, at stays -1 and this fails.
                Assert.True(at > 0);
                // Entry 0's pointer is 0 and entry 1's is 8: each pointer is the running offset,
                // here 0 plus the 8 bytes of entry 0 (index, dummy bytes and "A" padded to 4).
                Assert.Equal(0, BitConverter.ToInt32(bytes, at - 8));
                Assert.Equal(8, BitConverter.ToInt32(bytes, at - 4));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
