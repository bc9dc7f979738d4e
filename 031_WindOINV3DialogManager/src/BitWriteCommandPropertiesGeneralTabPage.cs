/*
 * Lays out a fixed-position settings panel for a bit-write command: part name, action mode,
 * destination address with write count, and a Source Data group holding a source address and
 * transfer count. The hosting dialog fills and reads these public control fields directly, since
 * nothing here wires events or validates input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
    public class BitWriteCommandPropertiesGeneralTabPage : UserControl
    {
        private System.ComponentModel.IContainer components;
        public LabelX partNameLbl;
        public DevComponents.DotNetBar.Controls.ComboBoxEx actionModeCmbBx;
        private LabelX actionModeLbl;
        public ButtonX destinationDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX destinationDeviceTxtBx;
        private LabelX destinationDeviceLbl;
        public DevComponents.Editors.IntegerInput writeIntegerInput;
        public LabelX writeLbl;
        public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;
        public DevComponents.DotNetBar.Controls.GroupPanel SourceDataGroupPanel;
        public DevComponents.Editors.IntegerInput sourceDataTransferIntegerInput;
        public ButtonX sourceDataDeviceBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX sourceDataDeviceTxtBx;
        private LabelX sourceDataTransferLbl;
        private LabelX sourceDataDeviceLbl;

        public BitWriteCommandPropertiesGeneralTabPage()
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

        /// <summary>
        /// Layout is suspended and both integer inputs begin initialization before any property is
        /// set, so that each input's range and starting value (1 to 64, starting at 1) apply as one
        /// batch. The matching EndInit and ResumeLayout calls at the end close that batch.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitWriteCommandPropertiesGeneralTabPage));
            this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.actionModeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.actionModeLbl = new DevComponents.DotNetBar.LabelX();
            this.destinationDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.destinationDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.destinationDeviceLbl = new DevComponents.DotNetBar.LabelX();
            this.writeIntegerInput = new DevComponents.Editors.IntegerInput();
            this.writeLbl = new DevComponents.DotNetBar.LabelX();
            this.SourceDataGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sourceDataDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sourceDataTransferIntegerInput = new DevComponents.Editors.IntegerInput();
            this.sourceDataDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.sourceDataTransferLbl = new DevComponents.DotNetBar.LabelX();
            this.sourceDataDeviceLbl = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.writeIntegerInput)).BeginInit();
            this.SourceDataGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataTransferIntegerInput)).BeginInit();
            this.SuspendLayout();
            // partNameTxtBx
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.MaxByteLength = 20U;
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 3;
            // partNameLbl
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(92, 19);
            this.partNameLbl.TabIndex = 1;
            this.partNameLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // actionModeCmbBx
            this.actionModeCmbBx.DisplayMember = "Text";
            this.actionModeCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.actionModeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionModeCmbBx.FormattingEnabled = true;
            this.actionModeCmbBx.ItemHeight = 15;
            this.actionModeCmbBx.Location = new System.Drawing.Point(176, 38);
            this.actionModeCmbBx.Name = "actionModeCmbBx";
            this.actionModeCmbBx.Size = new System.Drawing.Size(172, 21);
            this.actionModeCmbBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.actionModeCmbBx.TabIndex = 7;
            // actionModeLbl
            this.actionModeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.actionModeLbl.Location = new System.Drawing.Point(8, 39);
            this.actionModeLbl.Name = "actionModeLbl";
            this.actionModeLbl.Size = new System.Drawing.Size(162, 19);
            this.actionModeLbl.TabIndex = 6;
            this.actionModeLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_ACTION_MODE_LABEL_50";
            this.actionModeLbl.Text = "&Action Mode:";
            // destinationDeviceBtn
            this.destinationDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.destinationDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.destinationDeviceBtn.Location = new System.Drawing.Point(375, 65);
            this.destinationDeviceBtn.Name = "destinationDeviceBtn";
            this.destinationDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.destinationDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.destinationDeviceBtn.TabIndex = 12;
            this.destinationDeviceBtn.Text = "...";
            this.destinationDeviceBtn.ThemeAware = true;
            // destinationDeviceTxtBx
            this.destinationDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.destinationDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceTxtBx.Location = new System.Drawing.Point(176, 65);
            this.destinationDeviceTxtBx.Name = "destinationDeviceTxtBx";
            this.destinationDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.destinationDeviceTxtBx.TabIndex = 11;
            // destinationDeviceLbl
            this.destinationDeviceLbl.BackColor = System.Drawing.SystemColors.Control;
            this.destinationDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceLbl.Location = new System.Drawing.Point(8, 66);
            this.destinationDeviceLbl.Name = "destinationDeviceLbl";
            this.destinationDeviceLbl.Size = new System.Drawing.Size(162, 19);
            this.destinationDeviceLbl.TabIndex = 10;
            this.destinationDeviceLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_DESTINATION_DEVICE_LABEL_50";
            this.destinationDeviceLbl.Text = "&Destination Device Address:";
            // writeIntegerInput
            this.writeIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.writeIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.writeIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.writeIntegerInput.Location = new System.Drawing.Point(500, 65);
            this.writeIntegerInput.MaxValue = 64;
            this.writeIntegerInput.MinValue = 1;
            this.writeIntegerInput.Name = "writeIntegerInput";
            this.writeIntegerInput.ShowUpDown = true;
            this.writeIntegerInput.Size = new System.Drawing.Size(70, 21);
            this.writeIntegerInput.TabIndex = 14;
            this.writeIntegerInput.Value = 1;
            // writeLbl
            this.writeLbl.BackColor = System.Drawing.SystemColors.Control;
            this.writeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.writeLbl.Location = new System.Drawing.Point(418, 66);
            this.writeLbl.Name = "writeLbl";
            this.writeLbl.Size = new System.Drawing.Size(66, 19);
            this.writeLbl.TabIndex = 13;
            this.writeLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_WRITE_LABEL_50";
            this.writeLbl.Text = "&Write:";
            // SourceDataGroupPanel
            this.SourceDataGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.SourceDataGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataDeviceTxtBx);
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataTransferIntegerInput);
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataDeviceBtn);
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataTransferLbl);
            this.SourceDataGroupPanel.Controls.Add(this.sourceDataDeviceLbl);
            this.SourceDataGroupPanel.DrawTitleBox = false;
            this.SourceDataGroupPanel.Location = new System.Drawing.Point(8, 87);
            this.SourceDataGroupPanel.Name = "SourceDataGroupPanel";
            this.SourceDataGroupPanel.Size = new System.Drawing.Size(562, 88);
            this.SourceDataGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.SourceDataGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.SourceDataGroupPanel.Style.BackColorGradientAngle = 90;
            this.SourceDataGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.SourceDataGroupPanel.Style.BorderBottomWidth = 1;
            this.SourceDataGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.SourceDataGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.SourceDataGroupPanel.Style.BorderLeftWidth = 1;
            this.SourceDataGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.SourceDataGroupPanel.Style.BorderRightWidth = 1;
            this.SourceDataGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.SourceDataGroupPanel.Style.BorderTopWidth = 1;
            this.SourceDataGroupPanel.Style.CornerDiameter = 4;
            this.SourceDataGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.SourceDataGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.SourceDataGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.SourceDataGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SourceDataGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SourceDataGroupPanel.TabIndex = 15;
            this.SourceDataGroupPanel.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_SOURCE_DATA_50";
            this.SourceDataGroupPanel.Text = "Source Data";
            // sourceDataDeviceTxtBx
            this.sourceDataDeviceTxtBx.AcceptsTab = true;
            this.sourceDataDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataDeviceTxtBx.Location = new System.Drawing.Point(165, 5);
            this.sourceDataDeviceTxtBx.Name = "sourceDataDeviceTxtBx";
            this.sourceDataDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.sourceDataDeviceTxtBx.TabIndex = 1;
            // sourceDataTransferIntegerInput
            this.sourceDataTransferIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sourceDataTransferIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataTransferIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sourceDataTransferIntegerInput.Location = new System.Drawing.Point(165, 32);
            this.sourceDataTransferIntegerInput.MaxValue = 64;
            this.sourceDataTransferIntegerInput.MinValue = 1;
            this.sourceDataTransferIntegerInput.Name = "sourceDataTransferIntegerInput";
            this.sourceDataTransferIntegerInput.ShowUpDown = true;
            this.sourceDataTransferIntegerInput.Size = new System.Drawing.Size(70, 21);
            this.sourceDataTransferIntegerInput.TabIndex = 5;
            this.sourceDataTransferIntegerInput.Value = 1;
            // sourceDataDeviceBtn
            this.sourceDataDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.sourceDataDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.sourceDataDeviceBtn.Location = new System.Drawing.Point(364, 5);
            this.sourceDataDeviceBtn.Name = "sourceDataDeviceBtn";
            this.sourceDataDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.sourceDataDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sourceDataDeviceBtn.TabIndex = 3;
            this.sourceDataDeviceBtn.Text = "...";
            this.sourceDataDeviceBtn.ThemeAware = true;
            // sourceDataTransferLbl
            this.sourceDataTransferLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataTransferLbl.Location = new System.Drawing.Point(16, 31);
            this.sourceDataTransferLbl.Name = "sourceDataTransferLbl";
            this.sourceDataTransferLbl.Size = new System.Drawing.Size(121, 19);
            this.sourceDataTransferLbl.TabIndex = 4;
            this.sourceDataTransferLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_TRANSFER_LABEL_50";
            this.sourceDataTransferLbl.Text = "&Transfer:";
            // sourceDataDeviceLbl
            this.sourceDataDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataDeviceLbl.Location = new System.Drawing.Point(16, 6);
            this.sourceDataDeviceLbl.Name = "sourceDataDeviceLbl";
            this.sourceDataDeviceLbl.Size = new System.Drawing.Size(143, 19);
            this.sourceDataDeviceLbl.TabIndex = 0;
            this.sourceDataDeviceLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_DEVICE_LABLE_50";
            this.sourceDataDeviceLbl.Text = "D&evice Address:";
            // BitWriteCommandPropertiesGeneralTabPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.destinationDeviceTxtBx);
            this.Controls.Add(this.SourceDataGroupPanel);
            this.Controls.Add(this.writeIntegerInput);
            this.Controls.Add(this.writeLbl);
            this.Controls.Add(this.destinationDeviceBtn);
            this.Controls.Add(this.destinationDeviceLbl);
            this.Controls.Add(this.actionModeCmbBx);
            this.Controls.Add(this.actionModeLbl);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "BitWriteCommandPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(585, 197);
            ((System.ComponentModel.ISupportInitialize)(this.writeIntegerInput)).EndInit();
            this.SourceDataGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataTransferIntegerInput)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
