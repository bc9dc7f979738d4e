using System.IO;
using WindLDR.ConfigurationManagement;
using Xunit;

namespace WindLDR.Tests
{
    public class LadderEditorTests
    {
        [Fact]
        public void PrintSettings_WrittenAndReadBack_KeepValuesAndNesting()
        {
            var schema = new PrintSettingsSchema();
            PrintSettingsSchema.PrintItemsRow items = schema.PrintItems.NewPrintItemsRow();
            foreach (string column in new[] { "CoverPage", "Ladder", "FunctionAreaSettings", "CrossReference", "TagName", "ExDataRegisterSettings", "DeleteBlankPages" })
            {
                items[column] = "True";
            }
            items["FooterColumn1_1"] = "Page";
            items["FooterColumn1_2"] = "Date";
            items["FooterColumn1_3"] = "";
            schema.PrintItems.AddPrintItemsRow(items);
            PrintSettingsSchema.LadderSettingsRow ladder = schema.LadderSettings.NewLadderSettingsRow();
            ladder["PrintRungContinously"] = "False";
            ladder["LadderListZoomPercentage"] = "75";
            schema.LadderSettings.AddLadderSettingsRow(ladder);
            schema.LadderSettings[0].PrintItems_Id = schema.PrintItems[0].PrintItems_Id;

            var xml = new StringWriter();
            schema.WriteXml(xml);
            var read = new PrintSettingsSchema();
            read.ReadXml(new StringReader(xml.ToString()));

            Assert.Equal(1, read.PrintItems.Count);
            Assert.Equal("Page", read.PrintItems[0]["FooterColumn1_1"]);
            Assert.Equal("75", read.LadderSettings[0]["LadderListZoomPercentage"]);
            // The ladder settings come back nested in their print items.
            Assert.Equal(read.PrintItems[0].PrintItems_Id, read.LadderSettings[0].PrintItems_Id);
        }

        [Fact]
        public void TagRangeFile_ReadIntoTypedRangeTables()
        {
            const string file =
                "<DSTagRangeList>" +
                "<Input><StartRange>0</StartRange><EndRange>7</EndRange><isTalviniaOctetNumber>true</isTalviniaOctetNumber><isBitDevice>true</isBitDevice><ID>I</ID></Input>" +
                "<Input><StartRange>10</StartRange><EndRange>17</EndRange><isTalviniaOctetNumber>true</isTalviniaOctetNumber><isBitDevice>true</isBitDevice><ID>I</ID></Input>" +
                "<DataRegister><StartRange>0</StartRange><EndRange>1999</EndRange><isTalviniaOctetNumber>false</isTalviniaOctetNumber><isBitDevice>false</isBitDevice><ID>D</ID></DataRegister>" +
                "<NonRetentiveDataRegister><StartRange>1000</StartRange><EndRange>1999</EndRange></NonRetentiveDataRegister>" +
                "</DSTagRangeList>";

            var ranges = new DSTagRangeList();
            ranges.ReadXml(new StringReader(file));

            Assert.Equal(2, ranges.Input.Count);
            var secondInput = (DSTagRangeList.InputRow)ranges.Input.Rows[1];
            Assert.Equal(10, secondInput.StartRange);
            Assert.True(secondInput.isTalviniaOctetNumber);
            Assert.Equal(1999, ((DSTagRangeList.DataRegisterRow)ranges.DataRegister.Rows[0]).EndRange);
            Assert.Equal(1000, ranges.NonRetentiveDataRegister.Rows[0]["StartRange"]);
            Assert.Equal(0, ranges.Output.Count);
        }
    }
}
