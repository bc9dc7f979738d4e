using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's start as a user meets it, in the window opened in that mode (AOU): the panel type
    // dialog asks for a new project's type, and the project check that Online > Simulator runs on the project made.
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

        // Job: after Cancel at the start, the quick access toolbar's New Project makes a project (HG2G-5F, its base screen);
        // a part placed shows its row in the object list, and the toolbar's Save writes the project.
        [Fact]
        public void CancelAtStart_ThenANewProjectIsSaved()
        {
            MainWindow.Run(SaveAfterCancel, panelEditor: true);
        }

        public static void SaveAfterCancel(MainForm main)
        {
            PanelEditorWindowTests.Loading();
            QuickAccess(main, "btnNew");
            PanelPartsWindowTests.Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            Assert.True(main.wnvObjectList1.dataGridViewX.Visible);
            Assert.Single(main.wnvObjectList1.dataGridViewX.Rows.Cast<DataGridViewRow>());
            string path = Path.Combine(Path.GetTempPath(), "AfterCancel.pn4");
            LadderEditorWindowTests.AnswerFileDialog(path);
            QuickAccess(main, "btnSave");
            Assert.True(File.Exists(path));
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // An item of the quick access toolbar clicked as a user clicks it: enabled, its tool strip item (the stand-in's view).
        private static void QuickAccess(MainForm main, string name)
        {
            var item = (ToolStripItem)typeof(DevComponents.DotNetBar.BaseItem).GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main.MainRibbon.QuickToolbarItems[name]);
            Assert.True(item.Enabled);
            item.PerformClick();
        }

        // Job: the project check that Online > Simulator runs before it starts the simulator (as the panel download
        // does): a new HG2G-5F project, saved, passes it with no message; with a device error (COM1 set to the sub
        // host protocol, its monitor device left empty) it stops with the code's message.
        [Fact]
        public void ProjectCheck_PassesOnANewSavedProject_AndStopsAtADeviceError()
        {
            MainWindow.Run(NewProject.ProjectCheck, panelEditor: true);
        }

        // Job: Ctrl+S pressed on the screen being edited saves the project as the application menu's Save (its shortcut)
        // does: a new project asks for its file.
        [Fact]
        public void CtrlS_OnTheScreen_SavesTheProject()
        {
            MainWindow.Run(NewProject.SaveByKey, panelEditor: true);
        }

        // The load's new project (HG2G-5F, its first base screen), answered as in the panel editor's other window jobs.
        public static class NewProject
        {
            public static void Loading() => PanelEditorWindowTests.Loading();

            // Ctrl+S as the message loop hands a key on: to the focused screen's command keys, which pass it up to the window.
            public static void SaveByKey(MainForm main)
            {
                PanelPartsWindowTests.Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
                Control site = ((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite;
                site.Focus();
                string path = Path.Combine(Path.GetTempPath(), "Keys.pn4");
                LadderEditorWindowTests.AnswerFileDialog(path);
                typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(site, new object[] { Message.Create(site.Handle, 0x100, (IntPtr)Keys.S, IntPtr.Zero), Keys.Control | Keys.S });
                Assert.True(File.Exists(path));
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }

            public static void ProjectCheck(MainForm main)
            {
                LadderEditorWindowTests.AnswerFileDialog(Path.Combine(Path.GetTempPath(), "Check.pn4"));
                PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
                Assert.True(WNVManager.Default.projectSettingCDC.UserDataSize > 0);
                // As StartSimulatorProcess runs it.
                main.IsErrorMessageShown = false;
                main.ValidateProjectBeforeDownloading(true, false);
                Assert.False(main.IsErrorMessageShown);

                WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[0].SelectableProtocol = eSelectableProtocol.MCProtocol_SubHost;
                string shown = null;
                MainWindow.ReadMessageBox(text => shown = text);
                main.ValidateProjectBeforeDownloading(true, false);
                Assert.True(main.IsErrorMessageShown);
                Assert.Equal("WNV_INFO_WINDOW_ERROR_DETECTED_50", shown);
                Assert.Contains(WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().GetErrorList(), error => error.ErrorMessage == "WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                LadderEditorWindowTests.AnswerNoWhenClosing();
            }
        }
    }
}
