/*
 * Lists the in-use slots of the program's operand data list and lets the user add, edit or delete
 * them. Each row carries its slot index in Tag. Add picks the first free slot, Edit passes the
 * selected slot to dialogManager.ShowOperandDataEditDialog along with fromDownload and
 * symbolTable, and Delete hands the slot to program.DeleteOperandBackupAt. After each of these
 * actions FillList rebuilds every row from the program, so the list shows the slots as they now
 * stand.
 */
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The program's operand data (Online > Device Data): its ranges in use (a slot of
    /// LstOperandDataBackup with a name, enabled, as the project window lists them), added, edited
    /// (OperandDataEditDlg, handed fromDownload) and deleted here. The plainest form of the list
    /// dialog the main controller opens.
    /// </summary>
    public class OperandDataListDlg : Form
    {
        private readonly ListView lvwOperandData = new ListView();
        private readonly Button btnAdd = new Button();
        private readonly Button btnEdit = new Button();
        private readonly Button btnDelete = new Button();
        private readonly Button btnClose = new Button();
        private readonly IProgramEditor program;
        /// <summary>
        /// fromDownload and symbolTable are not used here; they are only passed on to each edit
        /// dialog.
        /// </summary>
        private readonly bool fromDownload;
        private readonly ISymbolTable symbolTable;
        private readonly IDialogManager dialogManager;

        public OperandDataListDlg(IProgramEditor program, bool fromDownload, ISymbolTable symbolTable, IDialogManager dialogManager)
        {
            this.program = program;
            this.fromDownload = fromDownload;
            this.symbolTable = symbolTable;
            this.dialogManager = dialogManager;

            lvwOperandData.SetBounds(10, 10, 470, 250);
            lvwOperandData.View = View.Details;
            lvwOperandData.FullRowSelect = true;
            lvwOperandData.MultiSelect = false;
            lvwOperandData.HideSelection = false;
            foreach (string column in new[] { "No.", "Data Name", "Operand", "Start", "End", "Data Type" })
                lvwOperandData.Columns.Add(column, column == "Data Name" ? 130 : 65);
            // Double-clicking a row does the same as the Edit button.
            lvwOperandData.DoubleClick += (s, e) => EditSelected();
            btnAdd.Text = "Add";
            btnAdd.SetBounds(490, 10, 80, 25);
            btnAdd.Click += (s, e) => Add();
            btnEdit.Text = "Edit";
            btnEdit.SetBounds(490, 40, 80, 25);
            btnEdit.Click += (s, e) => EditSelected();
            btnDelete.Text = "Delete";
            btnDelete.SetBounds(490, 70, 80, 25);
            btnDelete.Click += (s, e) => DeleteSelected();
            btnClose.Text = "Close";
            btnClose.SetBounds(490, 235, 80, 25);
            btnClose.DialogResult = DialogResult.OK;

            Text = "Operand Data";
            ClientSize = new System.Drawing.Size(580, 270);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // Close serves as both the accept and the cancel button and always ends the dialog
            // with OK, since each edit dialog has already stored its slot when it finished.
            AcceptButton = btnClose;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lvwOperandData, btnAdd, btnEdit, btnDelete, btnClose });
            FillList();
        }

        /// <summary>
        /// The inverse of the edit dialog's new-slot test: a slot counts as in use only when it has
        /// a name and is enabled.
        /// </summary>
        private static bool IsInUse(IOperandDataBackup operandData)
        {
            return !string.IsNullOrEmpty(operandData.DataName) && operandData.Enabled;
        }

        private void FillList()
        {
            lvwOperandData.Items.Clear();
            // Unused slots are skipped, so the No. column shows the slot index plus 1, with gaps:
            // slots 0 and 2 in use show as rows 1 and 3.
            for (int index = 0; index < program.LstOperandDataBackup.Count; index++)
            {
                IOperandDataBackup operandData = program.LstOperandDataBackup[index];
                if (!IsInUse(operandData))
                    continue;
                string prefix = GlobalFunctions.GetOperandTypePrefix(operandData.OperandType);
                ListViewItem item = new ListViewItem(new[] { (index + 1).ToString(), operandData.DataName, prefix,
                    prefix + operandData.StartNumber, prefix + operandData.EndNumber, GlobalFunctions.GetMonitorDataTypeString((int)operandData.DataType) });
                // The slot index kept in Tag is what Edit and Delete read back.
                item.Tag = index;
                lvwOperandData.Items.Add(item);
            }
        }

        private void Add()
        {
            // The first slot with no name or not enabled is reused; when every slot is in use, an
            // error is shown and no edit dialog opens.
            int index = program.LstOperandDataBackup.FindIndex(operandData => !IsInUse(operandData));
            if (index < 0)
            {
                XMLResourceManager resources = XMLResourceManager.Default;
                MessageBox.Show(resources.GetMLString("IDS_OPEBAK_SAVEAS_DATA_OVER"), resources.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dialogManager.ShowOperandDataEditDialog(index, program, fromDownload, symbolTable);
            // The list is rebuilt whatever the edit dialog's result, because the slot may have
            // been written.
            FillList();
        }

        private void EditSelected()
        {
            if (lvwOperandData.SelectedItems.Count == 0)
                return;
            dialogManager.ShowOperandDataEditDialog((int)lvwOperandData.SelectedItems[0].Tag, program, fromDownload, symbolTable);
            FillList();
        }

        private void DeleteSelected()
        {
            if (lvwOperandData.SelectedItems.Count == 0)
                return;
            // The deletion goes through the program by slot index, and the list is then rebuilt
            // from the slots that remain.
            program.DeleteOperandBackupAt((int)lvwOperandData.SelectedItems[0].Tag);
            FillList();
        }
    }
}
