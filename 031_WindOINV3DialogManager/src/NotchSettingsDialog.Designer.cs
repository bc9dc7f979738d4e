using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using WindOINV3.Common;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
	public class NotchSettingsDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		//컨트롤 선언
		public DevComponents.DotNetBar.LabelX lblPartName;
		public DevComponents.DotNetBar.Controls.TextBoxX txtDestinationDevice;
		public DevComponents.DotNetBar.ButtonX btnDestinationDevice;
		public DevComponents.DotNetBar.LabelX lblTextID;
		public DevComponents.DotNetBar.ButtonX btnTextID;
		public DevComponents.Editors.IntegerInput ipTextID;
		public DevComponents.DotNetBar.LabelX lblTextColor;
		public CustomColorPicker clrPkrTextColor;
		public DevComponents.DotNetBar.ButtonX btnOK;
		public DevComponents.DotNetBar.ButtonX btnCancel;
		public WindOINV3.Global.WNVTextBoxControl txtText;

		/// <summary>
		/// <para>Notch Settings Dialog 생성자</para>
		/// </summary>
		public NotchSettingsDialog()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
		}

		/// <summary>
		/// 도움말 표시.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			bool bProcessKey = true;
			if (keyData == Keys.F1)
			{
				WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);
			}
			else
			{
				if (keyData == Keys.Return && !txtText.Focused && !btnCancel.Focused)
				{
					this.btnOK.Focus();
				}
				bProcessKey = base.ProcessCmdKey(ref msg, keyData);
			}
			return bProcessKey;
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotchSettingsDialog));
			this.lblPartName = new DevComponents.DotNetBar.LabelX();
			this.txtDestinationDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnDestinationDevice = new DevComponents.DotNetBar.ButtonX();
			this.lblTextID = new DevComponents.DotNetBar.LabelX();
			this.btnTextID = new DevComponents.DotNetBar.ButtonX();
			this.ipTextID = new DevComponents.Editors.IntegerInput();
			this.txtText = new WindOINV3.Global.WNVTextBoxControl();
			this.lblTextColor = new DevComponents.DotNetBar.LabelX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.clrPkrTextColor = new CustomColorPicker();
			((System.ComponentModel.ISupportInitialize)(this.ipTextID)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPartName
			// 
			this.lblPartName.BackColor = System.Drawing.SystemColors.Control;
			// 
			// 
			// 
			this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPartName.Location = new System.Drawing.Point(12, 12);
			this.lblPartName.Name = "lblPartName";
			this.lblPartName.Size = new System.Drawing.Size(178, 19);
			this.lblPartName.TabIndex = 1;
			this.lblPartName.Tag = "TXT=WNV_NOTCH_SETTINGS_DESTINATION_DEVICE_LABEL_50";
			this.lblPartName.Text = "Destination &Device Address:";
			// 
			// txtDestinationDevice
			// 
			// 
			// 
			// 
			this.txtDestinationDevice.Border.Class = "TextBoxBorder";
			this.txtDestinationDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtDestinationDevice.Location = new System.Drawing.Point(189, 11);
			this.txtDestinationDevice.Name = "txtDestinationDevice";
			this.txtDestinationDevice.Size = new System.Drawing.Size(200, 21);
			this.txtDestinationDevice.TabIndex = 2;
			// 
			// btnDestinationDevice
			// 
			this.btnDestinationDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDestinationDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnDestinationDevice.Location = new System.Drawing.Point(388, 11);
			this.btnDestinationDevice.Name = "btnDestinationDevice";
			this.btnDestinationDevice.Size = new System.Drawing.Size(20, 21);
			this.btnDestinationDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDestinationDevice.TabIndex = 3;
			this.btnDestinationDevice.Text = "...";
			this.btnDestinationDevice.ThemeAware = true;
			// 
			// lblTextID
			// 
			this.lblTextID.BackColor = System.Drawing.SystemColors.Control;
			// 
			// 
			// 
			this.lblTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTextID.Location = new System.Drawing.Point(12, 39);
			this.lblTextID.Name = "lblTextID";
			this.lblTextID.Size = new System.Drawing.Size(135, 19);
			this.lblTextID.TabIndex = 4;
			this.lblTextID.Tag = "";
			this.lblTextID.Text = "Text ID:";
			// 
			// btnTextID
			// 
			this.btnTextID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTextID.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnTextID.Location = new System.Drawing.Point(258, 38);
			this.btnTextID.Name = "btnTextID";
			this.btnTextID.Size = new System.Drawing.Size(20, 21);
			this.btnTextID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnTextID.TabIndex = 6;
			this.btnTextID.Text = "...";
			this.btnTextID.ThemeAware = true;
			// 
			// ipTextID
			// 
			// 
			// 
			// 
			this.ipTextID.BackgroundStyle.Class = "DateTimeInputBackground";
			this.ipTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.ipTextID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.ipTextID.Location = new System.Drawing.Point(189, 38);
			this.ipTextID.MaxValue = 32000;
			this.ipTextID.MinValue = 1;
			this.ipTextID.Name = "ipTextID";
			this.ipTextID.ShowUpDown = true;
			this.ipTextID.Size = new System.Drawing.Size(70, 21);
			this.ipTextID.TabIndex = 5;
			this.ipTextID.Value = 1;
			// 
			// txtText
			// 
			// 
			// 
			// 
            this.txtText.Border.Class = "TextBoxBorder";
			this.txtText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtText.EnableTextEncoding = false;
			this.txtText.Location = new System.Drawing.Point(12, 65);
			this.txtText.MaxByteLength = ((uint)(0u));
			this.txtText.Multiline = true;
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(396, 125);
			this.txtText.TabIndex = 7;
			this.txtText.AcceptsReturn = true;
			this.txtText.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtText.TextEncoding")));
			// 
			// lblTextColor
			// 
			this.lblTextColor.BackColor = System.Drawing.SystemColors.Control;
			// 
			// 
			// 
			this.lblTextColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTextColor.Location = new System.Drawing.Point(12, 199);
			this.lblTextColor.Name = "lblTextColor";
			this.lblTextColor.Size = new System.Drawing.Size(78, 19);
			this.lblTextColor.TabIndex = 8;
			this.lblTextColor.Tag = "TXT=WNV_NOTCH_SETTINGS_TEXT_COLOR_LABEL_50";
			this.lblTextColor.Text = "Text Color:";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(242, 243);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.TabIndex = 10;
			this.btnOK.Tag = "TXT=WNV_OK_50";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(328, 243);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// 
			// clrPkrTextColor
			// 
			
			this.clrPkrTextColor.BackColor = System.Drawing.SystemColors.Control;
			this.clrPkrTextColor.Location = new System.Drawing.Point(96, 196);
			this.clrPkrTextColor.Name = "clrPkrTextColor";
			this.clrPkrTextColor.SelectedColor = System.Drawing.Color.Empty;
			this.clrPkrTextColor.ShowNoneBtn = false;
			this.clrPkrTextColor.ShowTMCBtn = false;
			this.clrPkrTextColor.ShowTransparentBtn = false;
			this.clrPkrTextColor.Size = new System.Drawing.Size(95, 24);
			this.clrPkrTextColor.TabIndex = 9;
			// 
			// NotchSettingsDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(419, 279);
			this.Controls.Add(this.ipTextID);
			this.Controls.Add(this.txtDestinationDevice);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnTextID);
			this.Controls.Add(this.btnDestinationDevice);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.lblTextColor);
			this.Controls.Add(this.lblTextID);
			this.Controls.Add(this.lblPartName);
			this.Controls.Add(this.clrPkrTextColor);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotchSettingsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_NOTCH_SETTINGS_TITLE_50";
			this.Text = "Notch Settings";
			((System.ComponentModel.ISupportInitialize)(this.ipTextID)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

    public class BatchMonitorDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        //컨트롤 선언
        public MonitorDataGridView dgvMonitors;
        public DevComponents.DotNetBar.LabelX lblTarget;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTarget;
        public DevComponents.DotNetBar.LabelX lblDeviceType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDeviceType;
        public DevComponents.DotNetBar.LabelX lblAddress;
        public DevComponents.DotNetBar.LabelX lblBit;
        public DevComponents.DotNetBar.LabelX lblLength;
        public DevComponents.DotNetBar.LabelX lblDataType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public WNVNumericUpDownControl numericUpDownAddress;
        public System.Windows.Forms.NumericUpDown numericUpDownBit;
        public System.Windows.Forms.NumericUpDown numericUpDownLength;

        /// <summary>
        /// <para>Batch Monitor Dialog 생성자</para>
        /// </summary>
        public BatchMonitorDialog()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTarget = new DevComponents.DotNetBar.LabelX();
            this.cmbTarget = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDeviceType = new DevComponents.DotNetBar.LabelX();
            this.cmbDeviceType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblAddress = new DevComponents.DotNetBar.LabelX();
            this.lblBit = new DevComponents.DotNetBar.LabelX();
            this.lblLength = new DevComponents.DotNetBar.LabelX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDownAddress = new WNVNumericUpDownControl();
            this.numericUpDownBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLength = new System.Windows.Forms.NumericUpDown();
            this.dgvMonitors = new MonitorDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTarget
            // 
            // 
            // 
            // 
            this.lblTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTarget.Location = new System.Drawing.Point(12, 12);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(95, 19);
            this.lblTarget.TabIndex = 1;
            this.lblTarget.Tag = "TXT=WNV_TARGET_MONITOR_50";
            this.lblTarget.Text = "Target:";
            // 
            // cmbTarget
            // 
            this.cmbTarget.DisplayMember = "Text";
            this.cmbTarget.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTarget.FormattingEnabled = true;
            this.cmbTarget.ItemHeight = 15;
            this.cmbTarget.Location = new System.Drawing.Point(113, 11);
            this.cmbTarget.Name = "cmbTarget";
            this.cmbTarget.Size = new System.Drawing.Size(180, 21);
            this.cmbTarget.TabIndex = 2;
            this.cmbTarget.IntegralHeight = false;
            // 
            // lblDeviceType
            // 
            // 
            // 
            // 
            this.lblDeviceType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceType.Location = new System.Drawing.Point(12, 39);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(95, 19);
            this.lblDeviceType.TabIndex = 3;
            this.lblDeviceType.Tag = "TXT=WNV_DEVICE_TYPE_MONITOR_50";
            this.lblDeviceType.Text = "Device Type:";
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.DisplayMember = "Text";
            this.cmbDeviceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.ItemHeight = 15;
            this.cmbDeviceType.Location = new System.Drawing.Point(113, 38);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(276, 21);
            this.cmbDeviceType.TabIndex = 4;
            this.cmbDeviceType.IntegralHeight = false;
            // 
            // lblAddress
            // 
            // 
            // 
            // 
            this.lblAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddress.Location = new System.Drawing.Point(12, 64);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(95, 19);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Tag = "TXT=WNV_ADDRESS_MONITOR_50";
            this.lblAddress.Text = "Add&ress Number:";
            // 
            // lblBit
            // 
            // 
            // 
            // 
            this.lblBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBit.Location = new System.Drawing.Point(245, 64);
            this.lblBit.Name = "lblBit";
            this.lblBit.Size = new System.Drawing.Size(76, 19);
            this.lblBit.TabIndex = 7;
            this.lblBit.Tag = "TXT=WNV_BIT_MONITOR_50";
            this.lblBit.Text = "Bit Number:";
            // 
            // lblLength
            // 
            // 
            // 
            // 
            this.lblLength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLength.Location = new System.Drawing.Point(12, 91);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(95, 19);
            this.lblLength.TabIndex = 9;
            this.lblLength.Tag = "TXT=WNV_LENGTH_MONITOR_50";
            this.lblLength.Text = "Length:";
            // 
            // lblDataType
            // 
            // 
            // 
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(12, 118);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(95, 19);
            this.lblDataType.TabIndex = 11;
            this.lblDataType.Tag = "TXT=WNV_DATA_TYPE_MONITOR_50";
            this.lblDataType.Text = "Data Type:";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(113, 119);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(182, 21);
            this.cmbDataType.TabIndex = 12;
            this.cmbDataType.IntegralHeight = false;
            // 
            // numericUpDownAddress
            // 
            this.numericUpDownAddress.Location = new System.Drawing.Point(113, 65);
            this.numericUpDownAddress.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownAddress.Name = "numericUpDownAddress";
            this.numericUpDownAddress.Octal = false;
            this.numericUpDownAddress.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownAddress.TabIndex = 6;
            this.numericUpDownAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAddress.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // numericUpDownBit
            // 
            this.numericUpDownBit.Location = new System.Drawing.Point(321, 64);
            this.numericUpDownBit.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownBit.Name = "numericUpDownBit";
            this.numericUpDownBit.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownBit.TabIndex = 8;
            this.numericUpDownBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownLength
            // 
            this.numericUpDownLength.Location = new System.Drawing.Point(113, 92);
            this.numericUpDownLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLength.Name = "numericUpDownLength";
            this.numericUpDownLength.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownLength.TabIndex = 10;
            this.numericUpDownLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dgvMonitors
            // 
            this.dgvMonitors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMonitors.IsShowDevice = false;
            this.dgvMonitors.Location = new System.Drawing.Point(12, 146);
            this.dgvMonitors.Name = "dgvMonitors";
            this.dgvMonitors.Size = new System.Drawing.Size(574, 186);
            this.dgvMonitors.TabIndex = 13;
            // 
            // BatchMonitorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 344);
            this.MinimumSize = new System.Drawing.Size(614, 382);
            this.Controls.Add(this.numericUpDownLength);
            this.Controls.Add(this.numericUpDownBit);
            this.Controls.Add(this.numericUpDownAddress);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.lblBit);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.lblDeviceType);
            this.Controls.Add(this.cmbTarget);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.dgvMonitors);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MaximizeBox = false;
            this.Name = "BatchMonitorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_BATCH_MONITOR_DIALOG_50";
            this.Text = "BatchMonitorDialog";
            this.MaximumSize = new System.Drawing.Size(618, 893);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
