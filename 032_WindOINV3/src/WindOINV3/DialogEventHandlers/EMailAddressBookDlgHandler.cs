/*
 * Edits the project's e-mail address book in a modal dialog, working on cloned copies of the
 * address book and e-mail settings that reach the project only when OK passes validation. If a
 * To/CC/BCC dictionary is passed in, three recipient grids appear and the edited lists go back to
 * the caller; if not, only the book grid shows. Grids are bound through BindingSources to plain
 * lists, so each add is followed by a binding reset, and removing a grid row removes its list
 * item. Find filtering, deletes that cascade into groups and settings, and tab-separated UTF-16
 * import and export all act on the same cloned list.
 */
#region using directives

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.Properties;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;

#endregion using directives

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Constructing an instance shows the dialog, because the constructor blocks in ShowDialog. A
    /// caller reads DialogResult right after new returns. It starts as Cancel and becomes OK only
    /// in BtnOK_Click, after validation and write-back.
    /// </summary>
    public class EMailAddressBookDlgHandler
    {
        #region Private Members

        /// <summary>
        /// Created by DialogFactory in Init. Every handler below reads and writes its grids and
        /// buttons, so none of them can run before Init has assigned it.
        /// </summary>
        private EMailAddressBookDialog emailAddressBookDlg;
        /// <summary>
        /// Bound to the cloned EmailAddressList. A List raises no change events, so added items
        /// appear only after ReBindingDataSource. Removing a grid row takes the item out of the
        /// list through this binding.
        /// </summary>
        private BindingSource bindingSourceMain = new BindingSource();
        /// <summary>
        /// This source and the two below are bound to lstEmailTo, lstEmailCC and lstEmailBCC in
        /// RefreshEMailDataGridView, and only in recipient mode, when lstEmailAddress is not null.
        /// </summary>
        private BindingSource bindingSourceTo = new BindingSource();
        private BindingSource bindingSourceCC = new BindingSource();
        private BindingSource bindingSourceBCC = new BindingSource();
        /// <summary>
        /// True while the mouse moves over a grid cell with the left button held, as set by
        /// DataGridView_CellMouseMove. The SelectionChanged handlers then restore the last saved
        /// selection instead of saving a new one.
        /// </summary>
        private bool keepSelection = false;
        /// <summary>
        /// Last selection saved by EmailDataGridView_SelectionChanged while keepSelection was
        /// false, restored row by row by index when it is true. The three fields below do the same
        /// for the To, CC and BCC grids.
        /// </summary>
        private DataGridViewSelectedRowCollection selectIndecies;
        private DataGridViewSelectedRowCollection selectIndeciesForTo;
        private DataGridViewSelectedRowCollection selectIndeciesForCC;
        private DataGridViewSelectedRowCollection selectIndeciesForBCC;

        #region CDC

        /// <summary>
        /// CDCs for this form.
        /// emailAddressBookCDC is used for edit.
        /// </summary>
        private EMailAddressBookCDC emailAddressBookCDC = new EMailAddressBookCDC();

        /// <summary>
        /// CDCs for this form.
        /// lstEmailAddress is used for edit.
        /// </summary>
        private Dictionary<EmailAddressQuantity, List<EMailAddressCDC>> lstEmailAddress = new Dictionary<EmailAddressQuantity, List<EMailAddressCDC>>();

        /// <summary>
        /// CDCs for this form.
        /// lstEmailTo is used for edit.
        /// </summary>
        private List<EMailAddressCDC> lstEmailTo = new List<EMailAddressCDC>();

        /// <summary>
        /// CDCs for this form.
        /// lstEmailCC is used for edit.
        /// </summary>
        private List<EMailAddressCDC> lstEmailCC = new List<EMailAddressCDC>();

        /// <summary>
        /// CDCs for this form.
        /// lstEmailBCC is used for edit.
        /// </summary>
        private List<EMailAddressCDC> lstEmailBCC = new List<EMailAddressCDC>();

        /// <summary>
        /// CDCs for this form.
        /// editingEmailSettingsCDC is used for cancel operation of EMailAddressBook Dialog.
        /// </summary>
        private EmailSettingsCDC editingEmailSettingsCDC;

        /// <summary>
        /// CDCs for this form.
        /// orginalEmailSettingsCDC used for cancel operation of EMailAddressBook Dialog.
        /// </summary>
        private EmailSettingsCDC orginalEmailSettingsCDC;

        /// <summary>
        /// CDCs for this form.
        /// emailSettingsCDC is used for validation when address is deleted while in edit mode
        /// emailSettingsCDC is the local copy of EmailSettingsCDC
        /// </summary>
        private EmailSettingsCDC emailSettingsCDC;

        /// <summary>
        /// When true, TxtFind_TextChanged scrolls the first selected row to the top of the grid.
        /// Typing, delete and add set it; import and edit clear it so the view stays put.
        /// </summary>
        private bool refreshFirstDisplayed = false;

        /// <summary>
        /// This is a local copy of EmailSettings
        /// </summary>
        private EmailSettingsCDC emailSettingsCDC_localCopy;
        
        #endregion CDC

        #endregion Private Members

        #region Public Members

        /// <summary>
        /// Cancel until BtnOK_Click succeeds. By the time a caller can read it, the dialog has
        /// already closed.
        /// </summary>
        public DialogResult DialogResult = DialogResult.Cancel;

        #endregion Public Members

        #region Resource

        /// <summary>
        /// Resource strings are looked up once per handler instance. filter serves as the file-type
        /// filter for both the import and the export file dialogs.
        /// </summary>
        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        private string filter = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_FILE_TYPE_50");

        #region ErrorMessage

        /// <summary>
        /// Used by ValidationOnOK for device-address entries: errorMessage2 for an empty address,
        /// errorMessage1 for an invalid one, errorMessage22 for out of range. errorMessage18 takes
        /// the recipient total as its format argument. errorMessage16 reports an export write
        /// failure, and errorMessage20 and errorMessage21 report import failures.
        /// </summary>
        private string errorMessage1 = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALID_DEVICE_ERROR_50");
        private string errorMessage2 = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTY_DEVICE_ERROR_50");
        private string errorMessage16 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG16_50");
        private string errorMessage18 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG18_50");
        private string errorMessage20 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG20_50");
        private string errorMessage21 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG21_50");
        private string errorMessage22 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG22_50");

        #endregion ErrorMessage

        #region ConfirmMessage

        /// <summary>
        /// confirmMessage1 is formatted with the entry's address before deleting an entry whose
        /// Used count is above zero. confirmMessage3 is asked before an import starts.
        /// </summary>
        private string confirmMessage1 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_CONFIRM_MSG1_50");
        private string confirmMessage3 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_CONFIRM_MSG3_50");

        #endregion ConfirmMessage

        #region InfoMessage

        /// <summary>
        /// Formatted with the number of accepted import lines, counting new entries and comment
        /// updates alike.
        /// </summary>
        private string infoMessage1 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_INFO_MSG1_50");

        #endregion InfoMessage

        // ERROR 33
        private string errorMessage33 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG33");

        #endregion Resource

        #region Initialize

        /// <summary>
        /// lstEmail carries the caller's To, CC and BCC lists and switches the dialog to recipient
        /// mode. settingsCDC is the caller's settings object, which receives the edited address
        /// numbers on OK. Both default to null for the plain address book. A setup exception is
        /// logged and leaves DialogResult at Cancel.
        /// </summary>
        public EMailAddressBookDlgHandler(Dictionary<EmailAddressQuantity, List<EMailAddressCDC>> lstEmail = null, EmailSettingsCDC settingsCDC = null)
        {
            try
            {
                // Edits go to clones, so Cancel needs no undo: nothing reaches projectCDC until
                // BtnOK_Click assigns these copies back.
                emailAddressBookCDC = (EMailAddressBookCDC)WNVManager.Default.projectCDC.EmailAddressBookCDC.Clone();
                emailSettingsCDC_localCopy = (EmailSettingsCDC)WNVManager.Default.projectCDC.EmailSettingsCDC.Clone();
                lstEmailAddress = lstEmail;
                // The caller's object is kept untouched until OK. Meanwhile
                // editingEmailSettingsCDC, its clone, collects the removals made by deletes.
                orginalEmailSettingsCDC = settingsCDC;
                if (settingsCDC != null)
                {
                    editingEmailSettingsCDC = (EmailSettingsCDC)settingsCDC.Clone();
                }
                // A separate clone of the project settings. DeleteSpecifedDetail strips deleted
                // numbers from it, ToCcBccCountChecking counts against it, and BtnOK_Click copies
                // its address lists into the project.
                emailSettingsCDC = (EmailSettingsCDC)WNVManager.Default.projectCDC.EmailSettingsCDC.Clone();
                // Init ends in ShowDialog, so the constructor does not return until the dialog
                // closes.
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void Init()
        {
            // The factory builds the dialog for whatever type is currently set, so DialogType must
            // be assigned before CreateDialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.EMailAddressBookDialog;
            emailAddressBookDlg = DialogFactory.Default.CreateDialog() as EMailAddressBookDialog;
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(emailAddressBookDlg);

            // Order matters. Handlers are attached before the grids are bound,
            // RefreshEMailDataGridView detaches its own SelectionChanged handler while binding,
            // buttons are enabled from the bound row counts, and ShowDialog blocks last.
            SubscribeEvents();
            SetToolTipAndText();
            SetDialogLayout();
            RefreshEMailDataGridView();

            EnableDisableControls();

            emailAddressBookDlg.ShowDialog();
        }

        #region Control

        private void EnableDisableControls()
        {
            EnableDisableToolStripControls();
            EnableDisableForLeftControls();
            EnableDisableForRightControls();
        }

        private void EnableDisableToolStripControls()
        {
            // Edit acts on exactly one entry and Delete on any number. The book is capped at 255
            // entries, so the New commands turn off once the grid holds 255 rows; Import enforces
            // the same cap line by line.
            emailAddressBookDlg.btnEdit.Enabled = (emailAddressBookDlg.emailDataGridView.SelectedRows.Count == 1);
            emailAddressBookDlg.btnDelete.Enabled = (emailAddressBookDlg.emailDataGridView.SelectedRows.Count > 0);
            if (emailAddressBookDlg.emailDataGridView.RowCount < 255)
            {
                emailAddressBookDlg.btnImport.Enabled = true;
                emailAddressBookDlg.btnNewEmailAddress.Enabled = true;
                emailAddressBookDlg.btnNewEmailAddressSub.Enabled = true;
                emailAddressBookDlg.btnNewEmailGroupSub.Enabled = true;
            }
            else
            {
                emailAddressBookDlg.btnNewEmailAddress.Enabled = false;
                emailAddressBookDlg.btnNewEmailAddressSub.Enabled = false;
                emailAddressBookDlg.btnNewEmailGroupSub.Enabled = false;
            }

            // Export writes only plain e-mail address entries, so it is enabled only while at
            // least one exists. A book of groups and device addresses alone leaves it off.
            emailAddressBookDlg.btnExport.Enabled =
                emailAddressBookCDC.EmailAddressList.Any(emailAddress => emailAddress.EmailType == EmailType.EmailAddress);
        }

        private void EnableDisableForLeftControls()
        {
            // DisplayedRowCount(false) counts rows fully shown on screen. When the find filter
            // hides every row, the three Go buttons turn off.
            if (emailAddressBookDlg.emailDataGridView.DisplayedRowCount(false) == 0)
            {
                emailAddressBookDlg.btnEmailToGo.Enabled = false;
                emailAddressBookDlg.btnEmailCCGo.Enabled = false;
                emailAddressBookDlg.btnEmailBCCGo.Enabled = false;
            }
            else
            {
                emailAddressBookDlg.btnEmailToGo.Enabled = true;
                emailAddressBookDlg.btnEmailCCGo.Enabled = true;
                emailAddressBookDlg.btnEmailBCCGo.Enabled = true;
            }
        }

        private void EnableDisableForRightControls()
        {
            // Each Back button is usable only while its own recipient grid has rows. RowsAdded and
            // RowsRemoved on those grids re-run this check.
            emailAddressBookDlg.btnEmailToBack.Enabled = emailAddressBookDlg.emailAddressToDataGridView.RowCount > 0;
            emailAddressBookDlg.btnEmailCCBack.Enabled = emailAddressBookDlg.emailAddressCCDataGridView.RowCount > 0;
            emailAddressBookDlg.btnEmailBCCBack.Enabled = emailAddressBookDlg.emailAddressBCCDataGridView.RowCount > 0;
        }

        #endregion Control

        private void SetDialogLayout()
        {
            // Without recipient lists, the right-hand panel is hidden and the book grid fills the
            // form. The form is narrowed to the panel's left edge, with a minimum size of 540 by
            // 570.
            if (lstEmailAddress != null)
            {
                emailAddressBookDlg.pnlListView.Visible = true;
            }
            else
            {
                emailAddressBookDlg.pnlListView.Visible = false;

                emailAddressBookDlg.emailDataGridView.Dock = DockStyle.Fill;
                emailAddressBookDlg.Width = emailAddressBookDlg.pnlListView.Left;
                emailAddressBookDlg.MinimumSize = new Size(540, 570);
            }

            Point lastWindowPosition;
            Size lastWindowSize;

            // Each mode saves its bounds under its own key in the preferences file, so one mode's
            // size does not carry over to the other. The saved position and size apply only when
            // the lookup returns true; EmailAddressBookDlg_FormClosing writes the same keys.
            if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out lastWindowPosition, out lastWindowSize,
                (lstEmailAddress == null) ? "EMAILADDRESSBOOKDIALOGSTATE" : "EMAILADDRESSDIALOGSTATE", "NV4PREFERENCES.INI"))
            {
                emailAddressBookDlg.StartPosition = FormStartPosition.Manual;
                emailAddressBookDlg.Location = lastWindowPosition;
                emailAddressBookDlg.Size = lastWindowSize;
            }
        }

        private void SubscribeEvents()
        {
            // The two New address buttons share one handler. The recipient grids share the
            // RowsAdded, RowsRemoved and CellMouseMove handlers, but each has its own
            // SelectionChanged handler because each restores its own saved selection.
            emailAddressBookDlg.btnOK.Click += BtnOK_Click;
            emailAddressBookDlg.btnCancel.Click += BtnCancel_Click;
            emailAddressBookDlg.btnNewEmailAddressSub.Click += BtnNewEmailAddress_Click;
            emailAddressBookDlg.btnNewEmailAddress.Click += BtnNewEmailAddress_Click;
            emailAddressBookDlg.btnEmailToGo.Click += BtnEmailToGo_Click;
            emailAddressBookDlg.btnEmailToBack.Click += BtnEmailToBack_Click;
            emailAddressBookDlg.btnEmailCCGo.Click += BtnEmailCCGo_Click;
            emailAddressBookDlg.btnEmailCCBack.Click += BtnEmailCCBack_Click;
            emailAddressBookDlg.btnEmailBCCGo.Click += BtnEmailBCCGo_Click;
            emailAddressBookDlg.btnEmailBCCBack.Click += BtnEmailBCCBack_Click;
            emailAddressBookDlg.btnEdit.Click += BtnEdit_Click;
            emailAddressBookDlg.btnDelete.Click += BtnDelete_Click;
            emailAddressBookDlg.txtFind.TextChanged += TxtFind_TextChanged;
            emailAddressBookDlg.btnImport.Click += BtnImport_Click;
            emailAddressBookDlg.btnExport.Click += BtnExport_Click;

            emailAddressBookDlg.emailDataGridView.CellDoubleClick += EmailDataGridView_CellDoubleClick;
            emailAddressBookDlg.emailDataGridView.CellMouseMove += DataGridView_CellMouseMove;
            emailAddressBookDlg.emailDataGridView.SelectionChanged += EmailDataGridView_SelectionChanged;

            emailAddressBookDlg.emailAddressToDataGridView.RowsRemoved += EmailAddressListDataGridView_RowsRemoved;
            emailAddressBookDlg.emailAddressCCDataGridView.RowsRemoved += EmailAddressListDataGridView_RowsRemoved;
            emailAddressBookDlg.emailAddressBCCDataGridView.RowsRemoved += EmailAddressListDataGridView_RowsRemoved;

            emailAddressBookDlg.emailAddressToDataGridView.RowsAdded += EmailAddressListDataGridView_RowsAdded;
            emailAddressBookDlg.emailAddressCCDataGridView.RowsAdded += EmailAddressListDataGridView_RowsAdded;
            emailAddressBookDlg.emailAddressBCCDataGridView.RowsAdded += EmailAddressListDataGridView_RowsAdded;

            emailAddressBookDlg.emailAddressToDataGridView.CellMouseMove += DataGridView_CellMouseMove;
            emailAddressBookDlg.emailAddressCCDataGridView.CellMouseMove += DataGridView_CellMouseMove;
            emailAddressBookDlg.emailAddressBCCDataGridView.CellMouseMove += DataGridView_CellMouseMove;

            emailAddressBookDlg.emailAddressToDataGridView.SelectionChanged += EmailAddressToDataGridView_SelectionChanged;
            emailAddressBookDlg.emailAddressCCDataGridView.SelectionChanged += EmailAddressCCDataGridView_SelectionChanged;
            emailAddressBookDlg.emailAddressBCCDataGridView.SelectionChanged += EmailAddressBCCDataGridView_SelectionChanged;

            emailAddressBookDlg.emailAddressName.BeforeCellPaint += EmailAddressNameCol_BeforeCellPaint;

            // Runs however the form closes (OK, Cancel or the window button), so the bounds are
            // saved for the next SetDialogLayout.
            emailAddressBookDlg.FormClosing += EmailAddressBookDlg_FormClosing;

            emailAddressBookDlg.btnNewEmailGroupSub.Click += BtnNewEmailGroup_Click;
        }

        #endregion Initialize

        #region Private Methods

        /// <summary>
        /// Form Closing
        /// </summary>
        private void EmailAddressBookDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ConfigurationDataBase.Default.SetDialogPositionAndSize(emailAddressBookDlg.Location, emailAddressBookDlg.Size,
                    (lstEmailAddress == null) ? "EMAILADDRESSBOOKDIALOGSTATE" : "EMAILADDRESSDIALOGSTATE", "NV4PREFERENCES.INI");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Kee pSelection For Email Address To Data GridView
        /// Selection Changed event
        /// </summary>
        private void EmailAddressBCCDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // While the left button is held, the saved BCC selection is restored. The handler
                // is detached during the restore, because ClearSelection and setting Selected
                // raise SelectionChanged again and would re-enter it.
                if (keepSelection)
                {
                    emailAddressBookDlg.emailAddressBCCDataGridView.SelectionChanged -= EmailAddressBCCDataGridView_SelectionChanged;
                    emailAddressBookDlg.emailAddressBCCDataGridView.ClearSelection();

                    foreach (DataGridViewRow row in selectIndeciesForBCC)
                    {
                        emailAddressBookDlg.emailAddressBCCDataGridView.Rows[row.Index].Selected = true;
                    }

                    emailAddressBookDlg.emailAddressBCCDataGridView.SelectionChanged += EmailAddressBCCDataGridView_SelectionChanged;
                }
                else
                {
                    // Otherwise the current selection is saved for the next restore.
                    selectIndeciesForBCC = emailAddressBookDlg.emailAddressBCCDataGridView.SelectedRows;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Kee pSelection For Email Address To Data GridView
        /// Selection Changed event
        /// </summary>
        private void EmailAddressCCDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Same restore-or-save scheme as the BCC grid, applied to the CC grid and
                // selectIndeciesForCC.
                if (keepSelection)
                {
                    emailAddressBookDlg.emailAddressCCDataGridView.SelectionChanged -= EmailAddressCCDataGridView_SelectionChanged;
                    emailAddressBookDlg.emailAddressCCDataGridView.ClearSelection();

                    foreach (DataGridViewRow row in selectIndeciesForCC)
                    {
                        emailAddressBookDlg.emailAddressCCDataGridView.Rows[row.Index].Selected = true;
                    }

                    emailAddressBookDlg.emailAddressCCDataGridView.SelectionChanged += EmailAddressCCDataGridView_SelectionChanged;
                }
                else
                {
                    selectIndeciesForCC = emailAddressBookDlg.emailAddressCCDataGridView.SelectedRows;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Kee pSelection For Email Address To Data GridView
        /// Selection Changed event
        /// </summary>
        private void EmailAddressToDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Same restore-or-save scheme as the BCC grid, applied to the To grid and
                // selectIndeciesForTo.
                if (keepSelection)
                {
                    emailAddressBookDlg.emailAddressToDataGridView.SelectionChanged -= EmailAddressToDataGridView_SelectionChanged;
                    emailAddressBookDlg.emailAddressToDataGridView.ClearSelection();

                    foreach (DataGridViewRow row in selectIndeciesForTo)
                    {
                        emailAddressBookDlg.emailAddressToDataGridView.Rows[row.Index].Selected = true;
                    }

                    emailAddressBookDlg.emailAddressToDataGridView.SelectionChanged += EmailAddressToDataGridView_SelectionChanged;
                }
                else
                {
                    selectIndeciesForTo = emailAddressBookDlg.emailAddressToDataGridView.SelectedRows;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Email Address Name Column paint Icon before cell paint
        /// </summary>
        private void EmailAddressNameCol_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
            try
            {
                // Runs before each cell of the name column is painted. The one shared column Image
                // is swapped per cell: the group icon for groups, the address icon for anything
                // else. e.RowIndex indexes EmailAddressList directly, matching the grid's bound
                // order.
                DataGridViewLabelXColumn col = sender as DataGridViewLabelXColumn;

                if (col != null)
                {
                    if (emailAddressBookCDC.EmailAddressList[e.RowIndex].EmailType == EmailType.EmailGroup)
                    {
                        col.Image = Resources.EmailAddressGroups16;
                    }
                    else
                    {
                        col.Image = Resources.EmailAddress16;
                    }
                    // Each paint also rewrites the display text of every device-address entry from
                    // its TopDeviceAddress, so those rows show text derived from the device
                    // address.
                    RefreshEmailAddressName(emailAddressBookCDC.EmailAddressList);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Button Export Email Address and Email Group comment
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string emailInfo = string.Empty;
                // Export writes one line per plain address entry: the address, a tab, then the
                // comment. Groups, device addresses and entries with an empty address are skipped.
                // Rows hidden by the find filter are still written, because every grid row is
                // walked.
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.Filter = this.filter;
                saveFileDlg.RestoreDirectory = true;

                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    string fileName = saveFileDlg.FileName;

                    try
                    {
                        //  Get Email Address and Comment by each row, convert to a string and write to the txt file
                        foreach (DataGridViewRow row in emailAddressBookDlg.emailDataGridView.Rows)
                        {
                            // row.Index indexes EmailAddressList directly, which holds because the
                            // grid is bound to that list in order.
                            if (emailAddressBookCDC.EmailAddressList[row.Index].EmailType == EmailType.EmailAddress && !string.IsNullOrEmpty(emailAddressBookCDC.EmailAddressList[row.Index].EmailAddress))
                            {
                                emailInfo = emailAddressBookCDC.EmailAddressList[row.Index].EmailAddress + "\t"
                                    + emailAddressBookCDC.EmailAddressList[row.Index].EmailAddressComment;

                                stringBuilder.Append(emailInfo + Environment.NewLine);
                            }
                        }
                        File.WriteAllText(fileName, stringBuilder.ToString(), Encoding.Unicode);
                    }
                    catch (Exception)
                    {
                        // A write failure is shown with the chosen file name, and nothing is
                        // logged for it.
                        MessageBox.Show(string.Format(errorMessage16, Path.GetFileName(saveFileDlg.FileName)),
                                messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Button Import Email Address and Comment to Email Address book.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Import merges into the cloned book after a Yes/No confirmation; nothing reaches
                // the project until OK.
                if (MessageBox.Show(confirmMessage3,
                    messageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    OpenFileDialog openFileDlg = new OpenFileDialog();
                    openFileDlg.Multiselect = false;
                    openFileDlg.Filter = this.filter;
                    openFileDlg.RestoreDirectory = true;
                    string emailInfo = string.Empty;
                    string[] emailInfos;
                    EMailAddressCDC newEmail;
                    int importFileLineCount = 0;

                    if (openFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Opening a missing or locked file throws an IOException type, which the
                        // outer catch reports with errorMessage21.
                        FileStream fileStream = new FileStream(openFileDlg.FileName, FileMode.Open);

                        using (fileStream)
                        {
                            // The first two bytes must be 255 and 254 (FF FE), the UTF-16
                            // little-endian byte order mark. Any other file, including an empty
                            // one where ReadByte returns -1, is rejected through the general catch
                            // with errorMessage20.
                            if (fileStream.ReadByte() != 255 || fileStream.ReadByte() != 254)
                            {
                                fileStream.Close();
                                throw new Exception();
                            }

                            // The reader starts after the two bytes already read, so the mark does
                            // not become part of the first line.
                            using (StreamReader streamReader = new StreamReader(fileStream, Encoding.Unicode))
                            {
                                // A line is accepted only if its first tab field is non-empty, has
                                // a UTF-8 byte count equal to its length, is at most 60
                                // characters, is unchanged by RegulateTextForEmail, and, when the
                                // option is on, passes IsValidEmailString. Rejected lines are
                                // skipped without a message.
                                while ((emailInfo = streamReader.ReadLine()) != null)
                                {
                                    // Split string to get emailAddress and comment
                                    emailInfos = emailInfo.Split(new string[] { "\t" }, StringSplitOptions.None);
                                    // The 255-entry cap is checked before each line, so a file
                                    // that would exceed it is applied up to the cap and the
                                    // remaining lines are dropped.
                                    if (emailAddressBookCDC.EmailAddressList.Count >= 255)
                                    {
                                        break;
                                    }
                                    // Checking email address and email address
                                    if (emailInfos.Count() != 0 && //  if the email is not null
                                        !string.IsNullOrEmpty(emailInfos[0]) &&  // if the email is not empty
                                        CDC.Helper.GetByteCount(emailInfos[0], Encoding.UTF8) == emailInfos[0].Length &&   //  if email is available for TCE, NV supporting.
                                        emailInfos[0].Length <= 60 &&   //  if email is not large then maximum byte
                                        string.Equals(emailInfos[0], WNVHelperFunction.RegulateTextForEmail(emailInfos[0])) && // if email is valid
                                        (!WindOINV4OptionsCDC.Instance.IsEnableEmailAddressValidation || WNVHelperFunction.IsValidEmailString(emailInfos[0])))  // Only validate the email if the email address validation is enabled
                                    {
                                        // Set Comment
                                        if (emailInfos.Count() >= 2)
                                        {
                                            // A comment longer than 80 characters is replaced by
                                            // an empty string, not truncated. Tab fields after the
                                            // second are ignored.
                                            if (emailInfos[1].Length > 80) // if comment is larger than 80
                                            {
                                                emailInfos[1] = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            emailInfos = new string[2] {
                                                emailInfos[0],
                                                string.Empty
                                            };
                                        }

                                        //  Get Email Address
                                        newEmail = this.emailAddressBookCDC.EmailAddressList.Where(address => address.EmailAddress == emailInfos[0] && address.EmailType == EmailType.EmailAddress).FirstOrDefault();
                                        // Email Address is not exist
                                        if (newEmail == null)
                                        {
                                            //  Add new Email Address to list
                                            newEmail = new EMailAddressCDC();
                                            // A new entry gets the highest existing number plus
                                            // one, recomputed each time, so entries added by one
                                            // import get consecutive numbers.
                                            newEmail.EmailAddressNo = GetMaxAddressNo();
                                            newEmail.EmailAddress = emailInfos[0];
                                            newEmail.EmailAddressComment = emailInfos[1];
                                            //  Add Email Address CDC to List
                                            this.emailAddressBookCDC.EmailAddressList.Add(newEmail);
                                        }
                                        else  // if the email address already exist, update comment.
                                        {
                                            // A match is an exact, case-sensitive comparison
                                            // against plain address entries only. The matched
                                            // entry keeps its number and takes the file's comment,
                                            // even an empty one.
                                            newEmail.EmailAddressComment = emailInfos[1];
                                        }
                                        // Counts accepted lines, whether they were added or
                                        // updated.
                                        importFileLineCount++;
                                    }
                                }
                            }
                        }
                        // The list grew without change events, so the bindings are reset before
                        // the grid is read. Then a first row is selected if none is, the filter is
                        // re-applied without scrolling, and the buttons follow the new count.
                        ReBindingDataSource(emailAddressBookDlg.emailDataGridView, bindingSourceMain);

                        if (emailAddressBookDlg.emailDataGridView.SelectedRows.Count == 0 && emailAddressBookDlg.emailDataGridView.DisplayedRowCount(false) > 0)
                        {
                            emailAddressBookDlg.emailDataGridView.Rows[0].Selected = true;
                            emailAddressBookDlg.emailDataGridView.CurrentCell = emailAddressBookDlg.emailDataGridView.Rows[0].Cells[0];
                        }
                        refreshFirstDisplayed = false;
                        TxtFind_TextChanged(null, null);
                        EnableDisableForLeftControls();
                        EnableDisableToolStripControls();
                        MessageBox.Show(string.Format(infoMessage1, importFileLineCount),
                                messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (IOException)
            {
                // IOException covers open and read failures. Every other failure, including the
                // byte order mark rejection, lands in the general catch below.
                MessageBox.Show(errorMessage21,
                                messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MessageBox.Show(errorMessage20,
                                messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected book entries, then removes deleted numbers from every group and
        /// deletes groups left with no members. Finally it re-applies the filter and moves the
        /// selection to a nearby visible row.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string confirmMsg = string.Empty;
                bool applyToAll = false;
                int topIndex = 0;
                int deleteCount = 0;
                bool isDelete = true;

                #region prepare for focusing rows

                // Selected rows that the find filter has hidden are collected and skipped, so only
                // entries the user can see are deleted.
                List<int> unVisibleIndex = new List<int>();

                int currentColumnIndex = (emailAddressBookDlg.emailDataGridView.CurrentCell == null) ? 0 : emailAddressBookDlg.emailDataGridView.CurrentCell.ColumnIndex;

                // Makes the filter pass below scroll the new selection into view.
                refreshFirstDisplayed = true;

                #endregion prepare for focusing rows

                #region Delete row from emailAddressBookDlg.lstEmaildIDAll && lstEmailtIDToCheckedButtons

                if (emailAddressBookDlg.emailDataGridView.SelectedRows.Count > 1)
                {
                    foreach (DataGridViewRow row in emailAddressBookDlg.emailDataGridView.SelectedRows)
                    {
                        // topIndex ends as the highest selected row index. Together with
                        // deleteCount, it picks the row that gets focus afterward.
                        topIndex = (topIndex < row.Index) ? row.Index : topIndex;
                        if (!row.Visible)
                        {
                            unVisibleIndex.Add(row.Index);
                        }
                    }

                    // One confirmation dialog is reused for every in-use entry (Used above zero);
                    // unused entries are deleted without asking.
                    ConfirmationMessageBoxHandler confirmTCE = new ConfirmationMessageBoxHandler(messageTitle, false, true);
                    confirmTCE.SetExclamationToIcon();
                    foreach (DataGridViewRow row in emailAddressBookDlg.emailDataGridView.SelectedRows)
                    {
                        int index = row.Index;
                        if (!unVisibleIndex.Contains(index))
                        {
                            // Once Yes to all is chosen, no later entry is asked about. No skips
                            // only this entry. No to all skips it and turns off the refocus step.
                            // Cancel ends the loop, and entries already deleted in this pass stay
                            // deleted.
                            if (applyToAll == false && emailAddressBookCDC.EmailAddressList[index].Used > 0)
                            {
                                confirmMsg = string.Format(confirmMessage1, emailAddressBookCDC.EmailAddressList[index].EmailAddress);
                                confirmTCE.ShowConformationDialog(confirmMsg);
                                if (confirmTCE.Result == ConfirmationDialogBoxResult.No)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (confirmTCE.Result == ConfirmationDialogBoxResult.YesToAll)
                                    {
                                        applyToAll = true;
                                    }
                                    else if (confirmTCE.Result == ConfirmationDialogBoxResult.NoToAll)
                                    {
                                        isDelete = false;
                                        continue;
                                    }
                                    else if (confirmTCE.Result == ConfirmationDialogBoxResult.Cancel)
                                    {
                                        isDelete = false;
                                        break;
                                    }
                                }
                            }
                            deleteCount++;
                            // Removes the row and every reference to the entry; see
                            // DeleteSpecifedDetail.
                            DeleteSpecifedDetail(index);
                        }
                    }
                }
                else if (emailAddressBookDlg.emailDataGridView.SelectedRows.Count == 1)
                {
                    // With a single selection, a plain Yes/No box is shown, and only for an in-use
                    // entry. Any answer but Yes returns before anything changes.
                    int index = emailAddressBookDlg.emailDataGridView.SelectedRows[0].Index;

                    confirmMsg = string.Format(confirmMessage1, emailAddressBookCDC.EmailAddressList[index].EmailAddress);
                    if (emailAddressBookCDC.EmailAddressList[index].Used > 0 &&
                        MessageBox.Show(confirmMsg, messageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }
                    topIndex = index;
                    deleteCount++;
                    DeleteSpecifedDetail(index);
                }

                #endregion Delete row from emailAddressBookDlg.lstEmaildIDAll && lstEmailtIDToCheckedButtons

                #region Delete related email address from group

                // Numbers still present after the deletion. Group members missing from this list
                // are removed below.
                List<int> allEmailAddressNo = new List<int>();
                foreach (EMailAddressCDC address in emailAddressBookCDC.EmailAddressList)
                {
                    allEmailAddressNo.Add(address.EmailAddressNo);
                }

                // Group rows are walked by index over their bound items. A group left with no
                // members is deleted and i steps back, because the next row has moved into index
                // i. Example: members {3, 7} with entry 7 deleted become {3}; with both deleted,
                // the group goes. A group that already had no members (0 removed of 0) is deleted
                // too.
                for (int i = 0; i < emailAddressBookDlg.emailDataGridView.Rows.Count; i++)
                {
                    var email = emailAddressBookDlg.emailDataGridView.Rows[i];
                    if (((EMailAddressCDC)email.DataBoundItem).EmailType == EmailType.EmailGroup)
                    {
                        List<int> allGroupMemberList = ((EMailAddressCDC)email.DataBoundItem).EmailGroupCDC.MemAddressNo.ToList();
                        int countOfOriginal = allGroupMemberList.Count;
                        int countOfRemoved = allGroupMemberList.RemoveAll(groupMemberAddressNo => !allEmailAddressNo.Contains(groupMemberAddressNo));
                        if (countOfOriginal == countOfRemoved)   // delete the group from list
                        {
                            DeleteSpecifedDetail(i);
                            i--;
                        }
                        else
                        {
                            ((EMailAddressCDC)email.DataBoundItem).EmailGroupCDC.MemAddressNo = allGroupMemberList.ToList();    // update group items
                        }
                    }
                }
                // Re-applies the find filter, which does nothing while the find text is empty.
                // Because refreshFirstDisplayed is true, any selection it makes is scrolled into
                // view.
                TxtFind_TextChanged(null, null);

                #endregion Delete related email address from group

                #region set focus control

                if (isDelete)
                {
                    // Example: deleting rows 3, 5 and 7 gives topIndex 7 and deleteCount 3, so
                    // focus starts at row 5. That is the row that followed row 7 before the
                    // earlier rows closed up.
                    DeleteFocusControl(emailAddressBookDlg.emailDataGridView, topIndex - deleteCount + 1, currentColumnIndex);
                }

                EnableDisableForLeftControls();
                EnableDisableToolStripControls();

                #endregion set focus control
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Clears the selection, then selects and makes current the first visible row from rowIndex
        /// onward; the forward loop stops before the last row. If nothing got selected, it scans
        /// back from the last row and takes the nearest visible one. Example: 6 rows with rowIndex
        /// 6 skip the forward scan and select row 5 if it is visible.
        /// </summary>
        private void DeleteFocusControl(DataGridViewX dataGridView, int rowIndex, int columnIndex)
        {
            dataGridView.ClearSelection();
            int i = rowIndex;
            if (dataGridView.RowCount >= (i + 1))
            {
                for (; i < dataGridView.RowCount - 1; i++)
                {
                    if (dataGridView.RowCount >= (i + 1) && dataGridView.Rows[i].Visible)
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[i].Cells[columnIndex];
                        dataGridView.Rows[i].Selected = true;
                        break;
                    }
                }
            }

            if (dataGridView.SelectedRows.Count == 0)  // need to from backward scaning
            {
                i = dataGridView.RowCount - 1;
                for (; i >= 0; i--)
                {
                    if (dataGridView.Rows[i].Visible)
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[i].Cells[columnIndex];
                        dataGridView.Rows[i].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the entry at index from every place that refers to it. In recipient mode that
        /// means its rows in the To, CC and BCC grids, which also drops it from their bound lists,
        /// plus editingEmailSettingsCDC. In both modes it means the local settings clone and
        /// finally the book row.
        /// </summary>
        private void DeleteSpecifedDetail(int index)
        {
            // This deleting will actually remove item from the both sides.
            if (lstEmailAddress != null)
            {
                // IndexOf returns the entry's position in each recipient list, or -1 when it is
                // absent. Grid row positions match list positions because each grid is bound to
                // its list.
                int indexTo = lstEmailTo.IndexOf(emailAddressBookCDC.EmailAddressList[index]);
                int indexCC = lstEmailCC.IndexOf(emailAddressBookCDC.EmailAddressList[index]);
                int indexBCC = lstEmailBCC.IndexOf(emailAddressBookCDC.EmailAddressList[index]);

                if (indexTo >= 0)
                {
                    emailAddressBookDlg.emailAddressToDataGridView.Rows.RemoveAt(indexTo);
                }

                if (indexCC >= 0)
                {
                    emailAddressBookDlg.emailAddressCCDataGridView.Rows.RemoveAt(indexCC);
                }

                if (indexBCC >= 0)
                {
                    emailAddressBookDlg.emailAddressBCCDataGridView.Rows.RemoveAt(indexBCC);
                }
                DeleteRelatedDetailFromEmailSetting(editingEmailSettingsCDC, emailAddressBookCDC.EmailAddressList[index]);
            }

            DeleteRelatedDetailFromEmailSetting(emailSettingsCDC, emailAddressBookCDC.EmailAddressList[index]);
            // Every read of EmailAddressList[index] comes before this line. Removing the bound row
            // takes the entry out of EmailAddressList, after which the same index names the next
            // entry.
            emailAddressBookDlg.emailDataGridView.Rows.RemoveAt(index);
        }

        /// <summary>
        /// Removes the entry's number from the To, CC and BCC number lists of every settings range
        /// in the given object. List.Remove drops only the first occurrence.
        /// </summary>
        private void DeleteRelatedDetailFromEmailSetting(EmailSettingsCDC emailSettingsCDC, EMailAddressCDC cdc)
        {
            foreach (EmailSettingsDataRangeCDC settingCDC in emailSettingsCDC.EmailSettingsList)
            {
                settingCDC.AddressTo.Remove(cdc.EmailAddressNo);
                settingCDC.AddressCC.Remove(cdc.EmailAddressNo);
                settingCDC.AddressBCC.Remove(cdc.EmailAddressNo);
            }
        }

        /// <summary>
        /// Any row change in a recipient grid refreshes the Back buttons. This covers Go, Back and
        /// the removals made by deletes.
        /// </summary>
        private void EmailAddressListDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                EnableDisableForRightControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void EmailAddressListDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                EnableDisableForRightControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Filters the book grid by hiding rows whose name does not contain the find text, ignoring
        /// case. It is called with a real sender when the user types, and with null to re-apply the
        /// filter after other changes; a null call returns at once while the find text is empty.
        /// </summary>
        private void TxtFind_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // Typed text is normalised with RegulateTextForEmail, and the caret is moved
                    // to the end because replacing Text resets it. Typing also asks for the
                    // selection to be scrolled into view.
                    string openReason = ((TextBoxX)sender).Text;
                    ((TextBoxX)sender).Text = WNVHelperFunction.RegulateTextForEmail(openReason);
                    ((TextBoxX)sender).SelectionStart = ((TextBoxX)sender).TextLength;
                    refreshFirstDisplayed = true;
                }
                else if (string.IsNullOrEmpty(emailAddressBookDlg.txtFind.Text))
                {
                    return;
                }

                int firstVisibleRowWhenFind = -1;
                string deviceAddress = emailAddressBookDlg.txtFind.Text;

                // Binding is suspended while rows are hidden, because a bound DataGridView refuses
                // to hide the row at the currency manager's current position.
                bindingSourceMain.SuspendBinding();

                for (int i = 0; i < emailAddressBookDlg.emailDataGridView.RowCount; i++)
                {
                    if (!emailAddressBookDlg.emailDataGridView.Rows[i].Cells["emailAddressName"].Value.ToString().ToUpperInvariant().Contains(deviceAddress.ToUpperInvariant()))
                    {
                        emailAddressBookDlg.emailDataGridView.Rows[i].Visible = false;
                        emailAddressBookDlg.emailDataGridView.Rows[i].Selected = false;
                    }
                    else
                    {
                        emailAddressBookDlg.emailDataGridView.Rows[i].Visible = true;
                        if (firstVisibleRowWhenFind < 0)
                        {
                            firstVisibleRowWhenFind = i;
                        }
                    }
                }

                bindingSourceMain.ResumeBinding();
                // If the filter removed the whole selection, the first matching row is selected
                // and made current.
                if (emailAddressBookDlg.emailDataGridView.SelectedRows.Count == 0 && emailAddressBookDlg.emailDataGridView.DisplayedRowCount(false) > 0)
                {
                    emailAddressBookDlg.emailDataGridView.Rows[firstVisibleRowWhenFind].Selected = true;
                    emailAddressBookDlg.emailDataGridView.CurrentCell = emailAddressBookDlg.emailDataGridView.Rows[firstVisibleRowWhenFind].Cells[0];
                }

                // Scrolls the first selected row to the top only when the caller asked for it
                // through refreshFirstDisplayed.
                if (refreshFirstDisplayed && emailAddressBookDlg.emailDataGridView.SelectedRows.Count > 0)
                {
                    emailAddressBookDlg.emailDataGridView.FirstDisplayedScrollingRowIndex = emailAddressBookDlg.emailDataGridView.SelectedRows[0].Index;
                }

                EnableDisableForLeftControls();
                EnableDisableToolStripControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// We need keep the selection after every Find. This is a function to keep the selection.
        /// </summary>
        private void EmailDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // While the left button is held over the book grid, a selection change is undone
                // by putting back the saved rows, with the handler detached so the restore does
                // not recurse. Otherwise the new selection is saved. Either way, Edit and the Go
                // buttons follow the result.
                if (keepSelection)
                {
                    emailAddressBookDlg.emailDataGridView.SelectionChanged -= EmailDataGridView_SelectionChanged;
                    emailAddressBookDlg.emailDataGridView.ClearSelection();

                    foreach (DataGridViewRow row in selectIndecies)
                    {
                        emailAddressBookDlg.emailDataGridView.Rows[row.Index].Selected = true;
                    }
                    emailAddressBookDlg.emailDataGridView.SelectionChanged += EmailDataGridView_SelectionChanged;
                }
                else
                {
                    selectIndecies = emailAddressBookDlg.emailDataGridView.SelectedRows;
                }
                emailAddressBookDlg.btnEdit.Enabled = (emailAddressBookDlg.emailDataGridView.SelectedRows.Count == 1);
                EnableDisableForLeftControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void DataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Shared by all four grids. The flag becomes true on a mouse move with the left
                // button held and false on the next move without it. Dragging across cells
                // therefore keeps the selection that was saved before the drag. The single flag
                // reflects whichever grid the mouse last moved over.
                if (e.Button == MouseButtons.Left)
                {
                    keepSelection = true;
                }
                else
                {
                    keepSelection = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Double click on a row edits the selected email address or group
        /// </summary>
        private void EmailDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which is ignored. Any other double-click edits
            // the current single selection.
            if (e.RowIndex >= 0)
            {
                BtnEdit_Click(null, null);
            }
        }

        /// <summary>
        /// Edits the one selected entry in its own dialog, which changes the entry object in place.
        /// The book grid is refreshed afterward in every case. On OK, the filter is re-applied
        /// without scrolling, since the edited name may no longer match.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (emailAddressBookDlg.emailDataGridView.SelectedRows.Count == 1)
                {
                    int index = emailAddressBookDlg.emailDataGridView.SelectedRows[0].Index;
                    // Every entry except the one being edited, passed to the address dialog.
                    List<EMailAddressCDC> allOtherEmailAddress = emailAddressBookCDC.EmailAddressList.Where((email, idx) => idx != index).ToList();
                    if (emailAddressBookCDC.EmailAddressList[index].EmailType == EmailType.EmailGroup)
                    {
                        // Groups are edited through EmailGroupDlgHandler, which gets the whole
                        // book and the group's own number.
                        EmailGroupDlgHandler editEmailGroupDlg =
                            new EmailGroupDlgHandler(emailAddressBookCDC.EmailAddressList[index].EmailGroupCDC, emailAddressBookCDC, emailAddressBookCDC.EmailAddressList[index].EmailAddressNo);

                        if (editEmailGroupDlg.DialogResult == DialogResult.OK)
                        {
                            refreshFirstDisplayed = false;
                            TxtFind_TextChanged(null, null);
                            // A group row shows its EmailAddress and EmailAddressComment fields,
                            // so the edited group name and comment are copied into them. The
                            // recipient grids hold the same objects and are refreshed as well.
                            emailAddressBookCDC.EmailAddressList[index].EmailAddress = emailAddressBookCDC.EmailAddressList[index].EmailGroupCDC.GroupName;
                            emailAddressBookCDC.EmailAddressList[index].EmailAddressComment = emailAddressBookCDC.EmailAddressList[index].EmailGroupCDC.EmailGroupComment;
                            emailAddressBookDlg.emailDataGridView.Refresh();
                            emailAddressBookDlg.emailAddressToDataGridView.Refresh();
                            emailAddressBookDlg.emailAddressCCDataGridView.Refresh();
                            emailAddressBookDlg.emailAddressBCCDataGridView.Refresh();
                        }
                    }
                    else
                    {
                        // Passes 0 as the third argument, where BtnNewEmailAddress_Click passes
                        // the next free number.
                        EMailAddressIndividualDlgHandler editEmailAddressDlg =
                            new EMailAddressIndividualDlgHandler(emailAddressBookCDC.EmailAddressList[index], allOtherEmailAddress, 0);

                        if (editEmailAddressDlg.DialogResult == DialogResult.OK)
                        {
                            refreshFirstDisplayed = false;
                            TxtFind_TextChanged(null, null);
                            emailAddressBookDlg.emailAddressToDataGridView.Refresh();
                            emailAddressBookDlg.emailAddressCCDataGridView.Refresh();
                            emailAddressBookDlg.emailAddressBCCDataGridView.Refresh();
                        }
                    }
                    emailAddressBookDlg.emailDataGridView.Refresh();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Email Address To Back
        /// </summary>
        private void BtnEmailToBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes selected rows from the To grid, working from the bottom up so each
                // RemoveAt leaves the indices of rows not yet visited unchanged. Each removed
                // entry's Used count in the book drops by one, matched by address number.
                int topIndex = 0;
                int deleteCount = emailAddressBookDlg.emailAddressToDataGridView.SelectedRows.Count;

                for (int i = emailAddressBookDlg.emailAddressToDataGridView.RowCount - 1; i >= 0; i--)
                {
                    if (emailAddressBookDlg.emailAddressToDataGridView.Rows[i].Selected)
                    {
                        // lstEmailTo[i] must be read before RemoveAt, because removing the row
                        // also removes the item from lstEmailTo through bindingSourceTo.
                        topIndex = (topIndex < i) ? i : topIndex;
                        (emailAddressBookCDC.EmailAddressList.Where(lst => lst.EmailAddressNo == lstEmailTo[i].EmailAddressNo).FirstOrDefault()).Used--;
                        emailAddressBookDlg.emailAddressToDataGridView.Rows.RemoveAt(i);
                    }
                }

                // Example: removing rows 2 and 4 of 6 gives topIndex 4 and deleteCount 2, so focus
                // goes to index 3, the row that was at 5.
                DeleteFocusControl(emailAddressBookDlg.emailAddressToDataGridView, topIndex - deleteCount + 1, 0);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Email Address To Go
        /// </summary>
        private void BtnEmailToGo_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds each visible selected book entry that is not already in the To list,
                // compared by address number, and raises its Used count. Used is what makes Delete
                // ask for confirmation. Rows hidden by the filter are not added.
                foreach (DataGridViewRow row in emailAddressBookDlg.emailDataGridView.SelectedRows)
                {
                    if (row.Index >= 0 && row.Visible && !lstEmailTo.Any(emailTo => emailTo.EmailAddressNo == emailAddressBookCDC.EmailAddressList[row.Index].EmailAddressNo))
                    {
                        emailAddressBookCDC.EmailAddressList[row.Index].Used++;
                        lstEmailTo.Add(emailAddressBookCDC.EmailAddressList[row.Index]);
                    }
                }

                // lstEmailTo grew without change events, so the To grid is refreshed by a binding
                // reset; RowsAdded then updates the Back buttons.
                ReBindingDataSource(emailAddressBookDlg.emailAddressToDataGridView, bindingSourceTo);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Email On Cc Back
        /// </summary>
        private void BtnEmailCCBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Same bottom-up removal and Used decrement as BtnEmailToBack_Click, against the
                // CC grid and lstEmailCC.
                int topIndex = 0;
                int deleteCount = emailAddressBookDlg.emailAddressCCDataGridView.SelectedRows.Count;

                for (int i = emailAddressBookDlg.emailAddressCCDataGridView.RowCount - 1; i >= 0; i--)
                {
                    if (emailAddressBookDlg.emailAddressCCDataGridView.Rows[i].Selected)
                    {
                        topIndex = (topIndex < i) ? i : topIndex;
                        (emailAddressBookCDC.EmailAddressList.Where(lst => lst.EmailAddressNo == lstEmailCC[i].EmailAddressNo).FirstOrDefault()).Used--;
                        emailAddressBookDlg.emailAddressCCDataGridView.Rows.RemoveAt(i);
                    }
                }

                DeleteFocusControl(emailAddressBookDlg.emailAddressCCDataGridView, topIndex - deleteCount + 1, 0);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Email On Cc Go
        /// </summary>
        private void BtnEmailCCGo_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as BtnEmailToGo_Click but for CC. An entry can be in To, CC and BCC at
                // once, and Used rises once for each list it joins.
                foreach (DataGridViewRow row in emailAddressBookDlg.emailDataGridView.SelectedRows)
                {
                    if (row.Index >= 0 && row.Visible && !lstEmailCC.Any(emailCC => emailCC.EmailAddressNo == emailAddressBookCDC.EmailAddressList[row.Index].EmailAddressNo))
                    {
                        emailAddressBookCDC.EmailAddressList[row.Index].Used++;
                        lstEmailCC.Add(emailAddressBookCDC.EmailAddressList[row.Index]);
                    }
                }

                ReBindingDataSource(emailAddressBookDlg.emailAddressCCDataGridView, bindingSourceCC);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Email On BCC Back
        /// </summary>
        private void BtnEmailBCCBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Same bottom-up removal and Used decrement as BtnEmailToBack_Click, against the
                // BCC grid and lstEmailBCC.
                int topIndex = 0;
                int deleteCount = emailAddressBookDlg.emailAddressBCCDataGridView.SelectedRows.Count;

                for (int i = emailAddressBookDlg.emailAddressBCCDataGridView.RowCount - 1; i >= 0; i--)
                {
                    if (emailAddressBookDlg.emailAddressBCCDataGridView.Rows[i].Selected)
                    {
                        topIndex = (topIndex < i) ? i : topIndex;
                        (emailAddressBookCDC.EmailAddressList.Where(lst => lst.EmailAddressNo == lstEmailBCC[i].EmailAddressNo).FirstOrDefault()).Used--;
                        emailAddressBookDlg.emailAddressBCCDataGridView.Rows.RemoveAt(i);
                    }
                }

                DeleteFocusControl(emailAddressBookDlg.emailAddressBCCDataGridView, topIndex - deleteCount + 1, 0);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Email BC On BCC Go
        /// </summary>
        private void BtnEmailBCCGo_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as BtnEmailToGo_Click but for BCC, checking duplicates only within
                // lstEmailBCC.
                foreach (DataGridViewRow row in emailAddressBookDlg.emailDataGridView.SelectedRows)
                {
                    if (row.Index >= 0 && row.Visible && !lstEmailBCC.Any(emailBCC => emailBCC.EmailAddressNo == emailAddressBookCDC.EmailAddressList[row.Index].EmailAddressNo))
                    {
                        emailAddressBookCDC.EmailAddressList[row.Index].Used++;
                        lstEmailBCC.Add(emailAddressBookCDC.EmailAddressList[row.Index]);
                    }
                }

                ReBindingDataSource(emailAddressBookDlg.emailAddressBCCDataGridView, bindingSourceBCC);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Add new Email Address to Email Address book.
        /// </summary>
        private void BtnNewEmailAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // The current column is remembered so the new row becomes current in the same
                // column.
                int currentColumnIndex = (emailAddressBookDlg.emailDataGridView.CurrentCell == null) ? 0 : emailAddressBookDlg.emailDataGridView.CurrentCell.ColumnIndex;

                EMailAddressCDC newAddress = new EMailAddressCDC();
                // The dialog fills the new CDC, given the whole book and the next free number. The
                // entry joins the book only on OK.
                EMailAddressIndividualDlgHandler newEmailDlg = new EMailAddressIndividualDlgHandler(newAddress,
                    emailAddressBookCDC.EmailAddressList, GetMaxAddressNo());

                if (newEmailDlg.DialogResult == DialogResult.OK)
                {
                    this.emailAddressBookCDC.EmailAddressList.Add(newAddress);
                    ReBindingDataSource(emailAddressBookDlg.emailDataGridView, bindingSourceMain);

                    emailAddressBookDlg.emailDataGridView.ClearSelection();
                    // The new entry is the last row, so it is selected and made current. The
                    // filter pass then scrolls to it, or hides and deselects it when it does not
                    // match the find text, in which case the first visible match is selected
                    // instead.
                    emailAddressBookDlg.emailDataGridView.Rows[emailAddressBookDlg.emailDataGridView.RowCount - 1].Selected = true;
                    emailAddressBookDlg.emailDataGridView.CurrentCell = emailAddressBookDlg.emailDataGridView.Rows[emailAddressBookDlg.emailDataGridView.RowCount - 1].Cells[currentColumnIndex];
                    refreshFirstDisplayed = true;
                    TxtFind_TextChanged(null, null);

                    EnableDisableForLeftControls();
                    EnableDisableToolStripControls();
                }
                // Runs on Cancel too.
                emailAddressBookDlg.emailDataGridView.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Add new Email Group to Email Address book.
        /// </summary>
        private void BtnNewEmailGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The group dialog fills newGroup. The book entry that wraps it is built
                // immediately after, with the next free number, the group type, and the group's
                // name and comment copied in as display text. It is added only on OK.
                int currentColumnIndex = (emailAddressBookDlg.emailDataGridView.CurrentCell == null) ? 0 : emailAddressBookDlg.emailDataGridView.CurrentCell.ColumnIndex;

                EmailGroupCDC newGroup = new EmailGroupCDC();
                EmailGroupDlgHandler newEmailGroupDlg = new EmailGroupDlgHandler(newGroup, emailAddressBookCDC, 0);
                EMailAddressCDC newEmailGroupAddress = new EMailAddressCDC();
                newEmailGroupAddress.EmailAddressNo = GetMaxAddressNo();
                newEmailGroupAddress.EmailGroupCDC = newGroup;
                newEmailGroupAddress.EmailType = EmailType.EmailGroup;
                newEmailGroupAddress.EmailAddress = newGroup.GroupName;
                newEmailGroupAddress.EmailAddressComment = newGroup.EmailGroupComment;
                if (newEmailGroupDlg.DialogResult == DialogResult.OK)
                {
                    this.emailAddressBookCDC.EmailAddressList.Add(newEmailGroupAddress);
                    ReBindingDataSource(emailAddressBookDlg.emailDataGridView, bindingSourceMain);
                    emailAddressBookDlg.emailDataGridView.ClearSelection();
                    emailAddressBookDlg.emailDataGridView.Rows[emailAddressBookDlg.emailDataGridView.RowCount - 1].Selected = true;
                    emailAddressBookDlg.emailDataGridView.CurrentCell = emailAddressBookDlg.emailDataGridView.Rows[emailAddressBookDlg.emailDataGridView.RowCount - 1].Cells[currentColumnIndex];
                    refreshFirstDisplayed = true;
                    TxtFind_TextChanged(null, null);

                    EnableDisableForLeftControls();
                    EnableDisableToolStripControls();
                }
                emailAddressBookDlg.emailDataGridView.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Only closes the form. The edits stay in the clones and are discarded, and FormClosing
        /// still saves the window bounds.
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                emailAddressBookDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If validation fails, nothing is written, and the dialog stays open with the
                // failing row or grid focused.
                if (ValidationOnOK())
                {
                    // The edited clone replaces the project's address book object outright, and
                    // device holder settings are refreshed from it.
                    WNVManager.Default.projectCDC.EmailAddressBookCDC = emailAddressBookCDC;
                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectCDC.EmailAddressBookCDC);
                    WNVManager.Default.projectCDC.EmailAddressBookCDC.IsModified = true;

                    // Copies only the To, CC and BCC number lists from the local settings clone,
                    // matched by position. The clone was taken from this same list at
                    // construction.
                    for (int i = 0; i < emailSettingsCDC.EmailSettingsList.Count; i++)
                    {
                        WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList[i].AddressTo = emailSettingsCDC.EmailSettingsList[i].AddressTo;
                        WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList[i].AddressCC = emailSettingsCDC.EmailSettingsList[i].AddressCC;
                        WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList[i].AddressBCC = emailSettingsCDC.EmailSettingsList[i].AddressBCC;
                    }
                    WNVManager.Default.projectCDC.EmailSettingsCDC.IsModified = true;
                    // If the dialog is opened by the Trigger Events dialog.

                    if (lstEmailAddress != null)
                    {
                        // In recipient mode, the caller's dictionary receives the three edited
                        // lists and its settings object receives the edited numbers. Both are
                        // changed in place, which is how the results reach the caller.
                        lstEmailAddress[EmailAddressQuantity.Email] = lstEmailTo;
                        lstEmailAddress[EmailAddressQuantity.CC] = lstEmailCC;
                        lstEmailAddress[EmailAddressQuantity.BCC] = lstEmailBCC;

                        for (int i = 0; i < editingEmailSettingsCDC.EmailSettingsList.Count; i++)
                        {
                            orginalEmailSettingsCDC.EmailSettingsList[i].AddressTo = editingEmailSettingsCDC.EmailSettingsList[i].AddressTo;
                            orginalEmailSettingsCDC.EmailSettingsList[i].AddressCC = editingEmailSettingsCDC.EmailSettingsList[i].AddressCC;
                            orginalEmailSettingsCDC.EmailSettingsList[i].AddressBCC = editingEmailSettingsCDC.EmailSettingsList[i].AddressBCC;
                        }
                    }

                    for (int i = 0; i < emailAddressBookCDC.EmailAddressList.Count; i++)
                    {
                        // Each entry's TopDeviceAddress is passed on, whatever the entry type.
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(emailAddressBookCDC.EmailAddressList[i].TopDeviceAddress);
                    }

                    DialogResult = DialogResult.OK;
                    emailAddressBookDlg.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Runs three stages, each only if the previous one passed: device-address entries, address
        /// numbers via the main form, then recipient counts. The first two stages show one message
        /// and select the entry at rowIndex. The count stage shows its own message.
        /// </summary>
        private bool ValidationOnOK()
        {
            bool isSucceeded = true;
            bool isOutOfRange = false;
            string showMesage = string.Empty;

            // rowIndex follows the loop position, so a break leaves it at the failing entry. It
            // then selects that grid row, which is in list order.
            int rowIndex = 0;
            foreach (EMailAddressCDC emailAddress in this.emailAddressBookCDC.EmailAddressList)
            {
                // Device Address Validation
                if (emailAddress.EmailType == EmailType.DeviceAddress)
                {
                    // Only DeviceAddress entries are checked, in this order: empty, then invalid
                    // per ValidateDeviceAddressInTCE, then out of range where
                    // IsNeedtoConfirmOutOfRangeAfterValidate says a range check applies.
                    if (string.IsNullOrEmpty(emailAddress.TopDeviceAddress))
                    {
                        showMesage = errorMessage2;

                        isSucceeded = false;
                        break;
                    }
                    else
                    {
                        string displayAddress;

                        if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(emailAddress.TopDeviceAddress, "WORD_R_RW", out displayAddress, true, false))
                        {
                            showMesage = errorMessage1;

                            isSucceeded = false;
                            break;
                        }

                        if (isSucceeded && NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(emailAddress.TopDeviceAddress))
                        {
                            // The increment call reports through isOutOfRange, and true fails
                            // validation with errorMessage22.
                            TCE.TCEManager.Instance.IncrementDeviceAddress(emailAddress.TopDeviceAddress, 29, ref isOutOfRange, 0, false);
                            if (isOutOfRange)
                            {
                                showMesage = errorMessage22;
                                isSucceeded = false;
                                break;
                            }
                        }
                    }
                }
                rowIndex++;
            }

            // Validate e-mail address no
            if (isSucceeded)
            {
                // Returns the index of a failing entry, or a negative value when every entry
                // passes. That index is reused to select the row.
                rowIndex = WINDLDR.MainController.mainForm.ValidateEmailAddressNo(this.emailAddressBookCDC.EmailAddressList);

                if (rowIndex >= 0)
                {
                    showMesage = errorMessage33;
                    isSucceeded = false;
                }
            }

            // Show Failed Messagebox and focus the error is happened.
            if (!isSucceeded)
            {
                MessageBox.Show(showMesage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                emailAddressBookDlg.emailDataGridView.Focus();

                emailAddressBookDlg.emailDataGridView.ClearSelection();
                emailAddressBookDlg.emailDataGridView.Rows[rowIndex].Selected = true;
                emailAddressBookDlg.emailDataGridView.CurrentCell = emailAddressBookDlg.emailDataGridView.Rows[rowIndex].Cells[0];
            }

            // Email Number Validation
            if (isSucceeded)
            {
                if (lstEmailAddress != null)
                {
                    // In recipient mode, the limit applies to the lists edited here, and a group
                    // counts as its member count instead of one. Example: To holds a and G with 5
                    // members, CC holds b, BCC is empty: 2 - 1 + 5 = 6, plus 1 plus 0 gives 7. A
                    // total over 100 fails and focuses the To grid.
                    int toCount = lstEmailTo.Count;
                    int ccCount = lstEmailCC.Count;
                    int bccCount = lstEmailBCC.Count;

                    foreach (EMailAddressCDC lst in lstEmailTo)
                    {
                        if (lst.EmailType == EmailType.EmailGroup)
                        {
                            toCount = toCount - 1 + lst.EmailGroupCDC.MemAddressNo.Count;
                        }
                    }

                    foreach (EMailAddressCDC lst in lstEmailCC)
                    {
                        if (lst.EmailType == EmailType.EmailGroup)
                        {
                            ccCount = ccCount - 1 + lst.EmailGroupCDC.MemAddressNo.Count;
                        }
                    }

                    foreach (EMailAddressCDC lst in lstEmailBCC)
                    {
                        if (lst.EmailType == EmailType.EmailGroup)
                        {
                            bccCount = bccCount - 1 + lst.EmailGroupCDC.MemAddressNo.Count;
                        }
                    }
                    int totalToCcBccCount = toCount + ccCount + bccCount;
                    if (totalToCcBccCount > 100)
                    {
                        showMesage = string.Format(errorMessage18, totalToCcBccCount); ;
                        MessageBox.Show(showMesage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isSucceeded = false;
                        emailAddressBookDlg.emailAddressToDataGridView.Focus();
                    }
                }
                else
                {
                    // In plain book mode, the limit is checked on each saved settings range
                    // instead.
                    isSucceeded = ToCcBccCountChecking();
                }
            }

            return isSucceeded;
        }

        /// <summary>
        /// Checks each non-default range of the local settings clone against the 100-recipient
        /// limit. Groups count as their member count, looked up by number in the edited book;
        /// numbers not found count as one. It stops at the first range over the limit and shows the
        /// total.
        /// </summary>
        private bool ToCcBccCountChecking()
        {
            bool isSucceeded = true;
            string showMesage = string.Empty;

            foreach (EmailSettingsDataRangeCDC setting in emailSettingsCDC.EmailSettingsList)
            {
                if (!setting.IsDefault)
                {
                    List<int> addressTO = setting.AddressTo;
                    List<int> addressCC = setting.AddressCC;
                    List<int> addressBCC = setting.AddressBCC;

                    int toCount = setting.AddressTo.Count;
                    int ccCount = setting.AddressCC.Count;
                    int bccCount = setting.AddressBCC.Count;
                    foreach (int emailAddressNo in addressTO)
                    {
                        EMailAddressCDC lst = emailAddressBookCDC.EmailAddressList.FirstOrDefault(e => e.EmailAddressNo == emailAddressNo);

                        if (lst != null && lst.EmailType == EmailType.EmailGroup)
                        {
                            toCount = toCount - 1 + lst.EmailGroupCDC.MemAddressNo.Count;
                        }
                    }

                    foreach (int emailAddressNo in addressCC)
                    {
                        EMailAddressCDC lst = emailAddressBookCDC.EmailAddressList.FirstOrDefault(e => e.EmailAddressNo == emailAddressNo);

                        if (lst != null && lst.EmailType == EmailType.EmailGroup)
                        {
                            ccCount = ccCount - 1 + lst.EmailGroupCDC.MemAddressNo.Count;
                        }
                    }

                    foreach (int emailAddressNo in addressBCC)
                    {
                        EMailAddressCDC lst = emailAddressBookCDC.EmailAddressList.FirstOrDefault(e => e.EmailAddressNo == emailAddressNo);

                        if (lst != null && lst.EmailType == EmailType.EmailGroup)
                        {
                            bccCount = bccCount - 1 + lst.EmailGroupCDC.MemAddressNo.Count;
                        }
                    }
                    int totalToCcBccCount = toCount + ccCount + bccCount;
                    if (totalToCcBccCount > 100)
                    {
                        showMesage = string.Format(errorMessage18, totalToCcBccCount); ;
                        MessageBox.Show(showMesage, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        emailAddressBookDlg.emailDataGridView.Focus();
                        isSucceeded = false;
                        break;
                    }
                }
            }
            return isSucceeded;
        }

        #region SetLayout

        /// <summary>
        /// Settings Text and Tooltips For all controls
        /// </summary>
        private void SetToolTipAndText()
        {
            // btnNewEmailAddressSub shows the same string that btnNewEmailAddress uses as its
            // tooltip.
            emailAddressBookDlg.emailAddressName.HeaderText = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_EMAIL_ADDRESS_GROUP_50");
            emailAddressBookDlg.emailAddressComment.HeaderText = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_COMMENT_50");

            emailAddressBookDlg.btnNewEmailAddress.Tooltip = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_NEW_EMAIL_ADDRESS_50");
            emailAddressBookDlg.btnEdit.Tooltip = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_EDIT_50");
            emailAddressBookDlg.btnDelete.Tooltip = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_DELETE_50");
            emailAddressBookDlg.btnImport.Tooltip = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_IMPORT_50");
            emailAddressBookDlg.btnExport.Tooltip = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_EXPORT_50");

            emailAddressBookDlg.btnNewEmailAddressSub.Text = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_NEW_EMAIL_ADDRESS_50");
            emailAddressBookDlg.btnNewEmailGroupSub.Text = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_NEW_EMAIL_GROUP_50");
        }

        /// <summary>
        /// Refresh emailAddressBookDlg.emailDataGridView content with emailAddressBookdCDC.EmailAddressList
        /// </summary>
        private void RefreshEMailDataGridView()
        {
            // The book grid's SelectionChanged handler is detached while the data source is set,
            // so binding neither saves a selection nor toggles buttons midway. It is reattached at
            // the end.
            emailAddressBookDlg.emailDataGridView.SelectionChanged -= EmailDataGridView_SelectionChanged;
            this.bindingSourceMain.DataSource = emailAddressBookCDC.EmailAddressList;
            emailAddressBookDlg.emailDataGridView.DataSource = this.bindingSourceMain;
            this.bindingSourceMain.AllowNew = true;

            if (lstEmailAddress != null)
            {
                // Each recipient list is rebuilt through Helper.GetEmailListByIDs from the
                // caller's address numbers and the cloned book, rather than reusing the caller's
                // objects. Used updates and the IndexOf lookups in DeleteSpecifedDetail therefore
                // work against the cloned book.
                List<int> list = lstEmailAddress[EmailAddressQuantity.Email].Select(lst => lst.EmailAddressNo).ToList<int>();
                lstEmailTo = Helper.GetEmailListByIDs(emailAddressBookCDC, list);
                this.bindingSourceTo.DataSource = lstEmailTo;
                emailAddressBookDlg.emailAddressToDataGridView.DataSource = this.bindingSourceTo;
                this.bindingSourceTo.AllowNew = true;

                list = lstEmailAddress[EmailAddressQuantity.CC].Select(lst => lst.EmailAddressNo).ToList<int>();
                lstEmailCC = Helper.GetEmailListByIDs(emailAddressBookCDC, list);
                this.bindingSourceCC.DataSource = lstEmailCC;
                emailAddressBookDlg.emailAddressCCDataGridView.DataSource = this.bindingSourceCC;
                this.bindingSourceCC.AllowNew = true;

                list = lstEmailAddress[EmailAddressQuantity.BCC].Select(lst => lst.EmailAddressNo).ToList<int>();
                lstEmailBCC = Helper.GetEmailListByIDs(emailAddressBookCDC, list);
                this.bindingSourceBCC.DataSource = lstEmailBCC;
                emailAddressBookDlg.emailAddressBCCDataGridView.DataSource = this.bindingSourceBCC;
                this.bindingSourceBCC.AllowNew = true;
            }
            emailAddressBookDlg.emailDataGridView.SelectionChanged += EmailDataGridView_SelectionChanged;
        }

        private void RefreshEmailAddressName(List<EMailAddressCDC> list)
        {
            // Rewrites EmailAddress for device-address entries only, using display text from
            // TopDeviceAddress. Other entry types are left as they are.
            foreach (EMailAddressCDC item in list)
            {
                if (item.EmailType == EmailType.DeviceAddress)
                {
                    item.EmailAddress = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(item.TopDeviceAddress, true);
                }
            }
        }

        private void ReBindingDataSource(DataGridViewX dataGridView, BindingSource bingdingSource)
        {
            // ResetBindings(false) makes bound grids re-read the list, which is needed after
            // List.Add because a List raises no change events. false means the item schema did not
            // change.
            bingdingSource.ResetBindings(false);
            dataGridView.Refresh();
        }

        #endregion SetLayout

        /// <summary>
        /// Get the max no of all available Email Address Nos
        /// </summary>
        private int GetMaxAddressNo()
        {
            // Returns one more than the highest EmailAddressNo, or 1 for an empty book. Example:
            // numbers 1, 4 and 9 give 10; gaps are never reused.
            int maxNo = 0;

            if (emailAddressBookCDC.EmailAddressList.Count > 0)
            {
                maxNo = emailAddressBookCDC.EmailAddressList.Max(lst => lst.EmailAddressNo);
            }
            return maxNo + 1;
        }

        #endregion Private Methods
    }
}
