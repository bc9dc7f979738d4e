/*
 * xUnit tests check ladder instruction behaviour in isolation: PID operand range checking, the
 * monitor type chosen for an operand from its index, device and data type, undo/redo stack
 * bookkeeping, and reading the redirect target from a custom HTML index page. The undo/redo
 * behaviour is tested twice, once on bare stacks wired together by hand and once through
 * ScreenManager against a live Ladder. The screen-manager test changes a shared ladder preference
 * and restores it in a finally block. The HTML test writes into a random temporary folder and
 * deletes it afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    // Parked (.pending) until 002 (and 042 with it) is in the build: since e37057d they compile (no
    // error left in them), and the next grow brings them in. Rename to .cs in that commit.
    public class LadderInstructionTests
    {
        [Fact]
        public void PidInstruction_ControlDeviceIsStoredAndCheckedAgainstItsRange()
        {
            // All eight communication slots get "0" first, so that no slot is left unset before
            // validation and only slot 7 changes afterwards.
            var pid = new PIDST(new Point(0, 0));
            for (int index = 0; index < 8; index++)
            {
                pid.SetCommunicationData(index, "0");
            }

            // 50 lies inside the 1 to 100 range named in the message expected below, so validation
            // passes and leaves the error string empty.
            pid.SetCommunicationData(7, "50");
            string error = string.Empty;
            Assert.True(pid.ValidateValues(ref error));
            Assert.Equal("50", pid.GetCommunicationData(7));
            Assert.Equal(string.Empty, error);

            // 150 is above 100, so validation fails, yet the value is still stored exactly as
            // given. The setter does not clamp or reject it.
            pid.SetCommunicationData(7, "150");
            Assert.False(pid.ValidateValues(ref error));
            Assert.Equal("150", pid.GetCommunicationData(7));
            // The expected text is the localised template with {0} and {1} filled in with the
            // range bounds 1 and 100.
            Assert.Equal(XMLResourceManager.Default.GetMLString("IDS_OPERANDERROR_100_INT").Replace("{0}", "1").Replace("{1}", "100"), error);
        }

        // Monitoring a two-source arithmetic: D1 is shown in the width and sign of the data type, as S1 and S2 are.
        [Fact]
        public void ArithmeticDestination_IsMonitoredInItsDataType()
        {
            // GetRawMonitorType takes an operand index and a device: index 1 is S1 and index 3 is
            // D1. With Double, both give unsigned 4-byte decimal. Switching to Float turns D1 into
            // Float4Byte.
            var arithmetic = new BinaryArithmetic(new Point(0, 0)) { DataType = EnumDataTypes.Double };
            Assert.Equal(MonitorTypes.USDec4Byte, arithmetic.GetRawMonitorType(1, "D0010"));
            Assert.Equal(MonitorTypes.USDec4Byte, arithmetic.GetRawMonitorType(3, "D0020"));
            arithmetic.DataType = EnumDataTypes.Float;
            Assert.Equal(MonitorTypes.Float4Byte, arithmetic.GetRawMonitorType(3, "D0020"));
        }

        // Monitoring the XY instructions of double words: an X operand is a word, a timer's as well (XYFS's X0,
        // CVXTY's S2, CVYTX's D1); a Y operand takes the double word.
        [Fact]
        public void XYInstructions_XIsMonitoredAsAWord_WhateverTheDataType()
        {
            // With DataType Double, a data register at index 2 still gives a 2-byte type. A timer
            // at index 2 gives the 2-byte current value, while the timer at index 3 gives the
            // 4-byte current value.
            var format = new XYFormatSet(new Point(0, 0)) { DataType = EnumDataTypes.Double };
            Assert.Equal(MonitorTypes.USDec2Byte, format.GetRawMonitorType(2, "D0010"));
            Assert.Equal(MonitorTypes.TimCntCurrentUSDEC2Byte, format.GetRawMonitorType(2, "T0001"));
            Assert.Equal(MonitorTypes.TimCntCurrentUSDEC4Byte, format.GetRawMonitorType(3, "T0002"));
            // The same word-sized rule holds with Long: index 2 of ConvertXToY reads a timer's
            // 2-byte current value, and index 3 of ConvertYToX reads its 2-byte preset.
            Assert.Equal(MonitorTypes.TimCntCurrentUSDEC2Byte, new ConvertXToY(new Point(0, 0)) { DataType = EnumDataTypes.Long }.GetRawMonitorType(2, "T0001"));
            Assert.Equal(MonitorTypes.TimCntPresetUSDEC2Byte, new ConvertYToX(new Point(0, 0)) { DataType = EnumDataTypes.Long }.GetRawMonitorType(3, "T0001"));
        }

        [Fact]
        public void UndoStep_MovesToRedo_BookmarksAreNoStep_ANewEditClearsRedo()
        {
            var redo = new ActionStack(1);
            var undo = new UndoStack(1);
            // The undo stack calls this delegate when a new edit clears the redo history. Here it
            // empties the separate redo stack and ignores the id passed in.
            undo.DelegateClearRedoStack = id => redo.ClearStack();

            undo.PushItem(new ActionDataItem(UndoRedoActionType.RungDelete, 0, new Point(0, 0), new List<IRung>()));
            undo.PushItem(new ActionDataItem(UndoRedoActionType.RungAdd, 1, new Point(0, 0), 1));
            // GetDescription returns the localised text of the topmost item, here the RungAdd step
            // pushed last.
            Assert.Equal(XMLResourceManager.Default.GetMLString("IDS_RUNGADD"), undo.GetDescription());

            // Undo: the newest step leaves the undo stack for the redo stack.
            redo.PushItem(undo.PopItem());
            Assert.Equal(XMLResourceManager.Default.GetMLString("IDS_RUNGDELETE"), undo.GetDescription());
            Assert.Equal(UndoRedoActionType.RungAdd, redo.PeekItem().UndoRedoActionType);

            // Placing a bookmark is no undo step and leaves the redo history alone.
            undo.PushItem(new ActionDataItem(UndoRedoActionType.RungElementAdd, 0, new Point(0, 0), new Bookmark(new Point(0, 0)), CoilTypes.Bookmark, 1));
            // After the pop, only RungDelete remained, so a count of 1 shows the bookmark push
            // added no undo entry and did not fire the clear delegate.
            Assert.Equal(1, undo.GetSizeOfStack());
            Assert.Equal(1, redo.GetSizeOfStack());

            // A new edit empties the redo history.
            undo.PushItem(new ActionDataItem(UndoRedoActionType.RowInsert, 0, new Point(0, 0), 1));
            // The RowInsert push fires DelegateClearRedoStack, so the RungAdd moved to redo
            // earlier is gone, and undo now holds RungDelete and RowInsert.
            Assert.Equal(0, redo.GetSizeOfStack());
            Assert.Equal(2, undo.GetSizeOfStack());
            // Popping an empty stack returns null instead of throwing.
            Assert.Null(redo.PopItem());
        }

        [Fact]
        public void InsertedRung_IsUndoneAndRedoneThroughTheScreenManager()
        {
            // The screen manager is given a tag provider holding the symbol table for program -1,
            // the program id used in every call below.
            var tags = new TagProvider();
            tags.AddSymbolTable(new SymbolTable(-1));
            IScreenManager screens = new ScreenManager(tags);
            var ladder = new Ladder();
            // Rung comments are drawn through the Windows rich edit library, which Mono lacks.
            var preferences = WindLDROptionsData.LadderPreferences;
            // The preference object is shared, so the old value is saved and restored in finally,
            // keeping other tests unaffected even if AddMainScreen throws.
            bool showComments = preferences.CanDisplayRungComment;
            preferences.CanDisplayRungComment = false;
            try
            {
                // The bitmap and graphics only give AddMainScreen a surface to draw on and are
                // disposed right after the screen is added.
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
            // These counters record calls to the menu and selection delegates, proving that undo
            // and redo reach the UI callbacks.
            int menuUpdates = 0;
            var selectedRungs = new List<int>();
            screens.DelegateEnableUndoMenuItem = () => menuUpdates++;
            screens.DelegateSelectCoil = (programID, rungIndex, position) => selectedRungs.Add(rungIndex);
            // The undo and redo stacks for program -1 must exist before InsertRung, or the insert
            // would have no stack to record its step in.
            screens.CreateNewUndoAndRedoStack(-1);
            int rungs = ladder.GetRungCount();

            // Trace from n rungs: insert gives n+1 rungs, undo gives n rungs with one redo item,
            // and redo gives n+1 rungs with the redo stack empty again.
            screens.InsertRung(-1);
            Assert.Equal(rungs + 1, ladder.GetRungCount());
            screens.UndoLastAction(-1);
            Assert.Equal(rungs, ladder.GetRungCount());
            Assert.Equal(1, screens.GetRedoStack(-1).GetSizeOfStack());
            screens.RedoLastUndoAction(-1);
            Assert.Equal(rungs + 1, ladder.GetRungCount());
            Assert.Equal(0, screens.GetRedoStack(-1).GetSizeOfStack());
            Assert.True(menuUpdates > 0);
            Assert.NotEmpty(selectedRungs);
        }

        [Fact]
        public void CustomHtmlRedirect_IsReadFromTheRootIndexPage()
        {
            // A random folder name keeps parallel or repeated runs from sharing one index.html.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string index = Path.Combine(folder, "index.html");
            try
            {
                // A link under ./user/ yields the rest of its path with backslashes, so
                // ./user/top/a.htm gives \top\a.htm.
                File.WriteAllText(index, "<html><head><meta http-equiv=\"Refresh\" content=\"0\"></head>\r\n<body><a href=\"./user/top/a.htm\">Top</a></body></html>");
                Assert.Equal("\\top\\a.htm", CustomHtmlData.ReadIndexFileForRedirectLocation(folder));

                // A link to ./system/index.htm is reported as the SYSTEM_WEB_TOP_PAGE marker, not
                // as a path.
                File.WriteAllText(index, "<html><body><a href=\"./system/index.htm\">Top</a></body></html>");
                Assert.Equal("SYSTEM_WEB_TOP_PAGE", CustomHtmlData.ReadIndexFileForRedirectLocation(folder));
            }
            finally
            {
                // The recursive delete removes index.html together with the folder.
                Directory.Delete(folder, true);
            }
        }
    }
}
