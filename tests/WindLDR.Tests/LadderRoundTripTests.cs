/*
 * Round-trip tests build a Ladder through the screen manager, write it with LadderSerialiser to a
 * temporary .ldr file, read it into a fresh Ladder and compare. They cover rungs of contacts and
 * coils, a macro operand's repeat flag, and the e-mail address book. Each test first sets the
 * global program and PLC type and resets the instruction data, because that global state is shared
 * across tests. WrittenAndReadBack owns the temporary files and deletes both the .ldr and its
 * .tag.
 */
using System.IO;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    public class LadderRoundTripTests
    {
        /// <summary>
        /// The rungs' instructions as (coil type, place, first device), rung by rung.
        /// </summary>
        private static string[] Instructions(Ladder ladder)
        {
            // Each rung becomes one string of its elements, each written as coil type, "@", start
            // position, then ":" and the first operand's address when the element has operands.
            // For example, a rung of LOD I0000 and OUT Q0000 gives two entries, ending in ":I0000"
            // and ":Q0000".
            return Enumerable.Range(0, ladder.GetRungCount()).Select(r =>
            {
                var rung = ladder.GetRung(r);
                return string.Join(" ", Enumerable.Range(0, rung.GetRungElementCount()).Select(rung.GetRungElement)
                    .Select(e => e.GetCoilType() + "@" + e.StartPosition + (e.GetNoOfOperands() > 0 ? ":" + e.GetOperand(0).AllocationNumber : "")));
            }).ToArray();
        }

        [Fact]
        public void LadderOfSeveralRungs_WrittenAsTheProjectSavesAndReadBackEqual()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            // The globals are set before this reset so the instruction data is rebuilt for the
            // ladder diagram on this PLC, whatever an earlier test left behind.
            ConfigurationManager.Instance.ResetInstructionDataForLanguageChange();
            var symbols = new SymbolTable(-1);
            var tags = new TagProvider();
            tags.AddSymbolTable(symbols);
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            IScreenManager screens = LadderCompilerTests.NewLadderScreen(tags, ladder);
            // The three rungs must exist before PlaceInstruction puts elements at rung indices 0
            // to 2.
            screens.InsertRung(-1);
            screens.InsertRung(-1);
            screens.InsertRung(-1);
            // The arguments are rung index, column, instruction cursor and device. Each rung gets
            // a LOD contact at column 0 and an output at column 1.
            LadderCompilerTests.PlaceInstruction(screens, ladder, 0, 0, CursorTypes.LOD, "I0000");
            LadderCompilerTests.PlaceInstruction(screens, ladder, 0, 1, CursorTypes.OUT, "Q0000");
            LadderCompilerTests.PlaceInstruction(screens, ladder, 1, 0, CursorTypes.LOD, "M0010");
            LadderCompilerTests.PlaceInstruction(screens, ladder, 1, 1, CursorTypes.SET, "M0020");
            LadderCompilerTests.PlaceInstruction(screens, ladder, 2, 0, CursorTypes.LOD, "I0001");
            LadderCompilerTests.PlaceInstruction(screens, ladder, 2, 1, CursorTypes.RST, "M0020");
            Ladder read = WrittenAndReadBack(ladder, symbols);
            // Array equality compares the rung count and every rung's string in order, so a lost,
            // moved or reordered element fails here.
            Assert.Equal(Instructions(ladder), Instructions(read));
            // Rung 2 is the RST rung, so its string must still carry the M0020 address after
            // reading back.
            Assert.Contains(":M0020", Instructions(read)[2]);
        }

        // A macro instruction's operand marked to repeat (R on its line of the mnemonics) keeps the mark when the
        // project is saved and opened.
        [Fact]
        public void MacroInstructionRepeatFlag_WrittenAsTheProjectSavesAndReadBack()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            ConfigurationManager.Instance.ResetInstructionDataForLanguageChange();
            var symbols = new SymbolTable(-1);
            var tags = new TagProvider();
            tags.AddSymbolTable(symbols);
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            IScreenManager screens = LadderCompilerTests.NewLadderScreen(tags, ladder);
            screens.InsertRung(-1);
            LadderCompilerTests.PlaceInstruction(screens, ladder, 0, 0, CursorTypes.LOD, "I0000");
            LadderCompilerTests.PlaceInstruction(screens, ladder, 0, 1, CursorTypes.PIDST, "D0000");
            // The element is picked by its coil type on rung 0. Single throws if there is not
            // exactly one such element, in the written or the read ladder.
            System.Func<Ladder, IRungElement> pid = l => Enumerable.Range(0, l.GetRung(0).GetRungElementCount())
                .Select(l.GetRung(0).GetRungElement).Single(e => e.GetCoilType() == 1295);
            // Only operand 2 is flagged, so the checks below show the flag comes back for that
            // operand and does not spread to operand 1.
            pid(ladder).SetRepeatFlag(2, true);
            var read = pid(WrittenAndReadBack(ladder, symbols));
            Assert.True(read.GetRepeatFlag(2));
            Assert.False(read.GetRepeatFlag(1));
        }

        /// <summary>
        /// The ladder written to a file as the project saves it, and read back from it.
        /// </summary>
        private static Ladder WrittenAndReadBack(Ladder ladder, ISymbolTable symbols)
        {
            // A random file name under the temporary folder avoids clashes between runs.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ldr");
            try
            {
                // WriteLadderDiagram reports success as a bool and also writes the tag file beside
                // the path, which the finally block removes.
                Assert.True(new LadderSerialiser().WriteLadderDiagram(path, ladder, symbols));

                // The target Ladder gets the same PLC as the written one before reading. The
                // symbols read in through ref are discarded, since only the ladder is returned.
                var read = new Ladder();
                read.SetPlc(GlobalFunctions.PLCType);
                ISymbolTable readSymbols = new SymbolTable(-1);
                Assert.True(new LadderSerialiser().ReadLadderDiagram(path, ref readSymbols, read));
                return read;
            }
            finally
            {
                // File.Delete does not throw when the file is absent, so cleanup also works if
                // writing failed before creating either file.
                File.Delete(path);
                File.Delete(Path.ChangeExtension(path, ".tag"));
            }
        }

        // The e-mail address book saved with the project comes back with each entry's kind (an address, a group
        // with its members, a data register).
        [Fact]
        public void EmailAddressBook_WrittenAsTheProjectSavesAndReadBackEqual()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X40;
            ConfigurationManager.Instance.ResetInstructionDataForLanguageChange();
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            // The group holds one member address, so the read-back comparison also covers group
            // members.
            var group = new EmailGroup("Team", "Shift");
            group.Add("ops@example.com");
            ladder.EmailAddressBook.AddEmailRecipient(new EmailAddressDirect("ops@example.com", "Operator"));
            ladder.EmailAddressBook.AddEmailRecipient(group);
            // A data register entry is given an empty second argument.
            ladder.EmailAddressBook.AddEmailRecipient(new EmailAddressDataRegister("D0100", string.Empty));
            Ladder read = WrittenAndReadBack(ladder, new SymbolTable(-1));
            // CompareTo compares the two address books and returns true when they match. The
            // IsType check then shows the first entry keeps its concrete kind.
            Assert.True(ladder.EmailAddressBook.CompareTo(read.EmailAddressBook));
            Assert.IsType<EmailAddressDirect>(read.EmailAddressBook.GetEmailRecipient(0));
        }
    }
}
