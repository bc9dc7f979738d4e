/*
 * Passes an address book and e-mails through an event argument and shows the address book's
 * recipients in a list beside a property grid. The constructor clones both inputs and fills the
 * list from the address book clone. Selecting a row puts that recipient into the grid, and each
 * grid edit rebuilds the list. Accept raises OnOkButtonClick with the clones before closing; this
 * event is the only way they leave the form.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The address book and e-mails a press of OK in the address book dialog hands on.
    /// </summary>
    public class AddressBookEvent : EventArgs
    {
        public IEmailAddressBook addressBook;
        public IEmails emails;

        public AddressBookEvent(IEmailAddressBook addressBook, IEmails emails)
        {
            this.addressBook = addressBook;
            this.emails = emails;
        }
    }

    /// <summary>
    /// E-mail address book: the recipients one a row, the one picked shown in a property grid to
    /// be edited. The dialog edits copies of the address book and the e-mails; OK hands the copies
    /// on through OnOkButtonClick, Cancel drops them.
    /// </summary>
    public class EmailAddressBookDialog : Form
    {
        private readonly ListView lstRecipients = new ListView();
        private readonly PropertyGrid grdRecipient = new PropertyGrid();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly IEmailAddressBook addressBook;
        private readonly IEmails emails;

        public event EventHandler<AddressBookEvent> OnOkButtonClick;

        public EmailAddressBookDialog(IEmailAddressBook addressBook, IEmails emails, ITagProvider tagProvider)
        {
            // A null input stays null, and the list is then left empty.
            this.addressBook = addressBook == null ? null : addressBook.Clone();
            // The e-mails clone is neither shown nor edited here; it is only passed on in the
            // event.
            this.emails = emails == null ? null : (IEmails)emails.Clone();

            lstRecipients.View = View.Details;
            lstRecipients.FullRowSelect = true;
            lstRecipients.MultiSelect = false;
            lstRecipients.HideSelection = false;
            lstRecipients.SetBounds(10, 10, 300, 300);
            lstRecipients.Columns.Add("No.", 50);
            lstRecipients.Columns.Add("Name", 120);
            lstRecipients.Columns.Add("Comment", 120);
            lstRecipients.SelectedIndexChanged += (s, e) =>
                grdRecipient.SelectedObject = lstRecipients.SelectedItems.Count == 0 ? null : lstRecipients.SelectedItems[0].Tag;
            grdRecipient.SetBounds(320, 10, 300, 300);
            // Rebuilding the list makes edited names and comments show in their rows.
            grdRecipient.PropertyValueChanged += (s, e) => FillRecipients();

            btnOK.Text = "OK";
            btnOK.SetBounds(450, 320, 80, 25);
            // OK goes through Accept, not a button DialogResult, so the event is raised before the
            // form closes.
            btnOK.Click += (s, e) => Accept();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(540, 320, 80, 25);
            // Cancel raises no event, so the clones and any edits made to them are dropped.
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "E-mail Address Book";
            ClientSize = new System.Drawing.Size(630, 355);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lstRecipients, grdRecipient, btnOK, btnCancel });
            FillRecipients();
        }

        private void FillRecipients()
        {
            lstRecipients.Items.Clear();
            if (addressBook == null)
            {
                return;
            }
            // Rows are numbered from 1: the recipient at index 0 shows as "1".
            for (int i = 0; i < addressBook.GetNumberOfEmailRecipients(); i++)
            {
                IEmailRecipient recipient = addressBook.GetEmailRecipient(i);
                ListViewItem item = new ListViewItem(new string[] { (i + 1).ToString(), recipient.Name, recipient.Comment });
                item.Tag = recipient;
                lstRecipients.Items.Add(item);
            }
        }

        private void Accept()
        {
            // With no subscriber the event is null, and OK only closes the dialog.
            if (OnOkButtonClick != null)
            {
                OnOkButtonClick(this, new AddressBookEvent(addressBook, emails));
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
