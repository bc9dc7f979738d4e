using System.Windows.Forms;
using System.Drawing;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    partial class QRCodeDisplayPropertiesViewTabPage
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
            this.lblForeColor = new LabelX();
            this.lblBackColor = new LabelX();
            this.foreColor = new CustomColorPicker();
            this.backColor = new CustomColorPicker();
            this.ipSizeH = new IntegerInput();
            this.ipSizeW = new IntegerInput();
            this.ipCordY = new IntegerInput();
            this.ipCordX = new IntegerInput();
            this.lblSize = new LabelX();
            this.lblCoordinates = new LabelX();
            this.lblCordinateY = new LabelX();
            this.lblSizeH = new LabelX();
            this.chkUseMargin = new CheckBoxX();
            this.ipMargin = new IntegerInput();
            this.lblDots = new LabelX();
            this.chkUseIcon = new CheckBoxX();
            this.txtUseIcon = new TextBoxX();
            this.btnBrowse = new ButtonX();
            #region QRCode Sample
            this.pBoxQRCode = new System.Windows.Forms.PictureBox();
            #endregion
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblForeColor
            // 
            this.lblForeColor.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblForeColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblForeColor.Location = new System.Drawing.Point(8, 12);
            this.lblForeColor.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Size = new System.Drawing.Size(122, 19);
            this.lblForeColor.TabIndex = 0;
            this.lblForeColor.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_FOREGROUND_COLOR_1_50";
            this.lblForeColor.Text = "Fo&reground Color:";
            // 
            // foreColor
            // 
            this.foreColor.Location = new System.Drawing.Point(193, 11);
            this.foreColor.Name = "clrLevel1OccTxt";
            this.foreColor.SelectedColor = System.Drawing.Color.Empty;
            this.foreColor.ShowNoneBtn = false;
            this.foreColor.ShowTMCBtn = false;
            this.foreColor.ShowTransparentBtn = false;
            this.foreColor.Size = new System.Drawing.Size(65, 22);
            // 
            // 
            // 
            this.foreColor.colorPickerButton1.Size = new System.Drawing.Size(65, 22);
            this.foreColor.TabIndex = 1;
            // 
            // lblBackColor
            // 
            // 
            // 
            // 
            this.lblBackColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackColor.Location = new System.Drawing.Point(8, 41);
            this.lblBackColor.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(122, 19);
            this.lblBackColor.TabIndex = 2;
            this.lblBackColor.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_BACKGROUND_COLOR_1_50";
            this.lblBackColor.Text = "Ba&ckground Color:";
            // 
            // backColor
            // 
            this.backColor.Location = new System.Drawing.Point(193, 39);
            this.backColor.Name = "backColor";
            this.backColor.SelectedColor = System.Drawing.Color.Empty;
            this.backColor.ShowNoneBtn = false;
            this.backColor.ShowTMCBtn = false;
            this.backColor.ShowTransparentBtn = false;
            this.backColor.Size = new System.Drawing.Size(65, 22);
            // 
            // 
            // 
            this.backColor.colorPickerButton1.Size = new System.Drawing.Size(65, 22);
            this.backColor.TabIndex = 3;
            // 
            // ipSizeH
            // 
            // 
            // 
            // 
            this.ipSizeH.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            // 
            // 
            // 
            this.ipSizeH.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeH.Location = new System.Drawing.Point(280, 147);
            this.ipSizeH.Name = "ipSizeH";
            this.ipSizeH.ShowUpDown = true;
            this.ipSizeH.Size = new System.Drawing.Size(70, 21);
            this.ipSizeH.MinValue = 43;
            this.ipSizeH.TabIndex = 18;
            this.ipSizeH.Enabled = false;
            // 
            // ipSizeW
            // 
            // 
            // 
            // 
            this.ipSizeW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSizeW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            // 
            // 
            // 
            this.ipSizeW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSizeW.Location = new System.Drawing.Point(133, 147);
            this.ipSizeW.Name = "ipSizeW";
            this.ipSizeW.ShowUpDown = true;
            this.ipSizeW.Size = new System.Drawing.Size(70, 21);
            this.ipSizeW.MinValue = 43;
            this.ipSizeW.TabIndex = 16;
            this.ipSizeW.Enabled = true;
            // 
            // ipCordY
            // 
            // 
            // 
            // 
            this.ipCordY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            // 
            // 
            // 
            this.ipCordY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordY.Location = new System.Drawing.Point(280, 120);
            this.ipCordY.Name = "ipCordY";
            this.ipCordY.ShowUpDown = true;
            this.ipCordY.Size = new System.Drawing.Size(70, 21);
            this.ipCordY.MinValue = 0;
            this.ipCordY.MaxValue = 32767;
            this.ipCordY.TabIndex = 14;
            // 
            // ipCordX
            // 
            // 
            // 
            // 
            this.ipCordX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipCordX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            // 
            // 
            // 
            this.ipCordX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipCordX.Location = new System.Drawing.Point(133, 120);
            this.ipCordX.Name = "ipCordX";
            this.ipCordX.ShowUpDown = true;
            this.ipCordX.Size = new System.Drawing.Size(70, 21);
            this.ipCordX.MinValue = 0;
            this.ipCordX.MaxValue = 32767;
            this.ipCordX.TabIndex = 12;
            // 
            // lblSize
            // 
            // 
            // 
            // 
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(8, 148);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(119, 19);
            this.lblSize.TabIndex = 15;
            this.lblSize.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SIZE_W_50";
            this.lblSize.Text = "Size                   &W:";
            this.lblSize.Enabled = true;
            // 
            // lblCoordinates
            // 
            // 
            // 
            // 
            this.lblCoordinates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordinates.Location = new System.Drawing.Point(8, 121);
            this.lblCoordinates.Name = "lblCoordinates";
            this.lblCoordinates.Size = new System.Drawing.Size(111, 19);
            this.lblCoordinates.TabIndex = 11;
            this.lblCoordinates.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_X_50";
            this.lblCoordinates.Text = "Coordinates     &X:";
            // 
            // lblCordinateY
            // 
            // 
            // 
            // 
            this.lblCordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCordinateY.Location = new System.Drawing.Point(229, 121);
            this.lblCordinateY.Name = "lblCordinateY";
            this.lblCordinateY.Size = new System.Drawing.Size(48, 19);
            this.lblCordinateY.TabIndex = 13;
            this.lblCordinateY.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_Y_50";
            this.lblCordinateY.Text = "&Y:";
            // 
            // lblSizeH
            // 
            // 
            // 
            // 
            this.lblSizeH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSizeH.Location = new System.Drawing.Point(229, 148);
            this.lblSizeH.Name = "lblSizeH";
            this.lblSizeH.Size = new System.Drawing.Size(48, 19);
            this.lblSizeH.TabIndex = 17;
            this.lblSizeH.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_SIZE_H_50";
            this.lblSizeH.Text = "&H:";
            this.lblSizeH.Enabled = false;
            // 
            // chkUseMargin
            // 
            // 
            // 
            // 
            this.chkUseMargin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseMargin.Location = new System.Drawing.Point(8, 70);
            this.chkUseMargin.Name = "chkUseMargin";
            this.chkUseMargin.Size = new System.Drawing.Size(180, 16);
            this.chkUseMargin.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.chkUseMargin.TabIndex = 4;
            this.chkUseMargin.Tag = "TXT=WNV_QR_CODE_DISPLAY_MARGIN_50";
            this.chkUseMargin.Text = "Add &margin:";
            this.chkUseMargin.Checked = false;
            // 
            // ipMargin
            // 
            // 
            // 
            // 
            this.ipMargin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipMargin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            // 
            // 
            // 
            this.ipMargin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipMargin.Location = new System.Drawing.Point(193, 67);
            this.ipMargin.Name = "ipMargin";
            this.ipMargin.ShowUpDown = true;
            this.ipMargin.Size = new System.Drawing.Size(67, 21);
            this.ipMargin.TabIndex = 5;
            this.ipMargin.Enabled = false;
            this.ipMargin.MinValue = 1;
            this.ipMargin.Value = 8;
            // 
            // lblDots
            // 
            // 
            // 
            // 
            this.lblDots.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDots.Location = new System.Drawing.Point(263, 69);
            this.lblDots.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.lblDots.Name = "lblDots";
            this.lblDots.Size = new System.Drawing.Size(122, 19);
            this.lblDots.TabIndex = 6;
            this.lblDots.Tag = "TXT=WNV_QR_CODE_DISPLAY_DOT_50";
            this.lblDots.Text = "dots";
            this.lblDots.Enabled = false;
            // 
            // chkUseIcon
            // 
            // 
            // 
            // 
            this.chkUseIcon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseIcon.Location = new System.Drawing.Point(8, 94);
            this.chkUseIcon.Name = "chkUseIcon";
            this.chkUseIcon.Size = new System.Drawing.Size(120, 16);
            this.chkUseIcon.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.chkUseIcon.TabIndex = 7;
            this.chkUseIcon.Tag = "TXT=WNV_QR_CODE_DISPLAY_ICON_50";
            this.chkUseIcon.Text = "Add &logo:";
            this.chkUseIcon.Checked = false;
            // 
            // txtUseIcon
            // 
            // 
            // 
            // 
            this.txtUseIcon.Border.Class = "TextBoxBorder";
            this.txtUseIcon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUseIcon.Location = new System.Drawing.Point(193, 94);
            this.txtUseIcon.Name = "txtUseIcon";
            this.txtUseIcon.ReadOnly = true;
            this.txtUseIcon.Size = new System.Drawing.Size(200, 21);
            this.txtUseIcon.TabIndex = 8;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(396, 93);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(58, 24);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btnBrowse.TabIndex = 9;
            this.btnBrowse.Tag = "TXT=WNV_QR_CODE_DISPLAY_BROWSE_50";
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.ThemeAware = true;
            // 
            // pBoxQRCode
            // 
            this.pBoxQRCode.Location = new System.Drawing.Point(484, 18);
            this.pBoxQRCode.Name = "pBoxQRCode";
            this.pBoxQRCode.Size = new System.Drawing.Size(150, 150);
            this.pBoxQRCode.TabIndex = 19;
            this.pBoxQRCode.TabStop = false;
            // 
            // QRCodeDisplayPropertiesViewTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBackColor);
            this.Controls.Add(this.lblForeColor);
            this.Controls.Add(this.foreColor);
            this.Controls.Add(this.backColor);
            this.Controls.Add(this.lblSizeH);
            this.Controls.Add(this.lblCordinateY);
            this.Controls.Add(this.ipSizeH);
            this.Controls.Add(this.ipSizeW);
            this.Controls.Add(this.ipCordY);
            this.Controls.Add(this.ipCordX);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblCoordinates);
            this.Controls.Add(this.pBoxQRCode);
            this.Controls.Add(this.ipMargin);
            this.Controls.Add(this.chkUseMargin);
            this.Controls.Add(this.lblDots);
            this.Controls.Add(this.chkUseIcon);
            this.Controls.Add(this.txtUseIcon);
            this.Controls.Add(this.btnBrowse);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "QRCodeDisplayPropertiesViewTabPage";
            this.Size = new System.Drawing.Size(653, 476);
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSizeW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxQRCode)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public LabelX lblBackColor;
        public LabelX lblForeColor;
        public CustomColorPicker foreColor;
        public CustomColorPicker backColor;
        public IntegerInput ipSizeH;
        public IntegerInput ipSizeW;
        public IntegerInput ipCordY;
        public IntegerInput ipCordX;
        public LabelX lblSize;
        public LabelX lblCoordinates;
        public LabelX lblCordinateY;
        public LabelX lblSizeH;
        public CheckBoxX chkUseMargin;
        public IntegerInput ipMargin;
        public LabelX lblDots;
        public CheckBoxX chkUseIcon;
        public TextBoxX txtUseIcon;
        public ButtonX btnBrowse;
        public PictureBox pBoxQRCode;
    }
}
