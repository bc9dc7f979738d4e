namespace WindOINV3.DialogManager
{
	partial class MultiLampDefaultPreferences
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ctrlContainerPnl = new DevComponents.DotNetBar.ControlContainerItem();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.picBoxImage = new System.Windows.Forms.PictureBox();
            this.ipNumberOfStates = new DevComponents.Editors.IntegerInput();
            this.lblNumberOfStates = new DevComponents.DotNetBar.LabelX();
            this.lblSizeW = new DevComponents.DotNetBar.LabelX();
            this.fontCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.fontLbl = new DevComponents.DotNetBar.LabelX();
            this.lblSizeH = new DevComponents.DotNetBar.LabelX();
            this.ipSizeH = new DevComponents.Editors.IntegerInput();
            this.ipSizeW = new DevComponents.Editors.IntegerInput();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.lineLabel1 = new System.Windows.Forms.Label();
            this.settingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipNumberOfStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlContainerPnl
            // 
            this.ctrlContainerPnl.AllowItemResize = false;
            this.ctrlContainerPnl.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.ctrlContainerPnl.Name = "ctrlContainerPnl";
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.btnRemove);
            this.settingsPanel.Controls.Add(this.picBoxImage);
            this.settingsPanel.Controls.Add(this.ipNumberOfStates);
            this.settingsPanel.Controls.Add(this.lblNumberOfStates);
            this.settingsPanel.Controls.Add(this.lblSizeW);
            this.settingsPanel.Controls.Add(this.fontCmbBx);
            this.settingsPanel.Controls.Add(this.fontLbl);
            this.settingsPanel.Controls.Add(this.lblSizeH);
            this.settingsPanel.Controls.Add(this.ipSizeH);
            this.settingsPanel.Controls.Add(this.ipSizeW);
            this.settingsPanel.Controls.Add(this.lblSize);
            this.settingsPanel.Controls.Add(this.lineLabel1);
            this.settingsPanel.Location = new System.Drawing.Point(1, 1);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(736, 361);
            this.settingsPanel.TabIndex = 0;
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemove.Location = new System.Drawing.Point(599, 45);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 24);
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_REMOVE_50";
            this.btnRemove.Text = "Remove";
            this.btnRemove.ThemeAware = true;
            // 
            // picBoxImage
            // 
            this.picBoxImage.Location = new System.Drawing.Point(18, 45);
            this.picBoxImage.Name = "picBoxImage";
            this.picBoxImage.Size = new System.Drawing.Size(126, 92);
            this.picBoxImage.TabIndex = 2;
            this.picBoxImage.TabStop = false;
            // 
            // ipNumberOfStates
            // 
            // 
            // 
            // 
            this.ipNumberOfStates.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipNumberOfStates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipNumberOfStates.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipNumberOfStates.Location = new System.Drawing.Point(276, 15);
            this.ipNumberOfStates.Name = "ipNumberOfStates";
            this.ipNumberOfStates.ShowUpDown = true;
            this.ipNumberOfStates.Size = new System.Drawing.Size(80, 19);
            this.ipNumberOfStates.TabIndex = 1;
            // 
            // lblNumberOfStates
            // 
            // 
            // 
            // 
            this.lblNumberOfStates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumberOfStates.Location = new System.Drawing.Point(155, 16);
            this.lblNumberOfStates.Name = "lblNumberOfStates";
            this.lblNumberOfStates.Size = new System.Drawing.Size(118, 19);
            this.lblNumberOfStates.TabIndex = 0;
            this.lblNumberOfStates.Tag = "TXT=WNV_MULTISTATE_LAMP_PROPERTIES_STATE_NUMBER_OF_STATES_50";
            this.lblNumberOfStates.Text = "Number of States:";
            // 
            // lblSizeW
            // 
            // 
            // 
            // 
            this.lblSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSizeW.Location = new System.Drawing.Point(76, 226);
            this.lblSizeW.Name = "lblSizeW";
            this.lblSizeW.Size = new System.Drawing.Size(48, 19);
            this.lblSizeW.TabIndex = 6;
            this.lblSizeW.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_SIZE_W";
            this.lblSizeW.Text = "&W:";
            // 
            // fontCmbBx
            // 
            this.fontCmbBx.DisplayMember = "Text";
            this.fontCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fontCmbBx.DropDownHeight = 200;
            this.fontCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontCmbBx.FormattingEnabled = true;
            this.fontCmbBx.IntegralHeight = false;
            this.fontCmbBx.ItemHeight = 15;
            this.fontCmbBx.Location = new System.Drawing.Point(88, 296);
            this.fontCmbBx.Name = "fontCmbBx";
            this.fontCmbBx.Size = new System.Drawing.Size(131, 21);
            this.fontCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.fontCmbBx.TabIndex = 12;
            // 
            // fontLbl
            // 
            // 
            // 
            // 
            this.fontLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fontLbl.Location = new System.Drawing.Point(10, 297);
            this.fontLbl.Name = "fontLbl";
            this.fontLbl.Size = new System.Drawing.Size(75, 19);
            this.fontLbl.TabIndex = 11;
            this.fontLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_LBL_FONT";
            this.fontLbl.Text = "&Font:";
            // 
            // lblSizeH
            // 
            // 
            // 
            // 
            this.lblSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSizeH.Location = new System.Drawing.Point(223, 227);
            this.lblSizeH.Name = "lblSizeH";
            this.lblSizeH.Size = new System.Drawing.Size(48, 19);
            this.lblSizeH.TabIndex = 8;
            this.lblSizeH.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SIZE_H_50";
            this.lblSizeH.Text = "&H:";
            // 
            // ipSizeH
            // 
            // 
            // 
            // 
            this.ipSizeH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeH.Location = new System.Drawing.Point(274, 226);
            this.ipSizeH.Name = "ipSizeH";
            this.ipSizeH.ShowUpDown = true;
            this.ipSizeH.Size = new System.Drawing.Size(70, 19);
            this.ipSizeH.TabIndex = 9;
            // 
            // ipSizeW
            // 
            // 
            // 
            // 
            this.ipSizeW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeW.Location = new System.Drawing.Point(127, 226);
            this.ipSizeW.Name = "ipSizeW";
            this.ipSizeW.ShowUpDown = true;
            this.ipSizeW.Size = new System.Drawing.Size(70, 19);
            this.ipSizeW.TabIndex = 7;
            // 
            // lblSize
            // 
            // 
            // 
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(20, 201);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(80, 19);
            this.lblSize.TabIndex = 5;
            this.lblSize.Tag = "TXT=WNV_WNV4OPTION_DEFAULT_SETTINGS_SIZE";
            this.lblSize.Text = "Size";
            // 
            // lineLabel1
            // 
            this.lineLabel1.AutoSize = false;
            this.lineLabel1.Text = "";
            this.lineLabel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lineLabel1.Location = new System.Drawing.Point(7, 276);
            this.lineLabel1.Name = "lineLabel1";
            this.lineLabel1.Size = new System.Drawing.Size(720, 3);
            this.lineLabel1.TabIndex = 10;
            // 
            // MultiLampDefaultPreferences
            // 
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingsPanel);
            this.Name = "MultiLampDefaultPreferences";
            this.Size = new System.Drawing.Size(736, 361);
            this.settingsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipNumberOfStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		public DevComponents.DotNetBar.ControlContainerItem ctrlContainerPnl;
		public System.Windows.Forms.Panel settingsPanel;
		public DevComponents.DotNetBar.Controls.ComboBoxEx fontCmbBx;
		public DevComponents.DotNetBar.LabelX fontLbl;
		private System.Windows.Forms.Label lineLabel1;
		public DevComponents.DotNetBar.LabelX lblSizeW;
		public DevComponents.DotNetBar.LabelX lblSizeH;
		public DevComponents.Editors.IntegerInput ipSizeH;
		public DevComponents.Editors.IntegerInput ipSizeW;
		public DevComponents.DotNetBar.LabelX lblSize;
		public DevComponents.Editors.IntegerInput ipNumberOfStates;
		public DevComponents.DotNetBar.LabelX lblNumberOfStates;
		public System.Windows.Forms.PictureBox picBoxImage;
		public DevComponents.DotNetBar.ButtonX btnRemove;
		public WindOINV3.Controls.ExtendedListView listViewSettings;
	}
}
