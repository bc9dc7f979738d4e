using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WINDLDR;
using Xunit;
using static WindLDR.Tests.LadderEditorWindowTests;

namespace WindLDR.Tests
{
    // The ladder editor's Find and Find Instruction dialogs, opened in the window as the program opens it (MainWindow),
    // through the window's own commands (Home > Find, Home > Find Instruction).
    [Collection(MainWindow.Collection)]
    public class FindWindowTests
    {
        // A contact I0 and a timer T0 100 in rung 1, the cursor left on the timer.
        private static IProgram ContactAndTimer(MainForm main)
        {
            Type(main, "LOD", "I0");
            CursorRight(main);
            Type(main, "TIM", "T0" + Environment.NewLine + "100");
            return (IProgram)main.ScreenManager.GetMainProgram();
        }

        private static RadioButton Choice(Form dialog, string text) =>
            dialog.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<RadioButton>()).Single(r => r.Text == text);

        // Job: Find looks for a device address down from the cursor (on the timer, after the contact: from the top
        // again) and up from the timer, the cursor moved to the contact each time; an address used nowhere is "Not found.".
        [Fact]
        public void Find_TheDeviceAddress_MovesTheCursorToIt()
        {
            MainWindow.Run(FindDevice);
        }

        public static void FindDevice(MainForm main)
        {
            try
            {
                IProgram program = ContactAndTimer(main);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditFindString);
                FindString find = Application.OpenForms.OfType<FindString>().Single();
                find.Controls.OfType<ComboBox>().First().Text = "I0";
                Assert.True(find.FindNext());
                Assert.Equal(new Point(0, 0), program.GetCurrentStartPostion());

                CursorRight(main);
                Choice(find, "Up").Checked = true;
                Assert.True(find.FindNext());
                Assert.Equal(new Point(0, 0), program.GetCurrentStartPostion());

                find.Controls.OfType<ComboBox>().First().Text = "ZZ9";
                Assert.False(find.FindNext());
                Assert.Contains(find.Controls.OfType<Label>(), label => label.Text == "Not found.");
                find.Close();
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }

        // Job: Find Instruction finds the timer from the contact, also by its operand T0 with the whole name matched;
        // CNT, placed nowhere, is "Not found.".
        [Fact]
        public void FindInstruction_TheTimer_MovesTheCursorToIt()
        {
            MainWindow.Run(FindTimer);
        }

        public static void FindTimer(MainForm main)
        {
            try
            {
                IProgram program = ContactAndTimer(main);
                CursorLeft(main);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.EditFindInstruction);
                FindInstruction find = Application.OpenForms.OfType<FindInstruction>().Single();
                find.Controls.OfType<ComboBox>().First().Text = "TIM";
                Assert.True(find.FindNext());
                Assert.Equal(new Point(1, 0), program.GetCurrentStartPostion());

                CursorLeft(main);
                find.Controls.OfType<TextBox>().First().Text = "T0";
                find.Controls.OfType<CheckBox>().First().Checked = true;
                Assert.True(find.FindNext());
                Assert.Equal(new Point(1, 0), program.GetCurrentStartPostion());

                find.Controls.OfType<ComboBox>().First().Text = "CNT";
                find.Controls.OfType<TextBox>().First().Text = string.Empty;
                Assert.False(find.FindNext());
                find.Close();
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }
    }
}
