using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Data.Core;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace TCE.Controls
{
    /// <summary>
    /// The device grid of the tag editor. It shows the device table of the active document of the
    /// tag editor (or of its dialog, for the editor's grid), and converts addresses between the
    /// TALVINIA form (symbol and number, "N007010.05") and the Allen-Bradley form the document's
    /// display properties describe ("N7:10/5").
    /// </summary>
    public class TCEMain : UserControl
    {
        private readonly DataGridView tceGridView = new DataGridView();
        private readonly bool isEditor;
        private int latestRowIndex = -1;
        private int latestColumnIndex = -1;

        public TCEMain()
            : this(false)
        {
        }

        public TCEMain(bool isEditor)
        {
            this.isEditor = isEditor;
            tceGridView.Dock = DockStyle.Fill;
            tceGridView.AllowUserToAddRows = false;
            tceGridView.AllowUserToDeleteRows = false;
            ABTagTree.Dock = DockStyle.Fill;
            ABTagTree.Visible = false;
            Controls.Add(tceGridView);
            Controls.Add(ABTagTree);
            ShortcutsEnabled = true;
            // A row picked in the device picker puts its address in the header's address input, which OK reads.
            tceGridView.CurrentCellChanged += (sender, e) =>
            {
                object value = isEditor && tceGridView.CurrentRow != null && tceGridView.ColumnCount > Common.Defines.CONST.TABLE_DEVICEADDRESS_NO ? tceGridView.CurrentRow.Cells[Common.Defines.CONST.TABLE_DEVICEADDRESS_NO].Value : null;
                if (value != null && value != DBNull.Value && TCEManager.Instance.TCEHdrEditor != null)
                {
                    TCEManager.Instance.TCEHdrEditor.ipAddress.Value = Convert.ToDecimal(value);
                }
            };
        }

        /// <summary>
        /// An Allen-Bradley address and its parts, as the address setting dialog edits them.
        /// </summary>
        public class AllenBradleyDevice
        {
            public DeviceDisplayProperty deviceDisplayProperty;

            /// <summary>
            /// The address in the TALVINIA form, without the symbol.
            /// </summary>
            public string AllocationNumber { get; set; }

            public string AllocationNumberAllenBradleyFormat { get; set; }

            public string FileNumber { get; set; }

            public string ElementNumber { get; set; }

            public string SubElementNumber { get; set; }

            public string BitDevice { get; set; }
        }

        /// <summary>
        /// The tree of Allen-Bradley tags, shown instead of the grid for tag based program files.
        /// </summary>
        public ABTagTreeGrid ABTagTree = new ABTagTreeGrid();

        /// <summary>
        /// Set when the grid should select the row of the default address the next time it shows.
        /// </summary>
        public bool FocusGridRowForDefaultAddress { get; set; }

        /// <summary>
        /// The grid's keyboard shortcuts are off while another window has them.
        /// </summary>
        public bool ShortcutsEnabled { get; set; }

        private Document ActiveDocument
        {
            get { return isEditor ? TCEManager.Instance.DocMgr.activeEditorDocument : TCEManager.Instance.DocMgr.ActiveDocument; }
        }

        /// <summary>
        /// Shows the device table of the active document again; isReload reads the document's tag
        /// files first, isKeepPosition keeps the current cell.
        /// </summary>
        public void updateViewData(bool isReload, bool isKeepPosition)
        {
            Document document = ActiveDocument;
            if (document == null)
            {
                tceGridView.DataSource = null;
                return;
            }
            if (isReload)
            {
                document.Open(true);
            }
            int row = -1;
            int column = -1;
            if (isKeepPosition)
            {
                GetCurrentCell(ref column, ref row);
            }
            tceGridView.DataSource = document.AssociatedDataTables(Common.Defines.CONST.DEVICETABLE);
            if (isKeepPosition)
            {
                SetCurrentCell(row, column);
            }
        }

        /// <summary>
        /// Shows the addresses in the device format of the active document again.
        /// </summary>
        public void SetDeviceDisplayType()
        {
            updateViewData(false, true);
        }

        public void SetLatestCursorForProjectWindowTCE()
        {
            GetCurrentCell(ref latestColumnIndex, ref latestRowIndex);
        }

        public void GetLatestCursorForProjectWindowTCE()
        {
            SetCurrentCell(latestRowIndex, latestColumnIndex);
        }

        public void GetCurrentCell(ref int column, ref int row)
        {
            if (tceGridView.CurrentCell != null)
            {
                column = tceGridView.CurrentCell.ColumnIndex;
                row = tceGridView.CurrentCell.RowIndex;
            }
        }

        public void SetCurrentCell(int row, int column)
        {
            if (row >= 0 && row < tceGridView.RowCount && column >= 0 && column < tceGridView.ColumnCount && tceGridView.Columns[column].Visible)
            {
                tceGridView.CurrentCell = tceGridView[column, row];
            }
        }

        public void CancelEditTCEGridView()
        {
            if (tceGridView.IsCurrentCellInEditMode)
            {
                tceGridView.CancelEdit();
                tceGridView.EndEdit();
            }
        }

        /// <summary>
        /// Selects the row of the address the header's address input holds.
        /// </summary>
        public void IpAddress_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown address = sender as NumericUpDown;
            if (address == null)
            {
                return;
            }
            foreach (DataGridViewRow row in tceGridView.Rows)
            {
                object value = row.Cells.Count > Common.Defines.CONST.TABLE_DEVICEADDRESS_NO ? row.Cells[Common.Defines.CONST.TABLE_DEVICEADDRESS_NO].Value : null;
                if (value != null && value != DBNull.Value && Convert.ToDecimal(value) == address.Value)
                {
                    tceGridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(cell => cell.Visible);
                    FocusGridRowForDefaultAddress = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the parts of an Allen-Bradley address ("7:10/5") by its display property and sets
        /// the TALVINIA form ("007010.05"); false when the address does not have the parts the
        /// format asks for or a part is out of its range.
        /// </summary>
        public bool ConvertToTALVINIAFormatByDeviceDisplayProperty(AllenBradleyDevice allenBradleyDevice)
        {
            DeviceDisplayProperty display = allenBradleyDevice.deviceDisplayProperty;
            string address = allenBradleyDevice.AllocationNumberAllenBradleyFormat;
            if (display == null || string.IsNullOrEmpty(address))
            {
                return false;
            }
            Match match = GetPartsRegex(display).Match(address.Trim());
            if (!match.Success)
            {
                return false;
            }
            allenBradleyDevice.FileNumber = match.Groups["file"].Value;
            allenBradleyDevice.ElementNumber = match.Groups["element"].Value;
            allenBradleyDevice.SubElementNumber = match.Groups["sub"].Value;
            allenBradleyDevice.BitDevice = match.Groups["bit"].Value;

            StringBuilder allocationNumber = new StringBuilder();
            if (!AppendPart(allocationNumber, display.m_bIsFileNumberPresent, allenBradleyDevice.FileNumber, display.m_eFileNoDeviceGradual, display.m_iFileNoDigit, display.m_uiFileNoMin, display.m_uiFileNoMax)
                || !AppendPart(allocationNumber, display.m_bIsElementNumberPresent, allenBradleyDevice.ElementNumber, display.m_eElementNoDeviceGradual, display.m_iElementNoDigit, display.m_uiElementNoMin, display.m_uiElementNoMax)
                || !AppendPart(allocationNumber, display.m_bIsSubElementPresent, allenBradleyDevice.SubElementNumber, display.m_eSubElementNoDeviceGradual, display.m_iSubElementNoDigit, display.m_uiSubElementNoMin, display.m_uiSubElementNoMax))
            {
                return false;
            }
            if (display.m_bIs32BitDevicePresent && !string.IsNullOrEmpty(allenBradleyDevice.BitDevice))
            {
                uint bit;
                if (!uint.TryParse(allenBradleyDevice.BitDevice, out bit) || bit < display.m_ui32BitDeviceMin || bit > display.m_ui32BitDeviceMax)
                {
                    return false;
                }
                allocationNumber.Append(".").Append(bit.ToString("D2"));
            }
            allenBradleyDevice.AllocationNumber = allocationNumber.ToString();
            return true;
        }

        /// <summary>
        /// "N007010.05" of a document whose device type has an Allen-Bradley display property
        /// becomes "N7:10/5"; any other address comes back as it is.
        /// </summary>
        public string TALVINIAToAllenBradleyFormat(Document document, string deviceAddress)
        {
            DeviceDisplayProperty display;
            IDeviceProperty devProp;
            string prefix;
            string address = Split(document, deviceAddress, out prefix, out devProp, out display);
            if (display == null)
            {
                return deviceAddress;
            }
            string number = address.Substring(devProp.Symbol.Length).TrimStart(devProp.Seprator.ToCharArray());
            string bit = string.Empty;
            int bitIndex = number.IndexOfAny(new char[] { '.', '-' });
            if (bitIndex >= 0)
            {
                bit = number.Substring(bitIndex + 1);
                number = number.Substring(0, bitIndex);
            }

            List<string> parts = new List<string>();
            List<string> separators = new List<string>();
            int position = 0;
            TakePart(display.m_bIsFileNumberPresent, display.m_iFileNoDigit, display.m_chSeperator1, display.m_eFileNoDeviceGradual, number, ref position, parts, separators);
            TakePart(display.m_bIsElementNumberPresent, display.m_iElementNoDigit, display.m_chSeperator2, display.m_eElementNoDeviceGradual, number, ref position, parts, separators);
            TakePart(display.m_bIsSubElementPresent, display.m_iSubElementNoDigit, display.m_chSeperator3, display.m_eSubElementNoDeviceGradual, number, ref position, parts, separators);
            if (display.m_bIs32BitDevicePresent && !string.IsNullOrEmpty(bit))
            {
                parts.Add(int.Parse(bit).ToString());
            }

            StringBuilder result = new StringBuilder(prefix + devProp.Symbol);
            for (int index = 0; index < parts.Count; index++)
            {
                result.Append(parts[index]);
                if (index + 1 < parts.Count)
                {
                    result.Append(separators[index]);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// "N7:10/5" becomes "N007010.05" when a device type of the document with that symbol has
        /// an Allen-Bradley display property; any other address comes back as it is.
        /// </summary>
        public string AllenBradleyToTALVINIAFormat(Document document, string deviceAddress)
        {
            if (document == null || document.DeviceProperties == null || document.DeviceDisplayProperty == null || string.IsNullOrEmpty(deviceAddress))
            {
                return deviceAddress;
            }
            int index = deviceAddress.LastIndexOf(':');
            string prefix = string.Empty;
            string address = deviceAddress;
            Match symbolMatch = Regex.Match(address, "^(?<prefix>.*?:)?(?<symbol>[A-Za-z]+)(?<rest>[0-9A-Fa-f].*)$");
            if (!symbolMatch.Success)
            {
                return deviceAddress;
            }
            prefix = symbolMatch.Groups["prefix"].Value;
            string symbol = symbolMatch.Groups["symbol"].Value.ToUpperInvariant();
            foreach (IDeviceProperty devProp in document.DeviceProperties.Values)
            {
                DeviceDisplayProperty display;
                if (devProp.Symbol != symbol || devProp.DeviceFormatType == null || !document.DeviceDisplayProperty.TryGetValue(devProp.DeviceFormatType, out display))
                {
                    continue;
                }
                AllenBradleyDevice device = new AllenBradleyDevice();
                device.deviceDisplayProperty = display;
                device.AllocationNumberAllenBradleyFormat = symbolMatch.Groups["rest"].Value;
                if (ConvertToTALVINIAFormatByDeviceDisplayProperty(device))
                {
                    return prefix + devProp.Symbol + devProp.Seprator + device.AllocationNumber;
                }
            }
            return deviceAddress;
        }

        private string Split(Document document, string deviceAddress, out string prefix, out IDeviceProperty devProp, out DeviceDisplayProperty display)
        {
            prefix = string.Empty;
            devProp = null;
            display = null;
            if (document == null || document.DeviceDisplayProperty == null || string.IsNullOrEmpty(deviceAddress))
            {
                return deviceAddress;
            }
            string address = deviceAddress;
            int index = deviceAddress.LastIndexOf(':');
            if (index >= 0)
            {
                prefix = deviceAddress.Substring(0, index + 1);
                address = deviceAddress.Substring(index + 1);
            }
            address = address.Replace(" ", string.Empty).ToUpperInvariant();
            devProp = TCEManager.Instance.DocMgr.GetDeviceProperty(document, address);
            if (devProp != null && devProp.DeviceFormatType != null)
            {
                document.DeviceDisplayProperty.TryGetValue(devProp.DeviceFormatType, out display);
            }
            return address;
        }

        private static void TakePart(bool isPresent, int digit, string separator, int radix, string number, ref int position, List<string> parts, List<string> separators)
        {
            if (!isPresent || position >= number.Length)
            {
                return;
            }
            int length = Math.Min(digit > 0 ? digit : number.Length - position, number.Length - position);
            string text = number.Substring(position, length);
            position += length;
            uint value = Convert.ToUInt32(text, radix == 16 ? 16 : 10);
            parts.Add(radix == 16 ? value.ToString("X") : value.ToString());
            separators.Add(separator);
        }

        private static bool AppendPart(StringBuilder allocationNumber, bool isPresent, string text, int radix, int digit, uint min, uint max)
        {
            if (!isPresent)
            {
                return true;
            }
            uint value;
            try
            {
                value = Convert.ToUInt32(text, radix == 16 ? 16 : 10);
            }
            catch (Exception)
            {
                return false;
            }
            if (value < min || (max > 0 && value > max))
            {
                return false;
            }
            string part = radix == 16 ? value.ToString("X") : value.ToString();
            allocationNumber.Append(part.PadLeft(digit, '0'));
            return true;
        }

        /// <summary>
        /// The pattern of an Allen-Bradley address of a display format: the parts present, each
        /// followed by its separator (separator 1 after the file number, 2 after the element, 3
        /// after the sub-element), and the bit last.
        /// </summary>
        private static Regex GetPartsRegex(DeviceDisplayProperty display)
        {
            List<KeyValuePair<string, string>> parts = new List<KeyValuePair<string, string>>();
            if (display.m_bIsFileNumberPresent)
            {
                parts.Add(new KeyValuePair<string, string>("file", display.m_chSeperator1));
            }
            if (display.m_bIsElementNumberPresent)
            {
                parts.Add(new KeyValuePair<string, string>("element", display.m_chSeperator2));
            }
            if (display.m_bIsSubElementPresent)
            {
                parts.Add(new KeyValuePair<string, string>("sub", display.m_chSeperator3));
            }
            if (display.m_bIs32BitDevicePresent)
            {
                parts.Add(new KeyValuePair<string, string>("bit", string.Empty));
            }
            StringBuilder pattern = new StringBuilder("^");
            for (int index = 0; index < parts.Count; index++)
            {
                pattern.Append("(?<").Append(parts[index].Key).Append(">[0-9A-Fa-f]+)");
                if (index + 1 < parts.Count)
                {
                    pattern.Append(Regex.Escape(parts[index].Value ?? string.Empty));
                }
            }
            pattern.Append("$");
            return new Regex(pattern.ToString(), RegexOptions.CultureInvariant);
        }
    }

    /// <summary>
    /// The rows of Allen-Bradley tags: tag name, data type and scope.
    /// </summary>
    public class ABTagTreeGrid : DataGridView
    {
        /// <summary>
        /// The tag name of a row; with the scope, a program tag is written "Program:scope.tag".
        /// </summary>
        public string GetFinalTagName(int rowIndex, bool isWithScope)
        {
            if (rowIndex < 0 || rowIndex >= Rows.Count || !Columns.Contains(Common.Defines.ABNativeTagConst.COLUMN_TAGNAME))
            {
                return string.Empty;
            }
            string tagName = Convert.ToString(Rows[rowIndex].Cells[Common.Defines.ABNativeTagConst.COLUMN_TAGNAME].Value);
            string scope = Columns.Contains(Common.Defines.ABNativeTagConst.NODE_SCOPE) ? Convert.ToString(Rows[rowIndex].Cells[Common.Defines.ABNativeTagConst.NODE_SCOPE].Value) : string.Empty;
            return isWithScope ? Core.ABTagValidateHelper.GetFinalName(tagName, scope) : tagName;
        }
    }
}
