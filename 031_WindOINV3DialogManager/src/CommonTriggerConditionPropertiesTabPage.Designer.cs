using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class CommonTriggerConditionPropertiesTabPage : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        public DevComponents.DotNetBar.LabelX lblTriggerType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTriggerType;
        public DevComponents.DotNetBar.LabelX lblDataType;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.DotNetBar.LabelX lblDevice;
        public DevComponents.DotNetBar.ButtonX btnDeviceCondition;
        public DevComponents.DotNetBar.LabelX lblComment;
        public DevComponents.Editors.IntegerInput ipspinPeriod;
        public DevComponents.DotNetBar.LabelX lblInputCondition;
        public System.Windows.Forms.Label lblInputLine;
        public System.Windows.Forms.Label labelLine;
        public DevComponents.DotNetBar.LabelX labelWhileNotSatisfyCondition;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdNotDisplayNumericData;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdNotUpdateNumericalData;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdNotShowNumericalData;
        public System.Windows.Forms.Label lblLineVisible;
        public DevComponents.DotNetBar.LabelX lblVisibleCondition;
        public DevComponents.DotNetBar.LabelX lblTriggertyeVisible;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbTriggerTypeVisible;
        public DevComponents.DotNetBar.LabelX lblDataTypeVisible;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataTypeVisible;
        public DevComponents.DotNetBar.LabelX lblDeviceVisible;
        public DevComponents.DotNetBar.LabelX lblCommentsVisible;
        public DevComponents.DotNetBar.LabelX lblConditionVisible;
        public DevComponents.DotNetBar.ButtonX btnDeviceConditionVisible;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoNotDisplayMessage;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdoNotShowMessage;
        public WindOINV3.Global.WNVTextBoxControl txtDevice;
        public WindOINV3.Global.WNVTextBoxControl txtComment;
        public WindOINV3.Global.WNVTextBoxControl txtDeviceVisible;
        public WindOINV3.Global.WNVTextBoxControl txtCommentsVisible;
        public DevComponents.DotNetBar.Controls.CheckBoxX notShowCalendar;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdNotUpdatePictureDisplay;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdNotShowPictureDisplay;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkWriteOnlyChanged;

        public CommonTriggerConditionPropertiesTabPage()
			: base()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindOINV3.DialogManager.CommonTriggerConditionPropertiesTabPage));
            this.lblTriggerType = new DevComponents.DotNetBar.LabelX();
            this.cmbTriggerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDevice = new DevComponents.DotNetBar.LabelX();
            this.btnDeviceCondition = new DevComponents.DotNetBar.ButtonX();
            this.txtDevice = new WindOINV3.Global.WNVTextBoxControl();
            this.txtComment = new WindOINV3.Global.WNVTextBoxControl();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.ipspinPeriod = new DevComponents.Editors.IntegerInput();
            this.lblInputCondition = new DevComponents.DotNetBar.LabelX();
            this.lblInputLine = new System.Windows.Forms.Label();
            this.labelLine = new System.Windows.Forms.Label();
            this.labelWhileNotSatisfyCondition = new DevComponents.DotNetBar.LabelX();
            this.rdNotDisplayNumericData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdNotUpdateNumericalData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdNotShowNumericalData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblLineVisible = new System.Windows.Forms.Label();
            this.lblVisibleCondition = new DevComponents.DotNetBar.LabelX();
            this.lblTriggertyeVisible = new DevComponents.DotNetBar.LabelX();
            this.cmbTriggerTypeVisible = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataTypeVisible = new DevComponents.DotNetBar.LabelX();
            this.cmbDataTypeVisible = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDeviceVisible = new DevComponents.DotNetBar.LabelX();
            this.lblConditionVisible = new DevComponents.DotNetBar.LabelX();
            this.txtDeviceVisible = new WindOINV3.Global.WNVTextBoxControl();
            this.btnDeviceConditionVisible = new DevComponents.DotNetBar.ButtonX();
            this.txtCommentsVisible = new WindOINV3.Global.WNVTextBoxControl();
            this.lblCommentsVisible = new DevComponents.DotNetBar.LabelX();
            this.rdoNotDisplayMessage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoNotShowMessage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.notShowCalendar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdNotUpdatePictureDisplay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdNotShowPictureDisplay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkWriteOnlyChanged = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.ipspinPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTriggerType
            // 
            this.lblTriggerType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggerType.Location = new System.Drawing.Point(24, 38);
            this.lblTriggerType.Name = "lblTriggerType";
            this.lblTriggerType.Size = new System.Drawing.Size(130, 19);
            this.lblTriggerType.TabIndex = 3;
            this.lblTriggerType.Tag = "TXT=WNV_GLOBAL_SCRIPT_TRIGGER_TYPE_50";
            this.lblTriggerType.Text = "&Trigger Type:";
            // 
            // cmbTriggerType
            // 
            this.cmbTriggerType.DisplayMember = "Text";
            this.cmbTriggerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerType.FormattingEnabled = true;
            this.cmbTriggerType.ItemHeight = 15;
            this.cmbTriggerType.Location = new System.Drawing.Point(197, 37);
            this.cmbTriggerType.Name = "cmbTriggerType";
            this.cmbTriggerType.Size = new System.Drawing.Size(181, 21);
            this.cmbTriggerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTriggerType.TabIndex = 4;
            // 
            // lblDataType
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(397, 38);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(93, 19);
            this.lblDataType.TabIndex = 5;
            this.lblDataType.Tag = "TXT=WNV_TRIGGER_DATATYPE_50";
            this.lblDataType.Text = "Data T&ype:";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(496, 37);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(90, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 6;
            // 
            // lblDevice
            // 
            this.lblDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevice.Location = new System.Drawing.Point(24, 65);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(167, 19);
            this.lblDevice.TabIndex = 7;
            this.lblDevice.Tag = "";
            this.lblDevice.Text = "WNV_DEVICE_CONDITION_50";
            // 
            // btnDeviceCondition
            // 
            this.btnDeviceCondition.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceCondition.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDeviceCondition.Location = new System.Drawing.Point(566, 64);
            this.btnDeviceCondition.Name = "btnDeviceCondition";
            this.btnDeviceCondition.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceCondition.TabIndex = 9;
            this.btnDeviceCondition.Text = "...";
            this.btnDeviceCondition.ThemeAware = true;
            // 
            // txtDevice
            // 
            this.txtDevice.Border.Class = "TextBoxBorder";
            this.txtDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDevice.EnableTextEncoding = false;
            this.txtDevice.Location = new System.Drawing.Point(197, 64);
            this.txtDevice.MaxByteLength = ((uint)(1500u));
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.Size = new System.Drawing.Size(370, 21);
            this.txtDevice.TabIndex = 8;
            this.txtDevice.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtDevice.TextEncoding")));
            // 
            // txtComment
            // 
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtComment.EnableTextEncoding = false;
            this.txtComment.Location = new System.Drawing.Point(197, 91);
            this.txtComment.MaxByteLength = ((uint)(80u));
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(370, 21);
            this.txtComment.TabIndex = 13;
            this.txtComment.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtComment.TextEncoding")));
            // 
            // lblComment
            // 
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComment.Location = new System.Drawing.Point(24, 94);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(130, 15);
            this.lblComment.TabIndex = 12;
            this.lblComment.Tag = "TXT=WNV_TRIGGERCOMMENT_50";
            this.lblComment.Text = "&Comment:";
            // 
            // ipspinPeriod
            // 
            this.ipspinPeriod.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipspinPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipspinPeriod.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipspinPeriod.Location = new System.Drawing.Point(197, 64);
            this.ipspinPeriod.MaxValue = 3600000;
            this.ipspinPeriod.MinValue = 0;
            this.ipspinPeriod.Name = "ipspinPeriod";
            this.ipspinPeriod.ShowUpDown = true;
            this.ipspinPeriod.Size = new System.Drawing.Size(70, 21);
            this.ipspinPeriod.TabIndex = 10;
            this.ipspinPeriod.Value = 1000;
            this.ipspinPeriod.Visible = false;
            // 
            // chkWriteOnlyChanged
            // 
            this.chkWriteOnlyChanged.AutoSize = true;
            this.chkWriteOnlyChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWriteOnlyChanged.Location = new System.Drawing.Point(24, 91);
            this.chkWriteOnlyChanged.Name = "chkWriteOnlyChanged";
            this.chkWriteOnlyChanged.Size = new System.Drawing.Size(478, 16);
            this.chkWriteOnlyChanged.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWriteOnlyChanged.TabIndex = 11;
            this.chkWriteOnlyChanged.Tag = "TXT=WNV_GLOBAL_SCRIPT_ONLY_WRITE_CHANGED_CONTROL_DEVICE";
            this.chkWriteOnlyChanged.Text = "Write control devices and external device addresses &only when value changes";
            this.chkWriteOnlyChanged.Visible = false;
            // 
            // lblInputCondition
            // 
            this.lblInputCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputCondition.Location = new System.Drawing.Point(8, 12);
            this.lblInputCondition.Name = "lblInputCondition";
            this.lblInputCondition.Size = new System.Drawing.Size(153, 19);
            this.lblInputCondition.TabIndex = 1;
            this.lblInputCondition.Tag = "TXT=WNV_TRIGGER_INPUT_CONDITION_50";
            this.lblInputCondition.Text = "Input Condition";
            // 
            // lblInputLine
            // 
            this.lblInputLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInputLine.Location = new System.Drawing.Point(197, 20);
            this.lblInputLine.Name = "lblInputLine";
            this.lblInputLine.Size = new System.Drawing.Size(389, 2);
            this.lblInputLine.TabIndex = 2;
            this.lblInputLine.Text = "label1";
            // 
            // labelLine
            // 
            this.labelLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLine.Location = new System.Drawing.Point(197, 126);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(389, 2);
            this.labelLine.TabIndex = 15;
            // 
            // labelWhileNotSatisfyCondition
            // 
            this.labelWhileNotSatisfyCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelWhileNotSatisfyCondition.Location = new System.Drawing.Point(8, 118);
            this.labelWhileNotSatisfyCondition.Name = "labelWhileNotSatisfyCondition";
            this.labelWhileNotSatisfyCondition.Size = new System.Drawing.Size(257, 19);
            this.labelWhileNotSatisfyCondition.TabIndex = 14;
            this.labelWhileNotSatisfyCondition.Tag = "TXT=WNV_WHILE_NOT_SATISFYING_CONDITION_50";
            this.labelWhileNotSatisfyCondition.Text = "While not satisfying the condition";
            // 
            // rdNotDisplayNumericData
            // 
            this.rdNotDisplayNumericData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdNotDisplayNumericData.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdNotDisplayNumericData.Location = new System.Drawing.Point(24, 143);
            this.rdNotDisplayNumericData.Name = "rdNotDisplayNumericData";
            this.rdNotDisplayNumericData.Size = new System.Drawing.Size(264, 17);
            this.rdNotDisplayNumericData.TabIndex = 16;
            this.rdNotDisplayNumericData.TabStop = false;
            this.rdNotDisplayNumericData.Tag = "TXT=WNV_NOT_DISPLAY_NUMERICAL_DATA_50";
            this.rdNotDisplayNumericData.Text = "Not di&splay Numerical data";
            // 
            // rdNotUpdateNumericalData
            // 
            this.rdNotUpdateNumericalData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdNotUpdateNumericalData.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdNotUpdateNumericalData.Location = new System.Drawing.Point(24, 166);
            this.rdNotUpdateNumericalData.Name = "rdNotUpdateNumericalData";
            this.rdNotUpdateNumericalData.Size = new System.Drawing.Size(213, 17);
            this.rdNotUpdateNumericalData.TabIndex = 17;
            this.rdNotUpdateNumericalData.TabStop = false;
            this.rdNotUpdateNumericalData.Tag = "TXT=WNV_NOT_UPDATE_NUMERICAL_DATA_50";
            this.rdNotUpdateNumericalData.Text = "Not &update Numerical data";
            // 
            // rdNotShowNumericalData
            // 
            this.rdNotShowNumericalData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdNotShowNumericalData.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdNotShowNumericalData.Location = new System.Drawing.Point(24, 189);
            this.rdNotShowNumericalData.Name = "rdNotShowNumericalData";
            this.rdNotShowNumericalData.Size = new System.Drawing.Size(241, 17);
            this.rdNotShowNumericalData.TabIndex = 18;
            this.rdNotShowNumericalData.TabStop = false;
            this.rdNotShowNumericalData.Tag = "TXT=WNV_NOT_SHOW_NUMERICAL_DATA_50";
            this.rdNotShowNumericalData.Text = "Not show &Numerical Display";
            // 
            // lblLineVisible
            // 
            this.lblLineVisible.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineVisible.Location = new System.Drawing.Point(197, 221);
            this.lblLineVisible.Name = "lblLineVisible";
            this.lblLineVisible.Size = new System.Drawing.Size(389, 2);
            this.lblLineVisible.TabIndex = 20;
            // 
            // lblVisibleCondition
            // 
            this.lblVisibleCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVisibleCondition.Location = new System.Drawing.Point(8, 212);
            this.lblVisibleCondition.Name = "lblVisibleCondition";
            this.lblVisibleCondition.Size = new System.Drawing.Size(106, 19);
            this.lblVisibleCondition.TabIndex = 19;
            this.lblVisibleCondition.Tag = "TXT=WNV_VISIBLE_CONDITION_50";
            this.lblVisibleCondition.Text = "Visible Condition";
            // 
            // lblTriggertyeVisible
            // 
            this.lblTriggertyeVisible.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTriggertyeVisible.Location = new System.Drawing.Point(24, 238);
            this.lblTriggertyeVisible.Name = "lblTriggertyeVisible";
            this.lblTriggertyeVisible.Size = new System.Drawing.Size(153, 19);
            this.lblTriggertyeVisible.TabIndex = 21;
            this.lblTriggertyeVisible.Tag = "TXT=WNV_TRIGGERTYPE_50";
            this.lblTriggertyeVisible.Text = "T&rigger Type:";
            // 
            // cmbTriggerTypeVisible
            // 
            this.cmbTriggerTypeVisible.DisplayMember = "Text";
            this.cmbTriggerTypeVisible.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTriggerTypeVisible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerTypeVisible.FormattingEnabled = true;
            this.cmbTriggerTypeVisible.ItemHeight = 15;
            this.cmbTriggerTypeVisible.Location = new System.Drawing.Point(197, 237);
            this.cmbTriggerTypeVisible.Name = "cmbTriggerTypeVisible";
            this.cmbTriggerTypeVisible.Size = new System.Drawing.Size(181, 21);
            this.cmbTriggerTypeVisible.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTriggerTypeVisible.TabIndex = 22;
            // 
            // lblDataTypeVisible
            // 
            this.lblDataTypeVisible.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataTypeVisible.Location = new System.Drawing.Point(397, 238);
            this.lblDataTypeVisible.Name = "lblDataTypeVisible";
            this.lblDataTypeVisible.Size = new System.Drawing.Size(93, 19);
            this.lblDataTypeVisible.TabIndex = 23;
            this.lblDataTypeVisible.Tag = "TXT=WNV_TRIGGER_DATATYPE_50";
            this.lblDataTypeVisible.Text = "Data T&ype:";
            // 
            // cmbDataTypeVisible
            // 
            this.cmbDataTypeVisible.DisplayMember = "Text";
            this.cmbDataTypeVisible.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataTypeVisible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataTypeVisible.FormattingEnabled = true;
            this.cmbDataTypeVisible.ItemHeight = 15;
            this.cmbDataTypeVisible.Location = new System.Drawing.Point(496, 237);
            this.cmbDataTypeVisible.Name = "cmbDataTypeVisible";
            this.cmbDataTypeVisible.Size = new System.Drawing.Size(90, 21);
            this.cmbDataTypeVisible.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataTypeVisible.TabIndex = 24;
            // 
            // lblDeviceVisible
            // 
            this.lblDeviceVisible.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceVisible.Location = new System.Drawing.Point(24, 267);
            this.lblDeviceVisible.Name = "lblDeviceVisible";
            this.lblDeviceVisible.Size = new System.Drawing.Size(153, 15);
            this.lblDeviceVisible.TabIndex = 25;
            this.lblDeviceVisible.Tag = "TXT=WNV_DEVICE_50";
            this.lblDeviceVisible.Text = "&Device Address:";
            // 
            // lblConditionVisible
            // 
            this.lblConditionVisible.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConditionVisible.Location = new System.Drawing.Point(24, 265);
            this.lblConditionVisible.Name = "lblConditionVisible";
            this.lblConditionVisible.Size = new System.Drawing.Size(153, 19);
            this.lblConditionVisible.TabIndex = 26;
            this.lblConditionVisible.Tag = "TXT=WNV_TRIGGER_CONDITION_50";
            this.lblConditionVisible.Text = "Con&dition:";
            // 
            // txtDeviceVisible
            // 
            this.txtDeviceVisible.Border.Class = "TextBoxBorder";
            this.txtDeviceVisible.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceVisible.EnableTextEncoding = false;
            this.txtDeviceVisible.Location = new System.Drawing.Point(197, 264);
            this.txtDeviceVisible.MaxByteLength = ((uint)(1500u));
            this.txtDeviceVisible.Name = "txtDeviceVisible";
            this.txtDeviceVisible.Size = new System.Drawing.Size(370, 21);
            this.txtDeviceVisible.TabIndex = 27;
            this.txtDeviceVisible.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtDeviceVisible.TextEncoding")));
            // 
            // btnDeviceConditionVisible
            // 
            this.btnDeviceConditionVisible.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceConditionVisible.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDeviceConditionVisible.Location = new System.Drawing.Point(566, 264);
            this.btnDeviceConditionVisible.Name = "btnDeviceConditionVisible";
            this.btnDeviceConditionVisible.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceConditionVisible.TabIndex = 28;
            this.btnDeviceConditionVisible.Text = "...";
            this.btnDeviceConditionVisible.ThemeAware = true;
            // 
            // txtCommentsVisible
            // 
            this.txtCommentsVisible.Border.Class = "TextBoxBorder";
            this.txtCommentsVisible.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCommentsVisible.EnableTextEncoding = false;
            this.txtCommentsVisible.Location = new System.Drawing.Point(197, 291);
            this.txtCommentsVisible.MaxByteLength = ((uint)(80u));
            this.txtCommentsVisible.Name = "txtCommentsVisible";
            this.txtCommentsVisible.Size = new System.Drawing.Size(370, 21);
            this.txtCommentsVisible.TabIndex = 30;
            this.txtCommentsVisible.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtCommentsVisible.TextEncoding")));
            // 
            // lblCommentsVisible
            // 
            this.lblCommentsVisible.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommentsVisible.Location = new System.Drawing.Point(24, 292);
            this.lblCommentsVisible.Name = "lblCommentsVisible";
            this.lblCommentsVisible.Size = new System.Drawing.Size(153, 19);
            this.lblCommentsVisible.TabIndex = 29;
            this.lblCommentsVisible.Tag = "TXT=WNV_TRIGGERCOMMENT_50";
            this.lblCommentsVisible.Text = "&Comment:";
            // 
            // rdoNotDisplayMessage
            // 
            this.rdoNotDisplayMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoNotDisplayMessage.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoNotDisplayMessage.Location = new System.Drawing.Point(24, 143);
            this.rdoNotDisplayMessage.Name = "rdoNotDisplayMessage";
            this.rdoNotDisplayMessage.Size = new System.Drawing.Size(213, 17);
            this.rdoNotDisplayMessage.TabIndex = 31;
            this.rdoNotDisplayMessage.TabStop = false;
            this.rdoNotDisplayMessage.Tag = "TXT=WNV_NOTDISPLAYMESSAGE_50";
            this.rdoNotDisplayMessage.Text = "&Not display message";
            // 
            // rdoNotShowMessage
            // 
            this.rdoNotShowMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoNotShowMessage.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoNotShowMessage.Location = new System.Drawing.Point(24, 166);
            this.rdoNotShowMessage.Name = "rdoNotShowMessage";
            this.rdoNotShowMessage.Size = new System.Drawing.Size(231, 17);
            this.rdoNotShowMessage.TabIndex = 32;
            this.rdoNotShowMessage.TabStop = false;
            this.rdoNotShowMessage.Tag = "TXT=WNV_NOTSHOWMESSAGEDISPLAY_50";
            this.rdoNotShowMessage.Text = "Not show &Message Display";
            // 
            // notShowCalendar
            // 
            this.notShowCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.notShowCalendar.Location = new System.Drawing.Point(24, 143);
            this.notShowCalendar.Name = "notShowCalendar";
            this.notShowCalendar.Size = new System.Drawing.Size(180, 16);
            this.notShowCalendar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.notShowCalendar.TabIndex = 6;
            this.notShowCalendar.Tag = "TXT=WNV_NOT_SHOW_CALENDAR_50";
            this.notShowCalendar.Text = "Not show &Calendar";
            this.notShowCalendar.Visible = false;
            // 
            // rdNotUpdatePictureDisplay
            // 
            this.rdNotUpdatePictureDisplay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdNotUpdatePictureDisplay.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdNotUpdatePictureDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdNotUpdatePictureDisplay.Location = new System.Drawing.Point(24, 143);
            this.rdNotUpdatePictureDisplay.Name = "rdNotUpdatePictureDisplay";
            this.rdNotUpdatePictureDisplay.Size = new System.Drawing.Size(199, 17);
            this.rdNotUpdatePictureDisplay.TabIndex = 33;
            this.rdNotUpdatePictureDisplay.TabStop = false;
            this.rdNotUpdatePictureDisplay.Tag = "TXT=WNV_NOT_UPDATE_PICTURE_DATA_50";
            this.rdNotUpdatePictureDisplay.Text = "&Not update Picture data";
            this.rdNotUpdatePictureDisplay.Visible = false;
            // 
            // rdNotShowPictureDisplay
            // 
            this.rdNotShowPictureDisplay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdNotShowPictureDisplay.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdNotShowPictureDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rdNotShowPictureDisplay.Location = new System.Drawing.Point(24, 166);
            this.rdNotShowPictureDisplay.Name = "rdNotShowPictureDisplay";
            this.rdNotShowPictureDisplay.Size = new System.Drawing.Size(213, 17);
            this.rdNotShowPictureDisplay.TabIndex = 34;
            this.rdNotShowPictureDisplay.TabStop = false;
            this.rdNotShowPictureDisplay.Tag = "TXT=WNV_NOT_SHOW_PICTURE_DISPLAY_50";
            this.rdNotShowPictureDisplay.Text = "Not show &Picture display";
            this.rdNotShowPictureDisplay.Visible = false;
            // 
            // CommonTriggerConditionPropertiesTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDevice);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.txtCommentsVisible);
            this.Controls.Add(this.lblCommentsVisible);
            this.Controls.Add(this.btnDeviceConditionVisible);
            this.Controls.Add(this.txtDeviceVisible);
            this.Controls.Add(this.lblDeviceVisible);
            this.Controls.Add(this.cmbDataTypeVisible);
            this.Controls.Add(this.lblDataTypeVisible);
            this.Controls.Add(this.cmbTriggerTypeVisible);
            this.Controls.Add(this.lblTriggertyeVisible);
            this.Controls.Add(this.lblLineVisible);
            this.Controls.Add(this.lblVisibleCondition);
            this.Controls.Add(this.rdNotShowNumericalData);
            this.Controls.Add(this.labelWhileNotSatisfyCondition);
            this.Controls.Add(this.lblInputLine);
            this.Controls.Add(this.lblInputCondition);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.btnDeviceCondition);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblTriggerType);
            this.Controls.Add(this.cmbTriggerType);
            this.Controls.Add(this.notShowCalendar);
            this.Controls.Add(this.rdNotUpdateNumericalData);
            this.Controls.Add(this.rdNotUpdatePictureDisplay);
            this.Controls.Add(this.rdNotShowPictureDisplay);
            this.Controls.Add(this.rdoNotDisplayMessage);
            this.Controls.Add(this.rdNotDisplayNumericData);
            this.Controls.Add(this.rdoNotShowMessage);
            this.Controls.Add(this.chkWriteOnlyChanged);
            this.Controls.Add(this.ipspinPeriod);
            this.Controls.Add(this.lblConditionVisible);
            this.Controls.Add(this.lblDevice);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CommonTriggerConditionPropertiesTabPage";
            this.Size = new System.Drawing.Size(600, 359);
            ((System.ComponentModel.ISupportInitialize)(this.ipspinPeriod)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
