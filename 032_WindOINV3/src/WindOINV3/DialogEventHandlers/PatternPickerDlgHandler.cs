/*
 * Shows the pattern picker dialog modally from inside the constructor, so SelectedPattern and
 * DialogResult already hold their final values when construction returns. DialogResult starts as
 * Cancel and only becomes OK when the picker reports a changed selection. That handler also stores
 * the pattern as the default shape property's SpeclPattern and closes the dialog at once, so one
 * pick ends the dialog. The dialog is disposed as soon as ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Global;
using WindOINV3.RepManager;

namespace WindOINV3.DialogEventHandlers
{
    class PatternPickerDlgHandler
    {
        #region Fields

        PatternPickerDialog patternPickerDialog;
        ePattern selectedPattern;
        DialogResult dialogResult;

        #endregion

        #region Properties

        public ePattern SelectedPattern
        {
            get
            {
                return this.selectedPattern;
            }
        }

        public DialogResult DialogResult
        {
            get
            {
                return this.dialogResult;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Being private blocks construction without a default pattern, which would show the dialog
        /// with no pattern preselected.
        /// </summary>
        private PatternPickerDlgHandler() { }

        public PatternPickerDlgHandler(ePattern defaultPattern, bool enableGrad)
        {
            this.selectedPattern = defaultPattern;
            this.dialogResult = DialogResult.Cancel;
            Init(enableGrad);
        }

        #endregion

        #region Private members

        private void Init(bool enableGrad)
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PatternPickerDialog;
            patternPickerDialog = (PatternPickerDialog)DialogFactory.Default.CreateDialog();
            patternPickerDialog.patternPicker1.ShowHideGradationPatterns(enableGrad);
            // The initial pattern is assigned before SubscribeEvents, so any change event raised
            // by this assignment does not reach the handler or count as a user choice.
            patternPickerDialog.patternPicker1.SelectedPattern = selectedPattern;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(patternPickerDialog);
            SubscribeEvents();
            patternPickerDialog.ShowDialog();
            patternPickerDialog.Dispose();
        }

        #endregion

        #region Event Subscription

        private void SubscribeEvents()
        {
            this.patternPickerDialog.patternPicker1.SelectedPatternChanged
                +=new EventHandler(patternPicker1_SelectedPatternChanged);
        }

        #endregion

        #region Event Handlers

        private void patternPicker1_SelectedPatternChanged(object sender, EventArgs e)
        {
            this.selectedPattern = this.patternPickerDialog.patternPicker1.SelectedPattern;
            WNVScreenEntityManager.Default.DefaultShapeProperty.SpeclPattern =
                (int)this.selectedPattern;
            // The dialog's own DialogResult is set to OK as well as the handler's copy, before
            // Close is called.
            this.dialogResult = this.patternPickerDialog.DialogResult = DialogResult.OK;
            this.patternPickerDialog.Close();
        }

        #endregion
    }
}
