/*
 * Drives two tabs of the project-settings dialog: a details tab and a sub-host communication tab.
 * The details tab shows formatted data sizes and a language combo. The sub-host tab edits a fixed
 * 64-row grid: column 1 holds an address text of the form "station:devicetype
 * zero-padded-address", with an optional bit suffix, and column 2 holds a type marker ("B", "W",
 * DEVICE_BWORD or DEVICE_DWORD). The protocol combo index picks a Document whose DeviceProperties
 * keys fill the device-type combo and drive address validation. The Set, import, export, move and
 * delete handlers change the grid and then call subHostTab_ReflashAllControls, which loads the
 * current row back into the station, device-type, address and bit editors and re-enables the
 * buttons. The two Subscribe methods must run before any of these handlers can fire.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.CommonInterface;
using Common.Defines;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using Data.Core;
using TCE.ICore.Interfaces;

namespace WindOINV3.DialogEventHandlers
{
    public partial class ProjectSettingDlgHandler : IDialogDestroy
    {
        /// <summary>
        /// Fills the two size labels. The folder label shows the temporary folder's size followed
        /// by the free-bytes text. The download label uses the total resource as a format string,
        /// with the user-data size and the bitmap size as its two arguments.
        /// </summary>
        private void CalculateAndShowDataSize()
        {
            string displayString = string.Empty;
            string bitMapDataSize = string.Empty;
            DirectoryInfo di = new DirectoryInfo(WNVManager.Default.TemporaryFolderPath);
            // CaculateProjectDataSize's result is cast to ulong so it can be passed to
            // GetSizeInStringFormat.
            displayString = GetSizeInStringFormat((ulong)WNVManager.Default.CaculateProjectDataSize(di));
            string strDownloadSize = XMLResourceManager.Default.GetMLString("WNV_PROJECT_DETAILS_TOTAL_50");
            string strFreeBytes = XMLResourceManager.Default.GetMLString("WNV_FREE_BYTES_50");
            this.projectDetailsTabPage.lblFolderSizeValue.Text = displayString + " " + strFreeBytes; 
            // displayString is reused here and now holds the user-data size instead of the folder
            // size.
            displayString = GetSizeInStringFormat(this.projectSettingCDC.UserDataSize);

            bitMapDataSize = GetSizeInStringFormat(this.projectSettingCDC.BitMapDataSize);
            displayString = string.Format(strDownloadSize, displayString, bitMapDataSize);
            this.projectDetailsTabPage.lblDownloadSizeValue.Text = displayString;
        }

        /// <summary>
        /// Inserts a comma before every group of three digits, counted from the right, whatever the
        /// current culture. The digits are reversed, and the loop then walks the reversed string
        /// backwards, which restores the original order. i + 1 is the number of digits not yet
        /// written, so a comma goes in whenever that count is a multiple of three, except before
        /// the first digit. Example: 1234567 reverses to "7654321" and is emitted as "1", ",2",
        /// "3", "4", ",5", "6", "7", giving "1,234,567". Zero gives "0".
        /// </summary>
        private static string GetSizeInStringFormat(ulong size)
        {
            string sizeInStringFormat = string.Empty;
            string unFormatString = string.Empty;
            unFormatString = size.ToString();
            char[] charArray = unFormatString.ToCharArray();
            Array.Reverse(charArray);
            unFormatString = new string(charArray);
            for (int i = unFormatString.Length - 1; i >= 0; i--)
            {
                if (((i + 1) % 3 == 0) && (i + 1 != unFormatString.Length))
                {
                    sizeInStringFormat += ",";
                }
                sizeInStringFormat += unFormatString[i];
            }
            return sizeInStringFormat;
        }

        private void FormatDateAndTime(LabelX lblToDisplay, UInt32 seconds)
        {
            lblToDisplay.Text = Helper.FormatDateAndTime(seconds);
        }

        /// <summary>
        /// Items are cleared first so repeated calls do not duplicate entries. The eight entries
        /// are added in a fixed order, and that order is the index space used by
        /// GetOSCountryCodeFromIndex (indices 0 to 7) and by GetLanguageIndexFromOSCountryCode.
        /// </summary>
        private void FillLanguageCombo()
        {
            this.projectDetailsTabPage.cbLanguage.Items.Clear();
            this.projectDetailsTabPage.cbLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PROJECT_DETAILS_FONTEUROPEAN_50"));
            this.projectDetailsTabPage.cbLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTJAPANESE_50"));
            this.projectDetailsTabPage.cbLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTCHINESE_50"));
            this.projectDetailsTabPage.cbLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTTAIWANESE_50"));
            this.projectDetailsTabPage.cbLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTKOREAN_50"));
            this.projectDetailsTabPage.cbLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTCENTRALEUROPEAN_50"));
            this.projectDetailsTabPage.cbLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_FONTBALTIC_50"));
            this.projectDetailsTabPage.cbLanguage.Items.Add(XMLResourceManager.Default.GetMLString("WNV_PROJECT_DETAILS_FONTCYRILLIC_50"));
            byte osCountryCode = this.projectSettingCDC.OSCountryCode;
            // The stored OS country code is turned back into a combo position, so the combo opens
            // on the project's current language.
            this.projectDetailsTabPage.cbLanguage.SelectedIndex = GetLanguageIndexFromOSCountryCode(osCountryCode);
        }

        /// <summary>
        /// Each += adds one more subscription, so calling this twice would run the handler twice
        /// per change.
        /// </summary>
        private void ProjectDetailsTabSubscribeEvents()
        {
            this.projectDetailsTabPage.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
        }

        #region CSV

        /// <summary>
        /// Must be called once only: every += adds a subscription, and a second call would make
        /// each handler run twice per event.
        /// </summary>
        private void SubHostCommunicationTabSubscribeEvents()
        {
            this.subHostTabControl.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.subHostTab_cmbProtocol_SelectedIndexChanged);
            this.subHostTabControl.btnDelete.Click += new System.EventHandler(this.subHostTab_btnDelete_Click);
            this.subHostTabControl.btnExport.Click += new System.EventHandler(this.subHostTab_btnExport_Click);
            this.subHostTabControl.btnImport.Click += new System.EventHandler(this.subHostTab_btnImport_Click);
            this.subHostTabControl.btnUp.Click += new System.EventHandler(this.subHostTab_btnUp_Click);
            this.subHostTabControl.btnDown.Click += new System.EventHandler(this.subHostTab_btnDown_Click);
            this.subHostTabControl.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            this.subHostTabControl.btnSetWithAutoIncr.Click += new System.EventHandler(this.btnSetWithAutoIncr_Click);
            this.subHostTabControl.cmbDeviceType.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceType_SelectedIndexChanged);
            // CellClick and CurrentCellChanged both lead to subHostTab_ReflashAllControls. The
            // editors therefore follow the current row whether it changes by mouse, by keyboard or
            // by code.
            this.subHostTabControl.LLRDataGridView.CellClick += new DataGridViewCellEventHandler(this.subHostTab_Cell_Click);
            this.subHostTabControl.station.Leave += new System.EventHandler(this.subHostTab_station_focusleave);
            this.subHostTabControl.LLRDataGridView.CurrentCellChanged += new System.EventHandler(this.subHostTab_LLRDataGridView_cellchanged);
            this.subHostTabControl.LLRDataGridView.KeyDown += new KeyEventHandler(this.subHostTab_LLRDataGridView_KeyDown);
        }

        private void subHostTab_LLRDataGridView_cellchanged(object sender, EventArgs e)
        {
            // Mono's grid rebinds when the dialog is shown: it clears the current cell (raising
            // this with no current row), then makes the first cell current again.
            if (subHostTabControl.LLRDataGridView.CurrentRow == null)
            {
                return;
            }
            // Loads the newly current row into the editors and recomputes the Up, Down and Delete
            // button states.
            this.subHostTab_ReflashAllControls();
        }

        /// <summary>
        /// Only a bare Delete key is caught; KeyData with modifiers such as Shift+Delete does not
        /// match. The key is marked handled so the grid does not act on it. Rows are blanked only
        /// through the Delete button, which keeps all 64 rows in place.
        /// </summary>
        private void subHostTab_LLRDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Delete))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// A numeric editor can have empty Text while Value still holds an old number. On leaving
        /// an empty station box, both Value and Text are reset to Minimum so the displayed text and
        /// the value agree again.
        /// </summary>
        private void subHostTab_station_focusleave(object sender, EventArgs e)
        {
            if (this.subHostTabControl.station.Text.Length == 0)
            {
                this.subHostTabControl.station.Value = this.subHostTabControl.station.Minimum;
                this.subHostTabControl.station.Text = Convert.ToString(this.subHostTabControl.station.Minimum, CultureInfo.InvariantCulture);
            }
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rows are never removed. Columns 1 and 2 of every selected row are set to string.Empty,
        /// so the grid keeps its 64 rows and the row numbers in column 0 stay fixed.
        /// </summary>
        private void subHostTab_btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in subHostTabControl.LLRDataGridView.SelectedRows)
            {
                int i = row.Index;
                this.subHostTabControl.LLRDataGridView[1, i].Value = string.Empty;
                this.subHostTabControl.LLRDataGridView[2, i].Value = string.Empty;
            }
            this.subHostTab_ReflashAllControls();
        }

        /// <summary>
        /// Index 0 maps to E_MICROSMART and index 1 to Modbus. Any other index leaves
        /// ProtocolNameEnum unchanged, but ProtocolName is still overwritten with the displayed
        /// text.
        /// </summary>
        private void subHostTab_cmbProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            int protocolIndex = subHostTabControl.cmbProtocol.SelectedIndex;
            if (protocolIndex == 0)
            {
                projectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum = eProtocolName.E_MICROSMART;
            }
            else if (protocolIndex == 1)
            {
                projectSettingCDC.ExtendHostCommunicationCDC.ProtocolNameEnum = eProtocolName.Modbus;
            }
            projectSettingCDC.ExtendHostCommunicationCDC.ProtocolName = subHostTabControl.cmbProtocol.SelectedItem.ToString();
            // Rebuilding the device-type combo selects its first entry. That raises
            // cmbDeviceType_SelectedIndexChanged, which points the address editor at the new
            // protocol's device properties.
            RefreshDeviceTypeComboBox(subHostTabControl.cmbDeviceType, protocolIndex);
            // Every row is blanked because addresses built for the old protocol's device types are
            // not valid under the new one. The move and delete buttons stay disabled until a cell
            // is clicked or the current cell changes.
            this.RefreshLLRSettingList();
            this.subHostTabControl.btnDelete.Enabled = false;
            this.subHostTabControl.btnDown.Enabled = false;
            this.subHostTabControl.btnUp.Enabled = false;
        }

        /// <summary>
        /// Blanks columns 1 and 2 for rows 0 to 63. The grid is assumed to have at least 64 rows.
        /// </summary>
        private void RefreshLLRSettingList()
        {
            for (int i = 0; i < 64; i++)
            {
                this.subHostTabControl.LLRDataGridView[1, i].Value = string.Empty;
                this.subHostTabControl.LLRDataGridView[2, i].Value = string.Empty;
            }
        }

        /// <summary>
        /// Asks for a target file and a confirmation, then writes one CSV line per grid row,
        /// omitting the last column. Null cells become empty fields, and column 0 is prefixed with
        /// the LLR constant. Any exception is shown in a message box instead of being rethrown.
        /// </summary>
        private void subHostTab_btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = FILE_FOR_CSV;
            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;
            // CreatePrompt makes the dialog ask before a file that does not yet exist is created.
            fileDialog.CreatePrompt = true;
            fileDialog.FileName = null;
            fileDialog.Title = XMLResourceManager.Default.GetMLString("WNV_EXPORT_SAVE_AS_TITLE_50");
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                if (MessageBox.Show(XMLResourceManager.Default.GetMLString(SHCTAB_EXPORTCONFIRM), "WindOI-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    try
                    {
                        System.IO.Stream myStream = fileDialog.OpenFile();
                        // Encoding.GetEncoding(0) is the system default code page, the same
                        // encoding the import reads with through Encoding.Default.
                        StreamWriter m_streamWriter = new StreamWriter(myStream, Encoding.GetEncoding(0));
                        string m_strOutLine = string.Empty;
                        for (int i = 0; i < subHostTabControl.LLRDataGridView.Rows.Count; i++)
                        {
                            m_strOutLine = string.Empty;
                            for (int j = 0; j < subHostTabControl.LLRDataGridView.Columns.Count - 1; j++)// except last colume
                            {
                                string strValue;
                                if (j > 0)
                                {
                                    m_strOutLine += ",";
                                }
                                if (subHostTabControl.LLRDataGridView.Rows[i].Cells[j].Value == null)
                                {
                                    m_strOutLine += string.Empty;
                                }
                                else
                                {
                                    if (j == 0)
                                    {
                                        // Column 0 is written as LLR followed by the row label,
                                        // for example LLR followed by 5 for a row labelled 5.
                                        strValue = LLR + subHostTabControl.LLRDataGridView.Rows[i].Cells[j].Value.ToString().Trim();
                                    }
                                    else
                                    {
                                        strValue = subHostTabControl.LLRDataGridView.Rows[i].Cells[j].Value.ToString().Trim();
                                    }

                                    // Commas inside a value are replaced by the full-width comma
                                    // "，". This keeps the field count per line fixed, so the
                                    // import can split on ',' and find the address in field 1.
                                    m_strOutLine += strValue.Replace(",", "，");
                                }
                            }
                            m_strOutLine.Remove(m_strOutLine.Length - 1);

                            m_streamWriter.WriteLine(m_strOutLine);
                        }
                        m_streamWriter.Close();
                        myStream.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, EXPORTING_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Reads exactly 64 lines, one per grid row, and takes field 1 of each as that row's
        /// address. A line with no field 1, or an empty one, is accepted as a blank row. Otherwise
        /// the address must name a device type from the combo and pass range validation in
        /// subHostTab_SetBWValue, which also writes column 2. The first bad line clears all 64 rows
        /// and shows the import-failure message, so rows already imported do not survive. Errors
        /// outside the read loop are logged as developer errors.
        /// </summary>
        private void subHostTab_btnImport_Click(object sender, EventArgs e)
        {
            try
            {

                System.IO.StreamReader reader = null;
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Filter = FILE_FOR_CSV;
                openDialog.FilterIndex = 0;
                openDialog.RestoreDirectory = true;
                openDialog.FileName = null;
                openDialog.Title = XMLResourceManager.Default.GetMLString("WNV_IMPORT_OPEN_TITLE_50");
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    if (MessageBox.Show(XMLResourceManager.Default.GetMLString(SHCTAB_IMPORTCONFIRM), "WindOI-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        String FileName = openDialog.FileName;
                        try
                        {
                            // Encoding.Default matches the code page 0 encoding that the export
                            // writes with.
                            reader = new StreamReader(FileName, Encoding.Default);

                            for (int i = 0; i < 64; i++)
                            {
                                // A file with fewer than 64 lines makes ReadLine return null, so
                                // Split throws. The inner catch then clears the grid and reports
                                // the failure.
                                String[] strArry = reader.ReadLine().Split(',');
                                bool isState = false;
                                if (strArry.Length > 1 && strArry[1] != string.Empty)
                                {
                                    // Each combo item's first space-separated token is its device
                                    // type. The address field is split as "station:type" before
                                    // the space and the address after it. The station part before
                                    // the colon is not checked here.
                                    foreach (string item in this.subHostTabControl.cmbDeviceType.Items)
                                    {
                                        string devicetype = item.ToString().Split(' ')[0];
                                        string[] split = strArry[1].Split(' ');
                                        if (split.Length >= 2)
                                        {
                                            string addresscolon = split[0];
                                            // With no colon the type is empty, and the field
                                            // matches only an item whose first token is empty.
                                            string addresstype = addresscolon.Split(':').Count() > 1 ? addresscolon.Split(':')[1] : string.Empty;
                                            if (addresstype == devicetype)
                                            {
                                                // A matching type ends the search either way: the
                                                // line is accepted only if subHostTab_SetBWValue
                                                // validates the address. A mismatch on every item
                                                // leaves isState false.
                                                if (this.subHostTab_SetBWValue(i, item, split[1]))
                                                {

                                                    isState = true;
                                                    break;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The address field has no space separating type and
                                            // address. This does not depend on the item, so it
                                            // fails on the first item checked.
                                            isState = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    isState = true;
                                }

                                if (isState)
                                {
                                    // Column 1 receives field 1 exactly as read. Column 2 was
                                    // already set by subHostTab_SetBWValue for non-blank lines.
                                    this.subHostTabControl.LLRDataGridView[1, i].Value = strArry.Length > 1 ? strArry[1] : string.Empty;
                                }
                                else
                                {
                                    this.RefreshLLRSettingList();
                                    MessageBox.Show(XMLResourceManager.Default.GetMLString(WNV_SHCTAB_IMPORTFAIL), IMPORTING_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    break;
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                            this.RefreshLLRSettingList();
                            MessageBox.Show(XMLResourceManager.Default.GetMLString(WNV_SHCTAB_IMPORTFAIL), IMPORTING_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                reader.Close();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// The full combo item text is the dictionary key, because RefreshDeviceTypeComboBox fills
        /// the combo from DeviceProperties keys. It returns true when the protocol's document has
        /// that device and the address passes ValidateAddressAndBit. Column 2 is written from the
        /// device kind: BIT gives "B", a Word with null BOrDWord gives "W", and otherwise the
        /// matching DEVICE_BWORD or DEVICE_DWORD constant. If none of these match, the result is
        /// still true and column 2 is left as it was.
        /// </summary>
        private bool subHostTab_SetBWValue(int index, string stritem, string address)
        {
            bool Result = false;
            Document doc = this.GetDocumentByProcotol(this.subHostTabControl.cmbProtocol.SelectedIndex);
            IDeviceProperty devProp;
            if ((doc != null) && (doc.DeviceProperties.TryGetValue(stritem, out devProp))
                && ValidateAddressAndBit(address, devProp))
            {
                if (string.Equals(devProp.WordBit, CONST.BIT))
                {
                    this.subHostTabControl.LLRDataGridView[2, index].Value = "B";
                }
                else if (string.Equals(devProp.WordBit, "Word") && (devProp.BOrDWord == null))
                {
                    this.subHostTabControl.LLRDataGridView[2, index].Value = "W";
                }
                else if (string.Equals(devProp.BOrDWord, DEVICE_BWORD))
                {
                    this.subHostTabControl.LLRDataGridView[2, index].Value = DEVICE_BWORD;
                }
                else if (string.Equals(devProp.BOrDWord, DEVICE_DWORD))
                {
                    this.subHostTabControl.LLRDataGridView[2, index].Value = DEVICE_DWORD;
                }

                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// An address containing the bit separator is split on the separator's first character into
        /// word and bit parts. The bit part is allowed only for non-BIT devices and only from 0 to
        /// 15, and only the word part is range-checked. A plain number is range-checked directly.
        /// Leading zeros parse, so "0100" becomes 100. Negative or non-numeric text fails TryParse
        /// and yields false. Parts after a second separator are ignored.
        /// </summary>
        private static bool ValidateAddressAndBit(string address, IDeviceProperty devProp)
        {
            bool FirstCondition = false;
            UInt64 addressValue;
            if (address.Contains(StaticVariables.CURRENT_BIT_SEPERATOR))
            {
                UInt16 bitvalue;
                string[] bitDetails = address.Split(StaticVariables.CURRENT_BIT_SEPERATOR.ToCharArray()[0]);
                if (UInt64.TryParse(bitDetails[0], out addressValue) && UInt16.TryParse(bitDetails[1], out bitvalue)
                    && !string.Equals(devProp.WordBit, CONST.BIT) && (bitvalue >= 0 && bitvalue <= 15))
                {
                    FirstCondition = ValidateAddressRange(devProp, FirstCondition, addressValue);
                }
            }
            else if (UInt64.TryParse(address, out addressValue))
            {
                FirstCondition = ValidateAddressRange(devProp, FirstCondition, addressValue);
            }

            return FirstCondition;
        }

        /// <summary>
        /// Returns true as soon as addressValue lies in any inclusive [Min, Max] range. With no
        /// ranges it returns the FirstCondition passed in, which both callers pass as false. For
        /// example, with ranges 0-99 and 200-299, 150 gives false and 250 gives true.
        /// </summary>
        private static bool ValidateAddressRange(IDeviceProperty devProp, bool FirstCondition, UInt64 addressValue)
        {
            for (int i = 0; i < devProp.DeviceRanges.Count; i++)
            {
                if (addressValue >= devProp.DeviceRanges[i].Min && addressValue <= devProp.DeviceRanges[i].Max)
                {
                    FirstCondition = true;
                    break;
                }
            }

            return FirstCondition;
        }

        /// <summary>
        /// Swaps columns 1 and 2 of the current row with the row above, then moves the current cell
        /// up so the moved entry stays selected. subHostTabControl_ReflashUpButton keeps this
        /// button disabled on row 0, where currentRow - 1 would be out of range.
        /// </summary>
        private void subHostTab_btnUp_Click(object sender, EventArgs e)
        {
            int currentRow = subHostTabControl.LLRDataGridView.CurrentCell.RowIndex;
            string strValueBefore = subHostTabControl.LLRDataGridView[1, currentRow].Value.ToString();
            string strTypeBefore = subHostTabControl.LLRDataGridView[2, currentRow].Value.ToString();
            subHostTabControl.LLRDataGridView[1, currentRow].Value = subHostTabControl.LLRDataGridView[1, currentRow - 1].Value.ToString();
            subHostTabControl.LLRDataGridView[2, currentRow].Value = subHostTabControl.LLRDataGridView[2, currentRow - 1].Value.ToString();
            subHostTabControl.LLRDataGridView[1, currentRow - 1].Value = strValueBefore;
            subHostTabControl.LLRDataGridView[2, currentRow - 1].Value = strTypeBefore;
            subHostTabControl.LLRDataGridView.CurrentCell = subHostTabControl.LLRDataGridView[1, currentRow - 1];
            this.subHostTab_ReflashAllControls();
        }

        /// <summary>
        /// Mirror of the Up handler: swaps with the row below and follows the entry down.
        /// subHostTabControl_ReflashDownButton keeps this button disabled on row 63.
        /// </summary>
        private void subHostTab_btnDown_Click(object sender, EventArgs e)
        {
            int currentRow = subHostTabControl.LLRDataGridView.CurrentCell.RowIndex;
            string strValueBefore = subHostTabControl.LLRDataGridView[1, currentRow].Value.ToString();
            string strTypeBefore = subHostTabControl.LLRDataGridView[2, currentRow].Value.ToString();
            subHostTabControl.LLRDataGridView[1, currentRow].Value = subHostTabControl.LLRDataGridView[1, currentRow + 1].Value.ToString();
            subHostTabControl.LLRDataGridView[2, currentRow].Value = subHostTabControl.LLRDataGridView[2, currentRow + 1].Value.ToString();
            subHostTabControl.LLRDataGridView[1, currentRow + 1].Value = strValueBefore;
            subHostTabControl.LLRDataGridView[2, currentRow + 1].Value = strTypeBefore;
            subHostTabControl.LLRDataGridView.CurrentCell = subHostTabControl.LLRDataGridView[1, currentRow + 1];
            this.subHostTab_ReflashAllControls();
        }

        /// <summary>
        /// Points the address editor at the selected device's properties. The bit editor is enabled
        /// with a range of 0 to 15 only for a plain Word device, meaning WordBit is "Word" and
        /// BOrDWord is null. For any other device it is disabled and blanked. The selected index is
        /// also stored on the tab control.
        /// </summary>
        private void cmbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshAddressNumericUpDown(this.subHostTabControl.cmbProtocol.SelectedIndex, this.subHostTabControl.cmbDeviceType.SelectedItem.ToString(), this.subHostTabControl.address);
            if (string.Equals(this.subHostTabControl.address.DeviceProp.WordBit, "Word") && (this.subHostTabControl.address.DeviceProp.BOrDWord == null))
            {
                this.subHostTabControl.bit.Enabled = true;
                this.subHostTabControl.bit.Maximum = 15;
                this.subHostTabControl.bit.Minimum = 0;
            }
            else
            {
                this.subHostTabControl.bit.Enabled = false;
                this.subHostTabControl.bit.Value = subHostTabControl.bit.Minimum;
                this.subHostTabControl.bit.Text = string.Empty;
            }
            subHostTabControl.Devicetypeselectedindex = subHostTabControl.cmbDeviceType.SelectedIndex;
        }

        private void subHostTab_Cell_Click(object sender, EventArgs e)
        {
            this.subHostTab_ReflashAllControls();
        }

        /// <summary>
        /// The combo boxes are refreshed before the buttons. Both steps read the grid's current
        /// row, so this must run only while a current cell exists.
        /// </summary>
        private void subHostTab_ReflashAllControls()
        {
            this.subHostTabControl_ReflashComboBoxes();
            this.subHostTabControl_ReflashButtons();
        }

        /// <summary>
        /// Up and Down depend on the current row. Delete is enabled as soon as one selected row has
        /// an address in column 1, and disabled if every selected row is blank. With no selected
        /// rows, Delete keeps its previous state.
        /// </summary>
        private void subHostTabControl_ReflashButtons()
        {
            int row_current = subHostTabControl.LLRDataGridView.CurrentCell.RowIndex;
            this.subHostTabControl_ReflashUpButton(row_current);
            this.subHostTabControl_ReflashDownButton(row_current);
            foreach (DataGridViewRow row in subHostTabControl.LLRDataGridView.SelectedRows)
            {
                if (subHostTabControl.LLRDataGridView[1, row.Index].Value != (object)string.Empty)
                {
                    this.subHostTabControl.btnDelete.Enabled = true;
                    break;
                }
                else
                {
                    this.subHostTabControl.btnDelete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Row 0 has no row above. Otherwise Up is enabled if either the current row or the row
        /// above has an address, so a swap of two blank rows is never offered.
        /// </summary>
        private void subHostTabControl_ReflashUpButton(int row)
        {
            if (row == 0)
            {
                this.subHostTabControl.btnUp.Enabled = false;
            }
            else
            {
                if ((subHostTabControl.LLRDataGridView[1, row].Value != (object)string.Empty)
                  || (subHostTabControl.LLRDataGridView[1, (row - 1)].Value != (object)string.Empty))
                {
                    this.subHostTabControl.btnUp.Enabled = true;
                }
                else
                {
                    this.subHostTabControl.btnUp.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Row 63 is the last of the 64 rows. Otherwise Down is enabled if either the current row
        /// or the row below has an address.
        /// </summary>
        private void subHostTabControl_ReflashDownButton(int row)
        {
            if (row == 63)
            {
                this.subHostTabControl.btnDown.Enabled = false;
            }
            else
            {
                if ((subHostTabControl.LLRDataGridView[1, row].Value != (object)string.Empty)
                  || (subHostTabControl.LLRDataGridView[1, (row + 1)].Value != (object)string.Empty))
                {
                    this.subHostTabControl.btnDown.Enabled = true;
                }
                else
                {
                    this.subHostTabControl.btnDown.Enabled = false;
                }
            }
        }

        /// <summary>
        /// For a blank row, the station and address editors are left as they are, and the bit
        /// editor is reset for the current device. Otherwise column 1 is parsed in the form that
        /// GetCellValue builds. For example, "2:DT 0100" sets station 2, selects the combo item
        /// whose first token is "DT", and then sets address 100.
        /// </summary>
        private void subHostTabControl_ReflashComboBoxes()
        {
            int row = subHostTabControl.LLRDataGridView.CurrentRow.Index;
            string strValue = subHostTabControl.LLRDataGridView[1, row].Value.ToString();
            if (strValue == string.Empty)
            {
                this.subHostTabControl.bit.Enabled = (string.Equals(this.subHostTabControl.address.DeviceProp.WordBit, "Word") && (this.subHostTabControl.address.DeviceProp.BOrDWord == null)) ? true : false;
                this.subHostTabControl.bit.Value = subHostTabControl.bit.Minimum;
                this.subHostTabControl.bit.Text = string.Empty;
            }
            else
            {
                string[] split = strValue.Split(':');
                if (split.Length >= 2)
                {
                    int stat = Convert.ToInt32(split[0]);
                    subHostTabControl.station.Value = stat;
                    string[] split1 = split[1].Split(' ');
                    if (split1.Length >= 2)
                    {
                        string devicetype = split1[0];
                        // The device type must be selected first, so address.DeviceProp describes
                        // the row's device before isWordType is computed from it.
                        this.subHostTab_ReflashDeviceType(devicetype);
                        bool isWordType = string.Equals(this.subHostTabControl.address.DeviceProp.WordBit, "Word") && (this.subHostTabControl.address.DeviceProp.BOrDWord == null);
                        this.subHostTab_ReflashBitandAddress(isWordType, split1);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the first combo item whose first token equals devicetype and refreshes the
        /// address editor's DeviceProp. An unknown type leaves both the selection and DeviceProp
        /// unchanged. Setting SelectedItem to a different item also raises
        /// cmbDeviceType_SelectedIndexChanged.
        /// </summary>
        private void subHostTab_ReflashDeviceType(string devicetype)
        {
            foreach (string item in this.subHostTabControl.cmbDeviceType.Items)
            {
                if (item.ToString().Split(' ')[0] == devicetype)
                {
                    this.subHostTabControl.cmbDeviceType.SelectedItem = item;
                    this.RefreshAddressNumericUpDown(this.subHostTabControl.cmbProtocol.SelectedIndex, this.subHostTabControl.cmbDeviceType.SelectedItem.ToString(), this.subHostTabControl.address);
                    break;
                }
            }
        }

        /// <summary>
        /// For a Word device, the address part may carry a bit suffix. With the separator present,
        /// "0100" plus separator plus "05" gives address 100 and bit 5. Without the separator, the
        /// bit is blanked and the whole part is the address. For any other device, the bit editor
        /// is disabled and the whole part is parsed as the address.
        /// </summary>
        private void subHostTab_ReflashBitandAddress(bool isWordType, string[] split1)
        {
            if (isWordType)
            {
                subHostTabControl.bit.Enabled = true;
                string[] split2 = split1[1].Split(StaticVariables.CURRENT_BIT_SEPERATOR.ToCharArray()[0]);
                if (split2.Length >= 2)
                {
                    int bitVal = int.Parse(split2[1]);
                    subHostTabControl.bit.Value = bitVal;
                    subHostTabControl.bit.Text = Convert.ToString(bitVal);
                    decimal address = int.Parse(split2[0]);
                    subHostTabControl.address.Value = address;
                }
                else
                {
                    subHostTabControl.bit.Text = string.Empty;
                    decimal address = int.Parse(split1[1]);
                    subHostTabControl.address.Value = address;
                }
            }
            else
            {
                subHostTabControl.bit.Enabled = false;
                subHostTabControl.bit.Text = string.Empty;
                decimal address = int.Parse(split1[1]);
                subHostTabControl.address.Value = address;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The address is read with the invariant culture so the decimal text always uses '.'
            // before uint.Parse.
            uint address = uint.Parse(subHostTabControl.address.Value.ToString(CultureInfo.InvariantCulture));
            if (subHostTabControl.address.IsVaildAddressNumber())
            {
                int row = subHostTabControl.LLRDataGridView.CurrentCell.RowIndex;
                // After writing the current row, the current cell moves one row down and the grid
                // takes focus, so repeated Set clicks fill consecutive rows. On row 63 the cell
                // stays put.
                this.subHostTab_SetCellValue(row, address);

                if (row < 63)
                {
                    subHostTabControl.LLRDataGridView.CurrentCell = subHostTabControl.LLRDataGridView[1, row + 1];
                    subHostTabControl.LLRDataGridView.Focus();
                }
                this.subHostTab_ReflashAllControls();
            }
            else
            {
                // An invalid address shows the import-failure text under the dialog title, and
                // focus returns to the address editor.
                MessageBox.Show(XMLResourceManager.Default.GetMLString(WNV_SHCTAB_IMPORTFAIL), this.dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                subHostTabControl.address.Focus();
            }
        }

        /// <summary>
        /// Writes every row from the current one through row 63. Each row uses the value
        /// SelfIncrease returns for the previous address. Explicit decimal-to-UInt32 conversion
        /// truncates any fraction. Only the buttons are refreshed afterwards, and the current cell
        /// does not move.
        /// </summary>
        private void btnSetWithAutoIncr_Click(object sender, EventArgs e)
        {
            int row = subHostTabControl.LLRDataGridView.CurrentCell.RowIndex;
            UInt32 address = (UInt32)this.subHostTabControl.address.Value;
            if (subHostTabControl.address.IsVaildAddressNumber())
            {
                for (; row <= 63; row++)
                {
                    this.subHostTab_SetCellValue(row, address);

                    address = subHostTabControl.address.SelfIncrease(address);
                }
                this.subHostTabControl_ReflashButtons();
            }
            else
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString(WNV_SHCTAB_IMPORTFAIL), this.dialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                subHostTabControl.address.Focus();
            }

        }

        /// <summary>
        /// Builds column 1 from the editors and sets column 2's marker. digit becomes the number of
        /// zeros to pad with. For example, Digit 4 and address 12 give 2, so the text is
        /// "station:type 0012". This assumes the address has no more decimal digits than Digit.
        /// </summary>
        public void subHostTab_SetCellValue(int row, UInt32 address)
        {
            string devicetype = subHostTabControl.cmbDeviceType.SelectedItem.ToString().Split(' ')[0];
            int station = int.Parse(subHostTabControl.station.Value.ToString(CultureInfo.InvariantCulture));
            int bit = int.Parse(subHostTabControl.bit.Value.ToString(CultureInfo.InvariantCulture));
            UInt32 digit = subHostTabControl.address.DeviceProp.Digit;
            digit = digit - ((UInt32)address.ToString().Length);
            if (string.Equals(subHostTabControl.address.DeviceProp.WordBit, CONST.BIT))
            {
                subHostTabControl.LLRDataGridView[1, row].Value = this.GetCellValue(station.ToString(), devicetype, digit, address.ToString());
                subHostTabControl.LLRDataGridView[2, row].Value = "B";
            }
            else if (string.Equals(subHostTabControl.address.DeviceProp.WordBit, "Word") && (subHostTabControl.address.DeviceProp.BOrDWord == null))
            {
                if (subHostTabControl.bit.Text.Length == 0)
                {
                    subHostTabControl.LLRDataGridView[1, row].Value = this.GetCellValue(station.ToString(), devicetype, digit, address.ToString());
                }
                else
                {
                    // A plain Word address gets the bit suffix only when the bit editor shows
                    // text. "{0:00}" pads the bit to two digits, so bit 5 becomes "05".
                    subHostTabControl.LLRDataGridView[1, row].Value = this.GetCellValue(station.ToString(), devicetype, digit, address.ToString()) + (StaticVariables.CURRENT_BIT_SEPERATOR + string.Format("{0:00}", bit));
                }
                subHostTabControl.LLRDataGridView[2, row].Value = "W";
            }

            // This check is separate from the WordBit chain above. When BOrDWord matches
            // DEVICE_BWORD or DEVICE_DWORD, it overwrites both columns for that device kind.
            if (string.Equals(subHostTabControl.address.DeviceProp.BOrDWord, DEVICE_BWORD))
            {
                subHostTabControl.LLRDataGridView[1, row].Value = this.GetCellValue(station.ToString(), devicetype, digit, address.ToString());
                subHostTabControl.LLRDataGridView[2, row].Value = DEVICE_BWORD;
            }
            else if (string.Equals(subHostTabControl.address.DeviceProp.BOrDWord, DEVICE_DWORD))
            {
                subHostTabControl.LLRDataGridView[1, row].Value = this.GetCellValue(station.ToString(), devicetype, digit, address.ToString());
                subHostTabControl.LLRDataGridView[2, row].Value = DEVICE_DWORD;
            }
        }

        /// <summary>
        /// "{0,N}" pads the empty string to N spaces, and the spaces are then turned into zeros.
        /// For example, station "1", type "DT", digit 2 and address "12" give "1:DT 0012". A digit
        /// of 0 adds no padding. The colon and the space are the separators that import and
        /// subHostTabControl_ReflashComboBoxes split on.
        /// </summary>
        public string GetCellValue(string station, string devicetype, UInt32 digit, string address)
        {
            return station + ":" + devicetype + " " + string.Format("{0," + digit.ToString() + "}", string.Empty).Replace(" ", "0") + address.ToString();
        }

        #endregion

        /// <summary>
        /// The index follows the protocol combo order: 0 gives microSmartDocument, 1 gives
        /// modbusRUTMasterDocument, and any other index gives null, which every caller checks.
        /// </summary>
        private Document GetDocumentByProcotol(int selectedDeviceIndex)
        {
            Document doc = null;
            if (selectedDeviceIndex == 0)
            {
                doc = this.microSmartDocument;
            }
            else if (selectedDeviceIndex == 1)
            {
                doc = this.modbusRUTMasterDocument;
            }
            return doc;
        }

        /// <summary>
        /// Clears the combo and adds every DeviceProperties key in the dictionary's enumeration
        /// order. When any were added, it selects the first one, which raises the combo's
        /// SelectedIndexChanged. It returns true only in that case. An unknown protocol leaves the
        /// combo empty.
        /// </summary>
        private bool RefreshDeviceTypeComboBox(ComboBox deviceTypeComboBox, int selectedDeviceIndex)
        {
            bool refreshDone = false;

            deviceTypeComboBox.Items.Clear();
            Document doc = this.GetDocumentByProcotol(selectedDeviceIndex);

            if (doc != null)
            {
                foreach (KeyValuePair<string, IDeviceProperty> item in doc.DeviceProperties)
                {
                    deviceTypeComboBox.Items.Add(item.Key);
                }
                if (deviceTypeComboBox.Items.Count > 0)
                {
                    refreshDone = true;
                    deviceTypeComboBox.SelectedIndex = 0;
                }
            }

            return refreshDone;
        }

        /// <summary>
        /// The first argument is used as the protocol combo index. DeviceProp becomes null for a
        /// key the document lacks. A null document leaves DeviceProp unchanged.
        /// </summary>
        private void RefreshAddressNumericUpDown(int programFileSelectedIndex, string deviceTypeSelectedText, WindOINV3.Global.WNVNumericUpDownControl addressNumericUpDown)
        {
            Document doc = this.GetDocumentByProcotol(programFileSelectedIndex);
            if (doc != null)
            {
                IDeviceProperty devProp;
                if (doc.DeviceProperties.TryGetValue(deviceTypeSelectedText, out devProp))
                {
                    addressNumericUpDown.DeviceProp = devProp;
                }
                else
                {
                    addressNumericUpDown.DeviceProp = null;
                }
            }
        }

        /// <summary>
        /// Inverse of the FillLanguageCombo order. Index 0 maps to 0x02 and index 1 to 0x01, and
        /// indices 2 through 7 map to 0x03 through 0x08 in turn. Any other index falls back to the
        /// same code as index 0.
        /// </summary>
        private byte GetOSCountryCodeFromIndex(int languageIndex)
        {
            byte osCountryCodeToBeSart = 0;
            switch (languageIndex)
            {
                case 0:
                    osCountryCodeToBeSart = 0x02;
                    break;
                case 1:
                    osCountryCodeToBeSart = 0x01;
                    break;
                case 2:
                    osCountryCodeToBeSart = 0x03;
                    break;
                case 3:
                    osCountryCodeToBeSart = 0x04;
                    break;
                case 4:
                    osCountryCodeToBeSart = 0x05;
                    break;
                case 5:
                    osCountryCodeToBeSart = 0x06;
                    break;
                case 6:
                    osCountryCodeToBeSart = 0x07;
                    break;
                case 7:
                    osCountryCodeToBeSart = 0x08;
                    break;
                default:
                    osCountryCodeToBeSart = 0x02;
                    break;
            }

            return osCountryCodeToBeSart;
        }
    }
}
