using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;
using WindOINV3.Common;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using GartaVan;


namespace WindOINV3.DialogManager
{
  //----------------------------------------------------------------------------
  /**
   *  Sets details of a project.
   * 
   *  @ingroup WIND_OI_DIALOGMANAGER
   */
  public partial class ProjectSettingDialog : Form
  {
    #region Private methods

    //--------------------------------------------------------------------------
    /**
     *  Lays out the system tab controls, the dialog buttons, the tab strip
     *  and the external device communication group.
     */
    private void InitializeComponentPart3()
    {
      chkLightOnScrChange.Text = "Li&ght on with Screen Changing";
      txtControlByDevice.Border.Class = "TextBoxBorder";
      txtControlByDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      txtControlByDevice.Enabled = false;
      txtControlByDevice.ForeColor = System.Drawing.Color.Black;
      txtControlByDevice.Location = new System.Drawing.Point(111, 304);
      txtControlByDevice.Name = "txtControlByDevice";
      txtControlByDevice.Size = new System.Drawing.Size(200, 21);
      txtControlByDevice.TabIndex = 21;
      txtUseSysAreaDevice.Border.Class = "TextBoxBorder";
      txtUseSysAreaDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      txtUseSysAreaDevice.Enabled = false;
      txtUseSysAreaDevice.ForeColor = System.Drawing.Color.Black;
      txtUseSysAreaDevice.Location = new System.Drawing.Point(557, 34);
      txtUseSysAreaDevice.Name = "txtUseSysAreaDevice";
      txtUseSysAreaDevice.Size = new System.Drawing.Size(200, 21);
      txtUseSysAreaDevice.TabIndex = 32;
      txtFixPeriodDevice.Border.Class = "TextBoxBorder";
      txtFixPeriodDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      txtFixPeriodDevice.Enabled = false;
      txtFixPeriodDevice.ForeColor = System.Drawing.Color.Black;
      txtFixPeriodDevice.Location = new System.Drawing.Point(557, 182);
      txtFixPeriodDevice.Name = "txtFixPeriodDevice";
      txtFixPeriodDevice.Size = new System.Drawing.Size(200, 21);
      txtFixPeriodDevice.TabIndex = 40;
      txtDisableDevice.Border.Class = "TextBoxBorder";
      txtDisableDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      txtDisableDevice.Enabled = false;
      txtDisableDevice.ForeColor = System.Drawing.Color.Black;
      txtDisableDevice.Location = new System.Drawing.Point(557, 258);
      txtDisableDevice.Name = "txtDisableDevice";
      txtDisableDevice.Size = new System.Drawing.Size(200, 21);
      txtDisableDevice.TabIndex = 46;
      // grpScreenNo
      grpScreenNo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      grpScreenNo.Controls.Add(ipDefaultScreen);
      grpScreenNo.Controls.Add(rdoBCD);
      grpScreenNo.Controls.Add(rdoBIN);
      grpScreenNo.Controls.Add(lblDefaultScreen);
      grpScreenNo.ForeColor = System.Drawing.Color.Black;
      grpScreenNo.Location = new System.Drawing.Point(3, 24);
      grpScreenNo.Name = "grpScreenNo";
      grpScreenNo.Size = new System.Drawing.Size(235, 72);
      grpScreenNo.TabIndex = 3;
      grpScreenNo.TabStop = true;
      grpScreenNo.Tag = "TXT=WNV_PROJECT_SETTINGS_SYSTEM_SCREEN_NO_50";
      grpScreenNo.Text = "Screen Number Format";

      // ipDefaultScreen
      this.ipDefaultScreen.BackgroundStyle.Class = "DateTimeInputBackground";
      this.ipDefaultScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ipDefaultScreen.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.ipDefaultScreen.Location = new System.Drawing.Point(146, 41);
      this.ipDefaultScreen.MaxValue = 3000;
      this.ipDefaultScreen.MinValue = 0;
      this.ipDefaultScreen.Name = "ipDefaultScreen";
      this.ipDefaultScreen.ShowUpDown = true;
      this.ipDefaultScreen.Size = new System.Drawing.Size(70, 21);
      this.ipDefaultScreen.TabIndex = 6;
      // rdoBCD
      rdoBCD.Location = new System.Drawing.Point(16, 18);
      rdoBCD.Name = "rdoBCD";
      rdoBCD.Size = new System.Drawing.Size(70, 17);
      rdoBCD.TabIndex = 1;
      rdoBCD.Tag = "";
      rdoBCD.TabStop = false;
      rdoBCD.Text = "BC&D";
      rdoBCD.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005; ;
      rdoBCD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      rdoBCD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      // rdoBIN
      rdoBIN.Location = new System.Drawing.Point(109, 18);
      rdoBIN.Name = "rdoBIN";
      rdoBIN.Size = new System.Drawing.Size(70, 17);
      rdoBIN.TabIndex = 2;
      rdoBIN.Tag = "";
      rdoBIN.TabStop = false;
      rdoBIN.Text = "BI&N";
      rdoBIN.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005; ;
      rdoBIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      rdoBIN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      // lblDefaultScreen
      lblDefaultScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblDefaultScreen.Location = new System.Drawing.Point(16, 42);
      lblDefaultScreen.Name = "lblDefaultScreen";
      lblDefaultScreen.Size = new System.Drawing.Size(110, 19);
      lblDefaultScreen.TabIndex = 3;
      lblDefaultScreen.Tag = "TXT=WNV_DEFAULT_SCR_50";
      lblDefaultScreen.Text = "De&fault Screen:";
      // lblDevice4
      lblDevice4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblDevice4.Enabled = false;
      lblDevice4.Location = new System.Drawing.Point(405, 259);
      lblDevice4.Name = "lblDevice4";
      lblDevice4.Size = new System.Drawing.Size(132, 19);
      lblDevice4.TabIndex = 45;
      lblDevice4.Tag = "TXT=WNV_DEVICE3_50";
      lblDevice4.Text = "Dev&ice Address:";
      // lblDevice3
      lblDevice3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblDevice3.Enabled = false;
      lblDevice3.Location = new System.Drawing.Point(405, 183);
      lblDevice3.Name = "lblDevice3";
      lblDevice3.Size = new System.Drawing.Size(132, 19);
      lblDevice3.TabIndex = 39;
      lblDevice3.Tag = "TXT=WNV_DEVICE2_50";
      lblDevice3.Text = "De&vice Address:";
      // lblDevice2
      lblDevice2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblDevice2.Enabled = false;
      lblDevice2.Location = new System.Drawing.Point(405, 35);
      lblDevice2.Name = "lblDevice2";
      lblDevice2.Size = new System.Drawing.Size(132, 19);
      lblDevice2.TabIndex = 31;
      lblDevice2.Tag = "TXT=WNV_DEVICE1_50";
      lblDevice2.Text = "&Device Address:";
      // cboStorageForNumber
      cboStorageForNumber.DisplayMember = "Text";
      cboStorageForNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      cboStorageForNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cboStorageForNumber.FormattingEnabled = true;
      cboStorageForNumber.ItemHeight = 15;
      cboStorageForNumber.Location = new System.Drawing.Point(717, 378);
      cboStorageForNumber.Name = "cboStorageForNumber";
      cboStorageForNumber.Size = new System.Drawing.Size(121, 21);
      cboStorageForNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      cboStorageForNumber.TabIndex = 54;
      // lblStorageNumerical
      lblStorageNumerical.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblStorageNumerical.Location = new System.Drawing.Point(389, 379);
      lblStorageNumerical.Name = "lblStorageNumerical";
      lblStorageNumerical.Size = new System.Drawing.Size(325, 19);
      lblStorageNumerical.TabIndex = 53;
      lblStorageNumerical.Tag = "TXT=WNV_STORAGE_NUMERICAL_50";
      lblStorageNumerical.Text = "Storage Method of &32-bit Numerical Data for Internal Devices:";
      // chkEnableGloveMode
      chkEnableGloveMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkEnableGloveMode.Location = new System.Drawing.Point(389, 406);
      chkEnableGloveMode.Name = "chkEnableGloveMode";
      chkEnableGloveMode.Size = new System.Drawing.Size(234, 19);
      chkEnableGloveMode.TabIndex = 55;
      chkEnableGloveMode.Tag = "TXT=WNV_ENABLE_GLOVE_MODE";
      chkEnableGloveMode.Text = "Enable &Glove Mode";
      // lblSystemTab
      lblSystemTab.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblSystemTab.Location = new System.Drawing.Point(16, 345);
      lblSystemTab.Name = "lblSystemTab";
      lblSystemTab.Size = new System.Drawing.Size(154, 19);
      lblSystemTab.TabIndex = 16;
      lblSystemTab.Tag = "TXT=WNV_WINDOWS_SYSTEM_50";
      lblSystemTab.Text = "System:";
      lblSystemTab.Visible = false;
      // cboStorageForControlDeviceNumber
      cboStorageForControlDeviceNumber.DisplayMember = "Text";
      cboStorageForControlDeviceNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      cboStorageForControlDeviceNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cboStorageForControlDeviceNumber.FormattingEnabled = true;
      cboStorageForControlDeviceNumber.ItemHeight = 15;
      cboStorageForControlDeviceNumber.Location = new System.Drawing.Point(402, 365);
      cboStorageForControlDeviceNumber.Name = "cboStorageForControlDeviceNumber";
      cboStorageForControlDeviceNumber.Size = new System.Drawing.Size(350, 21);
      cboStorageForControlDeviceNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      cboStorageForControlDeviceNumber.TabIndex = 18;
      cboStorageForControlDeviceNumber.Visible = false;
      // lblStorageForControlDeviceNumber
      lblStorageForControlDeviceNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblStorageForControlDeviceNumber.Location = new System.Drawing.Point(32, 365);
      lblStorageForControlDeviceNumber.Name = "lblStorageForControlDeviceNumber";
      lblStorageForControlDeviceNumber.Size = new System.Drawing.Size(350, 19);
      lblStorageForControlDeviceNumber.TabIndex = 17;
      lblStorageForControlDeviceNumber.Tag = "TXT=WNV_32_BIT_NUMERICAL_DATA_FOR_CONTROL_DEVICE_50";
      lblStorageForControlDeviceNumber.Text = "Storage Method of &amp;32-bit Numerical Data for Control Devices:";
      lblStorageForControlDeviceNumber.Visible = false;
      // grpBlinkingCycle
      grpBlinkingCycle.Controls.Add(rdo1_0);
      grpBlinkingCycle.Controls.Add(rdo0_5);
      grpBlinkingCycle.ForeColor = System.Drawing.Color.Black;
      grpBlinkingCycle.Location = new System.Drawing.Point(389, 105);
      grpBlinkingCycle.Name = "grpBlinkingCycle";
      grpBlinkingCycle.Size = new System.Drawing.Size(200, 49);
      grpBlinkingCycle.TabIndex = 36;
      grpBlinkingCycle.TabStop = false;
      grpBlinkingCycle.Tag = "TXT=WNV_BLINNK_CYCLE_50";
      grpBlinkingCycle.Text = "Blinking Cycle";
      // rdo1_0
      rdo1_0.AutoSize = true;
      rdo1_0.Location = new System.Drawing.Point(16, 20);
      rdo1_0.Name = "rdo1_0";
      rdo1_0.Size = new System.Drawing.Size(60, 17);
      rdo1_0.TabIndex = 37;
      rdo1_0.TabStop = false;
      rdo1_0.Tag = "TXT=WNV_1_SEC_50";
      rdo1_0.Text = "1.0 sec";
      rdo1_0.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005; ;
      rdo1_0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      rdo1_0.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      // rdo0_5
      rdo0_5.AutoSize = true;
      rdo0_5.Location = new System.Drawing.Point(114, 20);
      rdo0_5.Name = "rdo0_5";
      rdo0_5.Size = new System.Drawing.Size(63, 17);
      rdo0_5.TabIndex = 37;
      rdo0_5.TabStop = false;
      rdo0_5.Tag = "TXT=WNV_0_5SEC_50";
      rdo0_5.Text = " 0.5 sec";
      rdo0_5.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005; ;
      rdo0_5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      rdo0_5.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
     
      // btnDevice4
      btnDevice4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      btnDevice4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      btnDevice4.Enabled = false;
      btnDevice4.Location = new System.Drawing.Point(756, 258);
      btnDevice4.Name = "btnDevice4";
      btnDevice4.Size = new System.Drawing.Size(20, 21);
      btnDevice4.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      btnDevice4.TabIndex = 47;
      btnDevice4.Text = "...";
      btnDevice4.ThemeAware = true;
      // chkDisableSwitch
      chkDisableSwitch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkDisableSwitch.Location = new System.Drawing.Point(389, 236);
      chkDisableSwitch.Name = "chkDisableSwitch";
      chkDisableSwitch.Size = new System.Drawing.Size(148, 16);
      chkDisableSwitch.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkDisableSwitch.TabIndex = 44;
      chkDisableSwitch.Tag = "TXT=WNV_DISABLE_SWITCH_50";
      chkDisableSwitch.Text = "Disable S&witch";
      
      // ipTime3
      ipTime3.BackgroundStyle.Class = "DateTimeInputBackground";
      ipTime3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      ipTime3.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      ipTime3.Enabled = false;
      ipTime3.Location = new System.Drawing.Point(557, 209);
      ipTime3.MaxValue = UInt16.MaxValue;
      ipTime3.MinValue = 0;
      ipTime3.Name = "ipTime3";
      ipTime3.ShowUpDown = true;
      ipTime3.Size = new System.Drawing.Size(70, 21);
      ipTime3.TabIndex = 43;
      // lblTime3
      lblTime3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblTime3.Enabled = false;
      lblTime3.Location = new System.Drawing.Point(405, 210);
      lblTime3.Name = "lblTime3";
      lblTime3.Size = new System.Drawing.Size(106, 19);
      lblTime3.TabIndex = 42;
      lblTime3.Tag = "TXT=WNV_TIME_SEC_50";
      lblTime3.Text = "Ti&me (sec):";
      // btnDevice3
      btnDevice3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      btnDevice3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      btnDevice3.Enabled = false;
      btnDevice3.Location = new System.Drawing.Point(756, 182);
      btnDevice3.Name = "btnDevice3";
      btnDevice3.Size = new System.Drawing.Size(20, 21);
      btnDevice3.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      btnDevice3.TabIndex = 41;
      btnDevice3.Text = "...";
      btnDevice3.ThemeAware = true;
      // chkWriteValueFixPeriod
      chkWriteValueFixPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkWriteValueFixPeriod.Location = new System.Drawing.Point(389, 160);
      chkWriteValueFixPeriod.Name = "chkWriteValueFixPeriod";
      chkWriteValueFixPeriod.Size = new System.Drawing.Size(234, 16);
      chkWriteValueFixPeriod.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkWriteValueFixPeriod.TabIndex = 38;
      chkWriteValueFixPeriod.Tag = "TXT=WNV_WRITEVALUE_IN_FIX_50";
      chkWriteValueFixPeriod.Text = "&Write value in fixed period";
      // chkStartPartSync
      chkStartPartSync.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkStartPartSync.Checked = true;
      chkStartPartSync.CheckState = System.Windows.Forms.CheckState.Checked;
      chkStartPartSync.CheckValue = "Y";
      chkStartPartSync.Location = new System.Drawing.Point(389, 307);
      chkStartPartSync.Name = "chkStartPartSync";
      chkStartPartSync.Size = new System.Drawing.Size(187, 16);
      chkStartPartSync.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkStartPartSync.TabIndex = 49;
      chkStartPartSync.Tag = "TXT=WNV_START_PART_SYNC_50";
      chkStartPartSync.Text = "Start Part w&ith synchronous";
      // chkUseDeviceCache
      chkUseDeviceCache.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkUseDeviceCache.Location = new System.Drawing.Point(389, 285);
      chkUseDeviceCache.Name = "chkUseDeviceCache";
      chkUseDeviceCache.Size = new System.Drawing.Size(430, 16);
      chkUseDeviceCache.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkUseDeviceCache.TabIndex = 48;
      chkUseDeviceCache.Tag = "TXT=WNV_USE_DEV_CACHE_50";
      chkUseDeviceCache.Text = "Display the screen after reading the values of the e&amp;xternal device addresses";
      // lblExecPeriodOfCtrlFunc
      lblExecPeriodOfCtrlFunc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblExecPeriodOfCtrlFunc.Location = new System.Drawing.Point(389, 406);
      lblExecPeriodOfCtrlFunc.Margin = new System.Windows.Forms.Padding(2);
      lblExecPeriodOfCtrlFunc.Name = "lblExecPeriodOfCtrlFunc";
      lblExecPeriodOfCtrlFunc.Size = new System.Drawing.Size(235, 19);
      lblExecPeriodOfCtrlFunc.TabIndex = 55;
      lblExecPeriodOfCtrlFunc.Tag = "TXT=WNV_EXEC_PERIOD_CONTROLFUNC_50";
      lblExecPeriodOfCtrlFunc.Text = "E&xecution Period of Control Function(msec):";
      // ipExecPeriodCntrlFn
      this.ipExecPeriodCntrlFn.BackgroundStyle.Class = "DateTimeInputBackground";
      this.ipExecPeriodCntrlFn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ipExecPeriodCntrlFn.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.ipExecPeriodCntrlFn.Location = new System.Drawing.Point(644, 405);
      this.ipExecPeriodCntrlFn.Margin = new System.Windows.Forms.Padding(2);
      this.ipExecPeriodCntrlFn.MaxValue = 1000;
      this.ipExecPeriodCntrlFn.MinValue = 5;
      this.ipExecPeriodCntrlFn.Name = "ipExecPeriodCntrlFn";
      this.ipExecPeriodCntrlFn.ShowUpDown = true;
      this.ipExecPeriodCntrlFn.Size = new System.Drawing.Size(70, 21);
      this.ipExecPeriodCntrlFn.TabIndex = 56;
      this.ipExecPeriodCntrlFn.Value = 10;
      // chkClearKeypadBit
      chkClearKeypadBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkClearKeypadBit.Enabled = false;
      chkClearKeypadBit.Location = new System.Drawing.Point(405, 83);
      chkClearKeypadBit.Name = "chkClearKeypadBit";
      chkClearKeypadBit.Size = new System.Drawing.Size(317, 16);
      chkClearKeypadBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkClearKeypadBit.TabIndex = 35;
      chkClearKeypadBit.Tag = "TXT=WNV_CLEAR_KEYPAD_BIT_50";
      chkClearKeypadBit.Text = "Clear Ke&ypad bit in System Area automatically";
      // chkUseSysArea3_4
      chkUseSysArea3_4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkUseSysArea3_4.Enabled = false;
      chkUseSysArea3_4.Location = new System.Drawing.Point(405, 61);
      chkUseSysArea3_4.Name = "chkUseSysArea3_4";
      chkUseSysArea3_4.Size = new System.Drawing.Size(184, 16);
      chkUseSysArea3_4.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkUseSysArea3_4.TabIndex = 34;
      chkUseSysArea3_4.Tag = "TXT=WNV_USE_SYSAREA_3_4_50";
      chkUseSysArea3_4.Text = "Use System Area 3, &4";
      // btnDevice2
      btnDevice2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      btnDevice2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      btnDevice2.Enabled = false;
      btnDevice2.Location = new System.Drawing.Point(756, 34);
      btnDevice2.Name = "btnDevice2";
      btnDevice2.Size = new System.Drawing.Size(20, 21);
      btnDevice2.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      btnDevice2.TabIndex = 33;
      btnDevice2.Text = "...";
      btnDevice2.ThemeAware = true;
      // chkUseSystemArea
      chkUseSystemArea.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkUseSystemArea.Location = new System.Drawing.Point(389, 12);
      chkUseSystemArea.Name = "chkUseSystemArea";
      chkUseSystemArea.Size = new System.Drawing.Size(177, 16);
      chkUseSystemArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkUseSystemArea.TabIndex = 30;
      chkUseSystemArea.Tag = "TXT=WNV_USE_SYS_AREA_50";
      chkUseSystemArea.Text = "&Use System Area";
      // cboStorageForString
      cboStorageForString.DisplayMember = "Text";
      cboStorageForString.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      cboStorageForString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cboStorageForString.FormattingEnabled = true;
      cboStorageForString.ItemHeight = 15;
      cboStorageForString.Location = new System.Drawing.Point(717, 351);
      cboStorageForString.Name = "cboStorageForString";
      cboStorageForString.Size = new System.Drawing.Size(121, 21);
      cboStorageForString.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      cboStorageForString.TabIndex = 52;
      // lblStorageMethodString
      lblStorageMethodString.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblStorageMethodString.Location = new System.Drawing.Point(389, 352);
      lblStorageMethodString.Name = "lblStorageMethodString";
      lblStorageMethodString.Size = new System.Drawing.Size(179, 19);
      lblStorageMethodString.TabIndex = 51;
      lblStorageMethodString.Tag = "TXT=WNV_STORAGE_TRING_50";
      lblStorageMethodString.Text = "&Storage Method of String Data:";
      // chkStartFrmZero
      chkStartFrmZero.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkStartFrmZero.Location = new System.Drawing.Point(389, 329);
      chkStartFrmZero.Name = "chkStartFrmZero";
      chkStartFrmZero.Size = new System.Drawing.Size(321, 16);
      chkStartFrmZero.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkStartFrmZero.TabIndex = 50;
      chkStartFrmZero.Tag = "TXT=WNV_START_FRM_0_50";
      chkStartFrmZero.Text = "Start from &0 in Always Entry mode";
      // cboLanguage
      cboLanguage.DisplayMember = "Text";
      cboLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cboLanguage.FormattingEnabled = true;
      cboLanguage.ItemHeight = 15;
      cboLanguage.Location = new System.Drawing.Point(149, 436);
      cboLanguage.Name = "cboLanguage";
      cboLanguage.Size = new System.Drawing.Size(121, 21);
      cboLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      cboLanguage.TabIndex = 29;
      // lblLanguage
      lblLanguage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      lblLanguage.Location = new System.Drawing.Point(3, 437);
      lblLanguage.Name = "lblLanguage";
      lblLanguage.Size = new System.Drawing.Size(126, 19);
      lblLanguage.TabIndex = 28;
      lblLanguage.Tag = "TXT=WNV_SY_LANG_50";
      lblLanguage.Text = "System &Language:";
      // chkBatteryLow
      chkBatteryLow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkBatteryLow.Location = new System.Drawing.Point(3, 397);
      chkBatteryLow.Name = "chkBatteryLow";
      chkBatteryLow.Size = new System.Drawing.Size(225, 16);
      chkBatteryLow.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkBatteryLow.TabIndex = 26;
      chkBatteryLow.Tag = "TXT=WNV_ENABLE_BATTERY_WAR_50";
      chkBatteryLow.Text = "Enable Low &Battery Warning";
      // chkEnable2PtPush
      chkEnable2PtPush.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkEnable2PtPush.Location = new System.Drawing.Point(3, 375);
      chkEnable2PtPush.Name = "chkEnable2PtPush";
      chkEnable2PtPush.Size = new System.Drawing.Size(150, 16);
      chkEnable2PtPush.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkEnable2PtPush.TabIndex = 25;
      chkEnable2PtPush.Tag = "TXT=WNV_ENABLE_PUSH_50";
      chkEnable2PtPush.Text = "Enable Two-point &Push";
      // chkLargeFont
      chkLargeFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkLargeFont.Location = new System.Drawing.Point(3, 353);
      chkLargeFont.Name = "chkLargeFont";
      chkLargeFont.Size = new System.Drawing.Size(150, 16);
      chkLargeFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkLargeFont.TabIndex = 24;
      chkLargeFont.Tag = "TXT=WNV_USE_LARGEFONT_50";
      chkLargeFont.Text = "Use La&rge Font";
      // chkTouchSound
      chkTouchSound.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkTouchSound.Location = new System.Drawing.Point(3, 260);
      chkTouchSound.Name = "chkTouchSound";
      chkTouchSound.Size = new System.Drawing.Size(134, 16);
      chkTouchSound.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkTouchSound.TabIndex = 15;
      chkTouchSound.Tag = "TXT=WNV_TOUCH_SOUND_50";
      chkTouchSound.Text = "&Touch Sound";
      // chkControlByDevice
      chkControlByDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      chkControlByDevice.Enabled = false;
      chkControlByDevice.Location = new System.Drawing.Point(19, 282);
      chkControlByDevice.Name = "chkControlByDevice";
      chkControlByDevice.Size = new System.Drawing.Size(185, 16);
      chkControlByDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
      chkControlByDevice.TabIndex = 20;
      chkControlByDevice.Tag = "TXT=WNV_CONTROLBY_DEVICE_50";
      chkControlByDevice.Text = "&Control by Device Address:";
      // btnDevice1
      btnDevice1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        btnDevice1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        btnDevice1.Enabled = false;
        btnDevice1.Location = new System.Drawing.Point(310, 304);
        btnDevice1.Name = "btnDevice1";
        btnDevice1.Size = new System.Drawing.Size(20, 21);
        btnDevice1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        btnDevice1.TabIndex = 22;
        btnDevice1.Text = "...";
        btnDevice1.ThemeAware = true;
        // chkTouchSoundForMech
        chkTouchSoundForMech.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        chkTouchSoundForMech.Enabled = false;
        chkTouchSoundForMech.Location = new System.Drawing.Point(460, 447);
        chkTouchSoundForMech.Name = "chkTouchSoundForMech";
        chkTouchSoundForMech.Size = new System.Drawing.Size(314, 9);
        chkTouchSoundForMech.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        chkTouchSoundForMech.TabIndex = 54;
        chkTouchSoundForMech.Tag = "TXT=WNV_TOUCHSOUND_MECH_50";
        chkTouchSoundForMech.Text = "Touch Sound for Mechanical Switch of HG&2S";
        chkTouchSoundForMech.Visible = false;
        // chkEnableMaintence
        chkEnableMaintence.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        chkEnableMaintence.Location = new System.Drawing.Point(3, 331);
        chkEnableMaintence.Name = "chkEnableMaintence";
        chkEnableMaintence.Size = new System.Drawing.Size(225, 16);
        chkEnableMaintence.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        chkEnableMaintence.TabIndex = 23;
        chkEnableMaintence.Tag = "TXT=WNV_ENABLE_MAIN_50";
        chkEnableMaintence.Text = "&Enable Maintenance";
        // lblStartTime
        lblStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        lblStartTime.Location = new System.Drawing.Point(3, 2);
        lblStartTime.Name = "lblStartTime";
        lblStartTime.Size = new System.Drawing.Size(126, 19);
        lblStartTime.TabIndex = 1;
        lblStartTime.Tag = "TXT=WNV_START_TIME_50";
        lblStartTime.Text = "St&art Time (sec):";
        // ipStartTime
        this.ipStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
        this.ipStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.ipStartTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
        this.ipStartTime.Location = new System.Drawing.Point(149, 1);
        this.ipStartTime.MaxValue = 9999;
        this.ipStartTime.MinValue = 0;
        this.ipStartTime.Name = "ipStartTime";
        this.ipStartTime.ShowUpDown = true;
        this.ipStartTime.Size = new System.Drawing.Size(70, 21);
        this.ipStartTime.TabIndex = 2;
        // tabSystem
        tabSystem.AttachedControl = tabControlPanel1;
        tabSystem.Name = "tabSystem";
        tabSystem.Text = "System";
        // btnOk
        btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        btnOk.Location = new System.Drawing.Point(739, 666);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(80, 24);
        btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        btnOk.TabIndex = 100;
        btnOk.Tag = "TXT=WNV_OK_50";
        btnOk.Text = "OK";
        btnOk.ThemeAware = true;
        // btnCancel
        btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Location = new System.Drawing.Point(825, 666);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(80, 24);
        btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        btnCancel.TabIndex = 101;
        btnCancel.Tag = "TXT=WNV_CANCEL_50";
        btnCancel.Text = "Cancel";
        btnCancel.ThemeAware = true;
        // tabScreenProperties
        tabScreenProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        tabScreenProperties.BackColor = System.Drawing.Color.White;
        tabScreenProperties.CanReorderTabs = false;
        tabScreenProperties.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
        tabScreenProperties.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
        tabScreenProperties.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
        tabScreenProperties.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
        tabScreenProperties.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new BackgroundColorBlend[] {
            new BackgroundColorBlend(System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(253)))), ((System.Int32)(((System.Byte)(235))))), 0F),
            new BackgroundColorBlend(System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(236)))), ((System.Int32)(((System.Byte)(168))))), 0.45F),
            new BackgroundColorBlend(System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(218)))), ((System.Int32)(((System.Byte)(89))))), 0.45F),
            new BackgroundColorBlend(System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(230)))), ((System.Int32)(((System.Byte)(141))))), 1F)});
        tabScreenProperties.ColorScheme.TabItemHotText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(54)))), ((System.Int32)(((System.Byte)(54)))));
        tabScreenProperties.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
        tabScreenProperties.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
        tabScreenProperties.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
        tabScreenProperties.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
        tabScreenProperties.Controls.Add(tabControlPanel8);
        tabScreenProperties.Controls.Add(tabControlPanel1);
        tabScreenProperties.Controls.Add(tabControlPanel4);
        tabScreenProperties.Controls.Add(tabControlPanel3);
        tabScreenProperties.Controls.Add(tabControlPanel2);
        tabScreenProperties.Controls.Add(tabControlPanel6);
        tabScreenProperties.Controls.Add(tabControlPanel7);
        tabScreenProperties.Controls.Add(tabControlPanel9);
        tabScreenProperties.Controls.Add(tabControlPanel11);
        tabScreenProperties.Controls.Add(tabControlPanel10);
        tabScreenProperties.ForeColor = System.Drawing.Color.Black;
        tabScreenProperties.Location = new System.Drawing.Point(12, 12);
        tabScreenProperties.Name = "tabScreenProperties";
        tabScreenProperties.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        tabScreenProperties.SelectedTabIndex = 0;
        tabScreenProperties.Size = new System.Drawing.Size(893, 647);
        tabScreenProperties.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005;
        tabScreenProperties.TabIndex = 5;
        tabScreenProperties.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
        tabScreenProperties.Tabs.Add(tabSystem);
        tabScreenProperties.Tabs.Add(tabCommInterface);
        tabScreenProperties.Tabs.Add(tabHostIFDriver);
        tabScreenProperties.Tabs.Add(tabHostIFNetwork);
        tabScreenProperties.Tabs.Add(tabUserCommunication);
        tabScreenProperties.Tabs.Add(tabUSBFlashDrive);
        tabScreenProperties.Tabs.Add(tabCompatibilty);
        tabScreenProperties.Tabs.Add(tabWebServer);
        tabScreenProperties.Tabs.Add(tabFtpServer);
        tabScreenProperties.Tabs.Add(tabExpansionModule);
        tabScreenProperties.Text = "tabControl1";

        // tabControlPanel3
        tabControlPanel3.Controls.Add(gpPLCHost);
        tabControlPanel3.Controls.Add(chkIgnoreCommunication);
        tabControlPanel3.Controls.Add(gpIgnoreCommunication);
        tabControlPanel3.Controls.Add(lblExternalCommunicationList);
        tabControlPanel3.Controls.Add(txtConnection);
        tabControlPanel3.Controls.Add(lblConnection);
        tabControlPanel3.Controls.Add(comboProtocol);
        tabControlPanel3.Controls.Add(cmbManufacturer);
        tabControlPanel3.Controls.Add(lstExternalCommunication);
        tabControlPanel3.Controls.Add(lblProtocol);
        tabControlPanel3.Controls.Add(lblManufacturer);
        tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControlPanel3.Location = new System.Drawing.Point(0, 24);
        tabControlPanel3.Name = "tabControlPanel3";
        tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
        tabControlPanel3.Size = new System.Drawing.Size(893, 603);
        tabControlPanel3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
        tabControlPanel3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
        tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
        tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(146)))), ((System.Int32)(((System.Byte)(165)))), ((System.Int32)(((System.Byte)(199)))));
        tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                    | DevComponents.DotNetBar.eBorderSide.Bottom)));
        tabControlPanel3.Style.GradientAngle = 90;
        tabControlPanel3.TabIndex = 3;
        tabControlPanel3.TabItem = tabHostIFDriver;
        tabControlPanel3.Visible = false;

        // gpPLCHost
        this.gpPLCHost.BackColor = System.Drawing.SystemColors.Control;
        gpPLCHost.Controls.Add(this.ip32bit);
        gpPLCHost.Controls.Add(this.lbl32bit);
        gpPLCHost.Controls.Add(this.btnCommDriverExtSetting);
        gpPLCHost.Controls.Add(chkMonitorConnectionStatus);
        gpPLCHost.Controls.Add(txtMonitorConnectionStatus);
        gpPLCHost.Controls.Add(btnMonitorConnectionStatus);
        gpPLCHost.Controls.Add(lblMonitorConnectionStatus);
        gpPLCHost.Controls.Add(ndParameter1);
        gpPLCHost.Controls.Add(ndParameter2);
        gpPLCHost.Controls.Add(ndParameter3);
        gpPLCHost.Controls.Add(this.ipRetryCycles);
        gpPLCHost.Controls.Add(this.cbRetryCycles);
        gpPLCHost.Controls.Add(this.ipTimeOut);
        gpPLCHost.Controls.Add(this.ipTransmissionWait);
        gpPLCHost.Controls.Add(this.chkParameter4);
        gpPLCHost.Controls.Add(this.lblParameter4);
        gpPLCHost.Controls.Add(this.lblParameter2);
        gpPLCHost.Controls.Add(this.lblParameter3);
        gpPLCHost.Controls.Add(this.chkEnablePassThrough);
        gpPLCHost.Controls.Add(this.lblParameter1);
        gpPLCHost.Controls.Add(this.lblRetryCycles);
        gpPLCHost.Controls.Add(this.lblTransmissionWait);
        gpPLCHost.Controls.Add(this.lblTimeOut);
        gpPLCHost.Location = new System.Drawing.Point(298, 92);
        gpPLCHost.Name = "gpPLCHost";
        gpPLCHost.Size = new System.Drawing.Size(574, 294);
        gpPLCHost.TabIndex = 37;
        gpPLCHost.TabStop = false;
        gpPLCHost.Tag = "TXT=WNV_EXT_DEVICE_50";
        gpPLCHost.Text = "External Device Communication";
        // btnCommDriverExtSetting
        this.btnCommDriverExtSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.btnCommDriverExtSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        this.btnCommDriverExtSetting.Location = new System.Drawing.Point(292, 252);
        this.btnCommDriverExtSetting.Name = "btnCommDriverExtSetting";
        this.btnCommDriverExtSetting.Size = new System.Drawing.Size(270, 24);
        this.btnCommDriverExtSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        this.btnCommDriverExtSetting.TabIndex = 59;
        this.btnCommDriverExtSetting.Tag = "TXT=WNV_COMM_DRIVER_EXT_SETTING_50";
        this.btnCommDriverExtSetting.Text = "Communication Driver Extension Settings...";
        this.btnCommDriverExtSetting.ThemeAware = true;
        // chkMonitorConnectionStatus
        chkMonitorConnectionStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        chkMonitorConnectionStatus.Location = new System.Drawing.Point(16, 227);
        chkMonitorConnectionStatus.Name = "chkMonitorConnectionStatus";            
        chkMonitorConnectionStatus.Size = new System.Drawing.Size(180, 16);
        chkMonitorConnectionStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        chkMonitorConnectionStatus.TabIndex = 54;
        chkMonitorConnectionStatus.Tag = "TXT=WNV_COMMUNICATION_DRIVER_TAB_MONITOR_CONNECTION_STATUS_50";
        chkMonitorConnectionStatus.Text = "&Monitor the Connection Status";
        chkMonitorConnectionStatus.Visible = false;
        // txtMonitorConnectionStatus
        txtMonitorConnectionStatus.Border.Class = "TextBoxBorder";
        txtMonitorConnectionStatus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        txtMonitorConnectionStatus.Location = new System.Drawing.Point(204, 225);
        txtMonitorConnectionStatus.Name = "txtMonitorConnectionStatus";
        txtMonitorConnectionStatus.Size = new System.Drawing.Size(200, 21);
        txtMonitorConnectionStatus.TabIndex = 55;
        // btnMonitorConnectionStatus
        btnMonitorConnectionStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        btnMonitorConnectionStatus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        btnMonitorConnectionStatus.Location = new System.Drawing.Point(403, 225);
        btnMonitorConnectionStatus.Margin = new System.Windows.Forms.Padding(2);
        btnMonitorConnectionStatus.Name = "btnMonitorConnectionStatus";
        btnMonitorConnectionStatus.Size = new System.Drawing.Size(20, 21);
        btnMonitorConnectionStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        btnMonitorConnectionStatus.TabIndex = 56;
        btnMonitorConnectionStatus.Text = "...";
        btnMonitorConnectionStatus.ThemeAware = true;
        //lblMonitorConnectionStatus
        lblMonitorConnectionStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        lblMonitorConnectionStatus.Location = new System.Drawing.Point(430, 226);
        lblMonitorConnectionStatus.Name = "lblSourceToAddress";
        lblMonitorConnectionStatus.Size = new System.Drawing.Size(120, 19);
        lblMonitorConnectionStatus.TabIndex = 57;
        lblMonitorConnectionStatus.Tag = "";
        lblMonitorConnectionStatus.Text = "";
        lblMonitorConnectionStatus.Visible = false;
      }
      
      #endregion
    }
}
