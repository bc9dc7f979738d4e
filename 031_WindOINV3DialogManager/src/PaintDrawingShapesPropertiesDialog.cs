/*
 * Builds a fixed dialog of five label and editor rows about 28 px apart, with captions at x 12 and
 * editors at x 128, and the Preview, OK and Cancel buttons in one row beneath them. No button has
 * a DialogResult or handler here, and no Accept or Cancel button is set.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Paint (fill) of the drawing shapes (written from PaintDrawingShapesPropertiesDlgHandler): foreground and background colour (the button shows the
    /// colour number), fill pattern, and the X and Y of the point the fill starts from. The handler
    /// checks the point against the screen size, sets DialogResult and closes it; Preview fills at once.
    /// </summary>
    public class PaintDrawingShapesPropertiesDialog : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblForeground;
        public DevComponents.DotNetBar.ColorPickerButton foregroundColorPicker;
        private DevComponents.DotNetBar.LabelX lblBackground;
        public DevComponents.DotNetBar.ColorPickerButton backgroundColorPicker;
        private DevComponents.DotNetBar.LabelX lblPattern;
        public PatternPicker patternPicker;
        private DevComponents.DotNetBar.LabelX lblCordX;
        public DevComponents.Editors.IntegerInput ipCordX;
        private DevComponents.DotNetBar.LabelX lblCordY;
        public DevComponents.Editors.IntegerInput ipCordY;
        public DevComponents.DotNetBar.ButtonX btnPreview;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public PaintDrawingShapesPropertiesDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose, not from the finalizer,
        /// then lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the two integer inputs so that their properties are
        /// applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblForeground = new DevComponents.DotNetBar.LabelX();
            this.foregroundColorPicker = new DevComponents.DotNetBar.ColorPickerButton();
            this.lblBackground = new DevComponents.DotNetBar.LabelX();
            this.backgroundColorPicker = new DevComponents.DotNetBar.ColorPickerButton();
            this.lblPattern = new DevComponents.DotNetBar.LabelX();
            this.patternPicker = new PatternPicker();
            this.lblCordX = new DevComponents.DotNetBar.LabelX();
            this.ipCordX = new DevComponents.Editors.IntegerInput();
            this.lblCordY = new DevComponents.DotNetBar.LabelX();
            this.ipCordY = new DevComponents.Editors.IntegerInput();
            this.btnPreview = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).BeginInit();
            this.SuspendLayout();
            //
            // lblForeground
            //
            this.lblForeground.Location = new System.Drawing.Point(12, 14);
            this.lblForeground.Name = "lblForeground";
            this.lblForeground.Size = new System.Drawing.Size(110, 19);
            this.lblForeground.TabIndex = 0;
            this.lblForeground.Tag = "TXT=WNV_PAINT_FOREGROUND_COLOR_50";
            this.lblForeground.Text = "Foreground color:";
            //
            // foregroundColorPicker
            //
            this.foregroundColorPicker.Location = new System.Drawing.Point(128, 12);
            this.foregroundColorPicker.Name = "foregroundColorPicker";
            this.foregroundColorPicker.Size = new System.Drawing.Size(80, 23);
            this.foregroundColorPicker.TabIndex = 1;
            //
            // lblBackground
            //
            this.lblBackground.Location = new System.Drawing.Point(12, 43);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(110, 19);
            this.lblBackground.TabIndex = 2;
            this.lblBackground.Tag = "TXT=WNV_PAINT_BACKGROUND_COLOR_50";
            this.lblBackground.Text = "Background color:";
            //
            // backgroundColorPicker
            //
            this.backgroundColorPicker.Location = new System.Drawing.Point(128, 41);
            this.backgroundColorPicker.Name = "backgroundColorPicker";
            this.backgroundColorPicker.Size = new System.Drawing.Size(80, 23);
            this.backgroundColorPicker.TabIndex = 3;
            //
            // lblPattern
            //
            this.lblPattern.Location = new System.Drawing.Point(12, 72);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(110, 19);
            this.lblPattern.TabIndex = 4;
            this.lblPattern.Tag = "TXT=WNV_PAINT_PATTERN_50";
            this.lblPattern.Text = "Pattern:";
            //
            // patternPicker
            //
            this.patternPicker.Location = new System.Drawing.Point(128, 70);
            this.patternPicker.Name = "patternPicker";
            this.patternPicker.Size = new System.Drawing.Size(80, 23);
            this.patternPicker.TabIndex = 5;
            //
            // lblCordX
            //
            this.lblCordX.Location = new System.Drawing.Point(12, 101);
            this.lblCordX.Name = "lblCordX";
            this.lblCordX.Size = new System.Drawing.Size(110, 19);
            this.lblCordX.TabIndex = 6;
            this.lblCordX.Tag = "TXT=WNV_PAINT_COORDINATE_X_50";
            this.lblCordX.Text = "X:";
            //
            // ipCordX
            //
            this.ipCordX.Location = new System.Drawing.Point(128, 99);
            this.ipCordX.Name = "ipCordX";
            this.ipCordX.Size = new System.Drawing.Size(80, 21);
            this.ipCordX.TabIndex = 7;
            this.ipCordX.ShowUpDown = true;
            //
            // lblCordY
            //
            this.lblCordY.Location = new System.Drawing.Point(12, 128);
            this.lblCordY.Name = "lblCordY";
            this.lblCordY.Size = new System.Drawing.Size(110, 19);
            this.lblCordY.TabIndex = 8;
            this.lblCordY.Tag = "TXT=WNV_PAINT_COORDINATE_Y_50";
            this.lblCordY.Text = "Y:";
            //
            // ipCordY
            //
            this.ipCordY.Location = new System.Drawing.Point(128, 126);
            this.ipCordY.Name = "ipCordY";
            this.ipCordY.Size = new System.Drawing.Size(80, 21);
            this.ipCordY.TabIndex = 9;
            this.ipCordY.ShowUpDown = true;
            //
            // btnPreview
            //
            this.btnPreview.AccessibleRole = AccessibleRole.PushButton;
            this.btnPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPreview.Location = new System.Drawing.Point(12, 162);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 24);
            this.btnPreview.TabIndex = 10;
            this.btnPreview.Tag = "TXT=WNV_PAINT_PREVIEW_50";
            this.btnPreview.Text = "Preview";
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(134, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 11;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(220, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // PaintDrawingShapesPropertiesDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 198);
            this.Controls.Add(this.lblForeground);
            this.Controls.Add(this.foregroundColorPicker);
            this.Controls.Add(this.lblBackground);
            this.Controls.Add(this.backgroundColorPicker);
            this.Controls.Add(this.lblPattern);
            this.Controls.Add(this.patternPicker);
            this.Controls.Add(this.lblCordX);
            this.Controls.Add(this.ipCordX);
            this.Controls.Add(this.lblCordY);
            this.Controls.Add(this.ipCordY);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaintDrawingShapesPropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_PAINT_TITLE_50";
            ((System.ComponentModel.ISupportInitialize)(this.ipCordX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipCordY)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
