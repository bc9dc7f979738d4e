/*
 * Defines a fixed-size settings dialog with an item-count input, a display-option dropdown, a
 * settings list with Edit, Remove, Up and Down buttons below it, and OK and Cancel buttons. No
 * click or change handlers are attached here, so the public control fields are how callers fill
 * the dialog and read the user's choices. The title-bar help button and the F1 key both go to the
 * same shared help helper.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// Preventive Maintenance Settings Dialog
	/// </summary>
	public class PreventiveMaintenanceSettingsDialog : System.Windows.Forms.Form
	{
		#region Controls members
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Options group panel
		/// </summary>
		public DevComponents.DotNetBar.Controls.GroupPanel gpReceipeSetting;
		/// <summary>
		/// List of options
		/// </summary>
		public WindOINV3.Controls.ExtendedListView listViewSettings;
		/// <summary>
		/// Cancel button
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnCancel;
		/// <summary>
		/// OK button
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnOK;
		/// <summary>
		/// Number of items label
		/// </summary>
		public DevComponents.DotNetBar.LabelX lblNoOfItems;
		/// <summary>
		/// Item count; InitializeComponent limits it to the range 0 to 256.
		/// </summary>
		public DevComponents.Editors.IntegerInput iNumberOfItems;
		/// <summary>
		/// Uses DropDownList style, so the user can only pick an existing entry, and each entry is
		/// shown through its Text property.
		/// </summary>
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDisplayOption;
		public DevComponents.DotNetBar.LabelX lblDisplayOption;
		public DevComponents.DotNetBar.LabelX lblSettings;
		/// <summary>
		/// Remove option
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnRemove;
		/// <summary>
		/// Edit option
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnEdit;
		/// <summary>
		/// Down and Up sit under the list inside the group panel, next to Edit and Remove.
		/// </summary>
		public DevComponents.DotNetBar.ButtonX btnDown;
		public DevComponents.DotNetBar.ButtonX btnUp;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public PreventiveMaintenanceSettingsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// HelpButton is set to true in InitializeComponent, so this routes the title-bar help
			// click to the same helper that F1 uses.
			HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
		}

		/// <summary>
		/// Processes a command key; F1 opens the help
		/// </summary>
		/// <param name="msg">message</param>
		/// <param name="keyData">state of key</param>
		/// <returns>true if the character was processed by the control; otherwise, false</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Starts as true so that on F1 the key is reported as handled and goes no further.
			bool result = true;

			if (keyData == Keys.F1)
			{
				// Passes null event args, so the helper gets no CancelEventArgs on this path.
				WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
			}
			else
			{
				// Every other key gets normal handling, including Enter and Esc for the accept and
				// cancel buttons.
				result = base.ProcessCmdKey(ref msg, keyData);
			}

			return result;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.lblNoOfItems = new DevComponents.DotNetBar.LabelX();
            this.iNumberOfItems = new DevComponents.Editors.IntegerInput();
            this.cmbDisplayOption = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDisplayOption = new DevComponents.DotNetBar.LabelX();
            this.lblSettings = new DevComponents.DotNetBar.LabelX();
            this.gpReceipeSetting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.listViewSettings = new WindOINV3.Controls.ExtendedListView(true);
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.iNumberOfItems)).BeginInit();
            this.gpReceipeSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNoOfItems
            // 
            this.lblNoOfItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNoOfItems.Location = new System.Drawing.Point(12, 12);
            this.lblNoOfItems.Name = "lblNoOfItems";
            this.lblNoOfItems.Size = new System.Drawing.Size(133, 19);
            this.lblNoOfItems.TabIndex = 0;
            this.lblNoOfItems.Tag = "TXT=WNV_PREVENTIVE_MAIN_NO_ITEMS_50";
            this.lblNoOfItems.Text = "Number of Items:";
            // 
            // iNumberOfItems
            // 
            this.iNumberOfItems.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iNumberOfItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iNumberOfItems.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iNumberOfItems.Location = new System.Drawing.Point(148, 11);
            this.iNumberOfItems.MaxValue = 256;
            this.iNumberOfItems.MinValue = 0;
            this.iNumberOfItems.Name = "iNumberOfItems";
            this.iNumberOfItems.ShowUpDown = true;
            this.iNumberOfItems.Size = new System.Drawing.Size(80, 21);
            this.iNumberOfItems.TabIndex = 1;
            // 
            // cmbDisplayOption
            // 
            this.cmbDisplayOption.DisplayMember = "Text";
            this.cmbDisplayOption.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDisplayOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayOption.FormattingEnabled = true;
            this.cmbDisplayOption.ItemHeight = 15;
            this.cmbDisplayOption.Location = new System.Drawing.Point(428, 11);
            this.cmbDisplayOption.Name = "cmbDisplayOption";
            this.cmbDisplayOption.Size = new System.Drawing.Size(205, 21);
            this.cmbDisplayOption.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDisplayOption.TabIndex = 3;
            // 
            // lblDisplayOption
            // 
            this.lblDisplayOption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayOption.Location = new System.Drawing.Point(294, 12);
            this.lblDisplayOption.Name = "lblDisplayOption";
            this.lblDisplayOption.Size = new System.Drawing.Size(125, 19);
            this.lblDisplayOption.TabIndex = 2;
            this.lblDisplayOption.Tag = "TXT=WNV_PREVENTIVE_MAIN_DISPLAY_OPTION_50";
            this.lblDisplayOption.Text = "Display Options:";
            // 
            // lblSettings
            // 
            this.lblSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettings.Location = new System.Drawing.Point(12, 38);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(245, 19);
            this.lblSettings.TabIndex = 4;
            this.lblSettings.Tag = "TXT=WNV_PREVENTIVE_MAIN_SETTING_50";
            this.lblSettings.Text = "Settings:";
            // 
            // gpReceipeSetting
            // 
            this.gpReceipeSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpReceipeSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpReceipeSetting.Controls.Add(this.btnDown);
            this.gpReceipeSetting.Controls.Add(this.btnUp);
            this.gpReceipeSetting.Controls.Add(this.btnRemove);
            this.gpReceipeSetting.Controls.Add(this.btnEdit);
            this.gpReceipeSetting.Controls.Add(this.listViewSettings);
            this.gpReceipeSetting.DrawTitleBox = false;
            this.gpReceipeSetting.Location = new System.Drawing.Point(12, 57);
            this.gpReceipeSetting.Name = "gpReceipeSetting";
            this.gpReceipeSetting.Size = new System.Drawing.Size(800, 237);
            this.gpReceipeSetting.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.gpReceipeSetting.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.gpReceipeSetting.Style.BackColorGradientAngle = 90;
            this.gpReceipeSetting.Style.BorderBottomWidth = 1;
            this.gpReceipeSetting.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.gpReceipeSetting.Style.BorderLeftWidth = 1;
            this.gpReceipeSetting.Style.BorderRightWidth = 1;
            this.gpReceipeSetting.Style.BorderTopWidth = 1;
            this.gpReceipeSetting.Style.CornerDiameter = 4;
            this.gpReceipeSetting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpReceipeSetting.Style.TextColor = System.Drawing.SystemColors.WindowText;
            this.gpReceipeSetting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpReceipeSetting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpReceipeSetting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpReceipeSetting.TabIndex = 47;
            this.gpReceipeSetting.Tag = "";
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDown.Location = new System.Drawing.Point(258, 212);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 24);
            this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDown.TabIndex = 9;
            this.btnDown.Tag = "TXT=WNV_DOWN_50";
            this.btnDown.Text = "Down";
            this.btnDown.ThemeAware = true;
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnUp.Location = new System.Drawing.Point(172, 212);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 24);
            this.btnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUp.TabIndex = 8;
            this.btnUp.Tag = "TXT=WNV_UP_50";
            this.btnUp.Text = "Up";
            this.btnUp.ThemeAware = true;
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnRemove.Location = new System.Drawing.Point(86, 212);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 24);
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Tag = "TXT=WNV_PREVENTIVE_MAIN_REMOVE_50";
            this.btnRemove.Text = "Remove";
            this.btnRemove.ThemeAware = true;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnEdit.Location = new System.Drawing.Point(0, 212);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Tag = "TXT=WNV_EDIT_RECEIPE_50";
            this.btnEdit.Text = "Edit...";
            this.btnEdit.ThemeAware = true;
            // 
            // listViewSettings
            // 
            this.listViewSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSettings.Border.Class = "ListViewBorder";
            this.listViewSettings.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewSettings.ColumnWidth = null;
            this.listViewSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listViewSettings.FullRowSelect = true;
            this.listViewSettings.IsAcceptsReturn = false;
            this.listViewSettings.Location = new System.Drawing.Point(0, 0);
            this.listViewSettings.Name = "listViewSettings";
            this.listViewSettings.Size = new System.Drawing.Size(799, 202);
            this.listViewSettings.TabIndex = 5;
            this.listViewSettings.UseCompatibleStateImageBehavior = false;
            this.listViewSettings.View = System.Windows.Forms.View.Details;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(732, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Location = new System.Drawing.Point(646, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 10;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // PreventiveMaintenanceSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(823, 330);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gpReceipeSetting);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.lblDisplayOption);
            this.Controls.Add(this.cmbDisplayOption);
            this.Controls.Add(this.iNumberOfItems);
            this.Controls.Add(this.lblNoOfItems);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreventiveMaintenanceSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_PREVENTIVE_MAIN_50";
            this.Text = "Preventive Maintenance Settings";
            ((System.ComponentModel.ISupportInitialize)(this.iNumberOfItems)).EndInit();
            this.gpReceipeSetting.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
