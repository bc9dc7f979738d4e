using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using Enums = WindLDR.Globals.Enums;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class is used to provide Find and Replace functionality.
    /// </summary>
    internal class FindReplaceDialogHandler
    {
        #region Private Member Variables

        private FindReplaceDialog findReplaceDialog;
        private string prevReqItem = string.Empty;
        private TextBrowserDialogHandler textBrowserDialogHandler;
        private int colIndex;
        private int rowIndex;
        private int NoOfFounds;
        private bool ReplaceAllClick;

        #endregion

        #region Public Variables

        public FindReplaceDialog FindReplaceDialog { get { return findReplaceDialog; } }

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="textBrowserDialogHandler"></param>
        public FindReplaceDialogHandler(TextBrowserDialogHandler textBrowserDialogHandler)
        {
            this.textBrowserDialogHandler = textBrowserDialogHandler;
            Init();
        }
        #endregion

        #region METHODS

        /// <summary>
        /// This method initializes the class.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.FindReplaceDialog;
            findReplaceDialog = (FindReplaceDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(findReplaceDialog);
            // Enter triggers Next/Replace and Esc triggers Close.
            this.findReplaceDialog.AcceptButton = findReplaceDialog.btnNextReplace;
            this.findReplaceDialog.CancelButton = findReplaceDialog.btnClose;
            // The handler's Find flag picks Find or Replace mode. Find mode hides the replacement
            // field, its label and Replace All, and turns the main button into Next.
            if (textBrowserDialogHandler.Find)// Depending on Find Denote DialogTitle,Hide few controls
            {
                findReplaceDialog.Text = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_FIND_DLG_TITLE_50");
                this.findReplaceDialog.txtBoxReplaceWith.Visible = false;
                this.findReplaceDialog.labelX2.Visible = false;
                this.findReplaceDialog.btnReplaceAll.Visible = false;
                this.findReplaceDialog.btnNextReplace.Text = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_NEXT_50");
            }
            if (!textBrowserDialogHandler.Find)// Depending on Find Denote DialogTitle,display few controls
            {
                findReplaceDialog.Text = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_REPLACE_DLG_TITLE_50");
                this.findReplaceDialog.btnNextReplace.Text = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_REPLACE_50");
            }
            SubscribeEvents();
            initializeIndices();
            // Shown without blocking and owned by the text manager window, so the grid stays
            // usable while searching.
            this.findReplaceDialog.Show(textBrowserDialogHandler.TextManagerDlg);
        }

        /// <summary>
        /// This method register the event handlers.
        /// </summary>
        private void SubscribeEvents()
        {
            this.findReplaceDialog.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            this.findReplaceDialog.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.findReplaceDialog.btnNextReplace.Click += new System.EventHandler(this.btnNextReplace_Click);
            this.findReplaceDialog.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.findReplaceDialog_FormClosing);
            this.findReplaceDialog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.findReplaceDialog_FormClosed);
            this.findReplaceDialog.chkBoxMatchCase.CheckedChanged += new System.EventHandler(this.chkBoxMatchCase_CheckedChanged);
            this.findReplaceDialog.chkBoxMatchWholeWords.CheckedChanged += new System.EventHandler(this.chkBoxMatchWholeWords_CheckedChanged);
        }

        /// <summary>
        /// This method is used to handle Match Whole Words event. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxMatchWholeWords_CheckedChanged(object sender, EventArgs e)
        { initializeIndices(); }
        /// <summary>
        /// This method is used to handle Match Case event. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxMatchCase_CheckedChanged(object sender, EventArgs e)
        { initializeIndices(); }

        /// <summary>
        /// This method will initialize the Row and Col indices
        /// </summary>
        private void initializeIndices()
        {
            // Clearing NoOfFounds as well lets the "no match" message appear again after a
            // restart.
            colIndex = 0;
            rowIndex = 0;
            NoOfFounds = 0;
        }

        /// <summary>
        /// This function will be called when Find&Replace dialog gets closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void findReplaceDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set on both closing and closed, so the flags are restored however the dialog is
            // dismissed.
            textBrowserDialogHandler.FindTemp = true;//Sets the value so that next time when we try to find/replace we again display the find&replace dlg
            textBrowserDialogHandler.ReplaceTemp = true;
        }

        /// <summary>
        /// This function will be called when the Find&Replace dialog is closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void findReplaceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            textBrowserDialogHandler.FindTemp = true;//Sets the value so that next time when we try to find/replace we again display the find&replace dlg
            textBrowserDialogHandler.ReplaceTemp = true;
        }

        /// <summary>
        /// This method is used to handle next button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextReplace_Click(object sender, EventArgs e)
        {
            try
            {
                string textHave = this.findReplaceDialog.txtBoxFind.Text;
                // New search text restarts the scan from the first cell. Repeating the same text
                // continues from the last match.
                if (prevReqItem == string.Empty || prevReqItem != textHave)
                {
                    initializeIndices();
                }
                Find(textHave);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This method is used to find the text in the textbrowser
        /// </summary>
        /// <param name="Item">Item to be find</param>
        /// <returns>True on Success/False otherwise</returns>
        private bool Find(string Item)
        {
            string reqItem = Item;
            int i = 0;
            int j = 0;
            int matchFound = 0;
            int ColumnCount = textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Columns.Count;
            int RowCount = textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows.Count;
            // Commits any cell still being edited so the search reads the value the user sees, not
            // the one from before the edit.
            textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.EndEdit();
            // Scans column by column, top to bottom within each column, starting from the saved
            // (colIndex, rowIndex) so each call resumes just below the previous match.
            for (i = colIndex; i < ColumnCount; i++)
            {
                for (j = rowIndex; j < RowCount; j++)
                {
                    if (textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows[j].Cells[i].Value != null)
                    {
                        if (findReplaceDialog.chkBoxMatchCase.Checked == true && findReplaceDialog.chkBoxMatchWholeWords.Checked == true)// To check a Item with match case and match whole word
                        {
                            // With both options set the cell must equal the search text exactly,
                            // including case.
                            if (reqItem == textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows[j].Cells[i].Value.ToString())
                            {
                                matchFound = 1;
                                NoOfFounds++;
                                break;
                            }
                            else
                                continue;
                        }
                        else if (findReplaceDialog.chkBoxMatchCase.Checked == true)// To check a Item with match case 
                        {
                            if (textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows[j].Cells[i].Value.ToString().Contains(reqItem))
                            {
                                matchFound = 1;
                                NoOfFounds++;
                                break;
                            }
                            else
                                continue;
                        }
                        else if (findReplaceDialog.chkBoxMatchWholeWords.Checked == true)// To check a Item with match whole word
                        {
                            string findtext = textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows[j].Cells[i].Value.ToString();
                            // Whole-word here means the entire cell must equal the search text,
                            // ignoring case.
                            if (findtext.Length == reqItem.Length && findtext.Equals(reqItem, StringComparison.InvariantCultureIgnoreCase))
                            {
                                matchFound = 1;
                                NoOfFounds++;
                                break;
                            }
                            else
                                continue;
                        }
                        else// To check a Item without match case and match whole word
                        {
                            string bs = textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows[j].Cells[i].Value.ToString();

                            try
                            {
                                if (bs.ToLowerInvariant().Contains(reqItem.ToLowerInvariant()))
                                {
                                    int index = bs.ToLowerInvariant().IndexOf(reqItem.ToLowerInvariant());
                                    // Checks that the text at the matching position equals the
                                    // search text ignoring case before counting it as a hit.
                                    if (bs.Substring(index, reqItem.Length).Equals(reqItem, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        matchFound = 1;
                                        NoOfFounds++;
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
                // On a match the inner break leaves j on the matching row and the outer break
                // below keeps i on its column; both are used for the replacement and for the
                // resume position.
                if (matchFound == 1)
                {
                    if (textBrowserDialogHandler.Find == false)// Replace mode: replace the found text
                    {
                        string replaceText = findReplaceDialog.txtBoxReplaceWith.Text;
                        string OldText = textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows[j].Cells[i].Value.ToString();
                        if (findReplaceDialog.chkBoxMatchCase.Checked == true && findReplaceDialog.chkBoxMatchWholeWords.Checked == true)// To check a Item with match case and match whole word
                        {
                            // With both options set the whole cell equalled the search text, so
                            // the entire value is swapped.
                            OldText = replaceText;
                        }
                        else if (findReplaceDialog.chkBoxMatchCase.Checked == true)// To check a Item with match case 
                        {
                            // Replaces every case-exact occurrence in the cell, not only the
                            // first.
                            OldText = OldText.Replace(reqItem, replaceText);
                        }
                        else if (findReplaceDialog.chkBoxMatchWholeWords.Checked == true)// To check a Item with match whole word
                        {
                            OldText = replaceText;
                        }
                        else
                        {
                            // Finds the match ignoring case, then replaces every occurrence in
                            // any casing. For example, in "Abc abc ABC" a search for "abc"
                            // replaces "Abc", "abc" and "ABC".
                            int stringPosition = OldText.IndexOf(reqItem, StringComparison.OrdinalIgnoreCase);
                            int length = reqItem.Length;
                            string strTobeReplaced = OldText.Substring(stringPosition, length);
                            OldText = Regex.Replace(OldText, Regex.Escape(reqItem), m => replaceText, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                        }
                        //for single replace
                        textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows[j].Cells[i].Value = OldText;
                        // The message model is keyed by (column, row), the same order as i and j
                        // here, and is kept in step with the grid cell. A missing key throws, and
                        // the callers' handlers log it.
                        textBrowserDialogHandler.MessageBrowserCDC.MessageRefDic[Tuple.Create(i, j)].Message = OldText;
                    }
                    // Replace All skips selecting and scrolling, so only the replacements happen
                    // while the loop runs.
                    if (ReplaceAllClick)
                        break;
                    FocusTheCell(j, i);
                    break;
                }
                // Only the first column scanned resumes mid-column; every later column starts
                // again from row 0.
                rowIndex = 0;
            }
            // "No match" is reported only if this call found nothing and nothing was found since
            // the last reset. A search that runs off the end after earlier hits goes to the
            // wrap-around branch instead.
            if (matchFound == 0 && NoOfFounds == 0)
            {
                string msgTitle = string.Empty;
                if (textBrowserDialogHandler.Find == true)
                    msgTitle = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_FIND_DLG_TITLE_50");
                else
                    msgTitle = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_REPLACE_DLG_TITLE_50");
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_CANNOT_FIND_A_MATCH_50"), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                prevReqItem = reqItem;
                if (j != RowCount)
                {
                    // Resumes on the row below the match in the same column.
                    rowIndex = j + 1;
                    colIndex = i;
                }
                else if (i != ColumnCount)
                {
                    rowIndex = 0;
                    colIndex = i + 1;
                }
                else
                {
                    // Nothing more was found after earlier hits, so the search wraps to the first
                    // cell. Next/Replace searches again from the top at once. Replace All does
                    // not, so its loop ends when this call returns false.
                    initializeIndices();
                    if (!ReplaceAllClick)
                        Find(reqItem);
                }
            }
            if (matchFound == 0)
                return false;
            else
                return true;

        }
        /// <summary>
        ///If sucessfullly Find's something focus needs to be there if user press next
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void FocusTheCell(int row, int col)
        {
            textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.ClearSelection();
            textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.Rows[row].Cells[col].Selected = true;
            textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.FirstDisplayedScrollingRowIndex = row;
            textBrowserDialogHandler.TextManagerDlg.dataGridTextManager.FirstDisplayedScrollingColumnIndex = col;
        }

        /// <summary>
        /// This function will close the find&replace dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            findReplaceDialog.Close();
        }

        /// <summary>
        /// This method is used to handle replace all button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            try
            {
                ReplaceAllClick = true;
                string textHave = this.findReplaceDialog.txtBoxFind.Text;
                int total = 0;
                // Like Next, a new search text starts from the first cell; otherwise Replace All
                // starts from the last match position.
                if (prevReqItem == string.Empty || prevReqItem != textHave)
                {
                    initializeIndices();
                }
                // Each successful Find replaces one cell and moves the resume position past it.
                // The loop ends on the first call that finds nothing, so total counts the cells
                // changed.
                while (Find(textHave))
                {
                    total++;
                }
                // No summary is shown when total is 0. In that case Find has already reported that
                // no match was found, unless there were earlier hits.
                if (total > 0)
                {
                    string msgTitle = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_REPLACE_DLG_TITLE_50");
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_REPLACE_ALL_MSG_50").Replace("{0}", total.ToString()), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Enums.ErrorType.Exception), null);
            }
            finally
            {
                // Reset even after an exception, so later Next/Replace clicks select and scroll to
                // their matches again.
                ReplaceAllClick = false;
            }
        }
        #endregion
    }
}
