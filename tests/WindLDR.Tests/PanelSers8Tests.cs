using System.Collections.Generic;
using System.IO;
using TagManager;
using TCE.ICore.Interfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindOINV4.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelSers8Tests
    {
        // Job (058): the panel's tag file, as the panel project's save writes it
        // (SerializationManager.WriteWNVSymbolTableTagFile) and its open reads it back
        // (WNVManager.ReadWNVSymbolTableFromTagFiles through ReadHostAndHGTagFiles).
        [Fact]
        public void PanelTagFile_WrittenAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".tag");
            try
            {
                var speed = new NV3Symbol("Speed", "motor speed", "LDR100", true,
                    new RegisteredDeviceCDC { DeviceID = 3, Address = 100, PortNo = 1, Bit = 0 }, "HMI");
                var serializer = new NV4TagFileSerializer();
                Assert.True(serializer.Write(path, new List<ISymbol> { speed }));

                var devices = new List<IDevice>();
                serializer.ReadWNVTagFile(path, "HMI", Path.GetFileName(path), devices);

                IDevice device = Assert.Single(devices);
                Assert.Equal(speed.GetAllocationNumber(), device.AllocationNo);
                Assert.Equal("Speed", device.Tag);
                Assert.Equal("motor speed", device.Comment);
                Assert.Equal("3", device.DeviceID);
                Assert.Equal("100", device.DeviceAddress);
                Assert.Equal("1", device.PortNo);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
