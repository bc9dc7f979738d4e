/*
 * Builds a fixed-size modal dialog with a read-only station number box, an IP address field, a
 * port input limited to 0–65535, four optional parameter rows and OK, Cancel and Help buttons.
 * Every parameter label, check box, number box and drop-down list starts hidden. In rows 1 to 4 a
 * number box and a drop-down list share almost the same spot, so showing both in one row would
 * overlap them.
 */
#region Using Directives
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// This is the Dialog for the settings to comunicate with the server via network protcol.
    /// </summary>
    public class HostIFNetworkSettingDialog : Form
    {
        #region Members
        /// <summary>
        /// Nothing here assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These control fields are public, so other classes can read and set the dialog's values
        /// directly.
        /// </summary>
        public Label lblStationNo;
        public Label lblIPAddress;
        public Label lblPortNo;
        public Label lblParameter1;
        public Label lblParameter2;
        public Label lblParameter3;
        public Label lblParameter4;
        public TextBox txtStationNo;
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipAddressControl1;
        public DevComponents.Editors.IntegerInput iPortNo;
        public DevComponents.DotNetBar.ButtonX btnHostOK;
        public DevComponents.DotNetBar.ButtonX btHostCancel;
        public DevComponents.DotNetBar.ButtonX btnHelp;
        /// <summary>
        /// The parameter number boxes accept up to 999999.
        /// </summary>
        public NumericUpDown nuparameter1;
        public NumericUpDown nuparameter2;
        public ComboBox cmbparameter2;
        public ComboBox cmbparameter1;
        public CheckBox chkParmeter1;
        public CheckBox chkParmeter2;
        public NumericUpDown nuParameter3;
        public NumericUpDown nuParameter4;
        public CheckBox chkParameter3;
        public CheckBox chkParameter4;
        public ComboBox cmbParameter3;
        public ComboBox cmbParameter4;
        public DevComponents.DotNetBar.LabelX labelX1;

        #endregion

        #region Constructors
        /// <summary>
        /// This method is the constructor for the Host Network setting dialog
        /// </summary>
        public HostIFNetworkSettingDialog()
        {
            // Every control field stays null until this call creates it.
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        ///To release the resources that are being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The form's controls are not freed here; base.Dispose frees them through the Controls
            // collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region HOST Interface Network Settings

        /// <summary>
        /// This method is to create and place the controls in the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStationNo = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.lblParameter1 = new System.Windows.Forms.Label();
            this.lblParameter2 = new System.Windows.Forms.Label();
            this.lblParameter3 = new System.Windows.Forms.Label();
            this.lblParameter4 = new System.Windows.Forms.Label();
            this.txtStationNo = new System.Windows.Forms.TextBox();
            this.iPortNo = new DevComponents.Editors.IntegerInput();
            this.btnHostOK = new DevComponents.DotNetBar.ButtonX();
            this.btHostCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnHelp = new DevComponents.DotNetBar.ButtonX();
            this.nuparameter1 = new System.Windows.Forms.NumericUpDown();
            this.cmbparameter2 = new System.Windows.Forms.ComboBox();
            this.cmbparameter1 = new System.Windows.Forms.ComboBox();
            this.nuparameter2 = new System.Windows.Forms.NumericUpDown();
            this.chkParmeter1 = new System.Windows.Forms.CheckBox();
            this.chkParmeter2 = new System.Windows.Forms.CheckBox();
            this.cmbParameter3 = new System.Windows.Forms.ComboBox();
            this.cmbParameter4 = new System.Windows.Forms.ComboBox();
            this.nuParameter3 = new System.Windows.Forms.NumericUpDown();
            this.nuParameter4 = new System.Windows.Forms.NumericUpDown();
            this.chkParameter3 = new System.Windows.Forms.CheckBox();
            this.chkParameter4 = new System.Windows.Forms.CheckBox();
            this.ipAddressControl1 = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.iPortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuparameter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuparameter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuParameter3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuParameter4)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStationNo
            // 
            this.lblStationNo.AutoSize = true;
            this.lblStationNo.Location = new System.Drawing.Point(12, 29);
            this.lblStationNo.Name = "lblStationNo";
            this.lblStationNo.Size = new System.Drawing.Size(126, 13);
            this.lblStationNo.TabIndex = 0;
            this.lblStationNo.Tag = "TXT=WNV_STATION_NO_50";
            this.lblStationNo.Text = "WNV_STATION_NO_50";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(13, 52);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(161, 13);
            this.lblIPAddress.TabIndex = 1;
            this.lblIPAddress.Tag = "TXT=WNV_HOST_IP_ADDRESS_50";
            this.lblIPAddress.Text = "WNV_HOST_IP_ADDRESS_50";
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(15, 78);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(145, 13);
            this.lblPortNo.TabIndex = 3;
            this.lblPortNo.Tag = "TXT=WNV_HOST_PORT_NO_50";
            this.lblPortNo.Text = "WNV_HOST_PORT_NO_50";
            // 
            // lblParameter1
            // 
            this.lblParameter1.AutoSize = true;
            this.lblParameter1.Location = new System.Drawing.Point(13, 110);
            this.lblParameter1.Name = "lblParameter1";
            this.lblParameter1.Size = new System.Drawing.Size(213, 13);
            this.lblParameter1.TabIndex = 3;
            this.lblParameter1.Tag = "TXT=WNV_PARAMETER1_HOSTIFNETWORK";
            this.lblParameter1.Text = "WNV_PARAMETER1_HOSTIFNETWORK";
            this.lblParameter1.Visible = false;
            // 
            // lblParameter2
            // 
            this.lblParameter2.AutoSize = true;
            this.lblParameter2.Location = new System.Drawing.Point(12, 135);
            this.lblParameter2.Name = "lblParameter2";
            this.lblParameter2.Size = new System.Drawing.Size(213, 13);
            this.lblParameter2.TabIndex = 4;
            this.lblParameter2.Tag = "TXT=WNV_PARAMETER2_HOSTIFNETWORK";
            this.lblParameter2.Text = "WNV_PARAMETER2_HOSTIFNETWORK";
            this.lblParameter2.Visible = false;
            // 
            // lblParameter3
            // 
            this.lblParameter3.AutoSize = true;
            this.lblParameter3.Location = new System.Drawing.Point(13, 159);
            this.lblParameter3.Name = "lblParameter3";
            this.lblParameter3.Size = new System.Drawing.Size(213, 13);
            this.lblParameter3.TabIndex = 5;
            this.lblParameter3.Tag = "TXT=WNV_PARAMETER3_HOSTIFNETWORK";
            this.lblParameter3.Text = "WNV_PARAMETER3_HOSTIFNETWORK";
            this.lblParameter3.Visible = false;
            // 
            // lblParameter4
            // 
            this.lblParameter4.AutoSize = true;
            this.lblParameter4.Location = new System.Drawing.Point(13, 187);
            this.lblParameter4.Name = "lblParameter4";
            this.lblParameter4.Size = new System.Drawing.Size(213, 13);
            this.lblParameter4.TabIndex = 6;
            this.lblParameter4.Tag = "TXT=WNV_PARAMETER4_HOSTIFNETWORK";
            this.lblParameter4.Text = "WNV_PARAMETER4_HOSTIFNETWORK";
            this.lblParameter4.Visible = false;
            // 
            // txtStationNo
            // 
            this.txtStationNo.Location = new System.Drawing.Point(154, 26);
            this.txtStationNo.MaxLength = 2;
            this.txtStationNo.Name = "txtStationNo";
            this.txtStationNo.ReadOnly = true;
            this.txtStationNo.Size = new System.Drawing.Size(100, 20);
            this.txtStationNo.TabIndex = 7;
            // 
            // iPortNo
            // 
            // 
            // 
            // 
            this.iPortNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iPortNo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iPortNo.Location = new System.Drawing.Point(154, 78);
            this.iPortNo.MaxValue = 65535;
            this.iPortNo.MinValue = 0;
            this.iPortNo.Name = "iPortNo";
            this.iPortNo.ShowUpDown = true;
            this.iPortNo.Size = new System.Drawing.Size(80, 20);
            this.iPortNo.TabIndex = 4;
            // 
            // btnHostOK
            // 
            this.btnHostOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHostOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnHostOK.Location = new System.Drawing.Point(25, 236);
            this.btnHostOK.Name = "btnHostOK";
            this.btnHostOK.Size = new System.Drawing.Size(75, 23);
            this.btnHostOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHostOK.TabIndex = 23;
            this.btnHostOK.Tag = "TXT=WNV_HOST_OK_50";
            this.btnHostOK.Text = "WNV_HOST_OK_50";
            // 
            // btHostCancel
            // 
            this.btHostCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btHostCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btHostCancel.Location = new System.Drawing.Point(134, 235);
            this.btHostCancel.Name = "btHostCancel";
            this.btHostCancel.Size = new System.Drawing.Size(75, 23);
            this.btHostCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btHostCancel.TabIndex = 24;
            this.btHostCancel.Tag = "TXT=WNV_CANCEL_PROJECTSETTING_50";
            this.btHostCancel.Text = "WNV_CANCEL_PROJECTSETTING_50";
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnHelp.Location = new System.Drawing.Point(233, 236);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHelp.TabIndex = 25;
            this.btnHelp.Tag = "TXT=WNV_HELP_50";
            this.btnHelp.Text = "WNV_HELP_50";
            // 
            // nuparameter1
            // 
            this.nuparameter1.Location = new System.Drawing.Point(155, 107);
            this.nuparameter1.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nuparameter1.Name = "nuparameter1";
            this.nuparameter1.Size = new System.Drawing.Size(120, 20);
            this.nuparameter1.TabIndex = 13;
            this.nuparameter1.Visible = false;
            // 
            // cmbparameter2
            // 
            this.cmbparameter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbparameter2.FormattingEnabled = true;
            this.cmbparameter2.Location = new System.Drawing.Point(154, 131);
            this.cmbparameter2.Name = "cmbparameter2";
            this.cmbparameter2.Size = new System.Drawing.Size(121, 21);
            this.cmbparameter2.TabIndex = 14;
            this.cmbparameter2.Visible = false;
            // 
            // cmbparameter1
            // 
            this.cmbparameter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbparameter1.FormattingEnabled = true;
            this.cmbparameter1.Location = new System.Drawing.Point(154, 107);
            this.cmbparameter1.Name = "cmbparameter1";
            this.cmbparameter1.Size = new System.Drawing.Size(121, 21);
            this.cmbparameter1.TabIndex = 15;
            this.cmbparameter1.Visible = false;
            // 
            // nuparameter2
            // 
            this.nuparameter2.Location = new System.Drawing.Point(154, 131);
            this.nuparameter2.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nuparameter2.Name = "nuparameter2";
            this.nuparameter2.Size = new System.Drawing.Size(120, 20);
            this.nuparameter2.TabIndex = 16;
            this.nuparameter2.Visible = false;
            // 
            // chkParmeter1
            // 
            this.chkParmeter1.AutoSize = true;
            this.chkParmeter1.Location = new System.Drawing.Point(15, 111);
            this.chkParmeter1.Name = "chkParmeter1";
            this.chkParmeter1.Size = new System.Drawing.Size(15, 14);
            this.chkParmeter1.TabIndex = 17;
            this.chkParmeter1.UseVisualStyleBackColor = true;
            this.chkParmeter1.Visible = false;
            // 
            // chkParmeter2
            // 
            this.chkParmeter2.AutoSize = true;
            this.chkParmeter2.Location = new System.Drawing.Point(15, 136);
            this.chkParmeter2.Name = "chkParmeter2";
            this.chkParmeter2.Size = new System.Drawing.Size(15, 14);
            this.chkParmeter2.TabIndex = 18;
            this.chkParmeter2.UseVisualStyleBackColor = true;
            this.chkParmeter2.Visible = false;
            // 
            // cmbParameter3
            // 
            this.cmbParameter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameter3.FormattingEnabled = true;
            this.cmbParameter3.Location = new System.Drawing.Point(153, 157);
            this.cmbParameter3.Name = "cmbParameter3";
            this.cmbParameter3.Size = new System.Drawing.Size(121, 21);
            this.cmbParameter3.TabIndex = 19;
            this.cmbParameter3.Visible = false;
            // 
            // cmbParameter4
            // 
            this.cmbParameter4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameter4.FormattingEnabled = true;
            this.cmbParameter4.Location = new System.Drawing.Point(154, 185);
            this.cmbParameter4.Name = "cmbParameter4";
            this.cmbParameter4.Size = new System.Drawing.Size(121, 21);
            this.cmbParameter4.TabIndex = 20;
            this.cmbParameter4.Visible = false;
            // 
            // nuParameter3
            // 
            this.nuParameter3.Location = new System.Drawing.Point(153, 158);
            this.nuParameter3.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nuParameter3.Name = "nuParameter3";
            this.nuParameter3.Size = new System.Drawing.Size(120, 20);
            this.nuParameter3.TabIndex = 21;
            this.nuParameter3.Visible = false;
            // 
            // nuParameter4
            // 
            this.nuParameter4.Location = new System.Drawing.Point(154, 186);
            this.nuParameter4.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nuParameter4.Name = "nuParameter4";
            this.nuParameter4.Size = new System.Drawing.Size(120, 20);
            this.nuParameter4.TabIndex = 22;
            this.nuParameter4.Visible = false;
            // 
            // chkParameter3
            // 
            this.chkParameter3.AutoSize = true;
            this.chkParameter3.Location = new System.Drawing.Point(15, 161);
            this.chkParameter3.Name = "chkParameter3";
            this.chkParameter3.Size = new System.Drawing.Size(15, 14);
            this.chkParameter3.TabIndex = 23;
            this.chkParameter3.UseVisualStyleBackColor = true;
            this.chkParameter3.Visible = false;
            // 
            // chkParameter4
            // 
            this.chkParameter4.AutoSize = true;
            this.chkParameter4.Location = new System.Drawing.Point(15, 182);
            this.chkParameter4.Name = "chkParameter4";
            this.chkParameter4.Size = new System.Drawing.Size(15, 14);
            this.chkParameter4.TabIndex = 24;
            this.chkParameter4.UseVisualStyleBackColor = true;
            this.chkParameter4.Visible = false;
            // 
            // ipAddressControl1
            // 
            this.ipAddressControl1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl1.Location = new System.Drawing.Point(154, 52);
            this.ipAddressControl1.MinimumSize = new System.Drawing.Size(115, 20);
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.ReadOnly = false;
            this.ipAddressControl1.Size = new System.Drawing.Size(115, 20);
            this.ipAddressControl1.TabIndex = 2;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(154, 23);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(115, 23);
            this.labelX1.TabIndex = 25;
            // 
            // HostIFNetworkSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 291);
            this.Controls.Add(this.nuparameter1);
            this.Controls.Add(this.cmbparameter1);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.chkParameter4);
            this.Controls.Add(this.chkParameter3);
            this.Controls.Add(this.nuParameter4);
            this.Controls.Add(this.nuParameter3);
            this.Controls.Add(this.cmbParameter4);
            this.Controls.Add(this.cmbParameter3);
            this.Controls.Add(this.chkParmeter2);
            this.Controls.Add(this.chkParmeter1);
            this.Controls.Add(this.nuparameter2);
            this.Controls.Add(this.cmbparameter2);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btHostCancel);
            this.Controls.Add(this.btnHostOK);
            this.Controls.Add(this.iPortNo);
            this.Controls.Add(this.ipAddressControl1);
            this.Controls.Add(this.txtStationNo);
            this.Controls.Add(this.lblParameter4);
            this.Controls.Add(this.lblParameter3);
            this.Controls.Add(this.lblParameter2);
            this.Controls.Add(this.lblParameter1);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.lblStationNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HostIFNetworkSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_HOSTIF_NETWORK_SETTINGS_50";
            this.Text = "WNV_HOSTIF_NETWORK_SETTINGS_50";
            ((System.ComponentModel.ISupportInitialize)(this.iPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuparameter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuparameter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuParameter3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuParameter4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
