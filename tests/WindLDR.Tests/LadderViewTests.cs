using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The ladder editor's view (042): the job that the other ladder tests leave open.
    /// </summary>
    public class LadderViewTests
    {
        private static void UseLadderPLC()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            ConfigurationManager.Instance.ResetInstructionDataForLanguageChange();
        }

        /// <summary>
        /// A one-rung ladder holding the coil placed at its first column, drawn as the ladder page draws it,
        /// and the screen cell of the coil.
        /// </summary>
        private static Bitmap DrawnCoil(int cursorType, out Rectangle cell)
        {
            var tags = new TagProvider();
            tags.AddSymbolTable(new SymbolTable(-1));
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            IScreenManager screens = LadderCompilerTests.NewLadderScreen(tags, ladder);
            screens.InsertRung(-1);
            LadderCompilerTests.PlaceInstruction(screens, ladder, 0, 0, cursorType, "M0010");
            IRungElement coil = ladder.GetRung(0).GetRungElement(2);
            var preferences = WindLDROptionsData.LadderPreferences;
            Point upperLeft = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ladder, 0, coil.GetStartPosition(0));
            cell = new Rectangle(upperLeft.X, upperLeft.Y, (int)preferences.CoilWidth, 300 - upperLeft.Y);
            var bitmap = new Bitmap(800, 300);
            // Rung comments are drawn through the Windows rich edit library, which Mono lacks.
            bool showComments = preferences.CanDisplayRungComment;
            preferences.CanDisplayRungComment = false;
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                screens.RedrawScreen(-1, graphics, new Rectangle(0, 0, 800, 300));
            }
            preferences.CanDisplayRungComment = showComments;
            return bitmap;
        }

        [Fact]
        public void Coil_PlacedInARung_IsDrawnInItsCellByTheViewOfItsKind()
        {
            UseLadderPLC();
            Rectangle cell;
            int drawn = 0, differing = 0;
            using (Bitmap output = DrawnCoil(CursorTypes.OUT, out cell))
            using (Bitmap set = DrawnCoil(CursorTypes.SET, out Rectangle setCell))
            {
                Assert.Equal(cell, setCell);
                int line = WindLDROptionsData.LadderPreferences.LadderLineColor.ToArgb();
                for (int x = cell.Left; x < cell.Right; x++)
                {
                    for (int y = cell.Top; y < cell.Bottom; y++)
                    {
                        drawn += output.GetPixel(x, y).ToArgb() == line ? 1 : 0;
                        differing += output.GetPixel(x, y) != set.GetPixel(x, y) ? 1 : 0;
                    }
                }
            }
            // The output's view draws its coil there, and the set coil's view draws another.
            Assert.True(drawn > 0);
            Assert.True(differing > 0);
        }

        [Fact]
        public void WideOutput_RefusedAgainstTheRightRail_LeavesTheContactsItWasPlacedOn()
        {
            UseLadderPLC();
            var tags = new TagProvider();
            tags.AddSymbolTable(new SymbolTable(-1));
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            IScreenManager screens = LadderCompilerTests.NewLadderScreen(tags, ladder);
            screens.InsertRung(-1);
            foreach (int column in new[] { 0, 1, 2, 3, 4, 7, 8 })
            {
                LadderCompilerTests.PlaceInstruction(screens, ladder, 0, column, CursorTypes.LOD, "M0010");
            }
            // A two-cell compare at columns 5-6: a four-cell MOV placed at column 0 is moved to column
            // 6, against the right rail at 10, inside the compare, and the rung refuses it.
            LadderCompilerTests.PlaceInstruction(screens, ladder, 0, 5, CursorTypes.LCEQ, "D0010");
            IRung rung = ladder.GetRung(0);
            string Cells() => string.Join(" ", Enumerable.Range(0, rung.GetRungElementCount())
                .Select(i => rung.GetRungElement(i).GetCoilType() + "@" + rung.GetRungElement(i).GetStartPosition(0).X));
            string before = Cells();

            LadderCompilerTests.PlaceInstruction(screens, ladder, 0, 0, CursorTypes.MOV, "D0020");

            Assert.Equal(before, Cells());
        }
    }
}
