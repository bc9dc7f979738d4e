/*
 * Extends the line-shape edit dialog with fill and corner settings: background color, pattern,
 * round type, round radius and shadow. The constructor builds the layout once through
 * InitializeComponent, which also moves the inherited controls and renumbers their tab order
 * around the new rows. Dispose frees the designer container before the base dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CDC = WindOINV3.CDC;
namespace WindOINV3.DialogManager
{
    public class EditClosedShapeDialog : EditLineShapeDialog
    {
        private System.ComponentModel.IContainer components = null;
 
        public EditClosedShapeDialog()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a container here, so components stays null and
            // only the base cleanup runs.
            if (disposing && ( components!=null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX11;
        public DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.LabelX labelX4;
        /// <summary>
        /// The radius is limited to 1 through 200 and starts at 1.
        /// </summary>
        public DevComponents.Editors.IntegerInput ipRoundRadius;
        public DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbShadow;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbRoundType;
        public CustomColorPicker BackgroundColorPicker;
        public PatternPicker patternPicker;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.ipRoundRadius = new DevComponents.Editors.IntegerInput();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.cmbShadow = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbRoundType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.BackgroundColorPicker = new WindOINV3.DialogManager.CustomColorPicker();
            this.patternPicker = new WindOINV3.DialogManager.PatternPicker();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint1X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint2X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint1Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint2Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipRoundRadius)).BeginInit();
            this.SuspendLayout();
            // lblColor
            this.lblColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblColor.Size = new System.Drawing.Size(110, 19);
            this.lblColor.Tag = "TXT=WNV_FORE_GROUND_COLOR_50";
            this.lblColor.Text = "Fore&ground Color:";
            // cbBlink
            this.cbBlink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbBlink.Location = new System.Drawing.Point(12, 158);
            this.cbBlink.TabIndex = 10;
            // ipPoint1X
            this.ipPoint1X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipPoint1X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPoint1X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipPoint1X.Location = new System.Drawing.Point(170, 261);
            this.ipPoint1X.TabIndex = 19;
            // ipPoint2X
            this.ipPoint2X.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipPoint2X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPoint2X.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipPoint2X.Location = new System.Drawing.Point(170, 288);
            this.ipPoint2X.TabIndex = 24;
            // ipPoint1Y
            this.ipPoint1Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipPoint1Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPoint1Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipPoint1Y.Location = new System.Drawing.Point(347, 261);
            this.ipPoint1Y.TabIndex = 21;
            // ipPoint2Y
            this.ipPoint2Y.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipPoint2Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPoint2Y.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipPoint2Y.Location = new System.Drawing.Point(347, 288);
            this.ipPoint2Y.TabIndex = 26;
            // btnOk
            this.btnOk.Location = new System.Drawing.Point(251, 345);
            this.btnOk.TabIndex = 28;
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(337, 345);
            this.btnCancel.TabIndex = 29;
            // btnPreview
            this.btnPreview.Location = new System.Drawing.Point(93, 346);
            this.btnPreview.TabIndex = 31;
            // btnHelp
            this.btnHelp.Location = new System.Drawing.Point(12, 346);
            this.btnHelp.TabIndex = 30;
            // ipCordY
            this.ipCordY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCordY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordY.Location = new System.Drawing.Point(347, 261);
            this.ipCordY.TabIndex = 21;
            // ipCordX
            this.ipCordX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipCordX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordX.Location = new System.Drawing.Point(170, 261);
            this.ipCordX.TabIndex = 19;
            // ipSizeW
            this.ipSizeW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeW.Location = new System.Drawing.Point(170, 288);
            this.ipSizeW.TabIndex = 24;
            // ipSizeH
            this.ipSizeH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSizeH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeH.Location = new System.Drawing.Point(347, 288);
            this.ipSizeH.TabIndex = 26;
            // lblPoint1
            this.lblPoint1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint1.Location = new System.Drawing.Point(12, 262);
            this.lblPoint1.Size = new System.Drawing.Size(60, 19);
            // lblPoint2
            this.lblPoint2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint2.Location = new System.Drawing.Point(12, 289);
            this.lblPoint2.Size = new System.Drawing.Size(60, 19);
            this.lblPoint2.TabIndex = 22;
            // lblPoint1X
            this.lblPoint1X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint1X.Location = new System.Drawing.Point(100, 262);
            this.lblPoint1X.Size = new System.Drawing.Size(40, 19);
            this.lblPoint1X.TabIndex = 18;
            // lblPoint2X
            this.lblPoint2X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint2X.Location = new System.Drawing.Point(100, 289);
            this.lblPoint2X.Size = new System.Drawing.Size(40, 19);
            this.lblPoint2X.TabIndex = 23;
            // lblPoint1Y
            this.lblPoint1Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint1Y.Location = new System.Drawing.Point(277, 262);
            this.lblPoint1Y.Size = new System.Drawing.Size(40, 19);
            this.lblPoint1Y.TabIndex = 20;
            // lblPoint2Y
            this.lblPoint2Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoint2Y.Location = new System.Drawing.Point(277, 289);
            this.lblPoint2Y.Size = new System.Drawing.Size(40, 19);
            this.lblPoint2Y.TabIndex = 25;
            // lblCoordinates
            this.lblCoordinates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinates.Location = new System.Drawing.Point(12, 262);
            this.lblCoordinates.TabIndex = 17;
            // lblSize
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(12, 289);
            this.lblSize.Size = new System.Drawing.Size(55, 19);
            this.lblSize.TabIndex = 22;
            // lblCordX
            this.lblCordX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCordX.Location = new System.Drawing.Point(100, 262);
            this.lblCordX.Size = new System.Drawing.Size(40, 19);
            this.lblCordX.TabIndex = 18;
            // lblW
            this.lblW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblW.Location = new System.Drawing.Point(100, 289);
            this.lblW.Size = new System.Drawing.Size(65, 19);
            this.lblW.TabIndex = 23;
            // lblCordY
            this.lblCordY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCordY.Location = new System.Drawing.Point(277, 262);
            this.lblCordY.Size = new System.Drawing.Size(40, 19);
            this.lblCordY.TabIndex = 20;
            // lblH
            this.lblH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblH.Location = new System.Drawing.Point(277, 289);
            this.lblH.TabIndex = 25;
            // LineColorPicker
            this.LineColorPicker.Location = new System.Drawing.Point(170, 72);
            // frontLayer
            this.frontLayer.AutoSize = false;
            this.frontLayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.frontLayer.Location = new System.Drawing.Point(12, 315);
            this.frontLayer.Size = new System.Drawing.Size(168, 16);
            this.frontLayer.TabIndex = 27;
            this.frontLayer.Text = "Pl&ace on the Top Layer";
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // labelX2
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // panelLineWidth
            this.panelLineWidth.BackgroundStyle.Class = "ItemPanel";
            this.panelLineWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelLineWidth.Location = new System.Drawing.Point(170, 8);
            // panelLineType
            this.panelLineType.BackgroundStyle.Class = "ItemPanel";
            this.panelLineType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelLineType.Location = new System.Drawing.Point(170, 40);
            // labelX12
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(12, 131);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(100, 19);
            this.labelX12.TabIndex = 8;
            this.labelX12.Tag = "TXT=WNV_PATTERN_50";
            this.labelX12.Text = "&Pattern:";
            // labelX11
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(12, 102);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(115, 19);
            this.labelX11.TabIndex = 6;
            this.labelX11.Tag = "TXT=WNV_BACK_GROUND_COLOR_50";
            this.labelX11.Text = "Ba&ckground Color:";
            // labelX3
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 181);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(115, 19);
            this.labelX3.TabIndex = 11;
            this.labelX3.Tag = "TXT=WNV_ROUND_TYPE_50";
            this.labelX3.Text = "&Round Type";
            // labelX4
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 208);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(100, 19);
            this.labelX4.TabIndex = 13;
            this.labelX4.Tag = "TXT=WNV_ROUND_RADIUS_50";
            this.labelX4.Text = "Round Radiu&s";
            // ipRoundRadius
            this.ipRoundRadius.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipRoundRadius.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipRoundRadius.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipRoundRadius.Location = new System.Drawing.Point(170, 207);
            this.ipRoundRadius.MaxValue = 200;
            this.ipRoundRadius.MinValue = 1;
            this.ipRoundRadius.Name = "ipRoundRadius";
            this.ipRoundRadius.ShowUpDown = true;
            this.ipRoundRadius.Size = new System.Drawing.Size(70, 21);
            this.ipRoundRadius.TabIndex = 14;
            this.ipRoundRadius.Value = 1;
            // labelX5
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 235);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(100, 19);
            this.labelX5.TabIndex = 15;
            this.labelX5.Tag = "TXT=WNV_SHADOW_50";
            this.labelX5.Text = "Sha&dow :";
            // cmbShadow
            this.cmbShadow.DisplayMember = "Text";
            this.cmbShadow.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShadow.FormattingEnabled = true;
            this.cmbShadow.ItemHeight = 15;
            this.cmbShadow.Location = new System.Drawing.Point(170, 234);
            this.cmbShadow.Name = "cmbShadow";
            this.cmbShadow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShadow.Size = new System.Drawing.Size(80, 21);
            this.cmbShadow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbShadow.TabIndex = 16;
            // cmbRoundType
            this.cmbRoundType.DisplayMember = "Text";
            this.cmbRoundType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRoundType.FormattingEnabled = true;
            this.cmbRoundType.ItemHeight = 15;
            this.cmbRoundType.Location = new System.Drawing.Point(170, 180);
            this.cmbRoundType.Name = "cmbRoundType";
            this.cmbRoundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoundType.Size = new System.Drawing.Size(80, 21);
            this.cmbRoundType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbRoundType.TabIndex = 12;
            // BackgroundColorPicker
            this.BackgroundColorPicker.Location = new System.Drawing.Point(170, 100);
            this.BackgroundColorPicker.Name = "BackgroundColorPicker";
            this.BackgroundColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.BackgroundColorPicker.Size = new System.Drawing.Size(95, 22);
            this.BackgroundColorPicker.TabIndex = 7;
            // patternPicker
            this.patternPicker.BackColor = System.Drawing.SystemColors.Control;
            this.patternPicker.Location = new System.Drawing.Point(170, 128);
            this.patternPicker.Name = "patternPicker";
            this.patternPicker.SelectedComponent = null;
            this.patternPicker.SelectedPattern = WindOINV3.CDC.ePattern.E_FORE100;
            this.patternPicker.Size = new System.Drawing.Size(45, 24);
            this.patternPicker.TabIndex = 9;
            // EditClosedShapeDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 381);
            this.Controls.Add(this.patternPicker);
            this.Controls.Add(this.BackgroundColorPicker);
            this.Controls.Add(this.cmbRoundType);
            this.Controls.Add(this.cmbShadow);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.ipRoundRadius);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX12);
            this.Controls.Add(this.labelX11);
            this.Name = "EditClosedShapeDialog";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.lblH, 0);
            this.Controls.SetChildIndex(this.lblPoint2Y, 0);
            this.Controls.SetChildIndex(this.lblW, 0);
            this.Controls.SetChildIndex(this.lblPoint2, 0);
            this.Controls.SetChildIndex(this.ipPoint2X, 0);
            this.Controls.SetChildIndex(this.lblSize, 0);
            this.Controls.SetChildIndex(this.lblPoint2X, 0);
            this.Controls.SetChildIndex(this.lblPoint1, 0);
            this.Controls.SetChildIndex(this.lblCoordinates, 0);
            this.Controls.SetChildIndex(this.frontLayer, 0);
            this.Controls.SetChildIndex(this.labelX1, 0);
            this.Controls.SetChildIndex(this.labelX2, 0);
            this.Controls.SetChildIndex(this.panelLineWidth, 0);
            this.Controls.SetChildIndex(this.panelLineType, 0);
            this.Controls.SetChildIndex(this.lblColor, 0);
            this.Controls.SetChildIndex(this.ipSizeH, 0);
            this.Controls.SetChildIndex(this.lblCordY, 0);
            this.Controls.SetChildIndex(this.ipSizeW, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.ipCordY, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.lblCordX, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.ipCordX, 0);
            this.Controls.SetChildIndex(this.ipPoint2Y, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.ipPoint1Y, 0);
            this.Controls.SetChildIndex(this.lblPoint1X, 0);
            this.Controls.SetChildIndex(this.ipPoint1X, 0);
            this.Controls.SetChildIndex(this.lblPoint1Y, 0);
            this.Controls.SetChildIndex(this.cbBlink, 0);
            this.Controls.SetChildIndex(this.LineColorPicker, 0);
            this.Controls.SetChildIndex(this.labelX11, 0);
            this.Controls.SetChildIndex(this.labelX12, 0);
            this.Controls.SetChildIndex(this.labelX3, 0);
            this.Controls.SetChildIndex(this.labelX4, 0);
            this.Controls.SetChildIndex(this.ipRoundRadius, 0);
            this.Controls.SetChildIndex(this.labelX5, 0);
            this.Controls.SetChildIndex(this.cmbShadow, 0);
            this.Controls.SetChildIndex(this.cmbRoundType, 0);
            this.Controls.SetChildIndex(this.BackgroundColorPicker, 0);
            this.Controls.SetChildIndex(this.patternPicker, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint1X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint2X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint1Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipPoint2Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipRoundRadius)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
