/*
 * Shows a small topmost window holding one progress bar that displays a percentage, under a title
 * chosen by the caller.
 */
namespace WindLDR.UserControls {
    using global::System.Windows.Forms;

    public class ProgressDialog : Form {
        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.Controls.ProgressBarX pbDataTransfer;

        /// <summary>
        /// Initializes a new instance of the ProgressDialog class.
        /// </summary>
        /// <param name="title">The title of the dialog.</param>
        public ProgressDialog(string title) {
            // Runs before the title is set, so the caller's title replaces the designer default.
            this.InitializeComponent();
            this.Text = title;
        }

        /// <summary>
        /// Gets or sets a value (0-100) that determines how much of the progress
        /// bar is filled.
        /// </summary>
        public int PercentCompleted {
            get => this.pbDataTransfer.Value;

            set {
                this.pbDataTransfer.Value = value;
                this.pbDataTransfer.Text = value.ToString() + "%";
                // Repaints at once, so the bar and its percent text appear even while the calling
                // thread is busy and not pumping messages.
                this.Update();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The dialog offers no close, minimize or maximize buttons and stays on top, centred on
        /// screen.
        /// </summary>
        private void InitializeComponent() {
            this.pbDataTransfer = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            //
            // pbDataTransfer
            //
            this.pbDataTransfer.Location = new System.Drawing.Point(0, 0);
            this.pbDataTransfer.Margin = new Padding(0);
            this.pbDataTransfer.Name = "pbDataTransfer";
            this.pbDataTransfer.Size = new System.Drawing.Size(272, 18);
            this.pbDataTransfer.TabIndex = 1;
            this.pbDataTransfer.Text = "0";
            this.pbDataTransfer.TextVisible = true;
            //
            // ProgressDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(274, 17);
            this.ControlBox = false;
            this.Controls.Add(this.pbDataTransfer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress Dialog";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
