using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Class representing the form that shows the color pallete dialog and returns selected color
    /// </summary>
    public class ColorPickerDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Public so the caller can read SelectedColor once the dialog closes; it starts as
        /// Color.Empty.
        /// </summary>
        public CustomColorPicker customColorPicker1;

        public ColorPickerDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from the finalizer, where
            // they may already be gone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.customColorPicker1 = new WindOINV3.DialogManager.CustomColorPicker();
            this.SuspendLayout();
            // 
            // customColorPicker1
            // 
            this.customColorPicker1.Location = new System.Drawing.Point(63, 12);
            this.customColorPicker1.Name = "customColorPicker1";
            this.customColorPicker1.SelectedColor = System.Drawing.Color.Empty;
            this.customColorPicker1.Size = new System.Drawing.Size(95, 24);
            this.customColorPicker1.TabIndex = 1;
            // 
            // ColorPickerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 44);
            this.Controls.Add(this.customColorPicker1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorPickerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_CONTEXTMENU_DRAW_COLOR_PALETTE_50";
            this.Text = "Color Palette";
            this.ResumeLayout(false);
            this.ShowInTaskbar = false;

        }
        #endregion
    }
}
