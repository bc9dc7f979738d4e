using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Operands of the device monitored in a grid, one a row (operand, data type, value), the
    /// plainest form of the online monitor dialogs (custom monitor, batch monitor): each row's
    /// operand is put on the monitor manager's read list as a dialog's (AddToReadMonitorList), its
    /// value read from there (ReadOperandCurrentValue), shown as the manager shows it
    /// (GetMonitorValueToDisplay) and refreshed while the dialog is open; a value typed into a row
    /// is written to the device (WriteOperandNewValue). The dialog listens to the manager's view
    /// update, so Stop Monitor closes it with the other monitor dialogs; closed, it takes its
    /// operands off the read list.
    /// </summary>
    public class OnlineMonitorDialog : Form
    {
        protected const int OperandColumn = 0;
        protected const int DataTypeColumn = 1;
        protected const int ValueColumn = 2;

        protected readonly DataGridView dgvMonitor = new DataGridView();
        protected readonly IMonitorSimulationManager monitorSimulationManager;
        private readonly Timer refreshTimer = new Timer();
        private readonly List<IMonitorOperand> readList = new List<IMonitorOperand>();
        /// <summary>
        /// The operand each row monitors (null for none), and the data type it is shown in.
        /// </summary>
        private MonitorOperand[] rowOperands = new MonitorOperand[0];
        protected int[] dataTypes = new int[0];

        public OnlineMonitorDialog(IMonitorSimulationManager monitorSimulationManager)
        {
            this.monitorSimulationManager = monitorSimulationManager;
            dgvMonitor.AllowUserToAddRows = false;
            dgvMonitor.AllowUserToDeleteRows = false;
            dgvMonitor.RowHeadersVisible = false;
            dgvMonitor.Columns.Add("Operand", "Operand");
            dgvMonitor.Columns.Add("DataType", "Data Type");
            dgvMonitor.Columns.Add("Value", "Value");
            dgvMonitor.Columns[DataTypeColumn].ReadOnly = true;
            dgvMonitor.Columns[ValueColumn].Width = 150;
            dgvMonitor.CellEndEdit += DgvMonitor_CellEndEdit;
            refreshTimer.Interval = 200;
            refreshTimer.Tick += (s, e) => RefreshValues();
            refreshTimer.Start();
            monitorSimulationManager.UpdateLadderView += MonitorUpdated;
            FormClosed += (s, e) =>
            {
                refreshTimer.Stop();
                monitorSimulationManager.UpdateLadderView -= MonitorUpdated;
                monitorSimulationManager.RemoveFromReadMonitorList(readList, false);
                readList.Clear();
            };
        }

        /// <summary>
        /// The operand a row's text names, as the monitor manager reads it: an operand, or a tag
        /// name of the symbol table, taken only when it is an operand of the model's range (as a
        /// custom monitor's slot counts); null for another text.
        /// </summary>
        protected string OperandString(string operand)
        {
            string allocationNumber = GlobalFunctions.IsValidAllocationNumber(operand) ? operand : monitorSimulationManager.SymbolTable.GetAllocationNumber(operand);
            return GlobalFunctions.IsValidAllocationNumber(allocationNumber) ? monitorSimulationManager.GetMonitorOperandString(allocationNumber) : null;
        }

        /// <summary>
        /// The operand a row monitors (OperandString); shows the operand check's message and gives
        /// null for one it refuses.
        /// </summary>
        protected string CheckOperand(string operand)
        {
            string operandString = OperandString(operand);
            if (operandString == null)
            {
                XMLResourceManager resources = XMLResourceManager.Default;
                MessageBox.Show(string.Format(resources.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), operand),
                    resources.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return operandString;
        }

        /// <summary>
        /// The data type an operand is shown in when none is given: a bit, and the current value of
        /// a timer or counter, else the word in decimal.
        /// </summary>
        protected static int DefaultDataType(string operandString)
        {
            MonitorOperand operand = new MonitorOperand(operandString);
            return operand.IsBitTypeOperand() && !IsTimerCounter(operand) ? (int)EnumMonitorDataType.BIN1 : (int)EnumMonitorDataType.DECW;
        }

        private static bool IsTimerCounter(MonitorOperand operand)
        {
            return operand.OperandType == EnumOperandTypes.Timer || operand.OperandType == EnumOperandTypes.Counter;
        }

        /// <summary>
        /// How the manager reads an operand shown in a data type: a bit, a timer's or counter's
        /// output or current value, else the word or double word the type names.
        /// </summary>
        private static int MonitorTypeOf(MonitorOperand operand, int dataType)
        {
            if (IsTimerCounter(operand))
            {
                return dataType == (int)EnumMonitorDataType.BIN1 ? MonitorTypes.TimCntOutput : MonitorTypes.CurrentValue;
            }
            return dataType == (int)EnumMonitorDataType.BIN1 ? MonitorTypes.Bit
                : GlobalFunctions.GetMonitorTypesFromString(GlobalFunctions.GetMonitorDataTypeString(dataType));
        }

        /// <summary>
        /// Puts the rows' operands (the operand column, their data types in dataTypes) on the read
        /// list in place of those it held.
        /// </summary>
        protected void RegisterOperands()
        {
            monitorSimulationManager.RemoveFromReadMonitorList(readList, false);
            readList.Clear();
            rowOperands = new MonitorOperand[dgvMonitor.RowCount];
            for (int row = 0; row < dgvMonitor.RowCount; row++)
            {
                string operand = Convert.ToString(dgvMonitor[OperandColumn, row].Value).Trim();
                string operandString = operand.Length == 0 ? null : OperandString(operand);
                dgvMonitor[DataTypeColumn, row].Value = operandString == null ? string.Empty : ((EnumMonitorDataType)dataTypes[row]).ToString();
                if (operandString != null)
                {
                    rowOperands[row] = new MonitorOperand(operandString);
                    rowOperands[row].MonitorType = MonitorTypeOf(rowOperands[row], dataTypes[row]);
                    readList.Add(rowOperands[row]);
                }
            }
            monitorSimulationManager.AddToReadMonitorList(readList, false);
            RefreshValues();
        }

        private void MonitorUpdated()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateView(RefreshValues));
            }
            else
            {
                RefreshValues();
            }
        }

        /// <summary>
        /// Shows each row's value as last read (nothing before the first read), but in the cell
        /// being typed into.
        /// </summary>
        private void RefreshValues()
        {
            long[] values = monitorSimulationManager.ReadOperandCurrentValue(rowOperands);
            for (int row = 0; row < values.Length && row < dgvMonitor.RowCount; row++)
            {
                DataGridViewCell cell = dgvMonitor[ValueColumn, row];
                if (dgvMonitor.IsCurrentCellInEditMode && dgvMonitor.CurrentCell == cell)
                {
                    continue;
                }
                cell.Value = values[row] < 0 ? string.Empty
                    : monitorSimulationManager.GetMonitorValueToDisplay((uint)values[row], dataTypes[row], rowOperands[row].OperandString);
            }
        }

        private void DgvMonitor_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != ValueColumn || e.RowIndex >= rowOperands.Length || rowOperands[e.RowIndex] == null)
            {
                return;
            }
            MonitorOperand operand = rowOperands[e.RowIndex];
            monitorSimulationManager.WriteOperandNewValue(operand.OperandString, operand.MonitorType, Convert.ToString(dgvMonitor[ValueColumn, e.RowIndex].Value).Trim(), true);
        }
    }
}
