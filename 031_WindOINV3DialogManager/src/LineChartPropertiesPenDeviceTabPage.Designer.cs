using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    partial class LineChartPropertiesPenDeviceTabPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.txtReferenceDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnReferenceDevice = new DevComponents.DotNetBar.ButtonX();
            this.lblReferenceDevice = new DevComponents.DotNetBar.LabelX();
            this.cmbLineSize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblLineSize = new DevComponents.DotNetBar.LabelX();
            this.cmbLineType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblLineType = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.customClrPkrLineColor = new CustomColorPicker();
            this.SuspendLayout();
            // 
            // txtReferenceDevice
            // 
            this.txtReferenceDevice.Border.Class = "TextBoxBorder";
            this.txtReferenceDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtReferenceDevice.Location = new System.Drawing.Point(215, 11);
            this.txtReferenceDevice.Name = "txtReferenceDevice";
            this.txtReferenceDevice.Size = new System.Drawing.Size(200, 21);
            this.txtReferenceDevice.TabIndex = 1;
            //
            // btnReferenceDevice
            //
            this.btnReferenceDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReferenceDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReferenceDevice.Location = new System.Drawing.Point(414, 11);
            this.btnReferenceDevice.Name = "btnReferenceDevice";
            this.btnReferenceDevice.Size = new System.Drawing.Size(20, 21);
            this.btnReferenceDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReferenceDevice.TabIndex = 2;
            this.btnReferenceDevice.Text = "...";
            this.btnReferenceDevice.ThemeAware = true;
            // 
            // lblReferenceDevice
            // 
            this.lblReferenceDevice.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblReferenceDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReferenceDevice.Location = new System.Drawing.Point(8, 12);
            this.lblReferenceDevice.Name = "lblReferenceDevice";
            this.lblReferenceDevice.Size = new System.Drawing.Size(201, 19);
            this.lblReferenceDevice.TabIndex = 0;
            this.lblReferenceDevice.Tag = "TXT=WNV_LINECHART_PROPERTIES_PEN_DEVICE_REFERENCE_DEVICE_LABEL_50";
            this.lblReferenceDevice.Text = "&Reference Device Address:";
            // 
            // cmbLineSize
            // 
            this.cmbLineSize.DisplayMember = "Text";
            this.cmbLineSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineSize.FormattingEnabled = true;
            this.cmbLineSize.ItemHeight = 15;
            this.cmbLineSize.Location = new System.Drawing.Point(149, 65);
            this.cmbLineSize.Name = "cmbLineSize";
            this.cmbLineSize.Size = new System.Drawing.Size(143, 21);
            this.cmbLineSize.TabIndex = 6;
            // 
            // lblLineSize
            // 
            this.lblLineSize.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblLineSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineSize.Location = new System.Drawing.Point(8, 66);
            this.lblLineSize.Name = "lblLineSize";
            this.lblLineSize.Size = new System.Drawing.Size(110, 19);
            this.lblLineSize.TabIndex = 5;
            this.lblLineSize.Tag = "TXT=WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_SIZE_LABEL_50";
            this.lblLineSize.Text = "Line &Size:";
            // 
            // cmbLineType
            // 
            this.cmbLineType.DisplayMember = "Text";
            this.cmbLineType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineType.FormattingEnabled = true;
            this.cmbLineType.ItemHeight = 15;
            this.cmbLineType.Location = new System.Drawing.Point(149, 38);
            this.cmbLineType.Name = "cmbLineType";
            this.cmbLineType.Size = new System.Drawing.Size(143, 21);
            this.cmbLineType.TabIndex = 4;
            // 
            // lblLineType
            // 
            this.lblLineType.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblLineType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineType.Location = new System.Drawing.Point(8, 39);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(105, 19);
            this.lblLineType.TabIndex = 3;
            this.lblLineType.Tag = "TXT=WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_TYPE_LABEL_50";
            this.lblLineType.Text = "Line &Type:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(8, 94);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(110, 19);
            this.labelX1.TabIndex = 7;
            this.labelX1.Tag = "TXT=WNV_LINECHART_PROPERTIES_PEN_DEVICE_LINE_COLOR_LABEL_50";
            this.labelX1.Text = "Line &Color:";
            // 
            // customClrPkrLineColor
            // 
            this.customClrPkrLineColor.Location = new System.Drawing.Point(149, 92);
            this.customClrPkrLineColor.Name = "customClrPkrLineColor";
            this.customClrPkrLineColor.SelectedColor = System.Drawing.Color.Empty;
            this.customClrPkrLineColor.ShowNoneBtn = false;
            this.customClrPkrLineColor.ShowTMCBtn = false;
            this.customClrPkrLineColor.ShowTransparentBtn = false;
            this.customClrPkrLineColor.Size = new System.Drawing.Size(143, 24);
            this.customClrPkrLineColor.TabIndex = 8;
            // 
            // LineChartPropertiesPenDeviceTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtReferenceDevice);
            this.Controls.Add(this.customClrPkrLineColor);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cmbLineType);
            this.Controls.Add(this.lblLineType);
            this.Controls.Add(this.cmbLineSize);
            this.Controls.Add(this.lblLineSize);
            this.Controls.Add(this.btnReferenceDevice);
            this.Controls.Add(this.lblReferenceDevice);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "LineChartPropertiesPenDeviceTabPage";
            this.Size = new System.Drawing.Size(444, 130);
            this.ResumeLayout(false);
        }

        #endregion

        public TextBoxX txtReferenceDevice;
        public ButtonX btnReferenceDevice;
        private LabelX lblReferenceDevice;
        public ComboBoxEx cmbLineSize;
        private LabelX lblLineSize;
        public ComboBoxEx cmbLineType;
        private LabelX lblLineType;
        private LabelX labelX1;
        public CustomColorPicker customClrPkrLineColor;
    }
}
