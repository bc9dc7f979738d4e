using System.Collections.Generic;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A list to pick from (PLC models, subroutines to import, coils): the plainest form of the
    /// selection dialogs dialogManager opens. With multiSelect every item picked comes back.
    /// </summary>
    public class ItemListDialog : Form
    {
        private readonly ListBox lstItems = new ListBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public ItemListDialog(string title, IEnumerable<string> items, bool multiSelect)
        {
            lstItems.SetBounds(10, 10, 300, 260);
            lstItems.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
            foreach (string item in items)
                lstItems.Items.Add(item);
            lstItems.DoubleClick += (s, e) => { if (!multiSelect && lstItems.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
            btnOK.Text = "OK";
            btnOK.SetBounds(140, 280, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(230, 280, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = title;
            ClientSize = new System.Drawing.Size(320, 315);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lstItems, btnOK, btnCancel });
        }

        /// <summary>
        /// The items picked, in list order.
        /// </summary>
        public List<string> SelectedItems
        {
            get
            {
                List<string> selected = new List<string>();
                foreach (object item in lstItems.SelectedItems)
                    selected.Add((string)item);
                return selected;
            }
        }

        /// <summary>
        /// The place of the item picked; -1 when none was.
        /// </summary>
        public int SelectedIndex
        {
            get { return lstItems.SelectedIndex; }
            set { lstItems.SelectedIndex = value; }
        }
    }
}
