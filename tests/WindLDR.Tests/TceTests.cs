/*
 * Tests TCEManager's address validation, formatting, incrementing and ranges, and the way a
 * document counts and replaces cross-references. PlcDocument registers one program document in the
 * TCEManager singleton on its first call and returns the stored one afterwards, so all the tests
 * share that document. Tests that add devices remove them again at their end, so later tests start
 * clean. Addresses are formatted as the device name, a space, a four-digit word and an optional
 * two-digit bit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Common.Defines;
using Config;
using Data.Core;
using TCE;
using TCE.ICore.Data;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The device address rules of the tag editor, on a program file whose devices come from the
    /// configuration file TceConfig/TceTest.sif: D (word, decimal, 0-7999), M (bit, octal digits,
    /// 0-2557) and I (read-only bit, octal digits, 0-627).
    /// </summary>
    public class TceTests
    {
        /// <summary>
        /// The program file of this name, on TceTest.sif's devices.
        /// </summary>
        internal static Document PlcDocument(string name = "PLC")
        {
            TCEManager tce = TCEManager.Instance;
            Document document;
            // The document is created only when the singleton does not already hold it under this
            // name; later calls reuse it.
            if (!tce.DocMgr.Documents.TryGetValue(name, out document))
            {
                // The program finds Config.xml (configuration file IDs to file names) beside its
                // executable; the test host's folder has none, so the test gives the configuration
                // manager the entry such a file would hold.
                var configFiles = (Dictionary<string, string>)typeof(ConfigManager).GetField("ConfigFiles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ConfigManager.Instance);
                // The private ConfigFiles map is reached by reflection and given the TCETEST
                // entry, which the program file's SIFNodeID below refers to.
                configFiles["TCETEST"] = "TceTest.sif";
                // TceConfig is resolved beside the test assembly, taken from its CodeBase URI
                // converted to a local path.
                tce.SetConfigPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(TceTests).Assembly.CodeBase).LocalPath), "TceConfig"));
                tce.AddProgramFile(new ProgramFile(name) { TagFileName = "PLC.tag", XRefFileName = "PLC.xrf", Section = CONST.SIF_SECTION_PLCDEVICE, SIFNodeID = "TCETEST", Type = 2 });
                document = tce.DocMgr.Documents[name];
            }
            return document;
        }

        [Fact]
        public void ValidAddress_IsParsedAndWrittenInTheDocumentsFormat()
        {
            string formatted;
            // Lowercase "d12.3" is accepted and rewritten as "D 0012.03": the name is uppercased,
            // the word padded to four digits and the bit to two.
            Assert.True(TCEManager.Instance.ValidateDeviceAddressForSpecificType(PlcDocument(), "d12.3", out formatted, TCEDeviceTypeFilter.ALL));
            Assert.Equal("D 0012.03", formatted);
        }

        [Fact]
        public void Increment_FollowsTheGradualOfTheDeviceType()
        {
            PlcDocument();
            bool isOutOfRange = false;
            // D counts in decimal, so 0100 plus 5 gives 0105 and isOutOfRange stays false.
            Assert.Equal("D 0105", TCEManager.Instance.IncrementDeviceAddress("D0100", 5, ref isOutOfRange));
            Assert.False(isOutOfRange);
            // M counts in octal, so 0007 plus 1 carries to 0010; the "PLC:" prefix is kept in the
            // result.
            Assert.Equal("PLC:M 0010", TCEManager.Instance.IncrementDeviceAddress("PLC:M0007", 1, ref isOutOfRange));
            // Bit 15 is the last bit of a word, so the next address is bit 00 of word 0012.
            Assert.Equal("D 0012.00", TCEManager.Instance.IncrementDeviceAddress("D0011.15"));
        }

        [Fact]
        public void RangeEnd_StopsTheIncrementAndShortensTheRange()
        {
            Document document = PlcDocument();
            bool isOutOfRange = false;
            // D7998 plus 3 would pass the 7999 limit, so the result stops at D 7999 and
            // isOutOfRange is set.
            Assert.Equal("D 7999", TCEManager.Instance.IncrementDeviceAddress("D7998", 3, ref isOutOfRange));
            Assert.True(isOutOfRange);
            // A five-address range from D7998 is cut short to the two addresses left before the
            // limit.
            Assert.Equal(new[] { "D 7998", "D 7999" }, TCEManager.Instance.GetAddressRange(document, "D7998", 5).ToArray());
            // With the extra arguments set as here, the same request returns nothing instead of a
            // shortened list.
            Assert.Empty(TCEManager.Instance.GetAddressRange(document, "D7998", 5, null, false, false));
        }

        [Fact]
        public void AddressIsValidOnlyForItsDeviceType()
        {
            Document document = PlcDocument();
            string formatted;
            Assert.True(TCEManager.Instance.ValidateDeviceAddressForSpecificType(document, "M0010", out formatted, TCEDeviceTypeFilter.BIT_RW));
            Assert.True(TCEManager.Instance.ValidateDeviceAddressForSpecificType(document, "D0010.05", out formatted, TCEDeviceTypeFilter.BIT_RW));
            Assert.False(TCEManager.Instance.ValidateDeviceAddressForSpecificType(document, "D0010", out formatted, TCEDeviceTypeFilter.BIT_RW));
            Assert.False(TCEManager.Instance.ValidateDeviceAddressForSpecificType(document, "I0001", out formatted, TCEDeviceTypeFilter.BIT_RW));
            // BIT_R_RW also admits read-only bits, so I0001 passes.
            Assert.True(TCEManager.Instance.ValidateDeviceAddressForSpecificType(document, "I0001", out formatted, TCEDeviceTypeFilter.BIT_R_RW));
            // 8 is not an octal digit, so M0008 is rejected and formatted comes back empty.
            Assert.False(TCEManager.Instance.ValidateDeviceAddressForSpecificType(document, "M0008", out formatted, TCEDeviceTypeFilter.ALL));
            Assert.Equal(string.Empty, formatted);
        }

        [Fact]
        public void CrossReferenceAddedTwiceToASpacedAddress_IsCountedOnOneDevice()
        {
            Document document = PlcDocument();
            // The device is built with the spaced address, but the document stores it under the
            // unspaced key "D0200".
            var device = new Device("D 0200");
            device.CrossRefList.Add(new TCE.ICore.Data.CrossReference { Type = 2, TagFileName = "PLC" });
            document.AddCrossRef(device);
            // Adding the same device a second time raises Used on the stored device to 2 instead
            // of adding a second entry.
            document.AddCrossRef(device);
            Assert.Equal(2, document.Devices["D0200"].Used);
            document.Devices.Remove("D0200");
        }

        [Fact]
        public void UpdatedCrossReference_ReplacesItsOwnEntryWhereverItStands()
        {
            Document document = PlcDocument();
            var first = new TCE.ICore.Data.CrossReference { Type = 2, TagFileName = "PLC" };
            first.Set("Rung", "1");
            var second = new TCE.ICore.Data.CrossReference { Type = 2, TagFileName = "PLC" };
            second.Set("Rung", "2");
            var moved = new TCE.ICore.Data.CrossReference { Type = 2, TagFileName = "PLC" };
            moved.Set("Rung", "3");
            // Used is preset to 2 so the test can show that a replacement leaves the count
            // unchanged.
            var stored = new Device("D 0300") { Used = 2 };
            stored.CrossRefList.Add(first);
            stored.CrossRefList.Add(second);
            document.Devices["D0300"] = stored;
            var updated = new Device("D 0300");
            updated.CrossRefList.Add(moved);
            // The entry equal to second is replaced in place by moved, so first keeps its position
            // and the list length stays two.
            document.UpdateCrossRef(updated, second);
            Assert.Equal(new[] { first, moved }, stored.CrossRefList.ToArray());
            Assert.Equal(2, stored.Used);
            // The device is removed so it does not remain in the shared document for other tests.
            document.Devices.Remove("D0300");
        }
    }
}
