/*
 * Runs a modal dialog for managing picture categories (books). It lists the categories and lets
 * the user add them, rename them in place and delete them, then commits or drops the changes when
 * the dialog closes. The constructor copies PictureManager's category map, its
 * category-to-picture-ID map and its picture pool into local sorted dictionaries, and builds a
 * working browser object. It then blocks in ShowDialog while the button, list and text box events
 * edit those copies. Renaming uses an overlay text box placed over the selected list item. OK
 * deletes the queued picture files and hands the copies to PictureManager, while any other close
 * replays a rename log to undo library-name changes made on picture objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;

namespace WindOINV3.PictureManager.Handlers
{
    /// <summary>
    /// Callers only construct it and then read Result and UpdatedPictureBrowserCDC, because the
    /// constructor shows the dialog and returns after it closes.
    /// </summary>
    public class BookDlgHandler
    {
        private BookDialog m_BookDlg;

        /// <summary>
        /// Working copy of the category map, ordered by ListviewComparer. Its keys are what fill
        /// the list box, and it replaces PictureManager.BookInfoMap only on OK.
        /// </summary>
        private SortedDictionary<string, PictureLibraryInfoCDC> bookInfoMap;

        /// <summary>
        /// Working copy mapping each category name to picture IDs, which are keys of
        /// m_PictureDataPool.
        /// </summary>
        private SortedDictionary<string, List<int>> bookNameToPictureIDMap;

        /// <summary>
        /// Working copy of the picture pool keyed by picture ID; pictures of deleted categories are
        /// removed from it.
        /// </summary>
        private SortedDictionary<int, PictureCDC> m_PictureDataPool;

        private PictureBrowserCDC pictureBrowserCDC;

        /// <summary>
        /// Stays DialogResult.None unless the OK or Cancel handler sets it, so closing by the title
        /// bar counts as not OK.
        /// </summary>
        private DialogResult result;

        /// <summary>
        /// Paths of picture files belonging to deleted categories. Nothing is removed from disk
        /// until OK, so Cancel leaves the files in place.
        /// </summary>
        private List<string> m_PendingDeleteFiles = new List<string>();

        /// <summary>
        /// Undo log of (picture, previous library name) pairs appended by EditLibraryInfo; the
        /// constructor replays it backwards when the dialog closes without OK.
        /// </summary>
        private List<KeyValuePair<PictureCDC, string>> m_RenamedPictures = new List<KeyValuePair<PictureCDC, string>>();

        /// <summary>
        /// Pixel nudge added to the selected item's offset when placing the rename box: 2 to the
        /// right, and 1 down from the constant below.
        /// </summary>
        private const int PIXELS_FOR_X_POINT = 2;

        private const int PIXELS_FOR_Y_POINT = 1;
        /// <summary>
        /// Win32 list-box message that sets the horizontally scrollable width, in pixels, sent by
        /// PopulateBookList.
        /// </summary>
        private const int LB_SETHORIZONTALEXTENT = 0x194;

        /// <summary>
        /// The New button is disabled when the list holds exactly this many categories.
        /// </summary>
        private const int MAX_LIB_COUNT = 50;

        /// <summary>
        /// Returns the working browser object built in the constructor; after OK it is the same
        /// object handed to PictureManager.
        /// </summary>
        public PictureBrowserCDC UpdatedPictureBrowserCDC
        {
            get { return pictureBrowserCDC; }
            set { pictureBrowserCDC = value; }
        }

        public DialogResult Result
        {
            get { return result; }
            set { result = value; }
        }

        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// The copies are made before PopulateBookList because it reads bookInfoMap. ShowDialog
        /// blocks, so when this returns the dialog is closed and Result gives the outcome. The
        /// dictionary copies are new containers, but they hold the same PictureCDC objects as
        /// PictureManager's pool.
        /// </summary>
        public BookDlgHandler(ref PictureBrowserCDC pichdlrpictureBrowserCDC)
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.BookDialog;
            m_BookDlg = (BookDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(m_BookDlg);

            SetToolTipText();

            // Keys are compared with en-US culture rules and StringSort whatever the current
            // culture is, which decides both the list order and what counts as a duplicate name.
            bookInfoMap = new SortedDictionary<string, PictureLibraryInfoCDC>(PictureManager.Default.BookInfoMap, new ListviewComparer(CultureInfo.GetCultureInfo("en-US").CompareInfo, CompareOptions.StringSort));
            bookNameToPictureIDMap = new SortedDictionary<string, List<int>>(PictureManager.Default.BookNameToPictureIDMap);
            m_PictureDataPool = new SortedDictionary<int, PictureCDC>(PictureManager.Default.PictureDataPool);
            // All browser edits go to this new object built from the argument; it reaches
            // PictureManager only through btnOK_Click.
            pictureBrowserCDC = new PictureBrowserCDC(pichdlrpictureBrowserCDC);

            PopulateBookList();

            SubscribeEvents();

            // Nothing is selected after the first fill, so Edit and Delete start disabled.
            EnableDisableButtons();

            m_BookDlg.ShowDialog();

            // Closed without OK (Cancel or the close box): the picture objects are shared with
            // PictureManager, so their renamed library names are put back.
            if (Result != DialogResult.OK)
            {
                // Backwards replay restores the earliest name when a picture was renamed more than
                // once: for entries (pic, "A") then (pic, "B"), "B" is set first and "A" last.
                for (int i = m_RenamedPictures.Count - 1; i >= 0; i--)
                {
                    m_RenamedPictures[i].Key.LibraryName = m_RenamedPictures[i].Value;
                }
            }
        }

        private void SetToolTipText()
        {
            m_BookDlg.btnNewBook.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_ADD_NEW_BOOK_TOOLTIP_TEXT_50");
            m_BookDlg.btnDeleteBook.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_DELETE_SELECTED_BOOK_TOOLTIP_TEXT_50");
            m_BookDlg.btnEditBook.Tooltip = XMLResourceManager.Default.GetMLString("WNV_PM_EDIT_BOOK_TOOLTIP_TEXT_50");
        }

        private void SubscribeEvents()
        {
            m_BookDlg.btnNewBook.Click += new EventHandler(btnNewBook_Click);
            m_BookDlg.btnDeleteBook.Click += new EventHandler(btnDeleteBook_Click);
            m_BookDlg.btnEditBook.Click += new EventHandler(btnEditBook_Click);
            m_BookDlg.lstBookList.SelectedIndexChanged += new EventHandler(lstBookList_SelectedIndexChanged);
            m_BookDlg.btnOK.Click += new EventHandler(btnOK_Click);
            m_BookDlg.btnCancel.Click += new EventHandler(btnCancel_Click);
            m_BookDlg.lstBookList.DoubleClick += new EventHandler(lstBookList_DoubleClick);
            m_BookDlg.lstBookList.KeyUp += new KeyEventHandler(lstBookList_KeyUp);
            m_BookDlg.KeyDown += new KeyEventHandler(m_BookDlg_KeyDown);

            m_BookDlg.txtName.KeyDown += new KeyEventHandler(txtName_KeyDown);
            m_BookDlg.txtName.Leave += new EventHandler(txtName_Leave);
            m_BookDlg.lstBookList.Scroll += new EventHandler(lstBookList_Scroll);
        }

        /// <summary>
        /// The overlay box is positioned only once, so it would drift off its item after a scroll;
        /// an open edit is committed instead.
        /// </summary>
        private void lstBookList_Scroll(object sender, EventArgs e)
        {
            // Leave is detached while committing, so that hiding the box and moving focus to the
            // list do not run txtName_Leave and commit a second time.
            m_BookDlg.txtName.Leave -= new EventHandler(txtName_Leave);
            if (m_BookDlg.txtName.Focused)
            {
                ControlCategoryNameTextbox(false, true);
            }

            m_BookDlg.txtName.Leave += new EventHandler(txtName_Leave);
        }

        /// <summary>
        /// Enter commits the typed name and Escape discards it; other keys only detach and reattach
        /// the Leave handler.
        /// </summary>
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            m_BookDlg.txtName.Leave -= new EventHandler(txtName_Leave);
            if (e.KeyCode == Keys.Return)
            {
                ControlCategoryNameTextbox(false, true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                ControlCategoryNameTextbox(false, false);
            }
            m_BookDlg.txtName.Leave += new EventHandler(txtName_Leave);
        }

        /// <summary>
        /// Commits the name when focus moves elsewhere, passing isFromLeaveEvent so focus is not
        /// pulled back to the list.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            m_BookDlg.txtName.Leave -= new EventHandler(txtName_Leave);
            ControlCategoryNameTextbox(false, true, true);
            m_BookDlg.txtName.Leave += new EventHandler(txtName_Leave);
        }

        /// <summary>
        /// With flagForVisible true it opens the overlay editor over the selected item; otherwise
        /// it closes the editor, renaming first when flagForSetValue is true and the text changed.
        /// flagForSetValue is ignored when opening.
        /// </summary>
        private void ControlCategoryNameTextbox(bool flagForVisible, bool flagForSetValue, bool isFromLeaveEvent = false)
        {
            if (flagForVisible)
            {
                // Clearing the accept and cancel buttons lets Enter and Escape reach
                // txtName_KeyDown instead of clicking OK or Cancel.
                this.m_BookDlg.AcceptButton = null;
                this.m_BookDlg.CancelButton = null;

                m_BookDlg.txtName.Width = m_BookDlg.lstBookList.DisplayRectangle.Width;

                // Requires a selected item; the callers check SelectedIndices.Count before
                // opening.
                Rectangle selectedItemRect = m_BookDlg.lstBookList.GetItemRectangle(m_BookDlg.lstBookList.SelectedIndex);
                m_BookDlg.txtName.Height = selectedItemRect.Height;

                // Example: list at (10,20) and item rectangle at (0,32) give a box at (12,53).
                m_BookDlg.txtName.Location = m_BookDlg.lstBookList.Location + new Size(selectedItemRect.Location) + new Size(PIXELS_FOR_X_POINT, PIXELS_FOR_Y_POINT);

                m_BookDlg.txtName.Text = m_BookDlg.lstBookList.SelectedItem.ToString();
                m_BookDlg.txtName.Show();
                m_BookDlg.txtName.BringToFront();
                m_BookDlg.txtName.Focus();

                m_BookDlg.txtName.ScrollToCaret();
            }
            else
            {
                // Enter and Escape go back to OK and Cancel once the editor closes.
                this.m_BookDlg.AcceptButton = this.m_BookDlg.btnOK;
                this.m_BookDlg.CancelButton = this.m_BookDlg.btnCancel;
                // Nothing is renamed on Escape, on unchanged text or when CheckCategoryName fails;
                // in each case the box is just hidden.
                if (flagForSetValue && !m_BookDlg.txtName.Text.Equals(m_BookDlg.lstBookList.SelectedItem.ToString()))
                {
                    if (CheckCategoryName(m_BookDlg.txtName.Text))
                    {
                        EditLibraryInfo(m_BookDlg.lstBookList.SelectedItem.ToString(), m_BookDlg.txtName.Text);
                        // The key changed, so the list is rebuilt. That clears the selection,
                        // which the next lines set again to the new name.
                        PopulateBookList();
                        m_BookDlg.lstBookList.Invalidate();
                        //To highlight the renamed item in the list 
                        m_BookDlg.lstBookList.SelectedItem = m_BookDlg.txtName.Text;
                    }
                }

                m_BookDlg.txtName.SendToBack();
                m_BookDlg.txtName.Hide();
                if (!isFromLeaveEvent)
                {
                    m_BookDlg.lstBookList.Focus();
                }// when Edit leave we should not set the focus to lstBook.

                EnableDisableButtons();
            }
        }

        /// <summary>
        /// Rejects names that PictureManager's rule refuses and names already in bookInfoMap,
        /// showing an error box for each. It returns false in both cases.
        /// </summary>
        private bool CheckCategoryName(string categoryName)
        {
            bool isNameValid = true;

            if (PictureManager.Default.ValidateLibraryName(categoryName))
            {
                // Uses the map's culture comparer without IgnoreCase, so names that differ only in
                // case are not duplicates.
                if (bookInfoMap.ContainsKey(categoryName))
                {
                    isNameValid = false;
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_DUPLICATE_BOOK_NAME_ERRMSG_50"), XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                isNameValid = false;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PM_BOOK_NAME_CANNOT_CONTAIN_ERRMSG_50"), XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isNameValid;
        }

        /// <summary>
        /// Alt+B moves focus to the category list.
        /// </summary>
        private void m_BookDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.B | Keys.Alt))
            {
                m_BookDlg.lstBookList.Select();
            }
        }

        /// <summary>
        /// F2 starts a rename. Every key is marked handled, not only F2.
        /// </summary>
        private void lstBookList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                BeginEditCategoryName();
            }
            e.Handled = true;
        }

        private void lstBookList_DoubleClick(object sender, EventArgs e)
        {
            BeginEditCategoryName();
        }

        private void BeginEditCategoryName()
        {
            // The "Pic_Lib" category can never be renamed through double-click or F2.
            if (m_BookDlg.lstBookList.SelectedIndices.Count > 0 && !"Pic_Lib".Equals(m_BookDlg.lstBookList.SelectedItem))
            {
                ControlCategoryNameTextbox(true, true);
            }
        }

        /// <summary>
        /// The working copies are simply dropped; the constructor then undoes the logged renames
        /// because Result is not OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            m_BookDlg.Close();
        }

        /// <summary>
        /// Order matters: the queued files are deleted first, then the working copies replace
        /// PictureManager's data, and only then is Result set to OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (string filePath in m_PendingDeleteFiles)
            {
                if (File.Exists(filePath))
                {
                    // Waits with no delay, repeating the check for as long as IsFileInUse reports
                    // the file as in use.
                    while (PictureManager.Default.IsFileInUse(filePath, true)) { }// Locked by another process - Wait !
                    File.Delete(filePath);
                }
            }
            PictureManager.Default.BookInfoMap = bookInfoMap;
            PictureManager.Default.BookNameToPictureIDMap = bookNameToPictureIDMap;
            PictureManager.Default.PictureDataPool = m_PictureDataPool;
            // With no selection, the previous LastSelectedBookName is kept, because
            // UpdatedPictureBrowserCDC is this same object.
            pictureBrowserCDC.LastSelectedBookName = (m_BookDlg.lstBookList.SelectedItems.Count > 0) ? m_BookDlg.lstBookList.SelectedItem.ToString() : this.UpdatedPictureBrowserCDC.LastSelectedBookName;

            this.UpdatedPictureBrowserCDC = pictureBrowserCDC;

            PictureManager.Default.PictureBrowserCDC = pictureBrowserCDC;

            //for sorting the library list.
            var sortedLibraries = from records in pictureBrowserCDC.PictureLibCDCList orderby records.LibraryName select records;
            // Sorting runs after the handover but updates the same browser object that
            // PictureManager was given.
            pictureBrowserCDC.PictureLibCDCList = sortedLibraries.ToList();

            Result = DialogResult.OK;
            m_BookDlg.Close();
        }

        private void lstBookList_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableButtons();
        }

        /// <summary>
        /// There is no "Pic_Lib" check here, because EnableDisableButtons keeps this button
        /// disabled for that entry.
        /// </summary>
        private void btnEditBook_Click(object sender, EventArgs e)
        {
            if (m_BookDlg.lstBookList.SelectedIndices.Count > 0)
            {
                ControlCategoryNameTextbox(true, true);
            }
        }

        /// <summary>
        /// Removes the selected category from all working maps and from the browser data, and
        /// queues its picture files for deletion. The button is enabled only for a deletable
        /// category.
        /// </summary>
        private void btnDeleteBook_Click(object sender, EventArgs e)
        {
            if (m_BookDlg.lstBookList.SelectedIndices.Count > 0)
            {
                bookInfoMap.Remove(m_BookDlg.lstBookList.SelectedItem.ToString());
                // Throws KeyNotFoundException if the category has no entry in the picture-ID map,
                // so every category in bookInfoMap needs one, even an empty list. Only the
                // selected category's picture files are deleted, and that happens on disk only
                // when OK is pressed.
                foreach (int pictureID in bookNameToPictureIDMap[m_BookDlg.lstBookList.SelectedItem.ToString()])
                {
                    //need to delete the picture file also
                    m_PendingDeleteFiles.Add(m_PictureDataPool[pictureID].PictureFilePath);
                    //Remove from master dble list
                    m_PictureDataPool.Remove(pictureID);
                }

                bookNameToPictureIDMap.Remove(m_BookDlg.lstBookList.SelectedItem.ToString());

                foreach (PictureLibraryDataCDC pirobj in pictureBrowserCDC.PictureLibCDCList)
                {
                    if (pirobj.LibraryName == m_BookDlg.lstBookList.SelectedItem.ToString())
                    {
                        //just to make sure that we delete the data only 
                        //from the whole picture library list in question
                        //and not from all
                        if (pirobj.PictureReferneceCDCList != null)
                        {
                            foreach (var pic in pirobj.PictureReferneceCDCList)
                            {
                                pictureBrowserCDC.PicNameToPicture.Remove(pic.PictureName);
                            }
                        }

                        // The break is required: removing from the list being enumerated would
                        // make the next iteration throw InvalidOperationException.
                        pictureBrowserCDC.PictureLibCDCList.Remove(pirobj);
                        break;
                    }
                }

                // Removes the row directly instead of repopulating; the list then has no
                // selection, so the call below disables Edit and Delete.
                m_BookDlg.lstBookList.Items.RemoveAt(m_BookDlg.lstBookList.SelectedIndices[0]);

                if (!PictureManager.Default.IsModified)
                {
                    PictureManager.Default.IsModified = true;
                }
            }
            EnableDisableButtons();
        }

        private void btnNewBook_Click(object sender, EventArgs e)
        {
            // Creates the first free name of the form NewCategoryNN; the new item is not selected.
            CreateNewPictureLiabrary("NewCategory");
            PopulateBookList();
            EnableDisableButtons();
        }

        /// <summary>
        /// Rules: nothing selected or "Pic_Lib" disables Edit and Delete. A category for which
        /// ContainUsedPicture is true can be renamed but not deleted. Any other category can be
        /// both.
        /// </summary>
        private void EnableDisableButtons()
        {
            if (m_BookDlg.lstBookList.SelectedItems.Count == 0
                || "Pic_Lib".Equals(m_BookDlg.lstBookList.SelectedItem))
            {
                m_BookDlg.btnEditBook.Enabled = false;
                m_BookDlg.btnDeleteBook.Enabled = false;
            }
            else if (PictureManager.Default.ContainUsedPicture(m_BookDlg.lstBookList.SelectedItem.ToString()))
            {
                m_BookDlg.btnEditBook.Enabled = true;
                m_BookDlg.btnDeleteBook.Enabled = false;
            }
            else
            {
                m_BookDlg.btnEditBook.Enabled = true;
                m_BookDlg.btnDeleteBook.Enabled = true;
            }

            // New is disabled only when the count equals MAX_LIB_COUNT exactly, and enabled
            // otherwise.
            if (m_BookDlg.lstBookList.Items.Count == MAX_LIB_COUNT)
            {
                m_BookDlg.btnNewBook.Enabled = false;
            }
            else
            {
                m_BookDlg.btnNewBook.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the list from bookInfoMap's keys in comparer order and measures each name with
        /// the list font, so the list can scroll sideways far enough for the widest name.
        /// </summary>
        private void PopulateBookList()
        {
            SizeF sizef = new SizeF();
            int maxWidth = 0;
            m_BookDlg.lstBookList.Items.Clear();
            m_BookDlg.lstBookList.BeginUpdate();
            foreach (string libName in bookInfoMap.Keys)
            {
                m_BookDlg.lstBookList.Items.Add(libName);
                using (Graphics graphics = m_BookDlg.txtName.CreateGraphics())
                {
                    sizef = graphics.MeasureString(libName, m_BookDlg.lstBookList.Font);
                }
                // Example: a measured width of 200.0 gives floor(194.0) = 194, and the largest
                // such value is kept.
                maxWidth = Math.Max(Convert.ToInt32(Math.Floor(sizef.Width * 0.97)), maxWidth);
            }
            m_BookDlg.lstBookList.EndUpdate();
            SendMessage(m_BookDlg.lstBookList.Handle, LB_SETHORIZONTALEXTENT, maxWidth, 0);
        }

        /// <summary>
        /// Moves a category's entries in both maps from the old key to the new one, then updates
        /// every picture, library and reference that carries the old name. Old picture names go to
        /// the undo log. The old name comes from the list, which is filled from bookInfoMap's keys.
        /// </summary>
        public void EditLibraryInfo(string oldlibraryName, string newlibraryName)
        {
            PictureLibraryInfoCDC pictureLibraryInfoCDC = null;
            List<int> picIdList = null;
            if (bookInfoMap.Keys.Contains(oldlibraryName))
            {
                pictureLibraryInfoCDC = bookInfoMap[oldlibraryName];
                if (pictureLibraryInfoCDC == null)
                {
                    pictureLibraryInfoCDC = new PictureLibraryInfoCDC();
                }

                bookInfoMap.Remove(oldlibraryName);
            }
            // Add throws ArgumentException if newlibraryName is already a key; CheckCategoryName
            // rejects such names before this is called.
            bookInfoMap.Add(newlibraryName, pictureLibraryInfoCDC);

            if (bookNameToPictureIDMap.Keys.Contains(oldlibraryName))
            {
                picIdList = bookNameToPictureIDMap[oldlibraryName];
                if (picIdList == null)
                {
                    picIdList = new List<int>();
                }

                bookNameToPictureIDMap.Remove(oldlibraryName);
            }
            bookNameToPictureIDMap.Add(newlibraryName, picIdList);

            foreach (int pictureId in picIdList)
            {
                // The picture's current name is logged before it is overwritten, for the undo
                // replay in the constructor.
                m_RenamedPictures.Add(new KeyValuePair<PictureCDC, string>(m_PictureDataPool[pictureId], m_PictureDataPool[pictureId].LibraryName));
                m_PictureDataPool[pictureId].LibraryName = newlibraryName;
            }

            if (pictureBrowserCDC != null && pictureBrowserCDC.PictureLibCDCList != null)
            {
                foreach (PictureLibraryDataCDC picLibObj in pictureBrowserCDC.PictureLibCDCList)
                {
                    if (picLibObj.LibraryName == oldlibraryName)
                    {
                        picLibObj.LibraryName = newlibraryName;
                        if (picLibObj.PictureReferneceCDCList != null)
                        {
                            foreach (PictureReferneceCDC oldPicObj in picLibObj.PictureReferneceCDCList)
                            {
                                if (oldPicObj.LibraryName == oldlibraryName)
                                {
                                    oldPicObj.LibraryName = newlibraryName;
                                    // IsModified is set only when at least one picture reference
                                    // is renamed, so renaming an empty category leaves the flag
                                    // unchanged.
                                    if (!PictureManager.Default.IsModified)
                                    {
                                        PictureManager.Default.IsModified = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // These pictures are also logged, with oldlibraryName as the name to restore.
                foreach (var picObj in pictureBrowserCDC.PicNameToPicture)
                {
                    if (picObj.Value.LibraryName == oldlibraryName)
                    {
                        m_RenamedPictures.Add(new KeyValuePair<PictureCDC, string>(picObj.Value, oldlibraryName));
                        picObj.Value.LibraryName = newlibraryName;
                    }
                }
            }
        }

        /// <summary>
        /// Appends "01", then increments the numeric suffix until the name is free. Example: with
        /// NewCategory01 and NewCategory02 taken, the result is NewCategory03. The loop itself
        /// always builds names on the literal "NewCategory" prefix. After 99, the names go on as
        /// NewCategory100 and up, because PadLeft has no effect on three digits.
        /// </summary>
        public void CreateNewPictureLiabrary(string libName)
        {
            int sequenceNum = 0;
            int defaultSequenceNum = 1;

            libName = libName + defaultSequenceNum.ToString().PadLeft(2, '0');

            while (bookInfoMap.Keys.Contains(libName))
            {
                if (Int32.TryParse(libName.Substring("NewCategory".Length, (libName.Length - "NewCategory".Length)), out sequenceNum))
                {
                    libName = "NewCategory" + (sequenceNum + 1).ToString().PadLeft(2, '0');
                }
                else
                {
                    // A suffix that does not parse restarts the numbering from 01.
                    libName = "NewCategory" + defaultSequenceNum.ToString().PadLeft(2, '0');
                }
            }

            // If PictureManager rejects the generated name, nothing is added and IsModified is not
            // touched.
            if (PictureManager.Default.ValidateLibraryName(libName))
            {
                PictureLibraryInfoCDC pictureLibraryInfoCDC = new PictureLibraryInfoCDC();
                pictureLibraryInfoCDC.LibraryName = libName;
                AddLibraryInfo(pictureLibraryInfoCDC);

                if (!PictureManager.Default.IsModified)
                {
                    PictureManager.Default.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Registers a new category in both maps with an empty picture-ID list and adds a matching
        /// empty library to the browser data. Both Add calls throw if the name is already a key, so
        /// the name must be new, as CreateNewPictureLiabrary's loop ensures.
        /// </summary>
        private void AddLibraryInfo(PictureLibraryInfoCDC LibInfoCDC)
        {
            PictureLibraryInfoCDC pictureLibraryInfoCDC = null;
            List<int> picIdList = null;
            if (bookInfoMap.Keys.Contains(LibInfoCDC.LibraryName))
            {
                pictureLibraryInfoCDC = bookInfoMap[LibInfoCDC.LibraryName];
            }
            if (pictureLibraryInfoCDC == null)
            {
                // Stores a copy built from the argument rather than the argument itself.
                pictureLibraryInfoCDC = new PictureLibraryInfoCDC(LibInfoCDC);
            }
            bookInfoMap.Add(LibInfoCDC.LibraryName, pictureLibraryInfoCDC);

            if (bookNameToPictureIDMap.Keys.Contains(LibInfoCDC.LibraryName))
            {
                picIdList = bookNameToPictureIDMap[LibInfoCDC.LibraryName];
            }
            if (picIdList == null)
            {
                picIdList = new List<int>();
            }
            else
            {
                picIdList.Clear();
            }
            bookNameToPictureIDMap.Add(LibInfoCDC.LibraryName, picIdList);

            PictureLibraryDataCDC picLibDataCDC = new PictureLibraryDataCDC();
            picLibDataCDC.LibraryName = LibInfoCDC.LibraryName;
            pictureBrowserCDC.PictureLibCDCList.Add(picLibDataCDC);
        }

        /// <summary>
        /// Orders category names with a fixed CompareInfo and options. With StringSort, hyphens and
        /// apostrophes sort as symbols ahead of letters and digits.
        /// </summary>
        private class ListviewComparer : IComparer<string>
        {
            private CompareInfo myComp;
            private CompareOptions myOptions;

            public ListviewComparer(CompareInfo cmpi, CompareOptions options)
            {
                myComp = cmpi;
                myOptions = options;
            }

            /// <summary>
            /// Equal strings return 0 at once, and null sorts before any non-null string. Otherwise
            /// the result comes from culture comparison with the stored options.
            /// </summary>
            public int Compare(string a, string b)
            {
                if (a == b)
                    return 0;
                if (a == null)
                    return -1;
                if (b == null)
                    return 1;

                if ((a is string) && (b is string))
                    return myComp.Compare(a, b, myOptions);

                throw new ArgumentException("a and b should be strings.");
            }
        }

    }
}
