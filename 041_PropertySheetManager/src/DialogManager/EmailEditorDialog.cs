using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// E-mail editor list: shows the ladder's e-mails, numbered from 1, and gives back the number of
    /// the one picked. A start e-mail of 0 lists all of them.
    /// </summary>
    public class EmailEditorDialog : Form
    {
        private readonly ListView lstEmails = new ListView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public EmailEditorDialog(ILadder ladder, int startEmail)
        {
            lstEmails.View = View.Details;
            lstEmails.FullRowSelect = true;
            lstEmails.MultiSelect = false;
            lstEmails.Dock = DockStyle.Top;
            lstEmails.Height = 300;
            lstEmails.Columns.Add("No.", 50);
            lstEmails.Columns.Add("Subject", 300);
            lstEmails.DoubleClick += (s, e) => Accept();

            btnOK.Text = "OK";
            btnOK.SetBounds(200, 310, 80, 25);
            btnOK.Click += (s, e) => Accept();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(290, 310, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "E-mail Editor";
            ClientSize = new System.Drawing.Size(380, 345);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lstEmails, btnOK, btnCancel });

            IEmails emails = ladder == null ? null : ladder.Emails;
            if (emails == null)
                return;
            for (int i = Math.Max(startEmail - 1, 0); i < emails.GetNumberOfEmails(); i++)
            {
                ListViewItem item = new ListViewItem(new string[] { (i + 1).ToString(), emails.EmailList[i].Subject });
                item.Tag = i + 1;
                lstEmails.Items.Add(item);
            }
        }

        /// <summary>
        /// The e-mails to edit (the project window's e-mail editor): the e-mail picked is shown
        /// in a property grid beside the list, where it is edited.
        /// </summary>
        public EmailEditorDialog(ILadder ladder, int startEmail, ITagProvider tagProvider)
            : this(ladder, startEmail)
        {
            PropertyGrid grdEmail = new PropertyGrid();
            grdEmail.SetBounds(390, 0, 300, 300);
            lstEmails.Dock = DockStyle.None;
            lstEmails.SetBounds(0, 0, 380, 300);
            lstEmails.SelectedIndexChanged += (s, e) =>
                grdEmail.SelectedObject = lstEmails.SelectedItems.Count == 0 ? null : ladder.Emails.EmailList[(int)lstEmails.SelectedItems[0].Tag - 1];
            grdEmail.PropertyValueChanged += (s, e) =>
                lstEmails.SelectedItems[0].SubItems[1].Text = ladder.Emails.EmailList[(int)lstEmails.SelectedItems[0].Tag - 1].Subject;
            ClientSize = new System.Drawing.Size(690, 345);
            btnOK.Left += 310;
            btnCancel.Left += 310;
            Controls.Add(grdEmail);
        }

        /// <summary>
        /// The e-mail number to show selected when the dialog opens.
        /// </summary>
        public ushort SelectEmailEditButton
        {
            set
            {
                foreach (ListViewItem item in lstEmails.Items)
                    item.Selected = (int)item.Tag == value;
            }
        }

        /// <summary>
        /// The number of the e-mail picked; 0 when none was.
        /// </summary>
        public int SelectedEmailEditorNumber { get; private set; }

        private void Accept()
        {
            if (lstEmails.SelectedItems.Count == 0)
                return;
            SelectedEmailEditorNumber = (int)lstEmails.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
