/*
 * Adapts the inherited screen-switch button general tab for a command by restyling and moving its
 * existing controls and hiding the on/off text buttons. The constructor runs InitializeComponent,
 * which suspends layout and begins init on the numeric inputs, applies settings, then ends init
 * and resumes layout.
 */
namespace WindOINV3.DialogManager
{
    using System.Windows.Forms;

    public class GOTOScreenCommandPropertiesGeneralTabPage : GOTOScreenButtonPropertiesGeneralTabPage
    {
        private System.ComponentModel.IContainer components;

        public GOTOScreenCommandPropertiesGeneralTabPage()
        {
            this.InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs after the local container so the base page releases its own controls last.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.sourceDataOrSource2GroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ipScreenNoInput)).BeginInit();
            this.viewSwitchingMethodGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ipCoordinateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ipCoordinateX)).BeginInit();
            this.SuspendLayout();
            // 
            // ipScreenNoInput
            // 
            this.ipScreenNoInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScreenNoInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScreenNoInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScreenNoInput.Location = new System.Drawing.Point(133, 4);
            this.ipScreenNoInput.Margin = new System.Windows.Forms.Padding(2);
            // 
            // lblScreenNo
            // 
            this.lblScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenNo.Margin = new System.Windows.Forms.Padding(2);
            this.lblScreenNo.Size = new System.Drawing.Size(86, 15);
            // 
            // chkUseReferenceDevice
            // 
            this.chkUseReferenceDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseReferenceDevice.Location = new System.Drawing.Point(133, 34);
            this.chkUseReferenceDevice.Margin = new System.Windows.Forms.Padding(2);
            //
            // sourceDataOrSource2GroupPanel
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
            this.sourceDataOrSource2GroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2GroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sourceDataOrSource2GroupPanel.Text = "WNV_GOTOSCREEN_BUTTON_PROPERTIES_GENERAL_GOTOSCREENGROUP_SETUP_50";
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // onTextBtn
            // 
            this.onTextBtn.ThemeAware = true;
            this.onTextBtn.Visible = false;
            // 
            // offTextBtn
            // 
            this.offTextBtn.ThemeAware = true;
            this.offTextBtn.Visible = false;
            // 
            // actionModeLbl
            // 
            this.actionModeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // partNameTxtBx
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnReferenceDevice
            // 
            this.btnReferenceDevice.ThemeAware = true;
            // 
            // txtReferenceDevice
            //
            this.txtReferenceDevice.Border.Class = "TextBoxBorder";
            this.txtReferenceDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnUseRefDeviceX
            // 
            this.btnUseRefDeviceX.ThemeAware = true;
            // 
            // txtUseRefDeviceX
            // 
            this.txtUseRefDeviceX.Border.Class = "TextBoxBorder";
            this.txtUseRefDeviceX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewSwitchingMethodNoImageRb
            // 
            this.viewSwitchingMethodNoImageRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewSwitchingMethodGroupPanel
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
            this.viewSwitchingMethodGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewSwitchingMethodDeviceBtn
            // 
            this.viewSwitchingMethodDeviceBtn.ThemeAware = true;
            // 
            // viewSwitchingMethodDeviceTxtBx
            // 
            this.viewSwitchingMethodDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.viewSwitchingMethodDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewSwitchingMethodDeviceRb
            // 
            this.viewSwitchingMethodDeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewSwitchingMethodButtonRb
            // 
            this.viewSwitchingMethodButtonRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnUseRefDeviceY
            // 
            this.btnUseRefDeviceY.ThemeAware = true;
            // 
            // txtUseRefDeviceY
            // 
            this.txtUseRefDeviceY.Border.Class = "TextBoxBorder";
            this.txtUseRefDeviceY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lblUseRefDeviceCoordinateY
            // 
            this.lblUseRefDeviceCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUseRefDeviceCoordinateY.Location = new System.Drawing.Point(341, 116);
            this.lblUseRefDeviceCoordinateY.Margin = new System.Windows.Forms.Padding(2);
            this.lblUseRefDeviceCoordinateY.Size = new System.Drawing.Size(27, 15);
            // 
            // chkUseRefDeviceCoordinateXY
            // 
            this.chkUseRefDeviceCoordinateXY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseRefDeviceCoordinateXY.Location = new System.Drawing.Point(133, 88);
            this.chkUseRefDeviceCoordinateXY.Margin = new System.Windows.Forms.Padding(2);
            // 
            // ipCoordinateY
            // 
            this.ipCoordinateY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCoordinateY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            // 
            // lblCoordinateY
            // 
            this.lblCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinateY.Location = new System.Drawing.Point(341, 62);
            this.lblCoordinateY.Margin = new System.Windows.Forms.Padding(2);
            this.lblCoordinateY.Size = new System.Drawing.Size(27, 15);
            // 
            // ipCoordinateX
            // 
            this.ipCoordinateX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCoordinateX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCoordinateX.Location = new System.Drawing.Point(133, 59);
            this.ipCoordinateX.Margin = new System.Windows.Forms.Padding(2);
            // 
            // lblUseRefDeviceCoordinateX
            // 
            this.lblUseRefDeviceCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUseRefDeviceCoordinateX.Location = new System.Drawing.Point(341, 89);
            this.lblUseRefDeviceCoordinateX.Margin = new System.Windows.Forms.Padding(2);
            this.lblUseRefDeviceCoordinateX.Size = new System.Drawing.Size(27, 15);
            // 
            // lblCoordinateX
            // 
            this.lblCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // GOTOScreenCommandPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GOTOScreenCommandPropertiesGeneralTabPage";
            this.sourceDataOrSource2GroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipScreenNoInput)).EndInit();
            this.viewSwitchingMethodGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCoordinateX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
