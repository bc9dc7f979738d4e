/*
 * Implements a modal form for managing scripts held in a SortedList of IScript objects keyed by
 * script id. The caller passes in that list, and add, delete, reduce and import change it in
 * place. Each list-view row mirrors one script, and its Name is the id string, so handlers parse
 * it back with int.Parse or look a row up with Items[key]. Compiling and editing go through
 * ScriptHandler.Instance and the static CCode buffers, whose contents are copied right after each
 * compile before the next one clears or overwrites them. Owner-supplied delegates convert script
 * text between device addresses and tag names, and they must be set before a row is selected or a
 * file is imported. Button states are recomputed after each action, and the selection handler and
 * Shown apply the simulator read-only check last, so it overrides them.
 */
using Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using ScriptManager.CDC;
using ScriptManager.CommonClasses;
using ScriptManager.ScriptInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;
using WindLDR.ScriptManager.ScriptCompiler;
using static WindOINV3.CDC.Helper;
using WindOINV3.PictureManager.Handlers;

namespace WindLDR.ScriptManager.Dialogs
{
    public partial class ScriptManagerDialog : Form
    {
        /// <summary>
        /// Id of the first selected row, set only by btnSelect_Click; the caller reads it after the
        /// dialog closes with OK.
        /// </summary>
        public int selectedScriptId;
        /// <summary>
        /// Sorter installed when a column header is clicked. Column 0 holds the numeric id as text
        /// and goes to StringLogicalComparer. The other columns use the culture-sensitive
        /// string.Compare, so their order is ascending by text.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// Index of the sub-item compared; 0 is the row's own Text, which is the id column.
            /// </summary>
            private int columnIndex;

            public ListViewItemComparer()
            {
                columnIndex = 0;
            }

            /// <summary>
            /// Built with the clicked column's index from lstScriptList_ColumnClick.
            /// </summary>
            public ListViewItemComparer(int column)
            {
                columnIndex = column;
            }

            /// <summary>
            /// Both arguments are cast to ListViewItem, so the comparer must only be installed on a
            /// ListView. A column index beyond a row's sub-items would throw.
            /// </summary>
            public int Compare(object firstItem, object secondItem)
            {
                ListViewItem p = (ListViewItem)firstItem;
                ListViewItem q = (ListViewItem)secondItem;

                if (columnIndex == 0)
                {
                    return Common.StringLogicalComparer.Compare(p.SubItems[0].Text, q.SubItems[0].Text);
                }
                else
                {
                    return string.Compare(((ListViewItem)firstItem).SubItems[columnIndex].Text, ((ListViewItem)secondItem).SubItems[columnIndex].Text);
                }
            }
        }

        /// <summary>
        /// Owner-supplied converter used to build the preview text and to convert imported text.
        /// Every call in this form passes only scriptData, so the optional parameters keep their
        /// defaults.
        /// </summary>
        public delegate string ConvertDeviceAddressToTagName(string scriptData, bool isReuseScreen = false, short maxLKRAddress = 0, short maxLKAddress = 0, Dictionary<int, Dictionary<int, string>> abTagIDDict = null);
        /// <summary>
        /// Owner-supplied converter applied to imported text just before it is recompiled.
        /// </summary>
        public delegate string ConvertTagNameToDeviceAddress(string scriptData);

        /// <summary>
        /// Prefix of exported file names, for example Script00042_Name.txt.
        /// </summary>
        private const string txtFileName = "Script";
        /// <summary>
        /// Reused for every duplicate-id prompt during import; its Result is read right after
        /// ShowConformationDialog returns.
        /// </summary>
        private ConfirmationMessageBoxHandler confirmBox = new ConfirmationMessageBoxHandler();
        public ConvertDeviceAddressToTagName ConvertDeviceAddressToTagNameEvent;
        public ConvertTagNameToDeviceAddress ConvertTagNameToDeviceAddressEvent;
        /// <summary>
        /// The constructor overwrites this. EngineeringSoftware enables the confirmed multi-row
        /// delete and the Reduce action; any other value takes the simulator branches.
        /// </summary>
        ScriptLauncher launcher = ScriptLauncher.SimulatorSoftware;
        /// <summary>
        /// Replaced in the constructor by the caller's list object. Because it is the same
        /// reference, every Add and Remove here is visible to the caller after the dialog closes.
        /// </summary>
        SortedList<int, IScript> localScriptList = new SortedList<int, IScript>();
        /// <summary>
        /// When false, the selection handler forces Select off after its own logic has run.
        /// </summary>
        bool isSelectButtonEnable = true;
        /// <summary>
        /// Filled by btnSelect_Click with every selected id. It is appended to, never cleared here.
        /// </summary>
        List<int> selectedScriptIdList = new List<int>();
        List<int> selectedRows = new List<int>();
        OpenFileDialog openFileDlg = new OpenFileDialog();
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Marker stored in the Tag of each row's Used sub-item; the double-click handler checks it
        /// to open script info instead of the editor.
        /// </summary>
        string IsUsedTag = "IsUsed";
        /// <summary>
        /// True when the caller disallows Delete and Reduce. The EnabledChanged handlers then
        /// switch these buttons back off whenever other code enables them.
        /// </summary>
        bool maskDeleteAndReduce = true;
        public List<int> SelectedScriptIdList
        {
            get { return selectedScriptIdList; }
            set { selectedScriptIdList = value; }
        }

