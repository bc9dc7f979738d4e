using System;
using System.IO;
using System.Linq;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// Errors of the ladder compiler (037) on a ladder edited as the ladder page edits it.
    /// </summary>
    public class LadderCompilerErrorTests
    {
        [Fact]
        public void RungWithOnlyAContact_ReportsOutputNotConnected()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            // Without the contact in the instruction list, the "not connected" check throws in the compiler's rung loop,
            // which swallows it.
            LadderCompilerTests.UseShippedInstructionList();
            var symbols = new SymbolTable(-1);
            var tags = new TagProvider();
            tags.AddSymbolTable(symbols);
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            IScreenManager screens = LadderCompilerTests.NewLadderScreen(tags, ladder);
            screens.InsertRung(-1);
            LadderCompilerTests.PlaceInstruction(screens, ladder, 0, 0, CursorTypes.LOD, "M0010");
            var messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            messages.Clear();

            Assert.False(new WindLDR.LadderCompiler.LadderCompiler().ConvertLadderToMnemonics(ladder, symbols, false));
            // CONVERSION_ERROR_029 (output not connected) carries help topic 22.
            Assert.Contains(22, Enumerable.Range(0, messages.Count()).Select(i => messages.GetMessage(i).ErrorHelpId));
        }
    }
}
