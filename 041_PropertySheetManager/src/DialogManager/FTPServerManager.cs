using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Stand-in for the FTP server manager of the project window: no part holds the project's FTP
    /// server list (the ladder has no member for it, the project file no slot and the download no
    /// data), so the dialog has nothing to edit. It says so and closes with Cancel, which leaves
    /// the project unmodified.
    /// </summary>
    public class FTPServerManager : Form
    {
        public FTPServerManager(ITagProvider tagManager, ILadder ladder)
        {
            Label lblNoServers = new Label();
            lblNoServers.Text = "No FTP server settings are held by this project.";
            lblNoServers.SetBounds(10, 15, 360, 40);
            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.SetBounds(290, 60, 80, 25);
            btnClose.DialogResult = DialogResult.Cancel;

            Text = XMLResourceManager.Default.GetMLString("FTP_SERVER_MANAGER_TITLE_0", "FTP Server Manager");
            ClientSize = new System.Drawing.Size(380, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnClose;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lblNoServers, btnClose });
        }
    }
}
