#region *using域*
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using DevComponents.Editors;

using WindOINV3.Global;
using WindOINV3.Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using UserControls;
#endregion

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    partial class PictureDisplayGeneralTabPage
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureDisplayGeneralTabPage));
            this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.switchingMethodGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.switchingMethodTriggerDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.switchingMethodRepeatChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.switchingMethodIntervalMsLbl = new DevComponents.DotNetBar.LabelX();
            this.intervalIntegerInput = new DevComponents.Editors.IntegerInput();
            this.switchingMethodIntervalLbl = new DevComponents.DotNetBar.LabelX();
            this.switchingMethodTriggerDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.switchingMethodFixedPeriodRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.switchingMethodValueRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.switchingMethodBitRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.switchingMethodTriggerDeviceLbl = new DevComponents.DotNetBar.LabelX();
            this.flashChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dynamicPositionGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dynamicPointYPositionDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dynamicPointXPositionDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dynamicPointYPositionLbl = new DevComponents.DotNetBar.LabelX();
            this.dynamicPointXPositionLbl = new DevComponents.DotNetBar.LabelX();
            this.dynamicPointYPositionDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.dynamicPointXPositionDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.dynamicSizeGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dynamicSizeHeightDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dynamicSizeWidthDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dynamicSizeHeightLbl = new DevComponents.DotNetBar.LabelX();
            this.dynamicSizeWidthLbl = new DevComponents.DotNetBar.LabelX();
            this.dynamicSizeHeightDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.dynamicSizeWidthDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.dynamicPositionChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dynamicSizeChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDynamicRotation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.switchingMethodGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalIntegerInput)).BeginInit();
            this.dynamicPositionGroupPanel.SuspendLayout();
            this.dynamicSizeGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // partNameTxtBx
            // 
            // 
            // 
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.EnableTextEncoding = false;
            this.partNameTxtBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 10);
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.MultilineWithoutEnter = false;
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(303, 21);
            this.partNameTxtBx.TabIndex = 2;
            this.partNameTxtBx.TextEncoding = ((System.Text.Encoding)(resources.GetObject("partNameTxtBx.TextEncoding")));
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(88, 19);
            this.partNameLbl.TabIndex = 1;
            this.partNameLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // switchingMethodGroupPanel
            // 
            this.switchingMethodGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.switchingMethodGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodTriggerDeviceTxtBx);
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodRepeatChkBx);
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodIntervalMsLbl);
            this.switchingMethodGroupPanel.Controls.Add(this.intervalIntegerInput);
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodIntervalLbl);
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodTriggerDeviceBtn);
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodFixedPeriodRb);
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodValueRb);
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodBitRb);
            this.switchingMethodGroupPanel.Controls.Add(this.switchingMethodTriggerDeviceLbl);
            this.switchingMethodGroupPanel.DrawTitleBox = false;
            this.switchingMethodGroupPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodGroupPanel.Location = new System.Drawing.Point(8, 39);
            this.switchingMethodGroupPanel.Name = "switchingMethodGroupPanel";
            this.switchingMethodGroupPanel.Size = new System.Drawing.Size(520, 124);
            // 
            // 
            // 
            this.switchingMethodGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.switchingMethodGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.switchingMethodGroupPanel.Style.BackColorGradientAngle = 90;
            this.switchingMethodGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.switchingMethodGroupPanel.Style.BorderBottomWidth = 1;
            this.switchingMethodGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.switchingMethodGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.switchingMethodGroupPanel.Style.BorderLeftWidth = 1;
            this.switchingMethodGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.switchingMethodGroupPanel.Style.BorderRightWidth = 1;
            this.switchingMethodGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.switchingMethodGroupPanel.Style.BorderTopWidth = 1;
            this.switchingMethodGroupPanel.Style.CornerDiameter = 4;
            this.switchingMethodGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.switchingMethodGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.switchingMethodGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.switchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.switchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodGroupPanel.TabIndex = 3;
            this.switchingMethodGroupPanel.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_SWITCHING_METHOD_50";
            this.switchingMethodGroupPanel.Text = "Switch Method";
            // 
            // switchingMethodTriggerDeviceTxtBx
            // 
            // 
            // 
            // 
            this.switchingMethodTriggerDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.switchingMethodTriggerDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodTriggerDeviceTxtBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodTriggerDeviceTxtBx.Location = new System.Drawing.Point(286, 17);
            this.switchingMethodTriggerDeviceTxtBx.Name = "switchingMethodTriggerDeviceTxtBx";
            this.switchingMethodTriggerDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.switchingMethodTriggerDeviceTxtBx.TabIndex = 8;
            // 
            // switchingMethodRepeatChkBx
            // 
            // 
            // 
            // 
            this.switchingMethodRepeatChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodRepeatChkBx.Enabled = false;
            this.switchingMethodRepeatChkBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodRepeatChkBx.Location = new System.Drawing.Point(133, 77);
            this.switchingMethodRepeatChkBx.Name = "switchingMethodRepeatChkBx";
            this.switchingMethodRepeatChkBx.Size = new System.Drawing.Size(368, 16);
            this.switchingMethodRepeatChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.switchingMethodRepeatChkBx.TabIndex = 13;
            this.switchingMethodRepeatChkBx.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_SWITCHING_METHOD_REPEATE_CHKBX_50";
            this.switchingMethodRepeatChkBx.Text = "&Repeat";
            // 
            // switchingMethodIntervalMsLbl
            // 
            // 
            // 
            // 
            this.switchingMethodIntervalMsLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodIntervalMsLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodIntervalMsLbl.Location = new System.Drawing.Point(279, 51);
            this.switchingMethodIntervalMsLbl.Name = "switchingMethodIntervalMsLbl";
            this.switchingMethodIntervalMsLbl.Size = new System.Drawing.Size(93, 19);
            this.switchingMethodIntervalMsLbl.TabIndex = 12;
            this.switchingMethodIntervalMsLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_SWITCHING_METHOD_INTERVAL_MS_LABLE_50";
            this.switchingMethodIntervalMsLbl.Text = "(x100ms)";
            // 
            // intervalIntegerInput
            // 
            // 
            // 
            // 
            this.intervalIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intervalIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intervalIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intervalIntegerInput.Enabled = false;
            this.intervalIntegerInput.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.intervalIntegerInput.Location = new System.Drawing.Point(206, 50);
            this.intervalIntegerInput.MaxValue = 600;
            this.intervalIntegerInput.MinValue = 2;
            this.intervalIntegerInput.Name = "intervalIntegerInput";
            this.intervalIntegerInput.ShowUpDown = true;
            this.intervalIntegerInput.Size = new System.Drawing.Size(70, 21);
            this.intervalIntegerInput.TabIndex = 11;
            this.intervalIntegerInput.Value = 2;
            // 
            // switchingMethodIntervalLbl
            // 
            // 
            // 
            // 
            this.switchingMethodIntervalLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodIntervalLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodIntervalLbl.Location = new System.Drawing.Point(133, 51);
            this.switchingMethodIntervalLbl.Name = "switchingMethodIntervalLbl";
            this.switchingMethodIntervalLbl.Size = new System.Drawing.Size(66, 19);
            this.switchingMethodIntervalLbl.TabIndex = 10;
            this.switchingMethodIntervalLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_SWITCHING_METHOD_INTERVAL_LABLE_50";
            this.switchingMethodIntervalLbl.Text = "&Interval:";
            // 
            // switchingMethodTriggerDeviceBtn
            // 
            this.switchingMethodTriggerDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.switchingMethodTriggerDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.switchingMethodTriggerDeviceBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodTriggerDeviceBtn.Location = new System.Drawing.Point(485, 17);
            this.switchingMethodTriggerDeviceBtn.Name = "switchingMethodTriggerDeviceBtn";
            this.switchingMethodTriggerDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.switchingMethodTriggerDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.switchingMethodTriggerDeviceBtn.TabIndex = 9;
            this.switchingMethodTriggerDeviceBtn.Text = "...";
            this.switchingMethodTriggerDeviceBtn.ThemeAware = true;
            // 
            // switchingMethodFixedPeriodRb
            // 
            // 
            // 
            // 
            this.switchingMethodFixedPeriodRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodFixedPeriodRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.switchingMethodFixedPeriodRb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodFixedPeriodRb.Location = new System.Drawing.Point(16, 52);
            this.switchingMethodFixedPeriodRb.Name = "switchingMethodFixedPeriodRb";
            this.switchingMethodFixedPeriodRb.Size = new System.Drawing.Size(92, 17);
            this.switchingMethodFixedPeriodRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.switchingMethodFixedPeriodRb.TabIndex = 6;
            this.switchingMethodFixedPeriodRb.TabStop = false;
            this.switchingMethodFixedPeriodRb.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_SWITCHING_METHOD_FIXEDPERIOD_50";
            this.switchingMethodFixedPeriodRb.Text = "&Fixed Period";
            // 
            // switchingMethodValueRb
            // 
            // 
            // 
            // 
            this.switchingMethodValueRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodValueRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.switchingMethodValueRb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodValueRb.Location = new System.Drawing.Point(16, 29);
            this.switchingMethodValueRb.Name = "switchingMethodValueRb";
            this.switchingMethodValueRb.Size = new System.Drawing.Size(102, 17);
            this.switchingMethodValueRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.switchingMethodValueRb.TabIndex = 5;
            this.switchingMethodValueRb.TabStop = false;
            this.switchingMethodValueRb.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_SWITCHING_METHOD_VALUE_50";
            this.switchingMethodValueRb.Text = "&Value";
            // 
            // switchingMethodBitRb
            // 
            // 
            // 
            // 
            this.switchingMethodBitRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodBitRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.switchingMethodBitRb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodBitRb.Location = new System.Drawing.Point(16, 6);
            this.switchingMethodBitRb.Name = "switchingMethodBitRb";
            this.switchingMethodBitRb.Size = new System.Drawing.Size(118, 17);
            this.switchingMethodBitRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.switchingMethodBitRb.TabIndex = 4;
            this.switchingMethodBitRb.TabStop = false;
            this.switchingMethodBitRb.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_SWITCHING_METHOD_BIT_50";
            this.switchingMethodBitRb.Text = "&Bit";
            // 
            // switchingMethodTriggerDeviceLbl
            // 
            // 
            // 
            // 
            this.switchingMethodTriggerDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchingMethodTriggerDeviceLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.switchingMethodTriggerDeviceLbl.Location = new System.Drawing.Point(133, 17);
            this.switchingMethodTriggerDeviceLbl.Name = "switchingMethodTriggerDeviceLbl";
            this.switchingMethodTriggerDeviceLbl.Size = new System.Drawing.Size(140, 19);
            this.switchingMethodTriggerDeviceLbl.TabIndex = 7;
            this.switchingMethodTriggerDeviceLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_SWITCHING_METHOD_TRIGGER_DEVICE_LABLE_5" +
    "0";
            this.switchingMethodTriggerDeviceLbl.Text = "&Trigger Device Address:";
            // 
            // flashChkBx
            // 
            // 
            // 
            // 
            this.flashChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.flashChkBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.flashChkBx.Location = new System.Drawing.Point(8, 169);
            this.flashChkBx.Name = "flashChkBx";
            this.flashChkBx.Size = new System.Drawing.Size(121, 16);
            this.flashChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.flashChkBx.TabIndex = 14;
            this.flashChkBx.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_FLASH_CHKBX_50";
            this.flashChkBx.Text = "&Flash";
            // 
            // dynamicPositionGroupPanel
            // 
            this.dynamicPositionGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.dynamicPositionGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dynamicPositionGroupPanel.Controls.Add(this.dynamicPointYPositionDeviceTxtBx);
            this.dynamicPositionGroupPanel.Controls.Add(this.dynamicPointXPositionDeviceTxtBx);
            this.dynamicPositionGroupPanel.Controls.Add(this.dynamicPointYPositionLbl);
            this.dynamicPositionGroupPanel.Controls.Add(this.dynamicPointXPositionLbl);
            this.dynamicPositionGroupPanel.Controls.Add(this.dynamicPointYPositionDeviceBtn);
            this.dynamicPositionGroupPanel.Controls.Add(this.dynamicPointXPositionDeviceBtn);
            this.dynamicPositionGroupPanel.DrawTitleBox = false;
            this.dynamicPositionGroupPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicPositionGroupPanel.Location = new System.Drawing.Point(8, 199);
            this.dynamicPositionGroupPanel.Name = "dynamicPositionGroupPanel";
            this.dynamicPositionGroupPanel.Size = new System.Drawing.Size(520, 80);
            // 
            // 
            // 
            this.dynamicPositionGroupPanel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.dynamicPositionGroupPanel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.dynamicPositionGroupPanel.Style.BackColorGradientAngle = 90;
            this.dynamicPositionGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dynamicPositionGroupPanel.Style.BorderBottomWidth = 1;
            this.dynamicPositionGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dynamicPositionGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dynamicPositionGroupPanel.Style.BorderLeftWidth = 1;
            this.dynamicPositionGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dynamicPositionGroupPanel.Style.BorderRightWidth = 1;
            this.dynamicPositionGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dynamicPositionGroupPanel.Style.BorderTopWidth = 1;
            this.dynamicPositionGroupPanel.Style.CornerDiameter = 4;
            this.dynamicPositionGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.dynamicPositionGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.dynamicPositionGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.dynamicPositionGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dynamicPositionGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicPositionGroupPanel.TabIndex = 16;
            this.dynamicPositionGroupPanel.Tag = "";
            this.dynamicPositionGroupPanel.Visible = false;
            // 
            // dynamicPointYPositionDeviceTxtBx
            // 
            // 
            // 
            // 
            this.dynamicPointYPositionDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.dynamicPointYPositionDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicPointYPositionDeviceTxtBx.Enabled = false;
            this.dynamicPointYPositionDeviceTxtBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicPointYPositionDeviceTxtBx.Location = new System.Drawing.Point(133, 40);
            this.dynamicPointYPositionDeviceTxtBx.Name = "dynamicPointYPositionDeviceTxtBx";
            this.dynamicPointYPositionDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.dynamicPointYPositionDeviceTxtBx.TabIndex = 21;
            // 
            // dynamicPointXPositionDeviceTxtBx
            // 
            // 
            // 
            // 
            this.dynamicPointXPositionDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.dynamicPointXPositionDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicPointXPositionDeviceTxtBx.Enabled = false;
            this.dynamicPointXPositionDeviceTxtBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicPointXPositionDeviceTxtBx.Location = new System.Drawing.Point(133, 13);
            this.dynamicPointXPositionDeviceTxtBx.Name = "dynamicPointXPositionDeviceTxtBx";
            this.dynamicPointXPositionDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.dynamicPointXPositionDeviceTxtBx.TabIndex = 18;
            // 
            // dynamicPointYPositionLbl
            // 
            // 
            // 
            // 
            this.dynamicPointYPositionLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicPointYPositionLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicPointYPositionLbl.Location = new System.Drawing.Point(16, 41);
            this.dynamicPointYPositionLbl.Name = "dynamicPointYPositionLbl";
            this.dynamicPointYPositionLbl.Size = new System.Drawing.Size(69, 19);
            this.dynamicPointYPositionLbl.TabIndex = 20;
            this.dynamicPointYPositionLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_DYNAMIC_POSITION_YPOINT_LABLE_50";
            this.dynamicPointYPositionLbl.Text = "&Y Point:";
            // 
            // dynamicPointXPositionLbl
            // 
            // 
            // 
            // 
            this.dynamicPointXPositionLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicPointXPositionLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicPointXPositionLbl.Location = new System.Drawing.Point(16, 14);
            this.dynamicPointXPositionLbl.Name = "dynamicPointXPositionLbl";
            this.dynamicPointXPositionLbl.Size = new System.Drawing.Size(69, 19);
            this.dynamicPointXPositionLbl.TabIndex = 17;
            this.dynamicPointXPositionLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_DYNAMIC_POSITION_XPOINT_LABLE_50";
            this.dynamicPointXPositionLbl.Text = "&X Point:";
            // 
            // dynamicPointYPositionDeviceBtn
            // 
            this.dynamicPointYPositionDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.dynamicPointYPositionDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.dynamicPointYPositionDeviceBtn.Enabled = false;
            this.dynamicPointYPositionDeviceBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicPointYPositionDeviceBtn.Location = new System.Drawing.Point(332, 40);
            this.dynamicPointYPositionDeviceBtn.Name = "dynamicPointYPositionDeviceBtn";
            this.dynamicPointYPositionDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.dynamicPointYPositionDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dynamicPointYPositionDeviceBtn.TabIndex = 22;
            this.dynamicPointYPositionDeviceBtn.Text = "...";
            this.dynamicPointYPositionDeviceBtn.ThemeAware = true;
            // 
            // dynamicPointXPositionDeviceBtn
            // 
            this.dynamicPointXPositionDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.dynamicPointXPositionDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.dynamicPointXPositionDeviceBtn.Enabled = false;
            this.dynamicPointXPositionDeviceBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicPointXPositionDeviceBtn.Location = new System.Drawing.Point(332, 13);
            this.dynamicPointXPositionDeviceBtn.Name = "dynamicPointXPositionDeviceBtn";
            this.dynamicPointXPositionDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.dynamicPointXPositionDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dynamicPointXPositionDeviceBtn.TabIndex = 19;
            this.dynamicPointXPositionDeviceBtn.Text = "...";
            this.dynamicPointXPositionDeviceBtn.ThemeAware = true;
            // 
            // dynamicSizeGroupPanel
            // 
            this.dynamicSizeGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.dynamicSizeGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dynamicSizeGroupPanel.Controls.Add(this.dynamicSizeHeightDeviceTxtBx);
            this.dynamicSizeGroupPanel.Controls.Add(this.dynamicSizeWidthDeviceTxtBx);
            this.dynamicSizeGroupPanel.Controls.Add(this.dynamicSizeHeightLbl);
            this.dynamicSizeGroupPanel.Controls.Add(this.dynamicSizeWidthLbl);
            this.dynamicSizeGroupPanel.Controls.Add(this.dynamicSizeHeightDeviceBtn);
            this.dynamicSizeGroupPanel.Controls.Add(this.dynamicSizeWidthDeviceBtn);
            this.dynamicSizeGroupPanel.DrawTitleBox = false;
            this.dynamicSizeGroupPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicSizeGroupPanel.Location = new System.Drawing.Point(8, 294);
            this.dynamicSizeGroupPanel.Name = "dynamicSizeGroupPanel";
            this.dynamicSizeGroupPanel.Size = new System.Drawing.Size(520, 80);
            // 
            // 
            // 
            this.dynamicSizeGroupPanel.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.dynamicSizeGroupPanel.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.dynamicSizeGroupPanel.Style.BackColorGradientAngle = 90;
            this.dynamicSizeGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dynamicSizeGroupPanel.Style.BorderBottomWidth = 1;
            this.dynamicSizeGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dynamicSizeGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dynamicSizeGroupPanel.Style.BorderLeftWidth = 1;
            this.dynamicSizeGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dynamicSizeGroupPanel.Style.BorderRightWidth = 1;
            this.dynamicSizeGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dynamicSizeGroupPanel.Style.BorderTopWidth = 1;
            this.dynamicSizeGroupPanel.Style.CornerDiameter = 4;
            this.dynamicSizeGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.dynamicSizeGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.dynamicSizeGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.dynamicSizeGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dynamicSizeGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicSizeGroupPanel.TabIndex = 24;
            this.dynamicSizeGroupPanel.Tag = "";
            this.dynamicSizeGroupPanel.Visible = false;
            // 
            // dynamicSizeHeightDeviceTxtBx
            // 
            // 
            // 
            // 
            this.dynamicSizeHeightDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.dynamicSizeHeightDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicSizeHeightDeviceTxtBx.Enabled = false;
            this.dynamicSizeHeightDeviceTxtBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicSizeHeightDeviceTxtBx.Location = new System.Drawing.Point(133, 40);
            this.dynamicSizeHeightDeviceTxtBx.Name = "dynamicSizeHeightDeviceTxtBx";
            this.dynamicSizeHeightDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.dynamicSizeHeightDeviceTxtBx.TabIndex = 29;
            // 
            // dynamicSizeWidthDeviceTxtBx
            // 
            // 
            // 
            // 
            this.dynamicSizeWidthDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.dynamicSizeWidthDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicSizeWidthDeviceTxtBx.Enabled = false;
            this.dynamicSizeWidthDeviceTxtBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicSizeWidthDeviceTxtBx.Location = new System.Drawing.Point(133, 13);
            this.dynamicSizeWidthDeviceTxtBx.Name = "dynamicSizeWidthDeviceTxtBx";
            this.dynamicSizeWidthDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.dynamicSizeWidthDeviceTxtBx.TabIndex = 26;
            // 
            // dynamicSizeHeightLbl
            // 
            // 
            // 
            // 
            this.dynamicSizeHeightLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicSizeHeightLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicSizeHeightLbl.Location = new System.Drawing.Point(16, 41);
            this.dynamicSizeHeightLbl.Name = "dynamicSizeHeightLbl";
            this.dynamicSizeHeightLbl.Size = new System.Drawing.Size(69, 19);
            this.dynamicSizeHeightLbl.TabIndex = 28;
            this.dynamicSizeHeightLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_DYNAMIC_SIZE_HEIGHT_LABLE_50";
            this.dynamicSizeHeightLbl.Text = "&Height:";
            // 
            // dynamicSizeWidthLbl
            // 
            // 
            // 
            // 
            this.dynamicSizeWidthLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicSizeWidthLbl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicSizeWidthLbl.Location = new System.Drawing.Point(16, 14);
            this.dynamicSizeWidthLbl.Name = "dynamicSizeWidthLbl";
            this.dynamicSizeWidthLbl.Size = new System.Drawing.Size(69, 19);
            this.dynamicSizeWidthLbl.TabIndex = 25;
            this.dynamicSizeWidthLbl.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_DYNAMIC_SIZE_WIDTH_LABLE_50";
            this.dynamicSizeWidthLbl.Text = "&Width:";
            // 
            // dynamicSizeHeightDeviceBtn
            // 
            this.dynamicSizeHeightDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.dynamicSizeHeightDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.dynamicSizeHeightDeviceBtn.Enabled = false;
            this.dynamicSizeHeightDeviceBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicSizeHeightDeviceBtn.Location = new System.Drawing.Point(332, 40);
            this.dynamicSizeHeightDeviceBtn.Name = "dynamicSizeHeightDeviceBtn";
            this.dynamicSizeHeightDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.dynamicSizeHeightDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dynamicSizeHeightDeviceBtn.TabIndex = 30;
            this.dynamicSizeHeightDeviceBtn.Text = "...";
            this.dynamicSizeHeightDeviceBtn.ThemeAware = true;
            // 
            // dynamicSizeWidthDeviceBtn
            // 
            this.dynamicSizeWidthDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.dynamicSizeWidthDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.dynamicSizeWidthDeviceBtn.Enabled = false;
            this.dynamicSizeWidthDeviceBtn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicSizeWidthDeviceBtn.Location = new System.Drawing.Point(332, 13);
            this.dynamicSizeWidthDeviceBtn.Name = "dynamicSizeWidthDeviceBtn";
            this.dynamicSizeWidthDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.dynamicSizeWidthDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dynamicSizeWidthDeviceBtn.TabIndex = 27;
            this.dynamicSizeWidthDeviceBtn.Text = "...";
            this.dynamicSizeWidthDeviceBtn.ThemeAware = true;
            // 
            // dynamicPositionChkBx
            // 
            // 
            // 
            // 
            this.dynamicPositionChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicPositionChkBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicPositionChkBx.Location = new System.Drawing.Point(12, 191);
            this.dynamicPositionChkBx.Name = "dynamicPositionChkBx";
            this.dynamicPositionChkBx.Size = new System.Drawing.Size(120, 16);
            this.dynamicPositionChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dynamicPositionChkBx.TabIndex = 15;
            this.dynamicPositionChkBx.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_DYNAMIC_POSITION_50";
            this.dynamicPositionChkBx.Text = "Dynamic Po&sition";
            this.dynamicPositionChkBx.Visible = false;
            // 
            // dynamicSizeChkBx
            // 
            // 
            // 
            // 
            this.dynamicSizeChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dynamicSizeChkBx.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dynamicSizeChkBx.Location = new System.Drawing.Point(12, 285);
            this.dynamicSizeChkBx.Name = "dynamicSizeChkBx";
            this.dynamicSizeChkBx.Size = new System.Drawing.Size(120, 16);
            this.dynamicSizeChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dynamicSizeChkBx.TabIndex = 23;
            this.dynamicSizeChkBx.Tag = "TXT=WNV_PICTURE_DISPLAY_PROPERTIES_GENERAL_DYNAMIC_SIZE_50";
            this.dynamicSizeChkBx.Text = "Dynamic Si&ze";
            this.dynamicSizeChkBx.Visible = false;
            // 
            // chkDynamicRotation
            // 
            // 
            // 
            // 
            this.chkDynamicRotation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDynamicRotation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkDynamicRotation.Location = new System.Drawing.Point(8, 384);
            this.chkDynamicRotation.Name = "chkDynamicRotation";
            this.chkDynamicRotation.Size = new System.Drawing.Size(130, 16);
            this.chkDynamicRotation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDynamicRotation.TabIndex = 31;
            this.chkDynamicRotation.Tag = "TXT=WNV_PICTUREDISPLAY_DYNAMIC_ROTATION_50";
            this.chkDynamicRotation.Text = "Dynamic R&otation";
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Enabled = false;
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnEdit.Location = new System.Drawing.Point(143, 380);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(65, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 32;
            this.btnEdit.Tag = "TXT=WNV_PICTUREDISPLAY_EDIT_50";
            this.btnEdit.Text = "&Edit…";
            this.btnEdit.ThemeAware = true;
            // 
            // PictureDisplayGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.chkDynamicRotation);
            this.Controls.Add(this.dynamicSizeChkBx);
            this.Controls.Add(this.dynamicPositionChkBx);
            this.Controls.Add(this.dynamicSizeGroupPanel);
            this.Controls.Add(this.dynamicPositionGroupPanel);
            this.Controls.Add(this.flashChkBx);
            this.Controls.Add(this.switchingMethodGroupPanel);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PictureDisplayGeneralTabPage";
            this.Size = new System.Drawing.Size(537, 415);
            this.switchingMethodGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intervalIntegerInput)).EndInit();
            this.dynamicPositionGroupPanel.ResumeLayout(false);
            this.dynamicSizeGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;

        private DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.DotNetBar.Controls.GroupPanel switchingMethodGroupPanel;
        public DevComponents.DotNetBar.ButtonX switchingMethodTriggerDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX switchingMethodTriggerDeviceTxtBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX switchingMethodFixedPeriodRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX switchingMethodValueRb;
        public DevComponents.DotNetBar.Controls.CheckBoxX switchingMethodBitRb;
        public DevComponents.DotNetBar.LabelX switchingMethodTriggerDeviceLbl;
        public DevComponents.DotNetBar.LabelX switchingMethodIntervalLbl;
        public DevComponents.Editors.IntegerInput intervalIntegerInput;
        public DevComponents.DotNetBar.LabelX switchingMethodIntervalMsLbl;
        public DevComponents.DotNetBar.Controls.CheckBoxX switchingMethodRepeatChkBx;

        public DevComponents.DotNetBar.Controls.CheckBoxX flashChkBx;

        public DevComponents.DotNetBar.Controls.GroupPanel dynamicPositionGroupPanel;
        public DevComponents.DotNetBar.Controls.GroupPanel dynamicSizeGroupPanel;
        private DevComponents.DotNetBar.LabelX dynamicPointXPositionLbl;
        private DevComponents.DotNetBar.LabelX dynamicPointYPositionLbl;
        public DevComponents.DotNetBar.ButtonX dynamicPointYPositionDeviceBtn;
        public DevComponents.DotNetBar.ButtonX dynamicPointXPositionDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX dynamicPointYPositionDeviceTxtBx;
        public DevComponents.DotNetBar.Controls.TextBoxX dynamicPointXPositionDeviceTxtBx;
        private DevComponents.DotNetBar.LabelX dynamicSizeHeightLbl;
        private DevComponents.DotNetBar.LabelX dynamicSizeWidthLbl;
        public DevComponents.DotNetBar.ButtonX dynamicSizeHeightDeviceBtn;
        public DevComponents.DotNetBar.ButtonX dynamicSizeWidthDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX dynamicSizeHeightDeviceTxtBx;
        public DevComponents.DotNetBar.Controls.TextBoxX dynamicSizeWidthDeviceTxtBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX dynamicPositionChkBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX dynamicSizeChkBx;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDynamicRotation;
        public DevComponents.DotNetBar.ButtonX btnEdit;
    }
}
