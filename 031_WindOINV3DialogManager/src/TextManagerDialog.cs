/*
 * A modal Windows Forms dialog built around an editable grid of text entries, with a toolbar
 * (copy, paste, delete, find, replace, jump, import, export) and controls for font, color, pitch
 * and line spacing. The constructor lays out every control and routes the caption help button to a
 * shared help handler. No click or value-change handlers are attached here, and the controls are
 * public fields, so outside code fills the grid and wires up their behavior. ProcessCmdKey
 * intercepts keys before the focused control sees them: Alt+Enter adds a line break inside the
 * cell being edited, and Shift+Enter moves up one row.
 */
using System;
using System.Drawing;
using DevComponents.DotNetBar.Controls;
using System.ComponentModel;
using System.Windows.Forms;


using WindOINV3.Common;
using WindOINV3.Global;
using static WindOINV3.CDC.Helper;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// Summary description for TextManagerDialog.
	/// </summary>
	public class TextManagerDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		#region Class Constructor
		public TextManagerDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The caption "?" button and the F1 key in ProcessCmdKey both go to the same shared
			// handler. F1 passes null event args.
			HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
		}
		#endregion

		#region Class Methods
		/// <summary>
		/// Returning true marks a key as handled. Because isOthers starts true, any branch that
		/// does not call base swallows its key, including the four modifier combinations below,
		/// which do nothing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool isOthers = true;
			if (keyData == Keys.Tab)
			{
				isOthers = base.ProcessCmdKey(ref msg, keyData);
			}
			else if(keyData == (Keys.Enter | Keys.Alt) && dataGridTextManager.IsCurrentCellInEditMode)
			{
				// This cast assumes the cell being edited uses a TextBox editor. Pasting
				// Environment.NewLine puts the break at the caret, or replaces the selected text.
				TextBox txtBox = (TextBox)dataGridTextManager.EditingControl;
				txtBox.Paste(Environment.NewLine);
				// The caret is saved after the paste. For example, "ab|c" becomes "ab\r\n|c", so
				// SelectionStart goes from 2 to 4.
				int oldPos = txtBox.SelectionStart;
                // Ending and restarting the edit commits the text with the line break to the cell.
                // Restoring the caret afterwards lets typing continue just after the break.
                dataGridTextManager.EndEdit();
				dataGridTextManager.BeginEdit(false);
				txtBox.SelectionStart = oldPos;
			}
			else if(keyData == (Keys.Enter | Keys.Shift))
			{
				// Outside the grid, Shift+Enter gets normal form processing.
				if ((dataGridTextManager.Focused) || dataGridTextManager.IsCurrentCellInEditMode)
					ShiftEnterAction();
				else
					isOthers = base.ProcessCmdKey(ref msg, keyData);
			}
			else if (keyData == Keys.F1)
			{
				WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);
			}
			else if (keyData == (Keys.Back | Keys.Space | Keys.Shift |Keys.Control))
			{

				isOthers=true;
			}
			else if (keyData == (Keys.Up | Keys.Shift | Keys.Control))
			{

				isOthers = true;
			}
			else if (keyData == (Keys.Control | Keys.Right | Keys.Space | Keys.Shift | Keys.Control))
			{

				isOthers = true;
			}
			else if (keyData == (Keys.Left | Keys.Shift | Keys.Control))
			{

				isOthers = true;
			}
			else
			{
				isOthers = base.ProcessCmdKey(ref msg, keyData);
			}
			
			if (keyData == Keys.Enter)
			{
				int rIndex = dataGridTextManager.CurrentCell.RowIndex;
				int cIndex = dataGridTextManager.CurrentCell.ColumnIndex;
			}
			
			return isOthers;
		}

        /// <summary>
        /// Commits any open edit, then moves the current cell up one row in the same column. Row 3
        /// in column 1 goes to row 2 in column 1, and row 0 stays at row 0.
        /// </summary>
        private void ShiftEnterAction()
        {
			DataGridViewCell cell= dataGridTextManager.CurrentCell;

			int rIndex = cell.RowIndex;
			int cIndex = cell.ColumnIndex;

			int newRIndex = rIndex;
			if(rIndex != 0)
			{
				newRIndex = rIndex - 1;
			}

			dataGridTextManager.EndEdit();
			dataGridTextManager.Focus();
			dataGridTextManager.CurrentCell = dataGridTextManager[cIndex, newRIndex];
			dataGridTextManager[cIndex, newRIndex].Selected = true;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose call, not from the
			// finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextManagerDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnPaste = new DevComponents.DotNetBar.ButtonX();
            this.btnCopy = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnFind = new DevComponents.DotNetBar.ButtonX();
            this.btnReplace = new DevComponents.DotNetBar.ButtonX();
            this.intInputJump = new DevComponents.Editors.IntegerInput();
            this.btnJump = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.intInputNoOfTextGroups = new DevComponents.Editors.IntegerInput();
            this.lblSwitchTextGroup = new DevComponents.DotNetBar.LabelX();
            this.txtBoxTxtGrpValueOfDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnTxtGrpValueOfDevice = new DevComponents.DotNetBar.ButtonX();
            this.cmbBoxFontName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.clrPickerTextColor = new CustomColorPicker();
            this.btnChange = new DevComponents.DotNetBar.ButtonX();
            this.labelFont = new DevComponents.DotNetBar.LabelX();
            this.lblFaceName = new DevComponents.DotNetBar.LabelX();
            this.labelSize = new DevComponents.DotNetBar.LabelX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.lblStyle = new DevComponents.DotNetBar.LabelX();
            this.labelStyle = new DevComponents.DotNetBar.LabelX();
            this.labelCharacterSet = new DevComponents.DotNetBar.LabelX();
            this.lblCharacterSet = new DevComponents.DotNetBar.LabelX();
            this.labelCharacterPitch = new DevComponents.DotNetBar.LabelX();
            this.labelSpaceBetweenLines = new DevComponents.DotNetBar.LabelX();
            this.dataGridTextManager = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnOptions = new DevComponents.DotNetBar.ButtonX();
            this.intInputCharacterPitch = new DevComponents.Editors.IntegerInput();
            this.intInputSpaceBetween = new DevComponents.Editors.IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.intInputJump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputNoOfTextGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTextManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCharacterPitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputSpaceBetween)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(567, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(481, 464);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnPaste
            // 
            this.btnPaste.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPaste.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
            this.btnPaste.Location = new System.Drawing.Point(46, 12);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(32, 24);
            this.btnPaste.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPaste.TabIndex = 6;
            this.btnPaste.Tag = "";
            this.btnPaste.ThemeAware = true;
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(12, 12);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(32, 24);
            this.btnCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Tag = "";
            this.btnCopy.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Image = global::WindOINV3.DialogManager.Properties.Resources.PictureManager;
            this.btnDelete.Location = new System.Drawing.Point(80, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(32, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 7;
            this.btnDelete.ThemeAware = true;
            // 
            // btnFind
            // 
            this.btnFind.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFind.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.Location = new System.Drawing.Point(114, 12);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(32, 24);
            this.btnFind.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFind.TabIndex = 8;
            this.btnFind.Tag = "";
            this.btnFind.ThemeAware = true;
            // 
            // btnReplace
            // 
            this.btnReplace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReplace.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnReplace.Image")));
            this.btnReplace.Location = new System.Drawing.Point(148, 12);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(32, 24);
            this.btnReplace.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReplace.TabIndex = 9;
            this.btnReplace.Tag = "";
            this.btnReplace.ThemeAware = true;
            // 
            // intInputJump
            // 
            // 
            // 
            // 
            this.intInputJump.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputJump.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputJump.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputJump.Location = new System.Drawing.Point(182, 14);
            this.intInputJump.MaxValue = 32000;
            this.intInputJump.MinValue = 1;
            this.intInputJump.Name = "intInputJump";
            this.intInputJump.ShowUpDown = true;
            this.intInputJump.Size = new System.Drawing.Size(70, 21);
            this.intInputJump.TabIndex = 10;
            this.intInputJump.Value = 1;
            // 
            // btnJump
            // 
            this.btnJump.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnJump.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnJump.Location = new System.Drawing.Point(254, 12);
            this.btnJump.Name = "btnJump";
            this.btnJump.Size = new System.Drawing.Size(100, 24);
            this.btnJump.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnJump.TabIndex = 11;
            this.btnJump.Tag = "TXT=WNV_TXT_MANAGER_JUMP_50";
            this.btnJump.Text = "&Jump";
            this.btnJump.ThemeAware = true;
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.Location = new System.Drawing.Point(356, 12);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(32, 24);
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImport.TabIndex = 12;
            this.btnImport.Tag = "";
            this.btnImport.ThemeAware = true;
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.Location = new System.Drawing.Point(390, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(32, 24);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.TabIndex = 13;
            this.btnExport.Tag = "";
            this.btnExport.ThemeAware = true;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(12, 43);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(160, 19);
            this.labelX12.TabIndex = 14;
            this.labelX12.Tag = "TXT=WNV_TXT_MGR_NO_OF_UNUSED_TEXT_GROUPS_50";
            this.labelX12.Text = "&Number of Text Groups";
            // 
            // intInputNoOfTextGroups
            // 
            // 
            // 
            // 
            this.intInputNoOfTextGroups.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputNoOfTextGroups.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputNoOfTextGroups.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputNoOfTextGroups.Location = new System.Drawing.Point(305, 42);
            this.intInputNoOfTextGroups.MaxValue = 32;
            this.intInputNoOfTextGroups.MinValue = 1;
            this.intInputNoOfTextGroups.Name = "intInputNoOfTextGroups";
            this.intInputNoOfTextGroups.ShowUpDown = true;
            this.intInputNoOfTextGroups.Size = new System.Drawing.Size(70, 21);
            this.intInputNoOfTextGroups.TabIndex = 15;
            this.intInputNoOfTextGroups.Value = 1;
            // 
            // lblSwitchTextGroup
            // 
            this.lblSwitchTextGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSwitchTextGroup.Location = new System.Drawing.Point(12, 70);
            this.lblSwitchTextGroup.Name = "lblSwitchTextGroup";
            this.lblSwitchTextGroup.Size = new System.Drawing.Size(290, 19);
            this.lblSwitchTextGroup.TabIndex = 16;
            this.lblSwitchTextGroup.Tag = "TXT=WNV_TXT_MGR_SWITCH_TXT_GRP_BY_VALUE_OF_DEVICE_50";
            this.lblSwitchTextGroup.Text = "&Switch Text Group by Value of Device Address";
            // 
            // txtBoxTxtGrpValueOfDevice
            // 
            // 
            // 
            // 
            this.txtBoxTxtGrpValueOfDevice.Border.Class = "TextBoxBorder";
            this.txtBoxTxtGrpValueOfDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBoxTxtGrpValueOfDevice.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtBoxTxtGrpValueOfDevice.Location = new System.Drawing.Point(305, 69);
            this.txtBoxTxtGrpValueOfDevice.Name = "txtBoxTxtGrpValueOfDevice";
            this.txtBoxTxtGrpValueOfDevice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxTxtGrpValueOfDevice.TabIndex = 17;
            // 
            // btnTxtGrpValueOfDevice
            // 
            this.btnTxtGrpValueOfDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTxtGrpValueOfDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTxtGrpValueOfDevice.Location = new System.Drawing.Point(504, 69);
            this.btnTxtGrpValueOfDevice.Name = "btnTxtGrpValueOfDevice";
            this.btnTxtGrpValueOfDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTxtGrpValueOfDevice.TabIndex = 18;
            this.btnTxtGrpValueOfDevice.Text = "...";
            this.btnTxtGrpValueOfDevice.ThemeAware = true;
            // 
            // cmbBoxFontName
            // 
            this.cmbBoxFontName.DisplayMember = "Text";
            this.cmbBoxFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxFontName.DropDownHeight = 150;
            this.cmbBoxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxFontName.FormattingEnabled = true;
            this.cmbBoxFontName.IntegralHeight = false;
            this.cmbBoxFontName.ItemHeight = 15;
            this.cmbBoxFontName.Location = new System.Drawing.Point(12, 98);
            this.cmbBoxFontName.Name = "cmbBoxFontName";
            this.cmbBoxFontName.Size = new System.Drawing.Size(185, 21);
            this.cmbBoxFontName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbBoxFontName.TabIndex = 19;
            // 
            // clrPickerTextColor
            // 
            this.clrPickerTextColor.Location = new System.Drawing.Point(200, 96);
            this.clrPickerTextColor.Name = "clrPickerTextColor";
            this.clrPickerTextColor.SelectedColor = System.Drawing.Color.Empty;
            this.clrPickerTextColor.ShowNoneBtn = false;
            this.clrPickerTextColor.ShowTMCBtn = false;
            this.clrPickerTextColor.ShowTransparentBtn = false;
            this.clrPickerTextColor.Size = new System.Drawing.Size(80, 24);
            this.clrPickerTextColor.TabIndex = 20;
            // 
            // btnChange
            // 
            this.btnChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChange.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnChange.Location = new System.Drawing.Point(12, 126);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(100, 24);
            this.btnChange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnChange.TabIndex = 21;
            this.btnChange.Tag = "TXT=WNV_TXT_MGR_CHANGE_50";
            this.btnChange.Text = "&Change...";
            this.btnChange.ThemeAware = true;
            // 
            // labelFont
            // 
            this.labelFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelFont.Location = new System.Drawing.Point(118, 129);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(60, 19);
            this.labelFont.TabIndex = 22;
            this.labelFont.Tag = "TXT=WNV_TXT_MGR_FONT_50";
            this.labelFont.Text = "Font:";
            // 
            // lblFaceName
            // 
            this.lblFaceName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFaceName.Location = new System.Drawing.Point(215, 129);
            this.lblFaceName.Name = "lblFaceName";
            this.lblFaceName.Size = new System.Drawing.Size(185, 19);
            this.lblFaceName.TabIndex = 23;
            this.lblFaceName.Text = "fn";
            // 
            // labelSize
            // 
            this.labelSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSize.Location = new System.Drawing.Point(118, 155);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(60, 19);
            this.labelSize.TabIndex = 24;
            this.labelSize.Tag = "TXT=WNV_TXT_MGR_SIZE_50";
            this.labelSize.Text = "Size:";
            // 
            // lblSize
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(215, 155);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(185, 19);
            this.lblSize.TabIndex = 25;
            this.lblSize.Text = "sz";
            // 
            // lblStyle
            // 
            this.lblStyle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStyle.Location = new System.Drawing.Point(215, 182);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(185, 19);
            this.lblStyle.TabIndex = 27;
            this.lblStyle.Text = "sz";
            // 
            // labelStyle
            // 
            this.labelStyle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelStyle.Location = new System.Drawing.Point(118, 182);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(70, 19);
            this.labelStyle.TabIndex = 26;
            this.labelStyle.Tag = "TXT=WNV_TXT_MGR_STYLE_50";
            this.labelStyle.Text = "Style:";
            // 
            // labelCharacterSet
            // 
            this.labelCharacterSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCharacterSet.Location = new System.Drawing.Point(424, 129);
            this.labelCharacterSet.Name = "labelCharacterSet";
            this.labelCharacterSet.Size = new System.Drawing.Size(132, 19);
            this.labelCharacterSet.TabIndex = 28;
            this.labelCharacterSet.Tag = "TXT=WNV_TXT_MGR_CHARACTER_SET_50";
            this.labelCharacterSet.Text = "Character Set:";
            // 
            // lblCharacterSet
            // 
            this.lblCharacterSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCharacterSet.Location = new System.Drawing.Point(577, 129);
            this.lblCharacterSet.Name = "lblCharacterSet";
            this.lblCharacterSet.Size = new System.Drawing.Size(70, 19);
            this.lblCharacterSet.TabIndex = 29;
            this.lblCharacterSet.Text = "cs";
            // 
            // labelCharacterPitch
            // 
            this.labelCharacterPitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCharacterPitch.Location = new System.Drawing.Point(424, 155);
            this.labelCharacterPitch.Name = "labelCharacterPitch";
            this.labelCharacterPitch.Size = new System.Drawing.Size(132, 19);
            this.labelCharacterPitch.TabIndex = 30;
            this.labelCharacterPitch.Tag = "TXT=WNV_TXT_MGR_CHARACTER_PITCH_50";
            this.labelCharacterPitch.Text = "Character &Pitch:";
            // 
            // labelSpaceBetweenLines
            // 
            this.labelSpaceBetweenLines.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSpaceBetweenLines.Location = new System.Drawing.Point(424, 182);
            this.labelSpaceBetweenLines.Name = "labelSpaceBetweenLines";
            this.labelSpaceBetweenLines.Size = new System.Drawing.Size(132, 19);
            this.labelSpaceBetweenLines.TabIndex = 32;
            this.labelSpaceBetweenLines.Tag = "TXT=WNV_TXT_MGR_SPACE_BETWEEN_LINES_50";
            this.labelSpaceBetweenLines.Text = "Space &Between Lines:";
            // 
            // dataGridTextManager
            // 
            this.dataGridTextManager.AllowUserToAddRows = false;
            this.dataGridTextManager.AllowUserToDeleteRows = false;
            this.dataGridTextManager.AllowUserToOrderColumns = true;
            this.dataGridTextManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridTextManager.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridTextManager.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridTextManager.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridTextManager.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridTextManager.EnableHeadersVisualStyles = false;
            this.dataGridTextManager.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridTextManager.Location = new System.Drawing.Point(12, 208);
            this.dataGridTextManager.Name = "dataGridTextManager";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridTextManager.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridTextManager.Size = new System.Drawing.Size(635, 250);
            this.dataGridTextManager.RowHeadersWidth = this.dataGridTextManager.RowHeadersWidth + 10;
            this.dataGridTextManager.TabIndex = 0;
            this.dataGridTextManager.AllowUserToResizeRows = true;
            this.dataGridTextManager.RowTemplate.Height = 23;
            // 
            // btnOptions
            // 
            this.btnOptions.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOptions.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOptions.Location = new System.Drawing.Point(12, 464);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(100, 24);
            this.btnOptions.TabIndex = 35;
            this.btnOptions.Tag = "TXT=WNV_TXT_MGR_OPTIONS_50";
            this.btnOptions.Text = "&Options...";
            this.btnOptions.ThemeAware = true;
            this.btnOptions.Visible = false;
            // 
            // intInputCharacterPitch
            // 
            // 
            // 
            // 
            this.intInputCharacterPitch.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCharacterPitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputCharacterPitch.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCharacterPitch.Location = new System.Drawing.Point(577, 154);
            this.intInputCharacterPitch.MaxValue = 100;
            this.intInputCharacterPitch.MinValue = 0;
            this.intInputCharacterPitch.Name = "intInputCharacterPitch";
            this.intInputCharacterPitch.ShowUpDown = true;
            this.intInputCharacterPitch.Size = new System.Drawing.Size(70, 21);
            this.intInputCharacterPitch.TabIndex = 31;
            // 
            // intInputSpaceBetween
            // 
            // 
            // 
            // 
            this.intInputSpaceBetween.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputSpaceBetween.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputSpaceBetween.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputSpaceBetween.Location = new System.Drawing.Point(577, 181);
            this.intInputSpaceBetween.MaxValue = 100;
            this.intInputSpaceBetween.MinValue = 0;
            this.intInputSpaceBetween.Name = "intInputSpaceBetween";
            this.intInputSpaceBetween.ShowUpDown = true;
            this.intInputSpaceBetween.Size = new System.Drawing.Size(70, 21);
            this.intInputSpaceBetween.TabIndex = 33;
            // 
            // TextManagerDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(659, 500);
            this.Controls.Add(this.txtBoxTxtGrpValueOfDevice);
            this.Controls.Add(this.intInputSpaceBetween);
            this.Controls.Add(this.intInputCharacterPitch);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.dataGridTextManager);
            this.Controls.Add(this.labelSpaceBetweenLines);
            this.Controls.Add(this.labelCharacterPitch);
            this.Controls.Add(this.lblCharacterSet);
            this.Controls.Add(this.labelCharacterSet);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.labelStyle);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.lblFaceName);
            this.Controls.Add(this.labelFont);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.clrPickerTextColor);
            this.Controls.Add(this.cmbBoxFontName);
            this.Controls.Add(this.btnTxtGrpValueOfDevice);
            this.Controls.Add(this.lblSwitchTextGroup);
            this.Controls.Add(this.intInputNoOfTextGroups);
            this.Controls.Add(this.labelX12);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnJump);
            this.Controls.Add(this.intInputJump);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(675, 538);
            this.Name = "TextManagerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_TXT_MGR_TEXT_MANAGER_50";
            this.Text = "Text Manager";
            ((System.ComponentModel.ISupportInitialize)(this.intInputJump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputNoOfTextGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTextManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCharacterPitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputSpaceBetween)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

        #region Class Properties
        /// <summary>
        /// These fields are public so the code that creates the dialog can read values and attach
        /// handlers.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCopy;
        public DevComponents.DotNetBar.ButtonX btnPaste;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnFind;
        public DevComponents.DotNetBar.ButtonX btnReplace;
        /// <summary>
        /// Accepts values from 1 to 32000 and starts at 1.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputJump;
        public DevComponents.DotNetBar.ButtonX btnJump;
        public DevComponents.DotNetBar.ButtonX btnImport;
        public DevComponents.DotNetBar.ButtonX btnExport;
        /// <summary>
        /// Limited to 1–32 groups.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputNoOfTextGroups;
        public DevComponents.DotNetBar.LabelX labelX12;
        public DevComponents.DotNetBar.LabelX lblSwitchTextGroup;
        public DevComponents.DotNetBar.Controls.TextBoxX txtBoxTxtGrpValueOfDevice;
        public DevComponents.DotNetBar.ButtonX btnTxtGrpValueOfDevice;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbBoxFontName;
        public CustomColorPicker clrPickerTextColor;
        public DevComponents.DotNetBar.ButtonX btnChange;
        public DevComponents.DotNetBar.LabelX labelFont;
        public DevComponents.DotNetBar.LabelX labelSize;
        public DevComponents.DotNetBar.LabelX lblFaceName;
        public DevComponents.DotNetBar.LabelX lblSize;
        public DevComponents.DotNetBar.LabelX labelCharacterSet;
        public DevComponents.DotNetBar.LabelX lblStyle;
        public DevComponents.DotNetBar.LabelX labelStyle;
        public DevComponents.DotNetBar.LabelX lblCharacterSet;
        public DevComponents.DotNetBar.LabelX labelCharacterPitch;
        public DevComponents.DotNetBar.LabelX labelSpaceBetweenLines;
        /// <summary>
        /// Users cannot add or delete rows, so only code changes which rows exist.
        /// </summary>
        public DevComponents.DotNetBar.Controls.DataGridViewX dataGridTextManager;
        public DevComponents.DotNetBar.ButtonX btnOptions;
        /// <summary>
        /// Character pitch and line spacing both accept 0–100.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputCharacterPitch;
        public DevComponents.Editors.IntegerInput intInputSpaceBetween;

        #endregion
    }
}
