/*
 * Shows the user-defined macros of the main ladder program in a drop-down list and fills a grid
 * with the arguments of the selected macro: argument name, device type, tag and comment. Prepare
 * must run first, because it stores the main form that every ladder lookup goes through and sets
 * the localized column headers. UpdateUserDefinedMacroArgumentSettings rebuilds the list from the
 * ladder, keeping the previous selection or moving to a neighbouring macro. Any change of
 * selection, whether by the user, by the rebuild or by SetUserDefinedMacroListNo, raises
 * SelectedIndexChanged, and that handler refills the grid. The list holds external macro numbers,
 * which are converted to internal numbers for ladder lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.MessageHandler;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommunicationManager;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.TagManager;

namespace WINDLDR
{
    public class UserDefinedMacroSheet : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Cell indices for the argument grid; they must follow the order in which
        /// InitializeComponent adds Column1, Column2, TagName and Column3.
        /// </summary>
        protected static readonly int COLUMNS_ARGUMENT = 0;
        protected static readonly int COLUMNS_DEVICETYPE = 1;
        protected static readonly int COLUMNS_TAGNAME = 2;
        protected static readonly int COLUMNS_COMMENT = 3;

        /// <summary>
        /// Set by Prepare; it stays null until then, so calling the update methods earlier would
        /// fail.
        /// </summary>
        protected MainForm mainForm;
        protected XMLResourceManager xmlResourceManager;

        #region Constructor

        public UserDefinedMacroSheet()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Public entry point that rebuilds the macro list and, through the selection change,
        /// refreshes the grid.
        /// </summary>
        public void UpdateUserDefinedMacroArgumentSettings()
        {
            UpdateCmbMacroNumber();
        }

        /// <summary>
        /// Takes an internal number and ignores values that are not user-defined macro numbers; if
        /// the converted number is not in the list, the selection stays as it is.
        /// </summary>
        public void SetUserDefinedMacroListNo(int internalMacroNo)
        {
            if (!UserDefineMacro.IsUserDefineMacroNo(internalMacroNo))
                return;

            //Convert to CAM Macro Number
            int externalMacroNo = UserDefineMacro.ConvertToExternalNo(internalMacroNo);

            ChangeCmbMacroNumber(externalMacroNo);
        }

        /// <summary>
        /// Enabling is refused while the list is empty, so the button cannot edit a missing macro;
        /// disabling is always applied.
        /// </summary>
        public void SetEnableEditButton(bool flag)
        {
            if (flag && cmbMacroNumber.Items.Count == 0)
                return;

            btnEdit.Enabled = flag;
        }

        #endregion

        #region Internal Methods
        /// <summary>
        /// Used to prepare the strings for this control
        /// </summary>
        internal void Prepare(MainForm mainForm)
        {
            this.mainForm = mainForm;
            this.xmlResourceManager = XMLResourceManager.Default;


            // Each header falls back to the given English text when the resource key has no
            // translation.
            argumentGridView.Columns[COLUMNS_ARGUMENT].HeaderText = xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_ARGUMENT_0", "Arguments");
            argumentGridView.Columns[COLUMNS_DEVICETYPE].HeaderText = xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_DEVICE_TYPE_0", "Device Type");
            argumentGridView.Columns[COLUMNS_TAGNAME].HeaderText = xmlResourceManager.GetMLString("TAG_ARGUMENT_0", "Tag Name for Arguments");
            argumentGridView.Columns[COLUMNS_COMMENT].HeaderText = xmlResourceManager.GetMLString("COMMENT_ARGUMENT_0", "Comment for Arguments");


            // Update the control's text to the current language
            MultiLanguage.Default.UpdateControlText(this);
        }

        #endregion


        /// <summary>
        /// Gives a fresh empty row; the caller must run CreateCells against the grid before it sets
        /// any values.
        /// </summary>
        private System.Windows.Forms.DataGridViewRow GetDataGridViewRow()
        {
            System.Windows.Forms.DataGridViewRow returnValue = new System.Windows.Forms.DataGridViewRow();

            return returnValue;
        }

        /// <summary>
        /// Remembers the current external number, refills the list from the ladder and then
        /// reselects. Because Items.Clear resets SelectedIndex to -1, the later
        /// ChangeCmbMacroNumber always fires SelectedIndexChanged, so the grid is rebuilt.
        /// </summary>
        protected void UpdateCmbMacroNumber()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            int currentExternalMacroNo = -1;

            if (0 <= cmbMacroNumber.SelectedIndex && 0 <= cmbMacroNumber.Items.Count && cmbMacroNumber.Items[cmbMacroNumber.SelectedIndex] is CmbMacroNumberObject)
            {
                currentExternalMacroNo = (cmbMacroNumber.Items[cmbMacroNumber.SelectedIndex] as CmbMacroNumberObject).ExternalMacroNo;
            }

            cmbMacroNumber.SuspendLayout();
            cmbMacroNumber.Items.Clear();

            foreach (int internalMacroNo in ladder.UserDefineMacroInfoList.Keys)
            {
                IUserDefineMacro userDefineMacro = ladder.GetUserDefineMacro(internalMacroNo);
                int externalMacroNo = UserDefineMacro.ConvertToExternalNo(internalMacroNo);
                // Display text is the external number followed by the macro name in parentheses,
                // for example "3 (MyMacro)".
                string displayText = string.Format("{0} ({1})", externalMacroNo, userDefineMacro.Name);

                cmbMacroNumber.Items.Add(new CmbMacroNumberObject(externalMacroNo, displayText));
            }
            cmbMacroNumber.ResumeLayout();

            // With no macros the grid is emptied and both controls are disabled, so no stale
            // arguments remain visible.
            if (cmbMacroNumber.Items.Count == 0)
            {
                cmbMacroNumber.Enabled = false;
                btnEdit.Enabled = false;
                argumentGridView.Rows.Clear();
            }
            else
            {
                cmbMacroNumber.Enabled = true;
                // The Edit button is enabled only outside read-only and remote-debug modes;
                // otherwise it keeps its previous state.
                if (GlobalFunctions.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.ReadonlyMode && GlobalFunctions.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.RemoteDebugMode)
                {
                    btnEdit.Enabled = true;
                }

                // If nothing was selected before, the first entry is chosen.
                if (currentExternalMacroNo == -1)
                {
                    CmbMacroNumberObject cmbMacroNumberObject = cmbMacroNumber.Items[0] as CmbMacroNumberObject;
                    currentExternalMacroNo = cmbMacroNumberObject.ExternalMacroNo;
                }
                else if (!ladder.UserDefineMacroInfoList.ContainsKey(UserDefineMacro.ConvertToInternalNo(currentExternalMacroNo)))
                {
                    #region Get Nearest Macro Number when Missing
                    // The previous macro was removed. Last and First throw when no key matches, so
                    // the empty catch blocks make the search fall through: first the last key
                    // below the old number, then the first key above it, then the first list
                    // entry.
                    Func<int> funcGetNearestMacroNo = () =>
                    {
                        int tmpInternalMacroNo = UserDefineMacro.ConvertToInternalNo(currentExternalMacroNo);
                        try
                        {
                            KeyValuePair<int, string> prevMacroInfo = ladder.UserDefineMacroInfoList.Last(item => item.Key < tmpInternalMacroNo);

                            return UserDefineMacro.ConvertToExternalNo(prevMacroInfo.Key);
                        }
                        catch { }

                        try
                        {
                            KeyValuePair<int, string> nextMacroInfo = ladder.UserDefineMacroInfoList.First(item => item.Key > tmpInternalMacroNo);

                            return UserDefineMacro.ConvertToExternalNo(nextMacroInfo.Key);
                        }
                        catch { }

                        return (cmbMacroNumber.Items[0] as CmbMacroNumberObject).ExternalMacroNo;
                    };

                    currentExternalMacroNo = funcGetNearestMacroNo();
                    #endregion Get Nearest Macro Number when Missing
                }


                ChangeCmbMacroNumber(currentExternalMacroNo);
            }

            SetPositionAndWidthCmbMacroNumber();
        }

        /// <summary>
        /// Linear search by external number; when no entry matches, the current selection is left
        /// unchanged.
        /// </summary>
        protected void ChangeCmbMacroNumber(int externalMacroNo)
        {
            int itemIndex = -1;
            for (int index = 0; index < cmbMacroNumber.Items.Count; index++)
            {
                CmbMacroNumberObject cmbMacroNumberObject = cmbMacroNumber.Items[index] as CmbMacroNumberObject;

                if (cmbMacroNumberObject != null && cmbMacroNumberObject.ExternalMacroNo == externalMacroNo)
                {
                    itemIndex = index;
                    break;
                }
            }

            if (itemIndex == -1)
                return;

            cmbMacroNumber.SelectedIndex = itemIndex;
        }

        /// <summary>
        /// Sizes the combo to its widest entry, but no wider than the space left after the label
        /// and the Edit button. Example: a control width of 480, label Left 0 and label Width 151
        /// give lblRight = 480 - (1 + 151 + 8) = 320; the room is then 320 - (75 + 7) = 238. A
        /// widest text of 120 gives an ideal width of 150, so the width is Min(150, 238) = 150.
        /// </summary>
        private void SetPositionAndWidthCmbMacroNumber()
        {
            // Get Ideal Width of CmbMacroNumber
            int idealWidthCmbMacroNo = 0;

            // MeasureString needs a Graphics object for the combo; the using block releases it.
            using (Graphics g = cmbMacroNumber.CreateGraphics())
            {
                foreach (CmbMacroNumberObject item in cmbMacroNumber.Items)
                {
                    idealWidthCmbMacroNo = (int)Math.Max(idealWidthCmbMacroNo, g.MeasureString(item.DisplayText, cmbMacroNumber.Font).Width);
                }

                idealWidthCmbMacroNo += 30; //正確なサイズがわからないので、適当に余裕を持たせる
            }

            int lblRight = this.Width - (lblUserDefinedMacroNumber.Left - this.Left + 1 + lblUserDefinedMacroNumber.Width + 4 + 4);
            int realWidthCmbMacroNo = lblRight - (btnEdit.Width + 4 + 3);

            // The Edit button is placed after the combo is resized, so it always sits 4 pixels to
            // its right.
            cmbMacroNumber.Left = lblUserDefinedMacroNumber.Right + 4;
            cmbMacroNumber.Width = Math.Min(idealWidthCmbMacroNo, realWidthCmbMacroNo);
            btnEdit.Left = cmbMacroNumber.Right + 4;
        }

        /// <summary>
        /// Rebuilds the grid for one macro. If conversion throws or the macro is missing, it
        /// returns before clearing, so the old rows stay visible.
        /// </summary>
        protected void UpdateArgumentGridView(int externalMacroNo)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();

            int tmpInternalMacroNo;
            try
            {
                tmpInternalMacroNo = UserDefineMacro.ConvertToInternalNo(externalMacroNo);
            }
            catch
            {
                return;
            }

            if (!ladder.UserDefineMacroInfoList.ContainsKey(tmpInternalMacroNo))
                return;

            IUserDefineMacro userDefinedMacro = ladder.GetUserDefineMacro(tmpInternalMacroNo);
            int[] argumentDeviceType = userDefinedMacro.ArgumentDeviceType;
            string[] argumentComment = null;
            string[] argumentTag = null;

            int argumentNum = userDefinedMacro.ArgumentNum;

            // The tag and comment arrays are indexed up to argumentNum - 1 below, so they must
            // hold at least ArgumentNum entries; the same holds for ArgumentDeviceType.
            TagProvider.GetUmacroTAGsAndCommentsFromSymbol(mainForm.TagManager, tmpInternalMacroNo, userDefinedMacro.ArgumentNum, out argumentTag, out argumentComment);

            argumentGridView.SuspendLayout();
            argumentGridView.Rows.Clear();
            if (0 < argumentNum)
            {
                // Rows are built in an array and added with one AddRange, inside SuspendLayout, so
                // the grid is not redrawn once per row.
                System.Windows.Forms.DataGridViewRow[] rows = new System.Windows.Forms.DataGridViewRow[argumentNum];

                for (int index = 0; index < argumentNum; index++)
                {
                    System.Windows.Forms.DataGridViewRow row = GetDataGridViewRow();

                    row.CreateCells(argumentGridView);
                    // Argument labels are one-based: index 0 shows "A1" and index 2 shows "A3".
                    row.Cells[COLUMNS_ARGUMENT].Value = String.Format("A{0}", index + 1);
                    // The stored integer is cast to the operand-type enum to get its display
                    // string.
                    row.Cells[COLUMNS_DEVICETYPE].Value = GlobalFunctions.GetUserDefinedMacrArgumentString((WindLDR.Globals.Enums.EnumOperandTypes)argumentDeviceType[index]);
                    row.Cells[COLUMNS_TAGNAME].Value = argumentTag[index];
                    row.Cells[COLUMNS_COMMENT].Value = argumentComment[index];

                    rows[index] = row;
                }
                argumentGridView.Rows.AddRange(rows);
            }
            argumentGridView.ResumeLayout();
        }

        private void cmbMacroNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the -1 index that occurs while the list is cleared or empty.
            if (cmbMacroNumber.SelectedIndex < 0 || cmbMacroNumber.Items.Count == 0) return;

            if (!(cmbMacroNumber.Items[cmbMacroNumber.SelectedIndex] is CmbMacroNumberObject)) return;
            CmbMacroNumberObject cmbMacroNumberObject = cmbMacroNumber.Items[cmbMacroNumber.SelectedIndex] as CmbMacroNumberObject;

            UpdateArgumentGridView(cmbMacroNumberObject.ExternalMacroNo);
        }

        /// <summary>
        /// Lets the grid fill the client area below its top edge; with the default layout, a client
        /// height of 511 and a grid top of 28 give a grid height of 483.
        /// </summary>
        private void UserDefinedMacroSheet_ClientSizeChanged(object sender, System.EventArgs e)
        {
            SetPositionAndWidthCmbMacroNumber();

            argumentGridView.Height = this.ClientSize.Height - argumentGridView.Location.Y;
            argumentGridView.Width = this.ClientSize.Width;
        }

        /// <summary>
        /// Runs the same combo layout once on first load, so positions from InitializeComponent are
        /// replaced by the measured ones.
        /// </summary>
        private void UserDefinedMacroSheet_Load(object sender, System.EventArgs e)
        {
            SetPositionAndWidthCmbMacroNumber();
        }

        /// <summary>
        /// List item that pairs an external macro number with its display text; ToString returns
        /// that text, which is also the string measured for the combo width.
        /// </summary>
        private class CmbMacroNumberObject
        {
            public int ExternalMacroNo
            {
                get; set;
            }

            public string DisplayText
            {
                get; set;
            }

            public CmbMacroNumberObject(int argExternalMacroNo, string argDisplayText)
            {
                ExternalMacroNo = argExternalMacroNo;
                DisplayText = argDisplayText;
            }

            public override string ToString()
            {
                return DisplayText;
            }
        }

        /// <summary>
        /// Opens the arguments dialog for the selected macro; when it returns true, the returned
        /// number is reselected.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            CmbMacroNumberObject cmbMacroNumberObject = cmbMacroNumber.SelectedItem as CmbMacroNumberObject;
            if (cmbMacroNumberObject == null)
            {
                return;
            }

            int internalMacroNo = UserDefineMacro.ConvertToInternalNo(cmbMacroNumberObject.ExternalMacroNo);
            var ladder = mainForm.ScreenManager.GetMainProgram();

            int tmpInternalMacroNo;
            bool isAddressModeDisplaySelected = false;

            if (MainController.Instance.ShowExistArgumentsUserDefineMacroDialog(cmbMacroNumberObject.ExternalMacroNo, out tmpInternalMacroNo, true, isAddressModeDisplaySelected))
            {
                int newExternalMacroNo = tmpInternalMacroNo;    //Argument Dialogが返すのは、External Macro Numberのため、変換はしない
                // Only entries already in the list can be selected, so a number the list does not
                // contain leaves the selection unchanged.
                this.ChangeCmbMacroNumber(newExternalMacroNo);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container of designer components before the base control frees its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code
        private DevComponents.DotNetBar.LabelX lblUserDefinedMacroNumber;
        private DevComponents.DotNetBar.Controls.DataGridViewX argumentGridView;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMacroNumber;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Column1;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Column2;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn TagName;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Column3;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds the label, the read-only argument grid, the macro combo and the Edit button, and
        /// wires the SelectedIndexChanged, Click, Load and ClientSizeChanged handlers that drive
        /// the behaviour above. The fixed locations are starting values that
        /// SetPositionAndWidthCmbMacroNumber and the resize handler later replace.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblUserDefinedMacroNumber = new DevComponents.DotNetBar.LabelX();
            this.argumentGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column1 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.Column2 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.TagName = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.Column3 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.cmbMacroNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.argumentGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUserDefinedMacroNumber
            // 
            this.lblUserDefinedMacroNumber.AutoSize = true;
            // 
            // 
            // 
            this.lblUserDefinedMacroNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserDefinedMacroNumber.Location = new System.Drawing.Point(0, 5);
            this.lblUserDefinedMacroNumber.Name = "lblUserDefinedMacroNumber";
            this.lblUserDefinedMacroNumber.Size = new System.Drawing.Size(151, 17);
            this.lblUserDefinedMacroNumber.TabIndex = 0;
            this.lblUserDefinedMacroNumber.Tag = "TXT=USER_DEFINED_MACRO_NUMBER_0;";
            this.lblUserDefinedMacroNumber.Text = "User-defined Macro Number:";
            // 
            // argumentGridView
            // 
            this.argumentGridView.AllowUserToAddRows = false;
            this.argumentGridView.AllowUserToDeleteRows = false;
            this.argumentGridView.AllowUserToResizeRows = false;
            this.argumentGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.argumentGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.argumentGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.argumentGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.TagName,
            this.Column3});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.argumentGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.argumentGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.argumentGridView.HighlightSelectedColumnHeaders = false;
            this.argumentGridView.Location = new System.Drawing.Point(0, 28);
            this.argumentGridView.Margin = new System.Windows.Forms.Padding(0);
            this.argumentGridView.MultiSelect = false;
            this.argumentGridView.Name = "argumentGridView";
            this.argumentGridView.RowHeadersVisible = false;
            this.argumentGridView.RowTemplate.Height = 21;
            this.argumentGridView.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.argumentGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.argumentGridView.Size = new System.Drawing.Size(480, 484);
            this.argumentGridView.TabIndex = 3;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Argument";
            this.Column1.MinimumWidth = 2;
            this.Column1.Name = "Column1";
            this.Column1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.HeaderText = "Device Type";
            this.Column2.MinimumWidth = 2;
            this.Column2.Name = "Column2";
            this.Column2.Width = 120;
            // 
            // TagName
            // 
            this.TagName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TagName.HeaderText = "TagName";
            this.TagName.MinimumWidth = 2;
            this.TagName.Name = "TagName";
            this.TagName.TextAlignment = System.Drawing.StringAlignment.Center;
            this.TagName.Width = 120;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column3.HeaderText = "Comment";
            this.Column3.MinimumWidth = 2;
            this.Column3.Name = "Column3";
            this.Column3.Width = 120;
            // 
            // cmbMacroNumber
            // 
            this.cmbMacroNumber.DisplayMember = "Text";
            this.cmbMacroNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMacroNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMacroNumber.FormattingEnabled = true;
            this.cmbMacroNumber.ItemHeight = 15;
            this.cmbMacroNumber.Location = new System.Drawing.Point(159, 3);
            this.cmbMacroNumber.MinimumSize = new System.Drawing.Size(40, 0);
            this.cmbMacroNumber.Name = "cmbMacroNumber";
            this.cmbMacroNumber.Size = new System.Drawing.Size(121, 21);
            this.cmbMacroNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbMacroNumber.TabIndex = 1;
            this.cmbMacroNumber.SelectedIndexChanged += new System.EventHandler(this.cmbMacroNumber_SelectedIndexChanged);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Location = new System.Drawing.Point(286, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 21);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Tag = "TXT=EDITING_0;";
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // UserDefinedMacroSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.cmbMacroNumber);
            this.Controls.Add(this.lblUserDefinedMacroNumber);
            this.Controls.Add(this.argumentGridView);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserDefinedMacroSheet";
            this.Size = new System.Drawing.Size(480, 511);
            this.Load += new System.EventHandler(this.UserDefinedMacroSheet_Load);
            this.ClientSizeChanged += new System.EventHandler(this.UserDefinedMacroSheet_ClientSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.argumentGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
