/*
 * Edits one slot of the program's operand data list in a modal form and, on OK, writes a new
 * OperandDataBackup back to that slot. The constructor reads the slot and fills the boxes and a
 * number-to-value dictionary. It then wires a virtual-mode grid whose rows FillValues recomputes
 * from the start, end and data type boxes whenever one of them changes. Typed values live only in
 * the dictionary, keyed by device number, so they survive changes to the range and data type, and
 * Shown reinterprets each stored value for the selected data type. OK commits the current cell
 * edit, rebuilds the rows, validates and stores the result, and leaves the form open on any
 * rejection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// One operand data range of the program (a slot of LstOperandDataBackup): its data name,
    /// operand type, start and end number, data type and a value for each number. OK takes it only
    /// when the range lies within the model's devices (OperandDataBackup.CheckOperandRange, which
    /// shows its message). The plainest form of the edit dialog the main controller opens.
    /// </summary>
    public class OperandDataEditDlg : Form
    {
        /// <summary>
        /// The word devices the operand data edit's range check takes (TagValidator.OperandRangeCheckForOperandDataEdit).
        /// </summary>
        private static readonly EnumOperandTypes[] OperandTypes = { EnumOperandTypes.DataRegister, EnumOperandTypes.ShiftRegister,
            EnumOperandTypes.TimerCurrent, EnumOperandTypes.TimerPreset, EnumOperandTypes.CounterCurrent, EnumOperandTypes.CounterPreset };
        /// <summary>
        /// Values by number: decimal word, integer, double word and long.
        /// </summary>
        private static readonly EnumMonitorDataType[] DataTypes = { EnumMonitorDataType.DECW, EnumMonitorDataType.DECI,
            EnumMonitorDataType.DECD, EnumMonitorDataType.DECL };

        private readonly TextBox txtDataName = new TextBox();
        private readonly ComboBox cmbOperandType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtStart = new TextBox();
        private readonly TextBox txtEnd = new TextBox();
        private readonly ComboBox cmbDataType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataGridView dgvValues = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// The program whose LstOperandDataBackup slot at index is read in the constructor and
        /// replaced on OK.
        /// </summary>
        private readonly IProgramEditor program;
        private readonly int index;
        /// <summary>
        /// The values typed, by device number, kept while the range is changed; long.MinValue for
        /// a text that is no number.
        /// </summary>
        private readonly Dictionary<uint, long> values = new Dictionary<uint, long>();
        /// <summary>
        /// The numbers the value grid shows, one a row.
        /// </summary>
        private List<uint> numbers = new List<uint>();

        public OperandDataEditDlg(int index, IProgramEditor program)
        {
            this.program = program;
            this.index = index;
            IOperandDataBackup operandData = program.LstOperandDataBackup[index];
            // A slot with an empty name or not enabled counts as new: it gets the program's
            // default name, and its start, end and values are left blank.
            bool isNew = string.IsNullOrEmpty(operandData.DataName) || !operandData.Enabled;

            AddLabel("Data Name", 10);
            txtDataName.SetBounds(110, 10, 200, 20);
            txtDataName.Text = isNew ? program.GetDefaultOperandBackupName() : operandData.DataName;
            AddLabel("Operand", 40);
            cmbOperandType.SetBounds(110, 40, 80, 20);
            foreach (EnumOperandTypes operandType in OperandTypes)
                cmbOperandType.Items.Add(GlobalFunctions.GetOperandTypePrefix(operandType));
            // IndexOf gives -1 for an operand type outside OperandTypes, and Math.Max turns that
            // into the first entry; the data type selection below works the same way.
            cmbOperandType.SelectedIndex = Math.Max(0, Array.IndexOf(OperandTypes, operandData.OperandType));
            AddLabel("Start", 70);
            txtStart.SetBounds(110, 70, 80, 20);
            AddLabel("End", 100);
            txtEnd.SetBounds(110, 100, 80, 20);
            AddLabel("Data Type", 130);
            cmbDataType.SetBounds(110, 130, 200, 20);
            foreach (EnumMonitorDataType dataType in DataTypes)
                cmbDataType.Items.Add(GlobalFunctions.GetMonitorDataTypeString((int)dataType));
            // The data type must be selected before the stored values are loaded, because Shown
            // reads it through DataType.
            cmbDataType.SelectedIndex = Math.Max(0, Array.IndexOf(DataTypes, operandData.DataType));
            dgvValues.SetBounds(10, 160, 300, 200);
            // In virtual mode the grid keeps no values of its own: cells are read through
            // CellValueNeeded, and edits are written through CellValuePushed into the values
            // dictionary.
            dgvValues.VirtualMode = true;
            dgvValues.AllowUserToAddRows = false;
            dgvValues.AllowUserToDeleteRows = false;
            dgvValues.RowHeadersVisible = false;
            dgvValues.Columns.Add("Number", "Number");
            dgvValues.Columns.Add("Value", "Value");
            dgvValues.Columns[0].ReadOnly = true;
            dgvValues.Columns[1].Width = 150;
            if (!isNew)
            {
                txtStart.Text = operandData.StartNumber.ToString();
                txtEnd.Text = operandData.EndNumber.ToString();
                // A double word or long value spans two device numbers, so with start 100 and
                // three values under DECD the keys are 100, 102 and 104.
                uint step = GlobalFunctions.IsLongMonitorDataType(operandData.DataType) ? 2u : 1u;
                for (int i = 0; i < operandData.BackupData.Count; i++)
                    values[operandData.StartNumber + (uint)i * step] = Shown(operandData.BackupData[i]);
            }
            // The handlers are attached only after both selections are set, so the selections made
            // above run no FillValues; the explicit call below builds the first rows.
            dgvValues.CellValueNeeded += DgvValues_CellValueNeeded;
            dgvValues.CellValuePushed += DgvValues_CellValuePushed;
            FillValues();
            txtStart.Leave += (s, e) => FillValues();
            txtEnd.Leave += (s, e) => FillValues();
            cmbOperandType.SelectedIndexChanged += (s, e) => FillValues();
            cmbDataType.SelectedIndexChanged += (s, e) => FillValues();
            btnOK.Text = "OK";
            btnOK.SetBounds(140, 370, 80, 25);
            btnOK.Click += BtnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(230, 370, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Operand Data " + (index + 1);
            ClientSize = new System.Drawing.Size(320, 405);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { txtDataName, cmbOperandType, txtStart, txtEnd, cmbDataType, dgvValues, btnOK, btnCancel });
        }

        private void AddLabel(string text, int top)
        {
            Label label = new Label() { Text = text };
            label.SetBounds(10, top + 3, 95, 18);
            Controls.Add(label);
        }

        /// <summary>
        /// Always in range after the constructor, because the combo box holds every entry of
        /// DataTypes and one of them is selected.
        /// </summary>
        private EnumMonitorDataType DataType
        {
            get { return DataTypes[cmbDataType.SelectedIndex]; }
        }

        /// <summary>
        /// The numbers of the range, one a value (every second one for a double word or long).
        /// </summary>
        private List<uint> Numbers()
        {
            List<uint> numbers = new List<uint>();
            uint start, end;
            // Text that does not parse, an end before the start, or a span of 10000 or more gives
            // an empty list and so an empty grid.
            if (uint.TryParse(txtStart.Text, out start) && uint.TryParse(txtEnd.Text, out end) && end >= start && end - start < 10000)
            {
                uint step = GlobalFunctions.IsLongMonitorDataType(DataType) ? 2u : 1u;
                // A two-word value is kept only when both of its numbers fit: start 100 and end
                // 105 with a long type give 100, 102 and 104, while end 104 gives only 100 and
                // 102.
                for (uint number = start; number + step - 1 <= end; number += step)
                    numbers.Add(number);
            }
            return numbers;
        }

        private void FillValues()
        {
            // Only the row list changes; values outside the new range stay in the dictionary and
            // reappear if the range grows back. Invalidate makes the grid ask for every cell
            // again.
            numbers = Numbers();
            dgvValues.RowCount = numbers.Count;
            dgvValues.Invalidate();
        }

        private void DgvValues_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Skips a row index that the current number list does not reach.
            if (e.RowIndex >= numbers.Count)
                return;
            long value;
            // A number that was never typed reads as 0.
            values.TryGetValue(numbers[e.RowIndex], out value);
            if (e.ColumnIndex == 0)
                e.Value = (string)cmbOperandType.SelectedItem + numbers[e.RowIndex];
            else
                e.Value = value == long.MinValue ? string.Empty : Shown(value).ToString();
        }

        private void DgvValues_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            long value;
            // Any text that does not parse as a long, an emptied cell included, is kept as
            // long.MinValue so that OK can refuse it.
            values[numbers[e.RowIndex]] = long.TryParse(Convert.ToString(e.Value), out value) ? value : long.MinValue;
        }

        /// <summary>
        /// A value kept as its 32 bits, shown as the data type reads it.
        /// </summary>
        private long Shown(long value)
        {
            // The casts keep the low 16 or 32 bits: -1 becomes 65535 as DECW, stays -1 as DECI and
            // becomes 4294967295 as DECD, while DECL reads the value as a signed 32-bit number.
            switch (DataType)
            {
                case EnumMonitorDataType.DECW:
                    return (ushort)value;
                case EnumMonitorDataType.DECI:
                    return (short)value;
                case EnumMonitorDataType.DECD:
                    return (uint)value;
                default:
                    return (int)value;
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // EndEdit pushes a cell still being edited through CellValuePushed, and FillValues
            // rebuilds the rows from the boxes as they are now, so the values gathered match the
            // range that is saved.
            dgvValues.EndEdit();
            FillValues();
            List<long> backupData = new List<long>();
            foreach (uint number in numbers)
            {
                long value;
                // A number with no typed value is saved as 0.
                values.TryGetValue(number, out value);
                backupData.Add(value);
            }
            uint start, end;
            // A value is refused when Shown changes it, meaning it does not fit the data type:
            // 40000 as DECI reads as -25536, and the long.MinValue marker for bad text reads as 0.
            if (txtDataName.Text.Trim().Length == 0 || !uint.TryParse(txtStart.Text, out start) || !uint.TryParse(txtEnd.Text, out end)
                || backupData.Exists(value => Shown(value) != value))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting DialogResult keeps the dialog open for correction.
                return;
            }
            OperandDataBackup operandData = new OperandDataBackup(txtDataName.Text.Trim(), OperandTypes[cmbOperandType.SelectedIndex], DataType, start, end, backupData);
            // When the range lies outside the model's devices, the slot is left unchanged and the
            // dialog stays open.
            if (!operandData.CheckOperandRange(true))
            {
                return;
            }
            operandData.Enabled = true;
            // The new object replaces the slot outright and is marked enabled, so the list dialog
            // counts it as in use.
            program.LstOperandDataBackup[index] = operandData;
            // The project window's refresh hook is optional and is called only when it is set.
            if (GlobalFunctions.RefreshOperandDataFromProjectWindow != null)
            {
                GlobalFunctions.RefreshOperandDataFromProjectWindow();
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
