/*
 * A fixed-size modal dialog that collects driver extension settings: three integer inputs (a
 * time-out, a port number and a processing interval) and four client IP address fields. The
 * controls are public fields, so the caller fills them before showing the dialog and reads them
 * back afterwards. The title-bar help button and the F1 key both run the same shared help
 * delegate.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public class CommDriverExtensionSettingDialog : Form
    {
        #region Constructors

        public CommDriverExtensionSettingDialog()
        {
            InitializeComponent();
            // The method group binds the delegate object that HelpBtnClicked holds right now, so
            // it must already be set when the dialog is constructed. Assigning it again later does
            // not change this handler.
            HelpButtonClicked += WindOINV3.CDC.Helper.HelpBtnClicked.Invoke;
        }

        #endregion Constructors

        #region Overridden Methods

        /// <summary>
        /// F1 is caught before normal key handling and gets null event arguments, and returning
        /// true stops the key from going further. Every other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Local variables
            bool blnKeyPressed = true;

            // Check F1 button
            if (keyData == Keys.F1)
                CDC.Helper.HelpBtnClicked.Invoke(this, null);
            else
                blnKeyPressed = base.ProcessCmdKey(ref msg, keyData);

            return blnKeyPressed;
        }

        #endregion Overridden Methods

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it.
        /// </summary>
        private IContainer components = null;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipClientAddress4;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipClientAddress3;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipClientAddress2;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipClientAddress1;
        /// <summary>
        /// InitializeComponent sets the ranges: interval 10–10000 (starts at 10), port 0–65535
        /// (starts at 502), time-out 1–65535 (starts at 2).
        /// </summary>
        public DevComponents.Editors.IntegerInput ipProcessingInterval;
        public DevComponents.Editors.IntegerInput ipHostPortNo;
        public DevComponents.Editors.IntegerInput ipHostExtnTimeOut;
        public DevComponents.DotNetBar.LabelX lblClientAddress4;
        public DevComponents.DotNetBar.LabelX lblClientAddress3;
        public DevComponents.DotNetBar.LabelX lblClientAddress2;
        public DevComponents.DotNetBar.LabelX lblClientAddress1;
        public DevComponents.DotNetBar.LabelX lblProcesingInterval;
        public DevComponents.DotNetBar.LabelX lblPortNo;
        /// <summary>
        /// Despite its name, this label sits beside ipHostExtnTimeOut and shows the time-out text;
        /// lblProcesingInterval labels the interval.
        /// </summary>
        public DevComponents.DotNetBar.LabelX lblProcessingInterval;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOk;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ipProcessingInterval = new DevComponents.Editors.IntegerInput();
            this.ipHostPortNo = new DevComponents.Editors.IntegerInput();
            this.ipHostExtnTimeOut = new DevComponents.Editors.IntegerInput();
            this.lblClientAddress4 = new DevComponents.DotNetBar.LabelX();
            this.lblClientAddress3 = new DevComponents.DotNetBar.LabelX();
            this.lblClientAddress2 = new DevComponents.DotNetBar.LabelX();
            this.lblClientAddress1 = new DevComponents.DotNetBar.LabelX();
            this.lblProcesingInterval = new DevComponents.DotNetBar.LabelX();
            this.lblPortNo = new DevComponents.DotNetBar.LabelX();
            this.lblProcessingInterval = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.ipClientAddress4 = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.ipClientAddress3 = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.ipClientAddress2 = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.ipClientAddress1 = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            ((System.ComponentModel.ISupportInitialize)(this.ipProcessingInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipHostPortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipHostExtnTimeOut)).BeginInit();
            this.SuspendLayout();
            // 
            // ipProcessingInterval
            // 
            // 
            // 
            // 
            this.ipProcessingInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipProcessingInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipProcessingInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipProcessingInterval.Location = new System.Drawing.Point(195, 65);
            this.ipProcessingInterval.MaxValue = 10000;
            this.ipProcessingInterval.MinValue = 10;
            this.ipProcessingInterval.Name = "ipProcessingInterval";
            this.ipProcessingInterval.ShowUpDown = true;
            this.ipProcessingInterval.Size = new System.Drawing.Size(70, 21);
            this.ipProcessingInterval.TabIndex = 20;
            this.ipProcessingInterval.Value = 10;
            // 
            // ipHostPortNo
            // 
            // 
            // 
            // 
            this.ipHostPortNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipHostPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipHostPortNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipHostPortNo.Location = new System.Drawing.Point(195, 38);
            this.ipHostPortNo.MaxValue = 65535;
            this.ipHostPortNo.MinValue = 0;
            this.ipHostPortNo.Name = "ipHostPortNo";
            this.ipHostPortNo.ShowUpDown = true;
            this.ipHostPortNo.Size = new System.Drawing.Size(70, 21);
            this.ipHostPortNo.TabIndex = 18;
            this.ipHostPortNo.Value = 502;
            // 
            // ipHostExtnTimeOut
            // 
            // 
            // 
            // 
            this.ipHostExtnTimeOut.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipHostExtnTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ipHostExtnTimeOut.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipHostExtnTimeOut.Location = new System.Drawing.Point(195, 11);
            this.ipHostExtnTimeOut.MaxValue = 65535;
            this.ipHostExtnTimeOut.MinValue = 1;
            this.ipHostExtnTimeOut.Name = "ipHostExtnTimeOut";
            this.ipHostExtnTimeOut.ShowUpDown = true;
            this.ipHostExtnTimeOut.Size = new System.Drawing.Size(70, 21);
            this.ipHostExtnTimeOut.TabIndex = 16;
            this.ipHostExtnTimeOut.Value = 2;
            // 
            // lblClientAddress4
            // 
            // 
            // 
            // 
            this.lblClientAddress4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientAddress4.Location = new System.Drawing.Point(12, 174);
            this.lblClientAddress4.Name = "lblClientAddress4";
            this.lblClientAddress4.Size = new System.Drawing.Size(136, 19);
            this.lblClientAddress4.TabIndex = 27;
            this.lblClientAddress4.Tag = "TXT=WNV_CLIENT_ADDR4_50";
            this.lblClientAddress4.Text = "Client Address 4:";
            // 
            // lblClientAddress3
            // 
            // 
            // 
            // 
            this.lblClientAddress3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientAddress3.Location = new System.Drawing.Point(12, 147);
            this.lblClientAddress3.Name = "lblClientAddress3";
            this.lblClientAddress3.Size = new System.Drawing.Size(136, 19);
            this.lblClientAddress3.TabIndex = 25;
            this.lblClientAddress3.Tag = "TXT=WNV_CLIENT_ADDR3_50";
            this.lblClientAddress3.Text = "Client Address 3:";
            // 
            // lblClientAddress2
            // 
            // 
            // 
            // 
            this.lblClientAddress2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientAddress2.Location = new System.Drawing.Point(12, 120);
            this.lblClientAddress2.Name = "lblClientAddress2";
            this.lblClientAddress2.Size = new System.Drawing.Size(136, 19);
            this.lblClientAddress2.TabIndex = 23;
            this.lblClientAddress2.Tag = "TXT=WNV_CLIENT_ADDR2_50";
            this.lblClientAddress2.Text = "Client Address 2:";
            // 
            // lblClientAddress1
            // 
            // 
            // 
            // 
            this.lblClientAddress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientAddress1.Location = new System.Drawing.Point(12, 93);
            this.lblClientAddress1.Name = "lblClientAddress1";
            this.lblClientAddress1.Size = new System.Drawing.Size(136, 19);
            this.lblClientAddress1.TabIndex = 21;
            this.lblClientAddress1.Tag = "TXT=WNV_CLIENT_ADDR1_50";
            this.lblClientAddress1.Text = "Client Address&1:";
            // 
            // lblProcesingInterval
            // 
            // 
            // 
            // 
            this.lblProcesingInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProcesingInterval.Location = new System.Drawing.Point(12, 66);
            this.lblProcesingInterval.Name = "lblProcesingInterval";
            this.lblProcesingInterval.Size = new System.Drawing.Size(151, 19);
            this.lblProcesingInterval.TabIndex = 19;
            this.lblProcesingInterval.Tag = "TXT=WNV_PROCESSING_INTERVAL_50";
            this.lblProcesingInterval.Text = "Processing Interval [msec]:";
            // 
            // lblPortNo
            // 
            // 
            // 
            // 
            this.lblPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNo.Location = new System.Drawing.Point(12, 39);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(89, 19);
            this.lblPortNo.TabIndex = 17;
            this.lblPortNo.Tag = "TXT=WNV_HOSTPORT_NO_50";
            this.lblPortNo.Text = "&Port Number:";
            // 
            // lblProcessingInterval
            // 
            // 
            // 
            // 
            this.lblProcessingInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProcessingInterval.Location = new System.Drawing.Point(12, 12);
            this.lblProcessingInterval.Name = "lblProcessingInterval";
            this.lblProcessingInterval.Size = new System.Drawing.Size(136, 19);
            this.lblProcessingInterval.TabIndex = 15;
            this.lblProcessingInterval.Tag = "TXT=WNV_TIMEOUT_SEC_50";
            this.lblProcessingInterval.Text = "&Time Out [sec]:";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Location = new System.Drawing.Point(174, 203);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 37;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // ipClientAddress4
            // 
            this.ipClientAddress4.BackColor = System.Drawing.SystemColors.Window;
            this.ipClientAddress4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ipClientAddress4.Location = new System.Drawing.Point(195, 173);
            this.ipClientAddress4.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipClientAddress4.Name = "ipClientAddress4";
            this.ipClientAddress4.ReadOnly = false;
            this.ipClientAddress4.Size = new System.Drawing.Size(118, 21);
            this.ipClientAddress4.TabIndex = 28;
            // 
            // ipClientAddress3
            // 
            this.ipClientAddress3.BackColor = System.Drawing.SystemColors.Window;
            this.ipClientAddress3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ipClientAddress3.Location = new System.Drawing.Point(195, 146);
            this.ipClientAddress3.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipClientAddress3.Name = "ipClientAddress3";
            this.ipClientAddress3.ReadOnly = false;
            this.ipClientAddress3.Size = new System.Drawing.Size(118, 21);
            this.ipClientAddress3.TabIndex = 26;
            // 
            // ipClientAddress2
            // 
            this.ipClientAddress2.BackColor = System.Drawing.SystemColors.Window;
            this.ipClientAddress2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ipClientAddress2.Location = new System.Drawing.Point(195, 119);
            this.ipClientAddress2.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipClientAddress2.Name = "ipClientAddress2";
            this.ipClientAddress2.ReadOnly = false;
            this.ipClientAddress2.Size = new System.Drawing.Size(118, 21);
            this.ipClientAddress2.TabIndex = 24;
            // 
            // ipClientAddress1
            // 
            this.ipClientAddress1.BackColor = System.Drawing.SystemColors.Window;
            this.ipClientAddress1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ipClientAddress1.Location = new System.Drawing.Point(195, 92);
            this.ipClientAddress1.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipClientAddress1.Name = "ipClientAddress1";
            this.ipClientAddress1.ReadOnly = false;
            this.ipClientAddress1.Size = new System.Drawing.Size(118, 21);
            this.ipClientAddress1.TabIndex = 22;
            // 
            // CommDriverExtensionSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 239);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.ipClientAddress4);
            this.Controls.Add(this.ipClientAddress3);
            this.Controls.Add(this.ipClientAddress2);
            this.Controls.Add(this.ipClientAddress1);
            this.Controls.Add(this.ipProcessingInterval);
            this.Controls.Add(this.ipHostPortNo);
            this.Controls.Add(this.ipHostExtnTimeOut);
            this.Controls.Add(this.lblClientAddress4);
            this.Controls.Add(this.lblClientAddress3);
            this.Controls.Add(this.lblClientAddress2);
            this.Controls.Add(this.lblClientAddress1);
            this.Controls.Add(this.lblProcesingInterval);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.lblProcessingInterval);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommDriverExtensionSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_COMM_DRIVER_EXT_SETTING_DLG_TITLE_50";
            this.Text = "Communication Driver Extension Settings";
            ((System.ComponentModel.ISupportInitialize)(this.ipProcessingInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipHostPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipHostExtnTimeOut)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
