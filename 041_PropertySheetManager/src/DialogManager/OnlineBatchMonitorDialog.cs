using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.Online;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The batch monitor (Online > Batch Monitor, dialogManager.ShowBatchMonitor): a range of
    /// operands of one kind typed as its first and last (D0 to D9, I0 to I7), each operand of it
    /// shown a row with its value read from the device; a value typed is written to it.
    /// </summary>
    public class OnlineBatchMonitorDialog : OnlineMonitorDialog
    {
        /// <summary>
        /// The most operands a range shows.
        /// </summary>
        private const int MaximumOperands = 256;

        private readonly TextBox txtStart = new TextBox();
        private readonly TextBox txtEnd = new TextBox();
        private readonly Button btnMonitor = new Button();
        private readonly Button btnClose = new Button();

        public OnlineBatchMonitorDialog(IMonitorSimulationManager monitorSimulationManager)
            : base(monitorSimulationManager)
        {
            Label lblStart = new Label() { Text = "Start" };
            lblStart.SetBounds(10, 13, 40, 18);
            txtStart.SetBounds(55, 10, 100, 20);
            Label lblEnd = new Label() { Text = "End" };
            lblEnd.SetBounds(165, 13, 40, 18);
            txtEnd.SetBounds(210, 10, 100, 20);
            btnMonitor.Text = "Monitor";
            btnMonitor.SetBounds(320, 8, 80, 25);
            btnMonitor.Click += BtnMonitor_Click;
            dgvMonitor.SetBounds(10, 40, 400, 400);
            dgvMonitor.Columns[OperandColumn].ReadOnly = true;
            btnClose.Text = "Close";
            btnClose.SetBounds(330, 450, 80, 25);
            btnClose.DialogResult = DialogResult.Cancel;

            Text = "Batch Monitor";
            ClientSize = new System.Drawing.Size(420, 485);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnMonitor;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lblStart, txtStart, lblEnd, txtEnd, btnMonitor, dgvMonitor, btnClose });
        }

        /// <summary>
        /// Shows the operands from the first to the last typed, of the first's kind.
        /// </summary>
        private void BtnMonitor_Click(object sender, EventArgs e)
        {
            string start = CheckOperand(txtStart.Text.Trim());
            string end = start == null ? null : CheckOperand(txtEnd.Text.Trim());
            if (end == null)
            {
                return;
            }
            MonitorOperand last = new MonitorOperand(end);
            MonitorOperand operand = new MonitorOperand(start);
            dgvMonitor.Rows.Clear();
            while (operand.OperandType == last.OperandType && operand.AllocationNumber <= last.AllocationNumber && dgvMonitor.RowCount < MaximumOperands)
            {
                dgvMonitor.Rows.Add(operand.OperandString);
                int number = operand.AllocationNumber;
                operand.IncrementOperand(1);
                if (operand.AllocationNumber == number)
                {
                    break;
                }
            }
            dataTypes = new int[dgvMonitor.RowCount];
            for (int row = 0; row < dgvMonitor.RowCount; row++)
            {
                dataTypes[row] = DefaultDataType((string)dgvMonitor[OperandColumn, row].Value);
            }
            RegisterOperands();
        }
    }
}
