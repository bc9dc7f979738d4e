/*
 * Edits one custom monitor in a grid of fixed length, one row per slot, and hands it back as new
 * CustomMonitorData. The constructor sizes the grid and dataTypes to the slot count and copies the
 * given operands and data types in. Only after that does it attach the grid handlers and register
 * the rows with the base read list. A typed operand is first checked in CellValidating;
 * CellValueChanged then gives it the default data type and re-registers every row. OK reads the
 * grid back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A custom monitor of the program (Online > Custom Monitor, dialogManager.ShowOnlineCustomMonitorDialog):
    /// its name and its operands, one a row (CustomMonitorData's slots), each shown with its value
    /// read from the device; a value typed is written to it. An operand the monitor manager refuses
    /// is not taken. OK hands back the monitor as edited (CustomMonitorData) under its name, which
    /// a new one takes only when no other custom monitor has it.
    /// </summary>
    public class OnlineCustomMonitorDialog : OnlineMonitorDialog
    {
        private readonly TextBox txtName = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// These are the other custom monitors' names, used to lock an existing name and to refuse
        /// a new one that duplicates it.
        /// </summary>
        private readonly List<string> availableFileName;

        public OnlineCustomMonitorDialog(IMonitorSimulationManager monitorSimulationManager, string customFileName, ICustomMonitorData customMonitorData, List<string> availableFileName)
            : base(monitorSimulationManager)
        {
            this.availableFileName = availableFileName;
            Label lblName = new Label() { Text = "Name" };
            lblName.SetBounds(10, 13, 60, 18);
            txtName.SetBounds(75, 10, 200, 20);
            txtName.Text = customFileName;
            // A custom monitor of the program is renamed from the project window.
            txtName.ReadOnly = availableFileName.Contains(customFileName);
            dgvMonitor.SetBounds(10, 40, 400, 400);
            // Grid rows and dataTypes share one length and one index, which RegisterOperands and
            // OK both count on.
            dgvMonitor.RowCount = CustomMonitorData.maximumNumberOfDataRecords;
            dataTypes = new int[CustomMonitorData.maximumNumberOfDataRecords];
            // With no data given, every slot starts empty with data type 0.
            for (int row = 0; customMonitorData != null && row < dgvMonitor.RowCount; row++)
            {
                // A missing slot becomes an empty string, which the base treats as a row with no
                // operand.
                dgvMonitor[OperandColumn, row].Value = customMonitorData.GetAllocationNo(row) ?? string.Empty;
                dataTypes[row] = customMonitorData.GetMonitorType(row);
            }
            // The handlers are attached after the rows are filled, so filling them does not reset
            // each loaded data type to the default.
            dgvMonitor.CellValidating += DgvMonitor_CellValidating;
            dgvMonitor.CellValueChanged += DgvMonitor_CellValueChanged;
            btnOK.Text = "OK";
            btnOK.SetBounds(240, 450, 80, 25);
            btnOK.Click += BtnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(330, 450, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Custom Monitor";
            ClientSize = new System.Drawing.Size(420, 485);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblName, txtName, dgvMonitor, btnOK, btnCancel });
            RegisterOperands();
        }

        /// <summary>
        /// The custom monitor as edited, under its name.
        /// </summary>
        public ICustomMonitorData MonitorData { get; private set; }

        private void DgvMonitor_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string operand = Convert.ToString(e.FormattedValue).Trim();
            // Only a changed, non-empty operand is checked. An empty cell clears the slot, and
            // leaving an unchanged cell shows no message again. A refused operand keeps the cell
            // in edit after CheckOperand's message.
            if (e.ColumnIndex == OperandColumn && operand.Length > 0 && operand != Convert.ToString(dgvMonitor[e.ColumnIndex, e.RowIndex].Value)
                && CheckOperand(operand) == null)
            {
                e.Cancel = true;
            }
        }

        private void DgvMonitor_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != OperandColumn || e.RowIndex < 0)
            {
                return;
            }
            string operand = Convert.ToString(dgvMonitor[OperandColumn, e.RowIndex].Value).Trim();
            if (operand.Length > 0)
            {
                // A new operand replaces the loaded type with the default: BIN1 for a bit operand
                // that is not a timer or counter, DECW for any other. An emptied row keeps its old
                // type, but RegisterOperands leaves it off the read list.
                dataTypes[e.RowIndex] = DefaultDataType(OperandString(operand));
            }
            RegisterOperands();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                txtName.Focus();
                return;
            }
            // List.Contains compares exactly, so names that differ only in case are not taken as
            // the same.
            if (!txtName.ReadOnly && availableFileName.Contains(name))
            {
                XMLResourceManager resources = XMLResourceManager.Default;
                MessageBox.Show(string.Format(resources.GetMLString("IDS_CUSMON_DELETE_CMT", "The Custom monitor {0} already exists."), name),
                    resources.GetMLString("IDS_COSTOM_MONITORS", "Custom Monitors"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CustomMonitorData customMonitorData = new CustomMonitorData();
            customMonitorData.CustomName = name;
            for (int row = 0; row < dgvMonitor.RowCount; row++)
            {
                // Every slot is written, empty ones as empty strings, so slots keep their grid
                // positions.
                customMonitorData.SetAllocationNo(row, Convert.ToString(dgvMonitor[OperandColumn, row].Value).Trim());
                customMonitorData.SetMonitorType(row, dataTypes[row]);
            }
            MonitorData = customMonitorData;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
