namespace WindOINV3.DialogManager
{
    public class WordWriteCommandPropertiesGeneralTabPage : WordButtonPropertiesGeneralTabPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public WordWriteCommandPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2OffDataIntInpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2OnDataIntInpt)).BeginInit();
            this.sourceDataOrSource2GroupPanel.SuspendLayout();
            this.destinationDevice2GroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2TransferIntInpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationDeviceWriteIntInpt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2ValueIntInpt)).BeginInit();
            this.viewSwitchingMethodGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Size = new System.Drawing.Size(96, 19);
            // 
            // onTextBtn
            // 
            this.onTextBtn.Visible = false;
            // 
            // source1TxtBx
            // 
            // 
            // 
            // 
            this.source1TxtBx.Border.Class = "TextBoxBorder";
            this.source1TxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2DeviceRb
            // 
            this.sourceDataOrSource2DeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2ValueRb
            // 
            this.sourceDataOrSource2ValueRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2GroupPanel
            // 
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.sourceDataOrSource2GroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.sourceDataOrSource2GroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // destinationDevice2GroupPanel
            // 
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.destinationDevice2GroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.destinationDevice2GroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2HexChkBx
            // 
            this.sourceDataOrSource2HexChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2UseRefDevChkBx
            // 
            this.sourceDataOrSource2UseRefDevChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            // 
            // 
            // 
            this.sourceDataOrSource2TransferIntInpt.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sourceDataOrSource2TransferIntInpt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2TransferIntInpt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            // 
            // destinationDeviceTxtBx
            // 
            // 
            // 
            // 
            this.destinationDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.destinationDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // destinationDeviceUseRefDevChkBx
            // 
            this.destinationDeviceUseRefDevChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // destinationDeviceUseRefDevTxtBx
            // 
            // 
            // 
            // 
            this.destinationDeviceUseRefDevTxtBx.Border.Class = "TextBoxBorder";
            this.destinationDeviceUseRefDevTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            // 
            // 
            // 
            this.destinationDeviceWriteIntInpt.BackgroundStyle.Class = "DateTimeInputBackground";
            this.destinationDeviceWriteIntInpt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceWriteIntInpt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            // 
            // viewSwitchingMethodDeviceTxtBx
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.viewSwitchingMethodDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // offTextBtn
            // 
            this.offTextBtn.Visible = false;
            // 
            // 
            // 
            this.dataTypeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.source1Lbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2DeviceTxtBx
            // 
            // 
            // 
            // 
            this.sourceDataOrSource2DeviceTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2DeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2UseRefDevtxtBx
            // 
            // 
            // 
            // 
            this.sourceDataOrSource2UseRefDevtxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2UseRefDevtxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            // 
            // 
            // 
            this.sourceDataOrSource2TransferLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.destinationDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.destinationDeviceWriteLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.sourceDataOrSource2OffDataLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.sourceDataOrSource2OnDataLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.viewSwitchingMethodButtonRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.viewSwitchingMethodNoImageRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewSwitchingMethodDeviceRb
            // 
            this.viewSwitchingMethodDeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewSwitchingMethodGroupPanel
            // 
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.Visible = false;
            // 
            // sourceDataOrSource2ValueTxtBx
            // 
            // 
            // 
            // 
            this.sourceDataOrSource2ValueTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2ValueTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2OnDataTxtBx
            // 
            // 
            // 
            // 
            this.sourceDataOrSource2OnDataTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2OnDataTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sourceDataOrSource2OffDataTxtBx
            // 
            // 
            // 
            // 
            this.sourceDataOrSource2OffDataTxtBx.Border.Class = "TextBoxBorder";
            this.sourceDataOrSource2OffDataTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // partNameTxtBx
            // 
            // 
            // 
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // WordWriteCommandPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WordWriteCommandPropertiesGeneralTabPage";
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2OffDataIntInpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2OnDataIntInpt)).EndInit();
            this.sourceDataOrSource2GroupPanel.ResumeLayout(false);
            this.destinationDevice2GroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2TransferIntInpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationDeviceWriteIntInpt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDataOrSource2ValueIntInpt)).EndInit();
            this.viewSwitchingMethodGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
