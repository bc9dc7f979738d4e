namespace WindOINV3.DialogManager
{
    public class MultiCommandPropertiesGeneralTabPage : MultiButtonPropertiesGeneralTabPage
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MultiCommandPropertiesGeneralTabPage()
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.sourceDataOrSource2GroupPanel.SuspendLayout();
            this.viewSwitchingMethodGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // onTextBtn
            // 
            this.onTextBtn.Location = new System.Drawing.Point(506, 9);
            this.onTextBtn.ThemeAware = true;
            this.onTextBtn.Visible = false;
            // 
            // offTextBtn
            // 
            this.offTextBtn.Location = new System.Drawing.Point(406, 9);
            this.offTextBtn.ThemeAware = true;
            this.offTextBtn.Visible = false;
            // 
            // partNameLbl
            // 
            // 
            // 
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Size = new System.Drawing.Size(100, 19);
            // 
            // actionModeCmbBx
            // 
            this.actionModeCmbBx.Location = new System.Drawing.Point(104, 40);
            this.actionModeCmbBx.Visible = false;
            // 
            // actionModeLbl
            // 
            // 
            // 
            // 
            this.actionModeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.actionModeLbl.Location = new System.Drawing.Point(15, 39);
            this.actionModeLbl.Size = new System.Drawing.Size(123, 23);
            this.actionModeLbl.Visible = false;
            // 
            // sourceDataOrSource2GroupPanel
            // 
            this.sourceDataOrSource2GroupPanel.Location = new System.Drawing.Point(8, 38);
            // 
            // 
            // 
            this.sourceDataOrSource2GroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.sourceDataOrSource2GroupPanel.Style.BackColorGradientAngle = 90;
            this.sourceDataOrSource2GroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.sourceDataOrSource2GroupPanel.Style.BorderBottomWidth = 1;
            this.sourceDataOrSource2GroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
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
            // btnAdd
            // 
            this.btnAdd.ThemeAware = true;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lstCommand
            // 
            // 
            // 
            // 
            this.lstCommand.Border.Class = "ListViewBorder";
            this.lstCommand.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnUP
            // 
            this.btnUP.ThemeAware = true;
            // 
            // btnCopy
            // 
            this.btnCopy.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.ThemeAware = true;
            // 
            // btnEdit
            // 
            this.btnEdit.ThemeAware = true;
            // 
            // btnDown
            // 
            this.btnDown.ThemeAware = true;
            // 
            // viewSwitchingMethodButtonRb
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodButtonRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodButtonRb.Size = new System.Drawing.Size(126, 23);
            // 
            // viewSwitchingMethodDeviceRb
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodDeviceRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceRb.Location = new System.Drawing.Point(6, 28);
            this.viewSwitchingMethodDeviceRb.Size = new System.Drawing.Size(136, 23);
            // 
            // 
            // 
            this.viewSwitchingMethodDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.viewSwitchingMethodDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodDeviceTxtBx.Location = new System.Drawing.Point(148, 28);
            this.viewSwitchingMethodDeviceTxtBx.Size = new System.Drawing.Size(172, 21);
            // 
            // viewSwitchingMethodDeviceBtn
            // 
            this.viewSwitchingMethodDeviceBtn.Location = new System.Drawing.Point(326, 28);
            this.viewSwitchingMethodDeviceBtn.Size = new System.Drawing.Size(25, 20);
            this.viewSwitchingMethodDeviceBtn.ThemeAware = true;
            // 
            // viewSwitchingMethodNoImageRb
            // 
            // 
            // 
            // 
            this.viewSwitchingMethodNoImageRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewSwitchingMethodNoImageRb.Location = new System.Drawing.Point(6, 53);
            this.viewSwitchingMethodNoImageRb.Size = new System.Drawing.Size(136, 23);
            // 
            // viewSwitchingMethodGroupPanel
            // 
            this.viewSwitchingMethodGroupPanel.Location = new System.Drawing.Point(8, 270);
            this.viewSwitchingMethodGroupPanel.Size = new System.Drawing.Size(436, 100);
            // 
            // 
            // 
            this.viewSwitchingMethodGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.viewSwitchingMethodGroupPanel.Style.BackColorGradientAngle = 90;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.viewSwitchingMethodGroupPanel.Style.BorderBottomWidth = 1;
            this.viewSwitchingMethodGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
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
            // partNameTxtBx
            // 
            // 
            // 
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.Location = new System.Drawing.Point(155, 11);
            // 
            // MultiCommandPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MultiCommandPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(610, 377);
            this.sourceDataOrSource2GroupPanel.ResumeLayout(false);
            this.viewSwitchingMethodGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
