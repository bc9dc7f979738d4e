/*
 * Builds a two-rung ladder on a fresh symbol table, with each rung loading M0010 and running timer
 * T000. It then asks the PLC to validate the rungs one at a time. The first rung passes; the
 * second repeats the same timer and must be refused.
 */
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The main controller's PID monitor check (MainController command 5035): each PID rung is
    /// validated by the PLC before the monitor opens.
    /// </summary>
    public class PidMonitorCheckTests
    {
        [Fact]
        public void PidMonitorCheckRefusesARungThatRepeatsATimer()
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
            // The two InsertRung calls give the two rungs that the loop below fills at indexes 0
            // and 1.
            screens.InsertRung(-1);
            screens.InsertRung(-1);
            for (int rungIndex = 0; rungIndex < 2; rungIndex++)
            {
                LadderCompilerTests.PlaceInstruction(screens, ladder, rungIndex, 0, CursorTypes.LOD, "M0010");
                LadderCompilerTests.PlaceInstruction(screens, ladder, rungIndex, 1, CursorTypes.TIM, "T000");
            }
            // The shared message list is cleared so that messages left by earlier tests do not mix
            // with those the validation adds.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
            PLC plc = (PLC)ladder.GetPlc();

            // Rung 0 holds the first use of T000 and passes; rung 1 uses T000 again and must
            // return false.
            Assert.True(plc.ValidateRung("Main Program", -1, ladder, 0, symbols));
            Assert.False(plc.ValidateRung("Main Program", -1, ladder, 1, symbols));
        }
    }
}
