/*
 * Gives a text-box column watermark cells and keeps one WatermarkText on the cell template.
 * Setting the text updates the template first, then copies the text to each watermark cell of the
 * rows the grid already holds.
 */
using System;
using System.Windows.Forms;

namespace Common.DataViewAutoFilter
{
    /// <summary>
    /// Class DataGridViewWatermarkColumn, extends DataGridViewTextBoxColumn, to display the column as a watermark
    /// </summary>
    public class DataGridViewWatermarkColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewWatermarkColumn()
            : base()
        {
            // New rows clone their cells from this template, and the cell's Clone copies
            // WatermarkText, so later rows inherit the current text.
            this.CellTemplate = new DataGridViewWatermarkCell();
        }

        /// <summary>
        /// string WatermarkText, watermark text to be displayed
        /// </summary>
        public string WatermarkText
        {
            get
            {
                if ((DataGridViewWatermarkCell)this.CellTemplate == null)
                    throw new InvalidOperationException("cell template required");

                return ((DataGridViewWatermarkCell)this.CellTemplate).WatermarkText;
            }
            set
            {
                // An unchanged value skips both the template write and the walk over the rows.
                if (WatermarkText != value)
                {
                    ((DataGridViewWatermarkCell)this.CellTemplate).WatermarkText = value;

                    // Apply the Watermark text to rows already created
                    if (this.DataGridView != null)
                    {
                        DataGridViewRowCollection rows = this.DataGridView.Rows;
                        int rowCount = rows.Count;
                        for (int i = 0; i < rowCount; i++)
                        {
                            // SharedRow reads the row without unsharing it; cells of other types
                            // give null here and are skipped.
                            DataGridViewWatermarkCell cell = rows.SharedRow(i).Cells[this.Index] as DataGridViewWatermarkCell;
                            if (cell != null)
                            {
                                cell.WatermarkText = value;
                            }
                        }
                    }
                }
            }
        }
    }

}
