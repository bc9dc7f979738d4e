/*
 * A WinForms tab page that only builds and lays out its controls; every control is a public field
 * so other code can read and set it. The top group has four check boxes, in order Title,
 * Occurrence, Recovery and Confirmation Time. A grid sits below, and beneath it a "Title" group
 * with a "Use Text Manager" check box and four captioned integer inputs, each with a "..." button.
 * Four more editors start hidden. The grid event handlers are wired but do nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WindOINV3.Global;
using WindOINV3.DialogManager;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
	/// <summary>
	/// Summary description for AlarmLogDisplayPropertiesLogTabPage.
	/// </summary>
	public class AlarmLogDisplayPropertiesLogTabPage : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		public DevComponents.DotNetBar.Controls.GroupPanel grpShowItems;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkOccurrenceTime;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkTitle;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkConfirmationTime;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkRecoveryTime;
		public DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkUseTextManeger;
		/// <summary>
		/// Despite its name, this label shows the "Occurrence Time:" caption in the Title group.
		/// </summary>
		public DevComponents.DotNetBar.LabelX lblScreenNo;
		public DevComponents.DotNetBar.LabelX labelX2;
		public DevComponents.DotNetBar.LabelX labelX1;
		public DevComponents.DotNetBar.LabelX labelX3;
		/// <summary>
		/// Despite its name, this is the "Text ID:" caption beside intOccurence, not an
		/// occurrence-time caption.
		/// </summary>
		public DevComponents.DotNetBar.LabelX lblOccurenceTime;
		public DevComponents.DotNetBar.LabelX lblMessage;
		public DevComponents.DotNetBar.LabelX lblRecoveryTime;
		public DevComponents.DotNetBar.LabelX lblConfirmationTime;
		/// <summary>
		/// The four inputs each accept 1 to 32000, default to 1, and pair by row with btnTextId1 to
		/// btnTextId4.
		/// </summary>
		public DevComponents.Editors.IntegerInput intConfirmation;
		public DevComponents.Editors.IntegerInput intRecoveryTime;
		public DevComponents.Editors.IntegerInput intMessage;
		public DevComponents.Editors.IntegerInput intOccurence;
		public DevComponents.DotNetBar.ButtonX btnTextId4;
		public DevComponents.DotNetBar.ButtonX btnTextId3;
		public DevComponents.DotNetBar.ButtonX btnTextId2;
		public DevComponents.DotNetBar.ButtonX btnTextId1;
		/// <summary>
		/// Cells change only through code because EditMode is EditProgrammatically; users cannot
		/// add or delete rows.
		/// </summary>
		public System.Windows.Forms.DataGridView dgvShowItemsDetails;
		/// <summary>
		/// Starts hidden; caps input at 100 bytes.
		/// </summary>
		public WNVTextBoxControl txtgrid;
		/// <summary>
		/// Starts hidden; range 0 to 100, default 1.
		/// </summary>
		public DevComponents.Editors.IntegerInput intgrid;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbgrid;
		public DevComponents.DotNetBar.Controls.ComboBoxEx combTime;

		public AlarmLogDisplayPropertiesLogTabPage()
		{
			// Creates every public control field, so none of them may be touched before this runs.
			InitializeComponent();
		}

		private void dgvShowItemsDetails_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			
		}

		private void dgvShowItemsDetails_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			
		}

		private void dgvShowItemsDetails_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
		{
		
		}

		private void dgvShowItemsDetails_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			
		}

		private void dgvShowItemsDetails_MarginChanged(object sender, System.EventArgs e)
		{
		
		}

		private void dgvShowItemsDetails_Sorted(object sender, System.EventArgs e)
		{
		
		}

		private void dgvShowItemsDetails_RegionChanged(object sender, System.EventArgs e)
		{
		
		}

		private void dgvShowItemsDetails_TabStopChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it can still be null here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls added in InitializeComponent.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpShowItems = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.chkConfirmationTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkRecoveryTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkOccurrenceTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkTitle = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.dgvShowItemsDetails = new System.Windows.Forms.DataGridView();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.intConfirmation = new DevComponents.Editors.IntegerInput();
			this.intRecoveryTime = new DevComponents.Editors.IntegerInput();
			this.intMessage = new DevComponents.Editors.IntegerInput();
			this.intOccurence = new DevComponents.Editors.IntegerInput();
			this.btnTextId4 = new DevComponents.DotNetBar.ButtonX();
			this.btnTextId3 = new DevComponents.DotNetBar.ButtonX();
			this.btnTextId2 = new DevComponents.DotNetBar.ButtonX();
			this.btnTextId1 = new DevComponents.DotNetBar.ButtonX();
			this.lblConfirmationTime = new DevComponents.DotNetBar.LabelX();
			this.lblRecoveryTime = new DevComponents.DotNetBar.LabelX();
			this.lblMessage = new DevComponents.DotNetBar.LabelX();
			this.lblOccurenceTime = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.lblScreenNo = new DevComponents.DotNetBar.LabelX();
			this.chkUseTextManeger = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtgrid = new WNVTextBoxControl();
			this.intgrid = new DevComponents.Editors.IntegerInput();
			this.cmbgrid = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.combTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.grpShowItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvShowItemsDetails)).BeginInit();
			this.groupPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intConfirmation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intRecoveryTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intOccurence)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intgrid)).BeginInit();
			this.SuspendLayout();
			// 
			// grpShowItems
			// 
			this.grpShowItems.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpShowItems.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.grpShowItems.Controls.Add(this.chkConfirmationTime);
			this.grpShowItems.Controls.Add(this.chkRecoveryTime);
			this.grpShowItems.Controls.Add(this.chkOccurrenceTime);
			this.grpShowItems.Controls.Add(this.chkTitle);
			this.grpShowItems.DrawTitleBox = false;
			this.grpShowItems.Location = new System.Drawing.Point(8, 12);
			this.grpShowItems.Name = "grpShowItems";
			this.grpShowItems.Size = new System.Drawing.Size(204, 117);
			this.grpShowItems.Style.BackColor = System.Drawing.SystemColors.Control;
			this.grpShowItems.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.grpShowItems.Style.BackColorGradientAngle = 90;
			this.grpShowItems.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpShowItems.Style.BorderBottomWidth = 1;
			this.grpShowItems.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpShowItems.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpShowItems.Style.BorderLeftWidth = 1;
			this.grpShowItems.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpShowItems.Style.BorderRightWidth = 1;
			this.grpShowItems.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpShowItems.Style.BorderTopWidth = 1;
			this.grpShowItems.Style.CornerDiameter = 4;
			this.grpShowItems.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpShowItems.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.grpShowItems.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpShowItems.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpShowItems.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpShowItems.TabIndex = 0;
			this.grpShowItems.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_SHOWITEMS_50";
			this.grpShowItems.Text = "Show Items";
			// 
			// chkConfirmationTime
			// 
			this.chkConfirmationTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkConfirmationTime.Location = new System.Drawing.Point(16, 72);
			this.chkConfirmationTime.Name = "chkConfirmationTime";
			this.chkConfirmationTime.Size = new System.Drawing.Size(158, 16);
			this.chkConfirmationTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.chkConfirmationTime.TabIndex = 3;
			this.chkConfirmationTime.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_CONFIRMATIONTIME_50";
			this.chkConfirmationTime.Text = "Con&firmation Time";
			// 
			// chkRecoveryTime
			// 
			this.chkRecoveryTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkRecoveryTime.Location = new System.Drawing.Point(16, 50);
			this.chkRecoveryTime.Name = "chkRecoveryTime";
			this.chkRecoveryTime.Size = new System.Drawing.Size(158, 16);
			this.chkRecoveryTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.chkRecoveryTime.TabIndex = 2;
			this.chkRecoveryTime.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_RECOVERYTIMETIME_50";
			this.chkRecoveryTime.Text = "&Recovery Time";
			// 
			// chkOccurrenceTime
			// 
			this.chkOccurrenceTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkOccurrenceTime.Location = new System.Drawing.Point(16, 28);
			this.chkOccurrenceTime.Name = "chkOccurrenceTime";
			this.chkOccurrenceTime.Size = new System.Drawing.Size(158, 16);
			this.chkOccurrenceTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.chkOccurrenceTime.TabIndex = 1;
			this.chkOccurrenceTime.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_OCCURRENCETIME_50";
			this.chkOccurrenceTime.Text = "O&ccurrence Time";
			// 
			// chkTitle
			// 
			this.chkTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkTitle.Location = new System.Drawing.Point(16, 6);
			this.chkTitle.Name = "chkTitle";
			this.chkTitle.Size = new System.Drawing.Size(158, 16);
			this.chkTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.chkTitle.TabIndex = 0;
			this.chkTitle.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_TITLE_50";
			this.chkTitle.Text = "&Title";
			// 
			// dgvShowItemsDetails
			// 
			this.dgvShowItemsDetails.AllowUserToAddRows = false;
			this.dgvShowItemsDetails.AllowUserToDeleteRows = false;
			this.dgvShowItemsDetails.AllowUserToOrderColumns = true;
			this.dgvShowItemsDetails.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvShowItemsDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvShowItemsDetails.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvShowItemsDetails.Location = new System.Drawing.Point(8, 135);
			this.dgvShowItemsDetails.MultiSelect = false;
			this.dgvShowItemsDetails.Name = "dgvShowItemsDetails";
			this.dgvShowItemsDetails.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dgvShowItemsDetails.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvShowItemsDetails.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.dgvShowItemsDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvShowItemsDetails.Size = new System.Drawing.Size(485, 124);
			this.dgvShowItemsDetails.TabIndex = 1;
			this.dgvShowItemsDetails.ColumnSortModeChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvShowItemsDetails_ColumnSortModeChanged);
			this.dgvShowItemsDetails.Sorted += new System.EventHandler(this.dgvShowItemsDetails_Sorted);
			this.dgvShowItemsDetails.MarginChanged += new System.EventHandler(this.dgvShowItemsDetails_MarginChanged);
			this.dgvShowItemsDetails.RegionChanged += new System.EventHandler(this.dgvShowItemsDetails_RegionChanged);
			this.dgvShowItemsDetails.TabStopChanged += new System.EventHandler(this.dgvShowItemsDetails_TabStopChanged);
			this.dgvShowItemsDetails.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvShowItemsDetails_DragDrop);
			this.dgvShowItemsDetails.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvShowItemsDetails_DragEnter);
			this.dgvShowItemsDetails.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvShowItemsDetails_DragOver);
			// 
			// groupPanel1
			// 
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.groupPanel1.Controls.Add(this.intConfirmation);
			this.groupPanel1.Controls.Add(this.intRecoveryTime);
			this.groupPanel1.Controls.Add(this.intMessage);
			this.groupPanel1.Controls.Add(this.intOccurence);
			this.groupPanel1.Controls.Add(this.btnTextId4);
			this.groupPanel1.Controls.Add(this.btnTextId3);
			this.groupPanel1.Controls.Add(this.btnTextId2);
			this.groupPanel1.Controls.Add(this.btnTextId1);
			this.groupPanel1.Controls.Add(this.lblConfirmationTime);
			this.groupPanel1.Controls.Add(this.lblRecoveryTime);
			this.groupPanel1.Controls.Add(this.lblMessage);
			this.groupPanel1.Controls.Add(this.lblOccurenceTime);
			this.groupPanel1.Controls.Add(this.labelX3);
			this.groupPanel1.Controls.Add(this.labelX2);
			this.groupPanel1.Controls.Add(this.labelX1);
			this.groupPanel1.Controls.Add(this.lblScreenNo);
			this.groupPanel1.Controls.Add(this.chkUseTextManeger);
			this.groupPanel1.DrawTitleBox = false;
			this.groupPanel1.Location = new System.Drawing.Point(8, 265);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(485, 166);
			this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.TabIndex = 2;
			this.groupPanel1.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_TITLEGROUP_50";
			this.groupPanel1.Text = "Title";
			// 
			// intConfirmation
			// 
			this.intConfirmation.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intConfirmation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intConfirmation.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intConfirmation.Location = new System.Drawing.Point(250, 109);
			this.intConfirmation.MaxValue = 32000;
			this.intConfirmation.MinValue = 1;
			this.intConfirmation.Name = "intConfirmation";
			this.intConfirmation.ShowUpDown = true;
			this.intConfirmation.Size = new System.Drawing.Size(70, 21);
			this.intConfirmation.TabIndex = 15;
			this.intConfirmation.Value = 1;
			// 
			// intRecoveryTime
			// 
			this.intRecoveryTime.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intRecoveryTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intRecoveryTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intRecoveryTime.Location = new System.Drawing.Point(250, 83);
			this.intRecoveryTime.MaxValue = 32000;
			this.intRecoveryTime.MinValue = 1;
			this.intRecoveryTime.Name = "intRecoveryTime";
			this.intRecoveryTime.ShowUpDown = true;
			this.intRecoveryTime.Size = new System.Drawing.Size(70, 21);
			this.intRecoveryTime.TabIndex = 11;
			this.intRecoveryTime.Value = 1;
			// 
			// intMessage
			// 
			this.intMessage.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intMessage.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intMessage.Location = new System.Drawing.Point(250, 55);
			this.intMessage.MaxValue = 32000;
			this.intMessage.MinValue = 1;
			this.intMessage.Name = "intMessage";
			this.intMessage.ShowUpDown = true;
			this.intMessage.Size = new System.Drawing.Size(70, 21);
			this.intMessage.TabIndex = 7;
			this.intMessage.Value = 1;
			// 
			// intOccurence
			// 
			this.intOccurence.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intOccurence.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intOccurence.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intOccurence.Location = new System.Drawing.Point(250, 28);
			this.intOccurence.MaxValue = 32000;
			this.intOccurence.MinValue = 1;
			this.intOccurence.Name = "intOccurence";
			this.intOccurence.ShowUpDown = true;
			this.intOccurence.Size = new System.Drawing.Size(70, 21);
			this.intOccurence.TabIndex = 3;
			this.intOccurence.Value = 1;
			// 
			// btnTextId4
			// 
			this.btnTextId4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTextId4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnTextId4.Location = new System.Drawing.Point(319, 109);
			this.btnTextId4.Name = "btnTextId4";
			this.btnTextId4.Size = new System.Drawing.Size(20, 21);
			this.btnTextId4.TabIndex = 16;
			this.btnTextId4.Text = "...";
			this.btnTextId4.ThemeAware = true;
			// 
			// btnTextId3
			// 
			this.btnTextId3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTextId3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnTextId3.Location = new System.Drawing.Point(319, 83);
			this.btnTextId3.Name = "btnTextId3";
			this.btnTextId3.Size = new System.Drawing.Size(20, 21);
			this.btnTextId3.TabIndex = 12;
			this.btnTextId3.Text = "...";
			this.btnTextId3.ThemeAware = true;
			// 
			// btnTextId2
			// 
			this.btnTextId2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTextId2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnTextId2.Location = new System.Drawing.Point(319, 55);
			this.btnTextId2.Name = "btnTextId2";
			this.btnTextId2.Size = new System.Drawing.Size(20, 21);
			this.btnTextId2.TabIndex = 8;
			this.btnTextId2.Text = "...";
			this.btnTextId2.ThemeAware = true;
			// 
			// btnTextId1
			// 
			this.btnTextId1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTextId1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnTextId1.Location = new System.Drawing.Point(319, 28);
			this.btnTextId1.Name = "btnTextId1";
			this.btnTextId1.Size = new System.Drawing.Size(20, 21);
			this.btnTextId1.TabIndex = 4;
			this.btnTextId1.Text = "...";
			this.btnTextId1.ThemeAware = true;
			// 
			// lblConfirmationTime
			// 
			this.lblConfirmationTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblConfirmationTime.Location = new System.Drawing.Point(159, 110);
			this.lblConfirmationTime.Name = "lblConfirmationTime";
			this.lblConfirmationTime.Size = new System.Drawing.Size(78, 19);
			this.lblConfirmationTime.TabIndex = 14;
			this.lblConfirmationTime.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_TEXTID4_LABEL_50";
			this.lblConfirmationTime.Text = "Text &ID:";
			// 
			// lblRecoveryTime
			// 
			this.lblRecoveryTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblRecoveryTime.Location = new System.Drawing.Point(159, 84);
			this.lblRecoveryTime.Name = "lblRecoveryTime";
			this.lblRecoveryTime.Size = new System.Drawing.Size(78, 19);
			this.lblRecoveryTime.TabIndex = 10;
			this.lblRecoveryTime.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_TEXTID3_LABEL_50";
			this.lblRecoveryTime.Text = "Text I&D:";
			// 
			// lblMessage
			// 
			this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblMessage.Location = new System.Drawing.Point(159, 56);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(78, 19);
			this.lblMessage.TabIndex = 6;
			this.lblMessage.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_TEXTID2_LABEL_50";
			this.lblMessage.Text = "T&ext ID: ";
			// 
			// lblOccurenceTime
			// 
			this.lblOccurenceTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblOccurenceTime.Location = new System.Drawing.Point(159, 29);
			this.lblOccurenceTime.Name = "lblOccurenceTime";
			this.lblOccurenceTime.Size = new System.Drawing.Size(78, 19);
			this.lblOccurenceTime.TabIndex = 2;
			this.lblOccurenceTime.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_TEXTID_LABEL_50";
			this.lblOccurenceTime.Text = "Te&xt ID:";
			// 
			// labelX3
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Location = new System.Drawing.Point(16, 110);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(137, 19);
			this.labelX3.TabIndex = 13;
			this.labelX3.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_CONFIRMATIONTIME_LABEL_50";
			this.labelX3.Text = "Confirmation Time:";
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(16, 84);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(118, 19);
			this.labelX2.TabIndex = 9;
			this.labelX2.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_RECOVERYTIME_LABEL_50";
			this.labelX2.Text = "Recovery Time:";
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(16, 56);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(118, 19);
			this.labelX1.TabIndex = 5;
			this.labelX1.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_MESSAGE_LABEL_50";
			this.labelX1.Text = "Message:";
			// 
			// lblScreenNo
			// 
			this.lblScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblScreenNo.Location = new System.Drawing.Point(16, 29);
			this.lblScreenNo.Name = "lblScreenNo";
			this.lblScreenNo.Size = new System.Drawing.Size(118, 19);
			this.lblScreenNo.TabIndex = 1;
			this.lblScreenNo.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_OCCURRENCETIME_LABEL_50";
			this.lblScreenNo.Text = "Occurrence Time:";
			// 
			// chkUseTextManeger
			// 
			this.chkUseTextManeger.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkUseTextManeger.Location = new System.Drawing.Point(16, 6);
			this.chkUseTextManeger.Name = "chkUseTextManeger";
			this.chkUseTextManeger.Size = new System.Drawing.Size(205, 16);
			this.chkUseTextManeger.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.chkUseTextManeger.TabIndex = 0;
			this.chkUseTextManeger.Tag = "TXT=WNV_ALRAMLOGDISPLAY_LOG_USEDTEXTMANEGER_50";
			this.chkUseTextManeger.Text = "&Use Text Manager";
			// 
			// txtgrid
			// 
			this.txtgrid.Border.Class = "TextBoxBorder";
			this.txtgrid.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtgrid.Location = new System.Drawing.Point(239, 12);
			this.txtgrid.Name = "txtgrid";
			this.txtgrid.Size = new System.Drawing.Size(163, 21);
			this.txtgrid.TabIndex = 13;
			this.txtgrid.Visible = false;
			this.txtgrid.MaxByteLength = ((System.UInt32)(100u));
			this.txtgrid.EnableTextEncoding = false;
			// 
			// intgrid
			// 
			this.intgrid.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intgrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.intgrid.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intgrid.Location = new System.Drawing.Point(239, 39);
			this.intgrid.MaxValue = 100;
			this.intgrid.MinValue = 0;
			this.intgrid.Name = "intgrid";
			this.intgrid.ShowUpDown = true;
			this.intgrid.Size = new System.Drawing.Size(80, 21);
			this.intgrid.TabIndex = 14;
			this.intgrid.Value = 1;
			this.intgrid.Visible = false;
			// 
			// cmbgrid
			// 
			this.cmbgrid.DisplayMember = "Text";
			this.cmbgrid.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbgrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbgrid.FormattingEnabled = true;
			this.cmbgrid.ItemHeight = 15;
			this.cmbgrid.Location = new System.Drawing.Point(239, 66);
			this.cmbgrid.Name = "cmbgrid";
			this.cmbgrid.Size = new System.Drawing.Size(121, 21);
			this.cmbgrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.cmbgrid.TabIndex = 15;
			this.cmbgrid.Visible = false;
			// 
			// combTime
			// 
			this.combTime.DisplayMember = "Text";
			this.combTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.combTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combTime.FormattingEnabled = true;
			this.combTime.ItemHeight = 15;
			this.combTime.Location = new System.Drawing.Point(239, 93);
			this.combTime.Name = "combTime";
			this.combTime.Size = new System.Drawing.Size(121, 21);
			this.combTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.combTime.TabIndex = 16;
			this.combTime.Visible = false;
			// 
			// AlarmLogDisplayPropertiesLogTabPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.combTime);
			this.Controls.Add(this.cmbgrid);
			this.Controls.Add(this.intgrid);
			this.Controls.Add(this.txtgrid);
			this.Controls.Add(this.groupPanel1);
			this.Controls.Add(this.dgvShowItemsDetails);
			this.Controls.Add(this.grpShowItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "AlarmLogDisplayPropertiesLogTabPage";
			this.Size = new System.Drawing.Size(508, 471);
			this.grpShowItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvShowItemsDetails)).EndInit();
			this.groupPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intConfirmation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intRecoveryTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intOccurence)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intgrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
