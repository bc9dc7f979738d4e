using WindOINV3.Global;
namespace WindOINV3.DialogManager
{
	public partial class TCEEditorAddressSettingForAllenBradleyDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			this.deviceTypeLabel = new DevComponents.DotNetBar.LabelX();
			this.deviceTypeTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.bitDeviceLabel = new DevComponents.DotNetBar.LabelX();
			this.fileNumberLabel = new DevComponents.DotNetBar.LabelX();
			this.fileNumberNumericUpDown = new WNVNumericUpDownControl();
			this.elementNumberLabel = new DevComponents.DotNetBar.LabelX();
			this.subElementNumberLabel = new DevComponents.DotNetBar.LabelX();
			this.elementNumberNumericUpDown = new WNVNumericUpDownControl();
			this.subElementNumberNumericUpDown = new WNVNumericUpDownControl();
			this.bitDeviceDropDownList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileNumberNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elementNumberNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.subElementNumberNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// deviceTypeLabel
			// 
			this.deviceTypeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.deviceTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.deviceTypeLabel.Location = new System.Drawing.Point(3, 4);
			this.deviceTypeLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
			this.deviceTypeLabel.Name = "deviceTypeLabel";
			this.deviceTypeLabel.Size = new System.Drawing.Size(160, 19);
			this.deviceTypeLabel.TabIndex = 1;
			this.deviceTypeLabel.Tag = "TXT=WNV_TAG_EDITOR_ADDRESS_SETTING_FOR_ALLEN_BRADLEY_DEVICE_TYPE_50";
			this.deviceTypeLabel.Text = "Device Type:";
			// 
			// deviceTypeTextBox
			// 
			// 
			// 
			// 
			this.deviceTypeTextBox.Border.Class = "TextBoxBorder";
			this.deviceTypeTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.deviceTypeTextBox.Enabled = false;
			this.deviceTypeTextBox.Location = new System.Drawing.Point(169, 3);
			this.deviceTypeTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.deviceTypeTextBox.Name = "deviceTypeTextBox";
			this.deviceTypeTextBox.Size = new System.Drawing.Size(200, 21);
			this.deviceTypeTextBox.TabIndex = 2;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.bitDeviceLabel, 0, 4);
			this.tableLayoutPanel.Controls.Add(this.deviceTypeTextBox, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.deviceTypeLabel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.fileNumberLabel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.fileNumberNumericUpDown, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.elementNumberLabel, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.subElementNumberLabel, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.elementNumberNumericUpDown, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.subElementNumberNumericUpDown, 1, 3);
			this.tableLayoutPanel.Controls.Add(this.bitDeviceDropDownList, 1, 4);
			this.tableLayoutPanel.Location = new System.Drawing.Point(9, 8);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 5;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(371, 137);
			this.tableLayoutPanel.TabIndex = 10;
			// 
			// bitDeviceLabel
			// 
			this.bitDeviceLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.bitDeviceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.bitDeviceLabel.Location = new System.Drawing.Point(3, 112);
			this.bitDeviceLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
			this.bitDeviceLabel.Name = "bitDeviceLabel";
			this.bitDeviceLabel.Size = new System.Drawing.Size(160, 19);
			this.bitDeviceLabel.TabIndex = 9;
			this.bitDeviceLabel.Tag = "";
			this.bitDeviceLabel.Text = "32bit &device";
			this.bitDeviceLabel.Visible = false;
			// 
			// fileNumberLabel
			// 
			this.fileNumberLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.fileNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.fileNumberLabel.Location = new System.Drawing.Point(3, 31);
			this.fileNumberLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
			this.fileNumberLabel.Name = "fileNumberLabel";
			this.fileNumberLabel.Size = new System.Drawing.Size(160, 19);
			this.fileNumberLabel.TabIndex = 3;
			this.fileNumberLabel.Tag = "";
			this.fileNumberLabel.Text = "&File Number";
			this.fileNumberLabel.Visible = false;
			// 
			// fileNumberNumericUpDown
			// 
			this.fileNumberNumericUpDown.Location = new System.Drawing.Point(169, 30);
			this.fileNumberNumericUpDown.Name = "fileNumberNumericUpDown";
			this.fileNumberNumericUpDown.Octal = false;
			this.fileNumberNumericUpDown.Size = new System.Drawing.Size(70, 21);
			this.fileNumberNumericUpDown.TabIndex = 4;
			this.fileNumberNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.fileNumberNumericUpDown.Visible = false;
			// 
			// elementNumberLabel
			// 
			this.elementNumberLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.elementNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.elementNumberLabel.Location = new System.Drawing.Point(3, 58);
			this.elementNumberLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
			this.elementNumberLabel.Name = "elementNumberLabel";
			this.elementNumberLabel.Size = new System.Drawing.Size(160, 19);
			this.elementNumberLabel.TabIndex = 5;
			this.elementNumberLabel.Tag = "";
			this.elementNumberLabel.Text = "&Element Number";
			this.elementNumberLabel.Visible = false;
			// 
			// subElementNumberLabel
			// 
			this.subElementNumberLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.subElementNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.subElementNumberLabel.Location = new System.Drawing.Point(3, 85);
			this.subElementNumberLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
			this.subElementNumberLabel.Name = "subElementNumberLabel";
			this.subElementNumberLabel.Size = new System.Drawing.Size(160, 19);
			this.subElementNumberLabel.TabIndex = 7;
			this.subElementNumberLabel.Tag = "";
			this.subElementNumberLabel.Text = "&Sub Element Number";
			this.subElementNumberLabel.Visible = false;
			// 
			// elementNumberNumericUpDown
			// 
			this.elementNumberNumericUpDown.Location = new System.Drawing.Point(169, 57);
			this.elementNumberNumericUpDown.Name = "elementNumberNumericUpDown";
			this.elementNumberNumericUpDown.Octal = false;
			this.elementNumberNumericUpDown.Size = new System.Drawing.Size(70, 21);
			this.elementNumberNumericUpDown.TabIndex = 6;
			this.elementNumberNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.elementNumberNumericUpDown.Visible = false;
			// 
			// subElementNumberNumericUpDown
			// 
			this.subElementNumberNumericUpDown.Location = new System.Drawing.Point(169, 84);
			this.subElementNumberNumericUpDown.Name = "subElementNumberNumericUpDown";
			this.subElementNumberNumericUpDown.Octal = false;
			this.subElementNumberNumericUpDown.Size = new System.Drawing.Size(70, 21);
			this.subElementNumberNumericUpDown.TabIndex = 8;
			this.subElementNumberNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.subElementNumberNumericUpDown.Visible = false;
			// 
			// bitDeviceDropDownList
			// 
			this.bitDeviceDropDownList.DisplayMember = "Text";
			this.bitDeviceDropDownList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.bitDeviceDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.bitDeviceDropDownList.FormattingEnabled = true;
			this.bitDeviceDropDownList.ItemHeight = 15;
			this.bitDeviceDropDownList.Location = new System.Drawing.Point(169, 111);
			this.bitDeviceDropDownList.Name = "bitDeviceDropDownList";
			this.bitDeviceDropDownList.Size = new System.Drawing.Size(118, 21);
			this.bitDeviceDropDownList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.bitDeviceDropDownList.TabIndex = 10;
			this.bitDeviceDropDownList.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(300, 166);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btnOK.Location = new System.Drawing.Point(214, 166);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 11;
			this.btnOK.Tag = "TXT=WNV_OK_50";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			// 
			// TCEEditorAddressSettingForAllenBradleyDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(389, 202);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tableLayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TCEEditorAddressSettingForAllenBradleyDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_TAG_EDITOR_ADDRESS_SETTING_FOR_ALLEN_BRADLEY_50";
			this.Text = "Address Settings for Allen-Bradley";
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fileNumberNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elementNumberNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.subElementNumberNumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		// ------------------------------------ 아래는 코드파트 --------------------------------

		#region Control Declarations

		public DevComponents.DotNetBar.LabelX deviceTypeLabel;
		public DevComponents.DotNetBar.Controls.TextBoxX deviceTypeTextBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		public DevComponents.DotNetBar.LabelX fileNumberLabel;
		public WNVNumericUpDownControl fileNumberNumericUpDown;
		public DevComponents.DotNetBar.LabelX bitDeviceLabel;
		public DevComponents.DotNetBar.LabelX elementNumberLabel;
		public DevComponents.DotNetBar.LabelX subElementNumberLabel;
		public WNVNumericUpDownControl elementNumberNumericUpDown;
		public WNVNumericUpDownControl subElementNumberNumericUpDown;
		public DevComponents.DotNetBar.ButtonX btnCancel;
		public DevComponents.DotNetBar.ButtonX btnOK;
		public DevComponents.DotNetBar.Controls.ComboBoxEx bitDeviceDropDownList;

		#endregion

		#region Constructors

		public TCEEditorAddressSettingForAllenBradleyDialog()
		{
			InitializeComponent();
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
		}
		#endregion

		#region OnKeyDown

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			bool _result = true;

			if (keyData == System.Windows.Forms.Keys.F1)
			{
				WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
			}
			else
			{
				_result = base.ProcessCmdKey(ref msg, keyData);
			}
			return _result;
		}

		#endregion
	}
}
