using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Find: the text to find (the words searched before offered in the list) looked for from the
    /// rung last found on, through the main controller's search. The words are handed back to the
    /// main controller when it asks (StoreFindStringDialogData) and when the dialog closes.
    /// </summary>
    public class FindString : Form
    {
        private readonly ComboBox cmbSearch = new ComboBox();
        private readonly Button btnFindNext = new Button();
        private readonly Button btnClose = new Button();
        private readonly Label lblResult = new Label();
        private readonly dialogManager manager;
        private readonly Search parameterSetting;
        private readonly string selectedProgram;
        private int foundRungIndex = -1;

        public FindString(dialogManager manager, Search parameterSetting, string[] searchData, string selectedProgram)
        {
            this.manager = manager;
            this.parameterSetting = parameterSetting;
            this.selectedProgram = selectedProgram;

            cmbSearch.SetBounds(10, 10, 280, 21);
            if (searchData != null)
                cmbSearch.Items.AddRange(searchData.Where(s => !string.IsNullOrEmpty(s)).Cast<object>().ToArray());
            if (cmbSearch.Items.Count > 0)
                cmbSearch.SelectedIndex = 0;
            btnFindNext.Text = "Find Next";
            btnFindNext.SetBounds(300, 9, 80, 25);
            btnFindNext.Click += (s, e) => FindNext();
            btnClose.Text = "Close";
            btnClose.SetBounds(300, 40, 80, 25);
            btnClose.Click += (s, e) => Close();
            lblResult.SetBounds(10, 45, 280, 18);

            Text = "Find";
            ClientSize = new System.Drawing.Size(390, 75);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnFindNext;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { cmbSearch, btnFindNext, btnClose, lblResult });
            FormClosing += (s, e) => StoreFindStringDialogData();
        }

        /// <summary>
        /// Looks for the text from the rung last found on; the text goes to the top of the list.
        /// </summary>
        public bool FindNext()
        {
            string text = cmbSearch.Text;
            if (text.Length == 0 || manager.DelegateSearchData == null)
                return false;
            cmbSearch.Items.Remove(text);
            cmbSearch.Items.Insert(0, text);
            cmbSearch.Text = text;
            bool found = manager.DelegateSearchData(selectedProgram, parameterSetting, text, ref foundRungIndex);
            lblResult.Text = found ? string.Empty : "Not found.";
            return found;
        }

        /// <summary>
        /// Hands the words searched to the main controller.
        /// </summary>
        public void StoreFindStringDialogData()
        {
            if (manager.DelegateSetSearchData != null)
                manager.DelegateSetSearchData(selectedProgram, cmbSearch.Items.Cast<string>().ToArray(), parameterSetting);
        }
    }
}
