/*
 * Keeps a numbered list of Ethernet addresses in an INI file and lets the user pick one or type
 * one, then records the choice both in that file and in the shared communication settings. The
 * constructor opens the file and fills the list through LoadAddresses. Picking a row copies its
 * address and port into the text boxes through ShowRow, and on OK only the text boxes are read.
 * Accept checks them, reuses the matching row or appends a new one, and sets DialogResult only
 * after every write, so a refused entry leaves the dialog open.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Serialization;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The IP address the main controller connects to over Ethernet, picked from the addresses
    /// kept in IP_Address.ini (beside WINDLDR.ini; the sections "IP Address Settings N") or typed
    /// in: the plainest form of the IP address dialog shown before each Ethernet connection. On
    /// OK the address and port go to the communication settings, the row to "Current Row", and
    /// "Always use the same IP" stops the dialog from being shown again.
    /// </summary>
    public class IPAddressSettings : Form
    {
        private readonly ListView lvAddresses = new ListView();
        private readonly Label lblIPAddress = new Label();
        private readonly TextBox txtIPAddress = new TextBox();
        private readonly Label lblPort = new Label();
        private readonly TextBox txtPort = new TextBox();
        private readonly CheckBox chkAlwaysUse = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly INIFile ipAddressFile;

        /// <param name="connecting">Shown as the connection is being made (the caller's flag; the
        /// dialog is the same either way).</param>
        public IPAddressSettings(bool connecting = false)
        {
            // The file sits in the folder of LadderSerialiser.INIFilePath, and every later read
            // and write of this dialog goes through the object INICollection returns.
            ipAddressFile = INICollection.Instance.GetINIFile(Path.GetDirectoryName(LadderSerialiser.INIFilePath) + Path.DirectorySeparatorChar + "IP_Address.ini");

            lvAddresses.View = View.Details;
            lvAddresses.FullRowSelect = true;
            lvAddresses.HideSelection = false;
            lvAddresses.MultiSelect = false;
            lvAddresses.Columns.Add("No.", 40);
            lvAddresses.Columns.Add(INIContants.IPAddress, 140);
            lvAddresses.Columns.Add(INIContants.PortNumber, 90);
            lvAddresses.Columns.Add(INIContants.Comment, 110);
            lvAddresses.SetBounds(10, 10, 400, 160);
            // Only picking a row copies it into the boxes; clearing the selection leaves what was
            // typed.
            lvAddresses.SelectedIndexChanged += (sender, e) =>
            {
                if (lvAddresses.SelectedItems.Count > 0)
                {
                    ShowRow(lvAddresses.SelectedItems[0]);
                }
            };
            lblIPAddress.Text = INIContants.IPAddress;
            lblIPAddress.SetBounds(10, 182, 80, 18);
            txtIPAddress.SetBounds(95, 180, 140, 20);
            lblPort.Text = INIContants.PortNumber;
            lblPort.SetBounds(245, 182, 80, 18);
            txtPort.SetBounds(330, 180, 80, 20);
            chkAlwaysUse.Text = INIContants.AlwaysUseTheSameIP;
            chkAlwaysUse.SetBounds(10, 210, 250, 20);
            // The check box starts from the stored flag, so pressing OK without touching it keeps
            // the earlier choice.
            chkAlwaysUse.Checked = GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP;
            btnOK.Text = "OK";
            btnOK.SetBounds(240, 240, 80, 25);
            btnOK.Click += (sender, e) => Accept();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(330, 240, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            // Section names append the row number to this same constant untrimmed; only the title
            // is trimmed.
            Text = INIContants.IPAddressSettings.Trim();
            ClientSize = new System.Drawing.Size(420, 275);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lvAddresses, lblIPAddress, txtIPAddress, lblPort, txtPort, chkAlwaysUse, btnOK, btnCancel });

            LoadAddresses();
        }

        private int EntryCount
        {
            // This is read from the file on each use, with 0 when the key is missing, so the loop
            // and Accept see the count the file holds at that moment.
            get { return ipAddressFile.ReadValue(INIContants.OtherSettings, INIContants.EntryNumber, 0); }
        }

        private void LoadAddresses()
        {
            // Rows are added in file order, so list item i holds section i + 1, and Accept relies
            // on this to turn a matching item back into a row number. Missing keys give empty
            // cells.
            for (int row = 1; row <= EntryCount; row++)
            {
                string section = INIContants.IPAddressSettings + row;
                lvAddresses.Items.Add(new ListViewItem(new[] { row.ToString(), ipAddressFile.ReadValue(section, INIContants.IPAddress, string.Empty), ipAddressFile.ReadValue(section, INIContants.PortNumber, string.Empty), ipAddressFile.ReadValue(section, INIContants.Comment, string.Empty) }));
            }
            // The row used last is selected; with none stored the current address is shown.
            int currentRow = ipAddressFile.ReadValue(INIContants.OtherSettings, INIContants.CurrentRow, 0);
            // The stored row is 1-based: 3 selects the third item, while 0, a missing key, or a
            // row past the list (5 with 4 entries) falls back to the current settings.
            if (currentRow >= 1 && currentRow <= lvAddresses.Items.Count)
            {
                lvAddresses.Items[currentRow - 1].Selected = true;
                // ShowRow is called directly so the boxes are filled whether or not setting
                // Selected raises the selection event here.
                ShowRow(lvAddresses.Items[currentRow - 1]);
            }
            else
            {
                txtIPAddress.Text = GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress;
                txtPort.Text = GlobalObjects.CommSettings.EthernetComm.Port.ToString();
            }
        }

        private void ShowRow(ListViewItem item)
        {
            txtIPAddress.Text = item.SubItems[1].Text;
            txtPort.Text = item.SubItems[2].Text;
        }

        private void Accept()
        {
            IPAddress address;
            int port;
            // Both texts are trimmed first, and the port must be a whole number from 0 to 65535:
            // "502" passes, while "70000", "-1" and "abc" are refused.
            if (!IPAddress.TryParse(txtIPAddress.Text.Trim(), out address) || !int.TryParse(txtPort.Text.Trim(), out port) || port < 0 || port > 65535)
            {
                MessageBox.Show(this, "Enter a valid IP address and port number.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The address is kept in the form IPAddress gives back, so the comparison below and
            // the stored text both use that form rather than the typed spelling.
            string ipAddress = address.ToString();

            // The address is kept in the row that holds it already, else in a new last row.
            int row = 0;
            foreach (ListViewItem item in lvAddresses.Items)
            {
                // Both texts must match exactly: a stored port of "0502" does not equal "502", so
                // that entry gets a new row.
                if (item.SubItems[1].Text == ipAddress && item.SubItems[2].Text == port.ToString())
                {
                    row = item.Index + 1;
                    break;
                }
            }
            if (row == 0)
            {
                // With 4 entries, a new address becomes section 5 with no comment, and the entry
                // count rises to 5 so the next load lists it.
                row = EntryCount + 1;
                ipAddressFile.WriteValue(INIContants.IPAddressSettings + row, INIContants.IPAddress, ipAddress);
                ipAddressFile.WriteValue(INIContants.IPAddressSettings + row, INIContants.PortNumber, port.ToString());
                ipAddressFile.WriteValue(INIContants.OtherSettings, INIContants.EntryNumber, row.ToString());
            }
            // This is written for a reused row as well as a new one, so the next opening selects
            // it.
            ipAddressFile.WriteValue(INIContants.OtherSettings, INIContants.CurrentRow, row.ToString());
            ipAddressFile.WriteValue(INIContants.OtherSettings, INIContants.AlwaysUseTheSameIP, chkAlwaysUse.Checked ? "1" : "0");

            // The shared settings change only here, so a refused entry or Cancel leaves them as
            // they were.
            GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress = ipAddress;
            GlobalObjects.CommSettings.EthernetComm.Port = port;
            GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP = chkAlwaysUse.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
