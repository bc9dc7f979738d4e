/*
 * Builds a small fixed dialog with a spin box that starts at 100, and OK and Cancel bound to Enter
 * and Esc. F1 and the title-bar help button both lead to the shared HelpBtnClicked delegate.
 */
using System.ComponentModel;
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Zoom input of the screen editor (written from ZoomSettingsDlgHandler). The percentage runs from 50 to 400, the range of the
    /// status bar's zoom slider; the handler loads it, reads it back on OK and closes the dialog.
    /// </summary>
    public class ZoomSettingsDialog : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblZoom;
        public DevComponents.Editors.IntegerInput intInpZoom;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public ZoomSettingsDialog()
        {
            InitializeComponent();
            // The delegate's Invoke is bound here, so this path keeps the delegate that was set
            // when the form was built.
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// F1 is consumed here by returning true, so it never reaches the focused control. Every
        /// other key goes to the base handling, and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool retValue = true;

            if (keyData == Keys.F1)
            {
                // The delegate is read at key-press time and gets null event args, unlike the
                // title-bar path.
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                retValue = base.ProcessCmdKey(ref msg, keyData);
            }

            return retValue;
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
        /// BeginInit and EndInit bracket the spin box setup, so MinValue, MaxValue and Value are
        /// applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblZoom = new DevComponents.DotNetBar.LabelX();
            this.intInpZoom = new DevComponents.Editors.IntegerInput();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.intInpZoom)).BeginInit();
            this.SuspendLayout();
            //
            // lblZoom
            //
            this.lblZoom.Location = new System.Drawing.Point(12, 15);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(80, 19);
            this.lblZoom.TabIndex = 0;
            this.lblZoom.Tag = "TXT=WNV_ZOOM_SETTINGS_ZOOM_50";
            this.lblZoom.Text = "Zoom (%):";
            //
            // intInpZoom
            //
            this.intInpZoom.Location = new System.Drawing.Point(98, 14);
            this.intInpZoom.MaxValue = 400;
            this.intInpZoom.MinValue = 50;
            this.intInpZoom.Name = "intInpZoom";
            this.intInpZoom.ShowUpDown = true;
            this.intInpZoom.Size = new System.Drawing.Size(80, 21);
            this.intInpZoom.TabIndex = 1;
            this.intInpZoom.Value = 100;
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(12, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(98, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            //
            // ZoomSettingsDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(192, 86);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.intInpZoom);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoomSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_ZOOM_SETTINGS_TITLE_50";
            this.Text = "Zoom";
            ((System.ComponentModel.ISupportInitialize)(this.intInpZoom)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
