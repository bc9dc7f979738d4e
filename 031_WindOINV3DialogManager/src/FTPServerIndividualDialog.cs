/*
 * Windows Forms dialog for editing one FTP server's settings: server name, host name or IP
 * address, user name, password, port, passive or active transfer mode, connection and transfer
 * timeouts, and an advanced section with device address fields. The class only builds and lays out
 * the controls and exposes each input as a public field, so whatever opens the dialog must load
 * values into those fields and read them back. Both the title-bar help button and the F1 key go to
 * the shared HelpBtnClicked delegate. Cancel and Esc close the dialog with DialogResult.Cancel.
 * btnOK is the AcceptButton but sets no DialogResult, and this class attaches no Click handler to
 * it, so pressing it does not close the dialog by itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using static WindOINV3.CDC.Helper;
using GartaVan;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// FTPサーバ個別登録を行うダイアログ
    /// </summary>
    public class FTPServerIndividualDialog : Form
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// FTPサーバ個別登録を行うダイアログのコンストラクタ(デザイナ用）
        /// </summary>
        public FTPServerIndividualDialog()
        {
            // Creates every control and assigns the public fields, so none of them is null once
            // the constructor returns.
            InitializeComponent();
            // Binds the delegate's Invoke method, so the title-bar help button and F1 run the same
            // handler.
            HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// キー入力を処理する
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 問題なし
            bool ret = true;

            // F1 is taken here and the method returns true, so the key counts as handled and the
            // focused control never receives it. The handler is called with null event args, so it
            // must not depend on them.
            if (keyData == Keys.F1)
            {
                // [F1]キーを押した場合
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // All other keys go through the base handling, which keeps Tab navigation and the
                // Enter/Esc mapping to btnOK and btnCancel working.
                ret = base.ProcessCmdKey(ref msg, keyData);
            }

            // True means the key was consumed, as for F1. Otherwise this is whatever the base
            // processing reported.
            return ret;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call. On the finalizer path, other
            // managed objects must not be touched.
            if (disposing)
            {
                // InitializeComponent never creates this container, so this null check is what
                // keeps Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form disposes the controls in its Controls collection, including the
            // transfer-mode panel and the radio buttons inside it.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///	コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTPServerIndividualDialog));
            this.lblSetting = new DevComponents.DotNetBar.LabelX();
            this.lblServerName = new DevComponents.DotNetBar.LabelX();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.lblPortNumber = new DevComponents.DotNetBar.LabelX();
            this.lblTransferMode = new DevComponents.DotNetBar.LabelX();
            this.intPortNumber = new DevComponents.Editors.IntegerInput();
            this.lblConnTimeout = new DevComponents.DotNetBar.LabelX();
            this.lblTranTimeout = new DevComponents.DotNetBar.LabelX();
            this.intConnTimeout = new DevComponents.Editors.IntegerInput();
            this.intTranTimeout = new DevComponents.Editors.IntegerInput();
            this.lblTranTimeoutSec = new DevComponents.DotNetBar.LabelX();
            this.lblAdvanced = new DevComponents.DotNetBar.LabelX();
            this.chkSettingForFTP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTopDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.chkCopyToDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCopyToDevice = new DevComponents.DotNetBar.ButtonX();
            this.rdoPasv = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoActive = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.btnTopDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.lblConnTimeoutSec = new DevComponents.DotNetBar.LabelX();
            this.lblIPAddressRange = new DevComponents.DotNetBar.LabelX();
            this.lblUserNameRange = new DevComponents.DotNetBar.LabelX();
            this.lblPasswordRange = new DevComponents.DotNetBar.LabelX();
            this.lblPortNumberRange = new DevComponents.DotNetBar.LabelX();
            this.lblTransferModeRange = new DevComponents.DotNetBar.LabelX();
            this.lblConnTimeoutRange = new DevComponents.DotNetBar.LabelX();
            this.lblTranTimeoutRange = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.panelTransferOption = new System.Windows.Forms.Panel();
            this.ipIPAddress = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
            this.txtCopyToDevice = new WindOINV3.Global.WNVTextBoxControl();
            this.txtTopDeviceAddress = new WindOINV3.Global.WNVTextBoxControl();
            this.txtPassword = new WindOINV3.Global.WNVTextBoxControl();
            this.txtUserName = new WindOINV3.Global.WNVTextBoxControl();
            this.txtServerName = new WindOINV3.Global.WNVTextBoxControl();
            this.lblHostNameRange = new DevComponents.DotNetBar.LabelX();
            this.rdoHostName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoIPAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtHostName = new WindOINV3.Global.WNVTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.intPortNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intConnTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intTranTimeout)).BeginInit();
            this.panelTransferOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSetting
            // 
            // 
            // 
            // 
            this.lblSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSetting.Location = new System.Drawing.Point(12, 12);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(151, 19);
            this.lblSetting.TabIndex = 1;
            this.lblSetting.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_SETTING_50";
            this.lblSetting.Text = "Settings for FTP Server";
            // 
            // lblServerName
            // 
            // 
            // 
            // 
            this.lblServerName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblServerName.Location = new System.Drawing.Point(28, 38);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(124, 19);
            this.lblServerName.TabIndex = 3;
            this.lblServerName.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_SERVER_NAME_50";
            this.lblServerName.Text = "Server Name:";
            // 
            // lblUserName
            // 
            // 
            // 
            // 
            this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName.Location = new System.Drawing.Point(28, 119);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(124, 19);
            this.lblUserName.TabIndex = 11;
            this.lblUserName.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_USERNAME_50";
            this.lblUserName.Text = "UserName:";
            // 
            // lblPassword
            // 
            // 
            // 
            // 
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Location = new System.Drawing.Point(28, 146);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(124, 19);
            this.lblPassword.TabIndex = 14;
            this.lblPassword.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_PASSWORD_50";
            this.lblPassword.Text = "Password:";
            // 
            // lblPortNumber
            // 
            // 
            // 
            // 
            this.lblPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNumber.Location = new System.Drawing.Point(28, 173);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(124, 19);
            this.lblPortNumber.TabIndex = 17;
            this.lblPortNumber.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_PORTNO_50";
            this.lblPortNumber.Text = "Port Number:";
            // 
            // lblTransferMode
            // 
            // 
            // 
            // 
            this.lblTransferMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferMode.Location = new System.Drawing.Point(28, 198);
            this.lblTransferMode.Name = "lblTransferMode";
            this.lblTransferMode.Size = new System.Drawing.Size(124, 19);
            this.lblTransferMode.TabIndex = 20;
            this.lblTransferMode.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_TRANSFERMODE_50";
            this.lblTransferMode.Text = "Transfer Mode:";
            // 
            // intPortNumber
            // 
            // 
            // 
            // 
            this.intPortNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intPortNumber.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intPortNumber.Location = new System.Drawing.Point(160, 172);
            this.intPortNumber.MaxValue = 65535;
            this.intPortNumber.MinValue = 0;
            this.intPortNumber.Name = "intPortNumber";
            this.intPortNumber.ShowUpDown = true;
            this.intPortNumber.Size = new System.Drawing.Size(70, 21);
            this.intPortNumber.TabIndex = 18;
            // 
            // lblConnTimeout
            // 
            // 
            // 
            // 
            this.lblConnTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnTimeout.Location = new System.Drawing.Point(28, 223);
            this.lblConnTimeout.Name = "lblConnTimeout";
            this.lblConnTimeout.Size = new System.Drawing.Size(133, 19);
            this.lblConnTimeout.TabIndex = 25;
            this.lblConnTimeout.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_CONNTIMEOUT_50";
            this.lblConnTimeout.Text = "Connection Timeout:";
            // 
            // lblTranTimeout
            // 
            // 
            // 
            // 
            this.lblTranTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTranTimeout.Location = new System.Drawing.Point(28, 250);
            this.lblTranTimeout.Name = "lblTranTimeout";
            this.lblTranTimeout.Size = new System.Drawing.Size(133, 19);
            this.lblTranTimeout.TabIndex = 29;
            this.lblTranTimeout.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_TRANTIMEOUT_50";
            this.lblTranTimeout.Text = "Transfer Timeout:";
            // 
            // intConnTimeout
            // 
            // 
            // 
            // 
            this.intConnTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intConnTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intConnTimeout.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intConnTimeout.Location = new System.Drawing.Point(160, 222);
            this.intConnTimeout.MaxValue = 300;
            this.intConnTimeout.MinValue = 10;
            this.intConnTimeout.Name = "intConnTimeout";
            this.intConnTimeout.ShowUpDown = true;
            this.intConnTimeout.Size = new System.Drawing.Size(70, 21);
            this.intConnTimeout.TabIndex = 26;
            this.intConnTimeout.Value = 10;
            // 
            // intTranTimeout
            // 
            // 
            // 
            // 
            this.intTranTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intTranTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intTranTimeout.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intTranTimeout.Location = new System.Drawing.Point(160, 249);
            this.intTranTimeout.MaxValue = 300;
            this.intTranTimeout.MinValue = 10;
            this.intTranTimeout.Name = "intTranTimeout";
            this.intTranTimeout.ShowUpDown = true;
            this.intTranTimeout.Size = new System.Drawing.Size(70, 21);
            this.intTranTimeout.TabIndex = 30;
            this.intTranTimeout.Value = 10;
            // 
            // lblTranTimeoutSec
            // 
            // 
            // 
            // 
            this.lblTranTimeoutSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTranTimeoutSec.Location = new System.Drawing.Point(236, 249);
            this.lblTranTimeoutSec.Name = "lblTranTimeoutSec";
            this.lblTranTimeoutSec.Size = new System.Drawing.Size(75, 19);
            this.lblTranTimeoutSec.TabIndex = 34;
            this.lblTranTimeoutSec.Text = "sec";
            // 
            // lblAdvanced
            // 
            // 
            // 
            // 
            this.lblAdvanced.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAdvanced.Location = new System.Drawing.Point(12, 281);
            this.lblAdvanced.Name = "lblAdvanced";
            this.lblAdvanced.Size = new System.Drawing.Size(151, 19);
            this.lblAdvanced.TabIndex = 32;
            this.lblAdvanced.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_ADVANCED_50";
            this.lblAdvanced.Text = "Advanced Setting";
            // 
            // chkSettingForFTP
            // 
            // 
            // 
            // 
            this.chkSettingForFTP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSettingForFTP.Location = new System.Drawing.Point(28, 306);
            this.chkSettingForFTP.Name = "chkSettingForFTP";
            this.chkSettingForFTP.Size = new System.Drawing.Size(308, 16);
            this.chkSettingForFTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkSettingForFTP.TabIndex = 34;
            this.chkSettingForFTP.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_SPECIFY_50";
            this.chkSettingForFTP.Text = "Settings for FTP Server by Value of Device Address";
            // 
            // lblTopDeviceAddress
            // 
            // 
            // 
            // 
            this.lblTopDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTopDeviceAddress.Location = new System.Drawing.Point(44, 329);
            this.lblTopDeviceAddress.Name = "lblTopDeviceAddress";
            this.lblTopDeviceAddress.Size = new System.Drawing.Size(148, 19);
            this.lblTopDeviceAddress.TabIndex = 35;
            this.lblTopDeviceAddress.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_TOPDEVICEADDRESS_50";
            this.lblTopDeviceAddress.Text = "Top Device Address";
            // 
            // chkCopyToDevice
            // 
            // 
            // 
            // 
            this.chkCopyToDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCopyToDevice.Location = new System.Drawing.Point(44, 357);
            this.chkCopyToDevice.Name = "chkCopyToDevice";
            this.chkCopyToDevice.Size = new System.Drawing.Size(315, 16);
            this.chkCopyToDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkCopyToDevice.TabIndex = 38;
            this.chkCopyToDevice.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_COPY_50";
            this.chkCopyToDevice.Text = "Copy to Device Address the settings as the default value:";
            // 
            // btnCopyToDevice
            // 
            this.btnCopyToDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopyToDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopyToDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCopyToDevice.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(134)));
            this.btnCopyToDevice.Location = new System.Drawing.Point(566, 355);
            this.btnCopyToDevice.Name = "btnCopyToDevice";
            this.btnCopyToDevice.Size = new System.Drawing.Size(20, 21);
            this.btnCopyToDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnCopyToDevice.TabIndex = 40;
            this.btnCopyToDevice.Tag = "";
            this.btnCopyToDevice.Text = "...";
            this.btnCopyToDevice.ThemeAware = true;
            // 
            // rdoPasv
            // 
            // 
            // 
            // 
            this.rdoPasv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoPasv.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoPasv.Location = new System.Drawing.Point(0, 0);
            this.rdoPasv.Name = "rdoPasv";
            this.rdoPasv.Size = new System.Drawing.Size(55, 17);
            this.rdoPasv.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rdoPasv.TabIndex = 22;
            this.rdoPasv.TabStop = false;
            this.rdoPasv.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_TRANSFERMODE_PASV_50";
            this.rdoPasv.Text = "Pasv";
            // 
            // rdoActive
            // 
            // 
            // 
            // 
            this.rdoActive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoActive.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoActive.Location = new System.Drawing.Point(76, 0);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Size = new System.Drawing.Size(69, 17);
            this.rdoActive.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rdoActive.TabIndex = 23;
            this.rdoActive.TabStop = false;
            this.rdoActive.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_TRANSFERMODE_ACTIVE_50";
            this.rdoActive.Text = "Active";
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(90, 22);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(496, 2);
            this.lblLine1.TabIndex = 2;
            // 
            // lblLine2
            // 
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine2.Location = new System.Drawing.Point(90, 291);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(496, 2);
            this.lblLine2.TabIndex = 33;
            // 
            // btnTopDeviceAddress
            // 
            this.btnTopDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTopDeviceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTopDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTopDeviceAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(134)));
            this.btnTopDeviceAddress.Location = new System.Drawing.Point(392, 328);
            this.btnTopDeviceAddress.Name = "btnTopDeviceAddress";
            this.btnTopDeviceAddress.Size = new System.Drawing.Size(20, 21);
            this.btnTopDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnTopDeviceAddress.TabIndex = 37;
            this.btnTopDeviceAddress.Tag = "";
            this.btnTopDeviceAddress.Text = "...";
            this.btnTopDeviceAddress.ThemeAware = true;
            // 
            // lblConnTimeoutSec
            // 
            // 
            // 
            // 
            this.lblConnTimeoutSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnTimeoutSec.Location = new System.Drawing.Point(236, 222);
            this.lblConnTimeoutSec.Name = "lblConnTimeoutSec";
            this.lblConnTimeoutSec.Size = new System.Drawing.Size(75, 19);
            this.lblConnTimeoutSec.TabIndex = 27;
            this.lblConnTimeoutSec.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_SECOND_50";
            this.lblConnTimeoutSec.Text = "sec";
            // 
            // lblIPAddressRange
            // 
            // 
            // 
            // 
            this.lblIPAddressRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIPAddressRange.Location = new System.Drawing.Point(362, 92);
            this.lblIPAddressRange.Name = "lblIPAddressRange";
            this.lblIPAddressRange.Size = new System.Drawing.Size(170, 19);
            this.lblIPAddressRange.TabIndex = 10;
            this.lblIPAddressRange.Text = "({0}-{1})";
            // 
            // lblUserNameRange
            // 
            // 
            // 
            // 
            this.lblUserNameRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserNameRange.Location = new System.Drawing.Point(362, 119);
            this.lblUserNameRange.Name = "lblUserNameRange";
            this.lblUserNameRange.Size = new System.Drawing.Size(170, 19);
            this.lblUserNameRange.TabIndex = 13;
            this.lblUserNameRange.Text = "({0}-{1})";
            // 
            // lblPasswordRange
            // 
            // 
            // 
            // 
            this.lblPasswordRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPasswordRange.Location = new System.Drawing.Point(362, 146);
            this.lblPasswordRange.Name = "lblPasswordRange";
            this.lblPasswordRange.Size = new System.Drawing.Size(170, 19);
            this.lblPasswordRange.TabIndex = 16;
            this.lblPasswordRange.Text = "({0}-{1})";
            // 
            // lblPortNumberRange
            // 
            // 
            // 
            // 
            this.lblPortNumberRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNumberRange.Location = new System.Drawing.Point(362, 173);
            this.lblPortNumberRange.Name = "lblPortNumberRange";
            this.lblPortNumberRange.Size = new System.Drawing.Size(114, 19);
            this.lblPortNumberRange.TabIndex = 19;
            this.lblPortNumberRange.Text = "({0})";
            // 
            // lblTransferModeRange
            // 
            // 
            // 
            // 
            this.lblTransferModeRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferModeRange.Location = new System.Drawing.Point(362, 198);
            this.lblTransferModeRange.Name = "lblTransferModeRange";
            this.lblTransferModeRange.Size = new System.Drawing.Size(114, 19);
            this.lblTransferModeRange.TabIndex = 24;
            this.lblTransferModeRange.Text = "({0})";
            // 
            // lblConnTimeoutRange
            // 
            // 
            // 
            // 
            this.lblConnTimeoutRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnTimeoutRange.Location = new System.Drawing.Point(362, 223);
            this.lblConnTimeoutRange.Name = "lblConnTimeoutRange";
            this.lblConnTimeoutRange.Size = new System.Drawing.Size(114, 19);
            this.lblConnTimeoutRange.TabIndex = 28;
            this.lblConnTimeoutRange.Text = "({0})";
            // 
            // lblTranTimeoutRange
            // 
            // 
            // 
            // 
            this.lblTranTimeoutRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTranTimeoutRange.Location = new System.Drawing.Point(362, 250);
            this.lblTranTimeoutRange.Name = "lblTranTimeoutRange";
            this.lblTranTimeoutRange.Size = new System.Drawing.Size(114, 19);
            this.lblTranTimeoutRange.TabIndex = 31;
            this.lblTranTimeoutRange.Text = "({0})";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(418, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 41;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(504, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // panelTransferOption
            // 
            this.panelTransferOption.Controls.Add(this.rdoPasv);
            this.panelTransferOption.Controls.Add(this.rdoActive);
            this.panelTransferOption.Location = new System.Drawing.Point(160, 199);
            this.panelTransferOption.Name = "panelTransferOption";
            this.panelTransferOption.Size = new System.Drawing.Size(195, 19);
            this.panelTransferOption.TabIndex = 21;
            // 
            // ipIPAddress
            // 
            this.ipIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipIPAddress.Location = new System.Drawing.Point(160, 91);
            this.ipIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipIPAddress.Name = "ipIPAddress";
            this.ipIPAddress.ReadOnly = false;
            this.ipIPAddress.Size = new System.Drawing.Size(118, 21);
            this.ipIPAddress.TabIndex = 9;
            // 
            // txtCopyToDevice
            // 
            // 
            // 
            // 
            this.txtCopyToDevice.Border.Class = "TextBoxBorder";
            this.txtCopyToDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCopyToDevice.EnableTextEncoding = false;
            this.txtCopyToDevice.Location = new System.Drawing.Point(367, 355);
            this.txtCopyToDevice.MaxByteLength = ((uint)(0u));
            this.txtCopyToDevice.MultilineWithoutEnter = false;
            this.txtCopyToDevice.Name = "txtCopyToDevice";
            this.txtCopyToDevice.Size = new System.Drawing.Size(200, 21);
            this.txtCopyToDevice.TabIndex = 39;
            this.txtCopyToDevice.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtCopyToDevice.TextEncoding")));
            // 
            // txtTopDeviceAddress
            // 
            // 
            // 
            // 
            this.txtTopDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtTopDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTopDeviceAddress.EnableTextEncoding = false;
            this.txtTopDeviceAddress.Location = new System.Drawing.Point(193, 328);
            this.txtTopDeviceAddress.MaxByteLength = ((uint)(0u));
            this.txtTopDeviceAddress.MultilineWithoutEnter = false;
            this.txtTopDeviceAddress.Name = "txtTopDeviceAddress";
            this.txtTopDeviceAddress.Size = new System.Drawing.Size(200, 21);
            this.txtTopDeviceAddress.TabIndex = 36;
            this.txtTopDeviceAddress.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtTopDeviceAddress.TextEncoding")));
            // 
            // txtPassword
            // 
            // 
            // 
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.EnableTextEncoding = false;
            this.txtPassword.Location = new System.Drawing.Point(160, 145);
            this.txtPassword.MaxByteLength = ((uint)(0u));
            this.txtPassword.MaxLength = 40;
            this.txtPassword.MultilineWithoutEnter = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(195, 21);
            this.txtPassword.TabIndex = 15;
            this.txtPassword.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtPassword.TextEncoding")));
            // 
            // txtUserName
            // 
            // 
            // 
            // 
            this.txtUserName.Border.Class = "TextBoxBorder";
            this.txtUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUserName.EnableTextEncoding = false;
            this.txtUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserName.Location = new System.Drawing.Point(160, 118);
            this.txtUserName.MaxByteLength = ((uint)(0u));
            this.txtUserName.MaxLength = 40;
            this.txtUserName.MultilineWithoutEnter = false;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(195, 21);
            this.txtUserName.TabIndex = 12;
            this.txtUserName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtUserName.TextEncoding")));
            // 
            // txtServerName
            // 
            // 
            // 
            // 
            this.txtServerName.Border.Class = "TextBoxBorder";
            this.txtServerName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtServerName.EnableTextEncoding = false;
            this.txtServerName.Location = new System.Drawing.Point(160, 37);
            this.txtServerName.MaxByteLength = ((uint)(0u));
            this.txtServerName.MaxLength = 40;
            this.txtServerName.MultilineWithoutEnter = false;
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(195, 21);
            this.txtServerName.TabIndex = 4;
            this.txtServerName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtServerName.TextEncoding")));
            // 
            // lblHostNameRange
            // 
            // 
            // 
            // 
            this.lblHostNameRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHostNameRange.Location = new System.Drawing.Point(362, 65);
            this.lblHostNameRange.Name = "lblHostNameRange";
            this.lblHostNameRange.Size = new System.Drawing.Size(170, 19);
            this.lblHostNameRange.TabIndex = 7;
            this.lblHostNameRange.Text = "({0}-{1})";
            // 
            // rdoHostName
            // 
            // 
            // 
            // 
            this.rdoHostName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoHostName.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoHostName.Checked = true;
            this.rdoHostName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoHostName.CheckValue = "Y";
            this.rdoHostName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoHostName.Location = new System.Drawing.Point(25, 65);
            this.rdoHostName.Margin = new System.Windows.Forms.Padding(0);
            this.rdoHostName.Name = "rdoHostName";
            this.rdoHostName.Size = new System.Drawing.Size(132, 18);
            this.rdoHostName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rdoHostName.TabIndex = 5;
            this.rdoHostName.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_HOSTNAME_50";
            this.rdoHostName.Text = "Host Name(&H)";
            this.rdoHostName.TextColor = System.Drawing.Color.Black;
            this.rdoHostName.TabStop = false;
            // 
            // rdoIPAddress
            // 
            // 
            // 
            // 
            this.rdoIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoIPAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoIPAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdoIPAddress.Location = new System.Drawing.Point(25, 93);
            this.rdoIPAddress.Margin = new System.Windows.Forms.Padding(0);
            this.rdoIPAddress.Name = "rdoIPAddress";
            this.rdoIPAddress.Size = new System.Drawing.Size(94, 17);
            this.rdoIPAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rdoIPAddress.TabIndex = 8;
            this.rdoIPAddress.TabStop = false;
            this.rdoIPAddress.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_IPADDRESS_50";
            this.rdoIPAddress.Text = "IP Address(&I)";
            this.rdoIPAddress.TextColor = System.Drawing.Color.Black;
            // 
            // txtHostName
            // 
            // 
            // 
            // 
            this.txtHostName.Border.Class = "TextBoxBorder";
            this.txtHostName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtHostName.EnableTextEncoding = false;
            this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHostName.Location = new System.Drawing.Point(160, 64);
            this.txtHostName.MaxByteLength = ((uint)(0u));
            this.txtHostName.MaxLength = 40;
            this.txtHostName.MultilineWithoutEnter = false;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(195, 21);
            this.txtHostName.TabIndex = 6;
            this.txtHostName.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtHostName.TextEncoding")));
            // 
            // FTPServerIndividualDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(596, 418);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.rdoIPAddress);
            this.Controls.Add(this.rdoHostName);
            this.Controls.Add(this.lblHostNameRange);
            this.Controls.Add(this.panelTransferOption);
            this.Controls.Add(this.txtCopyToDevice);
            this.Controls.Add(this.txtTopDeviceAddress);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.ipIPAddress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTranTimeoutRange);
            this.Controls.Add(this.lblConnTimeoutRange);
            this.Controls.Add(this.lblTransferModeRange);
            this.Controls.Add(this.lblPortNumberRange);
            this.Controls.Add(this.lblPasswordRange);
            this.Controls.Add(this.lblUserNameRange);
            this.Controls.Add(this.lblIPAddressRange);
            this.Controls.Add(this.lblConnTimeoutSec);
            this.Controls.Add(this.btnTopDeviceAddress);
            this.Controls.Add(this.btnCopyToDevice);
            this.Controls.Add(this.chkCopyToDevice);
            this.Controls.Add(this.lblTopDeviceAddress);
            this.Controls.Add(this.chkSettingForFTP);
            this.Controls.Add(this.lblAdvanced);
            this.Controls.Add(this.lblTranTimeoutSec);
            this.Controls.Add(this.intTranTimeout);
            this.Controls.Add(this.intConnTimeout);
            this.Controls.Add(this.lblTranTimeout);
            this.Controls.Add(this.lblConnTimeout);
            this.Controls.Add(this.intPortNumber);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblTransferMode);
            this.Controls.Add(this.lblPortNumber);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblLine2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTPServerIndividualDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_FTP_SERVER_INDIVIDUAL_TITLE_50";
            this.Text = "Individual Setting";
            ((System.ComponentModel.ISupportInitialize)(this.intPortNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intConnTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intTranTimeout)).EndInit();
            this.panelTransferOption.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region [Control Define]
        /// <summary> 設定ラベル </summary>
        public LabelX lblSetting;
        /// <summary> サーバ名ラベル </summary>
        public LabelX lblServerName;
        /// <summary> サーバ名入力 </summary>
        public WNVTextBoxControl txtServerName;
        /// <summary> UserNameラベル </summary>
        public LabelX lblUserName;
        /// <summary> Passwordラベル </summary>
        public LabelX lblPassword;
        /// <summary> PortNumberラベル </summary>
        public LabelX lblPortNumber;
        /// <summary> TransferModeラベル </summary>
        public LabelX lblTransferMode;
        /// <summary> UserName入力</summary>
        public WNVTextBoxControl txtUserName;
        /// <summary> PortNumber入力 </summary>
        public IntegerInput intPortNumber;
        /// <summary> ConnTimeoutラベル</summary>
        public LabelX lblConnTimeout;
        /// <summary> TranTimeoutラベル</summary>
        public LabelX lblTranTimeout;
        /// <summary> ConnTimeout入力 </summary>
        public IntegerInput intConnTimeout;
        /// <summary> TranTimeout入力 </summary>
        public IntegerInput intTranTimeout;
        /// <summary> TranTimeoutSecラベル</summary>
        public LabelX lblTranTimeoutSec;
        /// <summary> 詳細設定ラベル </summary>
        public LabelX lblAdvanced;
        /// <summary> FTP設定存在チェックボックス </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSettingForFTP;
        /// <summary> トップデバイスアドレスラベル </summary>
        public LabelX lblTopDeviceAddress;
        /// <summary> 転送先デバイスチェックボックス </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCopyToDevice;
        /// <summary> 転送先デバイス入力 </summary>
        public WNVTextBoxControl txtCopyToDevice;
        /// <summary> 転送先デバイスボタン </summary>
        public ButtonX btnCopyToDevice;
        /// <summary> PasvラジオボタンMode </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoPasv;
        /// <summary> ActiveラジオボタンMode </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoActive;
        /// <summary> 線1ラベル </summary>
        public System.Windows.Forms.Label lblLine1;
        /// <summary> 線2ラベル </summary>
        public System.Windows.Forms.Label lblLine2;
        /// <summary> トップデバイスアドレスボタン </summary>
        public ButtonX btnTopDeviceAddress;
        /// <summary> トップデバイスアドレス入力 </summary>
        public WNVTextBoxControl txtTopDeviceAddress;
        /// <summary> ConnTimeoutSecラベル</summary>
        public LabelX lblConnTimeoutSec;
        /// <summary> IPAddressRangeラベル </summary>
        public LabelX lblIPAddressRange;
        /// <summary> UserNameRangeラベル </summary>
        public LabelX lblUserNameRange;
        /// <summary> PasswordRangeラベル </summary>
        public LabelX lblPasswordRange;
        /// <summary> PortNumberRangeラベル </summary>
        public LabelX lblPortNumberRange;
        /// <summary> TransferModeRangeラベル </summary>
        public LabelX lblTransferModeRange;
        /// <summary> ConnTimeoutRangeラベル</summary>
        public LabelX lblConnTimeoutRange;
        /// <summary> TranTimeoutRangeラベル</summary>
        public LabelX lblTranTimeoutRange;
        /// <summary> OKボタン</summary>
        public ButtonX btnOK;		// [OK]
        /// <summary> Cancelボタン </summary>
        public ButtonX btnCancel;		// [ｷｬﾝｾﾙ]
        /// <summary> IPAddressコントロール </summary>
        public GartaVan.Controls.IPAddressControlLib.IPAddressControl ipIPAddress;
        /// <summary> パスワード入力 </summary>
        public WNVTextBoxControl txtPassword;
        /// <summary> 転送モードパネル</summary>
        private System.Windows.Forms.Panel panelTransferOption;

        /// <summary> HostNameRangeラベル</summary>
        public DevComponents.DotNetBar.LabelX lblHostNameRange;
        /// <summary>　ホスト名ラジオボタン</summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoHostName;
        /// <summary> IPアドレスラジオボタン</summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoIPAddress;

        /// <summary> ホスト名入力</summary>
        public WNVTextBoxControl txtHostName;
		#endregion
	}
}
