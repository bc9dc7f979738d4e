/*
 * Lays out a fixed dialog whose public controls hold the grid settings: a colour picker, two spin
 * boxes that start at 20, and two pairs of radio buttons in group boxes. Dot and Touch panel start
 * checked, and each pair excludes within its own box. Labels, groups, buttons and the form carry
 * TXT= tags beside their English Text.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Grid of the screen editor (written from GridSettingsDlgHandler): grid colour, horizontal and vertical interval in dots, dot or line style, and the grid
    /// type (touch panel or other; the handler keeps both type buttons disabled); the intervals keep
    /// GridSettings' bounds, 5 to 100. The handler fills it,
    /// copies it back into the grid settings on OK and closes it.
    /// </summary>
    public class GridSettingsDialog : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblColor;
        public DevComponents.DotNetBar.ColorPickerButton btnColor;
        private DevComponents.DotNetBar.LabelX lblHorizontal;
        public DevComponents.Editors.IntegerInput ipHorizontal;
        private DevComponents.DotNetBar.LabelX lblVertical;
        public DevComponents.Editors.IntegerInput ipVertical;
        private GroupBox grpStyle;
        public RadioButton rbDot;
        public RadioButton rbLine;
        private GroupBox grpType;
        public RadioButton rbTouchPanel;
        public RadioButton rbOther;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public GridSettingsDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent adds nothing to components, so it stays null and base.Dispose
            // alone releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both IntegerInput controls are configured between BeginInit and EndInit, as
        /// ISupportInitialize expects for batched property setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColor = new DevComponents.DotNetBar.LabelX();
            this.btnColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.lblHorizontal = new DevComponents.DotNetBar.LabelX();
            this.ipHorizontal = new DevComponents.Editors.IntegerInput();
            this.lblVertical = new DevComponents.DotNetBar.LabelX();
            this.ipVertical = new DevComponents.Editors.IntegerInput();
            this.grpStyle = new GroupBox();
            this.rbDot = new RadioButton();
            this.rbLine = new RadioButton();
            this.grpType = new GroupBox();
            this.rbTouchPanel = new RadioButton();
            this.rbOther = new RadioButton();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.ipHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipVertical)).BeginInit();
            this.SuspendLayout();
            //
            // lblColor
            //
            this.lblColor.Location = new System.Drawing.Point(12, 14);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(110, 19);
            this.lblColor.TabIndex = 0;
            this.lblColor.Tag = "TXT=WNV_GRID_SETTINGS_COLOR_50";
            this.lblColor.Text = "Color:";
            //
            // btnColor
            //
            this.btnColor.Location = new System.Drawing.Point(128, 12);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(60, 23);
            this.btnColor.TabIndex = 1;
            //
            // lblHorizontal
            //
            this.lblHorizontal.Location = new System.Drawing.Point(12, 43);
            this.lblHorizontal.Name = "lblHorizontal";
            this.lblHorizontal.Size = new System.Drawing.Size(110, 19);
            this.lblHorizontal.TabIndex = 2;
            this.lblHorizontal.Tag = "TXT=WNV_GRID_SETTINGS_HORIZONTAL_50";
            this.lblHorizontal.Text = "Horizontal interval:";
            //
            // ipHorizontal
            //
            this.ipHorizontal.Location = new System.Drawing.Point(128, 41);
            this.ipHorizontal.Name = "ipHorizontal";
            this.ipHorizontal.Size = new System.Drawing.Size(60, 21);
            this.ipHorizontal.TabIndex = 3;
            this.ipHorizontal.MaxValue = 100;
            this.ipHorizontal.MinValue = 5;
            this.ipHorizontal.ShowUpDown = true;
            this.ipHorizontal.Value = 20;
            //
            // lblVertical
            //
            this.lblVertical.Location = new System.Drawing.Point(12, 70);
            this.lblVertical.Name = "lblVertical";
            this.lblVertical.Size = new System.Drawing.Size(110, 19);
            this.lblVertical.TabIndex = 4;
            this.lblVertical.Tag = "TXT=WNV_GRID_SETTINGS_VERTICAL_50";
            this.lblVertical.Text = "Vertical interval:";
            //
            // ipVertical
            //
            this.ipVertical.Location = new System.Drawing.Point(128, 68);
            this.ipVertical.Name = "ipVertical";
            this.ipVertical.Size = new System.Drawing.Size(60, 21);
            this.ipVertical.TabIndex = 5;
            this.ipVertical.MaxValue = 100;
            this.ipVertical.MinValue = 5;
            this.ipVertical.ShowUpDown = true;
            this.ipVertical.Value = 20;
            //
            // grpStyle
            //
            this.grpStyle.Location = new System.Drawing.Point(200, 8);
            this.grpStyle.Name = "grpStyle";
            this.grpStyle.Size = new System.Drawing.Size(130, 60);
            this.grpStyle.TabIndex = 6;
            this.grpStyle.Tag = "TXT=WNV_GRID_SETTINGS_STYLE_50";
            this.grpStyle.Text = "Style";
            //
            // rbDot
            //
            this.rbDot.Location = new System.Drawing.Point(10, 16);
            this.rbDot.Name = "rbDot";
            this.rbDot.Size = new System.Drawing.Size(110, 18);
            this.rbDot.TabIndex = 7;
            this.rbDot.Checked = true;
            this.rbDot.Tag = "TXT=WNV_GRID_SETTINGS_DOT_50";
            this.rbDot.Text = "Dot";
            //
            // rbLine
            //
            this.rbLine.Location = new System.Drawing.Point(10, 36);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(110, 18);
            this.rbLine.TabIndex = 8;
            this.rbLine.Tag = "TXT=WNV_GRID_SETTINGS_LINE_50";
            this.rbLine.Text = "Line";
            //
            // grpType
            //
            this.grpType.Location = new System.Drawing.Point(200, 72);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(130, 60);
            this.grpType.TabIndex = 9;
            this.grpType.Tag = "TXT=WNV_GRID_SETTINGS_TYPE_50";
            this.grpType.Text = "Type";
            //
            // rbTouchPanel
            //
            this.rbTouchPanel.Location = new System.Drawing.Point(10, 16);
            this.rbTouchPanel.Name = "rbTouchPanel";
            this.rbTouchPanel.Size = new System.Drawing.Size(110, 18);
            this.rbTouchPanel.TabIndex = 10;
            this.rbTouchPanel.Checked = true;
            this.rbTouchPanel.Tag = "TXT=WNV_GRID_SETTINGS_TOUCH_PANEL_50";
            this.rbTouchPanel.Text = "Touch panel";
            //
            // rbOther
            //
            this.rbOther.Location = new System.Drawing.Point(10, 36);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new System.Drawing.Size(110, 18);
            this.rbOther.TabIndex = 11;
            this.rbOther.Tag = "TXT=WNV_GRID_SETTINGS_OTHER_50";
            this.rbOther.Text = "Other";
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(164, 144);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 12;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(250, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // GridSettingsDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 180);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.lblHorizontal);
            this.Controls.Add(this.ipHorizontal);
            this.Controls.Add(this.lblVertical);
            this.Controls.Add(this.ipVertical);
            this.Controls.Add(this.grpStyle);
            this.grpStyle.Controls.Add(this.rbDot);
            this.grpStyle.Controls.Add(this.rbLine);
            this.Controls.Add(this.grpType);
            this.grpType.Controls.Add(this.rbTouchPanel);
            this.grpType.Controls.Add(this.rbOther);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_GRID_SETTINGS_50";
            ((System.ComponentModel.ISupportInitialize)(this.ipHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipVertical)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
