using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Find: the text to find (the words searched before offered in the list) looked for from the
    /// rung last found on, through the main controller's search, up or down, as a device address,
    /// tag name, comment or rung comment, in the current program or all programs (the search flags
    /// and program name the controller compares). The words and choices are handed back to the
    /// main controller when it asks (StoreFindStringDialogData) and when the dialog closes.
    /// </summary>
    public class FindString : Form
    {
        private readonly ComboBox cmbSearch = new ComboBox();
        private readonly Button btnFindNext = new Button();
        private readonly Button btnClose = new Button();
        private readonly Label lblResult = new Label();
        private readonly RadioButton rdoUp = new RadioButton();
        private readonly RadioButton rdoDown = new RadioButton();
        private readonly RadioButton rdoDeviceAddress = new RadioButton();
        private readonly RadioButton rdoTagName = new RadioButton();
        private readonly RadioButton rdoComment = new RadioButton();
        private readonly RadioButton rdoRungComment = new RadioButton();
        private readonly RadioButton rdoCurrentProgram = new RadioButton();
        private readonly RadioButton rdoAllPrograms = new RadioButton();
        private readonly dialogManager manager;
        private int foundRungIndex = -1;

        public FindString(dialogManager manager, Search parameterSetting, string[] searchData, string selectedProgram)
        {
            this.manager = manager;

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
            GroupBox grpDirection = NewGroup("Direction", 70, rdoUp, "Up", rdoDown, "Down");
            GroupBox grpFindWhat = NewGroup("Find what", 120, rdoDeviceAddress, "Device address", rdoTagName, "Tag name", rdoComment, "Comment", rdoRungComment, "Rung comment");
            GroupBox grpProgram = NewGroup("Look in", 195, rdoCurrentProgram, "Current program", rdoAllPrograms, "All programs");
            rdoUp.Checked = (parameterSetting & Search.Up) == Search.Up;
            rdoDown.Checked = !rdoUp.Checked;
            rdoTagName.Checked = (parameterSetting & Search.TagName) == Search.TagName;
            rdoComment.Checked = (parameterSetting & Search.Comment) == Search.Comment;
            rdoRungComment.Checked = (parameterSetting & Search.RungComment) == Search.RungComment;
            rdoDeviceAddress.Checked = !rdoTagName.Checked && !rdoComment.Checked && !rdoRungComment.Checked;
            rdoAllPrograms.Checked = selectedProgram == XMLResourceManager.Default.GetMLString("ALL_PROGRAMS_0");
            rdoCurrentProgram.Checked = !rdoAllPrograms.Checked;

            Text = "Find";
            ClientSize = new System.Drawing.Size(390, 250);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnFindNext;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { cmbSearch, btnFindNext, btnClose, lblResult, grpDirection, grpFindWhat, grpProgram });
            FormClosing += (s, e) => StoreFindStringDialogData();
        }

        /// <summary>
        /// A group of choices, two in a row, the row below the one before.
        /// </summary>
        internal static GroupBox NewGroup(string text, int top, params object[] choices)
        {
            GroupBox group = new GroupBox { Text = text };
            group.SetBounds(10, top, 370, 20 + 25 * ((choices.Length / 2 + 1) / 2));
            for (int i = 0; i < choices.Length / 2; i++)
            {
                RadioButton choice = (RadioButton)choices[2 * i];
                choice.Text = (string)choices[2 * i + 1];
                choice.SetBounds(10 + 180 * (i % 2), 16 + 25 * (i / 2), 170, 22);
                group.Controls.Add(choice);
            }
            return group;
        }

        /// <summary>
        /// The search flags of the choices made: the direction and what the text is looked for as.
        /// </summary>
        private Search SearchSetting()
        {
            Search setting = rdoUp.Checked ? Search.Up : Search.Down;
            if (rdoTagName.Checked)
                return setting | Search.TagName | Search.SearchDevice;
            if (rdoComment.Checked)
                return setting | Search.Comment;
            if (rdoRungComment.Checked)
                return setting | Search.RungComment;
            return setting | Search.AllocationNumber | Search.SearchDevice;
        }

        /// <summary>
        /// The program name the controller compares: the current program or all programs.
        /// </summary>
        private string SelectedProgram()
        {
            return XMLResourceManager.Default.GetMLString(rdoAllPrograms.Checked ? "ALL_PROGRAMS_0" : "CURRENT_PROGRAM_0");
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
            bool found = manager.DelegateSearchData(SelectedProgram(), SearchSetting(), rdoDeviceAddress.Checked ? HelperFunctions.ProcessTagName(null, text) : text, ref foundRungIndex);
            lblResult.Text = found ? string.Empty : "Not found.";
            return found;
        }

        /// <summary>
        /// Hands the words searched to the main controller.
        /// </summary>
        public void StoreFindStringDialogData()
        {
            if (manager.DelegateSetSearchData != null)
                manager.DelegateSetSearchData(SelectedProgram(), cmbSearch.Items.Cast<string>().ToArray(), SearchSetting());
        }
    }
}
