/*
 * A DataGridView cell that keeps a decimal value and is edited through a NumericUpDown. When
 * editing starts, the grid creates the control named by EditType and calls
 * InitializeEditingControl. That call copies the cell's range, step, decimal places and button
 * settings into the control and loads a clamped starting value. While editing, each value change
 * marks the current cell dirty; on commit, the grid takes the editor's formatted text and passes
 * it through ParseFormattedValue to get the stored decimal.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace GartaVan.Controls.DataGridViewControlLib
{
    /// <summary>
    /// Grid cell whose value is a number between Minimum and Maximum, edited in a NumericUpDown.
    /// </summary>
    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// These flags are applied to the editor only when an edit starts, so changing them affects
        /// the next edit, not one in progress.
        /// </summary>
        private bool showUpDownButtons;
        private bool interceptArrowKeys;

        public decimal Minimum { get; set; }
        /// <summary>
        /// Defaults give a range of 0 to 100, a step of 1 and no decimal places.
        /// </summary>
        public decimal Maximum { get; set; } = 100;
        public decimal Increment { get; set; } = 1;
        public int DecimalPlaces { get; set; }

        public DataGridViewNumericUpDownCell()
            : this(true, true)
        {
        }

        public DataGridViewNumericUpDownCell(bool showUpDownButtons, bool interceptArrowKeys)
        {
            this.showUpDownButtons = showUpDownButtons;
            this.interceptArrowKeys = interceptArrowKeys;
        }

        /// <summary>
        /// Shows or hides the up and down buttons of the editor.
        /// </summary>
        public void DataGridViewNumericUpDownCellDispIndex(bool show)
        {
            showUpDownButtons = show;
        }

        public override Type EditType
        {
            get { return typeof(DataGridViewNumericUpDownEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(decimal); }
        }

        public override object DefaultNewRowValue
        {
            get { return Minimum; }
        }

        /// <summary>
        /// base.Clone builds a fresh cell whose own settings are at their defaults, so all six are
        /// copied here. Without this, cells made from a template would lose their range and button
        /// settings.
        /// </summary>
        public override object Clone()
        {
            DataGridViewNumericUpDownCell cell = (DataGridViewNumericUpDownCell)base.Clone();
            cell.Minimum = Minimum;
            cell.Maximum = Maximum;
            cell.Increment = Increment;
            cell.DecimalPlaces = DecimalPlaces;
            cell.showUpDownButtons = showUpDownButtons;
            cell.interceptArrowKeys = interceptArrowKeys;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid's editing control is an instance of EditType, so this cast holds.
            DataGridViewNumericUpDownEditingControl editor = (DataGridViewNumericUpDownEditingControl)DataGridView.EditingControl;
            editor.Minimum = Minimum;
            editor.Maximum = Maximum;
            editor.Increment = Increment;
            editor.DecimalPlaces = DecimalPlaces;
            editor.InterceptArrowKeys = interceptArrowKeys;
            editor.Controls[0].Visible = showUpDownButtons;
            decimal value;
            // The range is set before Value because NumericUpDown rejects a value outside its
            // range. Text that does not parse starts at Minimum. For example, with a range of 0 to
            // 100, "150" loads as 100 and "abc" loads as 0.
            editor.Value = decimal.TryParse(Convert.ToString(initialFormattedValue, CultureInfo.CurrentCulture), out value)
                ? Math.Min(Maximum, Math.Max(Minimum, value))
                : Minimum;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            decimal value;
            // A parsed value is returned as it is, without clamping; text that does not parse
            // yields Minimum instead of raising a data error.
            return decimal.TryParse(Convert.ToString(formattedValue, CultureInfo.CurrentCulture), out value) ? value : Minimum;
        }
    }

    /// <summary>
    /// The NumericUpDown that edits a DataGridViewNumericUpDownCell.
    /// </summary>
    public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            // For example, with DecimalPlaces 2, a Value of 3.5 becomes "3.50" in the current
            // culture.
            get { return Value.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture); }
            set
            {
                decimal parsed;
                if (decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out parsed))
                {
                    // Text that does not parse is ignored, so the value stays as it was.
                    Value = Math.Min(Maximum, Math.Max(Minimum, parsed));
                }
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Arrow, Home and End keys stay in the editor so they step the value or move the caret
            // instead of moving the grid's current cell. Any other key goes to the editor only
            // when the grid does not want it.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                Select(0, Text.Length);
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditingControlValueChanged = true;
            // Marking the cell dirty lets the grid know there is a value to commit. The null check
            // covers changes made before the control is attached to a grid, such as those in
            // InitializeEditingControl.
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}
