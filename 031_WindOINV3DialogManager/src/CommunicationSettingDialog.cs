/*
 * A modal settings dialog with two radio-style groups (communication target and port), numeric
 * inputs for timeout and monitor interval, a network adapter list, and OK and Cancel buttons. All
 * controls are public fields, so the calling code fills and reads them directly. Help from the
 * title-bar button or from F1 goes to the same HelpBtnClicked handler.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using static WindOINV3.CDC.Helper;
using System.Drawing;

namespace WindOINV3.DialogManager
{
    public class CommunicationSettingDialog : Form
    {
        private System.ComponentModel.IContainer components;

        public CommunicationSettingDialog()
        {
            InitializeComponent();
            // HelpButton is enabled in InitializeComponent, so the title-bar help button is shown
            // and routed here.
            HelpButtonClicked += HelpBtnClicked.Invoke;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;
            // F1 returns true, so base.ProcessCmdKey never sees it; every other key goes to the
            // base handling.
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
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        public GroupBox grpCommunication;
        public GroupBox grpPort;
        public ComboBoxEx cmbAdapter;
        public CheckBoxX rbFT1A;
        public CheckBoxX rbUSB;
        public ButtonX btnOk;
        public ButtonX btnCancel;
        public CheckBoxX rbEthernet;
        /// <summary>
        /// ipTimeOut starts disabled and accepts 0 to 20, while ipMonitorInterval accepts 1000 to
        /// 32767 and starts at 1000.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipTimeOut;
        public CheckBoxX chkExternalMemory;
        public LabelX lblTimeOut;
        public LabelX lblAdapter;
        public DevComponents.DotNetBar.LabelX lblMinUnit;
        public DevComponents.DotNetBar.LabelX lblMonitorInterval;
        public DevComponents.DotNetBar.LabelX lblMonitorIntervalUnit;
        public DevComponents.Editors.IntegerInput ipMonitorInterval;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCommunication = new System.Windows.Forms.GroupBox();
            this.chkExternalMemory = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbFT1A = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpPort = new System.Windows.Forms.GroupBox();
            this.rbEthernet = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbUSB = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.ipTimeOut = new DevComponents.Editors.IntegerInput();
            this.lblTimeOut = new DevComponents.DotNetBar.LabelX();
            this.lblMinUnit = new DevComponents.DotNetBar.LabelX();
            this.cmbAdapter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblAdapter = new DevComponents.DotNetBar.LabelX();
            this.lblMonitorInterval = new DevComponents.DotNetBar.LabelX();
            this.lblMonitorIntervalUnit = new DevComponents.DotNetBar.LabelX();
            this.ipMonitorInterval = new DevComponents.Editors.IntegerInput();
            this.grpCommunication.SuspendLayout();
            this.grpPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMonitorInterval)).BeginInit();
            this.SuspendLayout();
            // grpCommunication
            this.grpCommunication.Controls.Add(this.chkExternalMemory);
            this.grpCommunication.Controls.Add(this.rbFT1A);
            this.grpCommunication.Location = new System.Drawing.Point(12, 12);
            this.grpCommunication.Name = "grpCommunication";
            this.grpCommunication.Size = new System.Drawing.Size(467, 73);
            this.grpCommunication.TabIndex = 0;
            this.grpCommunication.TabStop = false;
            this.grpCommunication.Tag = "TXT=WNV_COMMUNICATE_WITH_50";
            this.grpCommunication.Text = "Communicate with";
            // chkExternalMemory
            this.chkExternalMemory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExternalMemory.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkExternalMemory.Location = new System.Drawing.Point(16, 46);
            this.chkExternalMemory.Name = "chkExternalMemory";
            this.chkExternalMemory.Size = new System.Drawing.Size(161, 17);
            this.chkExternalMemory.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkExternalMemory.TabIndex = 1;
            this.chkExternalMemory.TabStop = false;
            this.chkExternalMemory.Tag = "TXT=WNV_COMM_SETTINGS_EXTERNAL_MEMORY_CHKBOX_50";
            this.chkExternalMemory.Text = "External &Memory Device ";
            // rbFT1A
            this.rbFT1A.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbFT1A.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbFT1A.Location = new System.Drawing.Point(16, 20);
            this.rbFT1A.Name = "rbFT1A";
            this.rbFT1A.Size = new System.Drawing.Size(177, 20);
            this.rbFT1A.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbFT1A.TabIndex = 0;
            this.rbFT1A.TabStop = false;
            this.rbFT1A.Tag = "TXT=WNV_COMM_SETTINGS_MICROI_CHKBOX_50";
            this.rbFT1A.Text = "Operator &Interface ";
            // grpPort
            this.grpPort.Controls.Add(this.rbEthernet);
            this.grpPort.Controls.Add(this.rbUSB);
            this.grpPort.Location = new System.Drawing.Point(12, 88);
            this.grpPort.Name = "grpPort";
            this.grpPort.Size = new System.Drawing.Size(467, 72);
            this.grpPort.TabIndex = 1;
            this.grpPort.TabStop = false;
            this.grpPort.Tag = "TXT=WNV_PORT_50";
            this.grpPort.Text = "Port";
            // rbEthernet
            this.rbEthernet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbEthernet.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbEthernet.Location = new System.Drawing.Point(16, 43);
            this.rbEthernet.Name = "rbEthernet";
            this.rbEthernet.Size = new System.Drawing.Size(97, 17);
            this.rbEthernet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbEthernet.TabIndex = 1;
            this.rbEthernet.TabStop = false;
            this.rbEthernet.Tag = "TXT=WNV_ETHERNET_1_50";
            this.rbEthernet.Text = "&Ethernet";
            // rbUSB
            this.rbUSB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbUSB.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbUSB.Location = new System.Drawing.Point(16, 20);
            this.rbUSB.Name = "rbUSB";
            this.rbUSB.Size = new System.Drawing.Size(75, 17);
            this.rbUSB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbUSB.TabIndex = 0;
            this.rbUSB.TabStop = false;
            this.rbUSB.Tag = "TXT=WNV_USB_50";
            this.rbUSB.Text = "US&B";
            // btnOk
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Location = new System.Drawing.Point(314, 250);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 10;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(400, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // ipTimeOut
            this.ipTimeOut.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipTimeOut.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipTimeOut.Enabled = false;
            this.ipTimeOut.Location = new System.Drawing.Point(271, 166);
            this.ipTimeOut.MaxValue = 20;
            this.ipTimeOut.MinValue = 0;
            this.ipTimeOut.Name = "ipTimeOut";
            this.ipTimeOut.ShowUpDown = true;
            this.ipTimeOut.Size = new System.Drawing.Size(70, 21);
            this.ipTimeOut.TabIndex = 3;
            // lblTimeOut
            this.lblTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeOut.Location = new System.Drawing.Point(12, 166);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(91, 19);
            this.lblTimeOut.TabIndex = 2;
            this.lblTimeOut.Tag = "TXT=WNV_TIME_OUT_MIN_50";
            this.lblTimeOut.Text = "&Time Out:";
            // lblMinUnit
            this.lblMinUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinUnit.Location = new System.Drawing.Point(347, 167);
            this.lblMinUnit.Name = "lblMinUnit";
            this.lblMinUnit.Size = new System.Drawing.Size(49, 19);
            this.lblMinUnit.TabIndex = 4;
            this.lblMinUnit.Tag = "TXT=WNV_TIME_OUT_MIN_UNIT_50";
            this.lblMinUnit.Text = "minutes";
            // cmbAdapter
            this.cmbAdapter.DisplayMember = "Text";
            this.cmbAdapter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdapter.FormattingEnabled = true;
            this.cmbAdapter.ItemHeight = 15;
            this.cmbAdapter.Location = new System.Drawing.Point(271, 220);
            this.cmbAdapter.Name = "cmbAdapter";
            this.cmbAdapter.Size = new System.Drawing.Size(208, 21);
            this.cmbAdapter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbAdapter.TabIndex = 9;
            this.cmbAdapter.IntegralHeight = false;
            // lblAdapter
            this.lblAdapter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAdapter.Location = new System.Drawing.Point(12, 221);
            this.lblAdapter.Name = "lblAdapter";
            this.lblAdapter.Size = new System.Drawing.Size(133, 19);
            this.lblAdapter.TabIndex = 8;
            this.lblAdapter.Tag = "TXT=WNV_COMM_SETTINGS_NETWORK_ADAPTER";
            this.lblAdapter.Text = "&Network Adapter:";
            // lblMonitorInterval
            this.lblMonitorInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonitorInterval.Location = new System.Drawing.Point(12, 194);
            this.lblMonitorInterval.Name = "lblMonitorInterval";
            this.lblMonitorInterval.Size = new System.Drawing.Size(255, 19);
            this.lblMonitorInterval.TabIndex = 5;
            this.lblMonitorInterval.Tag = "TXT=WNV_MONITOR_INTERVAL_SETTING";
            this.lblMonitorInterval.Text = "Interval between communications on the M&onitor:";
            // lblMonitorIntervalUnit
            this.lblMonitorIntervalUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonitorIntervalUnit.Location = new System.Drawing.Point(347, 194);
            this.lblMonitorIntervalUnit.Name = "lblMonitorIntervalUnit";
            this.lblMonitorIntervalUnit.Size = new System.Drawing.Size(37, 19);
            this.lblMonitorIntervalUnit.TabIndex = 7;
            this.lblMonitorIntervalUnit.Tag = "TXT=WNV_MONITOR_INTERVAL_UNIT";
            this.lblMonitorIntervalUnit.Text = "ms";
            // ipMonitorInterval
            this.ipMonitorInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipMonitorInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipMonitorInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipMonitorInterval.Location = new System.Drawing.Point(271, 193);
            this.ipMonitorInterval.MaxValue = 32767;
            this.ipMonitorInterval.MinValue = 1000;
            this.ipMonitorInterval.Name = "ipMonitorInterval";
            this.ipMonitorInterval.ShowUpDown = true;
            this.ipMonitorInterval.Size = new System.Drawing.Size(70, 21);
            this.ipMonitorInterval.TabIndex = 6;
            this.ipMonitorInterval.Value = 1000;
            // CommunicationSettingDialog
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(492, 285);
            this.Controls.Add(this.lblMonitorIntervalUnit);
            this.Controls.Add(this.ipMonitorInterval);
            this.Controls.Add(this.lblMonitorInterval);
            this.Controls.Add(this.cmbAdapter);
            this.Controls.Add(this.lblAdapter);
            this.Controls.Add(this.lblMinUnit);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.ipTimeOut);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpPort);
            this.Controls.Add(this.grpCommunication);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_COMMUNICATION_SETTINGS_50";
            this.Text = "Communication Settings";
            this.grpCommunication.ResumeLayout(false);
            this.grpPort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMonitorInterval)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
