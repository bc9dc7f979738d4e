using System;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using Xunit;

namespace WindLDR.Tests
{
    public class DialogFactoryTests
    {
        // The handlers have the factory build their dialogs by enum name; each name must find its
        // dialog class.
        [Theory]
        [InlineData(WNVOI3Dialogs.SoundSettingsDialog, typeof(SoundSettingsDialog))]
        [InlineData(WNVOI3Dialogs.SecurityGroupDlg, typeof(SecurityGroupDlg))]
        [InlineData(WNVOI3Dialogs.FTPFileTransferSettingDialog, typeof(FTPFileTransferSettingDialog))]
        public void DialogFactory_BuildsTheDialogTheHandlerAsksFor(WNVOI3Dialogs dialog, Type expected)
        {
            // The program hands in the help handler at start; the dialogs subscribe it.
            WindOINV3.CDC.Helper.HelpBtnClicked = (sender, e) => { };
            DialogFactory.Default.DialogType = dialog;
            using (var form = DialogFactory.Default.CreateDialog())
            {
                Assert.IsType(expected, form);
            }
        }
    }
}
