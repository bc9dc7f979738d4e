/*
 * Lays out a format tab page with font and style lists, width and height magnification lists, and
 * a size spinner limited to 8–128. The size label and spinner share the magnification W position
 * and start hidden. Which pair shows depends on their Visible settings, and no handlers are
 * attached here.
 */
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;

using Common;

namespace WindOINV3.DialogManager
{
    public class SelectorSwitchPropertiesFormatTabPage: UserControl
    {
        private System.ComponentModel.IContainer components;
        public DevComponents.DotNetBar.LabelX lblFont;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFont;
        public DevComponents.DotNetBar.LabelX lblStyle;
        public DevComponents.DotNetBar.LabelX lblMagnificationW;
        public DevComponents.DotNetBar.LabelX lblMagnificationH;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbStyle;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbMagnificationW;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbMagnificationH;
        public DevComponents.DotNetBar.LabelX lblSize;
        public DevComponents.Editors.IntegerInput ipSize;

        public SelectorSwitchPropertiesFormatTabPage()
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
        /// ipSize is wrapped in BeginInit/EndInit so that its MinValue, MaxValue and starting Value
        /// of 8 are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.cmbFont = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStyle = new DevComponents.DotNetBar.LabelX();
            this.lblMagnificationW = new DevComponents.DotNetBar.LabelX();
            this.lblMagnificationH = new DevComponents.DotNetBar.LabelX();
            this.cmbStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbMagnificationW = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbMagnificationH = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.ipSize = new DevComponents.Editors.IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.ipSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFont
            // 
            this.lblFont.BackColor = System.Drawing.SystemColors.Control;
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(8, 12);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(89, 19);
            this.lblFont.TabIndex = 1;
            this.lblFont.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_FORMAT_FONT_LABEL_50";
            this.lblFont.Text = "Font:";
            // 
            // cmbFont
            // 
            this.cmbFont.DisplayMember = "Text";
            this.cmbFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.ItemHeight = 15;
            this.cmbFont.Location = new System.Drawing.Point(111, 11);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(144, 21);
            this.cmbFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFont.TabIndex = 2;
            this.cmbFont.IntegralHeight = false;
            // 
            // lblStyle
            // 
            this.lblStyle.BackColor = System.Drawing.SystemColors.Control;
            this.lblStyle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStyle.Location = new System.Drawing.Point(8, 39);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(89, 19);
            this.lblStyle.TabIndex = 3;
            this.lblStyle.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_FORMAT_STYLE_LABEL_50";
            this.lblStyle.Text = "Style:";
            // 
            // lblMagnificationW
            // 
            this.lblMagnificationW.BackColor = System.Drawing.SystemColors.Control;
            this.lblMagnificationW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMagnificationW.Location = new System.Drawing.Point(8, 66);
            this.lblMagnificationW.Name = "lblMagnificationW";
            this.lblMagnificationW.Size = new System.Drawing.Size(98, 19);
            this.lblMagnificationW.TabIndex = 5;
            this.lblMagnificationW.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_FORMAT_MAGNIFICATION_W_LABEL_50";
            this.lblMagnificationW.Text = "Magnification &W:";
            // 
            // lblMagnificationH
            // 
            this.lblMagnificationH.BackColor = System.Drawing.SystemColors.Control;
            this.lblMagnificationH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMagnificationH.Location = new System.Drawing.Point(197, 66);
            this.lblMagnificationH.Name = "lblMagnificationH";
            this.lblMagnificationH.Size = new System.Drawing.Size(58, 19);
            this.lblMagnificationH.TabIndex = 7;
            this.lblMagnificationH.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_FORMAT_MAGNIFICATION_H_LABEL_50";
            this.lblMagnificationH.Text = "&H:";
            // 
            // cmbStyle
            // 
            this.cmbStyle.DisplayMember = "Text";
            this.cmbStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.ItemHeight = 15;
            this.cmbStyle.Location = new System.Drawing.Point(111, 38);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(144, 21);
            this.cmbStyle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbStyle.TabIndex = 4;
            // 
            // cmbMagnificationW
            // 
            this.cmbMagnificationW.DisplayMember = "Text";
            this.cmbMagnificationW.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMagnificationW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMagnificationW.FormattingEnabled = true;
            this.cmbMagnificationW.ItemHeight = 15;
            this.cmbMagnificationW.Location = new System.Drawing.Point(111, 65);
            this.cmbMagnificationW.Name = "cmbMagnificationW";
            this.cmbMagnificationW.Size = new System.Drawing.Size(48, 21);
            this.cmbMagnificationW.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbMagnificationW.TabIndex = 6;
            this.cmbMagnificationW.IntegralHeight = false;
            // 
            // cmbMagnificationH
            // 
            this.cmbMagnificationH.DisplayMember = "Text";
            this.cmbMagnificationH.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMagnificationH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMagnificationH.FormattingEnabled = true;
            this.cmbMagnificationH.ItemHeight = 15;
            this.cmbMagnificationH.Location = new System.Drawing.Point(261, 65);
            this.cmbMagnificationH.Name = "cmbMagnificationH";
            this.cmbMagnificationH.Size = new System.Drawing.Size(48, 21);
            this.cmbMagnificationH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbMagnificationH.TabIndex = 8;
            this.cmbMagnificationH.IntegralHeight = false;
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.SystemColors.Control;
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(8, 66);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(89, 19);
            this.lblSize.TabIndex = 15;
            this.lblSize.Tag = "TXT=WNV_SELECTOR_SWITCH_PROPERTIES_FORMAT_SIZE_LABEL_50";
            this.lblSize.Text = "Size:";
            this.lblSize.Visible = false;
            // 
            // ipSize
            // 
            this.ipSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSize.Location = new System.Drawing.Point(111, 65);
            this.ipSize.MaxValue = 128;
            this.ipSize.MinValue = 8;
            this.ipSize.Name = "ipSize";
            this.ipSize.ShowUpDown = true;
            this.ipSize.Size = new System.Drawing.Size(70, 21);
            this.ipSize.TabIndex = 16;
            this.ipSize.Value = 8;
            this.ipSize.Visible = false;
            // 
            // SelectorSwitchPropertiesFormatTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbMagnificationH);
            this.Controls.Add(this.cmbStyle);
            this.Controls.Add(this.cmbFont);
            this.Controls.Add(this.lblMagnificationH);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.ipSize);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.cmbMagnificationW);
            this.Controls.Add(this.lblMagnificationW);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SelectorSwitchPropertiesFormatTabPage";
            this.Size = new System.Drawing.Size(586, 400);
            ((System.ComponentModel.ISupportInitialize)(this.ipSize)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
