using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Represents timer General TabPage Controls.
    /// </summary>
    public class TimerPropertiesGeneralTabPage : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        ///Represents groupBox for Preset Value.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBoxPresetValue;
        /// <summary>
        ///Represents label PartName.
        /// </summary>
        public LabelX lblPartName;
        /// <summary>
        ///Represents label Timer Address.
        /// </summary>
        public LabelX lblTimerAddress;
        /// <summary>
        ///Represents label PresetValueSec.
        /// </summary>
        public LabelX lblPresetValueSec;
        /// <summary>
        ///Represents label x100Msec.
        /// </summary>
        public LabelX lblx100Msec;
        /// <summary>
        ///Represents TextBox PresetValueDevice.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtPresetValueDevice;
        /// <summary>
        ///Represents Button PresetValueDevice.
        /// </summary>
        public ButtonX btnPresetValueDevice;
        /// <summary>
        ///Represents label PresetValueMin.
        /// </summary>
        public LabelX lblPresetValueMin;
        /// <summary>
        ///Represents IntegerInput Timer Address.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputTimerAddress;
        /// <summary>
        ///Represents IntegerInput PresetValueSec.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputPresetValueSec;
        /// <summary>
        ///Represents IntegerInput Min.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInputMin;
        /// <summary>
        ///Represents IntegerInput x100Msec.
        /// </summary>
        public DevComponents.Editors.IntegerInput intInput100Msec;
        /// <summary>
        ///Represents groupBox for Unit.
        /// </summary>
        public DevComponents.DotNetBar.Controls.GroupPanel grpBoxUnit;
        /// <summary>
        ///Represents Radio button Msec.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radBtnMsec;
        /// <summary>
        ///Represents Radio button Sec.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radBtnSec;
        /// <summary>
        ///Represents Radio button Value.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radBtnValue;
        /// <summary>
        ///Represents Radio button Device.
        /// </summary>
        public DevComponents.DotNetBar.Controls.CheckBoxX radBtnDevice;
        /// <summary>
        ///Represents TimerPropertiesGeneralTabPage instance.
        /// </summary>
        public TimerPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }

        /// <summary>
        ///Clean up any resources being used.
        /// </summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///Required method for Designer support
        ///Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimerPropertiesGeneralTabPage));
            this.lblPartName = new DevComponents.DotNetBar.LabelX();
            this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
            this.lblTimerAddress = new DevComponents.DotNetBar.LabelX();
            this.grpBoxPresetValue = new System.Windows.Forms.GroupBox();
            this.txtPresetValueDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.intInputPresetValueSec = new DevComponents.Editors.IntegerInput();
            this.btnPresetValueDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblPresetValueSec = new DevComponents.DotNetBar.LabelX();
            this.lblPresetValueMin = new DevComponents.DotNetBar.LabelX();
            this.radBtnValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radBtnDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.intInputMin = new DevComponents.Editors.IntegerInput();
            this.intInput100Msec = new DevComponents.Editors.IntegerInput();
            this.lblx100Msec = new DevComponents.DotNetBar.LabelX();
            this.intInputTimerAddress = new DevComponents.Editors.IntegerInput();
            this.grpBoxUnit = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radBtnMsec = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radBtnSec = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpBoxPresetValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputPresetValueSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInput100Msec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTimerAddress)).BeginInit();
            this.grpBoxUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPartName
            // 
            // 
            // 
            // 
            this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPartName.Location = new System.Drawing.Point(8, 12);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(92, 19);
            this.lblPartName.TabIndex = 0;
            this.lblPartName.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.lblPartName.Text = "&Part Name:";
            // 
            // txtPartName
            // 
            // 
            // 
            // 
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(289, 21);
            this.txtPartName.TabIndex = 1;
            // 
            // lblTimerAddress
            // 
            // 
            // 
            // 
            this.lblTimerAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimerAddress.Location = new System.Drawing.Point(8, 39);
            this.lblTimerAddress.Name = "lblTimerAddress";
            this.lblTimerAddress.Size = new System.Drawing.Size(124, 19);
            this.lblTimerAddress.TabIndex = 2;
            this.lblTimerAddress.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_TIMER_ADDRESS_LABEL_50";
            this.lblTimerAddress.Text = "Timer &Address:";
            // 
            // grpBoxPresetValue
            // 
            this.grpBoxPresetValue.Controls.Add(this.txtPresetValueDevice);
            this.grpBoxPresetValue.Controls.Add(this.intInputPresetValueSec);
            this.grpBoxPresetValue.Controls.Add(this.btnPresetValueDevice);
            this.grpBoxPresetValue.Controls.Add(this.lblPresetValueSec);
            this.grpBoxPresetValue.Controls.Add(this.lblPresetValueMin);
            this.grpBoxPresetValue.Controls.Add(this.radBtnValue);
            this.grpBoxPresetValue.Controls.Add(this.radBtnDevice);
            this.grpBoxPresetValue.Controls.Add(this.intInputMin);
            this.grpBoxPresetValue.Controls.Add(this.intInput100Msec);
            this.grpBoxPresetValue.Controls.Add(this.lblx100Msec);
            this.grpBoxPresetValue.Location = new System.Drawing.Point(8, 128);
            this.grpBoxPresetValue.Name = "grpBoxPresetValue";
            this.grpBoxPresetValue.Size = new System.Drawing.Size(453, 82);
            this.grpBoxPresetValue.TabIndex = 5;
            this.grpBoxPresetValue.TabStop = false;
            this.grpBoxPresetValue.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_PRESET_VALUE_50";
            this.grpBoxPresetValue.Text = "Preset Value";
            // 
            // txtPresetValueDevice
            // 
            // 
            // 
            // 
            this.txtPresetValueDevice.Border.Class = "TextBoxBorder";
            this.txtPresetValueDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPresetValueDevice.Location = new System.Drawing.Point(172, 50);
            this.txtPresetValueDevice.Name = "txtPresetValueDevice";
            this.txtPresetValueDevice.Size = new System.Drawing.Size(200, 21);
            this.txtPresetValueDevice.TabIndex = 12;
            // 
            // intInputPresetValueSec
            // 
            // 
            // 
            // 
            this.intInputPresetValueSec.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputPresetValueSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputPresetValueSec.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputPresetValueSec.Location = new System.Drawing.Point(321, 23);
            this.intInputPresetValueSec.MaxValue = 65535;
            this.intInputPresetValueSec.MinValue = 0;
            this.intInputPresetValueSec.Name = "intInputPresetValueSec";
            this.intInputPresetValueSec.ShowUpDown = true;
            this.intInputPresetValueSec.Size = new System.Drawing.Size(70, 21);
            this.intInputPresetValueSec.TabIndex = 16;
            this.intInputPresetValueSec.Value = 1;
            // 
            // btnPresetValueDevice
            // 
            this.btnPresetValueDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPresetValueDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPresetValueDevice.Location = new System.Drawing.Point(371, 50);
            this.btnPresetValueDevice.Name = "btnPresetValueDevice";
            this.btnPresetValueDevice.Size = new System.Drawing.Size(20, 21);
            this.btnPresetValueDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnPresetValueDevice.TabIndex = 13;
            this.btnPresetValueDevice.Text = "...";
            this.btnPresetValueDevice.ThemeAware = true;
            // 
            // lblPresetValueSec
            // 
            // 
            // 
            // 
            this.lblPresetValueSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPresetValueSec.Location = new System.Drawing.Point(399, 24);
            this.lblPresetValueSec.Name = "lblPresetValueSec";
            this.lblPresetValueSec.Size = new System.Drawing.Size(50, 19);
            this.lblPresetValueSec.TabIndex = 9;
            this.lblPresetValueSec.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_PRESET_VAL_SEC_50";
            this.lblPresetValueSec.Text = "(sec)";
            // 
            // lblPresetValueMin
            // 
            // 
            // 
            // 
            this.lblPresetValueMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPresetValueMin.Location = new System.Drawing.Point(250, 24);
            this.lblPresetValueMin.Name = "lblPresetValueMin";
            this.lblPresetValueMin.Size = new System.Drawing.Size(50, 19);
            this.lblPresetValueMin.TabIndex = 7;
            this.lblPresetValueMin.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_PRESET_VAL_MIN_50";
            this.lblPresetValueMin.Text = "(min)";
            // 
            // radBtnValue
            // 
            // 
            // 
            // 
            this.radBtnValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radBtnValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radBtnValue.Location = new System.Drawing.Point(19, 25);
            this.radBtnValue.Name = "radBtnValue";
            this.radBtnValue.Size = new System.Drawing.Size(105, 17);
            this.radBtnValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.radBtnValue.TabIndex = 0;
            this.radBtnValue.TabStop = false;
            this.radBtnValue.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_VALUE_50";
            this.radBtnValue.Text = "&Value";
            // 
            // radBtnDevice
            // 
            // 
            // 
            // 
            this.radBtnDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radBtnDevice.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radBtnDevice.Location = new System.Drawing.Point(19, 52);
            this.radBtnDevice.Name = "radBtnDevice";
            this.radBtnDevice.Size = new System.Drawing.Size(146, 17);
            this.radBtnDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.radBtnDevice.TabIndex = 1;
            this.radBtnDevice.TabStop = false;
            this.radBtnDevice.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_DEVICE_50";
            this.radBtnDevice.Text = "&Device Address";
            // 
            // intInputMin
            // 
            // 
            // 
            // 
            this.intInputMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputMin.Location = new System.Drawing.Point(172, 23);
            this.intInputMin.MaxValue = 1092;
            this.intInputMin.MinValue = 0;
            this.intInputMin.Name = "intInputMin";
            this.intInputMin.ShowUpDown = true;
            this.intInputMin.Size = new System.Drawing.Size(70, 21);
            this.intInputMin.TabIndex = 15;
            // 
            // intInput100Msec
            // 
            // 
            // 
            // 
            this.intInput100Msec.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInput100Msec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInput100Msec.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInput100Msec.Location = new System.Drawing.Point(172, 23);
            this.intInput100Msec.MaxValue = 65535;
            this.intInput100Msec.MinValue = 1;
            this.intInput100Msec.Name = "intInput100Msec";
            this.intInput100Msec.ShowUpDown = true;
            this.intInput100Msec.Size = new System.Drawing.Size(70, 21);
            this.intInput100Msec.TabIndex = 14;
            this.intInput100Msec.Value = 1;
            // 
            // lblx100Msec
            // 
            // 
            // 
            // 
            this.lblx100Msec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblx100Msec.Location = new System.Drawing.Point(250, 24);
            this.lblx100Msec.Name = "lblx100Msec";
            this.lblx100Msec.Size = new System.Drawing.Size(95, 19);
            this.lblx100Msec.TabIndex = 11;
            this.lblx100Msec.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_X100MSEC_50";
            this.lblx100Msec.Text = "(x 100 msec)";
            // 
            // intInputTimerAddress
            // 
            // 
            // 
            // 
            this.intInputTimerAddress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTimerAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intInputTimerAddress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputTimerAddress.Location = new System.Drawing.Point(145, 38);
            this.intInputTimerAddress.MaxValue = 31;
            this.intInputTimerAddress.MinValue = 0;
            this.intInputTimerAddress.Name = "intInputTimerAddress";
            this.intInputTimerAddress.ShowUpDown = true;
            this.intInputTimerAddress.Size = new System.Drawing.Size(70, 21);
            this.intInputTimerAddress.TabIndex = 3;
            // 
            // grpBoxUnit
            // 
            this.grpBoxUnit.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBoxUnit.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBoxUnit.Controls.Add(this.radBtnMsec);
            this.grpBoxUnit.Controls.Add(this.radBtnSec);
            this.grpBoxUnit.DrawTitleBox = false;
            this.grpBoxUnit.Location = new System.Drawing.Point(8, 65);
            this.grpBoxUnit.Name = "grpBoxUnit";
            this.grpBoxUnit.Size = new System.Drawing.Size(262, 57);
            // 
            // 
            // 
            this.grpBoxUnit.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxUnit.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpBoxUnit.Style.BackColorGradientAngle = 90;
            this.grpBoxUnit.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxUnit.Style.BorderBottomWidth = 1;
            this.grpBoxUnit.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBoxUnit.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxUnit.Style.BorderLeftWidth = 1;
            this.grpBoxUnit.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxUnit.Style.BorderRightWidth = 1;
            this.grpBoxUnit.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxUnit.Style.BorderTopWidth = 1;
            this.grpBoxUnit.Style.CornerDiameter = 4;
            this.grpBoxUnit.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBoxUnit.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBoxUnit.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpBoxUnit.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpBoxUnit.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBoxUnit.TabIndex = 6;
            this.grpBoxUnit.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_UNIT_50";
            this.grpBoxUnit.Text = "Unit";
            // 
            // radBtnMsec
            // 
            // 
            // 
            // 
            this.radBtnMsec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radBtnMsec.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radBtnMsec.Location = new System.Drawing.Point(134, 6);
            this.radBtnMsec.Name = "radBtnMsec";
            this.radBtnMsec.Size = new System.Drawing.Size(115, 17);
            this.radBtnMsec.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.radBtnMsec.TabIndex = 4;
            this.radBtnMsec.TabStop = false;
            this.radBtnMsec.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_MSEC_50";
            this.radBtnMsec.Text = "100 &msec";
            // 
            // radBtnSec
            // 
            // 
            // 
            // 
            this.radBtnSec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radBtnSec.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radBtnSec.Location = new System.Drawing.Point(16, 6);
            this.radBtnSec.Name = "radBtnSec";
            this.radBtnSec.Size = new System.Drawing.Size(70, 17);
            this.radBtnSec.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.radBtnSec.TabIndex = 3;
            this.radBtnSec.TabStop = false;
            this.radBtnSec.Tag = "TXT=WNV_TIMER_PROPERTIES_GENERAL_SEC_50";
            this.radBtnSec.Text = "&sec";
            // 
            // TimerPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBoxUnit);
            this.Controls.Add(this.intInputTimerAddress);
            this.Controls.Add(this.grpBoxPresetValue);
            this.Controls.Add(this.lblTimerAddress);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.lblPartName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TimerPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(464, 223);
            this.grpBoxPresetValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputPresetValueSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInput100Msec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTimerAddress)).EndInit();
            this.grpBoxUnit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        ///Represents TextBox PartName.
        /// </summary>
        public WindOINV3.Global.WNVTextBoxControl txtPartName;
    }
}