        #region constructor
        /// <summary>
        /// The order matters: InitializeComponent creates the controls, the launcher is stored
        /// before anything reads it, and strings are localised before DisplayScriptList fills the
        /// rows and sets the initial button states. selectedIndex is a script id to preselect, or
        /// -1 for none.
        /// </summary>
        public ScriptManagerDialog(ref SortedList<int, IScript> scriptList, ScriptLauncher launcher, int selectedIndex, bool isSelectButtonEnable, bool isDeleteReduceButtonEnable)
        {
            InitializeComponent();
            this.launcher = launcher;
            MultiLanguage.Default.UpdateStrings(this);
            this.localScriptList = scriptList;
            DisplayScriptList(selectedIndex);
            EnableAddAndImportButton();
            this.isSelectButtonEnable = isSelectButtonEnable;

            // Disabling here raises EnabledChanged, and from now on the handlers block any later
            // attempt to enable these two buttons.
            maskDeleteAndReduce = !isDeleteReduceButtonEnable;
            if(maskDeleteAndReduce)
            {
                btnReduce.Enabled = !maskDeleteAndReduce;
                btnDelete.Enabled = !maskDeleteAndReduce;
            }
            // Reduce is hidden in the designer and shown only for the engineering launcher.
            if (launcher == ScriptLauncher.EngineeringSoftware)
            {
                btnReduce.Visible = true;
            }
            // In the two simulator CDC modes the form is view-only: every control is disabled
            // first, then the list, the preview, Close and the labels are switched back on.
            if (GlobalFunctions.EditorMode == EnumEditorMode.SimulatorCdc ||
                GlobalFunctions.EditorMode == EnumEditorMode.SimulatorCompareDownload)
            {
                foreach (var item in Controls)
                {
                    ((Control)item).Enabled = false;
                }

                lstScriptList.Enabled = true;
                txtScriptText.Enabled = true;
                btnClose.Enabled = true;
                lblScriptList.Enabled = true;
                lblScript.Enabled = true;
            }

            // DoubleBuffered is a protected member of Control, so it is set through reflection to
            // reduce flicker while rows are redrawn.
            typeof(ListView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lstScriptList, true, null);
            // Routes the title-bar help button to the same handler that F1 uses in ProcessCmdKey.
            HelpButtonClicked += HelpBtnClicked.Invoke;
        }

        /// <summary>
        /// Consumes F1 by returning true after invoking the help handler; every other key goes
        /// through the normal Form processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }

        /// <summary>
        /// Does not call InitializeComponent, so an instance built this way has no controls and no
        /// script list.
        /// </summary>
        public ScriptManagerDialog()
        {
        }
        #endregion

        /// <summary>
        /// Assigning a new sorter re-sorts the rows by the clicked column, always ascending. It
        /// replaces the PointsComparer that the list and edit methods install.
        /// </summary>
        private void lstScriptList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                int Column = e.Column;
                lstScriptList.ListViewItemSorter = new ListViewItemComparer(Column);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// View script info...
        /// </summary>
        /// <param name="selectedIndex"></param>
        private void ShowScriptInfo(int selectedIndex)
        {
            if (ScriptHandler.Instance.DelShowScriptInfo != null)
            {
                ScriptHandler.Instance.DelShowScriptInfo(selectedIndex);
            }
        }

        /// <summary>
        /// Adds one row per script in ascending key order: id, a localised OK or NG flag taken from
        /// Error, name, and the tagged Used text. The row whose ScriptId equals selectedIndex is
        /// preselected. With no selection, Select, Edit and Delete start disabled.
        /// </summary>
        private void DisplayScriptList(int selectedIndex)
        {
            foreach (var item in localScriptList)
            {
                var item2 = item.Value;
                ListViewItem li = new ListViewItem();
                li.Text = item2.ScriptId.ToString();

                // Only the exact string "OK" counts as success; any other Error value, including
                // null, shows the NG text.
                if (item2.Error == "OK")
                {
                    li.SubItems.Add(xmlResourceManager.GetMLString("WNV_SCRIPT_ERROR_OK_50"));
                }
                else
                {
                    li.SubItems.Add(xmlResourceManager.GetMLString("WNV_SCRIPT_ERROR_NG_50"));
                }

                li.SubItems.Add(item2.ScriptName);
                li.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item2.IsUsed, Tag = IsUsedTag });
                // The row key is the id string; other handlers rely on it for Items[key] lookups
                // and int.Parse.
                li.Name = item2.ScriptId.ToString();
                lstScriptList.Items.Add(li);

