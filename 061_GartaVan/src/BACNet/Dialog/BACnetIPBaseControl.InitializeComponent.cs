/*
 * Builds the BACnet settings view: each setting's label, its fixed-value and data-register
 * choices, and its inputs sit in group panels hosted on a scrolling item panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors;
using GartaVan.Controls.IPAddressControlLib;
using GartaVan.Controls.TagControlLib;
using GartaVan.Controls;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPBaseControl:UserControl
    {

        /// <summary>
        /// Suspend/Resume and Begin/EndInit bracket the setup so layout and input values settle
        /// once, after every property and handler is set.
        /// </summary>
        private void InitializeComponent()
        {
        	this.itemContainer85 = new DevComponents.DotNetBar.ItemContainer();
        	this.grpBoxGroup1 = new DevComponents.DotNetBar.LabelItem();
        	this.controlContainerItem38 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.controlContainerItem50 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
        	this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
        	this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
        	this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
        	this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer65 = new DevComponents.DotNetBar.ItemContainer();
        	this.chkAlwaysOn = new DevComponents.DotNetBar.CheckBoxItem();
        	this.chkTurnOffIn = new DevComponents.DotNetBar.CheckBoxItem();
        	this.labelXDevice = new DevComponents.DotNetBar.LabelX();
        	this.rdoDeviceIDFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.rdoDeviceIDRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.intInputDeviceID = new DevComponents.Editors.IntegerInput();
        	this.labelXPortNum = new DevComponents.DotNetBar.LabelX();
        	this.rdoPortNoFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.intInputPortNum = new DevComponents.Editors.IntegerInput();
        	this.labelXBBMDIPAddr = new DevComponents.DotNetBar.LabelX();
        	this.labelXBBMDPortNo = new DevComponents.DotNetBar.LabelX();
        	this.rdoBBMDIPAddrDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.rdoBBMDIPAddrFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.rdoBBMDPortNumDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.rdoBBMDPortNumFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.intInputBBMDPortNum = new DevComponents.Editors.IntegerInput();
        	this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
        	this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
        	this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.cmbBACnetStd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
        	this.ANSIStd1352012 = new DevComponents.Editors.ComboItem();
        	this.ANSIStd1352016 = new DevComponents.Editors.ComboItem();
        	this.labelBACnetStd = new DevComponents.DotNetBar.LabelX();
        	this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.btnDeviceIDRegist = new DevComponents.DotNetBar.ButtonX();
        	this.labelXDeviceOccupied = new DevComponents.DotNetBar.LabelX();
        	this.textBoxDeviceIDRegist = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.btnPortNumRegist = new DevComponents.DotNetBar.ButtonX();
        	this.rdoPortNoRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.textBoxPortNumRegist = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.groupPanel8 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.btnNetowrkNumRegist = new DevComponents.DotNetBar.ButtonX();
        	this.labelXNetworkNum = new DevComponents.DotNetBar.LabelX();
        	this.rdoNetworkNumFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.intInputNetworkNum = new DevComponents.Editors.IntegerInput();
        	this.rdoNetworkNumRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.textBoxNetworkNumRegist = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.groupPanel9 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.chBoxStartFlg = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.textBoxPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
        	this.chkBoxPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.groupPanel10 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.chkBoxEnableTimeSync = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.btnCOVFreq = new DevComponents.DotNetBar.ButtonX();
        	this.textBoxCOVFreq = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.rdoCOVFreqDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.rdoCOVFreqFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.intInputCOVFreq = new DevComponents.Editors.IntegerInput();
        	this.labelXCOVFraq = new DevComponents.DotNetBar.LabelX();
        	this.groupPanel12 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.chkBoxEnableForeignDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.groupPanelBBMDIPAddress = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.panel_BBMDHostName = new System.Windows.Forms.Panel();
        	this.textBoxBBMDHostName = new DevComponents.DotNetBar.Controls.TextBoxX();
        	this.labelXBBMDHostNameOccupied = new DevComponents.DotNetBar.LabelX();
        	this.rdoBBMDHostNameFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.rdoBBMDHostNameDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.btnBBMDHostNameRegist = new DevComponents.DotNetBar.ButtonX();
        	this.textBoxBBMDHostNameRegist = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.panel2 = new System.Windows.Forms.Panel();
        	this.ipAddrInputBBMDIP = new GartaVan.Controls.IPAddressControlLib.IPAddressControl();
        	this.labelXBBMDIPAddrOccupied = new DevComponents.DotNetBar.LabelX();
        	this.btnBBMDIPRegist = new DevComponents.DotNetBar.ButtonX();
        	this.textBoxBBMDIPRegist = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.panel_BBMDIPType = new System.Windows.Forms.Panel();
        	this.rdoBBMDTypeIPAddess = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.rdoBBMDTypeHostName = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.btnBBMDPortNumRegist = new DevComponents.DotNetBar.ButtonX();
        	this.textBoxBBMDPortNumRegist = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
        	this.btnLifeTimeRegist = new DevComponents.DotNetBar.ButtonX();
        	this.textBoxLifeTimeRegist = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.rdoLifeTimeDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.rdoLifeTimeFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.btnRegistTriggerDevice = new DevComponents.DotNetBar.ButtonX();
        	this.textBoxRegistTriggerDevice = new GartaVan.Controls.TagControlLib.TagTextBox();
        	this.labelXTriggerDevice = new DevComponents.DotNetBar.LabelX();
        	this.intInputLifeTime = new DevComponents.Editors.IntegerInput();
        	this.labelXLifeTime = new DevComponents.DotNetBar.LabelX();
        	this.lblIFTPClient = new DevComponents.DotNetBar.LabelItem();
        	this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem11 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem10 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
        	this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
        	this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
        	this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.controlContainerItem12 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem13 = new DevComponents.DotNetBar.ControlContainerItem();
        	this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
        	this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
        	((System.ComponentModel.ISupportInitialize)(this.intInputDeviceID)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.intInputPortNum)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.intInputBBMDPortNum)).BeginInit();
        	this.itemPanel1.SuspendLayout();
        	this.groupPanel7.SuspendLayout();
        	this.groupPanel2.SuspendLayout();
        	this.groupPanel1.SuspendLayout();
        	this.groupPanel8.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.intInputNetworkNum)).BeginInit();
        	this.groupPanel9.SuspendLayout();
        	this.groupPanel11.SuspendLayout();
        	this.groupPanel10.SuspendLayout();
        	this.groupPanel5.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.intInputCOVFreq)).BeginInit();
        	this.groupPanel12.SuspendLayout();
        	this.groupPanelBBMDIPAddress.SuspendLayout();
        	this.panel_BBMDHostName.SuspendLayout();
        	this.panel2.SuspendLayout();
        	this.panel_BBMDIPType.SuspendLayout();
        	this.groupPanel4.SuspendLayout();
        	this.groupPanel6.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.intInputLifeTime)).BeginInit();
        	this.SuspendLayout();
        	// itemContainer85
        	this.itemContainer85.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer85.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer85.Name = "itemContainer85";
        	this.itemContainer85.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.grpBoxGroup1,
        	        	        	this.controlContainerItem38,
        	        	        	this.controlContainerItem50});
        	// grpBoxGroup1
        	this.grpBoxGroup1.Name = "grpBoxGroup1";
        	this.grpBoxGroup1.Tag = "TXT=GROUP1_INPUT_CONFIGURATION";
        	this.grpBoxGroup1.Text = "Group 1 (I0, I2):";
        	this.grpBoxGroup1.Width = 130;
        	// controlContainerItem38
        	this.controlContainerItem38.AllowItemResize = true;
        	this.controlContainerItem38.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem38.Name = "controlContainerItem38";
        	this.controlContainerItem38.Text = "controlContainerItem38";
        	// controlContainerItem50
        	this.controlContainerItem50.AllowItemResize = false;
        	this.controlContainerItem50.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem50.Name = "controlContainerItem50";
        	// itemContainer1
        	this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer1.Name = "itemContainer1";
        	this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.labelItem2,
        	        	        	this.controlContainerItem1,
        	        	        	this.controlContainerItem2});
        	// labelItem2
        	this.labelItem2.Name = "labelItem2";
        	this.labelItem2.Tag = "TXT=GROUP1_INPUT_CONFIGURATION";
        	this.labelItem2.Text = "Group 1 (I0, I2):";
        	this.labelItem2.Width = 130;
        	// controlContainerItem1
        	this.controlContainerItem1.AllowItemResize = true;
        	this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem1.Name = "controlContainerItem1";
        	this.controlContainerItem1.Text = "controlContainerItem38";
        	// controlContainerItem2
        	this.controlContainerItem2.AllowItemResize = false;
        	this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem2.Name = "controlContainerItem2";
        	// itemContainer2
        	this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer2.Name = "itemContainer2";
        	this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.labelItem3,
        	        	        	this.controlContainerItem3,
        	        	        	this.controlContainerItem4});
        	// labelItem3
        	this.labelItem3.Name = "labelItem3";
        	this.labelItem3.Tag = "TXT=GROUP1_INPUT_CONFIGURATION";
        	this.labelItem3.Text = "Group 1 (I0, I2):";
        	this.labelItem3.Width = 130;
        	// controlContainerItem3
        	this.controlContainerItem3.AllowItemResize = true;
        	this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem3.Name = "controlContainerItem3";
        	this.controlContainerItem3.Text = "controlContainerItem38";
        	// controlContainerItem4
        	this.controlContainerItem4.AllowItemResize = false;
        	this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem4.Name = "controlContainerItem4";
        	// itemContainer65
        	this.itemContainer65.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer65.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer65.MultiLine = true;
        	this.itemContainer65.Name = "itemContainer65";
        	this.itemContainer65.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.chkAlwaysOn,
        	        	        	this.chkTurnOffIn});
        	// chkAlwaysOn
        	this.chkAlwaysOn.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.chkAlwaysOn.Name = "chkAlwaysOn";
        	this.chkAlwaysOn.Tag = "TXT=ALWAYS_ON;";
        	this.chkAlwaysOn.Text = "Always On";
        	// chkTurnOffIn
        	this.chkTurnOffIn.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.chkTurnOffIn.Checked = true;
        	this.chkTurnOffIn.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.chkTurnOffIn.Name = "chkTurnOffIn";
        	this.chkTurnOffIn.Tag = "TXT=TURN_OFF_IN;";
        	this.chkTurnOffIn.Text = "Turn off in";
        	// labelXDevice
        	this.labelXDevice.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXDevice.Location = new System.Drawing.Point(3, 3);
        	this.labelXDevice.Name = "labelXDevice";
        	this.labelXDevice.Size = new System.Drawing.Size(121, 19);
        	this.labelXDevice.TabIndex = 0;
        	this.labelXDevice.Tag = "TXT=BACNET_DEVICE_ID_0;";
        	this.labelXDevice.Text = "Device ID:";
        	// rdoDeviceIDFixed
        	this.rdoDeviceIDFixed.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoDeviceIDFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoDeviceIDFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoDeviceIDFixed.Location = new System.Drawing.Point(130, 3);
        	this.rdoDeviceIDFixed.Name = "rdoDeviceIDFixed";
        	this.rdoDeviceIDFixed.Size = new System.Drawing.Size(124, 19);
        	this.rdoDeviceIDFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoDeviceIDFixed.TabIndex = 1;
        	this.rdoDeviceIDFixed.TabStop = false;
        	this.rdoDeviceIDFixed.Tag = "TXT=BACNET_FIXED_VALUE_0;";
        	this.rdoDeviceIDFixed.Text = "Fixed Value";
        	this.rdoDeviceIDFixed.CheckedChanged += new System.EventHandler(this.rdoDeviceIDFixed_CheckedChanged);
        	// rdoDeviceIDRegister
        	this.rdoDeviceIDRegister.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoDeviceIDRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoDeviceIDRegister.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoDeviceIDRegister.Location = new System.Drawing.Point(130, 26);
        	this.rdoDeviceIDRegister.Name = "rdoDeviceIDRegister";
        	this.rdoDeviceIDRegister.Size = new System.Drawing.Size(149, 19);
        	this.rdoDeviceIDRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoDeviceIDRegister.TabIndex = 3;
        	this.rdoDeviceIDRegister.TabStop = false;
        	this.rdoDeviceIDRegister.Tag = "TXT=BACNET_DATA_REGISTER_0;";
        	this.rdoDeviceIDRegister.Text = "Data Register";
        	this.rdoDeviceIDRegister.CheckedChanged += new System.EventHandler(this.rdoDeviceIDRegister_CheckedChanged);
        	// intInputDeviceID
        	this.intInputDeviceID.BackgroundStyle.Class = "DateTimeInputBackground";
        	this.intInputDeviceID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.intInputDeviceID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
        	this.intInputDeviceID.Location = new System.Drawing.Point(285, 3);
        	this.intInputDeviceID.MaxValue = 4194302;
        	this.intInputDeviceID.MinValue = 1;
        	this.intInputDeviceID.Name = "intInputDeviceID";
        	this.intInputDeviceID.ShowUpDown = true;
        	this.intInputDeviceID.Size = new System.Drawing.Size(105, 19);
        	this.intInputDeviceID.TabIndex = 2;
        	this.intInputDeviceID.Value = 1;
        	this.intInputDeviceID.ValueChanged += new System.EventHandler(this.intInputDeviceID_ValueChanged);
        	// labelXPortNum
        	this.labelXPortNum.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXPortNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXPortNum.Location = new System.Drawing.Point(3, 3);
        	this.labelXPortNum.Name = "labelXPortNum";
        	this.labelXPortNum.Size = new System.Drawing.Size(121, 19);
        	this.labelXPortNum.TabIndex = 0;
        	this.labelXPortNum.Tag = "TXT=BACNET_PORT_NUMBER_0;";
        	this.labelXPortNum.Text = "Port Number:";
        	// rdoPortNoFixed
        	this.rdoPortNoFixed.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoPortNoFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoPortNoFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoPortNoFixed.Location = new System.Drawing.Point(131, 3);
        	this.rdoPortNoFixed.Name = "rdoPortNoFixed";
        	this.rdoPortNoFixed.Size = new System.Drawing.Size(124, 19);
        	this.rdoPortNoFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoPortNoFixed.TabIndex = 1;
        	this.rdoPortNoFixed.TabStop = false;
        	this.rdoPortNoFixed.Tag = "TXT=BACNET_FIXED_VALUE_0;";
        	this.rdoPortNoFixed.Text = "Fixed Value";
        	this.rdoPortNoFixed.CheckedChanged += new System.EventHandler(this.rdoPortNoFixed_CheckedChanged);
        	// intInputPortNum
        	this.intInputPortNum.BackgroundStyle.Class = "DateTimeInputBackground";
        	this.intInputPortNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.intInputPortNum.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
        	this.intInputPortNum.Location = new System.Drawing.Point(286, 3);
        	this.intInputPortNum.MaxValue = 65535;
        	this.intInputPortNum.MinValue = 0;
        	this.intInputPortNum.Name = "intInputPortNum";
        	this.intInputPortNum.ShowUpDown = true;
        	this.intInputPortNum.Size = new System.Drawing.Size(105, 19);
        	this.intInputPortNum.TabIndex = 2;
        	this.intInputPortNum.Value = 1;
        	this.intInputPortNum.ValueChanged += new System.EventHandler(this.intInputPortNum_ValueChanged);
        	// labelXBBMDIPAddr
        	this.labelXBBMDIPAddr.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXBBMDIPAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXBBMDIPAddr.Location = new System.Drawing.Point(15, 3);
        	this.labelXBBMDIPAddr.Name = "labelXBBMDIPAddr";
        	this.labelXBBMDIPAddr.Size = new System.Drawing.Size(126, 19);
        	this.labelXBBMDIPAddr.TabIndex = 0;
        	this.labelXBBMDIPAddr.Tag = "TXT=BACNET_BBMD_IP_ADDRESS_0;";
        	this.labelXBBMDIPAddr.Text = "BBMD IP Address:";
        	// labelXBBMDPortNo
        	this.labelXBBMDPortNo.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXBBMDPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXBBMDPortNo.Location = new System.Drawing.Point(15, 3);
        	this.labelXBBMDPortNo.Name = "labelXBBMDPortNo";
        	this.labelXBBMDPortNo.Size = new System.Drawing.Size(154, 19);
        	this.labelXBBMDPortNo.TabIndex = 0;
        	this.labelXBBMDPortNo.Tag = "TXT=BACNET_BBMD_PORT_NUMBER_0;";
        	this.labelXBBMDPortNo.Text = "BBMD Port Number:";
        	// rdoBBMDIPAddrDevice
        	this.rdoBBMDIPAddrDevice.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoBBMDIPAddrDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoBBMDIPAddrDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoBBMDIPAddrDevice.Location = new System.Drawing.Point(2, 22);
        	this.rdoBBMDIPAddrDevice.Name = "rdoBBMDIPAddrDevice";
        	this.rdoBBMDIPAddrDevice.Size = new System.Drawing.Size(172, 19);
        	this.rdoBBMDIPAddrDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoBBMDIPAddrDevice.TabIndex = 1;
        	this.rdoBBMDIPAddrDevice.TabStop = false;
        	this.rdoBBMDIPAddrDevice.Tag = "TXT=BACNET_DATA_REGISTER_3;";
        	this.rdoBBMDIPAddrDevice.Text = "Data Register";
        	this.rdoBBMDIPAddrDevice.CheckedChanged += new System.EventHandler(this.rdoBBMDIPAddrDevice_CheckedChanged);
        	// rdoBBMDIPAddrFixed
        	this.rdoBBMDIPAddrFixed.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoBBMDIPAddrFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoBBMDIPAddrFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoBBMDIPAddrFixed.Location = new System.Drawing.Point(2, 0);
        	this.rdoBBMDIPAddrFixed.Name = "rdoBBMDIPAddrFixed";
        	this.rdoBBMDIPAddrFixed.Size = new System.Drawing.Size(172, 19);
        	this.rdoBBMDIPAddrFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoBBMDIPAddrFixed.TabIndex = 0;
        	this.rdoBBMDIPAddrFixed.TabStop = false;
        	this.rdoBBMDIPAddrFixed.Tag = "TXT=BACNET_FIXED_VALUE_0;";
        	this.rdoBBMDIPAddrFixed.Text = "Fixed Value";
        	this.rdoBBMDIPAddrFixed.CheckedChanged += new System.EventHandler(this.rdoBBMDIPAddrFixed_CheckedChanged);
        	// rdoBBMDPortNumDevice
        	this.rdoBBMDPortNumDevice.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoBBMDPortNumDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoBBMDPortNumDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoBBMDPortNumDevice.Location = new System.Drawing.Point(175, 25);
        	this.rdoBBMDPortNumDevice.Name = "rdoBBMDPortNumDevice";
        	this.rdoBBMDPortNumDevice.Size = new System.Drawing.Size(167, 19);
        	this.rdoBBMDPortNumDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoBBMDPortNumDevice.TabIndex = 3;
        	this.rdoBBMDPortNumDevice.TabStop = false;
        	this.rdoBBMDPortNumDevice.Tag = "TXT=BACNET_DATA_REGISTER_0;";
        	this.rdoBBMDPortNumDevice.Text = "Data Register";
        	this.rdoBBMDPortNumDevice.CheckedChanged += new System.EventHandler(this.rdoBBMDPortNumDevice_CheckedChanged);
        	// rdoBBMDPortNumFixed
        	this.rdoBBMDPortNumFixed.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoBBMDPortNumFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoBBMDPortNumFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoBBMDPortNumFixed.Location = new System.Drawing.Point(175, 3);
        	this.rdoBBMDPortNumFixed.Name = "rdoBBMDPortNumFixed";
        	this.rdoBBMDPortNumFixed.Size = new System.Drawing.Size(168, 19);
        	this.rdoBBMDPortNumFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoBBMDPortNumFixed.TabIndex = 1;
        	this.rdoBBMDPortNumFixed.TabStop = false;
        	this.rdoBBMDPortNumFixed.Tag = "TXT=BACNET_FIXED_VALUE_0;";
        	this.rdoBBMDPortNumFixed.Text = "Fixed Value";
        	this.rdoBBMDPortNumFixed.CheckedChanged += new System.EventHandler(this.rdoBBMDPortNumFixed_CheckedChanged);
        	// intInputBBMDPortNum
        	this.intInputBBMDPortNum.BackgroundStyle.Class = "DateTimeInputBackground";
        	this.intInputBBMDPortNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.intInputBBMDPortNum.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
        	this.intInputBBMDPortNum.Location = new System.Drawing.Point(354, 3);
        	this.intInputBBMDPortNum.MaxValue = 65535;
        	this.intInputBBMDPortNum.MinValue = 0;
        	this.intInputBBMDPortNum.Name = "intInputBBMDPortNum";
        	this.intInputBBMDPortNum.ShowUpDown = true;
        	this.intInputBBMDPortNum.Size = new System.Drawing.Size(105, 19);
        	this.intInputBBMDPortNum.TabIndex = 2;
        	this.intInputBBMDPortNum.ValueChanged += new System.EventHandler(this.intInputBBMDPortNum_ValueChanged);
        	// labelItem4
        	this.labelItem4.BackColor = System.Drawing.Color.LightSteelBlue;
        	this.labelItem4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
        	this.labelItem4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
        	this.labelItem4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	this.labelItem4.Name = "labelItem4";
        	this.labelItem4.PaddingBottom = 1;
        	this.labelItem4.PaddingLeft = 1;
        	this.labelItem4.PaddingRight = 1;
        	this.labelItem4.PaddingTop = 1;
        	this.labelItem4.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
        	this.labelItem4.Tag = "TXT=FTP_SERVER_TITLE_0;";
        	this.labelItem4.Text = "FTP Server Settings";
        	// itemPanel1
        	this.itemPanel1.AutoScroll = true;
        	this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
        	this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemPanel1.ContainerControlProcessDialogKey = true;
        	this.itemPanel1.Controls.Add(this.groupPanel7);
        	this.itemPanel1.Controls.Add(this.groupPanel2);
        	this.itemPanel1.Controls.Add(this.groupPanel1);
        	this.itemPanel1.Controls.Add(this.groupPanel8);
        	this.itemPanel1.Controls.Add(this.groupPanel9);
        	this.itemPanel1.Controls.Add(this.groupPanel11);
        	this.itemPanel1.Controls.Add(this.groupPanel10);
        	this.itemPanel1.Controls.Add(this.groupPanel5);
        	this.itemPanel1.Controls.Add(this.groupPanel12);
        	this.itemPanel1.Controls.Add(this.groupPanelBBMDIPAddress);
        	this.itemPanel1.Controls.Add(this.groupPanel4);
        	this.itemPanel1.Controls.Add(this.groupPanel6);
        	this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.lblIFTPClient,
        	        	        	this.itemContainer12,
        	        	        	this.itemContainer3,
        	        	        	this.itemContainer5,
        	        	        	this.itemContainer17,
        	        	        	this.itemContainer18,
        	        	        	this.itemContainer19,
        	        	        	this.itemContainer15,
        	        	        	this.labelItem1,
        	        	        	this.itemContainer7,
        	        	        	this.labelItem5,
        	        	        	this.itemContainer9,
        	        	        	this.itemContainer10,
        	        	        	this.itemContainer14});
        	this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        	this.itemPanel1.Location = new System.Drawing.Point(0, 0);
        	this.itemPanel1.Name = "itemPanel1";
        	this.itemPanel1.Size = new System.Drawing.Size(851, 678);
        	this.itemPanel1.TabIndex = 0;
        	// groupPanel7
        	this.groupPanel7.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel7.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel7.Style.BackColorGradientAngle = 90;
        	this.groupPanel7.Style.BorderBottomWidth = 1;
        	this.groupPanel7.Style.BorderColor = System.Drawing.SystemColors.Window;
        	this.groupPanel7.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel7.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel7.Style.BorderLeftWidth = 1;
        	this.groupPanel7.Style.BorderRightWidth = 1;
        	this.groupPanel7.Style.BorderTopWidth = 1;
        	this.groupPanel7.Style.CornerDiameter = 4;
        	this.groupPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel7.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel7.Controls.Add(this.cmbBACnetStd);
        	this.groupPanel7.Controls.Add(this.labelBACnetStd);
        	this.groupPanel7.Location = new System.Drawing.Point(4, 23);
        	this.groupPanel7.Name = "groupPanel7";
        	this.groupPanel7.Size = new System.Drawing.Size(508, 26);
        	this.groupPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel7.TabIndex = 0;
        	// cmbBACnetStd
        	this.cmbBACnetStd.DisplayMember = "Text";
        	this.cmbBACnetStd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        	this.cmbBACnetStd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cmbBACnetStd.FormattingEnabled = true;
        	this.cmbBACnetStd.ItemHeight = 13;
        	this.cmbBACnetStd.Items.AddRange(new object[] {
        	        	        	this.ANSIStd1352012,
        	        	        	this.ANSIStd1352016});
        	this.cmbBACnetStd.Location = new System.Drawing.Point(286, 4);
        	this.cmbBACnetStd.Name = "cmbBACnetStd";
        	this.cmbBACnetStd.Size = new System.Drawing.Size(215, 19);
        	this.cmbBACnetStd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.cmbBACnetStd.TabIndex = 1;
        	this.cmbBACnetStd.SelectedIndexChanged += new System.EventHandler(this.cmbBACnetStd_SelectedIndexChanged);
        	// ANSIStd1352012
        	this.ANSIStd1352012.Text = "ANSI/ASHRAE Standard 135-2012";
        	// ANSIStd1352016
        	this.ANSIStd1352016.Text = "ANSI/ASHRAE Standard 135-2016";
        	// labelBACnetStd
        	this.labelBACnetStd.BackColor = System.Drawing.SystemColors.Window;
        	this.labelBACnetStd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelBACnetStd.Location = new System.Drawing.Point(3, 3);
        	this.labelBACnetStd.Name = "labelBACnetStd";
        	this.labelBACnetStd.Size = new System.Drawing.Size(277, 19);
        	this.labelBACnetStd.TabIndex = 0;
        	this.labelBACnetStd.Tag = "TXT=BACNET_SELECT_STANDARD_0;";
        	this.labelBACnetStd.Text = "Select BACnet Standard:";
        	// groupPanel2
        	this.groupPanel2.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel2.Style.BackColorGradientAngle = 90;
        	this.groupPanel2.Style.BorderBottomWidth = 1;
        	this.groupPanel2.Style.BorderColor = System.Drawing.SystemColors.Window;
        	this.groupPanel2.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel2.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel2.Style.BorderLeftWidth = 1;
        	this.groupPanel2.Style.BorderRightWidth = 1;
        	this.groupPanel2.Style.BorderTopWidth = 1;
        	this.groupPanel2.Style.CornerDiameter = 4;
        	this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel2.Controls.Add(this.btnDeviceIDRegist);
        	this.groupPanel2.Controls.Add(this.labelXDeviceOccupied);
        	this.groupPanel2.Controls.Add(this.rdoDeviceIDRegister);
        	this.groupPanel2.Controls.Add(this.textBoxDeviceIDRegist);
        	this.groupPanel2.Controls.Add(this.rdoDeviceIDFixed);
        	this.groupPanel2.Controls.Add(this.labelXDevice);
        	this.groupPanel2.Controls.Add(this.intInputDeviceID);
        	this.groupPanel2.Location = new System.Drawing.Point(4, 52);
        	this.groupPanel2.Name = "groupPanel2";
        	this.groupPanel2.Size = new System.Drawing.Size(699, 51);
        	this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel2.TabIndex = 1;
        	// btnDeviceIDRegist
        	this.btnDeviceIDRegist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnDeviceIDRegist.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnDeviceIDRegist.Location = new System.Drawing.Point(371, 27);
        	this.btnDeviceIDRegist.Name = "btnDeviceIDRegist";
        	this.btnDeviceIDRegist.Size = new System.Drawing.Size(18, 17);
        	this.btnDeviceIDRegist.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnDeviceIDRegist.TabIndex = 12;
        	this.btnDeviceIDRegist.Text = "...";
        	this.btnDeviceIDRegist.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// labelXDeviceOccupied
        	this.labelXDeviceOccupied.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXDeviceOccupied.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXDeviceOccupied.Location = new System.Drawing.Point(396, 26);
        	this.labelXDeviceOccupied.Name = "labelXDeviceOccupied";
        	this.labelXDeviceOccupied.Size = new System.Drawing.Size(293, 19);
        	this.labelXDeviceOccupied.TabIndex = 5;
        	this.labelXDeviceOccupied.Tag = "";
        	this.labelXDeviceOccupied.Text = "( - )";
        	// textBoxDeviceIDRegist
        	this.textBoxDeviceIDRegist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxDeviceIDRegist.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxDeviceIDRegist.Border.Class = "TextBoxBorder";
        	this.textBoxDeviceIDRegist.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxDeviceIDRegist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxDeviceIDRegist.IsExistAutoCompListData = false;
        	this.textBoxDeviceIDRegist.IsItemSelectedEnter = false;
        	this.textBoxDeviceIDRegist.Location = new System.Drawing.Point(285, 26);
        	this.textBoxDeviceIDRegist.Name = "textBoxDeviceIDRegist";
        	this.textBoxDeviceIDRegist.Size = new System.Drawing.Size(105, 19);
        	this.textBoxDeviceIDRegist.TabIndex = 4;
        	this.textBoxDeviceIDRegist.TextChanged += new System.EventHandler(this.textBoxDeviceIDRegist_TextChanged);
        	this.textBoxDeviceIDRegist.Leave += new System.EventHandler(this.textBoxDeviceIDRegist_Leave);
        	// groupPanel1
        	this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel1.Style.BackColorGradientAngle = 90;
        	this.groupPanel1.Style.BorderBottomWidth = 1;
        	this.groupPanel1.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel1.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel1.Style.BorderLeftWidth = 1;
        	this.groupPanel1.Style.BorderRightWidth = 1;
        	this.groupPanel1.Style.BorderTopWidth = 1;
        	this.groupPanel1.Style.CornerDiameter = 4;
        	this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel1.Controls.Add(this.btnPortNumRegist);
        	this.groupPanel1.Controls.Add(this.labelXPortNum);
        	this.groupPanel1.Controls.Add(this.rdoPortNoFixed);
        	this.groupPanel1.Controls.Add(this.intInputPortNum);
        	this.groupPanel1.Controls.Add(this.rdoPortNoRegister);
        	this.groupPanel1.Controls.Add(this.textBoxPortNumRegist);
        	this.groupPanel1.Location = new System.Drawing.Point(4, 106);
        	this.groupPanel1.Name = "groupPanel1";
        	this.groupPanel1.Size = new System.Drawing.Size(401, 48);
        	this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel1.TabIndex = 2;
        	// btnPortNumRegist
        	this.btnPortNumRegist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnPortNumRegist.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnPortNumRegist.Location = new System.Drawing.Point(372, 27);
        	this.btnPortNumRegist.Name = "btnPortNumRegist";
        	this.btnPortNumRegist.Size = new System.Drawing.Size(18, 17);
        	this.btnPortNumRegist.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnPortNumRegist.TabIndex = 13;
        	this.btnPortNumRegist.Text = "...";
        	this.btnPortNumRegist.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// rdoPortNoRegister
        	this.rdoPortNoRegister.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoPortNoRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoPortNoRegister.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoPortNoRegister.Location = new System.Drawing.Point(131, 26);
        	this.rdoPortNoRegister.Name = "rdoPortNoRegister";
        	this.rdoPortNoRegister.Size = new System.Drawing.Size(124, 19);
        	this.rdoPortNoRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoPortNoRegister.TabIndex = 3;
        	this.rdoPortNoRegister.TabStop = false;
        	this.rdoPortNoRegister.Tag = "TXT=BACNET_DATA_REGISTER_0;";
        	this.rdoPortNoRegister.Text = "Data Register";
        	this.rdoPortNoRegister.CheckedChanged += new System.EventHandler(this.rdoPortNoRegister_CheckedChanged);
        	// textBoxPortNumRegist
        	this.textBoxPortNumRegist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxPortNumRegist.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxPortNumRegist.Border.Class = "TextBoxBorder";
        	this.textBoxPortNumRegist.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxPortNumRegist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxPortNumRegist.IsExistAutoCompListData = false;
        	this.textBoxPortNumRegist.IsItemSelectedEnter = false;
        	this.textBoxPortNumRegist.Location = new System.Drawing.Point(286, 26);
        	this.textBoxPortNumRegist.Name = "textBoxPortNumRegist";
        	this.textBoxPortNumRegist.Size = new System.Drawing.Size(105, 19);
        	this.textBoxPortNumRegist.TabIndex = 4;
        	this.textBoxPortNumRegist.TextChanged += new System.EventHandler(this.textBoxPortNumRegist_TextChanged);
        	this.textBoxPortNumRegist.Leave += new System.EventHandler(this.textBoxPortNumRegist_Leave);
        	// groupPanel8
        	this.groupPanel8.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel8.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel8.Style.BackColorGradientAngle = 90;
        	this.groupPanel8.Style.BorderBottomWidth = 1;
        	this.groupPanel8.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel8.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel8.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel8.Style.BorderLeftWidth = 1;
        	this.groupPanel8.Style.BorderRightWidth = 1;
        	this.groupPanel8.Style.BorderTopWidth = 1;
        	this.groupPanel8.Style.CornerDiameter = 4;
        	this.groupPanel8.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel8.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel8.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel8.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel8.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel8.Controls.Add(this.btnNetowrkNumRegist);
        	this.groupPanel8.Controls.Add(this.labelXNetworkNum);
        	this.groupPanel8.Controls.Add(this.rdoNetworkNumFixed);
        	this.groupPanel8.Controls.Add(this.intInputNetworkNum);
        	this.groupPanel8.Controls.Add(this.rdoNetworkNumRegister);
        	this.groupPanel8.Controls.Add(this.textBoxNetworkNumRegist);
        	this.groupPanel8.Location = new System.Drawing.Point(4, 157);
        	this.groupPanel8.Name = "groupPanel8";
        	this.groupPanel8.Size = new System.Drawing.Size(401, 48);
        	this.groupPanel8.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel8.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel8.TabIndex = 3;
        	// btnNetowrkNumRegist
        	this.btnNetowrkNumRegist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnNetowrkNumRegist.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnNetowrkNumRegist.Location = new System.Drawing.Point(372, 27);
        	this.btnNetowrkNumRegist.Name = "btnNetowrkNumRegist";
        	this.btnNetowrkNumRegist.Size = new System.Drawing.Size(18, 17);
        	this.btnNetowrkNumRegist.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnNetowrkNumRegist.TabIndex = 13;
        	this.btnNetowrkNumRegist.Text = "...";
        	this.btnNetowrkNumRegist.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// labelXNetworkNum
        	this.labelXNetworkNum.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXNetworkNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXNetworkNum.Location = new System.Drawing.Point(3, 3);
        	this.labelXNetworkNum.Name = "labelXNetworkNum";
        	this.labelXNetworkNum.Size = new System.Drawing.Size(126, 19);
        	this.labelXNetworkNum.TabIndex = 0;
        	this.labelXNetworkNum.Tag = "TXT=BACNET_NETWORK_NUMBER_0;";
        	this.labelXNetworkNum.Text = "Network Number:";
        	// rdoNetworkNumFixed
        	this.rdoNetworkNumFixed.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoNetworkNumFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoNetworkNumFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoNetworkNumFixed.Location = new System.Drawing.Point(131, 3);
        	this.rdoNetworkNumFixed.Name = "rdoNetworkNumFixed";
        	this.rdoNetworkNumFixed.Size = new System.Drawing.Size(124, 19);
        	this.rdoNetworkNumFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoNetworkNumFixed.TabIndex = 1;
        	this.rdoNetworkNumFixed.TabStop = false;
        	this.rdoNetworkNumFixed.Tag = "TXT=BACNET_FIXED_VALUE_0;";
        	this.rdoNetworkNumFixed.Text = "Fixed Value";
        	this.rdoNetworkNumFixed.CheckedChanged += new System.EventHandler(this.rdoNetworkNumFixed_CheckedChanged);
        	// intInputNetworkNum
        	this.intInputNetworkNum.BackgroundStyle.Class = "DateTimeInputBackground";
        	this.intInputNetworkNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.intInputNetworkNum.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
        	this.intInputNetworkNum.Location = new System.Drawing.Point(286, 3);
        	this.intInputNetworkNum.MaxValue = 65534;
        	this.intInputNetworkNum.MinValue = 0;
        	this.intInputNetworkNum.Name = "intInputNetworkNum";
        	this.intInputNetworkNum.ShowUpDown = true;
        	this.intInputNetworkNum.Size = new System.Drawing.Size(105, 19);
        	this.intInputNetworkNum.TabIndex = 2;
        	this.intInputNetworkNum.Value = 1;
        	this.intInputNetworkNum.ValueChanged += new System.EventHandler(this.intInputNetworkNum_ValueChanged);
        	// rdoNetworkNumRegister
        	this.rdoNetworkNumRegister.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoNetworkNumRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoNetworkNumRegister.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoNetworkNumRegister.Location = new System.Drawing.Point(131, 26);
        	this.rdoNetworkNumRegister.Name = "rdoNetworkNumRegister";
        	this.rdoNetworkNumRegister.Size = new System.Drawing.Size(124, 19);
        	this.rdoNetworkNumRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoNetworkNumRegister.TabIndex = 3;
        	this.rdoNetworkNumRegister.TabStop = false;
        	this.rdoNetworkNumRegister.Tag = "TXT=BACNET_DATA_REGISTER_0;";
        	this.rdoNetworkNumRegister.Text = "Data Register";
        	this.rdoNetworkNumRegister.CheckedChanged += new System.EventHandler(this.rdoNetworkNumRegister_CheckedChanged);
        	// textBoxNetworkNumRegist
        	this.textBoxNetworkNumRegist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxNetworkNumRegist.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxNetworkNumRegist.Border.Class = "TextBoxBorder";
        	this.textBoxNetworkNumRegist.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxNetworkNumRegist.Enabled = false;
        	this.textBoxNetworkNumRegist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxNetworkNumRegist.IsExistAutoCompListData = false;
        	this.textBoxNetworkNumRegist.IsItemSelectedEnter = false;
        	this.textBoxNetworkNumRegist.Location = new System.Drawing.Point(286, 26);
        	this.textBoxNetworkNumRegist.MaxLength = 20;
        	this.textBoxNetworkNumRegist.Name = "textBoxNetworkNumRegist";
        	this.textBoxNetworkNumRegist.Size = new System.Drawing.Size(105, 19);
        	this.textBoxNetworkNumRegist.TabIndex = 4;
        	this.textBoxNetworkNumRegist.TextChanged += new System.EventHandler(this.textBoxNetworkNumRegist_TextChanged);
        	this.textBoxNetworkNumRegist.Leave += new System.EventHandler(this.textBoxNetworkNumRegist_Leave);
        	// groupPanel9
        	this.groupPanel9.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel9.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel9.Style.BackColorGradientAngle = 90;
        	this.groupPanel9.Style.BorderBottomWidth = 1;
        	this.groupPanel9.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel9.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel9.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel9.Style.BorderLeftWidth = 1;
        	this.groupPanel9.Style.BorderRightWidth = 1;
        	this.groupPanel9.Style.BorderTopWidth = 1;
        	this.groupPanel9.Style.CornerDiameter = 4;
        	this.groupPanel9.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel9.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel9.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel9.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel9.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel9.Controls.Add(this.chBoxStartFlg);
        	this.groupPanel9.Location = new System.Drawing.Point(4, 208);
        	this.groupPanel9.Name = "groupPanel9";
        	this.groupPanel9.Size = new System.Drawing.Size(401, 21);
        	this.groupPanel9.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel9.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel9.TabIndex = 4;
        	// chBoxStartFlg
        	this.chBoxStartFlg.BackColor = System.Drawing.SystemColors.Window;
        	this.chBoxStartFlg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.chBoxStartFlg.Location = new System.Drawing.Point(3, 3);
        	this.chBoxStartFlg.Name = "chBoxStartFlg";
        	this.chBoxStartFlg.Size = new System.Drawing.Size(388, 15);
        	this.chBoxStartFlg.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.chBoxStartFlg.TabIndex = 0;
        	this.chBoxStartFlg.Tag = "TXT=BACNET_USE_ENABLE_DISABLE_BIT_0;";
        	this.chBoxStartFlg.Text = "Use Enable/Disable BACnet Communication bit(M8450)";
        	this.chBoxStartFlg.CheckedChanged += new System.EventHandler(this.chBoxStartFlg_CheckedChanged);
        	// groupPanel11
        	this.groupPanel11.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel11.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel11.Style.BackColorGradientAngle = 90;
        	this.groupPanel11.Style.BorderBottomWidth = 1;
        	this.groupPanel11.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel11.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel11.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel11.Style.BorderLeftWidth = 1;
        	this.groupPanel11.Style.BorderRightWidth = 1;
        	this.groupPanel11.Style.BorderTopWidth = 1;
        	this.groupPanel11.Style.CornerDiameter = 4;
        	this.groupPanel11.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel11.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel11.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel11.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel11.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel11.Controls.Add(this.textBoxPassword);
        	this.groupPanel11.Controls.Add(this.chkBoxPassword);
        	this.groupPanel11.Location = new System.Drawing.Point(4, 232);
        	this.groupPanel11.Name = "groupPanel11";
        	this.groupPanel11.Size = new System.Drawing.Size(699, 22);
        	this.groupPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel11.TabIndex = 5;
        	// textBoxPassword
        	this.textBoxPassword.Border.Class = "TextBoxBorder";
        	this.textBoxPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
        	this.textBoxPassword.Location = new System.Drawing.Point(482, 2);
        	this.textBoxPassword.Margin = new System.Windows.Forms.Padding(2);
        	this.textBoxPassword.MaxLength = 20;
        	this.textBoxPassword.Name = "textBoxPassword";
        	this.textBoxPassword.PasswordChar = '*';
        	this.textBoxPassword.Size = new System.Drawing.Size(131, 19);
        	this.textBoxPassword.TabIndex = 1;
        	this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
        	// chkBoxPassword
        	this.chkBoxPassword.BackColor = System.Drawing.SystemColors.Window;
        	this.chkBoxPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.chkBoxPassword.Location = new System.Drawing.Point(3, 3);
        	this.chkBoxPassword.Name = "chkBoxPassword";
        	this.chkBoxPassword.Size = new System.Drawing.Size(474, 16);
        	this.chkBoxPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.chkBoxPassword.TabIndex = 0;
        	this.chkBoxPassword.Tag = "TXT=BACNET_PASSWORD_2;";
        	this.chkBoxPassword.Text = "Password for Device Communication Control and Reinitialize Device:";
        	this.chkBoxPassword.CheckedChanged += new System.EventHandler(this.chkBoxPassword_CheckedChanged);
        	// groupPanel10
        	this.groupPanel10.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel10.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel10.Style.BackColorGradientAngle = 90;
        	this.groupPanel10.Style.BorderBottomWidth = 1;
        	this.groupPanel10.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel10.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel10.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel10.Style.BorderLeftWidth = 1;
        	this.groupPanel10.Style.BorderRightWidth = 1;
        	this.groupPanel10.Style.BorderTopWidth = 1;
        	this.groupPanel10.Style.CornerDiameter = 4;
        	this.groupPanel10.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel10.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel10.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel10.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel10.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel10.Controls.Add(this.chkBoxEnableTimeSync);
        	this.groupPanel10.Location = new System.Drawing.Point(4, 257);
        	this.groupPanel10.Name = "groupPanel10";
        	this.groupPanel10.Size = new System.Drawing.Size(401, 26);
        	this.groupPanel10.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel10.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel10.TabIndex = 6;
        	// chkBoxEnableTimeSync
        	this.chkBoxEnableTimeSync.BackColor = System.Drawing.SystemColors.Window;
        	this.chkBoxEnableTimeSync.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.chkBoxEnableTimeSync.Location = new System.Drawing.Point(3, 3);
        	this.chkBoxEnableTimeSync.Name = "chkBoxEnableTimeSync";
        	this.chkBoxEnableTimeSync.Size = new System.Drawing.Size(388, 15);
        	this.chkBoxEnableTimeSync.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.chkBoxEnableTimeSync.TabIndex = 0;
        	this.chkBoxEnableTimeSync.Tag = "TXT=BACNET_ENABLE_TIMESYNC_0;";
        	this.chkBoxEnableTimeSync.Text = "Enable TimeSynchronization";
        	this.chkBoxEnableTimeSync.CheckedChanged += new System.EventHandler(this.chkBoxEnableTimeSync_CheckedChanged);
        	// groupPanel5
        	this.groupPanel5.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel5.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel5.Style.BackColorGradientAngle = 90;
        	this.groupPanel5.Style.BorderBottomWidth = 1;
        	this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel5.Style.BorderLeftWidth = 1;
        	this.groupPanel5.Style.BorderRightWidth = 1;
        	this.groupPanel5.Style.BorderTopWidth = 1;
        	this.groupPanel5.Style.CornerDiameter = 4;
        	this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel5.Controls.Add(this.btnCOVFreq);
        	this.groupPanel5.Controls.Add(this.textBoxCOVFreq);
        	this.groupPanel5.Controls.Add(this.rdoCOVFreqDevice);
        	this.groupPanel5.Controls.Add(this.rdoCOVFreqFixed);
        	this.groupPanel5.Controls.Add(this.intInputCOVFreq);
        	this.groupPanel5.Controls.Add(this.labelXCOVFraq);
        	this.groupPanel5.Location = new System.Drawing.Point(4, 306);
        	this.groupPanel5.Name = "groupPanel5";
        	this.groupPanel5.Size = new System.Drawing.Size(554, 52);
        	this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel5.TabIndex = 7;
        	// btnCOVFreq
        	this.btnCOVFreq.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnCOVFreq.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnCOVFreq.Location = new System.Drawing.Point(444, 27);
        	this.btnCOVFreq.Name = "btnCOVFreq";
        	this.btnCOVFreq.Size = new System.Drawing.Size(18, 17);
        	this.btnCOVFreq.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnCOVFreq.TabIndex = 14;
        	this.btnCOVFreq.Text = "...";
        	this.btnCOVFreq.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// textBoxCOVFreq
        	this.textBoxCOVFreq.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxCOVFreq.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxCOVFreq.Border.Class = "TextBoxBorder";
        	this.textBoxCOVFreq.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxCOVFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxCOVFreq.IsExistAutoCompListData = false;
        	this.textBoxCOVFreq.IsItemSelectedEnter = false;
        	this.textBoxCOVFreq.Location = new System.Drawing.Point(359, 26);
        	this.textBoxCOVFreq.Name = "textBoxCOVFreq";
        	this.textBoxCOVFreq.Size = new System.Drawing.Size(104, 19);
        	this.textBoxCOVFreq.TabIndex = 4;
        	this.textBoxCOVFreq.TextChanged += new System.EventHandler(this.textBoxCOVFreq_TextChanged);
        	this.textBoxCOVFreq.Leave += new System.EventHandler(this.textBoxCOVFreq_Leave);
        	// rdoCOVFreqDevice
        	this.rdoCOVFreqDevice.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoCOVFreqDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoCOVFreqDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoCOVFreqDevice.Location = new System.Drawing.Point(230, 26);
        	this.rdoCOVFreqDevice.Name = "rdoCOVFreqDevice";
        	this.rdoCOVFreqDevice.Size = new System.Drawing.Size(123, 19);
        	this.rdoCOVFreqDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoCOVFreqDevice.TabIndex = 3;
        	this.rdoCOVFreqDevice.TabStop = false;
        	this.rdoCOVFreqDevice.Tag = "TXT=BACNET_DATA_REGISTER_0;";
        	this.rdoCOVFreqDevice.Text = "Data Register";
        	this.rdoCOVFreqDevice.CheckedChanged += new System.EventHandler(this.rdoCOVFreqDevice_CheckedChanged);
        	// rdoCOVFreqFixed
        	this.rdoCOVFreqFixed.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoCOVFreqFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoCOVFreqFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoCOVFreqFixed.Location = new System.Drawing.Point(230, 3);
        	this.rdoCOVFreqFixed.Name = "rdoCOVFreqFixed";
        	this.rdoCOVFreqFixed.Size = new System.Drawing.Size(123, 19);
        	this.rdoCOVFreqFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoCOVFreqFixed.TabIndex = 1;
        	this.rdoCOVFreqFixed.TabStop = false;
        	this.rdoCOVFreqFixed.Tag = "TXT=BACNET_FIXED_VALUE_0;";
        	this.rdoCOVFreqFixed.Text = "Fixed Value";
        	this.rdoCOVFreqFixed.CheckedChanged += new System.EventHandler(this.rdoCOVFreqFixed_CheckedChanged);
        	// intInputCOVFreq
        	this.intInputCOVFreq.BackgroundStyle.Class = "DateTimeInputBackground";
        	this.intInputCOVFreq.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.intInputCOVFreq.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
        	this.intInputCOVFreq.Location = new System.Drawing.Point(359, 3);
        	this.intInputCOVFreq.MaxValue = 65535;
        	this.intInputCOVFreq.MinValue = 0;
        	this.intInputCOVFreq.Name = "intInputCOVFreq";
        	this.intInputCOVFreq.ShowUpDown = true;
        	this.intInputCOVFreq.Size = new System.Drawing.Size(104, 19);
        	this.intInputCOVFreq.TabIndex = 2;
        	this.intInputCOVFreq.Value = 1;
        	this.intInputCOVFreq.ValueChanged += new System.EventHandler(this.intInputCOVFreq_ValueChanged);
        	// labelXCOVFraq
        	this.labelXCOVFraq.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXCOVFraq.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXCOVFraq.Location = new System.Drawing.Point(0, 3);
        	this.labelXCOVFraq.Name = "labelXCOVFraq";
        	this.labelXCOVFraq.Size = new System.Drawing.Size(224, 19);
        	this.labelXCOVFraq.TabIndex = 0;
        	this.labelXCOVFraq.Tag = "TXT=BACNET_Unsubscribed_COV_FREQ_0;";
        	this.labelXCOVFraq.Text = "Unsubscribed COV Frequency (sec):";
        	// groupPanel12
        	this.groupPanel12.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel12.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel12.Style.BackColorGradientAngle = 90;
        	this.groupPanel12.Style.BorderBottomWidth = 1;
        	this.groupPanel12.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel12.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel12.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel12.Style.BorderLeftWidth = 1;
        	this.groupPanel12.Style.BorderRightWidth = 1;
        	this.groupPanel12.Style.BorderTopWidth = 1;
        	this.groupPanel12.Style.CornerDiameter = 4;
        	this.groupPanel12.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel12.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel12.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel12.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel12.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel12.Controls.Add(this.chkBoxEnableForeignDevice);
        	this.groupPanel12.Location = new System.Drawing.Point(4, 381);
        	this.groupPanel12.Name = "groupPanel12";
        	this.groupPanel12.Size = new System.Drawing.Size(401, 21);
        	this.groupPanel12.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel12.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel12.TabIndex = 8;
        	// chkBoxEnableForeignDevice
        	this.chkBoxEnableForeignDevice.BackColor = System.Drawing.SystemColors.Window;
        	this.chkBoxEnableForeignDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.chkBoxEnableForeignDevice.Location = new System.Drawing.Point(3, 3);
        	this.chkBoxEnableForeignDevice.Name = "chkBoxEnableForeignDevice";
        	this.chkBoxEnableForeignDevice.Size = new System.Drawing.Size(388, 15);
        	this.chkBoxEnableForeignDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.chkBoxEnableForeignDevice.TabIndex = 0;
        	this.chkBoxEnableForeignDevice.Tag = "TXT=BACNET_ENABLE_FOREIGN_DEVICE_0;";
        	this.chkBoxEnableForeignDevice.Text = "Enable Foreign Device";
        	this.chkBoxEnableForeignDevice.CheckedChanged += new System.EventHandler(this.chkBoxEnableForeignDevice_CheckedChanged);
        	// groupPanelBBMDIPAddress
        	this.groupPanelBBMDIPAddress.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanelBBMDIPAddress.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanelBBMDIPAddress.Style.BackColorGradientAngle = 90;
        	this.groupPanelBBMDIPAddress.Style.BorderBottomWidth = 1;
        	this.groupPanelBBMDIPAddress.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanelBBMDIPAddress.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanelBBMDIPAddress.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanelBBMDIPAddress.Style.BorderLeftWidth = 1;
        	this.groupPanelBBMDIPAddress.Style.BorderRightWidth = 1;
        	this.groupPanelBBMDIPAddress.Style.BorderTopWidth = 1;
        	this.groupPanelBBMDIPAddress.Style.CornerDiameter = 4;
        	this.groupPanelBBMDIPAddress.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanelBBMDIPAddress.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanelBBMDIPAddress.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanelBBMDIPAddress.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanelBBMDIPAddress.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanelBBMDIPAddress.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanelBBMDIPAddress.Controls.Add(this.panel_BBMDHostName);
        	this.groupPanelBBMDIPAddress.Controls.Add(this.panel2);
        	this.groupPanelBBMDIPAddress.Controls.Add(this.panel_BBMDIPType);
        	this.groupPanelBBMDIPAddress.Controls.Add(this.labelXBBMDIPAddr);
        	this.groupPanelBBMDIPAddress.Location = new System.Drawing.Point(4, 405);
        	this.groupPanelBBMDIPAddress.Name = "groupPanelBBMDIPAddress";
        	this.groupPanelBBMDIPAddress.Size = new System.Drawing.Size(843, 103);
        	this.groupPanelBBMDIPAddress.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanelBBMDIPAddress.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanelBBMDIPAddress.TabIndex = 9;
        	// panel_BBMDHostName
        	this.panel_BBMDHostName.BackColor = System.Drawing.Color.White;
        	this.panel_BBMDHostName.Controls.Add(this.textBoxBBMDHostName);
        	this.panel_BBMDHostName.Controls.Add(this.labelXBBMDHostNameOccupied);
        	this.panel_BBMDHostName.Controls.Add(this.rdoBBMDHostNameFixed);
        	this.panel_BBMDHostName.Controls.Add(this.rdoBBMDHostNameDevice);
        	this.panel_BBMDHostName.Controls.Add(this.btnBBMDHostNameRegist);
        	this.panel_BBMDHostName.Controls.Add(this.textBoxBBMDHostNameRegist);
        	this.panel_BBMDHostName.Location = new System.Drawing.Point(354, 52);
        	this.panel_BBMDHostName.Name = "panel_BBMDHostName";
        	this.panel_BBMDHostName.Size = new System.Drawing.Size(485, 48);
        	this.panel_BBMDHostName.TabIndex = 3;
        	// textBoxBBMDHostName
        	this.textBoxBBMDHostName.Border.Class = "TextBoxBorder";
        	this.textBoxBBMDHostName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxBBMDHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
        	this.textBoxBBMDHostName.Location = new System.Drawing.Point(178, 3);
        	this.textBoxBBMDHostName.MaxLength = 64;
        	this.textBoxBBMDHostName.Name = "textBoxBBMDHostName";
        	this.textBoxBBMDHostName.Size = new System.Drawing.Size(186, 19);
        	this.textBoxBBMDHostName.TabIndex = 2;
        	this.textBoxBBMDHostName.TextChanged += new System.EventHandler(this.textBoxBBMDHostName_TextChanged);
        	this.textBoxBBMDHostName.Leave += new System.EventHandler(this.textBoxBBMDHostName_Leave);
        	// labelXBBMDHostNameOccupied
        	this.labelXBBMDHostNameOccupied.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXBBMDHostNameOccupied.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXBBMDHostNameOccupied.Location = new System.Drawing.Point(289, 25);
        	this.labelXBBMDHostNameOccupied.Name = "labelXBBMDHostNameOccupied";
        	this.labelXBBMDHostNameOccupied.Size = new System.Drawing.Size(193, 19);
        	this.labelXBBMDHostNameOccupied.TabIndex = 5;
        	this.labelXBBMDHostNameOccupied.Tag = "";
        	this.labelXBBMDHostNameOccupied.Text = "( - )";
        	// rdoBBMDHostNameFixed
        	this.rdoBBMDHostNameFixed.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoBBMDHostNameFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoBBMDHostNameFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoBBMDHostNameFixed.Location = new System.Drawing.Point(2, 0);
        	this.rdoBBMDHostNameFixed.Name = "rdoBBMDHostNameFixed";
        	this.rdoBBMDHostNameFixed.Size = new System.Drawing.Size(172, 19);
        	this.rdoBBMDHostNameFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoBBMDHostNameFixed.TabIndex = 0;
        	this.rdoBBMDHostNameFixed.TabStop = false;
        	this.rdoBBMDHostNameFixed.Tag = "TXT=BACNET_FIXED_VALUE_0;";
        	this.rdoBBMDHostNameFixed.Text = "Fixed Value";
        	this.rdoBBMDHostNameFixed.CheckedChanged += new System.EventHandler(this.rdoBBMDHostNameFixed_CheckedChanged);
        	// rdoBBMDHostNameDevice
        	this.rdoBBMDHostNameDevice.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoBBMDHostNameDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoBBMDHostNameDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoBBMDHostNameDevice.Location = new System.Drawing.Point(2, 24);
        	this.rdoBBMDHostNameDevice.Name = "rdoBBMDHostNameDevice";
        	this.rdoBBMDHostNameDevice.Size = new System.Drawing.Size(172, 19);
        	this.rdoBBMDHostNameDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoBBMDHostNameDevice.TabIndex = 1;
        	this.rdoBBMDHostNameDevice.TabStop = false;
        	this.rdoBBMDHostNameDevice.Tag = "TXT=BACNET_DATA_REGISTER_3;";
        	this.rdoBBMDHostNameDevice.Text = "Data Register";
        	this.rdoBBMDHostNameDevice.CheckedChanged += new System.EventHandler(this.rdoBBMDHostNameDevice_CheckedChanged);
        	// btnBBMDHostNameRegist
        	this.btnBBMDHostNameRegist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnBBMDHostNameRegist.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnBBMDHostNameRegist.Location = new System.Drawing.Point(264, 26);
        	this.btnBBMDHostNameRegist.Name = "btnBBMDHostNameRegist";
        	this.btnBBMDHostNameRegist.Size = new System.Drawing.Size(18, 17);
        	this.btnBBMDHostNameRegist.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnBBMDHostNameRegist.TabIndex = 4;
        	this.btnBBMDHostNameRegist.Text = "...";
        	this.btnBBMDHostNameRegist.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// textBoxBBMDHostNameRegist
        	this.textBoxBBMDHostNameRegist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxBBMDHostNameRegist.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxBBMDHostNameRegist.Border.Class = "TextBoxBorder";
        	this.textBoxBBMDHostNameRegist.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxBBMDHostNameRegist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxBBMDHostNameRegist.IsExistAutoCompListData = false;
        	this.textBoxBBMDHostNameRegist.IsItemSelectedEnter = false;
        	this.textBoxBBMDHostNameRegist.Location = new System.Drawing.Point(178, 25);
        	this.textBoxBBMDHostNameRegist.Name = "textBoxBBMDHostNameRegist";
        	this.textBoxBBMDHostNameRegist.Size = new System.Drawing.Size(105, 19);
        	this.textBoxBBMDHostNameRegist.TabIndex = 3;
        	this.textBoxBBMDHostNameRegist.Leave += new System.EventHandler(this.textBoxBBMDHostNameRegist_Leave);
        	// panel2
        	this.panel2.BackColor = System.Drawing.Color.White;
        	this.panel2.Controls.Add(this.rdoBBMDIPAddrFixed);
        	this.panel2.Controls.Add(this.ipAddrInputBBMDIP);
        	this.panel2.Controls.Add(this.rdoBBMDIPAddrDevice);
        	this.panel2.Controls.Add(this.labelXBBMDIPAddrOccupied);
        	this.panel2.Controls.Add(this.btnBBMDIPRegist);
        	this.panel2.Controls.Add(this.textBoxBBMDIPRegist);
        	this.panel2.Location = new System.Drawing.Point(354, 3);
        	this.panel2.Name = "panel2";
        	this.panel2.Size = new System.Drawing.Size(485, 49);
        	this.panel2.TabIndex = 2;
        	// ipAddrInputBBMDIP
        	this.ipAddrInputBBMDIP.BackColor = System.Drawing.SystemColors.Window;
        	this.ipAddrInputBBMDIP.Location = new System.Drawing.Point(178, 0);
        	this.ipAddrInputBBMDIP.MinimumSize = new System.Drawing.Size(104, 19);
        	this.ipAddrInputBBMDIP.Name = "ipAddrInputBBMDIP";
        	this.ipAddrInputBBMDIP.ReadOnly = false;
        	this.ipAddrInputBBMDIP.Size = new System.Drawing.Size(104, 19);
        	this.ipAddrInputBBMDIP.TabIndex = 2;
        	this.ipAddrInputBBMDIP.Leave += new System.EventHandler(this.ipAddrInputBBMDIP_Leave);
        	// labelXBBMDIPAddrOccupied
        	this.labelXBBMDIPAddrOccupied.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXBBMDIPAddrOccupied.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXBBMDIPAddrOccupied.Location = new System.Drawing.Point(289, 22);
        	this.labelXBBMDIPAddrOccupied.Name = "labelXBBMDIPAddrOccupied";
        	this.labelXBBMDIPAddrOccupied.Size = new System.Drawing.Size(193, 19);
        	this.labelXBBMDIPAddrOccupied.TabIndex = 5;
        	this.labelXBBMDIPAddrOccupied.Tag = "";
        	this.labelXBBMDIPAddrOccupied.Text = "( - )";
        	// btnBBMDIPRegist
        	this.btnBBMDIPRegist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnBBMDIPRegist.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnBBMDIPRegist.Location = new System.Drawing.Point(264, 23);
        	this.btnBBMDIPRegist.Name = "btnBBMDIPRegist";
        	this.btnBBMDIPRegist.Size = new System.Drawing.Size(18, 17);
        	this.btnBBMDIPRegist.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnBBMDIPRegist.TabIndex = 4;
        	this.btnBBMDIPRegist.Text = "...";
        	this.btnBBMDIPRegist.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// textBoxBBMDIPRegist
        	this.textBoxBBMDIPRegist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxBBMDIPRegist.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxBBMDIPRegist.Border.Class = "TextBoxBorder";
        	this.textBoxBBMDIPRegist.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxBBMDIPRegist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxBBMDIPRegist.IsExistAutoCompListData = false;
        	this.textBoxBBMDIPRegist.IsItemSelectedEnter = false;
        	this.textBoxBBMDIPRegist.Location = new System.Drawing.Point(178, 22);
        	this.textBoxBBMDIPRegist.Name = "textBoxBBMDIPRegist";
        	this.textBoxBBMDIPRegist.Size = new System.Drawing.Size(105, 19);
        	this.textBoxBBMDIPRegist.TabIndex = 3;
        	this.textBoxBBMDIPRegist.TextChanged += new System.EventHandler(this.textBoxBBMDIPRegist_TextChanged);
        	this.textBoxBBMDIPRegist.Leave += new System.EventHandler(this.textBoxBBMDIPRegist_Leave);
        	// panel_BBMDIPType
        	this.panel_BBMDIPType.BackColor = System.Drawing.Color.White;
        	this.panel_BBMDIPType.Controls.Add(this.rdoBBMDTypeIPAddess);
        	this.panel_BBMDIPType.Controls.Add(this.rdoBBMDTypeHostName);
        	this.panel_BBMDIPType.Location = new System.Drawing.Point(172, 3);
        	this.panel_BBMDIPType.Name = "panel_BBMDIPType";
        	this.panel_BBMDIPType.Size = new System.Drawing.Size(178, 71);
        	this.panel_BBMDIPType.TabIndex = 1;
        	// rdoBBMDTypeIPAddess
        	this.rdoBBMDTypeIPAddess.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoBBMDTypeIPAddess.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoBBMDTypeIPAddess.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoBBMDTypeIPAddess.Location = new System.Drawing.Point(4, 0);
        	this.rdoBBMDTypeIPAddess.Name = "rdoBBMDTypeIPAddess";
        	this.rdoBBMDTypeIPAddess.Size = new System.Drawing.Size(172, 19);
        	this.rdoBBMDTypeIPAddess.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoBBMDTypeIPAddess.TabIndex = 0;
        	this.rdoBBMDTypeIPAddess.TabStop = false;
        	this.rdoBBMDTypeIPAddess.Tag = "TXT=IP_ADDRESS_0;";
        	this.rdoBBMDTypeIPAddess.Text = "IP Address";
        	this.rdoBBMDTypeIPAddess.CheckedChanged += new System.EventHandler(this.rdoBBMDTypeIPAddess_CheckedChanged);
        	// rdoBBMDTypeHostName
        	this.rdoBBMDTypeHostName.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoBBMDTypeHostName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoBBMDTypeHostName.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoBBMDTypeHostName.Location = new System.Drawing.Point(4, 49);
        	this.rdoBBMDTypeHostName.Name = "rdoBBMDTypeHostName";
        	this.rdoBBMDTypeHostName.Size = new System.Drawing.Size(172, 19);
        	this.rdoBBMDTypeHostName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoBBMDTypeHostName.TabIndex = 1;
        	this.rdoBBMDTypeHostName.TabStop = false;
        	this.rdoBBMDTypeHostName.Tag = "TXT=HOST_NAME_1;";
        	this.rdoBBMDTypeHostName.Text = "Host Name";
        	this.rdoBBMDTypeHostName.CheckedChanged += new System.EventHandler(this.rdoBBMDTypeHostName_CheckedChanged);
        	// groupPanel4
        	this.groupPanel4.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel4.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel4.Style.BackColorGradientAngle = 90;
        	this.groupPanel4.Style.BorderBottomWidth = 1;
        	this.groupPanel4.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel4.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel4.Style.BorderLeftWidth = 1;
        	this.groupPanel4.Style.BorderRightColor = System.Drawing.SystemColors.Window;
        	this.groupPanel4.Style.BorderRightWidth = 1;
        	this.groupPanel4.Style.BorderTopWidth = 1;
        	this.groupPanel4.Style.CornerDiameter = 4;
        	this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel4.Controls.Add(this.btnBBMDPortNumRegist);
        	this.groupPanel4.Controls.Add(this.rdoBBMDPortNumDevice);
        	this.groupPanel4.Controls.Add(this.textBoxBBMDPortNumRegist);
        	this.groupPanel4.Controls.Add(this.labelXBBMDPortNo);
        	this.groupPanel4.Controls.Add(this.intInputBBMDPortNum);
        	this.groupPanel4.Controls.Add(this.rdoBBMDPortNumFixed);
        	this.groupPanel4.Location = new System.Drawing.Point(4, 511);
        	this.groupPanel4.Name = "groupPanel4";
        	this.groupPanel4.Size = new System.Drawing.Size(554, 49);
        	this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel4.TabIndex = 10;
        	// btnBBMDPortNumRegist
        	this.btnBBMDPortNumRegist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnBBMDPortNumRegist.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnBBMDPortNumRegist.Location = new System.Drawing.Point(440, 26);
        	this.btnBBMDPortNumRegist.Name = "btnBBMDPortNumRegist";
        	this.btnBBMDPortNumRegist.Size = new System.Drawing.Size(18, 17);
        	this.btnBBMDPortNumRegist.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnBBMDPortNumRegist.TabIndex = 16;
        	this.btnBBMDPortNumRegist.Text = "...";
        	this.btnBBMDPortNumRegist.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// textBoxBBMDPortNumRegist
        	this.textBoxBBMDPortNumRegist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxBBMDPortNumRegist.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxBBMDPortNumRegist.Border.Class = "TextBoxBorder";
        	this.textBoxBBMDPortNumRegist.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxBBMDPortNumRegist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxBBMDPortNumRegist.IsExistAutoCompListData = false;
        	this.textBoxBBMDPortNumRegist.IsItemSelectedEnter = false;
        	this.textBoxBBMDPortNumRegist.Location = new System.Drawing.Point(354, 25);
        	this.textBoxBBMDPortNumRegist.Name = "textBoxBBMDPortNumRegist";
        	this.textBoxBBMDPortNumRegist.Size = new System.Drawing.Size(105, 19);
        	this.textBoxBBMDPortNumRegist.TabIndex = 4;
        	this.textBoxBBMDPortNumRegist.TextChanged += new System.EventHandler(this.textBoxBBMDPortNumRegist_TextChanged);
        	this.textBoxBBMDPortNumRegist.Leave += new System.EventHandler(this.textBoxBBMDPortNumRegist_Leave);
        	// groupPanel6
        	this.groupPanel6.Style.BackColor = System.Drawing.SystemColors.Window;
        	this.groupPanel6.Style.BackColor2 = System.Drawing.SystemColors.Window;
        	this.groupPanel6.Style.BackColorGradientAngle = 90;
        	this.groupPanel6.Style.BorderBottomColor = System.Drawing.SystemColors.Window;
        	this.groupPanel6.Style.BorderBottomWidth = 1;
        	this.groupPanel6.Style.BorderColorLight = System.Drawing.SystemColors.Window;
        	this.groupPanel6.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
        	this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        	this.groupPanel6.Style.BorderLeftColor = System.Drawing.SystemColors.Window;
        	this.groupPanel6.Style.BorderLeftWidth = 1;
        	this.groupPanel6.Style.BorderRightColor = System.Drawing.SystemColors.Window;
        	this.groupPanel6.Style.BorderRightWidth = 1;
        	this.groupPanel6.Style.BorderTopColor = System.Drawing.SystemColors.Window;
        	this.groupPanel6.Style.BorderTopWidth = 1;
        	this.groupPanel6.Style.CornerDiameter = 4;
        	this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        	this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        	this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        	this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
        	this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
        	this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        	this.groupPanel6.Controls.Add(this.btnLifeTimeRegist);
        	this.groupPanel6.Controls.Add(this.textBoxLifeTimeRegist);
        	this.groupPanel6.Controls.Add(this.rdoLifeTimeDevice);
        	this.groupPanel6.Controls.Add(this.rdoLifeTimeFixed);
        	this.groupPanel6.Controls.Add(this.btnRegistTriggerDevice);
        	this.groupPanel6.Controls.Add(this.textBoxRegistTriggerDevice);
        	this.groupPanel6.Controls.Add(this.labelXTriggerDevice);
        	this.groupPanel6.Controls.Add(this.intInputLifeTime);
        	this.groupPanel6.Controls.Add(this.labelXLifeTime);
        	this.groupPanel6.Location = new System.Drawing.Point(4, 563);
        	this.groupPanel6.Name = "groupPanel6";
        	this.groupPanel6.Size = new System.Drawing.Size(554, 105);
        	this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.groupPanel6.TabIndex = 11;
        	// btnLifeTimeRegist
        	this.btnLifeTimeRegist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnLifeTimeRegist.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnLifeTimeRegist.Enabled = false;
        	this.btnLifeTimeRegist.Location = new System.Drawing.Point(440, 25);
        	this.btnLifeTimeRegist.Name = "btnLifeTimeRegist";
        	this.btnLifeTimeRegist.Size = new System.Drawing.Size(18, 17);
        	this.btnLifeTimeRegist.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnLifeTimeRegist.TabIndex = 5;
        	this.btnLifeTimeRegist.Text = "...";
        	this.btnLifeTimeRegist.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// textBoxLifeTimeRegist
        	this.textBoxLifeTimeRegist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxLifeTimeRegist.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxLifeTimeRegist.Border.Class = "TextBoxBorder";
        	this.textBoxLifeTimeRegist.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxLifeTimeRegist.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxLifeTimeRegist.IsExistAutoCompListData = false;
        	this.textBoxLifeTimeRegist.IsItemSelectedEnter = false;
        	this.textBoxLifeTimeRegist.Location = new System.Drawing.Point(354, 24);
        	this.textBoxLifeTimeRegist.MaxLength = 20;
        	this.textBoxLifeTimeRegist.Name = "textBoxLifeTimeRegist";
        	this.textBoxLifeTimeRegist.Size = new System.Drawing.Size(105, 19);
        	this.textBoxLifeTimeRegist.TabIndex = 4;
        	this.textBoxLifeTimeRegist.Leave += new System.EventHandler(this.textBoxLifeTimeRegist_Leave);
        	// rdoLifeTimeDevice
        	this.rdoLifeTimeDevice.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoLifeTimeDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoLifeTimeDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoLifeTimeDevice.Location = new System.Drawing.Point(176, 25);
        	this.rdoLifeTimeDevice.Name = "rdoLifeTimeDevice";
        	this.rdoLifeTimeDevice.Size = new System.Drawing.Size(167, 19);
        	this.rdoLifeTimeDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoLifeTimeDevice.TabIndex = 3;
        	this.rdoLifeTimeDevice.TabStop = false;
        	this.rdoLifeTimeDevice.Tag = "TXT=BACNET_DATA_REGISTER_0;";
        	this.rdoLifeTimeDevice.Text = "Data Register";
        	this.rdoLifeTimeDevice.CheckedChanged += new System.EventHandler(this.rdoLifeTimeDevice_CheckedChanged);
        	// rdoLifeTimeFixed
        	this.rdoLifeTimeFixed.BackColor = System.Drawing.SystemColors.Window;
        	this.rdoLifeTimeFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.rdoLifeTimeFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        	this.rdoLifeTimeFixed.Location = new System.Drawing.Point(176, 3);
        	this.rdoLifeTimeFixed.Name = "rdoLifeTimeFixed";
        	this.rdoLifeTimeFixed.Size = new System.Drawing.Size(168, 19);
        	this.rdoLifeTimeFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.rdoLifeTimeFixed.TabIndex = 1;
        	this.rdoLifeTimeFixed.TabStop = false;
        	this.rdoLifeTimeFixed.Tag = "TXT=BACNET_FIXED_VALUE_0;";
        	this.rdoLifeTimeFixed.Text = "Fixed Value";
        	this.rdoLifeTimeFixed.CheckedChanged += new System.EventHandler(this.rdoLifeTimeFixed_CheckedChanged);
        	// btnRegistTriggerDevice
        	this.btnRegistTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        	this.btnRegistTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        	this.btnRegistTriggerDevice.Location = new System.Drawing.Point(440, 47);
        	this.btnRegistTriggerDevice.Name = "btnRegistTriggerDevice";
        	this.btnRegistTriggerDevice.Size = new System.Drawing.Size(18, 17);
        	this.btnRegistTriggerDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        	this.btnRegistTriggerDevice.TabIndex = 8;
        	this.btnRegistTriggerDevice.Text = "...";
        	this.btnRegistTriggerDevice.Click += new System.EventHandler(this.btnTagNameEditor_Click);
        	// textBoxRegistTriggerDevice
        	this.textBoxRegistTriggerDevice.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxRegistTriggerDevice.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	this.textBoxRegistTriggerDevice.Border.Class = "TextBoxBorder";
        	this.textBoxRegistTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.textBoxRegistTriggerDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        	this.textBoxRegistTriggerDevice.IsExistAutoCompListData = false;
        	this.textBoxRegistTriggerDevice.IsItemSelectedEnter = false;
        	this.textBoxRegistTriggerDevice.Location = new System.Drawing.Point(354, 46);
        	this.textBoxRegistTriggerDevice.Name = "textBoxRegistTriggerDevice";
        	this.textBoxRegistTriggerDevice.Size = new System.Drawing.Size(105, 19);
        	this.textBoxRegistTriggerDevice.TabIndex = 7;
        	this.textBoxRegistTriggerDevice.TextChanged += new System.EventHandler(this.textBoxRegistTriggerDevice_TextChanged);
        	this.textBoxRegistTriggerDevice.Leave += new System.EventHandler(this.textBoxRegistTriggerDevice_Leave);
        	// labelXTriggerDevice
        	this.labelXTriggerDevice.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXTriggerDevice.Location = new System.Drawing.Point(15, 47);
        	this.labelXTriggerDevice.Name = "labelXTriggerDevice";
        	this.labelXTriggerDevice.Size = new System.Drawing.Size(200, 19);
        	this.labelXTriggerDevice.TabIndex = 6;
        	this.labelXTriggerDevice.Tag = "TXT=BACNET_REGISTRATION_TRIGGER_0;";
        	this.labelXTriggerDevice.Text = "Registration Trigger Device:";
        	// intInputLifeTime
        	this.intInputLifeTime.BackgroundStyle.Class = "DateTimeInputBackground";
        	this.intInputLifeTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.intInputLifeTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
        	this.intInputLifeTime.Location = new System.Drawing.Point(354, 3);
        	this.intInputLifeTime.MaxValue = 65535;
        	this.intInputLifeTime.MinValue = 0;
        	this.intInputLifeTime.Name = "intInputLifeTime";
        	this.intInputLifeTime.ShowUpDown = true;
        	this.intInputLifeTime.Size = new System.Drawing.Size(105, 19);
        	this.intInputLifeTime.TabIndex = 2;
        	this.intInputLifeTime.Value = 1;
        	this.intInputLifeTime.ValueChanged += new System.EventHandler(this.intInputLifeTime_ValueChanged);
        	// labelXLifeTime
        	this.labelXLifeTime.BackColor = System.Drawing.SystemColors.Window;
        	this.labelXLifeTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.labelXLifeTime.Location = new System.Drawing.Point(15, 3);
        	this.labelXLifeTime.Name = "labelXLifeTime";
        	this.labelXLifeTime.Size = new System.Drawing.Size(201, 19);
        	this.labelXLifeTime.TabIndex = 0;
        	this.labelXLifeTime.Tag = "TXT=BACNET_LIFETIME_FD_0;";
        	this.labelXLifeTime.Text = "Lifetime (sec):";
        	// lblIFTPClient
        	this.lblIFTPClient.BackColor = System.Drawing.Color.LightSteelBlue;
        	this.lblIFTPClient.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
        	this.lblIFTPClient.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
        	this.lblIFTPClient.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	this.lblIFTPClient.Name = "lblIFTPClient";
        	this.lblIFTPClient.PaddingBottom = 1;
        	this.lblIFTPClient.PaddingLeft = 1;
        	this.lblIFTPClient.PaddingRight = 1;
        	this.lblIFTPClient.PaddingTop = 1;
        	this.lblIFTPClient.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
        	this.lblIFTPClient.Tag = "TXT=BACNET_BASIC_SETTINGS_0;";
        	this.lblIFTPClient.Text = "Basic Settings:";
        	// itemContainer12
        	this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer12.Name = "itemContainer12";
        	this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem7});
        	// controlContainerItem7
        	this.controlContainerItem7.AllowItemResize = true;
        	this.controlContainerItem7.Control = this.groupPanel7;
        	this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem7.Name = "controlContainerItem7";
        	this.controlContainerItem7.Text = "controlContainerItem7";
        	// itemContainer3
        	this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer3.Name = "itemContainer3";
        	this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem5});
        	// controlContainerItem5
        	this.controlContainerItem5.AllowItemResize = true;
        	this.controlContainerItem5.Control = this.groupPanel2;
        	this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem5.Name = "controlContainerItem5";
        	this.controlContainerItem5.Text = "controlContainerItem5";
        	// itemContainer5
        	this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer5.Name = "itemContainer5";
        	this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem11});
        	// controlContainerItem11
        	this.controlContainerItem11.AllowItemResize = true;
        	this.controlContainerItem11.Control = this.groupPanel1;
        	this.controlContainerItem11.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem11.Name = "controlContainerItem11";
        	this.controlContainerItem11.Text = "controlContainerItem11";
        	// itemContainer17
        	this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer17.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer17.Name = "itemContainer17";
        	this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem14});
        	// controlContainerItem14
        	this.controlContainerItem14.AllowItemResize = true;
        	this.controlContainerItem14.Control = this.groupPanel8;
        	this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem14.Name = "controlContainerItem14";
        	this.controlContainerItem14.Text = "controlContainerItem14";
        	// itemContainer18
        	this.itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer18.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer18.Name = "itemContainer18";
        	this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem9});
        	// controlContainerItem9
        	this.controlContainerItem9.AllowItemResize = true;
        	this.controlContainerItem9.Control = this.groupPanel9;
        	this.controlContainerItem9.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem9.Name = "controlContainerItem9";
        	this.controlContainerItem9.Text = "controlContainerItem9";
        	// itemContainer19
        	this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer19.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer19.Name = "itemContainer19";
        	this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem15});
        	// controlContainerItem15
        	this.controlContainerItem15.AllowItemResize = true;
        	this.controlContainerItem15.Control = this.groupPanel11;
        	this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem15.Name = "controlContainerItem15";
        	this.controlContainerItem15.Text = "controlContainerItem15";
        	// itemContainer15
        	this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer15.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer15.Name = "itemContainer15";
        	this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem10});
        	// controlContainerItem10
        	this.controlContainerItem10.AllowItemResize = true;
        	this.controlContainerItem10.Control = this.groupPanel10;
        	this.controlContainerItem10.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem10.Name = "controlContainerItem10";
        	this.controlContainerItem10.Text = "controlContainerItem10";
        	// labelItem1
        	this.labelItem1.BackColor = System.Drawing.Color.LightSteelBlue;
        	this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
        	this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
        	this.labelItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	this.labelItem1.Name = "labelItem1";
        	this.labelItem1.PaddingBottom = 1;
        	this.labelItem1.PaddingLeft = 1;
        	this.labelItem1.PaddingRight = 1;
        	this.labelItem1.PaddingTop = 1;
        	this.labelItem1.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
        	this.labelItem1.Tag = "TXT=BACNET_COV_SETTINGS_0;";
        	this.labelItem1.Text = "COV Settings:";
        	// itemContainer7
        	this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer7.Name = "itemContainer7";
        	this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem18});
        	// controlContainerItem18
        	this.controlContainerItem18.AllowItemResize = true;
        	this.controlContainerItem18.Control = this.groupPanel5;
        	this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem18.Name = "controlContainerItem18";
        	this.controlContainerItem18.Text = "controlContainerItem18";
        	// labelItem5
        	this.labelItem5.BackColor = System.Drawing.Color.LightSteelBlue;
        	this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
        	this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
        	this.labelItem5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	this.labelItem5.Name = "labelItem5";
        	this.labelItem5.PaddingBottom = 1;
        	this.labelItem5.PaddingLeft = 1;
        	this.labelItem5.PaddingRight = 1;
        	this.labelItem5.PaddingTop = 1;
        	this.labelItem5.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
        	this.labelItem5.Tag = "TXT=BACNET_FD_SETTINGS_0;";
        	this.labelItem5.Text = "Foreign Device Settings:";
        	// itemContainer9
        	this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer9.Name = "itemContainer9";
        	this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.itemContainer4,
        	        	        	this.controlContainerItem12});
        	// itemContainer4
        	this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer4.Name = "itemContainer4";
        	this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem6});
        	// controlContainerItem6
        	this.controlContainerItem6.AllowItemResize = true;
        	this.controlContainerItem6.Control = this.groupPanel12;
        	this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem6.Name = "controlContainerItem6";
        	this.controlContainerItem6.Text = "controlContainerItem6";
        	// controlContainerItem12
        	this.controlContainerItem12.AllowItemResize = true;
        	this.controlContainerItem12.Control = this.groupPanelBBMDIPAddress;
        	this.controlContainerItem12.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem12.Name = "controlContainerItem12";
        	this.controlContainerItem12.Text = "controlContainerItem12";
        	// itemContainer10
        	this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer10.Name = "itemContainer10";
        	this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem13});
        	// controlContainerItem13
        	this.controlContainerItem13.AllowItemResize = true;
        	this.controlContainerItem13.Control = this.groupPanel4;
        	this.controlContainerItem13.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem13.Name = "controlContainerItem13";
        	this.controlContainerItem13.Text = "controlContainerItem13";
        	// itemContainer14
        	this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        	this.itemContainer14.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        	this.itemContainer14.Name = "itemContainer14";
        	this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        	        	        	this.controlContainerItem8});
        	// controlContainerItem8
        	this.controlContainerItem8.AllowItemResize = true;
        	this.controlContainerItem8.Control = this.groupPanel6;
        	this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
        	this.controlContainerItem8.Name = "controlContainerItem8";
        	this.controlContainerItem8.Text = "controlContainerItem8";
        	// BACnetIPBaseControl
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Controls.Add(this.itemPanel1);
        	this.Name = "BACnetIPBaseControl";
        	this.Size = new System.Drawing.Size(851, 678);
        	this.Load += new System.EventHandler(this.BACnetIPBaseControl_Load);
        	((System.ComponentModel.ISupportInitialize)(this.intInputDeviceID)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.intInputPortNum)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.intInputBBMDPortNum)).EndInit();
        	this.itemPanel1.ResumeLayout(false);
        	this.groupPanel7.ResumeLayout(false);
        	this.groupPanel2.ResumeLayout(false);
        	this.groupPanel1.ResumeLayout(false);
        	this.groupPanel8.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.intInputNetworkNum)).EndInit();
        	this.groupPanel9.ResumeLayout(false);
        	this.groupPanel11.ResumeLayout(false);
        	this.groupPanel10.ResumeLayout(false);
        	this.groupPanel5.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.intInputCOVFreq)).EndInit();
        	this.groupPanel12.ResumeLayout(false);
        	this.groupPanelBBMDIPAddress.ResumeLayout(false);
        	this.panel_BBMDHostName.ResumeLayout(false);
        	this.panel2.ResumeLayout(false);
        	this.panel2.PerformLayout();
        	this.panel_BBMDIPType.ResumeLayout(false);
        	this.groupPanel4.ResumeLayout(false);
        	this.groupPanel6.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.intInputLifeTime)).EndInit();
        	this.ResumeLayout(false);
        }
    }
}
