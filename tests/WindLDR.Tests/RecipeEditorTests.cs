/*
 * Tests recipe data handling: the editor's conversion of a data list into Word values, reached
 * through a nested subclass, and the deep copy of a RecipeBlock.
 */
using System.Collections.Generic;
using WindLDR.DataClasses;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    public class RecipeEditorTests
    {
        /// <summary>
        /// This derives from RecipeEditor only so it can call ForceDataValueChangeToWordValue. Its
        /// constructor is private, so no probe is ever created.
        /// </summary>
        private class RecipeEditorProbe : RecipeEditor
        {
            private RecipeEditorProbe() : base(1, null, null) { }

            public static void ToWord(List<string> values, int dataType, int displayFormat)
            {
                ForceDataValueChangeToWordValue(values, dataType, displayFormat);
            }
        }

        // Recipe editor: a ROM range takes Word data only, so other data are brought into 0..65535
        // (hex unsigned values as four digits) and floating point values become 0.
        [Fact]
        public void RecipeData_ForcedToWord()
        {
            // Signed decimal: 70000 is above 65535 and -5 is below 0, so both become "0", while
            // 123 fits and stays as it is. The list is changed in place.
            var values = new List<string> { "70000", "123", "-5" };
            RecipeEditorProbe.ToWord(values, (int)RecipeEditor.EnumRadSetDataType.SignedBinary, (int)RecipeEditor.EnumCmbItemDisplayFormat.Decimal);
            Assert.Equal(new List<string> { "0", "123", "0" }, values);

            // Unsigned hex "ff" is 255, written back in upper case and padded to four digits.
            values = new List<string> { "ff" };
            RecipeEditorProbe.ToWord(values, (int)RecipeEditor.EnumRadSetDataType.UnSignedBinary, (int)RecipeEditor.EnumCmbItemDisplayFormat.Hexadecimal);
            Assert.Equal(new List<string> { "00FF" }, values);

            values = new List<string> { "1.5" };
            RecipeEditorProbe.ToWord(values, (int)RecipeEditor.EnumRadSetDataType.FloatingPoint, (int)RecipeEditor.EnumCmbItemDisplayFormat.Decimal);
            Assert.Equal(new List<string> { "0" }, values);
        }

        // Recipe blocks: a duplicated block gets its own channels under the new number.
        [Fact]
        public void RecipeBlock_DeepCloneCopiesChannels()
        {
            var block = new RecipeBlock(1) { BlockName = "A" };
            block.ChannelContents[0].DataList.Add("5");
            // The copy gets block number 3. Adding a value to its first channel must leave the
            // original with its single value, so the two blocks do not share lists.
            var copy = (RecipeBlock)block.DeepClone(3);
            copy.ChannelContents[0].DataList.Add("6");
            Assert.Equal(3, copy.BlockNumber);
            Assert.Equal("A", copy.BlockName);
            Assert.Single(block.ChannelContents[0].DataList);
            Assert.Equal(RecipeBlock.MaxChannels, copy.ChannelContents.Count);
        }
    }
}
