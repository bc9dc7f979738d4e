/*
 * Round-trip tests for the package encryption helpers and the WCF binary serializer: each test
 * builds known input, transforms it, checks which bytes changed or survived, then reverses the
 * transform and expects the input back.
 */
using System;
using System.Linq;
using WindLDR.Globals.HelperClasses;
using WindOINV4.WCFNetNamedPipeService;
using Xunit;

// Mono on Arm crashes when test classes load types in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindLDR.Tests
{
    public class PackagesTests
    {
        [Fact]
        public void EncryptionHelper_EncryptsOnlyTheRangeAndDecryptsItBack()
        {
            // Bytes 0 to 39 give every position a distinct value, so a byte that is left unchanged
            // or restored at the wrong offset shows up in the comparisons.
            byte[] original = Enumerable.Range(0, 40).Select(i => (byte)i).ToArray();
            // Encrypt and Decrypt change the array in place through ref, so this copy holds the
            // input to compare against.
            byte[] data = (byte[])original.Clone();

            // Offset 4 and length 30 cover bytes 4 to 33: the asserts check that bytes 0 to 3 and
            // 34 to 39 are untouched and that the range itself changed.
            WNVEncryptionHelper.Encrypt(ref data, 4, 30);
            Assert.Equal(original.Take(4), data.Take(4));
            Assert.Equal(original.Skip(34), data.Skip(34));
            Assert.NotEqual(original.Skip(4).Take(30), data.Skip(4).Take(30));

            WNVEncryptionHelper.Decrypt(ref data, 4, 30);
            Assert.Equal(original, data);
        }

        [Fact]
        public void EncryptionHelper_AesKeepsTheHeaderAndDecryptsBack()
        {
            byte[] data = Enumerable.Range(0, 100).Select(i => (byte)(i * 7)).ToArray();

            byte[] encrypted = WNVEncryptionHelper.AESEncrypt(data, 8);
            Assert.Equal(data.Take(8), encrypted.Take(8));
            // Only the 92 bytes after the 8-byte header are compared, matching the 92 plain bytes
            // that follow it.
            Assert.NotEqual(data.Skip(8), encrypted.Skip(8).Take(92));

            Assert.Equal(data, WNVEncryptionHelper.AESDecrypt(encrypted, 8));
        }

        [Fact]
        public void WCFSerialization_CarriesTheDriverListAcrossThePipe()
        {
            var info = new NVDriverInfo();
            info.DriverDataList.Add(new NVDriverInfo.DriverDataStruct { DriverName = "PLC1", PCMakeCode = 3, MachineCode = 17 });
            // The two entries differ in every field, so the order-sensitive asserts below also
            // catch swapped or duplicated entries.
            info.DriverDataList.Add(new NVDriverInfo.DriverDataStruct { DriverName = "PLC2", PCMakeCode = 4, MachineCode = 200 });

            NVDriverInfo back = WCFSerialization.BinaryDeserializer<NVDriverInfo>(WCFSerialization.BinarySerializer(info));

            Assert.Equal(new[] { "PLC1", "PLC2" }, back.DriverDataList.Select(d => d.DriverName));
            Assert.Equal(new byte[] { 3, 4 }, back.DriverDataList.Select(d => d.PCMakeCode));
            Assert.Equal(new byte[] { 17, 200 }, back.DriverDataList.Select(d => d.MachineCode));
        }
    }
}
