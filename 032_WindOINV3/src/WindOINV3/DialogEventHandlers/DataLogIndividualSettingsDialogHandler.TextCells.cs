/*
 * Edits the text ID and label cells of the data log channel grid by laying a DevComponents integer
 * input or a text box over the clicked cell and writing its value into that row's entry of
 * channelDataCDC.AdvancedChannelSettingArray. The Leave handlers then pass the edited value on to
 * UpdateTextId or UpdateText and log any exception instead of letting it escape. The rest of the
 * code enables the title controls, picking the text manager group or the plain title group, and
 * strips line breaks from the channel name as it is typed.
 */
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataLogIndividualSettingsDialogHandler
    {
        /// <summary>
        /// NudTextId Leave event
        /// </summary>
        /// <param name="sender">triggered object</param>
        /// <param name="e">Arguments</param>
        void NudTextId_Leave(object sender, EventArgs e)
        {
            // Any exception from the update is logged here, so leaving the editor never throws out
            // of the event.
            try
            {
                UpdateTextId();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// TxtText Leave event
        /// </summary>
        /// <param name="sender">triggered object</param>
        /// <param name="e">Arguments</param>
        void TxtText_Leave(object sender, EventArgs e)
        {
            try
            {
                UpdateText();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Set NudTextId To Row and column
        /// </summary>
        /// <param name="rowIndex"> row number</param>
        /// <param name="colIndex"> column number</param>
        private void SetTextIdToCell(int rowIndex, int colIndex)
        {
            IntegerInput intInput = dataLogIndividualSettingDlg.nudTextId;
            // Text IDs are limited to 1 through 32000, and 1 is also the value shown when the cell
            // is empty.
            intInput.MinValue = 1;
            intInput.MaxValue = 32000;
            // Passing true cuts off any part of the cell that is scrolled out of view, so the
            // editor covers only the visible part of the cell.
            intInput.Location = dataLogIndividualSettingDlg.dataSettingsDataGridView.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            intInput.Size = dataLogIndividualSettingDlg.dataSettingsDataGridView.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
            if (string.IsNullOrEmpty(dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.Value.ToString()))
            {
                intInput.Text = intInput.MinValue.ToString();
            }
            else
            {
                intInput.Text = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.Value.ToString();
                // Column 2 shows the message text for the ID, and the lookup is zero-based while
                // IDs start at 1, so ID 5 reads entry 4 of the display text group.
                dataLogIndividualSettingDlg.dataSettingsDataGridView.Rows[rowIndex].Cells[2].Value = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, intInput.Value - 1);
            }
            intInput.Visible = true;
            intInput.BringToFront();
            intInput.Focus();
            // The row's TextID is set from the value the editor holds when it opens, before the
            // user changes anything.
            channelDataCDC.AdvancedChannelSettingArray[rowIndex].TextID = (ulong)intInput.Value;
        }
        /// <summary>
        /// SetTextToCell method set txtText values
        /// </summary>
        /// <param name="rowIndex"> row number</param>
        /// <param name="colIndex"> column number</param>
        private void SetTextToCell(int rowIndex, int colIndex)
        {
            var txtText = dataLogIndividualSettingDlg.txtText;
            // The grid is redrawn first, so the cell rectangle is read from its current layout.
            dataLogIndividualSettingDlg.dataSettingsDataGridView.Refresh();
            txtText.Location = dataLogIndividualSettingDlg.dataSettingsDataGridView.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            // Multiline is turned on while the size is set, because a single-line TextBox keeps a
            // height fixed by its font; it is turned off again below so entry stays on one line.
            txtText.Multiline = true;
            txtText.Size = dataLogIndividualSettingDlg.dataSettingsDataGridView.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
            // The box is made one pixel shorter than the cell.
            txtText.Size = new Size(txtText.Size.Width, txtText.Size.Height - 1);
            txtText.Text = dataLogIndividualSettingDlg.dataSettingsDataGridView.CurrentCell.Value.ToString();
            txtText.Visible = true;
            txtText.BringToFront();
            txtText.Multiline = false;
            txtText.Focus();
            // The row's Label is set from the cell text when the editor opens.
            channelDataCDC.AdvancedChannelSettingArray[rowIndex].Label = txtText.Text;
        }
        /// <summary>
        /// Only one group is changed, chosen by the text manager checkbox, and the other group
        /// keeps its current enabled state.
        /// </summary>
        private void EnableDisableControlsWithTextManager(bool enable)
        {
            if (dataLogIndividualSettingDlg.chkBoxUseTextManager.Checked)
            {
                dataLogIndividualSettingDlg.lblTextID.Enabled = enable;
                dataLogIndividualSettingDlg.intInputTextID.Enabled = enable;
                dataLogIndividualSettingDlg.btnTextManager.Enabled = enable;
                dataLogIndividualSettingDlg.txtBoxTitleReadonly.Enabled = enable;
            }
            else
            {
                dataLogIndividualSettingDlg.lblTitle.Enabled = enable;
                dataLogIndividualSettingDlg.txtBoxTitle.Enabled = enable;
            }
        }

        private void chkLableAndSamplingTime_CheckedChanged(object sender, EventArgs e)
        {
            // The title controls are enabled only while the enable radio button and both the label
            // and sampling time checkboxes are checked.
            if (dataLogIndividualSettingDlg.radioEnable.Checked && dataLogIndividualSettingDlg.chkLable.Checked && dataLogIndividualSettingDlg.chkSamplingTime.Checked)
            {
                EnableDisableControlsWithTextManager(true);
            }
            else
            {
                EnableDisableControlsWithTextManager(false);
            }
        }
        private void txtChannelName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler unsubscribes itself so that setting Text below does not start it
                // again, and it subscribes once more after the caret is placed.
                dataLogIndividualSettingDlg.txtChannelName.TextChanged -= new EventHandler(txtChannelName_TextChanged);
                int position = dataLogIndividualSettingDlg.txtChannelName.SelectionStart;
                string text = dataLogIndividualSettingDlg.txtChannelName.Text;
                text = text.Replace('\r'.ToString(), string.Empty).Replace('\n'.ToString(), string.Empty);
                // dif is the number of line break characters removed; for example, pasting
                // "ab\r\ncd" turns 6 characters into 4, so a caret at 6 moves to 4.
                int dif = dataLogIndividualSettingDlg.txtChannelName.Text.Length - text.Length;
                dataLogIndividualSettingDlg.txtChannelName.Text = text;
                // If the removed breaks lay after the caret, position - dif can fall below the
                // caret's true place, so it is kept from going below zero; any exception is logged
                // by the catch below.
                dataLogIndividualSettingDlg.txtChannelName.Select(Math.Max(0, position - dif), 0);
                dataLogIndividualSettingDlg.txtChannelName.ScrollToCaret();
                dataLogIndividualSettingDlg.txtChannelName.TextChanged += new EventHandler(txtChannelName_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
    }
}
