/*
 * Edits a table of application names numbered 0 to 255 and stores it in
 * ParameterInfo.ApplicationInfo. The constructor builds the dialog, fills a 256-row grid from the
 * current dictionary and then blocks in ShowDialog. Closing the dialog by any route rebuilds
 * ApplicationInfo from every non-empty name cell. Names are typed in a floating text box placed
 * over a name cell on double-click. An edit is committed on Enter or when focus leaves, after
 * leading-digit and duplicate checks. Import reads "number<TAB>name" lines from a UTF-16 text
 * file, Export writes the same format, and Delete clears the names of selected rows.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.PictureManager.Handlers; 

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// DRAVEVIOConfigureApplicationDlgHandler
    /// </summary>
    public class DRAVEVIOConfigureApplicationDlgHandler
    {
        #region Data Members

        /// <summary>
        /// Created in Init and used by every handler, so a handler can run only after Init has
        /// assigned it.
        /// </summary>
        private DRAVEVIOTotalFlowConfigureDialog dravevioConfigureApplicationDialog;
        /// <summary>
        /// Column 0 holds the row number as a decimal string and column 1 holds the name.
        /// IsUpdateDataGridView writes column index 1 directly rather than through this constant,
        /// so both must stay in step.
        /// </summary>
        private const int nameColumn = 1;
        private const int numberColumn = 0;

        /// Accept character as below
        private const int spaceASCII = 32;
        private const int minusASCII = 45;
        private const int zeroASCII = 48;
        private const int nineASCII = 57;
        private const int semiASCII = 59;
        private const int zASCII = 90;
        private const int bkslashASCII = 92;
        private const int arrowASCII = 94;
        private const int delASCII = 127;
        private const int backASCII = 8;
        /// <summary>
        /// Character whitelist for typed names. It admits 0x20-0x22, 0x25-0x29, the comma, digits,
        /// 0x3B-0x5A, the backslash, 0x5E-0x7F and backspace, so it excludes '#', '$', '*', '+',
        /// '-', '.', '/', ':', '[', ']' and lowercase letters below '^'. IsValidChar applies the
        /// same check, so typed and imported names are filtered alike.
        /// </summary>
        private const string ACCEPT_CHAR = "[\\x20-\\x22]|[\\x25-\\x29]|[\\x30-\\x39]|[\\x3B-\\x5A]|[\\x5E-\\x7F]|[\\x5C]|[\\x08]|[\\x2C]" ;
        /// <summary>
        /// Highest application number, so the grid always has maxID + 1 = 256 rows with indexes 0
        /// to 255. Imported numbers outside this range are rejected.
        /// </summary>
        private const int maxID = 255;
        /// <summary>
        /// Maximum name length in characters. Filtered typed text and imported names are cut to
        /// this length.
        /// </summary>
        private const int maxLength = 40;
        /// <summary>
        /// Default file name offered by the export save dialog.
        /// </summary>
        private const string exportFileName= "ApplicationName";

        /// <summary>
        /// Replaced by the constructor argument, so the results are written into the caller's
        /// object.
        /// </summary>
        CDC.ParameterInfo parameterInfo = new CDC.ParameterInfo();
        /// <summary>
        /// A name whose first character, after trimming, is a digit is rejected on Enter, on focus
        /// loss and on import. In .NET, \d also matches non-ASCII Unicode decimal digits.
        /// </summary>
        Regex beginsNumber = new Regex(@"^\d", RegexOptions.CultureInvariant);
        /// <summary>
        /// Rebuilt empty on each TextBox_Leave and filled with the names of the other rows.
        /// </summary>
        HashSet<string> appNameHash = new HashSet<string>();
        /// <summary>
        /// The same filter string is used by both the import and the export file dialogs.
        /// </summary>
        string fileFilter = XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_CONFIGURE_TEXT_FILE_FILTER");
        string title = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        #endregion


        #region Constructor
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameterInfo"></param>
        public DRAVEVIOConfigureApplicationDlgHandler(CDC.ParameterInfo parameterInfo)
        {
            // Assigned before Init because Init shows the dialog, and its handlers read this
            // object.
            this.parameterInfo = parameterInfo;
            // Init blocks in ShowDialog, so the constructor returns only after FormClosed has
            // written the edited names back into parameterInfo.ApplicationInfo.
            Init();
        }

        #endregion

        /// <summary>
        /// create dialog
        /// </summary>
        private void Init()
        {
            // The factory reads DialogType when CreateDialog runs, so the type must be set first
            // for the cast on the next line to succeed.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.DRAVEVIOTotalFlowConfigureDialog;
            dravevioConfigureApplicationDialog = (DRAVEVIOTotalFlowConfigureDialog)DialogFactory.Default.CreateDialog();
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(dravevioConfigureApplicationDialog);
            // Handlers and grid rows are set up before ShowDialog, because ShowDialog does not
            // return until the dialog closes.
            SubscribeEvents();
            SetDatagridView();
            dravevioConfigureApplicationDialog.ShowDialog();
        }

        /// <summary>
        /// Initilize Data grid view
        /// </summary>
        private void InitDataGridView()
        {
            // Adds 256 rows. Rows[i] addresses the row just added only if the grid starts empty.
            for (int i = 0; i <= maxID; i++)
            {
                dravevioConfigureApplicationDialog.dataGridView.Rows.Add();
                dravevioConfigureApplicationDialog.dataGridView.Rows[i].Cells[numberColumn].Value = i.ToString();
                // Uses an empty string rather than null, because later code calls Value.ToString()
                // on every name cell.
                dravevioConfigureApplicationDialog.dataGridView.Rows[i].Cells[nameColumn].Value = string.Empty;
            }
        }

        /// <summary>
        /// AppName is 40 byte
        /// </summary>
        private void SetDatagridView()
        {
            string no = string.Empty;
            string name = string.Empty;
            InitDataGridView();
            // Overwrites the placeholder rows with the stored names. Every key must lie between 0
            // and 255, since only those row indexes exist.
            if (parameterInfo.ApplicationInfo.Count > 0)
            {
                foreach (KeyValuePair<int, string> item in parameterInfo.ApplicationInfo)
                {
                    no = item.Key.ToString();
                    name = item.Value;
                    dravevioConfigureApplicationDialog.dataGridView.Rows[item.Key].Cells[numberColumn].Value = no;
                    dravevioConfigureApplicationDialog.dataGridView.Rows[item.Key].Cells[nameColumn].Value = name;
                }
            }
        }

        private void SubscribeEvents()
        {
            // There is no cancel path: OK only closes the dialog, and the FormClosed handler saves
            // the grid on every close.
            dravevioConfigureApplicationDialog.btnOK.Click += BtnOk_Click;
            dravevioConfigureApplicationDialog.btnImport.Click += BtnImport_Click;
            dravevioConfigureApplicationDialog.btnExport.Click += BtnExport_Click;
            dravevioConfigureApplicationDialog.btnDelete.Click += BtnDelete_Click;
            dravevioConfigureApplicationDialog.dataGridView.CellDoubleClick += Double_Click;
            // Scrolling and resizing both hide the floating editor, because its fixed location
            // would no longer match the cell.
            dravevioConfigureApplicationDialog.dataGridView.Scroll += DataGridView_Scroll;
            dravevioConfigureApplicationDialog.textBox.Leave += TextBox_Leave;
            dravevioConfigureApplicationDialog.textBox.KeyPress += TextName_KeyPress;
            dravevioConfigureApplicationDialog.textBox.TextChanged += TextBox_TextChanged;
            dravevioConfigureApplicationDialog.FormClosed += Dialog_FormClosed;
            dravevioConfigureApplicationDialog.SizeChanged += Size_FormChanged;
        }

        private void Size_FormChanged(object sender, EventArgs e)
        {
            // An edit in progress is discarded: the text box is reset to the current row's stored
            // name and hidden. Nothing is written to the grid.
            if (dravevioConfigureApplicationDialog.textBox.Visible == true)
            {
                string name = dravevioConfigureApplicationDialog.dataGridView.CurrentRow.Cells[nameColumn].Value.ToString();
                dravevioConfigureApplicationDialog.textBox.Text = name;
                dravevioConfigureApplicationDialog.textBox.Visible = false;
            }
        }

        /// <summary>
        /// configure dialog closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try 
            {
                // Runs on every close, including OK, the window's close box and Alt+F4, so the
                // grid contents always replace ApplicationInfo.
                SetCDCData();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Check Alpha and Number and space
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting textbox.Text below raises TextChanged again. The handler detaches itself
                // so it does not re-enter, and the finally block reattaches it.
                dravevioConfigureApplicationDialog.textBox.TextChanged -= TextBox_TextChanged;
                int deleteCount = 0;
                int positionNumber = 0;
                string text = string.Empty;
                string rule = string.Empty;
                var textbox = sender as TextBox;

                rule = ACCEPT_CHAR;
    
                // Keeps only characters for which IsInvalidCharacter returns false against
                // ACCEPT_CHAR, in their original order.
                for (int i = 0; i < textbox.TextLength; i++)
                {
                    if (!WNVHelperFunction.IsInvalidCharacter(textbox.Text[i], rule))
                    {
                        text += textbox.Text[i].ToString();
                    }
                }
                // Rewrites the box only when a character was removed. The 40-character cut
                // therefore applies only on this branch, and text without rejected characters is
                // not shortened here.
                if (text != textbox.Text)
                {
                    deleteCount = textbox.Text.Length - text.Length;
                    // The caret is moved back by the number of removed characters. For example,
                    // with "ab#c" and the caret at 4, the filtered text is "abc", deleteCount is 1
                    // and the caret goes to 3.
                    positionNumber = textbox.SelectionStart - deleteCount;
                    if (text.Length > maxLength)
                    {
                        text = text.Substring(0, maxLength);
                    }
                    textbox.Text = text;
                    textbox.SelectionStart = positionNumber;
                }

            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
            finally
            {
                // Runs even when an exception was logged, so filtering stays active for the next
                // keystroke.
                dravevioConfigureApplicationDialog.textBox.TextChanged += TextBox_TextChanged;
            }
        }

        /// <summary>
        /// textbox hide when dtagridview scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Same discard-and-hide step as on resize: uncommitted text is replaced by the
                // current row's name.
                if (dravevioConfigureApplicationDialog.textBox.Visible == true)
                {
                    string name = dravevioConfigureApplicationDialog.dataGridView.CurrentRow.Cells[nameColumn].Value.ToString();
                    dravevioConfigureApplicationDialog.textBox.Text = name;
                    dravevioConfigureApplicationDialog.textBox.Visible = false;
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosed, which saves the grid through SetCDCData.
                dravevioConfigureApplicationDialog.Close();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// set data set to project data
        /// </summary>
        private void SetCDCData()
        {
            // Builds a new dictionary from the grid instead of changing the old one, so names
            // cleared in the grid drop out of the result.
            Dictionary<int, string> ApplicationInfo = new Dictionary<int, string>();
            for (int i = 0; i < dravevioConfigureApplicationDialog.dataGridView.Rows.Count; i++)
            {
                // Empty names are skipped. The number column holds values 0 to 255, one per row,
                // so Add never meets a duplicate key.
                if (!string.IsNullOrEmpty(dravevioConfigureApplicationDialog.dataGridView.Rows[i].Cells[nameColumn].Value.ToString()))
                {
                    string name = dravevioConfigureApplicationDialog.dataGridView.Rows[i].Cells[nameColumn].Value.ToString();
                    int number = Convert.ToInt32(dravevioConfigureApplicationDialog.dataGridView.Rows[i].Cells[numberColumn].Value);
                    ApplicationInfo.Add(number, name);
                }
            }
            // Replaces the caller's dictionary reference. Nothing is written back to the caller
            // until the dialog closes.
            parameterInfo.ApplicationInfo = ApplicationInfo;
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                dravevioConfigureApplicationDialog.DialogResult = DialogResult.Cancel;
                dravevioConfigureApplicationDialog.Close();
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// remove invalid char
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string FormatAppName(string name)
        {
            // Drops every character that IsValidChar rejects and keeps the others in order,
            // without trimming or length limits. For example, "A#B" becomes "AB", and an empty
            // input gives an empty string.
            StringBuilder appName = new StringBuilder();
            string strName = name;                            
            for (int i = 0; i < strName.Length; i++)
            {
                char sChar = strName[i];
                if (IsValidChar(sChar))
                {
                    appName.Append(sChar);
                }
            }
            return appName.ToString();
        }

        /// <summary>
        /// IsValidChar
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool IsValidChar(char c)
        {
            bool result = false;
            // A character is accepted if it passes the same ACCEPT_CHAR check as typed names.
            if (!WNVHelperFunction.IsInvalidCharacter(c, ACCEPT_CHAR))
            {
                result = true;
            }
            return result;
        }

        private void BtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = fileFilter;
                openFileDialog.RestoreDirectory = true;
                string message = string.Empty;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    List<string> importData = new List<string>();
                    // Distinct removes lines that are exactly identical, keeping the first
                    // occurrence. Lines that differ only in spacing or number format, such as "7"
                    // and "007", are both kept.
                    List<string> lines = ReadTxtFile(openFileDialog.FileName).Distinct().ToList();
                    // A snapshot taken once before the loop. Overwrite prompts compare against the
                    // grid as it was before the import, while IsUpdateDataGridView reads the live
                    // grid.
                    Dictionary<string, string> allSettedName = GetAllSettedNameInGridView();
                    // Set by YesToAll. After that, every later valid line is applied without a
                    // prompt.
                    bool doUpdateALL = false;
                    // i is the 1-based line number in the de-duplicated list, used in error
                    // messages. Lines that are skipped with No still increment it before continue.
                    int i = 1;
                    string no = string.Empty;
                    string newName;
                    NameNumberValidation txtValidation = NameNumberValidation.Both;

                    foreach (string line in lines)
                    {
                        newName = string.Empty;
                        txtValidation = GetTxtValidation(line, ref newName, ref no);
                        // Only fully valid lines change the grid. The first invalid line shows an
                        // error and stops the import, and lines already applied stay in the grid.
                        if (txtValidation == NameNumberValidation.None)
                        {
                            if (doUpdateALL)
                            {
                                if (this.IsUpdateDataGridView(no, newName, i.ToString()))
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // A prompt appears only when the row already has a different name.
                                // An empty row, or a row with the same name, is written directly
                                // in the else branch below.
                                if (allSettedName.ContainsKey(no) && newName != allSettedName[no])
                                {
                                    DRAVEVIOImportConfrimDlgHandler dialog = new DRAVEVIOImportConfrimDlgHandler(allSettedName[no], newName, no, no);
                                    ConfirmationDialogBoxResult confirmResult = dialog.DialogResult;
                                    // Yes, YesToAll, No and Cancel are the four results handled.
                                    // Yes and YesToAll still go through the duplicate-name check
                                    // in IsUpdateDataGridView.
                                    if (confirmResult == ConfirmationDialogBoxResult.Yes)
                                    {
                                        if (this.IsUpdateDataGridView(no, newName, i.ToString()))
                                        {
                                            break;
                                        }
                                    }
                                    else if (confirmResult == ConfirmationDialogBoxResult.YesToAll)
                                    {
                                        doUpdateALL = true;
                                        if (this.IsUpdateDataGridView(no, newName, i.ToString()))
                                        {
                                            break;
                                        }
                                    }
                                    else if (confirmResult == ConfirmationDialogBoxResult.No)
                                    {
                                        // No skips this line and continues with the next.
                                        i++;
                                        continue;
                                    }
                                    else if (confirmResult == ConfirmationDialogBoxResult.Cancel)
                                    {
                                        // Cancel stops the import at this line. Changes made for
                                        // earlier lines are kept.
                                        break;
                                    }
                                }

                                else
                                {
                                    // A line with only a number, or whose name filters to nothing,
                                    // gives an empty newName. For an empty row this writes an
                                    // empty name, which leaves the row unchanged.
                                    if (this.IsUpdateDataGridView(no, newName, i.ToString()))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        else if (txtValidation == NameNumberValidation.Number || txtValidation == NameNumberValidation.Both)
                        {
                            // Both is reported as a number error. A blank line gives an empty
                            // number field, fails parsing and stops the import here.
                            message = string.Format(XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_INVALID_NO_MSG_50"), i);
                            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        else if (txtValidation == NameNumberValidation.Name)
                        {
                            message = string.Format(XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_INVALID_NAME_MSG_50"), i);
                            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        // Counts every processed line, including applied ones, so messages show
                        // the 1-based position in the de-duplicated list.
                        i++;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// read txt file
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private List<string> ReadTxtFile(string path)
        {
            List<string> lines = new List<string>();
            // Expects UTF-16 text, the same encoding BtnExport_Click writes. This StreamReader
            // constructor also honours a byte-order mark that names another encoding.
            using (FileStream fsSource = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read))
            {
                using (StreamReader txtReader = new StreamReader(fsSource, Encoding.Unicode))
                {
                    string line = string.Empty;
                    // ReadLine returns null at end of file. A final newline does not produce an
                    // extra empty line.
                    while ((line = txtReader.ReadLine()) != null)
                    {
                        lines.Add(line);
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// validate File content about First column must be number
        /// between 0 and 255 and second column must be a valid name.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="newName"></param>
        /// <param name="textNo"></param>
        /// <returns></returns>
        private NameNumberValidation GetTxtValidation(string text, ref string newName, ref string textNo)
        {
            NameNumberValidation error = NameNumberValidation.Both;
            bool validNo = true;
            bool validName = true;
            string no = string.Empty;
            string name = string.Empty;
            // Only the first two tab-separated fields are used and any further fields are ignored.
            // A line without a tab is read as a number with an empty name.
            string[] splitString = text.Split(new string[] { "\t" }, StringSplitOptions.None);
            if (splitString.Length > 1)
            {
                no = splitString[0];
                name = splitString[1];
            }
            else
            {
                no = splitString[0];
            }

            int value;
            //check number between 0-255
            if (int.TryParse(no, out value))
            {
                if (value < 0 || value > maxID)
                {
                    validNo = false;
                }
                else
                {
                    textNo = value.ToString();
                }
            }
            else
            {
                validNo = false;
            }

            // When the name is empty, newName keeps the value the caller passed in.
            // BtnImport_Click resets it to empty before each line.
            if (!string.IsNullOrEmpty(name))
            {
                // Strips rejected characters and surrounding spaces before any other check.
                name = this.FormatAppName(name).Trim();
                // The leading-digit check runs after invalid characters are stripped and the
                // result is trimmed. For example, "#1abc" becomes "1abc", which starts with a digit.
                if (beginsNumber.IsMatch(name))
                {
                    validName = false;
                }
                else
                {
                    name = this.FormatAppName(name);
                    // The cut happens after trimming, so a 45-character name keeps its first 40
                    // characters. A space inside the name can therefore end up as the last
                    // character.
                    if (name.Length > maxLength)
                    {
                        name = name.Substring(0, maxLength);
                    }
                }
                // newName is set even when the name is rejected, but the caller uses it only when
                // the result is None.
                newName = name;
            }
            // Results in order: None when both fields pass, Both when both fail, otherwise the one
            // that failed.
            if (validName && validNo)
            {
                error = NameNumberValidation.None;
            }
            else if (!validNo && !validName)
            {
                error = NameNumberValidation.Both;
            }
            else if (!validNo)
            {
                error = NameNumberValidation.Number;
            }
            else if (!validName)
            {
                error = NameNumberValidation.Name;
            }
            return error;
        }

        /// <summary>
        /// if pass validation check
        /// update to datagridview
        /// </summary>
        /// <param name="no"></param>
        /// <param name="name"></param>
        /// <param name="rownumber"></param>
        /// <returns></returns>
        private bool IsUpdateDataGridView(string no, string name, string rownumber)
        {
            // Returns true when the caller should stop the import. The grid is read again on each
            // call, so names written by earlier lines count as taken.
            bool breakLoop = false;
            Dictionary<string, string> allSettedName = this.GetAllSettedNameInGridView();
            // Empty names are never keys in the lookup, so an empty imported name always goes to
            // the write branch below.
            if (allSettedName.ContainsValue(name))
            {
                string settedNumber = string.Empty;
                foreach (var item in allSettedName)
                {
                    // Finds the first row that already holds this name. Each name appears at most
                    // once when only committed edits and imports have filled the grid.
                    if (item.Value == name)
                    {
                        settedNumber = item.Key;
                        break;
                    }
                }
                // If the name belongs to the same row, nothing is written and the import
                // continues. If it belongs to another row, the line is rejected. For example,
                // "Pump" on row 3 and the line "4<TAB>Pump" give settedNumber "3", so the
                // duplicate message is shown.
                if (no != settedNumber)
                {
                    string message = string.Format(XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_NAME_DUPLICATED_MSG_50"), rownumber);
                    // The message box has only an OK button, so showing it always sets breakLoop
                    // and ends the import.
                    if (DialogResult.OK == MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error))
                    {
                        breakLoop = true;
                    }
                }
            }
            else
            {
                // no is always a validated value between 0 and 255 at this point, so the row
                // exists. Column 1 is the name column.
                dravevioConfigureApplicationDialog.dataGridView.Rows[Convert.ToInt32(no)].Cells[1].Value = name;
            }
            return breakLoop;
        }

        /// <summary>
        /// get app name from the grid view
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetAllSettedNameInGridView()
        {
            // Maps each row's number string to its non-empty name. Row numbers are unique, so Add
            // cannot meet a duplicate key.
            Dictionary<string, string> allSettedName = new Dictionary<string, string>();
            foreach (DataGridViewRow row in dravevioConfigureApplicationDialog.dataGridView.Rows)
            {
                // Keys are the number-column strings, so lookups must use the same decimal form.
                // GetTxtValidation normalises a file entry such as "007" to "7".
                string name = dravevioConfigureApplicationDialog.dataGridView.Rows[row.Index].Cells[nameColumn].Value.ToString();
                string number = dravevioConfigureApplicationDialog.dataGridView.Rows[row.Index].Cells[numberColumn].Value.ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    allSettedName.Add(number, name);
                }
            }
            return allSettedName;
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string exportLine = string.Empty;

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = fileFilter;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = exportFileName;
                // Writes nothing and leaves no file if the save dialog is cancelled.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder stb = new StringBuilder();
                    // false overwrites an existing file. UTF-16 matches ReadTxtFile, so an
                    // exported file can be imported again unchanged.
                    using (StreamWriter txtfile = new StreamWriter(saveFileDialog.FileName, false, Encoding.Unicode))
                    {
                        foreach (DataGridViewRow row in dravevioConfigureApplicationDialog.dataGridView.Rows)
                        {
                            string name = dravevioConfigureApplicationDialog.dataGridView.Rows[row.Index].Cells[nameColumn].Value.ToString();
                            string number = dravevioConfigureApplicationDialog.dataGridView.Rows[row.Index].Cells[numberColumn].Value.ToString();
                            if (!string.IsNullOrEmpty(name))
                            {
                                // One line per non-empty row, in row order, as "number<TAB>name",
                                // which is the form GetTxtValidation parses.
                                exportLine = number + '\t' + name;
                                txtfile.WriteLine(exportLine);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }


        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {

                // Acts only on whole selected rows. When only cells are selected, SelectedRows is
                // empty and nothing is cleared.
                if (dravevioConfigureApplicationDialog.dataGridView.SelectedRows.Count > 0)
                {
                    for (int i = 0; i < dravevioConfigureApplicationDialog.dataGridView.SelectedRows.Count; i++)
                    {
                        int rownumber = dravevioConfigureApplicationDialog.dataGridView.SelectedRows[i].Index;
                        // Only the name is cleared. The row and its number stay, so the grid keeps
                        // all 256 rows.
                        dravevioConfigureApplicationDialog.dataGridView.Rows[rownumber].Cells[nameColumn].Value = string.Empty;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Event the TextA'pp Name' cell is showing on the grid when Double clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Double_Click(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative RowIndex means the column header was clicked, which never opens the
                // editor.
                if (e.RowIndex >= 0)
                {
                    // The position is taken from CurrentCell rather than from the event arguments.
                    int indexrow = dravevioConfigureApplicationDialog.dataGridView.CurrentCell.RowIndex;
                    int indexcol = dravevioConfigureApplicationDialog.dataGridView.CurrentCell.ColumnIndex;
                    // GetCellDisplayRectangle returns a location relative to the grid. Adding the
                    // grid's Location moves it into the coordinates of the grid's container, where
                    // the text box is placed.
                    Point p = dravevioConfigureApplicationDialog.dataGridView.GetCellDisplayRectangle(indexcol, indexrow, true).Location;
                    Point a = dravevioConfigureApplicationDialog.dataGridView.Location;
                    p.X += a.X;
                    p.Y += a.Y;

                    int width = dravevioConfigureApplicationDialog.dataGridView.Columns[indexcol].Width;
                    int height = dravevioConfigureApplicationDialog.dataGridView.Rows[indexrow].Height;

                    // Only the name column opens the editor. Double-clicking a number cell does
                    // nothing.
                    if (indexcol == nameColumn)
                    {
                        dravevioConfigureApplicationDialog.textBox.Location = p;
                        dravevioConfigureApplicationDialog.textBox.Width = width;
                        if (dravevioConfigureApplicationDialog.dataGridView.Rows[indexrow].Cells[indexcol].Value != null && 
                            !string.IsNullOrEmpty(dravevioConfigureApplicationDialog.dataGridView.Rows[indexrow].Cells[indexcol].Value.ToString()))
                        {
                            dravevioConfigureApplicationDialog.textBox.Text = dravevioConfigureApplicationDialog.dataGridView.Rows[indexrow].Cells[indexcol].Value.ToString();
                        }
                        else
                        {
                            dravevioConfigureApplicationDialog.textBox.Text = string.Empty;
                        }
                        dravevioConfigureApplicationDialog.textBox.Visible = true;
                        dravevioConfigureApplicationDialog.textBox.BringToFront();
                        // Focus gives the box input, so later focus loss raises TextBox_Leave,
                        // which commits or rejects the edit.
                        dravevioConfigureApplicationDialog.textBox.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }


        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string message = string.Empty;
                bool editingDuplicated = false;
                // The trimmed text is both checked and stored, so leading and trailing spaces
                // never reach the grid.
                string editingName = ((TextBox)sender).Text.Trim();
                appNameHash = new HashSet<string>();

                // Shows an error, puts focus back in the box and returns without hiding it, so
                // nothing is written and the duplicate check is skipped.
                if (beginsNumber.IsMatch(editingName))
                {
                    message = XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_APP_NAME_INVALID_ERR_MSG_50");
                    if (DialogResult.OK == MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error))
                    {
                        dravevioConfigureApplicationDialog.textBox.Focus();
                        dravevioConfigureApplicationDialog.textBox.Select();
                    }
                    return;
                }
                
                // Only acts while the editor is shown. Once Enter, Escape, scrolling or resizing
                // has hidden the box, leaving it changes nothing.
                if (dravevioConfigureApplicationDialog.textBox.Visible == true)
                {
                    foreach (DataGridViewRow row in dravevioConfigureApplicationDialog.dataGridView.Rows)
                    {
                        string name = row.Cells[nameColumn].Value.ToString();
                        // Collects the non-empty names of every row except the row being edited.
                        if (dravevioConfigureApplicationDialog.dataGridView.CurrentRow.Index != row.Index && !string.IsNullOrEmpty(name))
                        {
                            if (!appNameHash.Contains(name))
                            {
                                appNameHash.Add(name);
                            }
                            else
                            {
                                // A name repeated among the other rows is also treated as a
                                // duplicate, so the edit is blocked even when the typed name is
                                // unique.
                                editingDuplicated = true;
                                break;
                            }
                        }
                    }

                    if (appNameHash.Contains(editingName))
                    {
                        editingDuplicated = true;
                    }

                    // On a duplicate the box stays shown and focused, and the cell keeps its old
                    // value.
                    if (editingDuplicated)
                    {
                        message = XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_APP_NAME_DUPLICATED_INPUT_ERR_MSG_50");
                        if (DialogResult.OK == MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error))
                        {
                            dravevioConfigureApplicationDialog.textBox.Visible = true;
                            dravevioConfigureApplicationDialog.textBox.Focus();
                            dravevioConfigureApplicationDialog.textBox.Select();
                        }
                    }
                    else
                    {
                        int rownumber = dravevioConfigureApplicationDialog.dataGridView.CurrentCell.RowIndex;
                        int colnumber = dravevioConfigureApplicationDialog.dataGridView.CurrentCell.ColumnIndex;
                        // An empty name is allowed because empty names are never in the set.
                        // Committing an empty box clears the row's name.
                        dravevioConfigureApplicationDialog.dataGridView.Rows[rownumber].Cells[colnumber].Value = editingName;
                        dravevioConfigureApplicationDialog.textBox.Visible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter commits the edit after its own checks. Escape closes the editor without
                // changing the cell.
                if (e.KeyChar == '\r')
                {
                    if (beginsNumber.IsMatch(dravevioConfigureApplicationDialog.textBox.Text.Trim()))
                    {
                        string message = XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_APP_NAME_INVALID_ERR_MSG_50");
                        if (DialogResult.OK == MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error))
                        {
                            dravevioConfigureApplicationDialog.textBox.Focus();
                            dravevioConfigureApplicationDialog.textBox.Select();
                        }
                    }

                    else
                    {
                        // Unlike TextBox_Leave, this compares only the typed name against each
                        // other row. It does not flag names that repeat among the other rows
                        // themselves.
                        string editingName = ((TextBox)sender).Text.Trim();
                        bool editingDuplicated = false;
                        foreach (DataGridViewRow row in dravevioConfigureApplicationDialog.dataGridView.Rows)
                        {
                            string name = row.Cells[nameColumn].Value.ToString();
                            if (dravevioConfigureApplicationDialog.dataGridView.CurrentRow.Index != row.Index && !string.IsNullOrEmpty(name))
                            {
                                if (name.Equals(editingName))
                                {
                                    editingDuplicated = true;
                                    break;
                                }
                            }
                        }

                        if (editingDuplicated)
                        {
                            string message = XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_APP_NAME_DUPLICATED_INPUT_ERR_MSG_50");
                            if (DialogResult.OK == MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error))
                            {
                                dravevioConfigureApplicationDialog.textBox.Focus();
                                dravevioConfigureApplicationDialog.textBox.Select();
                            }
                        }
                        else
                        {
                            // The box is hidden before the cell is written. If hiding moves focus
                            // and raises TextBox_Leave, that handler finds the box hidden and does
                            // not check or write again.
                            dravevioConfigureApplicationDialog.textBox.Visible = false;                            
                            
                            int rownumber = dravevioConfigureApplicationDialog.dataGridView.CurrentCell.RowIndex;
                            int colnumber = dravevioConfigureApplicationDialog.dataGridView.CurrentCell.ColumnIndex;
                            dravevioConfigureApplicationDialog.dataGridView.Rows[rownumber].Cells[colnumber].Value = editingName;
                        }
                    }
                }
                else if (e.KeyChar == (Char)Keys.Escape)
                {
                    // The cell is left untouched, so Escape discards the typed text. The next
                    // double-click reloads the box from the cell.
                    dravevioConfigureApplicationDialog.textBox.Text = string.Empty;
                    dravevioConfigureApplicationDialog.textBox.Visible = false;
                    dravevioConfigureApplicationDialog.dataGridView.Focus();
                }
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Developer), null);
            }
        }
    }
}
