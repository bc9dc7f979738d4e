/*
 * Shows a modal dialog for editing one text group's name and whether it is the default group. The
 * constructor stores the inputs, then Init builds the dialog, fills it and calls ShowDialog, so
 * the constructor returns only after the dialog closes. OK rewrites the internal groupName and
 * isDefaultGroup fields, so they hold the edited result afterwards. Cancel leaves them as they
 * were passed in. The full name has the form "number-text", and the dialog edits only the part
 * after the dash.
 */
using System;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;
namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This is the Logic class for the TextGroupSettingDialog.
    /// </summary>
   public class TextGroupSettingDialogHandler
   {
        #region "Declarations"

        internal TextGroupSettingDialog textGroupSettingDlg = null;
        /// <summary>
        /// Holds "number-text". It is rebuilt in btnOK_Click from the displayed number and the
        /// edited text.
        /// </summary>
        internal string groupName = string.Empty;
        internal bool isDefaultGroup = false;
        /// <summary>
        /// Zero-based index. The dialog shows it as index + 1.
        /// </summary>
        uint msgGroupIndex = 0;
        ISymbolTable symbolTable = null;

        #endregion "Internal Declarations"

        #region "Constructor"
        /// <summary>
        /// Parameterised constructor
        /// </summary>
        /// <param name="msgGroupIndex"></param>
        /// <param name="groupName"></param>
        /// <param name="isDefaultGroup"></param>
        public TextGroupSettingDialogHandler(uint msgGroupIndex, string groupName, bool isDefaultGroup)
        {
            // These must be assigned before Init, because Init reads all three to fill the
            // controls.
            this.msgGroupIndex = msgGroupIndex;
            this.groupName = groupName;
            this.isDefaultGroup = isDefaultGroup;
            Init();
        }
        #endregion "Constructor"

        #region "Private Functions"

        /// <summary>
        /// Sets the controls according to the text group number, name and default state
        /// and shows the dialog.
        /// </summary>
        private void Init()
        {
            // The factory builds whichever dialog type is set at the moment, so DialogType has to
            // be set before CreateDialog.
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.TextGroupSettingDialog;
            textGroupSettingDlg = (TextGroupSettingDialog)DialogFactory.Default.CreateDialog();

            MultiLanguage.Default.UpdateStrings(textGroupSettingDlg);

            // Handlers must be attached before ShowDialog, because ShowDialog blocks until the
            // dialog closes.
            SubscribeEvents();

            symbolTable = WNVManager.Default.NV3SymbolTable;

            // For example, index 0 is shown as "1". btnOK_Click reads this label back as the name
            // prefix.
            textGroupSettingDlg.lblTextGroupNo.Text = (msgGroupIndex + 1).ToString();
            // Drops everything up to and including the first '-'. For example, "3-Alarms" becomes
            // "Alarms" and "3-a-b" becomes "a-b". With no '-', IndexOf returns -1, so Substring(0)
            // keeps the whole name.
            textGroupSettingDlg.txtBoxTextGroupName.Text = groupName.Substring(groupName.IndexOf('-') + 1);
            textGroupSettingDlg.txtBoxTextGroupName.MaxByteLength = 20;

            // A default group is shown checked and locked, so it cannot be unchecked from here.
            if (isDefaultGroup)
            {
                textGroupSettingDlg.chkBoxDefaultGroup.Checked = true;
                textGroupSettingDlg.chkBoxDefaultGroup.Enabled = false;
            }
            else
            {
                textGroupSettingDlg.chkBoxDefaultGroup.Checked = false;
            }
            // Blocks until OK or Cancel closes the dialog.
            textGroupSettingDlg.ShowDialog();
        }

        private void SubscribeEvents()
        {
            textGroupSettingDlg.btnOK.Click += new System.EventHandler(btnOK_Click);
            textGroupSettingDlg.btnCancel.Click += new System.EventHandler(btnCancel_Click);
        }

        #endregion "Private Functions"

        #region "Events"        
        /// <summary>
        /// Called when on Cancel Button is Clicked.
        /// Closes the Text Group Setting Dialog.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Closes without touching groupName or isDefaultGroup, so they keep their
                // constructor values.
                textGroupSettingDlg.Close();
            }
            catch (Exception exp)
            {
                // Failures are logged rather than rethrown.
                ErrorLog errLog = new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errLog, null);

            }
        }

        /// <summary>
        /// Called when on Ok Button is Clicked.
        /// Takes the group name and default state from the Dialogbox and Closes the Dialog
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
           {
                // Inverse of the split in Init. For example, label "3" and text "Alarms" give
                // "3-Alarms".
                groupName = textGroupSettingDlg.lblTextGroupNo.Text + "-"+ textGroupSettingDlg.txtBoxTextGroupName.Text;
                // Read before Close so the flag is captured from the live control.
                isDefaultGroup = textGroupSettingDlg.chkBoxDefaultGroup.Checked ? true : false;
                textGroupSettingDlg.Close();
            }
            catch (Exception exp)
            {
                ErrorLog errLog = new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errLog, null);
            }
        }
        #endregion "Events"        
    }
}
