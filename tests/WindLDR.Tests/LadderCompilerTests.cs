using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The ladder compiler (037) on a ladder edited as the ladder page edits it.
    /// </summary>
    public class LadderCompilerTests
    {
        internal static IScreenManager NewLadderScreen(TagProvider tags, Ladder ladder)
        {
            IScreenManager screens = new ScreenManager(tags);
            // Rung comments are drawn through the Windows rich edit library, which Mono lacks.
            var preferences = WindLDROptionsData.LadderPreferences;
            bool showComments = preferences.CanDisplayRungComment;
            preferences.CanDisplayRungComment = false;
            try
            {
                using (var bitmap = new Bitmap(400, 300))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    screens.AddMainScreen(-1, graphics, new Rectangle(0, 0, 400, 300), ladder);
                }
            }
            finally
            {
                preferences.CanDisplayRungComment = showComments;
            }
            screens.DelegateEnableUndoMenuItem = () => { };
            screens.DelegateSelectCoil = (programID, rungIndex, position) => { };
            screens.CreateNewUndoAndRedoStack(-1);
            return screens;
        }

        internal static void PlaceInstruction(IScreenManager screens, Ladder ladder, int rungIndex, int column, int cursorType, string operand)
        {
            ladder.CurrentRungIndex = rungIndex;
            Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ladder, rungIndex, new Point(column, 0));
            var operands = new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.TagName, false, operand) };
            screens.AddRungElement(-1, screenPoint, GlobalFunctions.GetCoilTypeFromCursorID(cursorType), operands, EnumDataTypes.NoDataType, false);
        }

        /// <summary>
        /// A ladder of one rung holding the instructions (cursor type, device) placed from the left.
        /// </summary>
        private static Ladder OneRungLadder(SymbolTable symbols, params (int cursorType, string operand)[] instructions)
        {
            var tags = new TagProvider();
            tags.AddSymbolTable(symbols);
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            IScreenManager screens = NewLadderScreen(tags, ladder);
            screens.InsertRung(-1);
            for (int column = 0; column < instructions.Length; column++)
            {
                PlaceInstruction(screens, ladder, 0, column, instructions[column].cursorType, instructions[column].operand);
            }
            return ladder;
        }

        public LadderCompilerTests()
        {
            // A ladder program: the function block diagram tests leave the program type set to theirs, under
            // which the PLC type takes the diagram's configuration files.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            UseShippedInstructionList();
        }

        /// <summary>
        /// The instruction list read from the configuration data beside the program, as shipped: other tests write a
        /// cut-down Instructions.xml there (a later build keeps it, being newer), which lacks the compiler's mnemonics.
        /// </summary>
        internal static void UseShippedInstructionList()
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..");
            File.Copy(Path.Combine(root, "004_WindLDR", "ConfigurationData", "Instructions", "Instructions.xml"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData", "Instructions", "Instructions.xml"), true);
            ConfigurationManager.Instance.ResetInstructionDataForLanguageChange();
        }

        [Fact]
        public void RungCompiledToMnemonics()
        {
            var compiler = new WindLDR.LadderCompiler.LadderCompiler();

            var symbols = new SymbolTable(-1);
            Ladder ladder = OneRungLadder(symbols, (CursorTypes.LOD, "M0010"), (CursorTypes.OUT, "M0020"));
            // As the main form converts: the message list, which the compiler counts errors in (and other
            // tests leave messages in), is cleared first.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            Assert.True(compiler.ConvertLadderToMnemonics(ladder, symbols, false));
            var mnemonics = ladder.GetRung(0).GetMnemonicList();
            Assert.Equal(new[] { "LOD M0010", "OUT M0020" },
                Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => mnemonics.GetMnemonic(i).MnemonicCommand + " " + mnemonics.GetMnemonic(i).Operand).ToArray());

        }

        // A temperature control module's transfer program, which the conversion adds for the module: its blocks
        // are read and written by RUNA, six reads and five writes; the first reads block 0 (40 bytes) of slot 1
        // into D0000, its status in D0189.
        [Fact]
        public void TemperatureModule_TransferProgramHoldsItsRUNAInstructions()
        {
            var blocks = new TemperatureModuleBlocks(MicroSmartExpansionModuleType.TCUNitDOrelay);
            blocks.CreateMnemonicList(new SymbolTable(-1), 0, MicroSmartExpansionModuleType.TCUNitDOrelay);
            var mnemonics = blocks.Mnemonics;
            var lines = Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => (mnemonics.GetMnemonic(i).MnemonicCommand + " " + mnemonics.GetMnemonic(i).Operand).Trim()).ToList();
            Assert.Equal(6, lines.Count(line => line == "RUNA READ"));
            Assert.Equal(5, lines.Count(line => line == "RUNA WRITE"));
            Assert.Equal(new[] { "D0000", "D0189", "1", "0", "40" }, lines.Skip(lines.IndexOf("RUNA READ") + 1).Take(5));
        }
    }
}
