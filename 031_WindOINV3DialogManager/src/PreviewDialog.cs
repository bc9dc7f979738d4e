/*
 * Defines a small preview window with a picture box for the preview image, a 32×32 lamp button and
 * a Copy button. No handlers are attached here; callers work through the public fields. The lamp
 * shows LampOFF when enabled and LampON when disabled, with grayscale turned off so the disabled
 * image keeps its colours.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Summary description for PreviewDialog.
    /// </summary>
    public class PreviewDialog : System.Windows.Forms.Form
    {
        #region Controls Members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Displays the preview picture
        /// </summary>
        public PictureBox previewPictureBox;
        /// <summary>
        /// Indicate the preview picture weather it is in a lamping mode or not
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnLamp;
        /// <summary>
        /// Copy all the telegram infomation to clipboard
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btnCopy;
        #endregion

        /// <summary>
        /// Only builds and lays out the controls.
        /// </summary>
        public PreviewDialog()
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
            // Managed components are released only on an explicit Dispose, not from the finalizer.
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
        /// Loads the form icon from this form's own resources under the "$this.Icon" key. The
        /// picture box starts at (32,32), below and to the right of the lamp button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewDialog));
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.btnLamp = new DevComponents.DotNetBar.ButtonX();
            this.btnCopy = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Location = new System.Drawing.Point(32, 32);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(360, 138);
            this.previewPictureBox.TabIndex = 0;
            this.previewPictureBox.TabStop = false;
            // 
            // btnLamp
            // 
            this.btnLamp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLamp.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnLamp.DisabledImage = global::WindOINV3.DialogManager.Properties.Resources.LampON;
            this.btnLamp.DisabledImagesGrayScale = false;
            this.btnLamp.Image = global::WindOINV3.DialogManager.Properties.Resources.LampOFF;
            this.btnLamp.Location = new System.Drawing.Point(0, 0);
            this.btnLamp.Name = "btnLamp";
            this.btnLamp.Size = new System.Drawing.Size(32, 32);
            this.btnLamp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLamp.TabIndex = 1;
            this.btnLamp.ThemeAware = true;
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCopy.Location = new System.Drawing.Point(312, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 24);
            this.btnCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Tag = "TXT=WNV_SCREEN_LIST_CONTEXT_MENU_COPY_0";
            this.btnCopy.Text = "&Copy";
            this.btnCopy.ThemeAware = true;
            // 
            // PreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 171);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnLamp);
            this.Controls.Add(this.previewPictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreviewDialog";
            this.ShowInTaskbar = false;
            this.Text = "PreviewDialog";
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
#endregion
