/*
 * Runs a modal grid dialog that edits the project's FTP server entries on a cloned copy, and
 * writes that copy back to the project only when OK passes validation. The constructor does all
 * the work: it loads the server numbers used by file transfers, clones the data, builds and
 * localizes the dialog, hooks events, binds the grid and then blocks in ShowDialog. Edit runs a
 * per-server dialog on a clone of one entry. Delete resets an entry no transfer uses back to
 * defaults. After each change the row colours and the address cell are reapplied. In select mode
 * the Delete button is kept off, OK picks the selected row, and GetSelectedFTPServer returns that
 * row afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Factory;
using WindLDR.Globals.Enums;
using WindOINV3.Common.MultiOIType;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    public class FTPServerManagerDlgHandler
    {
        #region Fields

        /// <summary>
        /// Created through the dialog factory in Init and disposed there as soon as ShowDialog
        /// returns.
        /// </summary>
        private FTPServerManagerDialog ftpServerManagerDlg;
        /// <summary>
        /// Working copy cloned from the project; every edit and delete changes this copy until OK
        /// assigns it to the project.
        /// </summary>
        private FTPServerManagerCDC ftpServerManagerCDC;
        private BindingSource bindingSourceMain = new BindingSource();

        /// <summary>
        /// True when opened to pick a server: the OK text changes, Delete is disabled and OK is
        /// enabled only for rows whose server is set.
        /// </summary>
        private bool isSelect;
        /// <summary>
        /// Starts as the row to select and scroll to when the dialog is shown; OK overwrites it
        /// with the selected row, and GetSelectedFTPServer reads it.
        /// </summary>
        private int rowIndex;

        /// <summary>
        /// Holds 1-based server numbers, so it is compared with a grid row index plus one.
        /// </summary>
        private List<int> usedFTPServerIndexList = new List<int>();
        /// <summary>
        /// Stays Cancel unless OK passes validation and the working copy has been written to the
        /// project.
        /// </summary>
        public DialogResult DialogResult = DialogResult.Cancel;
        /// <summary>
        /// These are format strings: messages 1, 5, 13 and 16 are filled with a server number,
        /// while message 9 is passed as it is.
        /// </summary>
        private string errorMessage1     = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG1_50");
        private string errorMessage5     = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG5_50");
        private string errorMessage9     = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG9_50");
        private string errorMessage13    = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG13_50");
        private string errorMessage16    = XMLResourceManager.Default.GetMLString("WNV_FTP_ERROR_MSG16_50");
        private string messageTitle      = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");

        /// <summary>
        /// Number of rows left visible above the target row when AutoScroll positions the grid.
        /// </summary>
        private const int ShiftLineCount = 5;
        #endregion

        #region Constructor

        /// <summary>
        /// Because Init blocks in ShowDialog, the constructor returns only after the dialog has
        /// closed. Any exception is logged and swallowed, and DialogResult stays Cancel.
        /// </summary>
        public FTPServerManagerDlgHandler(int index = 0, bool isFromSelect = false)
        {
            try
            {
                this.isSelect = isFromSelect;
                this.rowIndex = index;

                // Loaded before Init because Init does not return until the dialog closes, and
                // Delete consults this list while the dialog is open.
                usedFTPServerIndexList = WNVManager.Default.projectCDC.FtpFileTransferCDC.GetUsedFTPServerNumberList();
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion

        #region Get and Set

        /// <summary>
        /// Reads the working copy at rowIndex. After OK that copy is the project's list. After
        /// Cancel it is the row passed in, taken from a clone that was never written back.
        /// </summary>
        public FTPServerInfoCDC GetSelectedFTPServer()
        {
            return ftpServerManagerCDC.FTPServerList[this.rowIndex];
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs before BindingData sets the grid's DataSource in Init.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ftpServerManagerDlg.Shown += DgvFTPServerManager_Shown;
            this.ftpServerManagerDlg.btnEdit.Click += BtnEdit_Click;
            this.ftpServerManagerDlg.btnOK.Click += btnOK_Click;
            this.ftpServerManagerDlg.btnDelete.Click += BtnDelete_Click;
            this.ftpServerManagerDlg.dgvFTPServerManager.CellDoubleClick                += DgvFTPServerManager_CellDoubleClick;
            this.ftpServerManagerDlg.dgvFTPServerManager.DataBindingComplete            += DgvFTPServerManager_DataBindingComplete;
            this.ftpServerManagerDlg.dgvFTPServerManager.SelectionChanged               += DgvFTPServerManager_SelectionChanged;

        }

        /// <summary>
        /// Applies the initial row once the dialog is on screen: it selects the row, sets the
        /// buttons and scrolls to the row.
        /// </summary>
        private void DgvFTPServerManager_Shown(object sender, EventArgs e)
        {
            try
            {
                SelectRow(rowIndex);
                EnableDisableControls(this.rowIndex);

                AutoScroll(rowIndex);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Puts the target row about ShiftLineCount rows below the top. For example, index 12 puts
        /// row 7 first, while index 5 or less puts row 0 first.
        /// </summary>
        private void AutoScroll(int index)
        {
            if ((index - ShiftLineCount) > 0)
            {
                ftpServerManagerDlg.dgvFTPServerManager.FirstDisplayedScrollingRowIndex = index - ShiftLineCount;
            }
            else
            {
                ftpServerManagerDlg.dgvFTPServerManager.FirstDisplayedScrollingRowIndex = 0;
            }
            // Focus returns to the grid so the highlighted selection is visible and the keyboard
            // acts on it.
            ftpServerManagerDlg.dgvFTPServerManager.Focus();
        }

        /// <summary>
        /// Acts only when a row is selected, and uses the first selected row.
        /// </summary>
        private void DgvFTPServerManager_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (ftpServerManagerDlg.dgvFTPServerManager.SelectedRows.Count > 0)
                {
                    EnableDisableControls(ftpServerManagerDlg.dgvFTPServerManager.SelectedRows[0].Index);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Edits a clone of the selected entry, so cancelling the per-server dialog leaves the list
        /// unchanged. That handler's DialogResult is read right after it is constructed.
        /// </summary>
        private void OpenEditDialog()
        {
            // Throws when no row is selected; BtnEdit_Click and the double-click handler catch and
            // log the exception.
            int indexOfEdit = ftpServerManagerDlg.dgvFTPServerManager.SelectedRows[0].Index;

            FTPServerInfoCDC ftpServerInfoCDC = (FTPServerInfoCDC)(ftpServerManagerCDC.FTPServerList[indexOfEdit].Clone());
            FTPServerIndividualDlgHandler ftpServerIndividualDlgHandler = new FTPServerIndividualDlgHandler(ftpServerInfoCDC);

            if (ftpServerIndividualDlgHandler.DialogResult == DialogResult.OK)
            {
                FTPServerInfoCDC newFTPServerInfoCDC = ftpServerInfoCDC;
                // The display strings are rebuilt from the edited addresses before the entry goes
                // back into the bound list, because the grid shows those strings.
                UpdateDisplayDevices(newFTPServerInfoCDC);

                // Replaces the list entry with the edited clone; the later Refresh makes the grid
                // show the new object.
                ftpServerManagerCDC.FTPServerList[indexOfEdit] = newFTPServerInfoCDC;

                SelectRow(indexOfEdit);
                MaskOneRowColumn(indexOfEdit);
                EnableDisableControls(indexOfEdit);

                // The IPAddress column shows the host name when host name mode is checked and the
                // IP address otherwise, the same rule the binding handler applies.
                if (newFTPServerInfoCDC.IsHostNameChecked == eCheckState.E_CHECKED)
                {
                    ftpServerManagerDlg.dgvFTPServerManager.Rows[indexOfEdit].Cells["IPAddress"].Value = newFTPServerInfoCDC.HostName;
                }
                else
                {
                    ftpServerManagerDlg.dgvFTPServerManager.Rows[indexOfEdit].Cells["IPAddress"].Value = newFTPServerInfoCDC.IPAddress;
                }
                ftpServerManagerDlg.dgvFTPServerManager.Refresh();
            }
        }

        /// <summary>
        /// Row index 0 is server number 1, so deleting row 2 checks whether number 3 is used by a
        /// file transfer.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int indexOfDelete = ftpServerManagerDlg.dgvFTPServerManager.SelectedRows[0].Index;

                if (usedFTPServerIndexList.Contains(indexOfDelete + 1) == false)
                {
                    // Resets the entry to a fresh default object while keeping its position
                    // number, so numbers stay equal to row index plus one.
                    ftpServerManagerCDC.FTPServerList[indexOfDelete] = new FTPServerInfoCDC();
                    ftpServerManagerCDC.FTPServerList[indexOfDelete].Number = indexOfDelete + 1;

                    // The default transfer timeout is 60 when the current OI type enables a
                    // connect timeout and 2 otherwise.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsConnTimeOutEnable())
                    {
                        ftpServerManagerCDC.FTPServerList[indexOfDelete].TransferTimeout = Convert.ToUInt16(60);
                    }
                    else
                    {
                        ftpServerManagerCDC.FTPServerList[indexOfDelete].TransferTimeout = Convert.ToUInt16(2);
                    }

                    SelectRow(indexOfDelete);
                    MaskOneRowColumn(indexOfDelete);
                    EnableDisableControls(indexOfDelete);
                    ftpServerManagerDlg.dgvFTPServerManager.Rows[indexOfDelete].Cells["IPAddress"].Value = string.Empty;
                    ftpServerManagerDlg.dgvFTPServerManager.Refresh();
                }
                else
                {
                    // A server that a file transfer uses is not cleared; the error names its
                    // number.
                    MessageBox.Show(string.Format(errorMessage5, (indexOfDelete + 1)), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Reapplies the cell colours of all rows after each binding.
        /// </summary>
        private void DgvFTPServerManager_DataBindingComplete(object sender, EventArgs e)
        {
            try
            {
                MaskAllRowColumn();
                // The address column is filled after each binding, which makes the rows anew.
                for (int index = 0; index < ftpServerManagerCDC.FTPServerList.Count; index++)
                {
                    if (ftpServerManagerCDC.FTPServerList[index].IsHostNameChecked == eCheckState.E_CHECKED)
                    {
                        ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["IPAddress"].Value = ftpServerManagerCDC.FTPServerList[index].HostName;
                    }
                    else
                    {
                        ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["IPAddress"].Value = ftpServerManagerCDC.FTPServerList[index].IPAddress;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                OpenEditDialog();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// A RowIndex of -1 means the header was double-clicked, so nothing opens; otherwise the
        /// edit uses the selected row rather than e.RowIndex.
        /// </summary>
        private void DgvFTPServerManager_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    OpenEditDialog();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The selection is cleared first so only one row ends up selected, because every handler
        /// reads SelectedRows[0].
        /// </summary>
        private void SelectRow(int index)
        {
            ftpServerManagerDlg.dgvFTPServerManager.ClearSelection();
            // Selecting the row raises SelectionChanged, which updates the buttons.
            ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Selected = true;
        }
           
        private void MaskAllRowColumn()
        {
            for (int index = 0; index < ftpServerManagerCDC.FTPServerList.Count; index++)
            {
                MaskOneRowColumn(index);
            }
            
        }

        /// <summary>
        /// The whole row is first reset to white to clear earlier gray. Without IsSettingFor, the
        /// two device columns turn gray. With IsSettingFor and IsCopyTo, both device columns are
        /// white. With IsSettingFor but no IsCopyTo, the row turns gray except the Number,
        /// ServerName and TopDeviceAddress cells, and CopyToDeviceAddress stays gray. Cell styles
        /// take priority over the row default.
        /// </summary>
        private void MaskOneRowColumn(int index)
        {
            ftpServerManagerDlg.dgvFTPServerManager.Rows[index].DefaultCellStyle.BackColor = Color.White;
            if (ftpServerManagerCDC.FTPServerList[index].IsSettingFor)
            {
                ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["TopDeviceAddress"].Style.BackColor  = Color.White;
                if (ftpServerManagerCDC.FTPServerList[index].IsCopyTo)
                {
                    ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["CopyToDeviceAddress"].Style.BackColor = Color.White;
                }
                else
                {
                    ftpServerManagerDlg.dgvFTPServerManager.Rows[index].DefaultCellStyle.BackColor = Color.Gray;
                    ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["Number"].Style.BackColor = Color.White;
                    ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["ServerName"].Style.BackColor = Color.White;
                    
                    ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["CopyToDeviceAddress"].Style.BackColor = Color.Gray;
                }
            }
            else
            {
                ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["TopDeviceAddress"].Style.BackColor = Color.Gray;
                ftpServerManagerDlg.dgvFTPServerManager.Rows[index].Cells["CopyToDeviceAddress"].Style.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// If validation fails, the failing row has already been selected and the dialog stays
        /// open. If no row is selected, the exception is logged and the dialog also stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Validation())
                {
                    rowIndex = ftpServerManagerDlg.dgvFTPServerManager.SelectedRows[0].Index;

                    for (int index = 0; index < ftpServerManagerCDC.FTPServerList.Count; index++)
                    {
                        if (ftpServerManagerCDC.FTPServerList[index].IsHostNameChecked == eCheckState.E_CHECKED)
                        {
                            ftpServerManagerCDC.FTPServerList[index].IPAddress = "0.0.0.0";
                        }
                    }

                    // The working copy becomes the project's object. The device holder settings
                    // are then refreshed from it, and it is marked modified.
                    WNVManager.Default.projectCDC.FTPServerManagerCDC = ftpServerManagerCDC;
                    WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectCDC.FTPServerManagerCDC);
                    WNVManager.Default.projectCDC.FTPServerManagerCDC.IsModified = true;

                    this.DialogResult = DialogResult.OK;
                    ftpServerManagerDlg.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Skips entries without IsSettingFor, checks the copy-to address only when IsCopyTo is set
        /// and the top address passed, and stops at the first failure. An empty list returns true.
        /// </summary>
        private bool Validation()
        {
            bool retValue = true;

            foreach (FTPServerInfoCDC ftpServerCDC in ftpServerManagerCDC.FTPServerList)
            {
                if (ftpServerCDC.IsSettingFor)
                {
                    retValue = ValidateTopDeviceAddress(ftpServerCDC.TopDeviceAddress, ftpServerCDC.Number);
                    if (retValue == false)
                    {
                        break;
                    }
                    else
                    {
                        if (ftpServerCDC.IsCopyTo)
                        {
                            retValue = ValidateCopyToDeviceAddress(ftpServerCDC.CopyToDeviceAddress, ftpServerCDC.Number);
                            if (retValue == false)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// The top address is checked as a word device, for empty, invalid and out-of-range values.
        /// On failure, row number minus one is selected and scrolled into view, which relies on
        /// Number matching the row position.
        /// </summary>
        private bool ValidateTopDeviceAddress(string deviceAddressText, int number)
        {
            bool retValue = WNVManager.Default.CheckDeviceEmptyOrInvalidOrOutofRange(deviceAddressText, "WORD_R_RW", 67, messageTitle, errorMessage9, string.Format(errorMessage1, number), string.Format(errorMessage13, number), true, true);
            if (!retValue)
            {
                int index = number - 1;
                SelectRow(index);
                AutoScroll(index);
            }
            return retValue;
        }

        /// <summary>
        /// The copy-to address is checked as a bit device, for empty or invalid values only, and
        /// the failing row is selected the same way.
        /// </summary>
        private bool ValidateCopyToDeviceAddress(string deviceAddressText, int number)
        {
            bool retValue = WNVManager.Default.CheckDeviceEmptyOrInvalid(deviceAddressText, "BIT_R_RW", messageTitle, string.Format(errorMessage16, number), string.Format(errorMessage1, number), true, false);
            if (!retValue)
            {
                int index = number - 1;
                SelectRow(index);
                AutoScroll(index);
            }
            return retValue;
        }

        /// <summary>
        /// Runs the steps in order: clone, create, localize, set texts, show or hide the timeout
        /// column, hook events, bind, show modally, then dispose.
        /// </summary>
        private void Init()
        {
            this.ftpServerManagerCDC  = (FTPServerManagerCDC)WNVManager.Default.projectCDC.FTPServerManagerCDC.Clone();
            // The factory's DialogType is set before CreateDialog so the object returned can be
            // cast to FTPServerManagerDialog.
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.FTPServerManagerDialog;
            ftpServerManagerDlg = this.ftpServerManagerDlg = (FTPServerManagerDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(ftpServerManagerDlg);

            // Runs after UpdateStrings, so the header and OK texts it sets are the ones left in
            // place.
            SetToolTipAndText();

            // The Connect Timeout column is shown under the same OI type condition that sets the
            // 60 second default on delete.
            ftpServerManagerDlg.ConnectTimeout.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsConnTimeOutEnable();

            SubscribeEvents();

            BindingData();

            ftpServerManagerDlg.ShowDialog();
            ftpServerManagerDlg.Dispose();
        }

        private void UpdateDisplayDevices(FTPServerInfoCDC ftpServerInfoCDC)
        {
            ftpServerInfoCDC.TopDeviceAddressDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(ftpServerInfoCDC.TopDeviceAddress, true);
            ftpServerInfoCDC.CopyToDeviceAddressDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(ftpServerInfoCDC.CopyToDeviceAddress, true);
        }

        /// <summary>
        /// AutoGenerateColumns is turned off so the grid keeps only its designed columns. The
        /// display addresses are computed before binding so the first binding shows them.
        /// </summary>
        private void BindingData()
        {
            ftpServerManagerDlg.dgvFTPServerManager.AutoGenerateColumns = false;
            for (int index = 0; index < ftpServerManagerCDC.FTPServerList.Count; index++)
            {
                UpdateDisplayDevices(ftpServerManagerCDC.FTPServerList[index]);
            }
            
            bindingSourceMain.DataSource = ftpServerManagerCDC.FTPServerList;
            ftpServerManagerDlg.dgvFTPServerManager.DataSource  = bindingSourceMain;
        }

        /// <summary>
        /// In normal mode Delete is enabled only for a set server and OK is left alone. In select
        /// mode Delete is always off and OK follows whether the row's server is set.
        /// </summary>
        private void EnableDisableControls(int index)
        {

            ftpServerManagerDlg.btnDelete.Enabled       = !isSelect && ftpServerManagerCDC.FTPServerList[index].IsFTPServerSet();
            if (isSelect)
            {
                ftpServerManagerDlg.btnOK.Enabled       = ftpServerManagerCDC.FTPServerList[index].IsFTPServerSet();
            }
        }

        /// <summary>
        /// Sets the OK button text in select mode and every column header from the localized
        /// resources; it sets no tooltips.
        /// </summary>
        private void SetToolTipAndText()
        {
            if (isSelect)
            {
                ftpServerManagerDlg.btnOK.Text                = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_SELECT_50");
            }

            ftpServerManagerDlg.Number.HeaderText         = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_NO_50");
            ftpServerManagerDlg.ServerName.HeaderText     = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_SERVERNAME_50");
            ftpServerManagerDlg.IPAddress.HeaderText      = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_IPADDRESS_50");
            ftpServerManagerDlg.UserName.HeaderText       = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_USERNAME_50");
            ftpServerManagerDlg.Password.HeaderText       = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_PASSWORD_50");
            ftpServerManagerDlg.PortNumber.HeaderText     = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_PORTNO_50");
            ftpServerManagerDlg.TranferMode.HeaderText    = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TRANSFERMODE_50");
            ftpServerManagerDlg.ConnectTimeout.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_CONNTIMEOUT_50");
            ftpServerManagerDlg.TransferTimeout.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TRANTIMEOUT_50");
            ftpServerManagerDlg.TopDeviceAddress.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TOPDEVICEADDRESS_50");
            ftpServerManagerDlg.CopyToDeviceAddress.HeaderText = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_COPYDEFAULT_50");
        }
        #endregion
    }
}
