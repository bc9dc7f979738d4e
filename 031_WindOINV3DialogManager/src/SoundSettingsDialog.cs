/*
 * Lays out the sound settings grid, its row buttons and the mute and volume controls as public
 * fields, and attaches no click handlers to them. Its only behaviour is the help-button hookup and
 * the Esc handling in ProcessCmdKey, which uses IsFormClosedByEsc as a one-shot switch.
 */
namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Lists the sound settings in a grid the sound settings handler builds, with buttons to play,
    /// stop, copy, paste, delete, edit and move rows and the mute and volume level devices. Esc
    /// closes the dialog unless the handler has cleared IsFormClosedByEsc for its inline editor;
    /// that Esc only sets it again.
    /// </summary>
    public class SoundSettingsDialog : System.Windows.Forms.Form
    {
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvSoundSettings;
        public DevComponents.DotNetBar.ButtonX btnPlay;
        public DevComponents.DotNetBar.ButtonX btnStop;
        public DevComponents.DotNetBar.ButtonX btnCopy;
        public DevComponents.DotNetBar.ButtonX btnPaste;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public DevComponents.DotNetBar.ButtonX btnUp;
        public DevComponents.DotNetBar.ButtonX btnDown;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEnableMute;
        public DevComponents.DotNetBar.Controls.TextBoxX txtEnableMute;
        public DevComponents.DotNetBar.ButtonX btnEnableMute;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkChangeVolumeLevel;
        public DevComponents.DotNetBar.Controls.TextBoxX txtChangeVolumeLevel;
        public DevComponents.DotNetBar.ButtonX btnChangeVolumeLevel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        /// <summary>
        /// Starts true, so Esc closes the form. Setting it false makes the next Esc only reset it
        /// to true instead of closing.
        /// </summary>
        public bool IsFormClosedByEsc = true;

        public SoundSettingsDialog()
        {
            InitializeComponent();
            // HelpButton is set true in InitializeComponent, so the title bar shows the help
            // button that raises this event.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        /// <summary>
        /// ProcessCmdKey runs before the focused control handles the key, so Esc is caught here
        /// even while a grid cell editor has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                if (this.IsFormClosedByEsc)
                {
                    this.Close();
                }
                else
                {
                    // Example: the flag is false, so the first Esc resets it without closing, and
                    // a second Esc then closes the form.
                    this.IsFormClosedByEsc = true;
                }
                // Esc is consumed in both branches, so no child control receives it.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            this.dgvSoundSettings = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnPlay = new DevComponents.DotNetBar.ButtonX();
            this.btnStop = new DevComponents.DotNetBar.ButtonX();
            this.btnCopy = new DevComponents.DotNetBar.ButtonX();
            this.btnPaste = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.chkEnableMute = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtEnableMute = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnEnableMute = new DevComponents.DotNetBar.ButtonX();
            this.chkChangeVolumeLevel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtChangeVolumeLevel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnChangeVolumeLevel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.dgvSoundSettings.Location = new System.Drawing.Point(12, 12);
            this.dgvSoundSettings.Name = "dgvSoundSettings";
            this.dgvSoundSettings.Size = new System.Drawing.Size(610, 260);
            this.dgvSoundSettings.AllowUserToAddRows = false;
            this.dgvSoundSettings.AllowUserToDeleteRows = false;
            this.dgvSoundSettings.RowHeadersVisible = false;
            this.Controls.Add(this.dgvSoundSettings);
            this.btnPlay.Location = new System.Drawing.Point(12, 278);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(80, 23);
            this.btnPlay.Text = "Play";
            this.Controls.Add(this.btnPlay);
            this.btnStop.Location = new System.Drawing.Point(12, 307);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 23);
            this.btnStop.Text = "Stop";
            this.Controls.Add(this.btnStop);
            this.btnCopy.Location = new System.Drawing.Point(12, 336);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(80, 23);
            this.btnCopy.Text = "Copy";
            this.Controls.Add(this.btnCopy);
            this.btnPaste.Location = new System.Drawing.Point(12, 365);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(80, 23);
            this.btnPaste.Text = "Paste";
            this.Controls.Add(this.btnPaste);
            this.btnDelete.Location = new System.Drawing.Point(12, 394);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.Text = "Delete";
            this.Controls.Add(this.btnDelete);
            this.btnEdit.Location = new System.Drawing.Point(12, 423);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 23);
            this.btnEdit.Text = "Edit";
            this.Controls.Add(this.btnEdit);
            this.btnUp.Location = new System.Drawing.Point(12, 452);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 23);
            this.btnUp.Text = "Up";
            this.Controls.Add(this.btnUp);
            this.btnDown.Location = new System.Drawing.Point(12, 481);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 23);
            this.btnDown.Text = "Down";
            this.Controls.Add(this.btnDown);
            this.chkEnableMute.Location = new System.Drawing.Point(12, 510);
            this.chkEnableMute.Name = "chkEnableMute";
            this.chkEnableMute.Size = new System.Drawing.Size(200, 23);
            this.chkEnableMute.Text = "Enable mute";
            this.Controls.Add(this.chkEnableMute);
            this.txtEnableMute.Location = new System.Drawing.Point(12, 539);
            this.txtEnableMute.Name = "txtEnableMute";
            this.txtEnableMute.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtEnableMute);
            this.btnEnableMute.Location = new System.Drawing.Point(12, 568);
            this.btnEnableMute.Name = "btnEnableMute";
            this.btnEnableMute.Size = new System.Drawing.Size(40, 23);
            this.btnEnableMute.Text = "...";
            this.Controls.Add(this.btnEnableMute);
            this.chkChangeVolumeLevel.Location = new System.Drawing.Point(12, 597);
            this.chkChangeVolumeLevel.Name = "chkChangeVolumeLevel";
            this.chkChangeVolumeLevel.Size = new System.Drawing.Size(200, 23);
            this.chkChangeVolumeLevel.Text = "Change volume level";
            this.Controls.Add(this.chkChangeVolumeLevel);
            this.txtChangeVolumeLevel.Location = new System.Drawing.Point(12, 626);
            this.txtChangeVolumeLevel.Name = "txtChangeVolumeLevel";
            this.txtChangeVolumeLevel.Size = new System.Drawing.Size(300, 23);
            this.Controls.Add(this.txtChangeVolumeLevel);
            this.btnChangeVolumeLevel.Location = new System.Drawing.Point(12, 655);
            this.btnChangeVolumeLevel.Name = "btnChangeVolumeLevel";
            this.btnChangeVolumeLevel.Size = new System.Drawing.Size(40, 23);
            this.btnChangeVolumeLevel.Text = "...";
            this.Controls.Add(this.btnChangeVolumeLevel);
            this.btnOK.Location = new System.Drawing.Point(12, 684);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.Controls.Add(this.btnOK);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(640, 725);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sound Settings";
            this.Name = "SoundSettingsDialog";
            this.ResumeLayout(false);
        }
    }
}
