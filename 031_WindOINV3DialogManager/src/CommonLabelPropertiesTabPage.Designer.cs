namespace WindOINV3.DialogManager
{
    partial class CommonLabelPropertiesTabPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.GroupPanel grpYAxis;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseTextManager;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkXAxis;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkYAxis;
        public DevComponents.DotNetBar.Controls.GroupPanel grpXAxis;
        public DevComponents.DotNetBar.LabelX lblColorXAxis;
        public DevComponents.DotNetBar.LabelX lblTextXAxis;
        public DevComponents.DotNetBar.LabelX lblTextIdXAxis;
        public DevComponents.DotNetBar.LabelX lblFontXAxis;
        public DevComponents.DotNetBar.LabelX lblColorYAxis;
        public DevComponents.DotNetBar.LabelX lblTextYAxis;
        public DevComponents.DotNetBar.LabelX lblTextIdYAxis;
        public DevComponents.DotNetBar.LabelX lblFontYAxis;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFontXAxis;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFontYAxis;
        public WindOINV3.Global.WNVTextBoxControl txtTextXAxis;
        public DevComponents.Editors.IntegerInput numTextIdXAxis;
        public WindOINV3.Global.WNVTextBoxControl txtTextYAxis;
        public DevComponents.Editors.IntegerInput numTextIdYAxis;
        public DevComponents.DotNetBar.ButtonX btnTextIdXAxis;
        public DevComponents.DotNetBar.ButtonX btnTextIdYAxis;
        public CustomColorPicker colorPickerXAxis;
        public CustomColorPicker colorPickerYAxis;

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
            this.grpXAxis = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtTextXAxis = new WindOINV3.Global.WNVTextBoxControl();
            this.numTextIdXAxis = new DevComponents.Editors.IntegerInput();
            this.colorPickerXAxis = new CustomColorPicker();
            this.btnTextIdXAxis = new DevComponents.DotNetBar.ButtonX();
            this.cmbFontXAxis = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblColorXAxis = new DevComponents.DotNetBar.LabelX();
            this.lblTextXAxis = new DevComponents.DotNetBar.LabelX();
            this.lblTextIdXAxis = new DevComponents.DotNetBar.LabelX();
            this.lblFontXAxis = new DevComponents.DotNetBar.LabelX();
            this.grpYAxis = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.numTextIdYAxis = new DevComponents.Editors.IntegerInput();
            this.colorPickerYAxis = new CustomColorPicker();
            this.btnTextIdYAxis = new DevComponents.DotNetBar.ButtonX();
            this.txtTextYAxis = new WindOINV3.Global.WNVTextBoxControl();
            this.cmbFontYAxis = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblColorYAxis = new DevComponents.DotNetBar.LabelX();
            this.lblTextYAxis = new DevComponents.DotNetBar.LabelX();
            this.lblTextIdYAxis = new DevComponents.DotNetBar.LabelX();
            this.lblFontYAxis = new DevComponents.DotNetBar.LabelX();
            this.chkUseTextManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkXAxis = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkYAxis = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpXAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTextIdXAxis)).BeginInit();
            this.grpYAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTextIdYAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // grpXAxis
            // 
            this.grpXAxis.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpXAxis.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpXAxis.Controls.Add(this.txtTextXAxis);
            this.grpXAxis.Controls.Add(this.numTextIdXAxis);
            this.grpXAxis.Controls.Add(this.colorPickerXAxis);
            this.grpXAxis.Controls.Add(this.btnTextIdXAxis);
            this.grpXAxis.Controls.Add(this.cmbFontXAxis);
            this.grpXAxis.Controls.Add(this.lblColorXAxis);
            this.grpXAxis.Controls.Add(this.lblTextXAxis);
            this.grpXAxis.Controls.Add(this.lblTextIdXAxis);
            this.grpXAxis.Controls.Add(this.lblFontXAxis);
            this.grpXAxis.Location = new System.Drawing.Point(8, 20);
            this.grpXAxis.Name = "grpXAxis";
            this.grpXAxis.Size = new System.Drawing.Size(300, 133);
            this.grpXAxis.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpXAxis.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpXAxis.Style.BackColorGradientAngle = 90;
            this.grpXAxis.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpXAxis.Style.BorderBottomWidth = 1;
            this.grpXAxis.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpXAxis.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpXAxis.Style.BorderLeftWidth = 1;
            this.grpXAxis.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpXAxis.Style.BorderRightWidth = 1;
            this.grpXAxis.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpXAxis.Style.BorderTopWidth = 1;
            this.grpXAxis.Style.CornerDiameter = 4;
            this.grpXAxis.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpXAxis.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpXAxis.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpXAxis.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpXAxis.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpXAxis.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpXAxis.TabIndex = 1;
            this.txtTextXAxis.Border.Class = "TextBoxBorder";
            this.txtTextXAxis.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTextXAxis.Location = new System.Drawing.Point(111, 65);
            this.txtTextXAxis.Name = "txtTextXAxis";
            this.txtTextXAxis.Size = new System.Drawing.Size(164, 21);
            this.txtTextXAxis.TabIndex = 6;
            this.numTextIdXAxis.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numTextIdXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numTextIdXAxis.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numTextIdXAxis.Location = new System.Drawing.Point(111, 38);
            this.numTextIdXAxis.MaxValue = 32000;
            this.numTextIdXAxis.MinValue = 1;
            this.numTextIdXAxis.Name = "numTextIdXAxis";
            this.numTextIdXAxis.ShowUpDown = true;
            this.numTextIdXAxis.Size = new System.Drawing.Size(70, 21);
            this.numTextIdXAxis.TabIndex = 3;
            this.numTextIdXAxis.Value = 1;
            // 
            // colorPickerXAxis
            // 
            this.colorPickerXAxis.Location = new System.Drawing.Point(111, 92);
            this.colorPickerXAxis.Name = "colorPickerXAxis";
            this.colorPickerXAxis.SelectedColor = System.Drawing.Color.Empty;
            this.colorPickerXAxis.ShowNoneBtn = false;
            this.colorPickerXAxis.ShowTMCBtn = false;
            this.colorPickerXAxis.ShowTransparentBtn = false;
            this.colorPickerXAxis.Size = new System.Drawing.Size(66, 24);
            this.colorPickerXAxis.TabIndex = 37;
            this.btnTextIdXAxis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextIdXAxis.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTextIdXAxis.Location = new System.Drawing.Point(180, 38);
            this.btnTextIdXAxis.Name = "btnTextIdXAxis";
            this.btnTextIdXAxis.Size = new System.Drawing.Size(20, 21);
            this.btnTextIdXAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTextIdXAxis.TabIndex = 4;
            this.btnTextIdXAxis.Text = "...";
            this.btnTextIdXAxis.ThemeAware = true;
            this.cmbFontXAxis.DisplayMember = "Text";
            this.cmbFontXAxis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFontXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontXAxis.FormattingEnabled = true;
            this.cmbFontXAxis.ItemHeight = 15;
            this.cmbFontXAxis.Location = new System.Drawing.Point(111, 12);
            this.cmbFontXAxis.Name = "cmbFontXAxis";
            this.cmbFontXAxis.Size = new System.Drawing.Size(131, 21);
            this.cmbFontXAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFontXAxis.TabIndex = 1;
            this.lblColorXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblColorXAxis.Location = new System.Drawing.Point(16, 94);
            this.lblColorXAxis.Name = "lblColorXAxis";
            this.lblColorXAxis.Size = new System.Drawing.Size(75, 19);
            this.lblColorXAxis.TabIndex = 8;
            this.lblColorXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_COLORXAXIS_50";
            this.lblColorXAxis.Text = "C&olor:";
            this.lblTextXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextXAxis.Location = new System.Drawing.Point(16, 66);
            this.lblTextXAxis.Name = "lblTextXAxis";
            this.lblTextXAxis.Size = new System.Drawing.Size(75, 19);
            this.lblTextXAxis.TabIndex = 5;
            this.lblTextXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_TEXTXAXIS_50";
            this.lblTextXAxis.Text = "Te&xt:";
            this.lblTextIdXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextIdXAxis.Location = new System.Drawing.Point(16, 39);
            this.lblTextIdXAxis.Name = "lblTextIdXAxis";
            this.lblTextIdXAxis.Size = new System.Drawing.Size(75, 19);
            this.lblTextIdXAxis.TabIndex = 2;
            this.lblTextIdXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_TEXTIDXAXIS_50";
            this.lblTextIdXAxis.Text = "Text &ID:";
            this.lblFontXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFontXAxis.Location = new System.Drawing.Point(16, 13);
            this.lblFontXAxis.Name = "lblFontXAxis";
            this.lblFontXAxis.Size = new System.Drawing.Size(75, 19);
            this.lblFontXAxis.TabIndex = 0;
            this.lblFontXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_FONTXAXIS_50";
            this.lblFontXAxis.Text = "&Font:";
            // 
            // grpYAxis
            // 
            this.grpYAxis.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpYAxis.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpYAxis.Controls.Add(this.numTextIdYAxis);
            this.grpYAxis.Controls.Add(this.colorPickerYAxis);
            this.grpYAxis.Controls.Add(this.btnTextIdYAxis);
            this.grpYAxis.Controls.Add(this.txtTextYAxis);
            this.grpYAxis.Controls.Add(this.cmbFontYAxis);
            this.grpYAxis.Controls.Add(this.lblColorYAxis);
            this.grpYAxis.Controls.Add(this.lblTextYAxis);
            this.grpYAxis.Controls.Add(this.lblTextIdYAxis);
            this.grpYAxis.Controls.Add(this.lblFontYAxis);
            this.grpYAxis.Location = new System.Drawing.Point(328, 20);
            this.grpYAxis.Name = "grpYAxis";
            this.grpYAxis.Size = new System.Drawing.Size(300, 133);
            this.grpYAxis.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpYAxis.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpYAxis.Style.BackColorGradientAngle = 90;
            this.grpYAxis.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpYAxis.Style.BorderBottomWidth = 1;
            this.grpYAxis.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpYAxis.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpYAxis.Style.BorderLeftWidth = 1;
            this.grpYAxis.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpYAxis.Style.BorderRightWidth = 1;
            this.grpYAxis.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpYAxis.Style.BorderTopWidth = 1;
            this.grpYAxis.Style.CornerDiameter = 4;
            this.grpYAxis.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpYAxis.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpYAxis.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpYAxis.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpYAxis.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpYAxis.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpYAxis.TabIndex = 3;
            this.numTextIdYAxis.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numTextIdYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numTextIdYAxis.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.numTextIdYAxis.Location = new System.Drawing.Point(111, 38);
            this.numTextIdYAxis.MaxValue = 32000;
            this.numTextIdYAxis.MinValue = 1;
            this.numTextIdYAxis.Name = "numTextIdYAxis";
            this.numTextIdYAxis.ShowUpDown = true;
            this.numTextIdYAxis.Size = new System.Drawing.Size(70, 21);
            this.numTextIdYAxis.TabIndex = 3;
            this.numTextIdYAxis.Value = 1;
            // 
            // colorPickerYAxis
            // 
            this.colorPickerYAxis.Location = new System.Drawing.Point(111, 92);
            this.colorPickerYAxis.Name = "colorPickerYAxis";
            this.colorPickerYAxis.SelectedColor = System.Drawing.Color.Empty;
            this.colorPickerYAxis.ShowNoneBtn = false;
            this.colorPickerYAxis.ShowTMCBtn = false;
            this.colorPickerYAxis.ShowTransparentBtn = false;
            this.colorPickerYAxis.Size = new System.Drawing.Size(65, 24);
            this.colorPickerYAxis.TabIndex = 38;
            this.btnTextIdYAxis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTextIdYAxis.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTextIdYAxis.Location = new System.Drawing.Point(180, 38);
            this.btnTextIdYAxis.Name = "btnTextIdYAxis";
            this.btnTextIdYAxis.Size = new System.Drawing.Size(20, 21);
            this.btnTextIdYAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTextIdYAxis.TabIndex = 4;
            this.btnTextIdYAxis.Text = "...";
            this.btnTextIdYAxis.ThemeAware = true;
            this.txtTextYAxis.Border.Class = "TextBoxBorder";
            this.txtTextYAxis.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTextYAxis.Location = new System.Drawing.Point(111, 65);
            this.txtTextYAxis.Name = "txtTextYAxis";
            this.txtTextYAxis.Size = new System.Drawing.Size(164, 21);
            this.txtTextYAxis.TabIndex = 6;
            this.cmbFontYAxis.DisplayMember = "Text";
            this.cmbFontYAxis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFontYAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontYAxis.FormattingEnabled = true;
            this.cmbFontYAxis.ItemHeight = 15;
            this.cmbFontYAxis.Location = new System.Drawing.Point(111, 12);
            this.cmbFontYAxis.Name = "cmbFontYAxis";
            this.cmbFontYAxis.Size = new System.Drawing.Size(131, 21);
            this.cmbFontYAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbFontYAxis.TabIndex = 1;
            this.lblColorYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblColorYAxis.Location = new System.Drawing.Point(16, 94);
            this.lblColorYAxis.Name = "lblColorYAxis";
            this.lblColorYAxis.Size = new System.Drawing.Size(75, 19);
            this.lblColorYAxis.TabIndex = 8;
            this.lblColorYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_COLORYAXIS_50";
            this.lblColorYAxis.Text = "Colo&r:";
            this.lblTextYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextYAxis.Location = new System.Drawing.Point(16, 66);
            this.lblTextYAxis.Name = "lblTextYAxis";
            this.lblTextYAxis.Size = new System.Drawing.Size(75, 19);
            this.lblTextYAxis.TabIndex = 5;
            this.lblTextYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_TEXTYAXIS_50";
            this.lblTextYAxis.Text = "T&ext:";
            this.lblTextIdYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextIdYAxis.Location = new System.Drawing.Point(16, 39);
            this.lblTextIdYAxis.Name = "lblTextIdYAxis";
            this.lblTextIdYAxis.Size = new System.Drawing.Size(75, 19);
            this.lblTextIdYAxis.TabIndex = 2;
            this.lblTextIdYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_TEXTIDYAXIS_50";
            this.lblTextIdYAxis.Text = "Text I&D:";
            this.lblFontYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFontYAxis.Location = new System.Drawing.Point(16, 13);
            this.lblFontYAxis.Name = "lblFontYAxis";
            this.lblFontYAxis.Size = new System.Drawing.Size(75, 19);
            this.lblFontYAxis.TabIndex = 0;
            this.lblFontYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_FONTYAXIS_50";
            this.lblFontYAxis.Text = "Fon&t:";
            this.chkUseTextManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseTextManager.Location = new System.Drawing.Point(8, 159);
            this.chkUseTextManager.Name = "chkUseTextManager";
            this.chkUseTextManager.Size = new System.Drawing.Size(203, 19);
            this.chkUseTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseTextManager.TabIndex = 4;
            this.chkUseTextManager.Tag = "TXT=WNV_LINE_CHART_LABLETAB_USETEXTMANAGER_50";
            this.chkUseTextManager.Text = "&Use Text Manager";
            this.chkXAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkXAxis.Location = new System.Drawing.Point(12, 12);
            this.chkXAxis.Name = "chkXAxis";
            this.chkXAxis.Size = new System.Drawing.Size(153, 16);
            this.chkXAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkXAxis.TabIndex = 0;
            this.chkXAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_SHOWXAXIS_50";
            this.chkXAxis.Text = "Show &Label for X-Axis";
            this.chkYAxis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkYAxis.Location = new System.Drawing.Point(332, 12);
            this.chkYAxis.Name = "chkYAxis";
            this.chkYAxis.Size = new System.Drawing.Size(153, 16);
            this.chkYAxis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkYAxis.TabIndex = 2;
            this.chkYAxis.Tag = "TXT=WNV_LINE_CHART_LABLETAB_SHOWYAXIS_50";
            this.chkYAxis.Text = "Show Label for &Y-Axis";
            // 
            // CommonLabelPropertiesTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkXAxis);
            this.Controls.Add(this.chkYAxis);
            this.Controls.Add(this.chkUseTextManager);
            this.Controls.Add(this.grpYAxis);
            this.Controls.Add(this.grpXAxis);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CommonLabelPropertiesTabPage";
            this.Size = new System.Drawing.Size(637, 190);
            this.grpXAxis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTextIdXAxis)).EndInit();
            this.grpYAxis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTextIdYAxis)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
