using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrossReference.Controls;
using WindLDR.DialogManager;
using WINDLDR;
using Xunit;
using static WindLDR.Tests.MainForms8Tests;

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
        // (shown as I0, the English name of the input).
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
                typeof(ToolBarService).GetMethod("CrossRefernce_OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ToolBarService.Instance, new object[] { null, EventArgs.Empty });

                Assert.True(main.IsCrossRefWindowVisible);
                Form window = main.CrossReferenceWindow.Controls.OfType<Form>().Single();
                Assert.Equal("CrossRefWnd", window.Name);
                CRContainer crossReference = window.Controls.OfType<CRContainer>().Single();
                Assert.Equal("I0", crossReference.CrossRefHeaderInfo.OprndText);
                DataTable uses = crossReference.CrossRefMainInfo.LDRCRefTable;
                Assert.Equal(new[] { "LOD 0,0", "LOD 1,0" }, uses.Rows.Cast<DataRow>().Select(row => row[4] + " " + row[9]).ToArray());
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }
    }
}