                if (selectedIndex != -1 && item2.ScriptId == selectedIndex)
                {
                    lstScriptList.Items[li.Name].Selected = true;
                }
            }

            if (lstScriptList.SelectedIndices.Count == 0)
            {
                btnSelect.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }

            // Reduce works on the whole list, so it depends on whether any rows exist, not on the
            // selection. While deletion is masked, btnReduce_EnabledChanged cancels this.
            if (lstScriptList.Items.Count > 0)
            {
                btnReduce.Enabled = true;
            }
            else
            {
                btnReduce.Enabled = false;
            }
            // Widens the Used column from the designer's 80 to 120 pixels.
            lstScriptList.Columns[3].Width = 120;

            // Rows are added before the sorter is set, so the explicit Sort orders them once the
            // full set is present.
            lstScriptList.ListViewItemSorter = new PointsComparer();
            lstScriptList.Sort();
        }

        /// <summary>
        /// Add and Import both create scripts, so both are disabled at the 32000-script limit. For
        /// example, 31999 scripts leave them on and 32000 turn them off.
        /// </summary>
        private void EnableAddAndImportButton()
        {
            bool isEnable = localScriptList.Count < 32000;//max script amount is 32000
            btnAdd.Enabled = isEnable;
            btnImport.Enabled = isEnable;
        }

        /// <summary>
        /// Recomputes the buttons from the selection count. Export needs at least one row, Select
        /// and Edit need exactly one, and Delete and Reduce need at least one. The preview shows
        /// the first selected script. The CDC modes and the read-only check keep editing controls
        /// off.
        /// </summary>
        private void lstScriptList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstScriptList.SelectedIndices.Count > 0)
                {
                    this.btnExport.Enabled = true;
                }
                // For two or more rows Select and Edit go off. For one or zero they go on, and the
                // zero case below switches them off again.
                if (lstScriptList.SelectedIndices.Count > 1)
                {
                    btnSelect.Enabled = false;
                    btnEdit.Enabled = false;
                }
                else
                {
                    if (GlobalFunctions.EditorMode != EnumEditorMode.SimulatorCdc && GlobalFunctions.EditorMode != EnumEditorMode.SimulatorCompareDownload)
                    {
                        btnSelect.Enabled = true;
                        btnEdit.Enabled = true;
                    }
                }

                if (lstScriptList.SelectedIndices.Count == 0)
                {
                    btnSelect.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnReduce.Enabled = false;
                    this.btnExport.Enabled = false;
                }
                else
                {
                    if (GlobalFunctions.EditorMode != EnumEditorMode.SimulatorCdc && GlobalFunctions.EditorMode != EnumEditorMode.SimulatorCompareDownload)
                    {
                        btnDelete.Enabled = true;
                        btnReduce.Enabled = true;
                    }


                    // The preview always comes from the first selected row. "\n" is widened to
                    // Environment.NewLine so the multiline TextBox breaks lines. Invoking the
                    // converter while it is null throws, and the catch logs it.
                    int index = int.Parse(lstScriptList.SelectedItems[0].Name);
                    string scriptTextInShowingText = this.localScriptList[index].ScriptData.Replace("\n", Environment.NewLine);
                    txtScriptText.Text = ConvertDeviceAddressToTagNameEvent(scriptTextInShowingText);

                }
                if (!isSelectButtonEnable)
                {
                    btnSelect.Enabled = false;
                }
                // Runs last so the simulator read-only state wins over every Enabled value set
                // above.
                SetControlsBySimulatorReadOnlyMode();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the editor on a new Script after publishing the ids already in use. On OK it adds
        /// a row and the script, marks it modified, and leaves only the new row selected.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                IScript tempScript = new Script();
                List<int> usedIdList = new List<int>();
                // SortedList.Keys is ascending, so UsedScriptNos receives the existing ids in
                // order.
                for (int i = 0; i < localScriptList.Count; i++)
                {
                    usedIdList.Add(localScriptList.Keys[i]);
                }
                ScriptHandler.Instance.UsedScriptNos = usedIdList;
                if (ScriptHandler.Instance.ShowScriptEditorDialog(ref tempScript, launcher, false, false) == DialogResult.OK)
                {
                    ListViewItem li = new ListViewItem();
                    li.Text = tempScript.ScriptId.ToString();

                    if (tempScript.Error == "OK")
                    {
                        li.SubItems.Add(xmlResourceManager.GetMLString("WNV_SCRIPT_ERROR_OK_50"));
                    }
                    else
                    {
                        li.SubItems.Add(xmlResourceManager.GetMLString("WNV_SCRIPT_ERROR_NG_50"));
                    }

                    li.SubItems.Add(tempScript.ScriptName);
                    li.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = tempScript.IsUsed, Tag = IsUsedTag });
                    li.Name = tempScript.ScriptId.ToString();
                    lstScriptList.Items.Add(li);

                    if (lstScriptList.Items.Count > 0)
                    {
                        btnReduce.Enabled = true;
                    }
                    else
                    {
                        btnReduce.Enabled = false;
                    }

                    lstScriptList.ListViewItemSorter = new PointsComparer();
                    lstScriptList.Sort();

                    // Marked modified before it is stored, so the caller can tell it needs saving.
                    tempScript.IsModified = true;
                    localScriptList.Add(tempScript.ScriptId, tempScript);
                    // Clears the selection first so that only the new row ends up selected; each
                    // change raises the selection handler, which refreshes the buttons and the
                    // preview.
                    for (int i = 0; i < this.lstScriptList.Items.Count; i++)
                    {
                        this.lstScriptList.Items[i].Selected = false;
                    }
                    this.lstScriptList.Items[li.Name].Selected = true;
                    this.lstScriptList.Focus();
                    this.lstScriptList.Refresh();
                }
                EnableAddAndImportButton();
                lstScriptList.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Edits the first selected script. On OK the old row is dropped and rebuilt from the
        /// edited object, because the id, name and error state may all have changed.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int index = int.Parse(lstScriptList.SelectedItems[0].Name);
                IScript tempScript = (localScriptList[index]);
                if (ScriptHandler.Instance.ShowScriptEditorDialog(ref tempScript, launcher, true, false) == DialogResult.OK)
                {
                    lstScriptList.Items.Remove(lstScriptList.SelectedItems[0]);

                    ListViewItem li = new ListViewItem();
                    li.Text = tempScript.ScriptId.ToString();
                    // Byte code and used devices are taken from the static CCode buffers as they
                    // stand after the editor returns. Byte code is copied only when the script
                    // compiled OK, so an NG script keeps an empty list.
                    tempScript.ArrByteCode.Clear();
                    tempScript.ArrUsedDevicesInfo.Clear();
                    // Clearing first lets this Add use the id key without a duplicate-key
                    // exception. The new List copies CCode's list, so later Clear calls on CCode
                    // do not empty the script's entry.
                    tempScript.ArrUsedDevicesInfo.Add(tempScript.ScriptId, new List<UsedDeviceInfo>(CCode.m_dwArrUsedDevicesInfo));
                    if (tempScript.Error == "OK")
                    {
                        li.SubItems.Add(xmlResourceManager.GetMLString("WNV_SCRIPT_ERROR_OK_50"));
                        for (int byteCodeCount = 0; byteCodeCount < CCode.ArrByteCode.Count; byteCodeCount++)
                            tempScript.ArrByteCode.Add(CCode.ArrByteCode[byteCodeCount]);
                    }
                    else
                    {
                        li.SubItems.Add(xmlResourceManager.GetMLString("WNV_SCRIPT_ERROR_NG_50"));
                    }

                    li.SubItems.Add(tempScript.ScriptName);
                    li.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = tempScript.IsUsed, Tag = IsUsedTag });
                    li.Name = tempScript.ScriptId.ToString();
                    lstScriptList.Items.Add(li);

                    lstScriptList.ListViewItemSorter = new PointsComparer();
                    lstScriptList.Sort();

                    lstScriptList.Items[li.Name].Selected = true;
                    tempScript.IsModified = true;
                }
                lstScriptList.Focus();

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The engineering launcher asks once, then removes every selected row whose Used text
        /// matches the localised WNV_SCRIPT_USED_STATUS_50 string. Any other row stays and triggers
        /// a stop message with its id. The simulator launcher asks for confirmation and removes
        /// through updateListData.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogresult;
                if (this.launcher == ScriptLauncher.EngineeringSoftware)
                {
                    int ssid = 0;
                    DialogResult result = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DELETE_ERROR_50"),
                                XMLResourceManager.Default.GetMLString("WNV_SCRIPT_MGR_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == result)
                    {
                        lstScriptList.BeginUpdate();
                        // Detaching the selection handler keeps each removal from rerunning the
                        // button and preview logic, and from calling the converter, in the middle
                        // of the loop.
                        this.lstScriptList.SelectedIndexChanged -= new System.EventHandler(this.lstScriptList_SelectedIndexChanged);
                        // Removing a row shrinks SelectedItems, so the loop runs from the end.
                        // With three selected rows, i takes the values 2, 1 and 0, and each one
                        // still points at an unprocessed row.
                        for (int i = lstScriptList.SelectedItems.Count - 1; i >= 0; i--)
                        {
                            ssid = int.Parse(lstScriptList.SelectedItems[i].Name);
                            if (this.lstScriptList.SelectedItems[i].SubItems[3].Text != XMLResourceManager.Default.GetMLString("WNV_SCRIPT_USED_STATUS_50"))
                            {
                                System.Windows.Forms.MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_ID_50") + ssid.ToString() + XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DELTE_WARNING1_50") + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DELTE_WARNING2_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            else
                            {
                                lstScriptList.Items.RemoveAt(lstScriptList.SelectedItems[i].Index);
                                localScriptList.Remove(ssid);
                                // Besides the list, the script's debug CDC entry and its BP file
                                // are removed through ScriptHandler.
                                ScriptHandler.Instance.DeleteOneScriptFromDebugCDC(ssid);
                                ScriptHandler.Instance.DeleteBPFile(ssid);
                            }
                        }
                        this.lstScriptList.SelectedIndexChanged += new System.EventHandler(this.lstScriptList_SelectedIndexChanged);
                        this.lstScriptList.EndUpdate();
                        this.lstScriptList.Refresh();
                        txtScriptText.Text = string.Empty;
                        // Clears the shared used-devices buffer so no deleted script's devices
                        // remain there for the next compile or edit.
                        CCode.m_dwArrUsedDevicesInfo.Clear();
                    }
                }
                else //scriptLauncher.SimulatorSoftware
                {
                    ListView.SelectedListViewItemCollection listItems = lstScriptList.SelectedItems;
                    // With several rows selected, one confirmation covers them all; with one row,
                    // the id is read before asking.
                    if (listItems.Count > 1)
                    {
                        dialogresult = showMessage();
                        lstScriptList.Focus();
                        if (dialogresult.Equals(DialogResult.Yes))
                        {
                            foreach (var list in listItems)
                            {
                                int id = int.Parse(((ListViewItem)list).Name);
                                updateListData(id);
                            }
                        }
                    }
                    else
                    {
                        int iselectedScriptId = int.Parse(lstScriptList.SelectedItems[0].Name);
                        dialogresult = showMessage();

                        if (dialogresult.Equals(DialogResult.Yes))
                        {
                            updateListData(iselectedScriptId);
                        }
                    }
                }

                if (lstScriptList.Items.Count > 0)
                {
                    btnReduce.Enabled = true;
                }
                else
                {
                    btnReduce.Enabled = false;
                }
                // Export follows whatever selection is left after the removals.
                btnExport.Enabled = lstScriptList.SelectedIndices.Count > 0;
                EnableAddAndImportButton();
                lstScriptList.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Yes/No question whose text is looked up under Script_DeleteConfirmation; the caption is
        /// empty.
        /// </summary>
        private DialogResult showMessage()
        {
            return (System.Windows.Forms.MessageBox.Show(xmlResourceManager.GetMLString("Script_DeleteConfirmation",
                "Confirmation"), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question));
        }

        /// <summary>
        /// Removes the first selected row, the script stored under the given id, and the preview
        /// text.
        /// </summary>
        private void updateListData(int iselectedScriptId)
        {
            lstScriptList.Items.Remove(lstScriptList.SelectedItems[0]);
            localScriptList.Remove(iselectedScriptId);
            txtScriptText.Text = string.Empty;
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes with OK after this runs, and the
        /// caller reads selectedScriptId and SelectedScriptIdList.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                selectedScriptId = int.Parse(lstScriptList.SelectedItems[0].Name);

                for (int count = 0; count < lstScriptList.SelectedItems.Count; count++)
                {

                    selectedScriptIdList.Add(int.Parse(lstScriptList.SelectedItems[count].Name));
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// For the engineering launcher, after a confirmation, removes every script whose IsUsed
        /// equals the localised WNV_SCRIPT_USED_STATUS_50 string from the list view,
        /// localScriptList, the debug CDC and the BP files. It then refreshes the preview.
        /// </summary>
        private void btnReduce_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.launcher == ScriptLauncher.EngineeringSoftware)
                {
                    List<int> unUsedScriptIdList = new List<int>();
                    DialogResult result = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_REDUCE_ERROR_50"),
                                XMLResourceManager.Default.GetMLString("WNV_SCRIPT_MGR_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == result)
                    {
                        // Ids are collected first and removed in a second loop, because removing
                        // from localScriptList while enumerating its Keys would break the
                        // enumerator.
                        foreach (int id in localScriptList.Keys)
                        {
                            if (localScriptList[id].IsUsed == XMLResourceManager.Default.GetMLString("WNV_SCRIPT_USED_STATUS_50"))
                            {
                                unUsedScriptIdList.Add(localScriptList[id].ScriptId);
                            }
                        }

                        for (int i = 0; i < unUsedScriptIdList.Count; i++)
                        {
                            // Each row is found by its Name key, which equals the id string.
                            lstScriptList.Items[unUsedScriptIdList[i].ToString()].Remove();
                            localScriptList.Remove(unUsedScriptIdList[i]);
                            ScriptHandler.Instance.DeleteOneScriptFromDebugCDC(unUsedScriptIdList[i]);
                            ScriptHandler.Instance.DeleteBPFile(unUsedScriptIdList[i]);
                        }
                    }
                    if (lstScriptList.SelectedIndices.Count > 0)
                    {
                        int index = int.Parse(lstScriptList.SelectedItems[0].Name);
                        IScript tempScript = (localScriptList[index]);

                        // Shows ScriptData as stored, without the newline and tag-name conversion
                        // that the selection handler applies.
                        txtScriptText.Text = tempScript.ScriptData;
                    }
                    else
                        txtScriptText.Text = string.Empty;
                }
                else
                    MessageBox.Show("Coding in progress", "Script Manager", MessageBoxButtons.OK);
                EnableAddAndImportButton();
                lstScriptList.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Setting Enabled to false here raises EnabledChanged again, but the condition is then
        /// false, so the handler does not recurse.
        /// </summary>
        private void btnDelete_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (maskDeleteAndReduce && btnDelete.Enabled)
                {
                    btnDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same masking as btnDelete_EnabledChanged, applied to Reduce.
        /// </summary>
        private void btnReduce_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (maskDeleteAndReduce && btnReduce.Enabled)
                {
                    btnReduce.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Replaces the rows with the given scripts. The Error column shows the raw Error text
        /// rather than the localised OK or NG, and localScriptList is not changed.
        /// </summary>
        public void SetData(SortedList<int, IScript> list)
        {
            lstScriptList.Items.Clear();
            foreach (var item in list.Values)
            {
                ListViewItem li = new ListViewItem();
                li.Text = item.ScriptId.ToString();
                li.SubItems.Add(item.Error);
                li.SubItems.Add(item.ScriptName);
                li.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item.IsUsed, Tag = IsUsedTag });
                lstScriptList.Items.Add(li);
            }
        }

        /// <summary>
        /// A double-click on the Used cell opens script info. Anywhere else on the row it opens the
        /// editor, except in the CDC modes. The read-only check removes this handler entirely.
        /// </summary>
        private void lstScriptList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                int index = int.Parse(lstScriptList.SelectedItems[0].Name);
                IScript currentScript = localScriptList[index];

                // Only the Used sub-items carry a non-null Tag in the rows built here, so the
                // check below applies only to that column.
                ListViewItem.ListViewSubItem column = lstScriptList.GetItemAt(e.X, e.Y).GetSubItemAt(e.X, e.Y);
                if (column.Tag != null && (column.Tag.Equals(IsUsedTag) || column.Text.Equals(currentScript.IsUsed)))
                {
                    ShowScriptInfo(index);
                    return;
                }

                if (GlobalFunctions.EditorMode != EnumEditorMode.SimulatorCdc && GlobalFunctions.EditorMode != EnumEditorMode.SimulatorCompareDownload)
                {
                    if (ScriptHandler.Instance.ShowScriptEditorDialog(ref currentScript, launcher, true, false) == DialogResult.OK)
                    {
                        // After editing, the row is rebuilt and re-sorted, and it is found again
                        // by its key so it stays selected.
                        lstScriptList.Items.Remove(lstScriptList.SelectedItems[0]);
                        ListViewItem li = new ListViewItem();
                        li.Text = currentScript.ScriptId.ToString();
                        li.SubItems.Add(currentScript.Error);
                        li.SubItems.Add(currentScript.ScriptName);
                        li.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = currentScript.IsUsed, Tag = IsUsedTag });
                        li.Name = currentScript.ScriptId.ToString();
                        lstScriptList.Items.Add(li);
                        lstScriptList.ListViewItemSorter = new PointsComparer();
                        lstScriptList.Sort();
                        lstScriptList.Items[li.Name].Selected = true;
                        // Clears the shared used-devices buffer that the editor's compile filled.
                        CCode.m_dwArrUsedDevicesInfo.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Scrolls the preselected row into view and gives it focus. With no selection, focus is
        /// taken off the first row so no row looks current. The read-only check runs again once the
        /// form is on screen.
        /// </summary>
        private void ScriptManagerDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                if (lstScriptList.SelectedItems.Count > 0)
                {
                    this.lstScriptList.SelectedItems[0].Focused = true;
                    this.lstScriptList.SelectedItems[0].EnsureVisible();
                }
                else if (lstScriptList.Items.Count > 0)
                {
                    lstScriptList.Items[0].Focused = false;
                }

                SetControlsBySimulatorReadOnlyMode();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Turns off every editing and transfer button when GlobalFunctions.IsSimulatorMode is set.
        /// It is called repeatedly, which is harmless because removing a handler that is not
        /// attached does nothing.
        /// </summary>
        private void SetControlsBySimulatorReadOnlyMode()
        {
            if (GlobalFunctions.IsSimulatorMode)
            {
                btnAdd.Enabled = false;
                btnEdit.Enabled = false;
                btnReduce.Enabled = false;
                btnDelete.Enabled = false;
                btnImport.Enabled = false;
                btnExport.Enabled = false;
                lstScriptList.MouseDoubleClick -= lstScriptList_MouseDoubleClick;
            }
        }
        #region Script Import/Export



        /// <summary>
        /// Writes each selected script to its own text file in the chosen folder through
        /// ScriptHandler.CreateScriptTxt. A selected id that is missing from localScriptList is
        /// skipped. The completion message appears once the folder dialog returns OK.
        /// </summary>
        public void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.ShowNewFolderButton = true;
                string strMessageTitle = XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE");
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    IScript script;
                    string SelectedItemID = string.Empty;
                    for (int i = 0; i < lstScriptList.SelectedItems.Count; i++)
                    {
                        SelectedItemID = lstScriptList.SelectedItems[i].Name;
                        localScriptList.TryGetValue(int.Parse(SelectedItemID), out script);
                        if (script != null)
                        {
                            string fileName = script.ScriptName;
                            // Removes the characters / : ; * ? \ " < > | from the file name only;
                            // CreateScriptTxt still receives the full ScriptName.
                            if (Regex.IsMatch(script.ScriptName, "[/:;*?\\\\\"<>|]+"))
                            {
                                fileName = Regex.Replace(script.ScriptName, "[/:;*?\\\\\"<>|]+", "");
                            }
                            // The id is padded to five digits. For id 42 and the name "Temp/Set",
                            // the file is Script00042_TempSet.txt in the chosen folder.
                            string fullName = dialog.SelectedPath + "\\" + txtFileName + SelectedItemID.PadLeft(5, '0') + "_" + fileName + ".txt";
                            ScriptHandler.Instance.CreateScriptTxt(script.ScriptData,
                                SelectedItemID, script.ScriptName, script.ScriptDataType, fullName);
                        }
                    }
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_EXPORT_COMPLETE"), strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                lstScriptList.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Reads each chosen file, assigns an id where needed, converts the text to tag names and
        /// back to device addresses, recompiles it and stages it. Duplicate ids are confirmed per
        /// file or once for all. The staged scripts are committed only after the loop, so a cancel
        /// leaves localScriptList unchanged.
        /// </summary>
        public void BtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                IScript tempScript;
                List<IScript> scriptList = new List<IScript>();
                Dictionary<int, List<ScriptDebugCodeCDC>> debugCodeListDict = new Dictionary<int, List<ScriptDebugCodeCDC>>();
                Dictionary<int, List<UsedDeviceInfo>> usedDevicesInfoDict = new Dictionary<int, List<UsedDeviceInfo>>();
                openFileDlg.Filter = "(.txt)|*.txt";
                openFileDlg.Multiselect = true;
                // Holds the current ids; GetNewScriptId appends to it, so files without an id in
                // the same batch receive different ids.
                List<int> usedIds = GetusedID();
                List<int> scriptNumList = new List<int>();
                bool hasCanceled = false;
                string strMessageTitle = XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE");
                bool isReplaceAll = false;
                RichTextBox tempRichTextBox = new RichTextBox();

                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < openFileDlg.FileNames.Length; i++)
                    {
                        string txt = string.Empty;
                        int txtScriptId = 0;
                        string txtScriptName = string.Empty;
                        string txtDataType = string.Empty;
                        ScriptHandler.Instance.ReadScriptTxt(openFileDlg.FileNames[i], out txt, out txtScriptId, out txtScriptName, out txtDataType);

                        // CRLF is reduced to LF before the converter runs; ScriptData ends up
                        // holding this converted text before it is converted back.
                        tempRichTextBox.Text = txt.Replace("\r\n", "\n");
                        tempRichTextBox.Text = ConvertDeviceAddressToTagNameEvent(tempRichTextBox.Text);
                        tempScript = new Script();
                        // A file id of 0 means none is given, so the lowest free id is used. An
                        // empty data type falls back to "UBIN16(W)".
                        tempScript.ScriptId = txtScriptId == 0 ? GetNewScriptId(ref usedIds) : txtScriptId;
                        tempScript.ScriptName = txtScriptName;
                        tempScript.ScriptDataType = txtDataType == string.Empty ? "UBIN16(W)" : txtDataType;
                        tempScript.ScriptData = tempRichTextBox.Text;
                        ScriptHandler.Instance.GetSelectedDataType(tempScript.ScriptDataType);
                        if (tempScript.ScriptCode == null)
                            tempScript.ScriptCode = new ScriptCode();
                        // The shared buffer is cleared before the recompile so that the copy made
                        // in AddOneScriptToImportList holds only this file's devices.
                        CCode.m_dwArrUsedDevicesInfo.Clear();
                        tempScript.ScriptData = ConvertTagNameToDeviceAddressEvent(tempScript.ScriptData);
                        ScriptHandler.Instance.ReCompileScript(tempScript, true, false, 0, 0, null);
                        if (localScriptList.ContainsKey(tempScript.ScriptId))
                        {
                            if (!isReplaceAll)
                            {
                                string txtMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_ID_DUPLICATED_50"), tempScript.ScriptId);
                                this.confirmBox.ShowConformationDialog(strMessageTitle, txtMessage, false);
                                // Only the result No skips just this file. Cancel, or the
                                // enum's default value, stops the whole import, and nothing
                                // collected so far is applied.
                                if (this.confirmBox.Result != ConfirmationDialogBoxResult.No)
                                {
                                    if (this.confirmBox.Result == ConfirmationDialogBoxResult.Cancel
                                        || this.confirmBox.Result == default(ConfirmationDialogBoxResult))
                                    {
                                        hasCanceled = true;
                                        break;
                                    }
                                    else if (this.confirmBox.Result == ConfirmationDialogBoxResult.YesToAll)
                                    {
                                        AddOneScriptToImportList(scriptList, scriptNumList, tempScript, debugCodeListDict, usedDevicesInfoDict);
                                        isReplaceAll = true;
                                    }
                                    else if (this.confirmBox.Result == ConfirmationDialogBoxResult.Yes)
                                    {
                                        AddOneScriptToImportList(scriptList, scriptNumList, tempScript, debugCodeListDict, usedDevicesInfoDict);
                                    }
                                }
                            }
                            else
                            {
                                AddOneScriptToImportList(scriptList, scriptNumList, tempScript, debugCodeListDict, usedDevicesInfoDict);
                            }
                        }
                        else
                        {
                            AddOneScriptToImportList(scriptList, scriptNumList, tempScript, debugCodeListDict, usedDevicesInfoDict);
                        }
                    }
                    // Nothing staged is applied after a cancel, including files that were accepted
                    // earlier in the batch.
                    if (!hasCanceled)
                    {
                        // localScriptList is updated first, because UpdateLisView rebuilds the
                        // rows from it and SetImportedRows then selects the imported ids among
                        // those rows.
                        UpdateLocalScript(scriptList, debugCodeListDict, usedDevicesInfoDict);
                        UpdateLisView();
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_IMPORT_COMPLETE"),
                                   strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        SetImportedRows(scriptNumList);
                    }
                }
                lstScriptList.Focus();
                EnableAddAndImportButton();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Stages one compiled script together with copies of the shared debug-code and used-device
        /// lists taken right after its compile. A script is marked modified when its id is new, or
        /// when its data, name or data type differs from the stored script.
        /// </summary>
        private void AddOneScriptToImportList(List<IScript> scriptList, List<int> scriptNumList, IScript txtScript,
            Dictionary<int, List<ScriptDebugCodeCDC>> debugCodeListDict, Dictionary<int, List<UsedDeviceInfo>> usedDevicesInfoDict)
        {
            if (!localScriptList.ContainsKey(txtScript.ScriptId))
            {
                txtScript.IsModified = true;
            }
            else if (localScriptList[txtScript.ScriptId].ScriptData != txtScript.ScriptData
                     || localScriptList[txtScript.ScriptId].ScriptName != txtScript.ScriptName
                     || localScriptList[txtScript.ScriptId].ScriptDataType != txtScript.ScriptDataType
                     )
            {
                txtScript.IsModified = true;
            }
            scriptList.Add(txtScript);
            scriptNumList.Add(txtScript.ScriptId);
            // Assigning through the indexer lets a later file with the same id replace the staged
            // lists instead of throwing.
            if (debugCodeListDict.ContainsKey(txtScript.ScriptId))
            {
                // The new List copies are needed because the next file's Clear and recompile reuse
                // the same shared lists.
                debugCodeListDict[txtScript.ScriptId] = new List<ScriptDebugCodeCDC>(ScriptHandler.Instance.ScriptDebugCodeList);
            }
            else
            {
                debugCodeListDict.Add(txtScript.ScriptId, new List<ScriptDebugCodeCDC>(ScriptHandler.Instance.ScriptDebugCodeList));
            }
            if (usedDevicesInfoDict.ContainsKey(txtScript.ScriptId))
            {
                usedDevicesInfoDict[txtScript.ScriptId] = new List<UsedDeviceInfo>(CCode.m_dwArrUsedDevicesInfo);
            }
            else
            {
                usedDevicesInfoDict.Add(txtScript.ScriptId, new List<UsedDeviceInfo>(CCode.m_dwArrUsedDevicesInfo));
            }
        }

        /// <summary>
        /// Selects the rows whose id text equals one of the imported ids. For imports of 7 and 3,
        /// the ids are sorted to 3 and 7, the old selection is cleared, and both rows are selected.
        /// </summary>
        private void SetImportedRows(List<int> refreshedItems)
        {
            refreshedItems.Sort();
            if (refreshedItems.Count > 0)
            {
                lstScriptList.SelectedItems.Clear();
            }
            for (int i = 0; i < refreshedItems.Count; i++)
            {
                for (int j = 0; j < lstScriptList.Items.Count; j++)
                {
                    if (lstScriptList.Items[j].Text == refreshedItems[i].ToString())
                    {
                        lstScriptList.Items[j].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the current ids in ascending order, as SortedList.Keys keeps them.
        /// </summary>
        private List<int> GetusedID()
        {
            List<int> result = new List<int>();
            for (int i = 0; i < localScriptList.Count; i++)
            {
                result.Add(localScriptList.Keys[i]);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds every row from localScriptList in ascending id order. The ids that were
        /// selected before are saved first and then reselected by row key, so a removed id is
        /// simply skipped.
        /// </summary>
        private void UpdateLisView()
        {
            ListViewItem li = new ListViewItem();
            string ErrorOK = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_ERROR_OK_50");
            string ErrorNG = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_ERROR_NG_50");
            List<string> selectedIndexList = new List<string>();
            for (int i = 0; i < lstScriptList.SelectedItems.Count; i++)
            {
                selectedIndexList.Add(lstScriptList.SelectedItems[i].Text);
            }

            lstScriptList.Items.Clear();
            lstScriptList.EndUpdate();
            foreach (var item_scriptList in this.localScriptList)
            {
                li = new ListViewItem();
                li.Text = item_scriptList.Value.ScriptId.ToString();

                if (item_scriptList.Value.Error == "OK")
                {
                    li.SubItems.Add(ErrorOK);
                }
                else
                {
                    li.SubItems.Add(ErrorNG);
                }

                li.SubItems.Add(item_scriptList.Value.ScriptName);
                li.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item_scriptList.Value.IsUsed, Tag = IsUsedTag });
                li.Name = item_scriptList.Value.ScriptId.ToString();
                lstScriptList.Items.Add(li);
            }
            foreach (string scriptid in selectedIndexList)
            {
                if (lstScriptList.Items.ContainsKey(scriptid))
                {
                    lstScriptList.Items[scriptid].Selected = true;
                }
            }
            lstScriptList.Refresh();
        }

        /// <summary>
        /// Commits the staged scripts. A replaced script takes over the existing IsUsed value, and
        /// each script is registered in the debug CDC with the lists staged for its id. Both
        /// dictionaries hold an entry for every staged id, so the lookups cannot miss.
        /// </summary>
        private void UpdateLocalScript(List<IScript> allScripts, Dictionary<int, List<ScriptDebugCodeCDC>> debugCodeListDict,
            Dictionary<int, List<UsedDeviceInfo>> usedDevicesInfoDict)
        {
            foreach (var item in allScripts)
            {
                if (localScriptList.ContainsKey(item.ScriptId))
                {
                    item.IsUsed = localScriptList[item.ScriptId].IsUsed;
                    localScriptList.Remove(item.ScriptId);
                    localScriptList.Add(item.ScriptId, item);
                }
                else
                {
                    localScriptList.Add(item.ScriptId, item);
                }
                ScriptHandler.Instance.SetOneScriptToDebugCDC(item, debugCodeListDict[item.ScriptId], usedDevicesInfoDict[item.ScriptId]);
            }
        }

        /// <summary>
        /// Returns the smallest positive id not in usedIds and records it there. For {1, 2, 4} it
        /// returns 3, and the next call returns 5. An empty list yields 1. If every id from 1 to
        /// 31999 is taken, 0 is returned and recorded.
        /// </summary>
        private int GetNewScriptId(ref List<int> usedIds)
        {
            int newId = 0;
            if (usedIds.Count > 0)
            {
                for (int i = 1; i < 32000/*32000 is max script amount */; i++)
                {
                    if (!usedIds.Contains(i))
                    {
                        newId = i;
                        break;
                    }
                }
                usedIds.Add(newId);
                usedIds.Sort();
                return newId;
            }
            else
            {
                newId = 1;
                usedIds.Add(newId);
                return newId;
            }
        }
        #endregion



    }
}
