using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Serialization;
using WindOINV3.DeviceCommunication;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The network adapter the main controller talks to networked controllers through, picked from
    /// the adapters of this computer and kept in WINDLDR.ini ([Ethernet] NetworkAdapter): the
    /// plainest form of the communication settings the main controller opens when no live adapter
    /// is set.
    /// </summary>
    public class CommunicationSettingsDialog : Form
    {
        private const string NetworkAdapter = "NetworkAdapter";
        private readonly Label lblAdapter = new Label();
        private readonly ComboBox cmbAdapter = new ComboBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public CommunicationSettingsDialog()
        {
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            string wiredAdapter;
            cmbAdapter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAdapter.Items.AddRange(DeviceCommunicationManager.Default.GetAdapterName(out wiredAdapter).ToArray());
            // The adapter kept last is selected, else the wired one.
            string adapter = iniFile.ReadValue(INIContants.Ethernet, NetworkAdapter, string.Empty);
            cmbAdapter.SelectedItem = cmbAdapter.Items.Contains(adapter) ? adapter : wiredAdapter;

            lblAdapter.Text = "Network Adapter";
            lblAdapter.SetBounds(10, 10, 380, 18);
            cmbAdapter.SetBounds(10, 32, 380, 21);
            btnOK.Text = "OK";
            btnOK.SetBounds(220, 65, 80, 25);
            btnOK.Click += (sender, e) =>
            {
                if (cmbAdapter.SelectedItem == null)
                {
                    return;
                }
                iniFile.WriteValue(INIContants.Ethernet, NetworkAdapter, (string)cmbAdapter.SelectedItem);
                DialogResult = DialogResult.OK;
            };
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(310, 65, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Communication Settings";
            ClientSize = new System.Drawing.Size(400, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblAdapter, cmbAdapter, btnOK, btnCancel });
        }
    }
}
