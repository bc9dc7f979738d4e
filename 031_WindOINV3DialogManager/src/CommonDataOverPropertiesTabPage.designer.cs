using WindOINV3.Global;
namespace WindOINV3.DialogManager
{
	partial class CommonDataOverPropertiesTabPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.GroupBox gpRange;
		public DevComponents.DotNetBar.Controls.CheckBoxX rdDevice;
		public DevComponents.DotNetBar.Controls.CheckBoxX rdValue;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkMinimum;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkMaximum;
		public System.Windows.Forms.GroupBox gpWhenDataOver;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkReport;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkFlash;
		public DevComponents.DotNetBar.LabelX lblReportDevice;
		public DevComponents.DotNetBar.ButtonX btnReportDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtReportDevice;
		public WNVNumericUpDownControl ipMinimum;
		public WNVNumericUpDownControl ipMaximum;
		public DevComponents.DotNetBar.Controls.TextBoxX txtMaximum;
		public DevComponents.DotNetBar.Controls.TextBoxX txtMinimum;
		public DevComponents.DotNetBar.ButtonX btnMinDevice;
		public DevComponents.DotNetBar.ButtonX btnMaxDevice;
	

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
			this.gpRange = new System.Windows.Forms.GroupBox();
			this.txtMaximum = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtMinimum = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnMaxDevice = new DevComponents.DotNetBar.ButtonX();
			this.btnMinDevice = new DevComponents.DotNetBar.ButtonX();
			this.chkMaximum = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rdDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkMinimum = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.rdValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.ipMinimum = new WindOINV3.Global.WNVNumericUpDownControl();
			this.ipMaximum = new WindOINV3.Global.WNVNumericUpDownControl();
			this.gpWhenDataOver = new System.Windows.Forms.GroupBox();
			this.txtReportDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnReportDevice = new DevComponents.DotNetBar.ButtonX();
			this.lblReportDevice = new DevComponents.DotNetBar.LabelX();
			this.chkReport = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkFlash = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.gpRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipMinimum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipMaximum)).BeginInit();
			this.gpWhenDataOver.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpRange
			// 
			this.gpRange.Controls.Add(this.txtMaximum);
			this.gpRange.Controls.Add(this.txtMinimum);
			this.gpRange.Controls.Add(this.btnMaxDevice);
			this.gpRange.Controls.Add(this.btnMinDevice);
			this.gpRange.Controls.Add(this.chkMaximum);
			this.gpRange.Controls.Add(this.rdDevice);
			this.gpRange.Controls.Add(this.chkMinimum);
			this.gpRange.Controls.Add(this.rdValue);
			this.gpRange.Controls.Add(this.ipMinimum);
			this.gpRange.Controls.Add(this.ipMaximum);
			this.gpRange.Location = new System.Drawing.Point(8, 12);
			this.gpRange.Name = "gpRange";
			this.gpRange.Size = new System.Drawing.Size(418, 102);
			this.gpRange.TabIndex = 0;
			this.gpRange.TabStop = false;
			this.gpRange.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_RANGE_50";
			this.gpRange.Text = "Range";
			// 
			// txtMaximum
			// 
			this.txtMaximum.Border.Class = "TextBoxBorder";
			this.txtMaximum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtMaximum.Location = new System.Drawing.Point(175, 68);
			this.txtMaximum.MaxLength = 40;
			this.txtMaximum.Name = "txtMaximum";
			this.txtMaximum.Size = new System.Drawing.Size(200, 21);
			this.txtMaximum.TabIndex = 6;
			// 
			// txtMinimum
			// 
			this.txtMinimum.Border.Class = "TextBoxBorder";
			this.txtMinimum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtMinimum.Location = new System.Drawing.Point(175, 41);
			this.txtMinimum.MaxLength = 40;
			this.txtMinimum.Name = "txtMinimum";
			this.txtMinimum.Size = new System.Drawing.Size(200, 21);
			this.txtMinimum.TabIndex = 3;
			// 
			// btnMaxDevice
			// 
			this.btnMaxDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnMaxDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnMaxDevice.Location = new System.Drawing.Point(374, 68);
			this.btnMaxDevice.Name = "btnMaxDevice";
			this.btnMaxDevice.Size = new System.Drawing.Size(20, 21);
			this.btnMaxDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnMaxDevice.TabIndex = 7;
			this.btnMaxDevice.Text = "...";
			this.btnMaxDevice.ThemeAware = true;
			// 
			// btnMinDevice
			// 
			this.btnMinDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnMinDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnMinDevice.Location = new System.Drawing.Point(374, 41);
			this.btnMinDevice.Name = "btnMinDevice";
			this.btnMinDevice.Size = new System.Drawing.Size(20, 21);
			this.btnMinDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnMinDevice.TabIndex = 4;
			this.btnMinDevice.Text = "...";
			this.btnMinDevice.ThemeAware = true;
			// 
			// chkMaximum
			// 
			this.chkMaximum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkMaximum.Location = new System.Drawing.Point(32, 70);
			this.chkMaximum.Name = "chkMaximum";
			this.chkMaximum.Size = new System.Drawing.Size(110, 16);
			this.chkMaximum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkMaximum.TabIndex = 5;
			this.chkMaximum.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_RANGE_MAXIMUM_50";
			this.chkMaximum.Text = "Maximum:";
			// 
			// rdDevice
			// 
			this.rdDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rdDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rdDevice.Location = new System.Drawing.Point(168, 18);
			this.rdDevice.Name = "rdDevice";
			this.rdDevice.Size = new System.Drawing.Size(172, 17);
			this.rdDevice.TabIndex = 1;
			this.rdDevice.TabStop = false;
			this.rdDevice.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_RANGE_DEVICE_50";
			this.rdDevice.Text = "&Device Address";
			// 
			// chkMinimum
			// 
			this.chkMinimum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkMinimum.Location = new System.Drawing.Point(32, 43);
			this.chkMinimum.Name = "chkMinimum";
			this.chkMinimum.Size = new System.Drawing.Size(110, 16);
			this.chkMinimum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkMinimum.TabIndex = 2;
			this.chkMinimum.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_RANGE_MINIMUM_50";
			this.chkMinimum.Text = "Minimum:";
			// 
			// rdValue
			// 
			this.rdValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rdValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.rdValue.Location = new System.Drawing.Point(16, 18);
			this.rdValue.Name = "rdValue";
			this.rdValue.Size = new System.Drawing.Size(100, 17);
			this.rdValue.TabIndex = 0;
			this.rdValue.TabStop = false;
			this.rdValue.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_RANGE_VALUE_50";
			this.rdValue.Text = "Value";
			// 
			// ipMinimum
			// 
			this.ipMinimum.Location = new System.Drawing.Point(175, 41);
			this.ipMinimum.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.ipMinimum.Name = "ipMinimum";
			this.ipMinimum.Octal = false;
			this.ipMinimum.Size = new System.Drawing.Size(120, 21);
			this.ipMinimum.TabIndex = 4;
			this.ipMinimum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// ipMaximum
			// 
			this.ipMaximum.Location = new System.Drawing.Point(175, 68);
			this.ipMaximum.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.ipMaximum.Name = "ipMaximum";
			this.ipMaximum.Octal = false;
			this.ipMaximum.Size = new System.Drawing.Size(120, 21);
			this.ipMaximum.TabIndex = 7;
			this.ipMaximum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// gpWhenDataOver
			// 
			this.gpWhenDataOver.Controls.Add(this.txtReportDevice);
			this.gpWhenDataOver.Controls.Add(this.btnReportDevice);
			this.gpWhenDataOver.Controls.Add(this.lblReportDevice);
			this.gpWhenDataOver.Controls.Add(this.chkReport);
			this.gpWhenDataOver.Controls.Add(this.chkFlash);
			this.gpWhenDataOver.Location = new System.Drawing.Point(8, 120);
			this.gpWhenDataOver.Name = "gpWhenDataOver";
			this.gpWhenDataOver.Size = new System.Drawing.Size(418, 94);
			this.gpWhenDataOver.TabIndex = 3;
			this.gpWhenDataOver.TabStop = false;
			this.gpWhenDataOver.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_WHEN_DATA_OVER_50";
			this.gpWhenDataOver.Text = "when Data Over";
			// 
			// txtReportDevice
			// 
			this.txtReportDevice.Border.Class = "TextBoxBorder";
			this.txtReportDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtReportDevice.Location = new System.Drawing.Point(175, 61);
			this.txtReportDevice.MaxLength = 40;
			this.txtReportDevice.Name = "txtReportDevice";
			this.txtReportDevice.Size = new System.Drawing.Size(200, 21);
			this.txtReportDevice.TabIndex = 3;
			// 
			// btnReportDevice
			// 
			this.btnReportDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnReportDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnReportDevice.Location = new System.Drawing.Point(374, 61);
			this.btnReportDevice.Name = "btnReportDevice";
			this.btnReportDevice.Size = new System.Drawing.Size(20, 21);
			this.btnReportDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnReportDevice.TabIndex = 4;
			this.btnReportDevice.Text = "...";
			this.btnReportDevice.ThemeAware = true;
			// 
			// lblReportDevice
			// 
			this.lblReportDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblReportDevice.Location = new System.Drawing.Point(32, 62);
			this.lblReportDevice.Name = "lblReportDevice";
			this.lblReportDevice.Size = new System.Drawing.Size(137, 19);
			this.lblReportDevice.TabIndex = 2;
			this.lblReportDevice.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_WHEN_DATA_OVER_REPORT_DEVICE_LABEL_50";
			this.lblReportDevice.Text = "Re&port Device Address:";
			// 
			// chkReport
			// 
			this.chkReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkReport.Location = new System.Drawing.Point(16, 40);
			this.chkReport.Name = "chkReport";
			this.chkReport.Size = new System.Drawing.Size(110, 16);
			this.chkReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkReport.TabIndex = 1;
			this.chkReport.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_WHEN_DATA_OVER_REPORT_50";
			this.chkReport.Text = "Report";
			// 
			// chkFlash
			// 
			this.chkFlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkFlash.Location = new System.Drawing.Point(16, 18);
			this.chkFlash.Name = "chkFlash";
			this.chkFlash.Size = new System.Drawing.Size(110, 16);
			this.chkFlash.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkFlash.TabIndex = 0;
			this.chkFlash.Tag = "TXT=WNV_DATADISPLAY_PROPERTIES_DATA_OVER_WHEN_DATA_OVER_FLASH_50";
			this.chkFlash.Text = "Flash";
			// 
			// CommonDataOverPropertiesTabPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gpWhenDataOver);
			this.Controls.Add(this.gpRange);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CommonDataOverPropertiesTabPage";
			this.Size = new System.Drawing.Size(447, 225);
			this.gpRange.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ipMinimum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ipMaximum)).EndInit();
			this.gpWhenDataOver.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
