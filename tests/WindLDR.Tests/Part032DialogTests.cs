using System;
using System.Windows.Forms;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using Xunit;

namespace WindLDR.Tests
{
    public class Part032DialogTests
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
    }
}
