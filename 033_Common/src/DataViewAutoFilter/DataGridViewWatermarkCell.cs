using System;
using System.Windows.Forms;
using System.Drawing;


namespace Common.DataViewAutoFilter
{
    /// <summary>
    /// Class DataGridViewWatermarkCell
    /// </summary>
    public class DataGridViewWatermarkCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// string watermarkTextValue - watermark
        /// </summary>
        private string watermarkTextValue;

        /// <summary>
        /// string WatermarkText - Returns watermark
        /// </summary>
        public string WatermarkText
        {
            get
            {
                return this.watermarkTextValue;
            }

            set
            {
                this.watermarkTextValue = value;
            }
        }

        /// <summary>
        /// public override Clone, Casts base object to datarigedviewwatermarkcell
        /// </summary>
        /// <returns>DataGridViewWatermarkCell</returns>
        public override object Clone()
        {
            DataGridViewWatermarkCell dataGridViewCell;

            dataGridViewCell = (DataGridViewWatermarkCell)base.Clone();

            // base.Clone does not copy the added field, so it is copied here so that cells made
            // from the template inherit the text.
            dataGridViewCell.WatermarkText = this.WatermarkText;

            return dataGridViewCell;
        }

        /// <summary>
        /// protect override method void Paint, apply the watermark style to base object
        /// </summary>
        /// <param name="graphics">System.Drawing.Graphics</param>
        /// <param name="clipBounds">System.Drawing.Rectangle clipBounds</param>
        /// <param name="cellBounds">System.Drawing.Rectangle cellBounds</param>
        /// <param name="rowIndex">Int32 rowIndex</param>
        /// <param name="cellState">DataGridViewElementStates cellState</param>
        /// <param name="value">Object object</param>
        /// <param name="formattedValue">Object formattedValue</param>
        /// <param name="errorText">String errorText</param>
        /// <param name="cellStyle">DataGridViewCellStyle cellStyle</param>
        /// <param name="advancedBorderStyle">DataGridViewAdvancedBorderStyle advancedBorderStyle</param>
        /// <param name="paintParts">DataGridViewPaintParts paintParts</param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Font watermarkFont = null;
            // The placeholder is not drawn while the column is hosted in a designer.
            if (this.OwningColumn.Site == null || !this.OwningColumn.Site.DesignMode)
            {
                // The placeholder is not shown while a row cell is being edited, so the user never
                // sees it in the edit box.
                if (this.RowIndex < 0 || !this.IsInEditMode)
                {
                    if (!string.IsNullOrEmpty(WatermarkText))
                    {
                        // Null, DBNull and an empty string all count as empty, so a blank
                        // data-bound value shows the placeholder too.
                        if (this.GetValue(rowIndex) == null || this.GetValue(rowIndex) == DBNull.Value || this.GetValue(rowIndex).ToString() == string.Empty)
                        {
                            // Only the style passed in for this paint is changed and the stored
                            // cell value is never altered, so the placeholder is drawn in regular
                            // grey type.
                            watermarkFont = new Font(cellStyle.Font, FontStyle.Regular);
                            cellStyle.Font = watermarkFont;
                            cellStyle.ForeColor = Color.Gray;
                            formattedValue = this.WatermarkText;
                        }
                    }
                }
            }
            // The base class paints every cell, with the substituted value and style used only
            // when the placeholder applies.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (watermarkFont != null)
            {
                watermarkFont.Dispose();
            }
        }
    } 
}
