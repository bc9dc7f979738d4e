/*
 * Lets the user edit one email group by moving addresses between an available grid on the left and
 * a member grid on the right, then checking and storing the group's name, comment and member
 * numbers. The constructor splits the address book into plain addresses and groups, builds the
 * modal dialog, fills both grids and waits in ShowDialog until the dialog closes. The Go and Back
 * handlers change the shared leftList, rightList and memEmailAddressNo, rebind both grids, apply
 * any find filter again, and then restore selection and scroll position. OK runs the validation,
 * copies the edited values into the group object and sets DialogResult, which the caller reads
 * once construction returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.Common.Factory;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar.Controls;
using WindOINV3.DialogManager.Properties;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Creating an instance shows the dialog, so DialogResult is only meaningful after the
    /// constructor has returned.
    /// </summary>
    public class EmailGroupDlgHandler
    {
        #region Members

        /// <summary>
        /// Created by the dialog factory in Init, and every handler reads its controls from it.
        /// </summary>
        private EmailGroupDialog emailGroupDlg;
        /// <summary>
        /// The group being edited; SaveDialogInformation writes the accepted name, comment and
        /// members into it.
        /// </summary>
        private EmailGroupCDC emailGroupCDC = new EmailGroupCDC();
        /// <summary>
        /// Member address numbers in their current state: Go appends to it, Back removes from it,
        /// and validation and saving use its count and contents.
        /// </summary>
        private List<int> memEmailAddressNo = new List<int>();
        /// <summary>
        /// Addresses from the book that are not groups, in book order; members and available
        /// addresses are both drawn from this pool.
        /// </summary>
        private List<EMailAddressCDC> emailList = new List<EMailAddressCDC>();
        /// <summary>
        /// Group entries from the book, used only by the duplicate-name check during validation.
        /// </summary>
        private List<EMailAddressCDC> emailGroupList = new List<EMailAddressCDC>();
        /// <summary>
        /// Members shown in the right grid; its entries are the same objects that emailList holds.
        /// </summary>
        private List<EMailAddressCDC> rightList = new List<EMailAddressCDC>();
        /// <summary>
        /// Addresses not in the group, shown in the left grid; a find filter binds a filtered copy,
        /// so this list itself stays unfiltered.
        /// </summary>
        private List<EMailAddressCDC> leftList = new List<EMailAddressCDC>();
        /// <summary>
        /// Feeds the left grid; its DataSource switches between leftList and filtered copies made
        /// by the find helper.
        /// </summary>
        private BindingSource bindingSourceMain = new BindingSource();
        /// <summary>
        /// Feeds the right grid in the same way, from rightList.
        /// </summary>
        private BindingSource bindingSourceRight = new BindingSource();
        /// <summary>
        /// True while the left mouse button is held during a move over a cell of either grid; it
        /// makes SelectionChanged restore the saved selection instead of saving a new one.
        /// </summary>
        private bool keepSelection;
        /// <summary>
        /// Address number of the group being edited, so validation does not report the group's own
        /// name as a duplicate.
        /// </summary>
        private int groupEmailAddressNo;
        /// <summary>
        /// Last set of selected rows saved by SelectionChanged; a single field shared by both
        /// grids.
        /// </summary>
        private DataGridViewSelectedRowCollection selectIndecies;
        /// <summary>
        /// Starts as Cancel, so any way of closing the dialog other than OK leaves Cancel in place.
        /// </summary>
        public DialogResult DialogResult = DialogResult.Cancel;
        /// <summary>
        /// The caption and error texts are looked up by key from the resource manager once per
        /// handler instance.
        /// </summary>
        private string messageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        private string errorMessage13 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG13_50");
        private string errorMessage14 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG14_50");
        private string errorMessage15 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG15_50");
        private string errorMessage32 = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG32_50");
        #endregion

        #region Ctor

        ///<summary>
        ///constructor
        /// </summary>
        public EmailGroupDlgHandler(EmailGroupCDC objCDC, EMailAddressBookCDC emailAddressBook, int emailAddressNoForGroup)
        {
            // Any exception during construction, including setup in Init, is logged and not
            // rethrown, and DialogResult keeps whatever value it had.
            try
            {
                this.groupEmailAddressNo = emailAddressNoForGroup;
                this.emailGroupCDC = objCDC;
                // Splits the book by EmailType: every non-group address can become a member, and
                // group entries are set aside; for example, a book of 10 addresses and 2 groups
                // gives lists of 10 and 2.
                this.emailList = emailAddressBook.EmailAddressList.Where(i => i.EmailType != EmailType.EmailGroup).ToList();
                this.emailGroupList = emailAddressBook.EmailAddressList.Where(i => i.EmailType == EmailType.EmailGroup).ToList();
                // Init returns only after the dialog has closed, because it ends in ShowDialog.
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region Private Fucntions
        /// <summary>
        /// This function initiates the dialog.
        /// </summary>
        private void Init()
        {
            // The factory builds whichever dialog type is currently set, so the type must be
            // assigned before CreateDialog is called and its result cast.
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.EmailGroupDialog;
            emailGroupDlg = (EmailGroupDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(emailGroupDlg);
            // Handlers are attached before any data is bound, which is why RefreshData detaches
            // SelectionChanged around each binding.
            SubscribeEvents();
            this.RefreshData();
            this.SetDialogInformation();
            this.EnableDisableControls();
            // Modal call; the OK and Cancel handlers close the dialog, and control then returns to
            // the constructor.
            emailGroupDlg.ShowDialog();
        }

        /// <summary>
        /// subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            emailGroupDlg.btnOK.Click += new EventHandler(BtnOK_Click);
            emailGroupDlg.btnCancel.Click += new EventHandler(BtnCancel_Click);
            // Both find boxes share one handler, which tells them apart by control name.
            emailGroupDlg.txtFind.TextChanged += new EventHandler(TxtFind_TextChanged);
            emailGroupDlg.txtFindR.TextChanged += new EventHandler(TxtFind_TextChanged);
            emailGroupDlg.btnEmailGo.Click += new EventHandler(btnEmailGo_Click);
            emailGroupDlg.btnEmailBack.Click += new EventHandler(btnEmailBack_Click);
            // Both grids share the mouse-move and selection handlers, and with them the
            // keepSelection flag and the saved selection.
            emailGroupDlg.dataGridViewL.CellMouseMove += new DataGridViewCellMouseEventHandler(DataGridView_CellMouseMove);
            emailGroupDlg.dataGridViewL.SelectionChanged += new EventHandler(EmailDataGridView_SelectionChanged);
            emailGroupDlg.dataGridViewR.CellMouseMove += new DataGridViewCellMouseEventHandler(DataGridView_CellMouseMove);
            emailGroupDlg.dataGridViewR.SelectionChanged += new EventHandler(EmailDataGridView_SelectionChanged);
            emailGroupDlg.txtComment.TextChanged += new EventHandler(TxtComment_TextChanged);
            emailGroupDlg.dataGridViewTextBoxColumnL.BeforeCellPaint += EmailAddressNameCol_BeforeCellPaint;
            emailGroupDlg.dataGridViewTextBoxColumnR.BeforeCellPaint += EmailAddressNameCol_BeforeCellPaint;
            emailGroupDlg.txtGroupName.TextChanged += new EventHandler(TxtGroupName_TextChanged);
        }
        
        /// <summary>
        /// this function fills the member list and the available list of email addresses
        /// and binds them to the data grid views.
        /// </summary>
        private void RefreshData()
        {
            // Builds the member list in MemAddressNo order. A number with no match in emailList,
            // such as a group's number, is dropped, and a repeated number adds its address twice;
            // for example, members 4, 9, 4 with only 4 in emailList give rightList [4, 4] and
            // memEmailAddressNo [4, 4].
            List<int> tempMem = new List<int>();
            foreach (int memberNo in emailGroupCDC.MemAddressNo)
            {
                foreach (EMailAddressCDC emailAddress in emailList)
                {
                    if (emailAddress.EmailAddressNo == memberNo)
                    {
                        rightList.Add(emailAddress);
                        tempMem.Add(memberNo);
                    }
                }
            }
            // From here on, memEmailAddressNo holds only numbers that matched an address.
            memEmailAddressNo = tempMem;
            // Detaching SelectionChanged during binding stops the handler from saving or restoring
            // selection for rows the binding creates; removing a newly created delegate works
            // because delegates compare equal by target and method.
            emailGroupDlg.dataGridViewR.SelectionChanged -= new EventHandler(EmailDataGridView_SelectionChanged);
            bindingSourceRight.DataSource = rightList;
            emailGroupDlg.dataGridViewR.DataSource = bindingSourceRight;
            bindingSourceRight.AllowNew = true;
            emailGroupDlg.dataGridViewR.SelectionChanged += new EventHandler(EmailDataGridView_SelectionChanged);

            // The available addresses are all non-members, in emailList order.
            leftList = emailList.Where(i => !memEmailAddressNo.Contains(i.EmailAddressNo)).ToList();

            // Fixed bug Can't see accounts in email group window 
            if (leftList.Count > 255)
            {
                // Only the first 255 available addresses are listed; for example, with 300
                // non-members, the last 45 in book order are not shown.
                leftList = leftList.Take(255).ToList();
            }

            emailGroupDlg.dataGridViewL.SelectionChanged -= new EventHandler(EmailDataGridView_SelectionChanged);
            bindingSourceMain.DataSource = leftList;
            emailGroupDlg.dataGridViewL.DataSource = bindingSourceMain;
            bindingSourceMain.AllowNew = true;
            emailGroupDlg.dataGridViewL.SelectionChanged += new EventHandler(EmailDataGridView_SelectionChanged);
            // Both address columns share one header text, and both comment columns share another.
            emailGroupDlg.dataGridViewTextBoxColumnL.HeaderText = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_EMAIL_ADDRESS_GROUP_50");
            emailGroupDlg.dataGridViewTextBoxColumnR.HeaderText = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_EMAIL_ADDRESS_GROUP_50");
            emailGroupDlg.commentLeft.HeaderText = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_COMMENT_50");
            emailGroupDlg.commentR.HeaderText = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_COMMENT_50");
        }

        /// <summary>
        /// this function initializes all the controls and then store the value 
        /// </summary>
        private void SetDialogInformation()
        {
            // Assigning the stored name and comment raises their TextChanged handlers, so the name
            // is regulated and the comment loses line breaks and tabs before the user edits
            // anything.
            emailGroupDlg.txtGroupName.Text = emailGroupCDC.GroupName;
            emailGroupDlg.txtComment.Text = emailGroupCDC.EmailGroupComment;
        }

        /// <summary>
        /// this function enables or disables the controls.
        /// </summary>
        private void EnableDisableControls()
        {
            // Go needs at least one available row and Back needs at least one member row; this
            // runs again after every move and filter, because both can change the row counts.
            emailGroupDlg.btnEmailGo.Enabled = emailGroupDlg.dataGridViewL.Rows.Count == 0 ? false : true;
            emailGroupDlg.btnEmailBack.Enabled = emailGroupDlg.dataGridViewR.Rows.Count > 0 ? true : false;
        }

        /// <summary>
        /// Moves the selected available addresses into the members, then rebuilds both grids while
        /// keeping filter, selection and scroll position.
        /// </summary>
        private void btnEmailGo_Click(object sender, EventArgs e)
        {
            try
            {
                // The right grid's selection is recorded so it can be applied again after
                // rebinding.
                var selectedEmailAddressNoL = new List<int>();
                var selectedEmailAddressNoR = new List<int>();
                foreach (DataGridViewRow row in emailGroupDlg.dataGridViewL.SelectedRows)
                {

                    // The row's bound item is the shared address object, so that same instance
                    // goes into rightList.
                    int getItsEmailAddressNo = ((EMailAddressCDC)row.DataBoundItem).EmailAddressNo;
                    if (row.Index >= 0)
                    {
                        selectedEmailAddressNoL.Add(getItsEmailAddressNo);
                        rightList.Add((EMailAddressCDC)row.DataBoundItem);
                        memEmailAddressNo.Add(getItsEmailAddressNo);
                    }
                }
                foreach (DataGridViewRow row in emailGroupDlg.dataGridViewR.SelectedRows)
                {
                    selectedEmailAddressNoR.Add(((EMailAddressCDC)row.DataBoundItem).EmailAddressNo);
                }
                // Filtering the current leftList rather than emailList keeps the 255-entry limit
                // from the initial load.
                leftList = leftList.Where(i => !memEmailAddressNo.Contains(i.EmailAddressNo)).ToList();// remove the items added in the right datagridview
                // Scroll positions are read before rebinding, which can reset them.
                int firstDisPlayedIndex1 = emailGroupDlg.dataGridViewL.FirstDisplayedScrollingRowIndex;
                int firstDisPlayedIndex2 = emailGroupDlg.dataGridViewR.FirstDisplayedScrollingRowIndex;
                // Assigning the full lists removes any filter, and ResetBindings makes the grids
                // read the items again.
                bindingSourceMain.DataSource = leftList;
                ReBindingDataSource(bindingSourceMain);
                bindingSourceRight.DataSource = rightList;
                ReBindingDataSource(bindingSourceRight);
                // A find box that is not empty is applied again, so each grid keeps showing only
                // matching rows.
                if (emailGroupDlg.txtFindR.Text != "")
                { this.TxtFind_TextChangedHelper(emailGroupDlg.txtFindR.Text, emailGroupDlg.dataGridViewR, bindingSourceRight, rightList); }
                if (emailGroupDlg.txtFind.Text != "")
                { this.TxtFind_TextChangedHelper(emailGroupDlg.txtFind.Text, emailGroupDlg.dataGridViewL, bindingSourceMain, leftList); }
                // Selection is rebuilt after filtering, because the filter helper also changes
                // selection.
                this.GoButtonFocusControl(selectedEmailAddressNoL, selectedEmailAddressNoR);
                this.EnableDisableControls();
                // Scroll restoration comes last so it works on the final row counts.
                this.RestoreScrollIndex(emailGroupDlg.dataGridViewL, firstDisPlayedIndex1);
                this.RestoreScrollIndex(emailGroupDlg.dataGridViewR, firstDisPlayedIndex2);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Chooses the selection after Go: the left grid gets the row after the moved block, and
        /// the right grid gets back its previous selection or else its first row.
        /// </summary>
        private void GoButtonFocusControl(List<int> selectedEmailAddressNoL, List<int> selectedEmailAddressNoR)
        {
            // Binding stays suspended while rows are selected one by one and is resumed at the
            // end.
            bindingSourceMain.SuspendBinding();
            bindingSourceRight.SuspendBinding();
            emailGroupDlg.dataGridViewL.ClearSelection();
            emailGroupDlg.dataGridViewR.ClearSelection();
            // If nothing was selected on the right before the move, the first member row is
            // selected.
            if ((selectedEmailAddressNoR.Count == 0) && (emailGroupDlg.dataGridViewR.Rows.Count != 0))
            {
                emailGroupDlg.dataGridViewR.Rows[0].Selected = true;
            }
            // Selects the first left row whose address number is greater than the largest moved
            // number; for example, moving 5 and 8 with rows 3, 7, 9, 12 left selects 9, while with
            // rows 3 and 7 left the last row is selected.
            if (emailGroupDlg.dataGridViewL.RowCount != 0 && selectedEmailAddressNoL.Count != 0)
            {
                bool hasSelect = true;
                for (int i = 0; i < emailGroupDlg.dataGridViewL.Rows.Count; i++)
                {
                    if (((EMailAddressCDC)emailGroupDlg.dataGridViewL.Rows[i].DataBoundItem).EmailAddressNo > selectedEmailAddressNoL.Max())
                    {
                        emailGroupDlg.dataGridViewL.Rows[i].Selected = true;
                        hasSelect = false;
                        break;
                    }
                }
                if (hasSelect)
                {
                    emailGroupDlg.dataGridViewL.Rows[emailGroupDlg.dataGridViewL.Rows.Count - 1].Selected = true;
                }
            }
            // Rows selected on the right before the move are selected again by address number,
            // because their indexes may have shifted.
            foreach (DataGridViewRow row in emailGroupDlg.dataGridViewR.Rows)
            {
                if ((row.Index >= 0) && (selectedEmailAddressNoR.Contains(((EMailAddressCDC)(row.DataBoundItem)).EmailAddressNo)))
                {
                    row.Selected = true;
                }
            }
            bindingSourceMain.ResumeBinding();
            bindingSourceRight.ResumeBinding();
        }


        /// <summary>
        /// Moves the selected members back to the available list, then rebuilds both grids in the
        /// same way as Go.
        /// </summary>
        private void btnEmailBack_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedEmailAddressNoL = new List<int>();
                // Right rows are recorded by grid index rather than by number, because
                // BackButtonFocusControl picks the next row by position.
                var selectedRowIndexR = new List<int>();
                foreach (DataGridViewRow row in emailGroupDlg.dataGridViewL.SelectedRows)
                {
                    selectedEmailAddressNoL.Add(((EMailAddressCDC)row.DataBoundItem).EmailAddressNo);
                }
                int getItsEmailAddressNo = 0;
                foreach (DataGridViewRow row in emailGroupDlg.dataGridViewR.SelectedRows)
                {
                    if (row.Index >= 0)
                    {
                        selectedRowIndexR.Add(row.Index);
                        getItsEmailAddressNo = ((EMailAddressCDC)row.DataBoundItem).EmailAddressNo;
                        // List.Remove takes out one occurrence of the number, while the Where
                        // below drops every right entry that carries it.
                        memEmailAddressNo.Remove(getItsEmailAddressNo);
                        rightList = rightList.Where(i => i.EmailAddressNo != getItsEmailAddressNo).ToList();
                    }
                }
                // The left list is rebuilt from all non-group addresses in book order, so returned
                // addresses reappear at their book position.
                leftList = emailList.Where(i => !memEmailAddressNo.Contains(i.EmailAddressNo)).ToList();
                int firstDisPlayedIndex1 = emailGroupDlg.dataGridViewL.FirstDisplayedScrollingRowIndex;
                int firstDisPlayedIndex2 = emailGroupDlg.dataGridViewR.FirstDisplayedScrollingRowIndex;
                bindingSourceRight.DataSource = rightList;
                ReBindingDataSource(bindingSourceRight);
                bindingSourceMain.DataSource = leftList;
                ReBindingDataSource(bindingSourceMain);
                if (emailGroupDlg.txtFindR.Text != "")
                { this.TxtFind_TextChangedHelper(emailGroupDlg.txtFindR.Text, emailGroupDlg.dataGridViewR, bindingSourceRight, rightList); }
                if (emailGroupDlg.txtFind.Text != "")
                { this.TxtFind_TextChangedHelper(emailGroupDlg.txtFind.Text, emailGroupDlg.dataGridViewL, bindingSourceMain, leftList); }
                this.BackButtonFocusControl(selectedEmailAddressNoL, selectedRowIndexR);
                this.EnableDisableControls();
                this.RestoreScrollIndex(emailGroupDlg.dataGridViewL, firstDisPlayedIndex1);
                this.RestoreScrollIndex(emailGroupDlg.dataGridViewR, firstDisPlayedIndex2);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Chooses the selection after Back: the left grid keeps its previous selection or else its
        /// first row, and the right grid gets the row that followed the removed ones.
        /// </summary>
        private void BackButtonFocusControl(List<int> selectedEmailAddressNoL, List<int> selectedRowIndexR)
        {
            bindingSourceMain.SuspendBinding();
            bindingSourceRight.SuspendBinding();
            emailGroupDlg.dataGridViewL.ClearSelection();
            emailGroupDlg.dataGridViewR.ClearSelection();
            // The else branch also runs when the left grid is empty, in which case its loop does
            // nothing.
            if ((selectedEmailAddressNoL.Count == 0) && (emailGroupDlg.dataGridViewL.Rows.Count != 0))
            {
                emailGroupDlg.dataGridViewL.Rows[0].Selected = true;
            }
            else
            {
                foreach (DataGridViewRow row in emailGroupDlg.dataGridViewL.Rows)
                {
                    if ((row.Index >= 0) && (selectedEmailAddressNoL.Contains(((EMailAddressCDC)(row.DataBoundItem)).EmailAddressNo)))
                    {
                        row.Selected = true;
                    }
                }
            }
            if (emailGroupDlg.dataGridViewR.RowCount != 0 && selectedRowIndexR.Count != 0)
            {
                // The former row count is the current count plus the removed count, so this test
                // checks whether the former last row was removed; if it was, the new last row is
                // selected.
                if (selectedRowIndexR.Max() == (emailGroupDlg.dataGridViewR.RowCount + selectedRowIndexR.Count - 1))
                {
                    emailGroupDlg.dataGridViewR.Rows[emailGroupDlg.dataGridViewR.Rows.Count - 1].Selected = true;
                }
                else
                {
                    // Otherwise the row after the highest removed index has moved up by the
                    // removed count; for example, six rows with indexes 1 and 3 removed leave four
                    // rows, 3 is not 5, so row 2, formerly row 4, is selected.
                    emailGroupDlg.dataGridViewR.Rows[selectedRowIndexR.Max() + 1 - selectedRowIndexR.Count].Selected = true;
                }
            }
            bindingSourceMain.ResumeBinding();
            bindingSourceRight.ResumeBinding();
        }
        
      
        /// <summary>
        /// Scrolls a grid back to a saved first row, limited to the grid's new size; for example, a
        /// saved 40 with 25 rows scrolls to 24, while a saved -1 or an empty grid changes nothing.
        /// </summary>
        private void RestoreScrollIndex(DataGridView grid, int index)
        {
            if (index >= 0 && grid.RowCount > 0)
            {
                grid.FirstDisplayedScrollingRowIndex = Math.Min(index, grid.RowCount - 1);
            }
        }

        private void ReBindingDataSource(BindingSource bingdingSource)
        {
            // Passing false tells bound controls that only the items changed, not their structure,
            // so they read the rows again.
            bingdingSource.ResetBindings(false);

        }

        /// <summary>
        /// Handles both find boxes: regulates the typed text, then filters the matching grid
        /// against its unfiltered list.
        /// </summary>
        private void TxtFind_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // Writing the regulated text back can raise TextChanged again, so a nested
                    // pass filters with text that is already regulated.
                    string searchText = ((TextBoxX)sender).Text;
                    ((TextBoxX)sender).Text = searchText = WNVHelperFunction.RegulateTextForEmail(searchText);
                    // Only the box named txtFind drives the left grid; any other sender is treated
                    // as txtFindR.
                    if (((TextBoxX)sender).Name == "txtFind")
                    {
                        this.TxtFind_TextChangedHelper(searchText, emailGroupDlg.dataGridViewL, bindingSourceMain, leftList);
                    }
                    else
                    {
                        this.TxtFind_TextChangedHelper(searchText, emailGroupDlg.dataGridViewR, bindingSourceRight, rightList);
                    }
                }
                else
                {
                    // With no sender nothing is filtered, and the method stops here if the left
                    // find box is empty.
                    if (string.IsNullOrEmpty(this.emailGroupDlg.txtFind.Text))
                    {
                        return;
                    }
                }
                // Filtering can empty a grid, so the Go and Back buttons are recomputed.
                this.EnableDisableControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Rebinds a grid to the entries of listGot whose address contains searchText, ignoring
        /// case, and keeps selected rows that still match.
        /// </summary>
        private void TxtFind_TextChangedHelper(string searchText, DataGridViewX dataGridView, BindingSource source, List<EMailAddressCDC> listGot)
        {
            // Selection is captured by address number before the rebind throws it away.
            var selectedEmailAddressNo = new List<int>();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Selected)
                {
                    int getItsEmailAddressNo = ((EMailAddressCDC)row.DataBoundItem).EmailAddressNo;
                    selectedEmailAddressNo.Add(getItsEmailAddressNo);
                }
            }
            // Both sides are upper-cased with the invariant culture, so "ab" matches "Abc@x", and
            // an empty search matches every entry; the result is a new list, so listGot itself is
            // not changed.
            source.DataSource = listGot.Where(i => i.EmailAddress.ToUpperInvariant().Contains(searchText.ToUpperInvariant())).ToList();
            dataGridView.Refresh();
            source.SuspendBinding();
            dataGridView.ClearSelection();
            // hasSelect stays true until an earlier-selected row is found again; if none is found,
            // the first row is selected, so a grid with rows never ends up with no selection.
            bool hasSelect = true;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int getItsEmailAddressNo = ((EMailAddressCDC)row.DataBoundItem).EmailAddressNo;
                if (selectedEmailAddressNo.Contains(getItsEmailAddressNo))
                {
                    row.Selected = true;
                    hasSelect = false; //mark that at least one selection has been made
                }
            }
            if (hasSelect && dataGridView.Rows.Count != 0)
            {
                dataGridView.Rows[0].Selected = true;
            }
            source.ResumeBinding();
        }

        /// <summary>
        /// Records whether the left button is held during a mouse move over any cell of either
        /// grid; any move without it clears the flag.
        /// </summary>
        private void DataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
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
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// While keepSelection is set, a selection change in either grid is undone: the grid is
        /// cleared and the rows at the indexes saved in selectIndecies are selected again.
        /// Otherwise the grid's current selection is saved, so a change made while dragging with
        /// the left button is reverted.
        /// </summary>
        private void EmailDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (((DataGridViewX)sender).Name == "dataGridViewL")
                {
                    if (keepSelection)
                    {
                        // The handler is detached while restoring, so selecting rows here does not
                        // call it again and overwrite the saved set.
                        emailGroupDlg.dataGridViewL.SelectionChanged -= new EventHandler(EmailDataGridView_SelectionChanged);
                        emailGroupDlg.dataGridViewL.ClearSelection();
                        foreach (DataGridViewRow row in selectIndecies)
                        {
                            emailGroupDlg.dataGridViewL.Rows[row.Index].Selected = true;
                        }
                        emailGroupDlg.dataGridViewL.SelectionChanged += new EventHandler(EmailDataGridView_SelectionChanged);
                    }
                    else
                    {
                        selectIndecies = emailGroupDlg.dataGridViewL.SelectedRows;
                    }
                }
                else
                {
                    if (keepSelection)
                    {
                        emailGroupDlg.dataGridViewR.SelectionChanged -= new EventHandler(EmailDataGridView_SelectionChanged);
                        emailGroupDlg.dataGridViewR.ClearSelection();
                        foreach (DataGridViewRow row in selectIndecies)
                        {
                            emailGroupDlg.dataGridViewR.Rows[row.Index].Selected = true;
                        }
                        emailGroupDlg.dataGridViewR.SelectionChanged += new EventHandler(EmailDataGridView_SelectionChanged);
                    }
                    else
                    {
                        selectIndecies = emailGroupDlg.dataGridViewR.SelectedRows;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Replaces the group name with its regulated form on every change; writing it back raises
        /// this handler again with the regulated text.
        /// </summary>
        private void TxtGroupName_TextChanged(object sender, EventArgs e)
        {
            String str = ((TextBoxX)sender).Text;
            ((TextBoxX)sender).Text = WNVHelperFunction.RegulateTextForEmail(str);
        }
        /// <summary>
        /// Removes line feeds, carriage returns and tabs from the comment, so it stays on one line.
        /// </summary>
        private void TxtComment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribe to prevent multiple textchanges firing and crash WindOI
                emailGroupDlg.txtComment.TextChanged -= new EventHandler(TxtComment_TextChanged);

                // The caret moves back by the number of removed characters, never below zero; for
                // example, pasting a, CR, LF, b with the caret ending at 10 removes two characters
                // and puts the caret at 8.
                int selectionStart = emailGroupDlg.txtComment.SelectionStart;
                string text = emailGroupDlg.txtComment.Text;
                text = text.Replace("\n", string.Empty).Replace('\r'.ToString(), string.Empty);
                text = text.Replace("\t", string.Empty);
                int difference = emailGroupDlg.txtComment.Text.Length - text.Length;
                emailGroupDlg.txtComment.Text = text;
                emailGroupDlg.txtComment.Select(Math.Max(0, selectionStart - difference), 0);
                emailGroupDlg.txtComment.ScrollToCaret();
                emailGroupDlg.txtComment.TextChanged += new EventHandler(TxtComment_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Sets the email icon on the column each time one of its cells is about to paint; senders
        /// of other types are ignored.
        /// </summary>
        private void EmailAddressNameCol_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
            try
            {
                var column = sender as DataGridViewLabelXColumn;
                if (column != null)
                {
                    column.Image = Resources.EmailAddress16;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        #region Button Click Events

        /// <summary>
        /// Closes with OK only after validation passes; on failure the dialog stays open and the
        /// error has already been shown.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidattionOnOK())
                {
                    SaveDialogInformation();
                    // DialogResult is set before Close so it is already in place when ShowDialog
                    // returns.
                    DialogResult = DialogResult.OK;
                    emailGroupDlg.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Cancel leaves the group object unchanged.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                emailGroupDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion

        /// <summary>
        /// this function does the validation if the input for every control is valid or not before closing the dialog.
        /// </summary>
        /// <returns> true if the user input in valid, else false </returns>
        private bool ValidattionOnOK()
        {
            // The checks run in order, each only if the earlier ones passed, so only the first
            // failure is reported and focused: an empty name, a name used by another group, no
            // members, then more than 100 members.
            bool res = true;
            string errString = "";
            if (string.IsNullOrEmpty(emailGroupDlg.txtGroupName.Text))
            {
                res = false;
                errString = errorMessage14;
                emailGroupDlg.txtGroupName.Focus();
            }
            if (res)
            {
                // Names are compared by exact, case-sensitive equality with each group's
                // EmailAddress, and the group being edited is skipped by its own address number.
                foreach (EMailAddressCDC emailAddress in emailGroupList)//should not have same email group name
                {
                    if (emailAddress.EmailAddress == emailGroupDlg.txtGroupName.Text && emailAddress.EmailAddressNo != this.groupEmailAddressNo)
                    {
                        res = false;
                        errString = errorMessage15;
                        emailGroupDlg.txtGroupName.Focus();
                    }
                }
            }
            if (res && ((memEmailAddressNo.Count) == 0))
            {
                res = false;
                errString = errorMessage13;
                emailGroupDlg.dataGridViewL.Focus();
            }
            // The limit includes 100: 100 members pass and 101 fail, with the count inserted into
            // the message.
            if (res && ((memEmailAddressNo.Count) > 100))
            {
                res = false;
                errString = String.Format(errorMessage32, memEmailAddressNo.Count);
                emailGroupDlg.dataGridViewR.Focus();
            }
            if (res == false)
            {
                MessageBox.Show(errString, messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return res;
        }

        /// <summary>
        /// this function initializes the class variables variables.
        /// </summary>
        private void SaveDialogInformation()
        {
            // Writes the edited values into the group object that was passed to the constructor.
            emailGroupCDC.GroupName = this.emailGroupDlg.txtGroupName.Text;
            emailGroupCDC.EmailGroupComment = this.emailGroupDlg.txtComment.Text;
            // The group receives the handler's own member list, in the order the members were
            // added.
            emailGroupCDC.MemAddressNo = memEmailAddressNo;
        }
        #endregion Private Methods
    }
}
