using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.PictureManager.Handlers;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelDialogHandlerTests
    {
        // Handlers show their dialog modally from the constructor: act on it once it is up.
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var dialog = form as T;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        act(dialog);
                        return;
                    }
                }
            };
            timer.Start();
        }

        // The screen editor's grid command (WNVScreenEntityManager) hands its GridSettings to this
        // handler: OK writes the intervals and style back, and GridInterval follows the intervals.
        [Fact]
        public void GridSettings_OkWritesTheIntervalsAndStyleBack()
        {
            var settings = new GridSettings { HorizontalInterval = 0, VerticalInterval = 10, GridStyle = GridStyle.Dot, GridColor = Color.Red };
            int shownHorizontal = -1;
            WhenShown<GridSettingsDialog>(dialog =>
            {
                shownHorizontal = dialog.ipHorizontal.Value;
                dialog.ipHorizontal.Value = 40;
                dialog.rbLine.Checked = true;
                dialog.btnOK.PerformClick();
            });

            new GridSettingsDlgHandler(settings);

            Assert.Equal(20, shownHorizontal);
            Assert.Equal(40, settings.HorizontalInterval);
            Assert.Equal(GridStyle.Line, settings.GridStyle);
            Assert.Equal(new Size(40, 10), settings.GridInterval);
            Assert.Equal(Color.Red.ToArgb(), settings.GridColor.ToArgb());
        }

        // The CSV import of the DRAVEVIO settings asks through this handler when an ID stands twice;
        // the import reads the button pressed from DialogResult.
        [Fact]
        public void DravevioImportConfirmation_YesToAllIsReported()
        {
            WhenShown<ConformationMessageBox>(dialog => dialog.btnYesToAll.PerformClick());

            var handler = new DRAVEVIOImportConfrimDlgHandler("A", "B", "1", "2");

            Assert.Equal(ConfirmationDialogBoxResult.YesToAll, handler.DialogResult);
        }

        // The SNS account list adds a Twitter account through this handler: an account whose
        // tokens match none in the list is appended with the next number and the typed comment.
        [Fact]
        public void TwitterAccount_NewAccountIsAppendedWithTheNextNumber()
        {
            var list = new SNSAccountListCDC();
            list.SnsAccountCDCList.Add(new SNSAccountCDC { AccountNo = 3, AccessToken = "t1", AccessTokenSecret = "s1" });
            var added = new SNSAccountCDC { AccountName = "panel", AccessToken = "t2", AccessTokenSecret = "s2" };
            WhenShown<TwitterAccountIndividualDialog>(dialog =>
            {
                dialog.txtComment.Text = "line 1";
                dialog.btnOK.PerformClick();
            });

            var handler = new TwitterAccountIndividualDlgHandler(list, added);

            Assert.Equal(DialogResult.OK, handler.ClickResult);
            Assert.Equal(1, handler.AddedIndex);
            Assert.Equal(4, list.SnsAccountCDCList[1].AccountNo);
            Assert.Equal("line 1", list.SnsAccountCDCList[1].Comment);
        }

        // The e-mail settings (EmailSNSSettingsDlgHandler) hand a row's AttachFileCDC to this handler: OK on a
        // block number past 128 shows an error and keeps the dialog open; Cancel then leaves the settings as they were.
        [Fact]
        public void EmailAttachFile_CancelAfterAnInvalidBlockNumberKeepsTheSettings()
        {
            WindOINV3.CDC.Helper.HelpBtnClicked = (sender, e) => { };
            var settings = new EmailSettingsAttachFileCDC { AttchedFileOptions = 2, RangeBlocksOption = EmailBlockRangeType.SpecifyBlockNumber, HoursForAlarm = 5 };
            bool errorShown = false;
            WhenShown<EmailSettingAttachFileDialog>(dialog =>
            {
                dialog.txtSpecifyBlockNumber.Text = "200";
                MainWindow.ReadMessageBox(text => errorShown = true);
                dialog.btnOK.PerformClick();
                dialog.btnCancel.PerformClick();
            });

            new EmailSettingsAttachFileDlgHandler(settings);

            Assert.True(errorShown);
            Assert.Equal(2, settings.AttchedFileOptions);
            Assert.Equal(EmailBlockRangeType.SpecifyBlockNumber, settings.RangeBlocksOption);
            Assert.Equal(5, settings.HoursForAlarm);
        }

        // The data log settings (DataLogIndividualSettingsDialogHandler) edit several channels at once through this
        // handler: channels that differ in floating-point use show the box indeterminate, and OK reports -1 for it, so
        // each channel keeps its own.
        [Fact]
        public void DataSettings_MixedFloatingPointIsReportedAsMixed()
        {
            WindOINV3.CDC.Helper.HelpBtnClicked = (sender, e) => { };
            WhenShown<AddEditDataSettings>(dialog => dialog.btnOK.PerformClick());

            var handler = new AddEditDataSettingsHandler(new Advanced_Channel_Range(), new[] { true, false, false, false, true, false, false, false }, true);

            Assert.Equal(DialogResult.OK, handler.AddEditDataSettingsDlg.DialogResult);
            Assert.Equal(-1, (int)handler.GetAdvRange.FloatingPoints);
        }

        // The recipe settings' Write to memory card (ReceipeSettingDlgHandler) hands its settings to this handler: OK
        // writes a CSV file into the folder's RECIPE folder for each enabled channel of a memory card block, one that
        // was enabled in the grid with no top device yet too (its file named by block and channel).
        [Fact]
        public void RecipeMemoryCard_OkWritesTheFileOfAChannelWithoutATopDevice()
        {
            // As an open project has it: its settings (with the BACnet defaults they take), whose memory card folder
            // the dialog shows.
            CommonDelegateBACnet.Instance.InitializeBACNetManager();
            WindOINV3.WNVManager.Default.projectCDC = WindOINV3.WNVManager.Default.projectCDC ?? new ProjectCDC();
            var recipes = new RecipeDataSettingCDC();
            recipes.RecipeBlockArray[0].AccessTo = eAccessTo.MemoryCard;
            recipes.RecipeBlockArray[0].RecipeChannelArray[0].EnableStatus = eEnableStatus.E_ENABLE;
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            WhenShown<ReceipeMemoryCardDriveDialog>(dialog =>
            {
                dialog.cmbDrivers.SelectedItem = "/";
                dialog.txtMemoryCardFolder.Text = folder.TrimStart('/');
                dialog.btnOK.PerformClick();
            });

            new ReceipeMemoryCardDriveDlgHandler(recipes, false, 1);

            Assert.True(File.Exists(Path.Combine(folder, "RECIPE", "RCP0001.CSV")));
        }

        // The part properties' trigger condition (PartObjectPropertiesDlgHandlerTriggerCondition) hands its
        // operand and operator lists to this handler: OK on a device row with no address shows an error and keeps
        // the dialog open; Cancel then leaves the lists as they were.
        [Fact]
        public void TriggerConditionSettings_CancelAfterAnInvalidDeviceKeepsTheCondition()
        {
            WindOINV3.CDC.Helper.HelpBtnClicked = (sender, e) => { };
            var settings = new TriggerConditionSettingCDC();
            settings.arrInputOperands.Add(new sTriggerOperandInfo { m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE, m_sVal = "1" });
            settings.arrInputOperands.Add(new sTriggerOperandInfo { m_eTriggerOperand = eTriggerOperandType.E_OPERAND_VALUE, m_sVal = "2" });
            settings.arrInputOperators.Add(new sTriggerOperatorInfo { m_sOperator = "==" });
            bool errorShown = false;
            WhenShown<TriggerConditionSettingsDialogue>(dialog =>
            {
                dialog.rbDevice_1.Checked = true;
                dialog.txtDisplayDevice_1.Text = "";
                MainWindow.ReadMessageBox(text => errorShown = true);
                dialog.btnOk.PerformClick();
                dialog.btnCancel.PerformClick();
            });

            // The handler is internal to the program: made and shown as the part properties make and show it.
            Type type = typeof(GridSettingsDlgHandler).Assembly.GetType("WindOINV3.DialogEventHandlers.TriggerConditionSettingsDialogHandler");
            object handler = Activator.CreateInstance(type, "1==2", eDataType.UnsignedInt, settings, false);
            type.GetMethod("showTCDialog").Invoke(handler, null);

            Assert.True(errorShown);
            Assert.Equal(2, settings.arrInputOperands.Count);
            Assert.Single(settings.arrInputOperators);
        }

        // The screen's properties command hands a paint fill to this handler: a fill without a
        // pattern is shown with the solid one, and Cancel leaves the fill without a pattern.
        [Fact]
        public void PaintFill_CancelLeavesAFillWithoutPatternAsItWas()
        {
            var fill = new WindOINV3.Data.DataObjects.FillComponent { SelectedFillPattern = ePattern.E_NONE };
            ePattern shown = ePattern.E_NONE;
            WhenShown<PaintDrawingShapesPropertiesDialog>(dialog =>
            {
                shown = dialog.patternPicker.SelectedPattern;
                dialog.btnCancel.PerformClick();
            });

            new PaintDrawingShapesPropertiesDlgHandler(fill);

            Assert.Equal(ePattern.E_FORE100, shown);
            Assert.Equal(ePattern.E_NONE, fill.SelectedFillPattern);
        }
    }
}
