/*
 * Tests cover the ladder symbol table: writing tags to a .tag file next to the project path and
 * reading them back, comparing two tables with equal content, and rejecting a constant symbol that
 * has a tag name but no address. Each test builds its own SymbolTable for program -1.
 */
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    public class LadderProjectFileTests
    {
        [Fact]
        public void LadderTags_SavedBesideTheProjectAndReadBack()
        {
            // Only the .tag file next to this .ldr path is ever written here, so the finally block
            // deletes just that file.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ldr");
            try
            {
                ISymbolTable symbols = new SymbolTable(-1);
                HelperFunctions.CheckAndAddNewSymbol(symbols, "Speed", "D0100", "motor speed");
                HelperFunctions.CheckAndAddNewSymbol(symbols, "Start", "I0000", "start switch");
                var serialiser = new LadderSerialiser();

                // WriteSymbolFile is given the .ldr path and writes to the same name with a .tag
                // extension, as the next assertion checks.
                serialiser.WriteSymbolFile(path, symbols);
                Assert.True(File.Exists(Path.ChangeExtension(path, ".tag")));

                ISymbolTable read = new SymbolTable(-1);
                // Reading also takes the .ldr path and fills the table passed in, so each tag's
                // address and comment can be looked up by tag name.
                serialiser.ReadSymbolFile(path, read);
                Assert.Equal("D0100", read.GetAllocationNumber("Speed"));
                Assert.Equal("motor speed", read.GetComment("Speed"));
                Assert.Equal("I0000", read.GetAllocationNumber("Start"));
                Assert.Equal("start switch", read.GetComment("Start"));
            }
            finally
            {
                File.Delete(Path.ChangeExtension(path, ".tag"));
            }
        }

        [Fact]
        public void LadderTags_EqualTablesWithAddressNamedTagCompareEqual()
        {
            ISymbolTable symbols = new SymbolTable(-1);
            symbols.Add("D0100", "motor speed", "D0100");
            ISymbolTable uploaded = new SymbolTable(-1);
            uploaded.Add("D0100", "motor speed", "D0100");

            // CompareTo returns a bool, true here because both tables hold one identical entry
            // whose tag name equals its address.
            Assert.True(symbols.CompareTo(uploaded));
        }

        // A constant given a tag but no address is not kept as a tag, and adding it leaves the table as it was.
        [Fact]
        public void LadderTags_ConstantWithATagButNoAddressIsNotAdded()
        {
            ISymbolTable symbols = new SymbolTable(-1);
            ISymbol constant = new Symbol("Limit", string.Empty, string.Empty, true);
            constant.SetSymbolType(EnumOperandFieldType.ConstantType);
            symbols.Add(constant);
            // The lookup by tag name returns null, showing that Add skipped the symbol rather than
            // storing it.
            Assert.Null(symbols.GetSymbolFromTagName("Limit"));
        }
    }
}
