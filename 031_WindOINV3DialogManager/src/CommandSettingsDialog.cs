/*
 * Lays out a form for editing one command's settings: type radio buttons, trigger condition
 * inputs, device address and timing details, a comment, and a data list with add, edit, copy, move
 * and delete buttons. Every control is a public field, so the code that opens the dialog fills and
 * reads them itself. The form's own logic only routes help from the F1 key and the title-bar help
 * button to one shared handler. A nested list view subclass asks a helper to hide the scroll bar
 * while the list shows List or Details view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Message = System.Windows.Forms.Message;

using WNVGlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.DialogManager
{
  /// <summary>
  /// ユーザ通信ダイアログはコマンド詳細設定する
  /// </summary>
  public class CommandSettingsDialog : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;

    #region Designer generated code

    /// <summary>
    /// The title-bar help button is wired to the same handler that F1 calls, so both paths open the
    /// same help.
    /// </summary>
    public CommandSettingsDialog()
    {
      //
      // Windows Form Designer support
      //
      InitializeComponent();

      //------------------------------------------------------
      // 20090902-00 ヘルプをコードで実装する方法に修正
      // ヘルプを表示する処理
      this.HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
    }

    /// <summary>
    /// F1キー操作によるヘルプ呼出処理
    /// </summary>
    /// <param name="msg">Message</param>
    /// <param name="keyData">Keys</param>
    /// <returns></returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Starts as true so that F1 is reported as handled and is not passed on to the form or its
      // controls.
      Boolean isProcessingCmdKey = true;

      // F1 calls the help handler with null event arguments, because no cancel event comes with a
      // key press.
      if (keyData == Keys.F1)
      {
        // ヘルプボタン処理
        WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
      }
      else
      {
        // 上記以外のキーは基底クラスのメソッド呼び出し
        isProcessingCmdKey = base.ProcessCmdKey(ref msg, keyData);
      }

      return isProcessingCmdKey;
    }
    #endregion

    /// <summary>
    /// 使用されているすべてのリソースを解放します。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // InitializeComponent never assigns components, so it can still be null here; the check
        // stops Dispose from throwing.
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandSettingsDialog));
      this.btnCancel = new DevComponents.DotNetBar.ButtonX();
      this.btnOk = new DevComponents.DotNetBar.ButtonX();
      this.lblCommandSize = new DevComponents.DotNetBar.LabelX();
      this.lblStartCode = new DevComponents.DotNetBar.LabelX();
      this.lblEndCode = new DevComponents.DotNetBar.LabelX();
      this.panelDetail = new System.Windows.Forms.Panel();
      this.ipspinPeriod = new DevComponents.Editors.IntegerInput();
      this.txtComment = new WindOINV3.Global.WNVTextBoxControl();
      this.lblComment = new DevComponents.DotNetBar.LabelX();
      this.ipTimeout = new DevComponents.Editors.IntegerInput();
      this.lblReciveTimeOut = new DevComponents.DotNetBar.LabelX();
      this.ipTransmitWait = new DevComponents.Editors.IntegerInput();
      this.lblTransmissionWait = new DevComponents.DotNetBar.LabelX();
      this.txtStatusDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.btnStatusDevice = new DevComponents.DotNetBar.ButtonX();
      this.lblStatusDevice = new DevComponents.DotNetBar.LabelX();
      this.ckhCompleteDeviceAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.txtDeviceCompleted = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.btnCompleteDevice = new DevComponents.DotNetBar.ButtonX();
      this.lblCompletedDevice = new DevComponents.DotNetBar.LabelX();
      this.lblLine3 = new DevComponents.DotNetBar.LabelX();
      this.lblDetail = new DevComponents.DotNetBar.LabelX();
      this.lblDevice = new DevComponents.DotNetBar.LabelX();
      this.lblDataType = new DevComponents.DotNetBar.LabelX();
      this.txtDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.lblTriggerType = new DevComponents.DotNetBar.LabelX();
      this.lblMembraneKey = new DevComponents.DotNetBar.LabelX();
      this.btnDeviceCondition = new DevComponents.DotNetBar.ButtonX();
      this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.cmbTriggerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.cmbMembraneKey = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lblLine2 = new DevComponents.DotNetBar.LabelX();
      this.lblTriggerCondition = new DevComponents.DotNetBar.LabelX();
      this.panelType = new System.Windows.Forms.Panel();
      this.rdRXD = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.rdTXD = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.rdInching = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.lblLine1 = new DevComponents.DotNetBar.LabelX();
      this.lblType = new DevComponents.DotNetBar.LabelX();
      this.panelDataList = new System.Windows.Forms.Panel();
      this.btnDelete = new DevComponents.DotNetBar.ButtonX();
      this.btnCopy = new DevComponents.DotNetBar.ButtonX();
      this.btnAdd = new DevComponents.DotNetBar.ButtonX();
      this.lblLine4 = new DevComponents.DotNetBar.LabelX();
      this.lblDataList = new DevComponents.DotNetBar.LabelX();
      this.btnDown = new DevComponents.DotNetBar.ButtonX();
      this.btnUp = new DevComponents.DotNetBar.ButtonX();
      this.btnEdit = new DevComponents.DotNetBar.ButtonX();
      this.listViewDataList = new CommandSettingsDialog.NoHorizontalScrollListView();
      this.btnExpandDataList = new DevComponents.DotNetBar.ButtonX();
      this.panelDetail.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ipspinPeriod)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ipTimeout)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ipTransmitWait)).BeginInit();
      this.panelType.SuspendLayout();
      this.panelDataList.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(564, 660);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(80, 24);
      this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnCancel.TabIndex = 51;
      this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
      this.btnCancel.Text = "Cancel";
      this.btnCancel.ThemeAware = true;
      // 
      // btnOk
      // 
      this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnOk.Location = new System.Drawing.Point(478, 660);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(80, 24);
      this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnOk.TabIndex = 50;
      this.btnOk.Tag = "TXT=WNV_OK_50";
      this.btnOk.Text = "OK";
      this.btnOk.ThemeAware = true;
      // 
      // lblCommandSize
      // 
      this.lblCommandSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      // 
      // 
      // 
      this.lblCommandSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblCommandSize.Location = new System.Drawing.Point(12, 633);
      this.lblCommandSize.Name = "lblCommandSize";
      this.lblCommandSize.Size = new System.Drawing.Size(168, 19);
      this.lblCommandSize.TabIndex = 46;
      this.lblCommandSize.Tag = "TXT=WNV_COMMAND_SIZE_50";
      this.lblCommandSize.Text = "Command Size[bytes]:";
      // 
      // lblStartCode
      // 
      this.lblStartCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      // 
      // 
      // 
      this.lblStartCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblStartCode.Location = new System.Drawing.Point(191, 633);
      this.lblStartCode.Name = "lblStartCode";
      this.lblStartCode.Size = new System.Drawing.Size(161, 19);
      this.lblStartCode.TabIndex = 47;
      this.lblStartCode.Tag = "TXT=WNV_COMMAND_START_CODE_50";
      this.lblStartCode.Text = "Start code(Hex):";
      // 
      // lblEndCode
      // 
      this.lblEndCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      // 
      // 
      // 
      this.lblEndCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblEndCode.Location = new System.Drawing.Point(366, 633);
      this.lblEndCode.Name = "lblEndCode";
      this.lblEndCode.Size = new System.Drawing.Size(140, 19);
      this.lblEndCode.TabIndex = 48;
      this.lblEndCode.Tag = "TXT=WNV_COMMAND_END_CODE_50";
      this.lblEndCode.Text = "End code(Hex):";
      // 
      // panelDetail
      // 
      this.panelDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelDetail.Controls.Add(this.ipspinPeriod);
      this.panelDetail.Controls.Add(this.txtComment);
      this.panelDetail.Controls.Add(this.lblComment);
      this.panelDetail.Controls.Add(this.ipTimeout);
      this.panelDetail.Controls.Add(this.lblReciveTimeOut);
      this.panelDetail.Controls.Add(this.ipTransmitWait);
      this.panelDetail.Controls.Add(this.lblTransmissionWait);
      this.panelDetail.Controls.Add(this.txtStatusDevice);
      this.panelDetail.Controls.Add(this.btnStatusDevice);
      this.panelDetail.Controls.Add(this.lblStatusDevice);
      this.panelDetail.Controls.Add(this.ckhCompleteDeviceAuto);
      this.panelDetail.Controls.Add(this.txtDeviceCompleted);
      this.panelDetail.Controls.Add(this.btnCompleteDevice);
      this.panelDetail.Controls.Add(this.lblCompletedDevice);
      this.panelDetail.Controls.Add(this.lblLine3);
      this.panelDetail.Controls.Add(this.lblDetail);
      this.panelDetail.Controls.Add(this.lblDevice);
      this.panelDetail.Controls.Add(this.lblDataType);
      this.panelDetail.Controls.Add(this.txtDevice);
      this.panelDetail.Controls.Add(this.lblTriggerType);
      this.panelDetail.Controls.Add(this.lblMembraneKey);
      this.panelDetail.Controls.Add(this.btnDeviceCondition);
      this.panelDetail.Controls.Add(this.cmbDataType);
      this.panelDetail.Controls.Add(this.cmbTriggerType);
      this.panelDetail.Controls.Add(this.cmbMembraneKey);
      this.panelDetail.Controls.Add(this.lblLine2);
      this.panelDetail.Controls.Add(this.lblTriggerCondition);
      this.panelDetail.Controls.Add(this.panelType);
      this.panelDetail.Controls.Add(this.lblLine1);
      this.panelDetail.Controls.Add(this.lblType);
      this.panelDetail.Location = new System.Drawing.Point(12, 12);
      this.panelDetail.Name = "panelDetail";
      this.panelDetail.Size = new System.Drawing.Size(640, 400);
      this.panelDetail.TabIndex = 1;
      // 
      // ipspinPeriod
      // 
      // 
      // 
      // 
      this.ipspinPeriod.BackgroundStyle.Class = "DateTimeInputBackground";
      this.ipspinPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ipspinPeriod.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.ipspinPeriod.Location = new System.Drawing.Point(225, 199);
      this.ipspinPeriod.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.ipspinPeriod.MaxValue = 3600;
      this.ipspinPeriod.MinValue = 1;
      this.ipspinPeriod.Name = "ipspinPeriod";
      this.ipspinPeriod.ShowUpDown = true;
      this.ipspinPeriod.Size = new System.Drawing.Size(185, 21);
      this.ipspinPeriod.TabIndex = 18;
      this.ipspinPeriod.Value = 1;
      this.ipspinPeriod.Visible = false;
      // 
      // txtComment
      // 
      this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.txtComment.Border.Class = "TextBoxBorder";
      this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtComment.EnableTextEncoding = false;
      this.txtComment.Location = new System.Drawing.Point(225, 379);
      this.txtComment.MaxByteLength = ((uint)(40u));
      this.txtComment.MultilineWithoutEnter = false;
      this.txtComment.Name = "txtComment";
      this.txtComment.Size = new System.Drawing.Size(387, 21);
      this.txtComment.TabIndex = 35;
      // 
      // lblComment
      // 
      // 
      // 
      // 
      this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblComment.Location = new System.Drawing.Point(16, 380);
      this.lblComment.Name = "lblComment";
      this.lblComment.Size = new System.Drawing.Size(105, 19);
      this.lblComment.TabIndex = 34;
      this.lblComment.Tag = "TXT=WNV_COMMAND_COMMENT_50";
      this.lblComment.Text = "Co&mment:";
      // 
      // ipTimeout
      // 
      // 
      // 
      // 
      this.ipTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
      this.ipTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ipTimeout.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.ipTimeout.Location = new System.Drawing.Point(225, 352);
      this.ipTimeout.MaxValue = 255;
      this.ipTimeout.MinValue = 0;
      this.ipTimeout.Name = "ipTimeout";
      this.ipTimeout.ShowUpDown = true;
      this.ipTimeout.Size = new System.Drawing.Size(185, 21);
      this.ipTimeout.TabIndex = 33;
      // 
      // lblReciveTimeOut
      // 
      // 
      // 
      // 
      this.lblReciveTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblReciveTimeOut.Location = new System.Drawing.Point(16, 353);
      this.lblReciveTimeOut.Name = "lblReciveTimeOut";
      this.lblReciveTimeOut.Size = new System.Drawing.Size(200, 19);
      this.lblReciveTimeOut.TabIndex = 32;
      this.lblReciveTimeOut.Tag = "TXT=WNV_COMMAND_RECIVE_TIMEOUT_50";
      this.lblReciveTimeOut.Text = "Receiving Time &Out [x 100msec]:";
      // 
      // ipTransmitWait
      // 
      // 
      // 
      // 
      this.ipTransmitWait.BackgroundStyle.Class = "DateTimeInputBackground";
      this.ipTransmitWait.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ipTransmitWait.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.ipTransmitWait.Location = new System.Drawing.Point(225, 324);
      this.ipTransmitWait.MaxValue = 255;
      this.ipTransmitWait.MinValue = 0;
      this.ipTransmitWait.Name = "ipTransmitWait";
      this.ipTransmitWait.ShowUpDown = true;
      this.ipTransmitWait.Size = new System.Drawing.Size(185, 21);
      this.ipTransmitWait.TabIndex = 31;
      // 
      // lblTransmissionWait
      // 
      // 
      // 
      // 
      this.lblTransmissionWait.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTransmissionWait.Location = new System.Drawing.Point(16, 325);
      this.lblTransmissionWait.Name = "lblTransmissionWait";
      this.lblTransmissionWait.Size = new System.Drawing.Size(200, 19);
      this.lblTransmissionWait.TabIndex = 30;
      this.lblTransmissionWait.Tag = "TXT=WNV_COMMAND_TRANS_WAIT_50";
      this.lblTransmissionWait.Text = "Transmission &Wait[x 100msec] :";
      // 
      // txtStatusDevice
      // 
      this.txtStatusDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.txtStatusDevice.Border.Class = "TextBoxBorder";
      this.txtStatusDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtStatusDevice.Location = new System.Drawing.Point(225, 298);
      this.txtStatusDevice.MaxLength = 40;
      this.txtStatusDevice.Name = "txtStatusDevice";
      this.txtStatusDevice.Size = new System.Drawing.Size(387, 21);
      this.txtStatusDevice.TabIndex = 28;
      // 
      // btnStatusDevice
      // 
      this.btnStatusDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnStatusDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnStatusDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnStatusDevice.Location = new System.Drawing.Point(611, 298);
      this.btnStatusDevice.Name = "btnStatusDevice";
      this.btnStatusDevice.Size = new System.Drawing.Size(20, 21);
      this.btnStatusDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnStatusDevice.TabIndex = 29;
      this.btnStatusDevice.Text = "...";
      this.btnStatusDevice.ThemeAware = true;
      // 
      // lblStatusDevice
      // 
      // 
      // 
      // 
      this.lblStatusDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblStatusDevice.Location = new System.Drawing.Point(16, 299);
      this.lblStatusDevice.Name = "lblStatusDevice";
      this.lblStatusDevice.Size = new System.Drawing.Size(173, 19);
      this.lblStatusDevice.TabIndex = 27;
      this.lblStatusDevice.Tag = "TXT=WNV_COMMAND_STATUS_50";
      this.lblStatusDevice.Text = "Status De&vice Address:";
      // 
      // ckhCompleteDeviceAuto
      // 
      // 
      // 
      // 
      this.ckhCompleteDeviceAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ckhCompleteDeviceAuto.Location = new System.Drawing.Point(32, 276);
      this.ckhCompleteDeviceAuto.Name = "ckhCompleteDeviceAuto";
      this.ckhCompleteDeviceAuto.Size = new System.Drawing.Size(334, 16);
      this.ckhCompleteDeviceAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ckhCompleteDeviceAuto.TabIndex = 26;
      this.ckhCompleteDeviceAuto.Tag = "TXT=WNV_COMMAND_COMPLETED_AUTO_50";
      this.ckhCompleteDeviceAuto.Text = "&Not Clear Completed Device Address automatically";
      // 
      // txtDeviceCompleted
      // 
      this.txtDeviceCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.txtDeviceCompleted.Border.Class = "TextBoxBorder";
      this.txtDeviceCompleted.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtDeviceCompleted.Location = new System.Drawing.Point(225, 249);
      this.txtDeviceCompleted.MaxLength = 40;
      this.txtDeviceCompleted.Name = "txtDeviceCompleted";
      this.txtDeviceCompleted.Size = new System.Drawing.Size(387, 21);
      this.txtDeviceCompleted.TabIndex = 24;
      // 
      // btnCompleteDevice
      // 
      this.btnCompleteDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCompleteDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCompleteDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnCompleteDevice.Location = new System.Drawing.Point(611, 249);
      this.btnCompleteDevice.Name = "btnCompleteDevice";
      this.btnCompleteDevice.Size = new System.Drawing.Size(20, 21);
      this.btnCompleteDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnCompleteDevice.TabIndex = 25;
      this.btnCompleteDevice.Text = "...";
      this.btnCompleteDevice.ThemeAware = true;
      // 
      // lblCompletedDevice
      // 
      // 
      // 
      // 
      this.lblCompletedDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblCompletedDevice.Location = new System.Drawing.Point(16, 250);
      this.lblCompletedDevice.Name = "lblCompletedDevice";
      this.lblCompletedDevice.Size = new System.Drawing.Size(200, 19);
      this.lblCompletedDevice.TabIndex = 23;
      this.lblCompletedDevice.Tag = "TXT=WNV_COMMAND_COMPLETED_DEVICE_50";
      this.lblCompletedDevice.Text = "Com&pleted Device Address:";
      // 
      // lblLine3
      // 
      this.lblLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.lblLine3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblLine3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.lblLine3.Location = new System.Drawing.Point(50, 234);
      this.lblLine3.Name = "lblLine3";
      this.lblLine3.Size = new System.Drawing.Size(581, 1);
      this.lblLine3.TabIndex = 22;
      this.lblLine3.Tag = "";
      // 
      // lblDetail
      // 
      // 
      // 
      // 
      this.lblDetail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDetail.Location = new System.Drawing.Point(0, 225);
      this.lblDetail.Name = "lblDetail";
      this.lblDetail.Size = new System.Drawing.Size(46, 19);
      this.lblDetail.TabIndex = 21;
      this.lblDetail.Tag = "TXT=WNV_COMMAND_DETAIL_50";
      this.lblDetail.Text = "Detail";
      // 
      // lblDevice
      // 
      // 
      // 
      // 
      this.lblDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDevice.Location = new System.Drawing.Point(16, 200);
      this.lblDevice.Margin = new System.Windows.Forms.Padding(0, 1, 3, 3);
      this.lblDevice.Name = "lblDevice";
      this.lblDevice.Size = new System.Drawing.Size(118, 19);
      this.lblDevice.TabIndex = 17;
      this.lblDevice.Tag = "TXT=WNV_PROJECT_SETTING_DEVICENAME_50";
      this.lblDevice.Text = "Dev&ice Address:";
      // 
      // lblDataType
      // 
      // 
      // 
      // 
      this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDataType.Location = new System.Drawing.Point(16, 172);
      this.lblDataType.Margin = new System.Windows.Forms.Padding(0, 1, 6, 0);
      this.lblDataType.Name = "lblDataType";
      this.lblDataType.Size = new System.Drawing.Size(100, 19);
      this.lblDataType.TabIndex = 14;
      this.lblDataType.Tag = "TXT=WNV_TRIGGER_DATATYPE_50";
      this.lblDataType.Text = "Data T&ype:";
      // 
      // txtDevice
      // 
      this.txtDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.txtDevice.Border.Class = "TextBoxBorder";
      this.txtDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtDevice.Location = new System.Drawing.Point(225, 199);
      this.txtDevice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.txtDevice.Name = "txtDevice";
      this.txtDevice.Size = new System.Drawing.Size(387, 21);
      this.txtDevice.TabIndex = 19;
      // 
      // lblTriggerType
      // 
      // 
      // 
      // 
      this.lblTriggerType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTriggerType.Location = new System.Drawing.Point(16, 145);
      this.lblTriggerType.Margin = new System.Windows.Forms.Padding(0, 1, 6, 0);
      this.lblTriggerType.Name = "lblTriggerType";
      this.lblTriggerType.Size = new System.Drawing.Size(108, 19);
      this.lblTriggerType.TabIndex = 12;
      this.lblTriggerType.Tag = "TXT=WNV_COMMAND_TRIGGER_TYPE_50";
      this.lblTriggerType.Text = "Tri&gger Type:";
      // 
      // lblMembraneKey
      // 
      // 
      // 
      // 
      this.lblMembraneKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblMembraneKey.Location = new System.Drawing.Point(16, 118);
      this.lblMembraneKey.Margin = new System.Windows.Forms.Padding(0, 1, 6, 0);
      this.lblMembraneKey.Name = "lblMembraneKey";
      this.lblMembraneKey.Size = new System.Drawing.Size(200, 19);
      this.lblMembraneKey.TabIndex = 10;
      this.lblMembraneKey.Tag = "TXT=WNV_COMMAND_MEMBRANE_KEY_50";
      this.lblMembraneKey.Text = "&Membrane Key:";
      // 
      // btnDeviceCondition
      // 
      this.btnDeviceCondition.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDeviceCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDeviceCondition.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnDeviceCondition.Location = new System.Drawing.Point(611, 199);
      this.btnDeviceCondition.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
      this.btnDeviceCondition.Name = "btnDeviceCondition";
      this.btnDeviceCondition.Size = new System.Drawing.Size(20, 21);
      this.btnDeviceCondition.TabIndex = 20;
      this.btnDeviceCondition.Text = "...";
      this.btnDeviceCondition.ThemeAware = true;
      // 
      // cmbDataType
      // 
      this.cmbDataType.DisplayMember = "Text";
      this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDataType.FormattingEnabled = true;
      this.cmbDataType.ItemHeight = 15;
      this.cmbDataType.Location = new System.Drawing.Point(225, 171);
      this.cmbDataType.Margin = new System.Windows.Forms.Padding(0);
      this.cmbDataType.Name = "cmbDataType";
      this.cmbDataType.Size = new System.Drawing.Size(185, 21);
      this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.cmbDataType.TabIndex = 16;
      // 
      // cmbTriggerType
      // 
      this.cmbTriggerType.DisplayMember = "Text";
      this.cmbTriggerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTriggerType.FormattingEnabled = true;
      this.cmbTriggerType.ItemHeight = 15;
      this.cmbTriggerType.Location = new System.Drawing.Point(225, 144);
      this.cmbTriggerType.Margin = new System.Windows.Forms.Padding(0, 0, 20, 6);
      this.cmbTriggerType.Name = "cmbTriggerType";
      this.cmbTriggerType.Size = new System.Drawing.Size(185, 21);
      this.cmbTriggerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.cmbTriggerType.TabIndex = 13;
      // 
      // cmbMembraneKey
      // 
      this.cmbMembraneKey.DisplayMember = "Text";
      this.cmbMembraneKey.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbMembraneKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbMembraneKey.FormattingEnabled = true;
      this.cmbMembraneKey.ItemHeight = 15;
      this.cmbMembraneKey.Location = new System.Drawing.Point(225, 117);
      this.cmbMembraneKey.Margin = new System.Windows.Forms.Padding(0, 0, 20, 6);
      this.cmbMembraneKey.Name = "cmbMembraneKey";
      this.cmbMembraneKey.Size = new System.Drawing.Size(185, 21);
      this.cmbMembraneKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.cmbMembraneKey.TabIndex = 11;
      this.cmbMembraneKey.IntegralHeight = false;
      // 
      // lblLine2
      // 
      this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.lblLine2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblLine2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.lblLine2.Location = new System.Drawing.Point(106, 103);
      this.lblLine2.Name = "lblLine2";
      this.lblLine2.Size = new System.Drawing.Size(525, 1);
      this.lblLine2.TabIndex = 9;
      this.lblLine2.Tag = "";
      // 
      // lblTriggerCondition
      // 
      // 
      // 
      // 
      this.lblTriggerCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTriggerCondition.Location = new System.Drawing.Point(0, 94);
      this.lblTriggerCondition.Name = "lblTriggerCondition";
      this.lblTriggerCondition.Size = new System.Drawing.Size(100, 19);
      this.lblTriggerCondition.TabIndex = 8;
      this.lblTriggerCondition.Tag = "TXT=WNV_COMMAND_TRIGGER_COND_50";
      this.lblTriggerCondition.Text = "Trigger Condition";
      // 
      // panelType
      // 
      this.panelType.Controls.Add(this.rdRXD);
      this.panelType.Controls.Add(this.rdTXD);
      this.panelType.Controls.Add(this.rdInching);
      this.panelType.Location = new System.Drawing.Point(0, 25);
      this.panelType.Name = "panelType";
      this.panelType.Size = new System.Drawing.Size(243, 63);
      this.panelType.TabIndex = 4;
      // 
      // rdRXD
      // 
      // 
      // 
      // 
      this.rdRXD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.rdRXD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.rdRXD.Location = new System.Drawing.Point(16, 23);
      this.rdRXD.Name = "rdRXD";
      this.rdRXD.Size = new System.Drawing.Size(150, 17);
      this.rdRXD.TabIndex = 6;
      this.rdRXD.Tag = "TXT=WNV_COMMAND_RXD_50";
      this.rdRXD.Text = "&RXD";
      // 
      // rdTXD
      // 
      // 
      // 
      // 
      this.rdTXD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.rdTXD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.rdTXD.Location = new System.Drawing.Point(16, 0);
      this.rdTXD.Name = "rdTXD";
      this.rdTXD.Size = new System.Drawing.Size(149, 17);
      this.rdTXD.TabIndex = 5;
      this.rdTXD.Tag = "TXT=WNV_COMMAND_TXD_50";
      this.rdTXD.Text = "T&XD";
      // 
      // rdInching
      // 
      // 
      // 
      // 
      this.rdInching.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.rdInching.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.rdInching.Location = new System.Drawing.Point(16, 46);
      this.rdInching.Name = "rdInching";
      this.rdInching.Size = new System.Drawing.Size(149, 17);
      this.rdInching.TabIndex = 7;
      this.rdInching.Tag = "TXT=WNV_COMMAND_INCHING_50";
      this.rdInching.Text = "Inc&hing";
      // 
      // lblLine1
      // 
      this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.lblLine1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblLine1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.lblLine1.Location = new System.Drawing.Point(50, 9);
      this.lblLine1.Name = "lblLine1";
      this.lblLine1.Size = new System.Drawing.Size(581, 1);
      this.lblLine1.TabIndex = 3;
      this.lblLine1.Tag = "";
      // 
      // lblType
      // 
      // 
      // 
      // 
      this.lblType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblType.Location = new System.Drawing.Point(0, 0);
      this.lblType.Name = "lblType";
      this.lblType.Size = new System.Drawing.Size(46, 19);
      this.lblType.TabIndex = 2;
      this.lblType.Tag = "TXT=WNV_COMMAND_TYPE_50";
      this.lblType.Text = "Type";
      // 
      // panelDataList
      // 
      this.panelDataList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelDataList.Controls.Add(this.btnDelete);
      this.panelDataList.Controls.Add(this.btnCopy);
      this.panelDataList.Controls.Add(this.btnAdd);
      this.panelDataList.Controls.Add(this.lblLine4);
      this.panelDataList.Controls.Add(this.lblDataList);
      this.panelDataList.Controls.Add(this.btnDown);
      this.panelDataList.Controls.Add(this.btnUp);
      this.panelDataList.Controls.Add(this.btnEdit);
      this.panelDataList.Controls.Add(this.listViewDataList);
      this.panelDataList.Location = new System.Drawing.Point(12, 418);
      this.panelDataList.Name = "panelDataList";
      this.panelDataList.Size = new System.Drawing.Size(640, 206);
      this.panelDataList.TabIndex = 36;
      // 
      // btnDelete
      // 
      this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnDelete.Location = new System.Drawing.Point(551, 175);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(80, 24);
      this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnDelete.TabIndex = 45;
      this.btnDelete.Tag = "TXT=WNV_DATA_DELETE_50";
      this.btnDelete.Text = "Dele&te";
      this.btnDelete.ThemeAware = true;
      // 
      // btnCopy
      // 
      this.btnCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnCopy.Location = new System.Drawing.Point(551, 85);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Size = new System.Drawing.Size(80, 24);
      this.btnCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnCopy.TabIndex = 42;
      this.btnCopy.Tag = "TXT=WNV_DATA_COPY_50";
      this.btnCopy.Text = "Cop&y";
      this.btnCopy.ThemeAware = true;
      // 
      // btnAdd
      // 
      this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnAdd.Location = new System.Drawing.Point(551, 25);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(80, 24);
      this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnAdd.TabIndex = 40;
      this.btnAdd.Tag = "TXT=WNV_DATA_ADD_50";
      this.btnAdd.Text = "A&dd…";
      this.btnAdd.ThemeAware = true;
      // 
      // lblLine4
      // 
      this.lblLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.lblLine4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblLine4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.lblLine4.Location = new System.Drawing.Point(71, 9);
      this.lblLine4.Name = "lblLine4";
      this.lblLine4.Size = new System.Drawing.Size(560, 1);
      this.lblLine4.TabIndex = 38;
      this.lblLine4.Tag = "";
      // 
      // lblDataList
      // 
      // 
      // 
      // 
      this.lblDataList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblDataList.Location = new System.Drawing.Point(0, 0);
      this.lblDataList.Name = "lblDataList";
      this.lblDataList.Size = new System.Drawing.Size(70, 19);
      this.lblDataList.TabIndex = 37;
      this.lblDataList.Tag = "TXT=WNV_USER_COMMUNICATION_COMMAND_50";
      this.lblDataList.Text = "Data List";
      // 
      // btnDown
      // 
      this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnDown.Location = new System.Drawing.Point(551, 145);
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new System.Drawing.Size(80, 24);
      this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnDown.TabIndex = 44;
      this.btnDown.Tag = "TXT=WNV_DATA_DOWN_50";
      this.btnDown.Text = "Dow&n";
      this.btnDown.ThemeAware = true;
      // 
      // btnUp
      // 
      this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnUp.Location = new System.Drawing.Point(551, 115);
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new System.Drawing.Size(80, 24);
      this.btnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnUp.TabIndex = 43;
      this.btnUp.Tag = "TXT=WNV_DATA_UP_50";
      this.btnUp.Text = "U&p";
      this.btnUp.ThemeAware = true;
      // 
      // btnEdit
      // 
      this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnEdit.Location = new System.Drawing.Point(551, 55);
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Size = new System.Drawing.Size(80, 24);
      this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnEdit.TabIndex = 41;
      this.btnEdit.Tag = "TXT=WNV_DATA_EDIT_50";
      this.btnEdit.Text = "Ed&it";
      this.btnEdit.ThemeAware = true;
      // 
      // listViewDataList
      // 
      this.listViewDataList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // 
      // 
      this.listViewDataList.Border.Class = "ListViewBorder";
      this.listViewDataList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.listViewDataList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.listViewDataList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.listViewDataList.FullRowSelect = true;
      this.listViewDataList.HideSelection = false;
      this.listViewDataList.MultiSelect = false;
      this.listViewDataList.IsAcceptsReturn = false;
      this.listViewDataList.Location = new System.Drawing.Point(0, 25);
      this.listViewDataList.Name = "listViewDataList";
      this.listViewDataList.Size = new System.Drawing.Size(535, 181);
      this.listViewDataList.TabIndex = 39;
      this.listViewDataList.UseCompatibleStateImageBehavior = false;
      this.listViewDataList.View = System.Windows.Forms.View.Details;
      this.listViewDataList.Columns.Add(string.Empty);
      this.listViewDataList.Columns.Add(string.Empty);
      this.listViewDataList.Columns[0].Width = 1;
      this.listViewDataList.Columns[1].Width = this.listViewDataList.Size.Width - 1;
      // 
      // btnExpandDataList
      // 
      this.btnExpandDataList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnExpandDataList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExpandDataList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnExpandDataList.Location = new System.Drawing.Point(507, 630);
      this.btnExpandDataList.Name = "btnExpandDataList";
      this.btnExpandDataList.Size = new System.Drawing.Size(136, 24);
      this.btnExpandDataList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.btnExpandDataList.TabIndex = 49;
      this.btnExpandDataList.Tag = "TXT=WNV_USER_COMMUNICATION_EXPAND_DATA_LIST_50";
      this.btnExpandDataList.Text = "Expend Data Li&st";
      this.btnExpandDataList.ThemeAware = true;
      // 
      // CommandSettingsDialog
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(672, 696);
      this.Controls.Add(this.btnExpandDataList);
      this.Controls.Add(this.panelDataList);
      this.Controls.Add(this.panelDetail);
      this.Controls.Add(this.lblEndCode);
      this.Controls.Add(this.lblStartCode);
      this.Controls.Add(this.lblCommandSize);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(688, 735);
      this.Name = "CommandSettingsDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Tag = "TXT=WNV_USERCOMM_COMMAND_SETTING_50";
      this.Text = "Command Settings";
      this.panelDetail.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ipspinPeriod)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ipTimeout)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ipTransmitWait)).EndInit();
      this.panelType.ResumeLayout(false);
      this.panelDataList.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    #region プロパティ
    /// <summary>
    /// btnCancel sets DialogResult.Cancel, but btnOk sets no DialogResult. Clicking OK, or pressing
    /// Enter through AcceptButton, therefore closes the form only if the caller's click handler
    /// does so.
    /// </summary>
    public DevComponents.DotNetBar.ButtonX btnCancel;
    public DevComponents.DotNetBar.ButtonX btnOk;
    public DevComponents.DotNetBar.LabelX lblCommandSize;
    public DevComponents.DotNetBar.LabelX lblStartCode;
    public DevComponents.DotNetBar.LabelX lblEndCode;
    public System.Windows.Forms.Panel panelDetail;
    public DevComponents.DotNetBar.LabelX lblDevice;
    public DevComponents.DotNetBar.LabelX lblDataType;
    public DevComponents.DotNetBar.Controls.TextBoxX txtDevice;
    public DevComponents.DotNetBar.LabelX lblTriggerType;
    public DevComponents.DotNetBar.LabelX lblMembraneKey;
    public DevComponents.DotNetBar.ButtonX btnDeviceCondition;
    public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
    public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTriggerType;
    public DevComponents.DotNetBar.Controls.ComboBoxEx cmbMembraneKey;
    public DevComponents.DotNetBar.LabelX lblLine2;
    public DevComponents.DotNetBar.LabelX lblTriggerCondition;
    public System.Windows.Forms.Panel panelType;
    public DevComponents.DotNetBar.Controls.CheckBoxX rdRXD;
    public DevComponents.DotNetBar.Controls.CheckBoxX rdTXD;
    public DevComponents.DotNetBar.Controls.CheckBoxX rdInching;
    public DevComponents.DotNetBar.LabelX lblLine1;
    public DevComponents.DotNetBar.LabelX lblType;
    public DevComponents.DotNetBar.LabelX lblDetail;
    public DevComponents.DotNetBar.LabelX lblLine3;
    public DevComponents.DotNetBar.LabelX lblCompletedDevice;
    public DevComponents.DotNetBar.Controls.CheckBoxX ckhCompleteDeviceAuto;
    public DevComponents.DotNetBar.Controls.TextBoxX txtDeviceCompleted;
    public DevComponents.DotNetBar.ButtonX btnCompleteDevice;
    public DevComponents.DotNetBar.Controls.TextBoxX txtStatusDevice;
    public DevComponents.DotNetBar.ButtonX btnStatusDevice;
    public DevComponents.DotNetBar.LabelX lblStatusDevice;
    /// <summary>
    /// The value range is 0 to 255, in units of 100 ms by its label, so the maximum 255 means 25.5
    /// seconds. ipTimeout below uses the same range and unit.
    /// </summary>
    public DevComponents.Editors.IntegerInput ipTransmitWait;
    public DevComponents.DotNetBar.LabelX lblTransmissionWait;
    public DevComponents.Editors.IntegerInput ipTimeout;
    public DevComponents.DotNetBar.LabelX lblReciveTimeOut;
    /// <summary>
    /// Input length is capped by MaxByteLength 40, not by MaxLength like the device address boxes.
    /// </summary>
    public Global.WNVTextBoxControl txtComment;
    public DevComponents.DotNetBar.LabelX lblComment;
    public System.Windows.Forms.Panel panelDataList;
    /// <summary>
    /// The list has two columns with hidden headers. The first column is 1 px wide and the second
    /// takes the rest of the list's width, so only the second column's text shows.
    /// </summary>
    public NoHorizontalScrollListView listViewDataList;
    public DevComponents.DotNetBar.ButtonX btnDown;
    public DevComponents.DotNetBar.ButtonX btnUp;
    public DevComponents.DotNetBar.ButtonX btnEdit;
    public DevComponents.DotNetBar.ButtonX btnDelete;
    public DevComponents.DotNetBar.ButtonX btnCopy;
    public DevComponents.DotNetBar.ButtonX btnAdd;
    public DevComponents.DotNetBar.LabelX lblLine4;
    public DevComponents.DotNetBar.LabelX lblDataList;
    public DevComponents.DotNetBar.ButtonX btnExpandDataList;

    #endregion

    /// <summary>
    /// Sits at the same position as txtDevice and starts hidden, with a range of 1 to 3600.
    /// </summary>
    public DevComponents.Editors.IntegerInput ipspinPeriod;

    public class NoHorizontalScrollListView : Controls.ExtendedListView
    {
      protected override void WndProc(ref System.Windows.Forms.Message m)
      {
        // Runs before the base handler on each window message, but only in List or Details view;
        // other views skip the helper call.
        if (View == View.List || View == View.Details)
          WNVGlobalHelper.Win32.ShowScrollBar(Handle, 0, 0);
        base.WndProc(ref m);
      }

      public NoHorizontalScrollListView() : base(true) {}
    }
  }
}
