using System;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using Xunit;

namespace WindLDR.Tests
{
    public class Part032DlgTests
    {
        // The handlers have the factory build their dialogs by enum name; each name must find its
        // dialog class.
        [Theory]
        [InlineData(WNVOI3Dialogs.PatternPickerDialog, typeof(PatternPickerDialog))]
        [InlineData(WNVOI3Dialogs.SoundSettingsDialog, typeof(SoundSettingsDialog))]
        [InlineData(WNVOI3Dialogs.OperationLogSettingDialog, typeof(OperationLogSettingDialog))]
        [InlineData(WNVOI3Dialogs.SecurityGroupDlg, typeof(SecurityGroupDlg))]
        [InlineData(WNVOI3Dialogs.FTPFileTransferSettingDialog, typeof(FTPFileTransferSettingDialog))]
        public void DialogFactory_BuildsTheDialogTheHandlerAsksFor(WNVOI3Dialogs dialog, Type expected)
        {
            DialogFactory.Default.DialogType = dialog;
            using (var form = DialogFactory.Default.CreateDialog())
            {
                Assert.IsType(expected, form);
            }
        }

        // The operation log dialog is the data log dialog with its own controls on the general tab.
        [Fact]
        public void OperationLogSettingDialog_AddsItsControlsToTheGeneralTab()
        {
            using (var dialog = new OperationLogSettingDialog())
            {
                Assert.True(dialog.tabControlPanel5.Contains(dialog.chkEnableOpLogSetting));
                Assert.True(dialog.grpTriggerCondition.Contains(dialog.txtTriggerDevice));
            }
        }
    }
}
