using System.Windows.Forms;

namespace GartaVan.Controls.DataGridViewControlLib
{
    /// <summary>
    /// Cell that spans several columns or rows.
    /// </summary>
    internal interface ISpannedCell
    {
        /// <summary>
        /// ColumnSpan and RowSpan give the size of the spanned area. OwnerCell is the cell that
        /// holds it.
        /// </summary>
        int ColumnSpan
        {
            get;
        }

        int RowSpan
        {
            get;
        }

        /// <summary>
        /// Cells inside a span point to the same owner, so drawing and editing go through that
        /// cell.
        /// </summary>
        DataGridViewCell OwnerCell
        {
            get;
        }
    }
}
