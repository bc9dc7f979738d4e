using System;
using System.Windows.Forms;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelDialogTests
    {
        // The paste confirmation (WNVScreenEntityManager) opens this handler and reads the
        // "show again" tick box from DialogResult: OK when it is ticked, No when it is not.
        [Theory]
        [InlineData(true, DialogResult.OK)]
        [InlineData(false, DialogResult.No)]
        public void ExclamationMessageBox_OkReportsTheTickBoxThroughDialogResult(bool ticked, DialogResult expected)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var dialog = form as ExclamationMessageBox;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        dialog.chkShowAgain.Checked = ticked;
                        dialog.btnOK.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();

            Type handlerType = typeof(ExclamationMessageBox).Assembly.GetType("WindOINV3.DialogEventHandlers.ExclamationMessageBoxHandler");
            object handler = Activator.CreateInstance(handlerType, "Paste");
            var box = (ExclamationMessageBox)handlerType.GetField("ExclamationMessageBox").GetValue(handler);

            Assert.Equal("Paste", box.Text);
            Assert.Equal(expected, box.DialogResult);
        }

        // Every part's property handler has the factory create this dialog by name; the
        // multi-function handlers then swap Controls[1] for their own general page, so that
        // control must be the tab control.
        [Fact]
        public void PartObjectPropertiesDialog_FromTheFactory_HoldsTheTabControlSecond()
        {
            WindOINV3.CDC.Helper.HelpBtnClicked = (sender, e) => { };
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;

            using (var dialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog())
            {
                Assert.Same(dialog.tabControl1, dialog.Controls[1]);
            }
        }

        // The screen editor's zoom command builds this handler with the current zoom and reads
        // ZoomValue back afterwards: the value typed in when OK is pressed.
        [Fact]
        public void ZoomSettings_OkReturnsTheTypedZoom()
        {
            WindOINV3.CDC.Helper.HelpBtnClicked = (sender, e) => { };
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var dialog = form as ZoomSettingsDialog;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        dialog.intInpZoom.Value = 150;
                        dialog.btnOK.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();

            Type handlerType = typeof(ZoomSettingsDialog).Assembly.GetType("WindOINV3.DialogEventHandlers.ZoomSettingsDlgHandler");
            object handler = Activator.CreateInstance(handlerType, 100);

            Assert.Equal(150, handlerType.GetProperty("ZoomValue").GetValue(handler));
        }

        // Saving a protocol under a name that exists asks Yes/No/Cancel; the protocol file
        // name handler reads the answer from the dialog's DialogResult.
        [Fact]
        public void ProtocolNameExists_AnswerNoIsReadFromTheDialog()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var dialog = form as UserCommConfirmationMessageDialog;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        dialog.btnNo.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();

            Type handlerType = typeof(UserCommConfirmationMessageDialog).Assembly.GetType("WindOINV3.DialogEventHandlers.UserCommConfirmationMessageHandler");
            object handler = Activator.CreateInstance(handlerType, "proto.ptl");
            var dialog = (UserCommConfirmationMessageDialog)handlerType.GetProperty("UserCommConfirmationMessageDialog").GetValue(handler);

            Assert.Contains("proto", dialog.lblMessage.Text);
            Assert.DoesNotContain("ptl", dialog.lblMessage.Text);
            Assert.Equal(DialogResult.No, dialog.DialogResult);
        }

        // Deleting several screens asks once per screen with this box; "Yes to All" answers OK,
        // which the callers read as "delete this one and the rest without asking".
        [Fact]
        public void DeleteScreenQuestion_YesToAllAnswersOk()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var dialog = form as CustomMessageBox;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        dialog.btnYesToAll.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();

            Type handlerType = typeof(CustomMessageBox).Assembly.GetType("WindOINV3.DialogEventHandlers.CustomMessageBoxHandler");
            object handler = Activator.CreateInstance(handlerType, "Delete", "Delete screen 3?", MessageBoxIcon.Exclamation);
            var box = (CustomMessageBox)handlerType.GetField("customMessageBox").GetValue(handler);

            Assert.Equal("Delete", box.Text);
            Assert.Equal("Delete screen 3?", box.lblText.Text);
            Assert.Equal(DialogResult.OK, box.ShowDialog());
        }
    }
}
