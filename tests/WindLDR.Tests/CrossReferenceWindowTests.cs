using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrossReference.Controls;
using WindLDR.DialogManager;
using WINDLDR;
using Xunit;
using static WindLDR.Tests.LadderEditorWindowTests;

namespace WindLDR.Tests
{
    // The cross reference window of the ladder editor, opened in the window as the program opens it (MainWindow),
    // through the window's own command.
    [Collection(MainWindow.Collection)]
    public class CrossReferenceWindowTests
    {
        private static void Key(MainForm main, Keys key)
        {
            Message message = new Message();
            ((LadderEditorPage)Active(main)).DummyProcessCmdKey(ref message, key);
        }

        // Job: Cross Reference (the ladder page's context menu item, command 3009) with the cursor on the contact X0
        // of a rung that uses X0 twice shows the cross reference window docked in the main window, listing X0's uses
        // (shown as I0000, the English name of the input), also with the tag editor shown before it; View > Cross
        // Reference hides it and shows it again.
        [Fact]
        public void CrossReference_FromTheWindowsCommand_ListsTheOperandsUses()
        {
            MainWindow.Run(CrossReferenceOfX0);
        }

        public static void CrossReferenceOfX0(MainForm main)
        {
            try
            {
                Type(main, "LOD", "X0");
                Key(main, Keys.Right);
                Type(main, "LOD", "X0");
                Key(main, Keys.Right);
                Type(main, "OUT", "Y0");
                Key(main, Keys.Home);
                Control ribbon = main.Controls.Find("ribbonMain", true)[0];
                PanelEditorWindowTests.RibbonButton(ribbon, "View").PerformClick();
                PanelEditorWindowTests.RibbonButton(ribbon, "Tag Editor").PerformClick();
                typeof(ToolBarService).GetMethod("CrossRefernce_OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ToolBarService.Instance, new object[] { null, EventArgs.Empty });

                Assert.True(main.IsCrossRefWindowVisible);
                Form window = main.CrossReferenceWindow.Controls.OfType<Form>().Single();
                Assert.Equal("CrossRefWnd", window.Name);
                CRContainer crossReference = window.Controls.OfType<CRContainer>().Single();
                Assert.Equal("I0000", crossReference.CrossRefHeaderInfo.OprndText);
                DataTable uses = crossReference.CrossRefMainInfo.LDRCRefTable;
                Assert.Equal(new[] { "LOD 0,0", "LOD 1,0" }, uses.Rows.Cast<DataRow>().Select(row => row[4] + " " + row[9]).ToArray());
                // The window's bar stands in its dock site on the screen, where the site places it.
                Control bar = main.CrossReferenceWindow.Parent;
                Assert.Equal(bar.Parent.PointToScreen(bar.Location), bar.PointToScreen(Point.Empty));

                PanelEditorWindowTests.RibbonButton(ribbon, "Corss Reference").PerformClick();
                Assert.False(main.IsCrossRefWindowVisible);
                PanelEditorWindowTests.RibbonButton(ribbon, "Corss Reference").PerformClick();
                Assert.True(main.IsCrossRefWindowVisible);
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: with the cursor on the coil Y0 the window lists its OUT (main program, rung 1, line 1); X0 typed into
        // its address box and Return lists X0's two LODs, M7 (used nowhere) no row, with nothing in the error logs.
        [Fact]
        public void CrossReference_OfTheCoilAndOfATypedAddress_ListsTheirUses()
        {
            MainWindow.Run(CrossReferenceOfY0AndTyped);
        }

        public static void CrossReferenceOfY0AndTyped(MainForm main)
        {
            try
            {
                Type(main, "LOD", "X0");
                Key(main, Keys.Right);
                Type(main, "LOD", "X0");
                Key(main, Keys.Right);
                Type(main, "OUT", "Y0");
                MainController.Instance.ExcuteFileMenuCommand(3009, new int[] { });

                CRContainer crossReference = main.CrossReferenceWindow.Controls.OfType<Form>().Single().Controls.OfType<CRContainer>().Single();
                Func<string[]> uses = () => crossReference.CrossRefMainInfo.LDRCRefTable.Rows.Cast<DataRow>()
                    .Select(row => row[1] + " " + row[2] + " " + row[3] + " " + row[4] + " " + row[9]).ToArray();
                Assert.Equal(new[] { "Main Program 1 1 OUT 2,0" }, uses());

                foreach (string typed in new[] { "I0", "M7" })
                {
                    crossReference.CrossRefHeaderInfo.OperandText.Text = typed;
                    typeof(CRHeader).GetMethod("OperandText_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(crossReference.CrossRefHeaderInfo, new object[] { crossReference.CrossRefHeaderInfo.OperandText, new KeyEventArgs(Keys.Return) });
                    Assert.Equal(typed == "I0" ? new[] { "Main Program 1 1 LOD 0,0", "Main Program 1 1 LOD 1,0" } : new string[0], uses());
                }
                Assert.Equal(string.Empty, PanelConfigurationDialogsTests.ErrorLog());
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }
    }
}
