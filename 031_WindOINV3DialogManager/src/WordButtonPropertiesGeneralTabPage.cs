/*
 * Lays out the general settings tab of the word button properties dialog: a part name, ON/OFF text
 * buttons, action mode and data type lists, a Source 1 address, and three group panels for source
 * data, destination device and view switching. Every control except the action mode label is a
 * public field, so the owning dialog fills, reads and wires them itself. In the source data panel,
 * the value, ON data and device editors all sit at the same position (217, 29). The ON/OFF data
 * text boxes start hidden, so whichever editors the caller makes visible decide what the user sees
 * there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

using WindOINV3.Global;


namespace WindOINV3.DialogManager
{
    /// <summary>
    /// General tab page of the word button properties dialog.
    /// </summary>
    public class WordButtonPropertiesGeneralTabPage : System.Windows.Forms.UserControl
    {
        //*********************************************************************
        //
        //	Purpose :       Default Constructor for the class
        //
        //	Parameters :    None
        //
        //	Returns :       Void
        //
        //*********************************************************************
        #region Constructor

        public WordButtonPropertiesGeneralTabPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion Constructor

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed cleanup runs only on an explicit Dispose, not from the finalizer.
            if( disposing )
            {
                // Null only if InitializeComponent failed before creating the container.
                if (components != null) 
                {
                    // Releases the non-visual components held by the container; child controls are
                    // released through the base class.
                    components.Dispose();
                }
            }

            // Must run in both cases so the window handle and the child controls are released.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        //*********************************************************************
        //
        //	Purpose :       Required method for Designer support - 
		//                  do not modify the contents of this method 
		//                  with the code editor.
        //
        //	Parameters :    None
        //
        //	Returns :       Void
        //
        //*********************************************************************
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WordButtonPropertiesGeneralTabPage));
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.offTextBtn = new DevComponents.DotNetBar.ButtonX();
            this.onTextBtn = new DevComponents.DotNetBar.ButtonX();
            this.actionModeLbl = new DevComponents.DotNetBar.LabelX();
            this.actionModeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dataTypeLbl = new DevComponents.DotNetBar.LabelX();
            this.dataTypeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.source1Lbl = new DevComponents.DotNetBar.LabelX();
            this.source1TxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.source1Btn = new DevComponents.DotNetBar.ButtonX();
            this.sourceDataOrSource2GroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sourceDataOrSource2UseRefDevChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.sourceDataOrSource2UseRefDevtxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sourceDataOrSource2OnDataTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sourceDataOrSource2UseRefDevBtn = new DevComponents.DotNetBar.ButtonX();
            this.sourceDataOrSource2TransferIntInpt = new DevComponents.Editors.IntegerInput();
            this.sourceDataOrSource2TransferLbl = new DevComponents.DotNetBar.LabelX();
            this.sourceDataOrSource2HexChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.sourceDataOrSource2DeviceRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.sourceDataOrSource2ValueRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.sourceDataOrSource2OnDataLbl = new DevComponents.DotNetBar.LabelX();
            this.sourceDataOrSource2OffDataLbl = new DevComponents.DotNetBar.LabelX();
            this.sourceDataOrSource2OnDataIntInpt = new WindOINV3.Global.WNVNumericUpDownControl();
            this.sourceDataOrSource2ValueTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sourceDataOrSource2ValueIntInpt = new WindOINV3.Global.WNVNumericUpDownControl();
            this.sourceDataOrSource2OffDataTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sourceDataOrSource2OffDataIntInpt = new WindOINV3.Global.WNVNumericUpDownControl();
            this.sourceDataOrSource2DeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sourceDataOrSource2DeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.destinationDevice2GroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.destinationDeviceUseRefDevTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.destinationDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.destinationDeviceUseRefDevBtn = new DevComponents.DotNetBar.ButtonX();
            this.destinationDeviceWriteIntInpt = new DevComponents.Editors.IntegerInput();
            this.destinationDeviceWriteLbl = new DevComponents.DotNetBar.LabelX();
            this.destinationDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.destinationDeviceUseRefDevChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.destinationDeviceLbl = new DevComponents.DotNetBar.LabelX();
            this.viewSwitchingMethodGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.viewSwitchingMethodDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.viewSwitchingMethodNoImageRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.viewSwitchingMethodDeviceRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.viewSwitchingMethodButtonRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.sourceDataOrSource2GroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2TransferIntInpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2OnDataIntInpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2ValueIntInpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2OffDataIntInpt)).BeginInit();
            this.destinationDevice2GroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.destinationDeviceWriteIntInpt)).BeginInit();
            this.viewSwitchingMethodGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(78, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // partNameTxtBx
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 1;
            // 
            // offTextBtn
            // 
            this.offTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.offTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.offTextBtn.Location = new System.Drawing.Point(357, 9);
            this.offTextBtn.Name = "offTextBtn";
            this.offTextBtn.Size = new System.Drawing.Size(100, 24);
            this.offTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.offTextBtn.TabIndex = 2;
            this.offTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_OFF_TEXT_50";
            this.offTextBtn.Text = ">> O&FF Text";
            this.offTextBtn.ThemeAware = true;
            // 
            // onTextBtn
            // 
            this.onTextBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.onTextBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.onTextBtn.Location = new System.Drawing.Point(457, 9);
            this.onTextBtn.Name = "onTextBtn";
            this.onTextBtn.Size = new System.Drawing.Size(100, 24);
            this.onTextBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onTextBtn.TabIndex = 3;
            this.onTextBtn.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ON_TEXT_50";
            this.onTextBtn.Text = ">> O&N Text";
            this.onTextBtn.ThemeAware = true;
            // 
            // actionModeLbl
            // 
            this.actionModeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.actionModeLbl.Location = new System.Drawing.Point(8, 39);
            this.actionModeLbl.Name = "actionModeLbl";
            this.actionModeLbl.Size = new System.Drawing.Size(130, 19);
            this.actionModeLbl.TabIndex = 4;
            this.actionModeLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_LABEL_50";
            this.actionModeLbl.Text = "&Action Mode:";
            // 
            // actionModeCmbBx
            // 
            this.actionModeCmbBx.DisplayMember = "Text";
            this.actionModeCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.actionModeCmbBx.DropDownHeight = 200;
            this.actionModeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionModeCmbBx.FormattingEnabled = true;
            this.actionModeCmbBx.IntegralHeight = false;
            this.actionModeCmbBx.ItemHeight = 15;
            this.actionModeCmbBx.Location = new System.Drawing.Point(158, 38);
            this.actionModeCmbBx.Name = "actionModeCmbBx";
            this.actionModeCmbBx.Size = new System.Drawing.Size(172, 21);
            this.actionModeCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.actionModeCmbBx.TabIndex = 5;
            // 
            // dataTypeLbl
            // 
            this.dataTypeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataTypeLbl.Location = new System.Drawing.Point(8, 66);
            this.dataTypeLbl.Name = "dataTypeLbl";
            this.dataTypeLbl.Size = new System.Drawing.Size(130, 19);
            this.dataTypeLbl.TabIndex = 6;
            this.dataTypeLbl.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_DATA_TYPE_50";
            this.dataTypeLbl.Text = "Data T&ype:";
            // 
            // dataTypeCmbBx
            // 
            this.dataTypeCmbBx.DisplayMember = "Text";
            this.dataTypeCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dataTypeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataTypeCmbBx.FormattingEnabled = true;
            this.dataTypeCmbBx.ItemHeight = 15;
            this.dataTypeCmbBx.Location = new System.Drawing.Point(158, 65);
            this.dataTypeCmbBx.Name = "dataTypeCmbBx";
            this.dataTypeCmbBx.Size = new System.Drawing.Size(172, 21);
            this.dataTypeCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dataTypeCmbBx.TabIndex = 7;
            // 
            // source1Lbl
            // 
            this.source1Lbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.source1Lbl.Location = new System.Drawing.Point(8, 93);
            this.source1Lbl.Name = "source1Lbl";
            this.source1Lbl.Size = new System.Drawing.Size(130, 19);
            this.source1Lbl.TabIndex = 8;
            this.source1Lbl.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCE_1_50";
            this.source1Lbl.Text = "&Source 1:";
            // 
            // source1TxtBx
            // 
            this.source1TxtBx.Border.Class = "TextBoxBorder";
            this.source1TxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.source1TxtBx.Location = new System.Drawing.Point(158, 92);
            this.source1TxtBx.Name = "source1TxtBx";
            this.source1TxtBx.Size = new System.Drawing.Size(200, 21);
            this.source1TxtBx.TabIndex = 9;
            // 
            // source1Btn
            // 
            this.source1Btn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.source1Btn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.source1Btn.Location = new System.Drawing.Point(357, 92);
            this.source1Btn.Name = "source1Btn";
            this.source1Btn.Size = new System.Drawing.Size(20, 21);
            this.source1Btn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.source1Btn.TabIndex = 10;
            this.source1Btn.Text = "...";
            this.source1Btn.ThemeAware = true;
            // 
            // sourceDataOrSource2GroupPanel
            // 
            this.sourceDataOrSource2GroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2UseRefDevChkBx);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2UseRefDevtxtBx);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2OnDataTxtBx);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2UseRefDevBtn);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2TransferIntInpt);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2TransferLbl);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2HexChkBx);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2DeviceRb);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2ValueRb);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2OnDataLbl);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2OffDataLbl);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2OnDataIntInpt);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2ValueTxtBx);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2ValueIntInpt);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2OffDataTxtBx);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2OffDataIntInpt);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2DeviceTxtBx);
            this.sourceDataOrSource2GroupPanel.Controls.Add(this.sourceDataOrSource2DeviceBtn);
            this.sourceDataOrSource2GroupPanel.DrawTitleBox = false;
            this.sourceDataOrSource2GroupPanel.Location = new System.Drawing.Point(8, 119);
            this.sourceDataOrSource2GroupPanel.Name = "sourceDataOrSource2GroupPanel";
            this.sourceDataOrSource2GroupPanel.Size = new System.Drawing.Size(592, 141);
            this.sourceDataOrSource2GroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.Style.BackColorGradientAngle = 90;
            this.sourceDataOrSource2GroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderBottomWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.sourceDataOrSource2GroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderLeftWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderRightWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderTopWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.CornerDiameter = 4;
            this.sourceDataOrSource2GroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.sourceDataOrSource2GroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.sourceDataOrSource2GroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.sourceDataOrSource2GroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2GroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2GroupPanel.TabIndex = 11;
            this.sourceDataOrSource2GroupPanel.Text = "Source Data";
            // 
            // sourceDataOrSource2UseRefDevChkBx
            // 
            this.sourceDataOrSource2UseRefDevChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2UseRefDevChkBx.Location = new System.Drawing.Point(16, 57);
            this.sourceDataOrSource2UseRefDevChkBx.Name = "sourceDataOrSource2UseRefDevChkBx";
            this.sourceDataOrSource2UseRefDevChkBx.Size = new System.Drawing.Size(190, 19);
            this.sourceDataOrSource2UseRefDevChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sourceDataOrSource2UseRefDevChkBx.TabIndex = 8;
            this.sourceDataOrSource2UseRefDevChkBx.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCEDATA_OR_SOURCE2_USE_REF_DEV_50";
            this.sourceDataOrSource2UseRefDevChkBx.Text = "&Use Reference Device Address:";
            // 
            // sourceDataOrSource2UseRefDevtxtBx
            // 
            this.sourceDataOrSource2UseRefDevtxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2UseRefDevtxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2UseRefDevtxtBx.Location = new System.Drawing.Point(217, 56);
            this.sourceDataOrSource2UseRefDevtxtBx.Name = "sourceDataOrSource2UseRefDevtxtBx";
            this.sourceDataOrSource2UseRefDevtxtBx.Size = new System.Drawing.Size(200, 21);
            this.sourceDataOrSource2UseRefDevtxtBx.TabIndex = 9;
            // 
            // sourceDataOrSource2OnDataTxtBx
            // 
            this.sourceDataOrSource2OnDataTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2OnDataTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2OnDataTxtBx.Location = new System.Drawing.Point(217, 29);
            this.sourceDataOrSource2OnDataTxtBx.Name = "sourceDataOrSource2OnDataTxtBx";
            this.sourceDataOrSource2OnDataTxtBx.Size = new System.Drawing.Size(135, 21);
            this.sourceDataOrSource2OnDataTxtBx.TabIndex = 15;
            this.sourceDataOrSource2OnDataTxtBx.Visible = false;
            // 
            // sourceDataOrSource2UseRefDevBtn
            // 
            this.sourceDataOrSource2UseRefDevBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.sourceDataOrSource2UseRefDevBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.sourceDataOrSource2UseRefDevBtn.Location = new System.Drawing.Point(416, 56);
            this.sourceDataOrSource2UseRefDevBtn.Name = "sourceDataOrSource2UseRefDevBtn";
            this.sourceDataOrSource2UseRefDevBtn.Size = new System.Drawing.Size(20, 21);
            this.sourceDataOrSource2UseRefDevBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sourceDataOrSource2UseRefDevBtn.TabIndex = 11;
            this.sourceDataOrSource2UseRefDevBtn.Text = "...";
            this.sourceDataOrSource2UseRefDevBtn.ThemeAware = true;
            // 
            // sourceDataOrSource2TransferIntInpt
            // 
            this.sourceDataOrSource2TransferIntInpt.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sourceDataOrSource2TransferIntInpt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2TransferIntInpt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sourceDataOrSource2TransferIntInpt.Location = new System.Drawing.Point(217, 83);
            this.sourceDataOrSource2TransferIntInpt.MaxValue = 64;
            this.sourceDataOrSource2TransferIntInpt.MinValue = 1;
            this.sourceDataOrSource2TransferIntInpt.Name = "sourceDataOrSource2TransferIntInpt";
            this.sourceDataOrSource2TransferIntInpt.ShowUpDown = true;
            this.sourceDataOrSource2TransferIntInpt.Size = new System.Drawing.Size(70, 21);
            this.sourceDataOrSource2TransferIntInpt.TabIndex = 13;
            this.sourceDataOrSource2TransferIntInpt.Value = 1;
            // 
            // sourceDataOrSource2TransferLbl
            // 
            this.sourceDataOrSource2TransferLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2TransferLbl.Location = new System.Drawing.Point(16, 84);
            this.sourceDataOrSource2TransferLbl.Name = "sourceDataOrSource2TransferLbl";
            this.sourceDataOrSource2TransferLbl.Size = new System.Drawing.Size(161, 19);
            this.sourceDataOrSource2TransferLbl.TabIndex = 12;
            this.sourceDataOrSource2TransferLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_TRANSFER_LABEL_50";
            this.sourceDataOrSource2TransferLbl.Text = "&Transfer:";
            // 
            // sourceDataOrSource2HexChkBx
            // 
            this.sourceDataOrSource2HexChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2HexChkBx.Location = new System.Drawing.Point(443, 31);
            this.sourceDataOrSource2HexChkBx.Name = "sourceDataOrSource2HexChkBx";
            this.sourceDataOrSource2HexChkBx.Size = new System.Drawing.Size(139, 16);
            this.sourceDataOrSource2HexChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sourceDataOrSource2HexChkBx.TabIndex = 6;
            this.sourceDataOrSource2HexChkBx.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCEDATA_OR_SOURCE2_HEXADECIMAL_50";
            this.sourceDataOrSource2HexChkBx.Text = "&Hexadecimal";
            // 
            // sourceDataOrSource2DeviceRb
            // 
            this.sourceDataOrSource2DeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2DeviceRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.sourceDataOrSource2DeviceRb.Location = new System.Drawing.Point(215, 6);
            this.sourceDataOrSource2DeviceRb.Name = "sourceDataOrSource2DeviceRb";
            this.sourceDataOrSource2DeviceRb.Size = new System.Drawing.Size(159, 17);
            this.sourceDataOrSource2DeviceRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sourceDataOrSource2DeviceRb.TabIndex = 1;
            this.sourceDataOrSource2DeviceRb.TabStop = false;
            this.sourceDataOrSource2DeviceRb.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCEDATA_OR_SOURCE2_DEVICE_50";
            this.sourceDataOrSource2DeviceRb.Text = "Devi&ce Address";
            // 
            // sourceDataOrSource2ValueRb
            // 
            this.sourceDataOrSource2ValueRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2ValueRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.sourceDataOrSource2ValueRb.Location = new System.Drawing.Point(16, 6);
            this.sourceDataOrSource2ValueRb.Name = "sourceDataOrSource2ValueRb";
            this.sourceDataOrSource2ValueRb.Size = new System.Drawing.Size(100, 17);
            this.sourceDataOrSource2ValueRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sourceDataOrSource2ValueRb.TabIndex = 0;
            this.sourceDataOrSource2ValueRb.TabStop = false;
            this.sourceDataOrSource2ValueRb.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCEDATA_OR_SOURCE2_VALUE_50";
            this.sourceDataOrSource2ValueRb.Text = "Va&lue";
            // 
            // sourceDataOrSource2OnDataLbl
            // 
            this.sourceDataOrSource2OnDataLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2OnDataLbl.Location = new System.Drawing.Point(32, 30);
            this.sourceDataOrSource2OnDataLbl.Name = "sourceDataOrSource2OnDataLbl";
            this.sourceDataOrSource2OnDataLbl.Size = new System.Drawing.Size(75, 19);
            this.sourceDataOrSource2OnDataLbl.TabIndex = 2;
            this.sourceDataOrSource2OnDataLbl.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCEDATA_OR_SOURCE2_ON_DATA_LBL_50";
            this.sourceDataOrSource2OnDataLbl.Text = "ON &Data:";
            // 
            // sourceDataOrSource2OffDataLbl
            // 
            this.sourceDataOrSource2OffDataLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2OffDataLbl.Location = new System.Drawing.Point(32, 57);
            this.sourceDataOrSource2OffDataLbl.Name = "sourceDataOrSource2OffDataLbl";
            this.sourceDataOrSource2OffDataLbl.Size = new System.Drawing.Size(75, 19);
            this.sourceDataOrSource2OffDataLbl.TabIndex = 7;
            this.sourceDataOrSource2OffDataLbl.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCEDATA_OR_SOURCE2_OFF_DATA_LBL_50";
            this.sourceDataOrSource2OffDataLbl.Text = "OFF Da&ta:";
            // 
            // sourceDataOrSource2OnDataIntInpt
            // 
            this.sourceDataOrSource2OnDataIntInpt.Location = new System.Drawing.Point(217, 29);
            this.sourceDataOrSource2OnDataIntInpt.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.sourceDataOrSource2OnDataIntInpt.Name = "sourceDataOrSource2OnDataIntInpt";
            this.sourceDataOrSource2OnDataIntInpt.Octal = false;
            this.sourceDataOrSource2OnDataIntInpt.Size = new System.Drawing.Size(135, 21);
            this.sourceDataOrSource2OnDataIntInpt.TabIndex = 5;
            this.sourceDataOrSource2OnDataIntInpt.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // sourceDataOrSource2ValueTxtBx
            // 
            this.sourceDataOrSource2ValueTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2ValueTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2ValueTxtBx.Location = new System.Drawing.Point(217, 29);
            this.sourceDataOrSource2ValueTxtBx.Name = "sourceDataOrSource2ValueTxtBx";
            this.sourceDataOrSource2ValueTxtBx.Size = new System.Drawing.Size(200, 21);
            this.sourceDataOrSource2ValueTxtBx.TabIndex = 14;
            // 
            // sourceDataOrSource2ValueIntInpt
            // 
            this.sourceDataOrSource2ValueIntInpt.Location = new System.Drawing.Point(217, 29);
            this.sourceDataOrSource2ValueIntInpt.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.sourceDataOrSource2ValueIntInpt.Name = "sourceDataOrSource2ValueIntInpt";
            this.sourceDataOrSource2ValueIntInpt.Octal = false;
            this.sourceDataOrSource2ValueIntInpt.Size = new System.Drawing.Size(123, 21);
            this.sourceDataOrSource2ValueIntInpt.TabIndex = 3;
            this.sourceDataOrSource2ValueIntInpt.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // sourceDataOrSource2OffDataTxtBx
            // 
            this.sourceDataOrSource2OffDataTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2OffDataTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2OffDataTxtBx.Location = new System.Drawing.Point(217, 56);
            this.sourceDataOrSource2OffDataTxtBx.Name = "sourceDataOrSource2OffDataTxtBx";
            this.sourceDataOrSource2OffDataTxtBx.Size = new System.Drawing.Size(135, 21);
            this.sourceDataOrSource2OffDataTxtBx.TabIndex = 16;
            this.sourceDataOrSource2OffDataTxtBx.Visible = false;
            // 
            // sourceDataOrSource2OffDataIntInpt
            // 
            this.sourceDataOrSource2OffDataIntInpt.Location = new System.Drawing.Point(217, 56);
            this.sourceDataOrSource2OffDataIntInpt.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.sourceDataOrSource2OffDataIntInpt.Name = "sourceDataOrSource2OffDataIntInpt";
            this.sourceDataOrSource2OffDataIntInpt.Octal = false;
            this.sourceDataOrSource2OffDataIntInpt.Size = new System.Drawing.Size(135, 21);
            this.sourceDataOrSource2OffDataIntInpt.TabIndex = 10;
            this.sourceDataOrSource2OffDataIntInpt.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // sourceDataOrSource2DeviceTxtBx
            // 
            this.sourceDataOrSource2DeviceTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2DeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2DeviceTxtBx.Location = new System.Drawing.Point(217, 29);
            this.sourceDataOrSource2DeviceTxtBx.Name = "sourceDataOrSource2DeviceTxtBx";
            this.sourceDataOrSource2DeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.sourceDataOrSource2DeviceTxtBx.TabIndex = 4;
            // 
            // sourceDataOrSource2DeviceBtn
            // 
            this.sourceDataOrSource2DeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.sourceDataOrSource2DeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.sourceDataOrSource2DeviceBtn.Location = new System.Drawing.Point(416, 29);
            this.sourceDataOrSource2DeviceBtn.Name = "sourceDataOrSource2DeviceBtn";
            this.sourceDataOrSource2DeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.sourceDataOrSource2DeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sourceDataOrSource2DeviceBtn.TabIndex = 5;
            this.sourceDataOrSource2DeviceBtn.Text = "...";
            this.sourceDataOrSource2DeviceBtn.ThemeAware = true;
            // 
            // destinationDevice2GroupPanel
            // 
            this.destinationDevice2GroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.destinationDevice2GroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.destinationDevice2GroupPanel.Controls.Add(this.destinationDeviceUseRefDevTxtBx);
            this.destinationDevice2GroupPanel.Controls.Add(this.destinationDeviceTxtBx);
            this.destinationDevice2GroupPanel.Controls.Add(this.destinationDeviceUseRefDevBtn);
            this.destinationDevice2GroupPanel.Controls.Add(this.destinationDeviceWriteIntInpt);
            this.destinationDevice2GroupPanel.Controls.Add(this.destinationDeviceWriteLbl);
            this.destinationDevice2GroupPanel.Controls.Add(this.destinationDeviceBtn);
            this.destinationDevice2GroupPanel.Controls.Add(this.destinationDeviceUseRefDevChkBx);
            this.destinationDevice2GroupPanel.Controls.Add(this.destinationDeviceLbl);
            this.destinationDevice2GroupPanel.DrawTitleBox = false;
            this.destinationDevice2GroupPanel.Location = new System.Drawing.Point(8, 266);
            this.destinationDevice2GroupPanel.Name = "destinationDevice2GroupPanel";
            this.destinationDevice2GroupPanel.Size = new System.Drawing.Size(592, 117);
            this.destinationDevice2GroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.destinationDevice2GroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.destinationDevice2GroupPanel.Style.BackColorGradientAngle = 90;
            this.destinationDevice2GroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.destinationDevice2GroupPanel.Style.BorderBottomWidth = 1;
            this.destinationDevice2GroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.destinationDevice2GroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.destinationDevice2GroupPanel.Style.BorderLeftWidth = 1;
            this.destinationDevice2GroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.destinationDevice2GroupPanel.Style.BorderRightWidth = 1;
            this.destinationDevice2GroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.destinationDevice2GroupPanel.Style.BorderTopWidth = 1;
            this.destinationDevice2GroupPanel.Style.CornerDiameter = 4;
            this.destinationDevice2GroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.destinationDevice2GroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.destinationDevice2GroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.destinationDevice2GroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDevice2GroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDevice2GroupPanel.TabIndex = 12;
            this.destinationDevice2GroupPanel.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_DESTINATION_DEVICE_GRPBX_50";
            this.destinationDevice2GroupPanel.Text = "Destination Device";
            // 
            // destinationDeviceUseRefDevTxtBx
            // 
            this.destinationDeviceUseRefDevTxtBx.Border.Class = "TextBoxBorder";
            this.destinationDeviceUseRefDevTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceUseRefDevTxtBx.Location = new System.Drawing.Point(217, 32);
            this.destinationDeviceUseRefDevTxtBx.Name = "destinationDeviceUseRefDevTxtBx";
            this.destinationDeviceUseRefDevTxtBx.Size = new System.Drawing.Size(200, 21);
            this.destinationDeviceUseRefDevTxtBx.TabIndex = 4;
            // 
            // destinationDeviceTxtBx
            // 
            this.destinationDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.destinationDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceTxtBx.Location = new System.Drawing.Point(217, 5);
            this.destinationDeviceTxtBx.Name = "destinationDeviceTxtBx";
            this.destinationDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.destinationDeviceTxtBx.TabIndex = 1;
            // 
            // destinationDeviceUseRefDevBtn
            // 
            this.destinationDeviceUseRefDevBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.destinationDeviceUseRefDevBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.destinationDeviceUseRefDevBtn.Location = new System.Drawing.Point(416, 32);
            this.destinationDeviceUseRefDevBtn.Name = "destinationDeviceUseRefDevBtn";
            this.destinationDeviceUseRefDevBtn.Size = new System.Drawing.Size(20, 21);
            this.destinationDeviceUseRefDevBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.destinationDeviceUseRefDevBtn.TabIndex = 5;
            this.destinationDeviceUseRefDevBtn.Text = "...";
            this.destinationDeviceUseRefDevBtn.ThemeAware = true;
            // 
            // destinationDeviceWriteIntInpt
            // 
            this.destinationDeviceWriteIntInpt.BackgroundStyle.Class = "DateTimeInputBackground";
            this.destinationDeviceWriteIntInpt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceWriteIntInpt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.destinationDeviceWriteIntInpt.Location = new System.Drawing.Point(217, 59);
            this.destinationDeviceWriteIntInpt.MaxValue = 64;
            this.destinationDeviceWriteIntInpt.MinValue = 1;
            this.destinationDeviceWriteIntInpt.Name = "destinationDeviceWriteIntInpt";
            this.destinationDeviceWriteIntInpt.ShowUpDown = true;
            this.destinationDeviceWriteIntInpt.Size = new System.Drawing.Size(70, 21);
            this.destinationDeviceWriteIntInpt.TabIndex = 7;
            this.destinationDeviceWriteIntInpt.Value = 1;
            // 
            // destinationDeviceWriteLbl
            // 
            this.destinationDeviceWriteLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceWriteLbl.Location = new System.Drawing.Point(16, 60);
            this.destinationDeviceWriteLbl.Name = "destinationDeviceWriteLbl";
            this.destinationDeviceWriteLbl.Size = new System.Drawing.Size(123, 19);
            this.destinationDeviceWriteLbl.TabIndex = 6;
            this.destinationDeviceWriteLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_WRITE_LABEL_50";
            this.destinationDeviceWriteLbl.Text = "&Write:";
            // 
            // destinationDeviceBtn
            // 
            this.destinationDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.destinationDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.destinationDeviceBtn.Location = new System.Drawing.Point(416, 5);
            this.destinationDeviceBtn.Name = "destinationDeviceBtn";
            this.destinationDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.destinationDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.destinationDeviceBtn.TabIndex = 2;
            this.destinationDeviceBtn.Text = "...";
            this.destinationDeviceBtn.ThemeAware = true;
            // 
            // destinationDeviceUseRefDevChkBx
            // 
            this.destinationDeviceUseRefDevChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceUseRefDevChkBx.Location = new System.Drawing.Point(16, 34);
            this.destinationDeviceUseRefDevChkBx.Name = "destinationDeviceUseRefDevChkBx";
            this.destinationDeviceUseRefDevChkBx.Size = new System.Drawing.Size(195, 16);
            this.destinationDeviceUseRefDevChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.destinationDeviceUseRefDevChkBx.TabIndex = 3;
            this.destinationDeviceUseRefDevChkBx.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_DESTINATION_DEVICE_USE_REF_DEV_50";
            this.destinationDeviceUseRefDevChkBx.Text = "Use &Reference Device Address:";
            // 
            // destinationDeviceLbl
            // 
            this.destinationDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceLbl.Location = new System.Drawing.Point(16, 6);
            this.destinationDeviceLbl.Name = "destinationDeviceLbl";
            this.destinationDeviceLbl.Size = new System.Drawing.Size(195, 19);
            this.destinationDeviceLbl.TabIndex = 0;
            this.destinationDeviceLbl.Tag = "TXT=WNV_WORD_BUTTON_PROPERTIES_GENERAL_DESTINATION_DEVICE_LABEL_50";
            this.destinationDeviceLbl.Text = "D&estination Device Address:";
            // 
            // viewSwitchingMethodGroupPanel
            // 
            this.viewSwitchingMethodGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceTxtBx);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodNoImageRb);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceBtn);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodDeviceRb);
            this.viewSwitchingMethodGroupPanel.Controls.Add(this.viewSwitchingMethodButtonRb);
            this.viewSwitchingMethodGroupPanel.DrawTitleBox = false;
            this.viewSwitchingMethodGroupPanel.Location = new System.Drawing.Point(8, 389);
            this.viewSwitchingMethodGroupPanel.Name = "viewSwitchingMethodGroupPanel";
            this.viewSwitchingMethodGroupPanel.Size = new System.Drawing.Size(592, 106);
            this.viewSwitchingMethodGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColorGradientAngle = 90;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottomWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.viewSwitchingMethodGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderLeftWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderRightWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderTopWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.CornerDiameter = 4;
            this.viewSwitchingMethodGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.viewSwitchingMethodGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.viewSwitchingMethodGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.viewSwitchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.TabIndex = 13;
            this.viewSwitchingMethodGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_50";
            this.viewSwitchingMethodGroupPanel.Text = "View Switching Method";
            // 
            // viewSwitchingMethodDeviceTxtBx
            // 
            this.viewSwitchingMethodDeviceTxtBx.AcceptsReturn = true;
            this.viewSwitchingMethodDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.viewSwitchingMethodDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceTxtBx.Location = new System.Drawing.Point(217, 29);
            this.viewSwitchingMethodDeviceTxtBx.Name = "viewSwitchingMethodDeviceTxtBx";
            this.viewSwitchingMethodDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.viewSwitchingMethodDeviceTxtBx.TabIndex = 2;
            // 
            // viewSwitchingMethodNoImageRb
            // 
            this.viewSwitchingMethodNoImageRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodNoImageRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodNoImageRb.Location = new System.Drawing.Point(16, 56);
            this.viewSwitchingMethodNoImageRb.Name = "viewSwitchingMethodNoImageRb";
            this.viewSwitchingMethodNoImageRb.Size = new System.Drawing.Size(181, 17);
            this.viewSwitchingMethodNoImageRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodNoImageRb.TabIndex = 4;
            this.viewSwitchingMethodNoImageRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_NO_IMAGE_50";
            this.viewSwitchingMethodNoImageRb.Text = "&No Image";
            // 
            // viewSwitchingMethodDeviceBtn
            // 
            this.viewSwitchingMethodDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.viewSwitchingMethodDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.viewSwitchingMethodDeviceBtn.Location = new System.Drawing.Point(416, 29);
            this.viewSwitchingMethodDeviceBtn.Name = "viewSwitchingMethodDeviceBtn";
            this.viewSwitchingMethodDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.viewSwitchingMethodDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceBtn.TabIndex = 3;
            this.viewSwitchingMethodDeviceBtn.Text = "...";
            this.viewSwitchingMethodDeviceBtn.ThemeAware = true;
            // 
            // viewSwitchingMethodDeviceRb
            // 
            this.viewSwitchingMethodDeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodDeviceRb.Location = new System.Drawing.Point(16, 31);
            this.viewSwitchingMethodDeviceRb.Name = "viewSwitchingMethodDeviceRb";
            this.viewSwitchingMethodDeviceRb.Size = new System.Drawing.Size(190, 17);
            this.viewSwitchingMethodDeviceRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodDeviceRb.TabIndex = 1;
            this.viewSwitchingMethodDeviceRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_DEVICE_50";
            this.viewSwitchingMethodDeviceRb.Text = "De&vice Address";
            // 
            // viewSwitchingMethodButtonRb
            // 
            this.viewSwitchingMethodButtonRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodButtonRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.viewSwitchingMethodButtonRb.Location = new System.Drawing.Point(16, 6);
            this.viewSwitchingMethodButtonRb.Name = "viewSwitchingMethodButtonRb";
            this.viewSwitchingMethodButtonRb.Size = new System.Drawing.Size(181, 17);
            this.viewSwitchingMethodButtonRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.viewSwitchingMethodButtonRb.TabIndex = 0;
            this.viewSwitchingMethodButtonRb.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_VIEW_SWITCHING_METHOD_BUTTON_50";
            this.viewSwitchingMethodButtonRb.Text = "&Button";
            // 
            // WordButtonPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.source1TxtBx);
            this.Controls.Add(this.viewSwitchingMethodGroupPanel);
            this.Controls.Add(this.destinationDevice2GroupPanel);
            this.Controls.Add(this.sourceDataOrSource2GroupPanel);
            this.Controls.Add(this.source1Btn);
            this.Controls.Add(this.source1Lbl);
            this.Controls.Add(this.dataTypeCmbBx);
            this.Controls.Add(this.dataTypeLbl);
            this.Controls.Add(this.actionModeCmbBx);
            this.Controls.Add(this.actionModeLbl);
            this.Controls.Add(this.onTextBtn);
            this.Controls.Add(this.offTextBtn);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "WordButtonPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(613, 501);
            this.sourceDataOrSource2GroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2TransferIntInpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2OnDataIntInpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2ValueIntInpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2OffDataIntInpt)).EndInit();
            this.destinationDevice2GroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.destinationDeviceWriteIntInpt)).EndInit();
            this.viewSwitchingMethodGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// Created first in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public LabelX partNameLbl;
        public DevComponents.DotNetBar.ButtonX onTextBtn;
        /// <summary>
        /// The only private control field; callers cannot reach this label.
        /// </summary>
        private LabelX actionModeLbl;
        public ComboBoxEx actionModeCmbBx;
        public ComboBoxEx dataTypeCmbBx;
        public TextBoxX source1TxtBx;
        public ButtonX source1Btn;
        public DevComponents.DotNetBar.Controls.CheckBoxX sourceDataOrSource2DeviceRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX sourceDataOrSource2ValueRb;
        /// <summary>
        /// Maximum is 4294967295 (only the low 32 bits of the decimal are set); this holds for all
        /// three numeric editors.
        /// </summary>
        public WindOINV3.Global.WNVNumericUpDownControl sourceDataOrSource2OffDataIntInpt;
        public WindOINV3.Global.WNVNumericUpDownControl sourceDataOrSource2OnDataIntInpt;
        public GroupPanel sourceDataOrSource2GroupPanel;

        public GroupPanel destinationDevice2GroupPanel;
        public CheckBoxX sourceDataOrSource2HexChkBx;
        public CheckBoxX sourceDataOrSource2UseRefDevChkBx;
        /// <summary>
        /// Limited to 1 through 64 and starts at 1, the same as the destination write count.
        /// </summary>
        public DevComponents.Editors.IntegerInput sourceDataOrSource2TransferIntInpt;
        public ButtonX destinationDeviceBtn;
        public TextBoxX destinationDeviceTxtBx;
        public CheckBoxX destinationDeviceUseRefDevChkBx;
        public TextBoxX destinationDeviceUseRefDevTxtBx;
        /// <summary>
        /// Limited to 1 through 64 and starts at 1.
        /// </summary>
        public DevComponents.Editors.IntegerInput destinationDeviceWriteIntInpt;
        public DevComponents.DotNetBar.ButtonX destinationDeviceUseRefDevBtn;
        public TextBoxX viewSwitchingMethodDeviceTxtBx;
        public ButtonX viewSwitchingMethodDeviceBtn;
        public ButtonX offTextBtn;
        public LabelX dataTypeLbl;
        public LabelX source1Lbl;
        public WindOINV3.Global.WNVNumericUpDownControl sourceDataOrSource2ValueIntInpt;
        public TextBoxX sourceDataOrSource2DeviceTxtBx;
        public ButtonX sourceDataOrSource2DeviceBtn;
        public TextBoxX sourceDataOrSource2UseRefDevtxtBx;
        public ButtonX sourceDataOrSource2UseRefDevBtn;
        public LabelX sourceDataOrSource2TransferLbl;
        public LabelX destinationDeviceLbl;
        public LabelX destinationDeviceWriteLbl;
        public LabelX sourceDataOrSource2OffDataLbl;
        public LabelX sourceDataOrSource2OnDataLbl;
        /// <summary>
        /// Button, device and no-image choices are check boxes drawn as radio buttons.
        /// </summary>
        public CheckBoxX viewSwitchingMethodButtonRb;
        public CheckBoxX viewSwitchingMethodNoImageRb;
        public CheckBoxX viewSwitchingMethodDeviceRb;
        public GroupPanel viewSwitchingMethodGroupPanel;
        /// <summary>
        /// Input is capped at 20 bytes through MaxByteLength rather than by character count.
        /// </summary>
        public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;

        /// <summary>
        /// Sits at the same position as the device text box and the value and ON data numeric
        /// editors.
        /// </summary>
        public TextBoxX sourceDataOrSource2ValueTxtBx;
        /// <summary>
        /// Starts hidden and takes the place of the ON data numeric editor when shown.
        /// </summary>
        public TextBoxX sourceDataOrSource2OnDataTxtBx;
        public TextBoxX sourceDataOrSource2OffDataTxtBx;

    }
}
