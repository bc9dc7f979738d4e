using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using WindOINV3.Common.Factory;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handler for the account manager dialog. The constructor shows the dialog modally, so the
    /// outcome is already set in DialogResult and SelectedAccountNo when the constructor returns.
    /// All edits go to a clone of the project's account list, and the clone replaces the project
    /// list only on OK.
    /// </summary>
    public class SNSAccountManagerDlgHandler
    {
        /// <summary>
        /// SNS Account manager dialog object
        /// </summary>
        private SNSAccountManagerDialog snsAccountManagerDialog;

        /// <summary>
        /// local copy of SNSAccountListCDC to enable "changes made in dialog" to be either,
        /// 1. Saved to the cdc on selecting OK OR
        /// 2. Transferred to cdc when called from other dialogs. 
        /// </summary>
        private SNSAccountListCDC snsAccountListCDCLocalCopy;

        /// <summary>
        /// It is used to reset the account numbers of SNS settings whose account was deleted
        /// </summary>
        private List<SNSSettingsDataRangeCDC> SNSSettingsDataRangeCDCList;
        /// <summary>
        /// Account number to preselect when the dialog opens. It is not used after the initial
        /// selection.
        /// </summary>
        private ushort currentAccountNo;
        /// <summary>
        /// Numbers of deleted accounts that were in use. Accounts with UsedCount 0 are never
        /// recorded here, so no settings are reset for them.
        /// </summary>
        private List<ushort> deletedAccountNoList;

        /// <summary>
        /// Selected account number.
        /// </summary>
        public ushort SelectedAccountNo;
        private BindingSource bindingSourceMain = new BindingSource();

        /// <summary>
        /// This property indicates whether the dialog has been closed with OK or Cancel
        /// </summary>
        public DialogResult DialogResult = DialogResult.Cancel;


        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="snsSettingsList"></param>
        /// <param name="specifiedAccountNo"></param>
        public SNSAccountManagerDlgHandler(ushort specifiedAccountNo,List<SNSSettingsDataRangeCDC> snsSettingsList)
        {
            //Set the current account;
            this.currentAccountNo = specifiedAccountNo;
            //To reset the account numbers of SNS settings
            SNSSettingsDataRangeCDCList = snsSettingsList;
            //Set a local copy of SNSAccountList to reflect only changes made in dialog as output
            this.snsAccountListCDCLocalCopy = (SNSAccountListCDC)WNVManager.Default.projectCDC.SnsAccountListCDC.Clone();

            //Store the list of deleted account numbers, to provide updation of deleted account numbers within the dialog
            this.deletedAccountNoList = new List<ushort>();

            //Launch the dialog
            Init();
        }

        /// <summary>
        /// Handles BeforeCellPaint events of colAccount
        /// </summary>
        private void ColAccount_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
            // Every handler logs and swallows its exceptions, so a failure leaves the dialog open
            // with whatever state was reached before the failure.
            try
            {
                DataGridViewLabelXColumn snsAccColumn = sender as DataGridViewLabelXColumn;

                if (snsAccColumn != null)
                {
                    var snsaccountCDC = this.snsAccountListCDCLocalCopy.SnsAccountCDCList[e.RowIndex];

                    // Every row gets the same image, and the row's account is not used to choose
                    // it.
                    snsAccColumn.Image = WindOINV3.DialogManager.Properties.Resources.EmailAddress16;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles Click event of btnNewAccount
        /// </summary>
        private void BtnNewAccount_Click(object sender, EventArgs e)
        {
            try
            {
                // Authentication runs first. A null result means no account was produced, and
                // nothing is added.
                SNSAccountCDC newAccount = new TwitterAuthenticationIndividualDlgHandler().AddedSNSAccountCDC;
                if (newAccount != null)
                {
                    // This handler receives the local list and an account that is not yet listed.
                    // AddedIndex is used below to select the new row.
                    TwitterAccountIndividualDlgHandler snsTwitterAccountIndividualHandler = new TwitterAccountIndividualDlgHandler(this.snsAccountListCDCLocalCopy, newAccount);
                    if (snsTwitterAccountIndividualHandler.ClickResult == DialogResult.OK)
                    {
                        //Rebind SNS Account datagridview and set input focus to recently added account
                        ReBindingDataSource(this.snsAccountManagerDialog.snsDataGridView, this.bindingSourceMain);
                        // The new row is selected by index, not by account number, because the row
                        // index of the added account is already known.
                        this.SetSelection(false, snsTwitterAccountIndividualHandler.AddedIndex);
                        // Button states are recomputed so New turns off once the list reaches the
                        // limit.
                        this.EnableDisableControls();

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles Click event of btnOK
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // If an exception is thrown before the project list is replaced, the project data is
            // left unchanged and the dialog stays open. Settings already cleared by then remain
            // cleared.
            try
            {
                // The account number is read through CurrentCell, while SelectedRows only serves
                // as a check that something is selected. With no selection, SelectedAccountNo
                // keeps its previous value, which is 0 unless it was set earlier.
                if (this.snsAccountManagerDialog.snsDataGridView.SelectedRows.Count > 0)//Return the selected row (only one is selectable)
                {
                    int index = this.snsAccountManagerDialog.snsDataGridView.CurrentCell.RowIndex;
                    this.SelectedAccountNo = this.snsAccountListCDCLocalCopy.SnsAccountCDCList[index].AccountNo;

                }
                
                // Deleted accounts are cleared from settings only on OK, so Cancel leaves every
                // setting untouched. Both the list passed in by the caller and the project's own
                // SNS settings list are scanned, because the caller's list can be a separate set
                // of objects that still holds the old numbers.
                if (this.deletedAccountNoList.Count > 0)
                {
                    foreach (SNSSettingsDataRangeCDC cdc in this.SNSSettingsDataRangeCDCList)
                    {
                        if (this.deletedAccountNoList.Contains(cdc.AccountNo))
                            cdc.AccountNo = 0;
                    }
                    foreach (SNSSettingsDataRangeCDC cdc in WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList)
                    {
                        if (this.deletedAccountNoList.Contains(cdc.AccountNo))
                            cdc.AccountNo = 0;
                    }
                }
                //Assign the Local copy of SNSAccountListCDC to SNSAccountListCDC in WNVManager, only OK is selected
                WNVManager.Default.projectCDC.SnsAccountListCDC = this.snsAccountListCDCLocalCopy;
                WNVManager.Default.projectCDC.SnsAccountListCDC.IsModified = true;//Set Modified Bit for the CDC

				this.DialogResult = DialogResult.OK;
                this.snsAccountManagerDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }


        /// <summary>
        /// Handles Click event of btnCancel
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // discard the local copy 
                this.DialogResult = DialogResult.Cancel;
                this.snsAccountManagerDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles Click event of btnEdit
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The row comes from CurrentCell. Edit is enabled only when exactly one row is
                // selected.
                int index = this.snsAccountManagerDialog.snsDataGridView.CurrentCell.RowIndex;
                //Copy the SNS Account Details from LocalCopy to SNSAccountCDC
                SNSAccountCDC snsAccountCDCCopy = this.snsAccountListCDCLocalCopy.SnsAccountCDCList[index];
                
                //Pass the SNS Account for going on edit
                TwitterAccountIndividualDlgHandler snsAccountIndividualDlgHandler = new TwitterAccountIndividualDlgHandler(snsAccountListCDCLocalCopy, snsAccountCDCCopy);
                if (snsAccountIndividualDlgHandler.ClickResult == DialogResult.Yes)
                {
                    // Only a Yes result triggers the rebind.
                    this.ReBindingDataSource(snsAccountManagerDialog.snsDataGridView, this.bindingSourceMain);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles Click event of btnDelete
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.snsAccountManagerDialog.snsDataGridView.SelectedRows.Count > 0)//Make sure that a row has been selected
                {
                    int index = this.snsAccountManagerDialog.snsDataGridView.CurrentCell.RowIndex;
					
					//Ask for confirmation before deleting the SNS Account if it is in use
                    if (this.snsAccountListCDCLocalCopy.SnsAccountCDCList[index].UsedCount > 0)
                    {
                        if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SNSACCOUNT_CONFIRM_MSG01"), "WindO/I-NV4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            //Save AccountNo of deleted accounts only if it is in use
                            this.deletedAccountNoList.Add(this.snsAccountListCDCLocalCopy.SnsAccountCDCList[index].AccountNo);
                            //remove the SNSAccount from the datasource
                            this.snsAccountListCDCLocalCopy.SnsAccountCDCList.RemoveAt(index);
                        }
                        else
                        {
                            // Declining skips the rebind and the button update, since nothing
                            // changed.
                            return;
                        }
                    }
                    else
                    {

                        //Remove the account from the datasource and DGV refreshed
                        this.snsAccountListCDCLocalCopy.SnsAccountCDCList.RemoveAt(index);
                    }
                }
                //Rebinding is done always
                this.ReBindingDataSource(this.snsAccountManagerDialog.snsDataGridView, this.bindingSourceMain);
                this.EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles CellDoubleClick events of SNSDataGridView
        /// </summary>
        private void SNSDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //Copy the SNS Account Details from LocalCopy to SNSAccountCDC
                SNSAccountCDC snsAccountCDCCopy = this.snsAccountListCDCLocalCopy.SnsAccountCDCList[e.RowIndex];

                //Pass the SNS Account for going on edit
                TwitterAccountIndividualDlgHandler snsAccountIndividualDlgHandler = new TwitterAccountIndividualDlgHandler(snsAccountListCDCLocalCopy, snsAccountCDCCopy);

                if (snsAccountIndividualDlgHandler.ClickResult == DialogResult.Yes)
                {
                    //Rebind SNS Account datagridview
                    this.ReBindingDataSource(this.snsAccountManagerDialog.snsDataGridView, this.bindingSourceMain);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles FormClosing events of SNSAccountManagerDialog
        /// </summary>
        private void SNSAccountManagerDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //Store the dialog's current position and size
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetDialogPositionAndSize(this.snsAccountManagerDialog.Location, this.snsAccountManagerDialog.Size, "SNSACCOUNTMANAGERSTATE", "NV4PREFERENCES.INI");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #region Private related methods

        /// <summary>
        /// Initializes the dialog
        /// </summary>
        private void Init()
        {
            // The factory reads DialogType inside CreateDialog, so it has to be set first.
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.SNSAccountManagerDialog;
            snsAccountManagerDialog = (SNSAccountManagerDialog)DialogFactory.Default.CreateDialog();

            MultiLanguage.Default.UpdateStrings(snsAccountManagerDialog);

            // Events are wired and layout, data and selection are set before ShowDialog, because
            // ShowDialog blocks until the dialog closes.
            this.SubscribeEvents();
            this.SetDialogLayout();
            this.SetToolTipAndText();
            this.RefreshSNSDataGridView();
            this.SetSelection(true);
            this.EnableDisableControls();

            // Init is called last in the constructor, so all fields already hold their values when
            // the dialog's events start firing.
            snsAccountManagerDialog.ShowDialog();
            snsAccountManagerDialog.Dispose();
        }

        /// <summary>
        /// Enables/Disables controls control based on availability of SNS Accounts
        /// </summary>
        private void EnableDisableControls()
        {
            // Edit and Delete need exactly one selected row. New is disabled once the grid has 16
            // rows, for example at 16 accounts.
            snsAccountManagerDialog.btnEdit.Enabled = (this.snsAccountManagerDialog.snsDataGridView.SelectedRows.Count == 1);
            snsAccountManagerDialog.btnDelete.Enabled = (this.snsAccountManagerDialog.snsDataGridView.SelectedRows.Count == 1);
            //Enable New only if the account list count is less than max limit (16)
            snsAccountManagerDialog.btnNewAccount.Enabled = (this.snsAccountManagerDialog.snsDataGridView.RowCount < 16);
        }

        /// <summary>
        /// Sets dialog layout
        /// </summary>
        private void SetDialogLayout()
        {
            //Turn off auto generation of columns while programmatically assigning datasource
            this.snsAccountManagerDialog.snsDataGridView.AutoGenerateColumns = false;

            //Retrieve the dialog's stored position and size
            System.Drawing.Point dialogPosition;
            System.Drawing.Size dialogSize;
            // When no stored values are found, the dialog keeps the start position and size it was
            // created with.
            bool valuesFromFile = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetDialogPositionAndSize(out dialogPosition, out dialogSize, "SNSACCOUNTMANAGERSTATE", "NV4PREFERENCES.INI");

            //Read the user preference from ini and update the dialog size and positon
            if (valuesFromFile)
            {
                // Without Manual, Windows Forms ignores the stored Location when the form is
                // shown.
                this.snsAccountManagerDialog.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                this.snsAccountManagerDialog.Location = dialogPosition;
                this.snsAccountManagerDialog.Size = dialogSize;
            }
        }

        /// <summary>
        /// Sets input selection to one row
        /// During initial set, the row is identified through parameter; account number
        /// Otherwise(new/edit/delete account dialog) row index is the determinant factor
        /// </summary>
        /// <param name="isInitialize">whether to initialize or not</param>
        /// <param name="index">indicates index based on some predefined conditions</param>
        private void SetSelection(bool isInitialize, int index = 0)
        {
            //During initial set (isInitialize), account number is used to identify the row
            if (isInitialize)
                index = this.snsAccountListCDCLocalCopy.SnsAccountCDCList.FindIndex(snsAccount => snsAccount.AccountNo == this.currentAccountNo);
            // FindIndex returns -1 when no account has the requested number, for example an
            // account number of 0 or an empty list. In that case the default selection stays, and
            // EnableDisableControls runs afterwards and reflects it.
            if (index >=0)
            {
                this.snsAccountManagerDialog.snsDataGridView.ClearSelection();
                this.snsAccountManagerDialog.snsDataGridView.Rows[index].Selected = true;
                // The current cell is set along with the selection because Edit, Delete and OK
                // read the row from CurrentCell.
                this.snsAccountManagerDialog.snsDataGridView.CurrentCell = snsAccountManagerDialog.snsDataGridView[0, index];
            }
        }

        /// <summary>
        /// Refreshes the SNSDataGridView
        /// </summary>
        private void RefreshSNSDataGridView()
        {
            //Fill the Datasource
            this.bindingSourceMain.DataSource = snsAccountListCDCLocalCopy.SnsAccountCDCList;
            this.snsAccountManagerDialog.snsDataGridView.DataSource = this.bindingSourceMain;
            // ResetBindings and Refresh are what make later changes to the list show up in the
            // grid.
            this.bindingSourceMain.AllowNew = true;
        }

        /// <summary>
        /// Subscribes events to event handlers
        /// </summary>
        private void SubscribeEvents()
        {
            snsAccountManagerDialog.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            snsAccountManagerDialog.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            snsAccountManagerDialog.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            snsAccountManagerDialog.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            snsAccountManagerDialog.btnNewAccount.Click += new System.EventHandler(this.BtnNewAccount_Click);
            snsAccountManagerDialog.snsDataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.SNSDataGridView_CellDoubleClick);
            snsAccountManagerDialog.colAccount.BeforeCellPaint += new EventHandler<BeforeCellPaintEventArgs>(this.ColAccount_BeforeCellPaint);
            snsAccountManagerDialog.FormClosing += new FormClosingEventHandler(this.SNSAccountManagerDialog_FormClosing);


        }

        /// <summary>
        /// Sets text to column header and tooltips to buttons
        /// </summary>
        private void SetToolTipAndText()
        {
            snsAccountManagerDialog.colAccount.HeaderText = XMLResourceManager.Default.GetMLString("WNV_SNSACCOUNT_DGV_COL_ACCOUNT");
            snsAccountManagerDialog.colComment.HeaderText = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_COMMENT_50");
          
            snsAccountManagerDialog.btnNewAccount.Tooltip = XMLResourceManager.Default.GetMLString("WNV_SNSACCOUNT_NEW_ACCOUNT");
            snsAccountManagerDialog.btnEdit.Tooltip = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_EDIT_50");
            snsAccountManagerDialog.btnDelete.Tooltip = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_DELETE_50");
        }

        /// <summary>
        /// Rebinds the data source to the data grid view
        /// </summary>
        /// <param name="dataGridView">datagridview object</param>
        /// <param name="bingdingSource">bindingSource object</param>
        private void ReBindingDataSource(DataGridViewX dataGridView, BindingSource bingdingSource)//For refreshing DGV "Data-Bound" control
        {
            // Passing false re-reads only the item values, not the schema. This is needed because
            // accounts are added and removed straight on the list, not through the binding source.
            bingdingSource.ResetBindings(false);
            dataGridView.Refresh();
        }
        #endregion
    }
}
