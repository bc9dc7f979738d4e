using System.Linq;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.DialogManager;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's start as a user meets it, in the window opened in that mode (AOU): the panel type
    // dialog asks for a new project's type.
    [Collection(MainWindow.Collection)]
    public class PanelStartWindowTests
    {
        private static OITypeDialog typeDialog;

        // The panel type dialog cancelled, as by a user who wants to open a saved project.
        public static void Loading()
        {
            MainWindow.WhenShown<OITypeDialog>(dialog =>
            {
                typeDialog = dialog;
                PanelEditorWindowTests.Press(dialog, dialog.MainWizard.CancelButtonText);
            });
        }

        // Job: Cancel at the start closes the panel type dialog and leaves the window with no project.
        [Fact]
        public void CancelAtStart_ClosesTheTypeDialog_AndLeavesNoProject()
        {
            MainWindow.Run(CancelAtStart, panelEditor: true);
        }

        public static void CancelAtStart(MainForm main)
        {
            Assert.False(typeDialog.Visible);
            Assert.Equal(DialogResult.Cancel, typeDialog.DialogResult);
            Assert.True(WNVManager.Default.IsNV4Closed);
            Assert.Empty(WNVScreenEntityManager.Default.ScreenList.List);
        }
    }
}
