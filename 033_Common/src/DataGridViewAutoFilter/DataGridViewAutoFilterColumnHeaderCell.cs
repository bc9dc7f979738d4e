using System.Windows.Forms;

namespace Common.DataGridViewAutoFilter
{
    /// <summary>
    /// Column header cell that takes the place of a column's header cell and keeps what that cell
    /// showed. Every grid that uses it (the cross reference grids) switches FilteringEnabled off,
    /// so no filter drop-down is drawn and the header only shows its text.
    /// </summary>
    public class DataGridViewAutoFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        public DataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell)
        {
            ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            ErrorText = oldHeaderCell.ErrorText;
            Tag = oldHeaderCell.Tag;
            ToolTipText = oldHeaderCell.ToolTipText;
            Value = oldHeaderCell.Value;
            ValueType = oldHeaderCell.ValueType;
            if (oldHeaderCell.HasStyle)
            {
                Style = oldHeaderCell.Style;
            }
        }

        public bool FilteringEnabled { get; set; } = true;

        public override object Clone()
        {
            DataGridViewAutoFilterColumnHeaderCell cell = new DataGridViewAutoFilterColumnHeaderCell(this);
            cell.FilteringEnabled = FilteringEnabled;
            return cell;
        }
    }
}
