using System;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Remote host list: shows the program's remote hosts, numbered from 1, and gives back the number
    /// of the one picked.
    /// </summary>
    public class RemoteHostListDialog : Form
    {
        private readonly ListView lstHosts = new ListView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public RemoteHostListDialog(IProgramEditor editor)
        {
            lstHosts.View = View.Details;
            lstHosts.FullRowSelect = true;
            lstHosts.MultiSelect = false;
            lstHosts.Dock = DockStyle.Top;
            lstHosts.Height = 300;
            lstHosts.Columns.Add("No.", 50);
            lstHosts.Columns.Add("Host", 150);
            lstHosts.Columns.Add("Port", 60);
            lstHosts.Columns.Add("Comment", 150);
            lstHosts.DoubleClick += (s, e) => Accept();

            btnOK.Text = "OK";
            btnOK.SetBounds(240, 310, 80, 25);
            btnOK.Click += (s, e) => Accept();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(330, 310, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Remote Host List";
            ClientSize = new System.Drawing.Size(420, 345);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lstHosts, btnOK, btnCancel });

            IRemoteHostList hosts = editor == null ? null : editor.RemoteHostList;
            if (hosts == null)
                return;
            for (int i = 0; i < hosts.GetNumberOfRemoteHosts(); i++)
            {
                IRemoteHost host = hosts.GetRemoteHost(i);
                ListViewItem item = new ListViewItem(new string[] { (i + 1).ToString(), host.Host, host.Port.ToString(), host.Comment });
                item.Tag = i + 1;
                lstHosts.Items.Add(item);
            }
        }

        /// <summary>
        /// The list to edit (the project window's remote host list): the host picked is shown in
        /// a property grid beside the list, where it is edited; IsModified tells whether it was.
        /// A selected row of 1 or more is picked when the dialog opens.
        /// </summary>
        public RemoteHostListDialog(IProgramEditor editor, ITagProvider tagProvider, int selectedRow)
            : this(editor)
        {
            PropertyGrid grdHost = new PropertyGrid();
            grdHost.SetBounds(420, 0, 300, 300);
            lstHosts.Dock = DockStyle.None;
            lstHosts.SetBounds(0, 0, 410, 300);
            lstHosts.SelectedIndexChanged += (s, e) =>
                grdHost.SelectedObject = lstHosts.SelectedItems.Count == 0 ? null : editor.RemoteHostList.GetRemoteHost((int)lstHosts.SelectedItems[0].Tag - 1);
            grdHost.PropertyValueChanged += (s, e) =>
            {
                IsModified = true;
                IRemoteHost host = (IRemoteHost)grdHost.SelectedObject;
                ListViewItem item = lstHosts.SelectedItems[0];
                item.SubItems[1].Text = host.Host;
                item.SubItems[2].Text = host.Port.ToString();
                item.SubItems[3].Text = host.Comment;
            };
            ClientSize = new System.Drawing.Size(720, 345);
            btnOK.Left += 300;
            btnCancel.Left += 300;
            Controls.Add(grdHost);
            if (selectedRow > 0)
            {
                SelectedRow = (ushort)selectedRow;
            }
        }

        /// <summary>
        /// Whether a remote host was edited.
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// The remote host number to show selected when the dialog opens.
        /// </summary>
        public ushort SelectedRow
        {
            set
            {
                foreach (ListViewItem item in lstHosts.Items)
                    item.Selected = (int)item.Tag == value;
            }
        }

        /// <summary>
        /// The number of the remote host picked; 0 when none was.
        /// </summary>
        public int SelectedRemoteHostNumber { get; private set; }

        private void Accept()
        {
            if (lstHosts.SelectedItems.Count == 0)
                return;
            SelectedRemoteHostNumber = (int)lstHosts.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
