/*
 * Lets the user edit the IN and OUT device lists of one connection, plus its real-time format,
 * configuration data and status register, keeping each grid row in step with its model entry. Each
 * handler that touches the model goes through etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex]
 * and uses the grid row index directly as the index into DeviceListIN or DeviceListOUT, so both
 * indexes and the row order must match the shown connection. A device reaches a row from the
 * symbol picker or is cleared with Delete. Either way SetColDeviceOccupiedIN or
 * SetColDeviceOccupiedOUT then rewrites that row's occupied-range and size cells, and CellPainting
 * blanks any size of zero. The editing TextBox is kept in tb so ProcessCmdKey can route Ctrl+A to
 * it, and ResizeMoveCtrl refits grids and labels whenever the control or splitter moves.
 */
using AutoMapper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GartaVan.EIP.DataClasses;

namespace GartaVan.EIP.Dialog
{
    public partial class UctrlENIPConSetting : UserControl
    {
        /// <summary>
        /// Opens the symbol picker for the clicked row's device button, then writes the chosen
        /// device into both the grid and the model's DeviceListIN entry for that row.
        /// </summary>
        private void dgvDevListIN_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and must not be used to index Rows.
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex != ColDeviceBtn) return;

            DataGridViewCell cell = dgvDevListIN.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell is DataGridViewButtonCell && e.ColumnIndex == ColDeviceBtn)
            {
                // The row is kept in the ShowSymbolRow field rather than a local, and the callback
                // below reads that field when it runs, so it updates whichever row the field holds
                // at that moment.
                ShowSymbolRow = e.RowIndex;
                ShowSymbolCol = e.ColumnIndex;
                // Runs after a tag is chosen. The selection is turned into device-data form, then
                // into tag-name form for display, and the displayed text is turned back into
                // device-data form for the model, so the grid shows tag names while the model
                // holds device strings.
                Action<string> doAfterSelectTag = (selTagName) =>
                {
                    string tagname = selTagName;
                    tagname = GetDeviceDataString(tagname);
                    tagname = EtherNetIPManager.Instance.FuncGetTagNameForDevice(tagname);
                    dgvDevListIN.Rows[ShowSymbolRow].Cells[ColDevice].Value = EtherNetIPManager.Instance.FuncGetTagNameForDevice(tagname);
                    string deviceAddress = dgvDevListIN.Rows[ShowSymbolRow].Cells[ColDevice].Value.ToString();
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[ShowSymbolRow].Device = GetDeviceDataString(deviceAddress);
                    // A newly assigned device whose size is zero gets size 1 in both model and
                    // grid before the occupied range is built, so the range is derived from a size
                    // of at least 1 right after a pick.
                    if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[ShowSymbolRow].Size == 0)
                    {
                        etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[ShowSymbolRow].Size = 1;
                        dgvDevListIN.Rows[ShowSymbolRow].Cells[ColSize].Value = 1;
                    }
                    // Passes the model's Device, which is also the value SetColDeviceOccupiedIN
                    // validates, so its empty check and its address check look at the same string.
                    SetColDeviceOccupiedIN(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[ShowSymbolRow].Device,ShowSymbolRow);
                };

                // The current cell text seeds the picker; a null cell value becomes an empty
                // string so ToString is never called on null.
                EtherNetIPManager.Instance.ActShowSymbolForConnectionPointOrConSetting(symbolTableID, this, doAfterSelectTag,
                    (dgvDevListIN.Rows[ShowSymbolRow].Cells[ColDevice].Value == null ? string.Empty : dgvDevListIN.Rows[ShowSymbolRow].Cells[ColDevice].Value.ToString()));
            }
        }

        /// <summary>
        /// Mirror of the IN button handler, reading and writing dgvDevListOUT and DeviceListOUT
        /// instead.
        /// </summary>
        private void dgvDevListOUT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex != ColDeviceBtn) return;

            DataGridViewCell cell = dgvDevListOUT.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell is DataGridViewButtonCell && e.ColumnIndex == ColDeviceBtn)
            {
                ShowSymbolRow = e.RowIndex;
                ShowSymbolCol = e.ColumnIndex;
                Action<string> doAfterSelectTag = (selTagName) =>
                {
                    string tagname = selTagName;
                    tagname = GetDeviceDataString(tagname);
                    tagname = EtherNetIPManager.Instance.FuncGetTagNameForDevice(tagname);
                    dgvDevListOUT.Rows[ShowSymbolRow].Cells[ColDevice].Value = EtherNetIPManager.Instance.FuncGetTagNameForDevice(tagname);
                    string deviceAddress = dgvDevListOUT.Rows[ShowSymbolRow].Cells[ColDevice].Value.ToString();
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[ShowSymbolRow].Device = GetDeviceDataString(deviceAddress);
                    if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[ShowSymbolRow].Size == 0)
                    {
                        etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[ShowSymbolRow].Size = 1;
                        dgvDevListOUT.Rows[ShowSymbolRow].Cells[ColSize].Value = 1;
                    }
                    SetColDeviceOccupiedOUT(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[ShowSymbolRow].Device, ShowSymbolRow);
                };

                EtherNetIPManager.Instance.ActShowSymbolForConnectionPointOrConSetting(symbolTableID, this, doAfterSelectTag,
                    (dgvDevListOUT.Rows[ShowSymbolRow].Cells[ColDevice].Value == null ? string.Empty : dgvDevListOUT.Rows[ShowSymbolRow].Cells[ColDevice].Value.ToString()));
            }
        }

        /// <summary>
        /// Maps the OUT real-time format combo to the model; SetDataStart skips writes while the
        /// control is being filled from the model.
        /// </summary>
        private void combRealTimeFormOUT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetDataStart) return;
            // Only exclusive-owner connections follow the combo, and any other Name forces
            // Heartbeat whatever is selected. For an exclusive owner, index 1 gives 32bitHeader
            // and every other index, including -1, gives Modeless.
            if ((etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name != EtherNetIP_NameType.ExclusiveOwnerID)
                && (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name != EtherNetIP_NameType.ExclusiveOwnerTAG))
            {
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormatHeartbeat;
            }
            else
            {
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormatModeless;
                if (combRealTimeFormOUT.SelectedIndex == 1)
                {
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormat32bitHeader;
                }
            }
        }

        /// <summary>
        /// Routes every device-string conversion in this control through the manager's single
        /// routine.
        /// </summary>
        private string GetDeviceDataString(string strdevice)
        {
            return EtherNetIPManager.Instance.FuncGetDeviceDataString(strdevice);
        }

        /// <summary>
        /// Rebuilds the occupied-range and size cells of one IN row from the model entry at
        /// changeRowIndex. deviceAddress decides only the empty case; the address check after it
        /// reads the model's Device.
        /// </summary>
        private void SetColDeviceOccupiedIN(string deviceAddress, int changeRowIndex)
        {
            // With no device, the range cell is blanked and size is reset to 0 in both model and
            // grid, which also makes CellPainting hide the size.
            if (string.IsNullOrEmpty(deviceAddress) == true)
            {
                dgvDevListIN.Rows[changeRowIndex].Cells[ColDeviceOccupied].Value = string.Empty;
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[changeRowIndex].Size = 0;
                dgvDevListIN.Rows[changeRowIndex].Cells[ColSize].Value = 0;
                return;
            }
            // Validation runs on the model's Device; an address that fails the check falls through
            // to the "( - )" branch below.
            if (EtherNetIPDataTable.CheckENIPDeviceAddress(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[changeRowIndex].Device, false))
            {
                // The range text is derived from the start device and the row's Size passed as a
                // uint.
                string occupiedRange = EtherNetIPManager.Instance.FuncIncrementOperandText(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[changeRowIndex].Device, (uint)(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[changeRowIndex].Size));

                // A valid address with size 0 keeps the model value and only forces the grid cell
                // to 0, so the grid does not show a stale nonzero size for that row.
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[changeRowIndex].Size == 0)
                {
                    dgvDevListIN.Rows[changeRowIndex].Cells[ColSize].Value = 0;
                }
                dgvDevListIN.Rows[changeRowIndex].Cells[ColDeviceOccupied].Value = occupiedRange;
            }
            else
            {
                // For an invalid address the range shows "( - )" and size is cleared in model and
                // grid, so the row holds no size.
                dgvDevListIN.Rows[changeRowIndex].Cells[ColDeviceOccupied].Value = "( - )";
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[changeRowIndex].Size = 0;
                dgvDevListIN.Rows[changeRowIndex].Cells[ColSize].Value = 0;
            }
        }

        /// <summary>
        /// Same rules as SetColDeviceOccupiedIN, applied to dgvDevListOUT and DeviceListOUT.
        /// </summary>
        private void SetColDeviceOccupiedOUT(string deviceAddress, int changeRowIndex)
        {
            if (string.IsNullOrEmpty(deviceAddress) == true)
            {
                dgvDevListOUT.Rows[changeRowIndex].Cells[ColDeviceOccupied].Value = string.Empty;
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[changeRowIndex].Size = 0;
                dgvDevListOUT.Rows[changeRowIndex].Cells[ColSize].Value = 0;
                return;
            }
            if (EtherNetIPDataTable.CheckENIPDeviceAddress(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[changeRowIndex].Device, false))
            {
                string occupiedRange = EtherNetIPManager.Instance.FuncIncrementOperandText(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[changeRowIndex].Device, (uint)(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[changeRowIndex].Size));

                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[changeRowIndex].Size == 0)
                {
                    dgvDevListOUT.Rows[changeRowIndex].Cells[ColSize].Value = 0;
                }
                dgvDevListOUT.Rows[changeRowIndex].Cells[ColDeviceOccupied].Value = occupiedRange;
            }
            else
            {
                dgvDevListOUT.Rows[changeRowIndex].Cells[ColDeviceOccupied].Value = "( - )";
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[changeRowIndex].Size = 0;
                dgvDevListOUT.Rows[changeRowIndex].Cells[ColSize].Value = 0;
            }
        }

        /// <summary>
        /// Only the device column gets the autocomplete source; other editing controls are left
        /// untouched.
        /// </summary>
        private void dgvDevListIN_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox && this.dgvDevListIN.CurrentCell.ColumnIndex == ColDevice)
            {
                // The editing box is kept in tb so ProcessCmdKey can act on it; nothing here
                // clears the field, so it keeps the last box even after editing ends.
                tb = (TextBox)e.Control;
                EtherNetIPManager.Instance.ActSetAutoCompleteCustomSourceToTagDataGridView(tb);
            }
        }

        private void dgvDevListOUT_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox && this.dgvDevListOUT.CurrentCell.ColumnIndex == ColDevice)
            {
                tb = (TextBox)e.Control;
                EtherNetIPManager.Instance.ActSetAutoCompleteCustomSourceToTagDataGridView(tb);
            }
        }

        /// <summary>
        /// Ctrl+A selects all text in the grid's editing box instead of reaching the grid's own key
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.A))
            {
                if(tb != null)
                {
                    // The Visible check lets Ctrl+A fall through to base handling when the stored
                    // box is not on screen; returning true marks the key as consumed.
                    if (tb.Visible == true)
                    {
                        tb.SelectAll();
                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reapplies the OUT grid's editable or greyed styling each time its Enabled flag changes.
        /// </summary>
        private void dgvDevListOUT_EnabledChanged(object sender, EventArgs e)
        {
            dgvDevListOUT_ChangeDisp();
        }

        /// <summary>
        /// Paints IN size cells whose value is zero without their text, so a zero size appears
        /// blank; header rows and other columns keep default painting.
        /// </summary>
        private void dgvDevListIN_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if(e.RowIndex < 0)
            {
                return;
            }
            if(e.ColumnIndex != ColSize)
            {
                return;
            }
            // Convert.ToInt32 turns a null value into 0, so empty size cells are blanked as well;
            // any nonzero size keeps default painting.
            if (Convert.ToInt32(dgvDevListIN.Rows[e.RowIndex].Cells[ColSize].Value) != 0)
            {
                return;
            }
            Color color;
            // The background must match what default painting would draw: the selection colour
            // only when selection background is requested and the cell is selected, otherwise the
            // normal back colour.
            if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground && (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                color = e.CellStyle.SelectionBackColor;
            }
            else
            {
                color = e.CellStyle.BackColor;
            }
            using (SolidBrush backColorBrush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
            }
            // Removing ContentForeground keeps the other requested parts, such as borders and
            // background, but drops the text.
            DataGridViewPaintParts paintParts = e.PaintParts & ~DataGridViewPaintParts.ContentForeground;

            e.Paint(e.ClipBounds, paintParts);
            // Handled stops the grid from painting the cell a second time with its text.
            e.Handled = true;
        }

        /// <summary>
        /// Same zero-size blanking as the IN grid, applied to dgvDevListOUT.
        /// </summary>
        private void dgvDevListOUT_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex != ColSize)
            {
                return;
            }
            if (Convert.ToInt32(dgvDevListOUT.Rows[e.RowIndex].Cells[ColSize].Value) != 0)
            {
                return;
            }
            Color color;
            if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground && (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                color = e.CellStyle.SelectionBackColor;
            }
            else
            {
                color = e.CellStyle.BackColor;
            }
            using (SolidBrush backColorBrush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
            }
            DataGridViewPaintParts paintParts = e.PaintParts & ~DataGridViewPaintParts.ContentForeground;

            e.Paint(e.ClipBounds, paintParts);
            e.Handled = true;
        }

        /// <summary>
        /// Fits each grid inside its group panel and places its total and remaining size labels
        /// just below it.
        /// </summary>
        private void ResizeMoveCtrl()
        {
            int zkMargin = 45;
            int yokoMargin = 10;
            int labelOkureMargin = 5;

            //IN側のDataGridView及び、Labelリサイズ
            Size sizeIN = this.groupPanelIN.Size;
            Point pointDevListIN = this.dgvDevListIN.Location;
            // Width is the panel width minus the grid's left offset and yokoMargin, and height is
            // the panel height minus zkMargin. A 400 by 300 panel with the grid at (5, 20) gives a
            // grid of 385 by 255.
            this.dgvDevListIN.Size = new Size(sizeIN.Width - pointDevListIN.X - yokoMargin, sizeIN.Height - zkMargin);
            // Both labels sit labelOkureMargin below the grid's bottom edge; in that example their
            // Top is 20 + 255 + 5 = 280.
            this.labelTotalSizeIN.Top = pointDevListIN.Y + this.dgvDevListIN.Height + labelOkureMargin;
            this.labelRemainSizeIN.Top = pointDevListIN.Y + this.dgvDevListIN.Height + labelOkureMargin;

            //OUT側のDataGridView及び、Labelリサイズ
            Size sizeOUT = this.groupPanelOUT.Size;
            Point pointDevListOUT = this.dgvDevListOUT.Location;
            this.dgvDevListOUT.Size = new Size(sizeOUT.Width - pointDevListOUT.X - yokoMargin, sizeOUT.Height - zkMargin);
            this.labelTotalSizeOUT.Top = pointDevListOUT.Y + this.dgvDevListOUT.Height + labelOkureMargin;
            this.labelRemainSizeOUT.Top = pointDevListOUT.Y + this.dgvDevListOUT.Height + labelOkureMargin;

        }

        /// <summary>
        /// Resizing the control and moving the splitter both change panel sizes, so each reruns the
        /// same layout.
        /// </summary>
        private void UctrlENIPConSetting_Resize(object sender, EventArgs e)
        {
            ResizeMoveCtrl();
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ResizeMoveCtrl();
        }

        /// <summary>
        /// Makes the OUT grid look editable or greyed to match its Enabled flag. Device and size
        /// cells also switch ReadOnly, while number and occupied cells only change colour.
        /// </summary>
        private void dgvDevListOUT_ChangeDisp()
        {
            if (this.dgvDevListOUT.Enabled == true)
            {
                // The header colour is set inside the row loop, so with no rows the header keeps
                // its previous colour.
                for (int i = 0; i < this.dgvDevListOUT.RowCount; i++)
                {
                    this.dgvDevListOUT.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

                    this.dgvDevListOUT.Rows[i].Cells[ColNo].Style.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                    this.dgvDevListOUT.Rows[i].Cells[ColNo].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.ControlText);

                    this.dgvDevListOUT.Rows[i].Cells[ColDevice].ReadOnly = false;
                    this.dgvDevListOUT.Rows[i].Cells[ColDevice].Style.BackColor = Color.FromKnownColor(KnownColor.White);
                    this.dgvDevListOUT.Rows[i].Cells[ColDevice].Style.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                    this.dgvDevListOUT.Rows[i].Cells[ColDevice].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.ControlText);
                    this.dgvDevListOUT.Rows[i].Cells[ColSize].ReadOnly = false;
                    this.dgvDevListOUT.Rows[i].Cells[ColSize].Style.BackColor = Color.FromKnownColor(KnownColor.White);
                    this.dgvDevListOUT.Rows[i].Cells[ColSize].Style.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                    this.dgvDevListOUT.Rows[i].Cells[ColSize].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.ControlText);

                    this.dgvDevListOUT.Rows[i].Cells[ColDeviceOccupied].Style.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                    this.dgvDevListOUT.Rows[i].Cells[ColDeviceOccupied].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.ControlText);
                }
            }
            else
            {
                for (int i = 0; i < this.dgvDevListOUT.RowCount; i++)
                {
                    this.dgvDevListOUT.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.GrayText);

                    this.dgvDevListOUT.Rows[i].Cells[ColNo].Style.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                    this.dgvDevListOUT.Rows[i].Cells[ColNo].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.GrayText);

                    // ReadOnly on the cells keeps them uneditable to match the greyed look.
                    this.dgvDevListOUT.Rows[i].Cells[ColDevice].ReadOnly = true;
                    this.dgvDevListOUT.Rows[i].Cells[ColDevice].Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                    this.dgvDevListOUT.Rows[i].Cells[ColDevice].Style.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                    this.dgvDevListOUT.Rows[i].Cells[ColDevice].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.GrayText);
                    this.dgvDevListOUT.Rows[i].Cells[ColSize].ReadOnly = true;
                    this.dgvDevListOUT.Rows[i].Cells[ColSize].Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                    this.dgvDevListOUT.Rows[i].Cells[ColSize].Style.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                    this.dgvDevListOUT.Rows[i].Cells[ColSize].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.GrayText);

                    this.dgvDevListOUT.Rows[i].Cells[ColDeviceOccupied].Style.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                    this.dgvDevListOUT.Rows[i].Cells[ColDeviceOccupied].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.GrayText);
                }
            }
        }

        /// <summary>
        /// Delete on an IN device cell clears that device, resets its size and range, then
        /// refreshes the total-size label; other keys and columns are ignored.
        /// </summary>
        private void dgvDevListIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }
            // CurrentCell is read without a null check, so the grid must have a current cell when
            // Delete arrives.
            int column = dgvDevListIN.CurrentCell.ColumnIndex;
            int row = dgvDevListIN.CurrentCell.RowIndex;

            if (column != ColDevice)
            {
                return;
            }
            dgvDevListIN.Rows[row].Cells[ColDevice].Value = string.Empty;
            // Clearing the model Device makes SetColDeviceOccupiedIN take its empty branch, which
            // zeroes the size in model and grid.
            etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[row].Device = "";
            SetColDeviceOccupiedIN(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[row].Device, row);

            List<EtherNetIPDevice> controlDeviceList = new List<EtherNetIPDevice>();
            // true selects the IN list for the allocated-size sum, and the control devices
            // returned through the out parameter feed the used-count check below.
            int totalSize = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex], true, out controlDeviceList);
            string strMax = string.Empty;
            string strMin = string.Empty;
            // strMax is filled by the check and appended to the localized format text before
            // formatting; strMin is not read afterwards.
            EtherNetIPManager.Instance.ActCheckControlDeviceUsedCount(controlDeviceList, ref strMax, ref strMin);
            // The localized text, or its English fallback, takes the total as {0}.
            string mlstring = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TOTAL_SIZE_0", "Total data size: {0} [word]") + strMax;
            this.labelTotalSizeIN.Text = string.Format(mlstring, totalSize);
        }

        /// <summary>
        /// Mirror of the IN Delete handler; false selects the OUT list for the total.
        /// </summary>
        private void dgvDevListOUT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }
            int column = dgvDevListOUT.CurrentCell.ColumnIndex;
            int row = dgvDevListOUT.CurrentCell.RowIndex;

            if (column != ColDevice)
            {
                return;
            }
            dgvDevListOUT.Rows[row].Cells[ColDevice].Value = string.Empty;
            etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[row].Device = "";
            SetColDeviceOccupiedOUT(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[row].Device, row);

            List<EtherNetIPDevice> controlDeviceList = new List<EtherNetIPDevice>();
            int totalSize = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex], false, out controlDeviceList);
            string strMax = string.Empty;
            string strMin = string.Empty;
            EtherNetIPManager.Instance.ActCheckControlDeviceUsedCount(controlDeviceList, ref strMax, ref strMin);
            string mlstring = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TOTAL_SIZE_0", "Total data size: {0} [word]") + strMax;
            this.labelTotalSizeOUT.Text = string.Format(mlstring, totalSize);
        }

        /// <summary>
        /// Enables the configuration instance, button and size label together with the checkbox and
        /// stores the flag in the model; the write happens on every change, whether or not
        /// SetDataStart is set.
        /// </summary>
        private void UseConfigration_CheckedChanged(object sender, EventArgs e)
        {
            this.numUpDownConfigInstance.Enabled = this.UseConfigration.Checked;
            this.btnConfig.Enabled = this.UseConfigration.Checked;
            this.labelParamSize.Enabled = this.UseConfigration.Checked;

            etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].UseConfigration = this.UseConfigration.Checked;
        }

        /// <summary>
        /// Stores the configuration instance number in the model as an int; skipped while
        /// SetDataStart is set.
        /// </summary>
        private void numUpDownConfigInstance_ValueChanged(object sender, EventArgs e)
        {
            if (SetDataStart) return;
            etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigInstanceID = Convert.ToInt32(this.numUpDownConfigInstance.Value);
        }

        /// <summary>
        /// Chooses between the raw configuration editor and the EDS parameter editor for this
        /// connection. Both replace ConfigDataArr on OK and show its byte count in labelParamSize.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            // Raw editor path: on any result other than OK, the model and label are left as they
            // were.
            Action showEtherNetIPConfigPramDialog = () =>
            {
                using (EtherNetIPConfigPramDialog etherNetIPConfigPramDialog = new EtherNetIPConfigPramDialog(400))
                {
                    etherNetIPConfigPramDialog.SetParam(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr);
                    if (etherNetIPConfigPramDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr = etherNetIPConfigPramDialog.GetParam();
                    string mlstring = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_CONFIG_PARAMETER_SIZE_0", "{0} [byte]");
                    this.labelParamSize.Text = string.Format(mlstring, etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr.Count);
                }
            };
            // Parameter editor built from the EDS file, the connection key and an array copy of
            // ConfigDataArr. It returns false only when SetParam fails, which tells the caller to
            // fall back to the raw editor.
            Func<bool> showEtherNetIPParameterDataDialog = () =>
            {
                using (EtherNetIPParameterDataDialog etherNetIPParameterData = new EtherNetIPParameterDataDialog(
                    etherNetIPScanList[Dat_Index].EDSFileName, etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].EDSConnectionKey, etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr.ToArray()))
                {
                    if (!etherNetIPParameterData.SetParam())
                    {
                        return false;
                    }
                    // A cancelled dialog still returns true, so no fallback editor opens after it.
                    if (etherNetIPParameterData.ShowDialog() == DialogResult.OK)
                    {
                        etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr = etherNetIPParameterData.GetParam();
                        string mlstring = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_CONFIG_PARAMETER_SIZE_0", "{0} [byte]");
                        this.labelParamSize.Text = string.Format(mlstring, etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr.Count);
                    }
                    return true;
                }
            };

            // A target config format of ConfigurationData goes straight to the raw editor.
            if (WLRNV4CommonLibraries.EDS.EDSDATAHelper.GetTypeFromTargetConfigFormat(etherNetIPScanList[Dat_Index].EDSFileName, etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].EDSConnectionKey) == WLRNV4CommonLibraries.EDS.EnumEDSTargetConfigFormat.ConfigurationData)
            {
                showEtherNetIPConfigPramDialog();
                return;
            }
            // Any other format tries the parameter editor first and falls back to the raw one only
            // when it could not be prepared.
            if (!showEtherNetIPParameterDataDialog())
            {
                showEtherNetIPConfigPramDialog();
            }
        }

        /// <summary>
        /// Picks the status device through the symbol picker, using the same conversions as the
        /// grid buttons, then stores it as ControlRegister and refreshes its range output.
        /// </summary>
        private void btnDeviceStatus_Click(object sender, EventArgs e)
        {
            Action<string> doAfterSelectTag = (selTagName) =>
            {
                string tagname = selTagName;
                tagname = GetDeviceDataString(tagname);
                tagname = EtherNetIPManager.Instance.FuncGetTagNameForDevice(tagname);
                this.textBoxDeviceStatus.Text = EtherNetIPManager.Instance.FuncGetTagNameForDevice(tagname);
                string deviceAddress = this.textBoxDeviceStatus.Text;
                // The model keeps the device-data form of the tag name shown in the box.
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ControlRegister = GetDeviceDataString(deviceAddress);
                OutPutControlRegistRange(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ControlRegister);
            };

            EtherNetIPManager.Instance.ActShowSymbolForConnectionPointOrConSetting(symbolTableID, this, doAfterSelectTag, this.textBoxDeviceStatus.Text);
        }

        //ステータスデバイスフォーカスアウト
        private void textBoxDeviceStatus_Leave(object sender, EventArgs e)
        {
            // On focus loss the typed text is converted to device-data form, shown back as a tag
            // name and stored as ControlRegister, so manual edits follow the same conversions as
            // picks.
            string deviceAddress = this.textBoxDeviceStatus.Text;
            deviceAddress = GetDeviceDataString(deviceAddress);
            this.textBoxDeviceStatus.Text = EtherNetIPManager.Instance.FuncGetTagNameForDevice(deviceAddress);
            etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ControlRegister = deviceAddress ;
            OutPutControlRegistRange(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ControlRegister);
        }
    }
}
