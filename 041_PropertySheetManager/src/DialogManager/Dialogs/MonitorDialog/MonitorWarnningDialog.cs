/*
 * Shows a fixed monitor warning with a check box. Only the OK handler writes anything: it stores 1
 * in the preferences file when the box is ticked, then closes.
 */
using System;
using System.Windows.Forms;
using WindOINV3.Common.Enums;
using WindOINV3.ProjectDB;

namespace WindLDR.DialogManager.Dialogs.MonitorDialog
{
    /// <summary>
    /// Warning on the 64-device limit of the monitor (MonitorControlHandler's
    /// ShowMonitorMax64DeviceWarningDialog opens it while the preferences do not hold
    /// Monitor64DeviceWarning=1). Ticking "Do not show this message again" stores 1 there on OK.
    /// </summary>
    public class MonitorWarnningDialog : Form
    {
        private Label lblWarning;
        private CheckBox chkDontShow;
        private Button btnOK;

        public MonitorWarnningDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblWarning = new Label();
            chkDontShow = new CheckBox();
            btnOK = new Button();
            SuspendLayout();
            // 
            // lblWarning
            // 
            lblWarning.Location = new System.Drawing.Point(12, 12);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(360, 48);
            lblWarning.Text = "Up to 64 devices can be monitored at a time.";
            // 
            // chkDontShow
            // 
            chkDontShow.Location = new System.Drawing.Point(12, 66);
            chkDontShow.Name = "chkDontShow";
            chkDontShow.Size = new System.Drawing.Size(280, 21);
            chkDontShow.Text = "Do not show this message again";
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(297, 93);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(BtnOK_Click);
            // 
            // MonitorWarnningDialog
            // 
            AcceptButton = btnOK;
            ClientSize = new System.Drawing.Size(384, 128);
            Controls.Add(lblWarning);
            Controls.Add(chkDontShow);
            Controls.Add(btnOK);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MonitorWarnningDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Monitor";
            ResumeLayout(false);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // OK with the box clear, or closing by any other way, leaves the stored preference as
            // it was.
            if (chkDontShow.Checked)
            {
                ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", UserSettingConstants.USER_SETTING_SECTION, UserSettingConstants.USER_SETTING_MONITOR64DEVICEWARNING, 1);
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
