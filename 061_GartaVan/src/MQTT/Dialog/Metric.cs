/*
 * Edits one metric: its name, data type, whether its value is fixed or read from a device address,
 * the size or array length, the send/receive mode and the transient flag. The caller sets the
 * public properties before showing the form. Metric_Load then copies Data into the editor for the
 * current type. ChangeDataType rebuilds the visible controls every time the type or the
 * fixed/device choice changes, and btnOK_Click checks the input and writes the result back into
 * Data and ArrayFixedData. Every type test compares cmbDataType.Text with text from
 * MQTTManager.Instance.FuncGetMLString, so the lookups must return the same strings that the
 * constructor put in the combo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GartaVan.MQTT.Dialog
{
    public partial class Metric : Form
    {
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// The raw text box content. On a successful OK, btnOK_Click writes back the slash-stripped
        /// and defaulted name, so reading this after the dialog closes gives that cleaned value.
        /// </summary>
        public string ItemName
        {
            get
            {
                return txtName.Text;
            }
            set
            {
                txtName.Text = value;
            }
        }

        /// <summary>
        /// The combo is a drop-down list, so assigning Text selects the matching item. That raises
        /// SelectedIndexChanged, which runs ChangeDataType and resets the fixed editors, the device
        /// address and the size input. Set this before Fixed, ItemSize and Data.
        /// </summary>
        public string DataType
        {
            get
            {
                return cmbDataType.Text;
            }
            set
            {
                cmbDataType.Text = value;
            }
        }

        /// <summary>
        /// Both radio-style check boxes are set explicitly so they stay opposite. Changing rdoFixed
        /// raises rdoFixed_CheckedChanged, which runs ChangeDataType again and can reset the size
        /// input to 1, so set ItemSize after this.
        /// </summary>
        public bool Fixed
        {
            get
            {
                return rdoFixed.Checked;
            }
            set
            {
                rdoFixed.Checked = value;
                rdoDevice.Checked = !value;
            }
        }

        /// <summary>
        /// The number of device words the metric occupies, from GetDeviceAddressCount. It is 0
        /// whenever the value is fixed.
        /// </summary>
        public uint DeviceAddressCount
        {
            get
            {
                return GetDeviceAddressCount();
            }
        }

        public int ItemSize
        {
            get
            {
                // Because && binds tighter than ||, the first test reads as (device mode and
                // String) or any array type, fixed or device. For those cases it returns the size
                // input. A fixed String gives its UTF-8 byte count, for example "abc" gives 3 and
                // "é" gives 2. Everything else gives 1.
                return (rdoDevice.Checked && cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_STRING_0") || (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") ||
                    cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") ||
                    cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))) ? inputDeviceSize.Value :
                    (rdoFixed.Checked && cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_STRING_0")) ? Encoding.UTF8.GetBytes(txtFixedString.Text).Length : 1;
            }
            set
            {
                // The value is stored only for a device-mode String or an array type. Otherwise it
                // is dropped, so DataType and Fixed must already be set for the assignment to
                // land.
                if ((!Fixed && DataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_STRING_0")) || (DataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || DataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") 
                   || DataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || DataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0")
                   || DataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0") || DataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0")))
                {
                    inputDeviceSize.Value = value;
                }
            }
        }

        /// <summary>
        /// Full names already taken. btnOK_Click rejects ParentsName + name when it is in this
        /// list. Null turns the duplicate check off.
        /// </summary>
        public List<string> NGNames { get; set; }

        /// <summary>
        /// The metric value as text: a single fixed value, the fixed array elements joined with ",
        /// ", the converted device address, or for Timestamp two localized strings joined by a
        /// comma.
        /// </summary>
        public string Data { get; set; }

        public string SendRecive
        {
            get
            {
                return cmbSendRecive.Text;
            }
            set
            {
                cmbSendRecive.Text = value;
            }
        }

        public bool IsTransient
        {
            get
            {
                return chkIsTransient.Checked;
            }
            set
            {
                chkIsTransient.Checked = value;
            }
        }

        public string ParentsName { get; set; }

        /// <summary>
        /// One string per fixed value. It is rebuilt on every OK in fixed mode and left untouched
        /// in device mode, and SetArrayDgvData reads it to fill the grid.
        /// </summary>
        public List<string> ArrayFixedData { get; set; }

        /// <summary>
        /// The last float text that passed validation in the single Float box. FormatFloat returns
        /// it unchanged when new input does not parse, so a bad entry reverts to it.
        /// </summary>
        private string preFixedFloat;

        /// <summary>
        /// The value a float-array cell held when editing began, captured in
        /// DgvFixedArray_CellBeginEdit. A failed edit reverts to it in DgvFixedArray_CellEndEdit.
        /// </summary>
        private string preFixedArrayFloat;

        /// <summary>
        /// The data source SetArrayDgvData gives each Boolean-array combo cell, so a stored value
        /// must be "true" or "false" to be shown.
        /// </summary>
        private List<string> booleanarrayCmbMemeber = new List<string>() { "true", "false" };

        /// <summary>
        /// Device words already used by other metrics. OK is refused when this plus this metric's
        /// words exceeds 512.
        /// </summary>
        public int TotalDeviceCount { get; set; }

        /// <summary>
        /// The device type from the last load or type change. ChangeDataType still sees the
        /// previous type here, because the SelectedIndexChanged handler updates it only after
        /// ChangeDataType returns.
        /// </summary>
        private Constants.WLRDeviceType preDeviceType;

        public Metric()
        {
            InitializeComponent();
            // Runtime setup below calls MQTTManager.Instance, so it is skipped whenever DesignMode
            // reports true.
            if (this.DesignMode) { return; }

            MQTTManager.Instance.ActionUpdateFormString(this);
            NGNames = null;
            // Starts empty rather than null, so SetArrayDgvData and btnOK_Click can use it before
            // the caller assigns one.
            ArrayFixedData = new List<string>();
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtDeviceAddress, true, true);
            // The items must all be in place before Text is set at the end of this list, because
            // that assignment selects the Word item and fires cmbDataType_SelectedIndexChanged.
            // That runs ChangeDataType once during construction.
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_WORD"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_INTEGER"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_DOUBLE"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_LONG"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_FLOAT"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_BOOLEAN_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_STRING_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_TIMESTAMP_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"));
            this.cmbDataType.Text = MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_WORD");
            this.cmbFixedBoolean.Items.Add(MQTTManager.Instance.FuncGetMLString(@"TRUE_0"));
            this.cmbFixedBoolean.Items.Add(MQTTManager.Instance.FuncGetMLString(@"FALSE_0"));
            this.cmbFixedBoolean.Text = MQTTManager.Instance.FuncGetMLString(@"TRUE_0");
            this.cmbSendRecive.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_SEND_ONLY_0"));
            this.cmbSendRecive.Items.Add(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_SEND_AND_RECIVE_0"));
            this.cmbSendRecive.Text = MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_SEND_ONLY_0");
            // Seeds preFixedFloat through FormatFloat, so later invalid float input has a value to
            // fall back to.
            this.txtFixedFloat.Text = FormatFloat("0", ref preFixedFloat);
            this.inputFixedNumber.Value = 0;
            // All four designer columns are still present here, in designer order: index, numeric,
            // float, Boolean. ArrangeArrayListColumn later removes all but one value column, so
            // the headers are set now while each column can be reached by position.
            this.dgvFixedArray.Columns[0].HeaderText = MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_ARRAY_INDEX_0");
            this.dgvFixedArray.Columns[1].HeaderText = MQTTManager.Instance.FuncGetMLString(@"MQTT_FORMAT_VALUE_0");
            this.dgvFixedArray.Columns[2].HeaderText = MQTTManager.Instance.FuncGetMLString(@"MQTT_FORMAT_VALUE_0");
            this.dgvFixedArray.Columns[3].HeaderText = MQTTManager.Instance.FuncGetMLString(@"MQTT_FORMAT_VALUE_0");
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            EnableButton();
        }

        private void txtFixedString_TextChanged(object sender, EventArgs e)
        {
            EnableButton();
        }

        /// <summary>
        /// The checks run in order: duplicate name, full-name length, device word budget, then the
        /// mode-specific value. Each failure shows a message or leaves focus on the offending box
        /// and returns, so the dialog stays open and Data is unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = this.txtName.Text;
            name = Functions.CommonGlobalFunctions.RemoveSlash(name);
            // If the name is empty after RemoveSlash, for example a name of only a slash, the
            // default "Metric" is used.
            name = string.IsNullOrEmpty(name) ? "Metric" : name;
            if (NGNames != null && NGNames.Contains(ParentsName + name))
            {
                MessageBox.Show(string.Format(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DUPLICATE_METRIC_NAME_0"), ParentsName + name), MQTTManager.Instance.FuncGetMLString(@"IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtName.Focus();
                return;
            }

            // Counts UTF-8 bytes of the parent prefix plus the name. EnableButton checks the name
            // alone, so a 200-byte parent with a 60-byte name (260 bytes) passes that check but
            // fails here.
            if (Encoding.UTF8.GetBytes(ParentsName + name).Length > 255)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_METRIC_NAME_OVER_0"), MQTTManager.Instance.FuncGetMLString(@"IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtName.Focus();
                return;
            }

            // GetDeviceAddressCount is 0 in fixed mode, so only device mode can trip this.
            // Example: 500 words already used plus a Double array of size 10 (20 words) gives 520,
            // which is over 512.
            if (TotalDeviceCount + this.GetDeviceAddressCount() > 512)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_METRICS_TOTAL_DEVICE_ERROR_0"), MQTTManager.Instance.FuncGetMLString(@"IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtDeviceAddress.Focus();
                return;
            }

            // Timestamp ignores the fixed/device choice. It forces fixed mode and stores two
            // format strings instead of a value.
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_TIMESTAMP_0"))
            {
                this.rdoFixed.Checked = true;
                Data = MQTTManager.Instance.FuncGetMLString(@"TIME_ZONE_IN_CALENDAR_AND_CLOCK_0") + "," + MQTTManager.Instance.FuncGetMLString(@"MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0");
            }
            else if (rdoFixed.Checked)
            {
                // A new list each time, so elements from an earlier OK or a longer array never
                // carry over.
                ArrayFixedData = new List<string>();
                if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") ||
                    this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") ||
                    this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                {
                    // After ArrangeArrayListColumn only one value column sits beside the index
                    // column, so Cells[1] is always the value. FormattedValue records the text as
                    // displayed.
                    foreach (DataGridViewRow row in this.dgvFixedArray.Rows)
                    {
                        ArrayFixedData.Add(this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0") ? ((DataGridViewComboBoxCell)row.Cells[1]).FormattedValue.ToString() : row.Cells[1].FormattedValue.ToString());
                    }
                    Data = string.Empty;
                    // Every element gets a trailing ", ", and the next line strips the last two
                    // characters. Example: ["1","2","3"] becomes "1, 2, 3, " and then "1, 2, 3".
                    ArrayFixedData.ForEach(u => { Data += u + ", "; });
                    Data = Data.Remove(Data.Length - 2);
                }
                else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_STRING_0"))
                {
                    Data = this.txtFixedString.Text;
                }
                else if(this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_BOOLEAN_0"))
                {
                    Data = this.cmbFixedBoolean.Text;
                    // Single fixed values are also put in ArrayFixedData, so it always mirrors
                    // Data in fixed mode.
                    ArrayFixedData.Add(Data);
                }
                else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_FLOAT"))
                {
                    // Reformats the box one more time, so text the user never left is still
                    // validated. Invalid text falls back to preFixedFloat.
                    Data = FormatFloat(this.txtFixedFloat.Text, ref preFixedFloat);
                    ArrayFixedData.Add(Data);
                }
                else
                {
                    // Covers the Word, Integer, Double and Long types. DoubleInput.Value is a
                    // double with whole-number bounds, so it prints without decimals, for example
                    // "65535".
                    Data = inputFixedNumber.Value.ToString();
                    ArrayFixedData.Add(Data);
                }
            }
            else
            {
                // The address is normalized and written back before validation, so the stored Data
                // and the visible text agree. Validation uses the same device type and word count
                // as the range label.
                this.txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName(txtDeviceAddress.Text);
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtDeviceAddress.Text, GetValidDeviceType(), GetDeviceAddressCount(), true))
                {
                    txtDeviceAddress.Focus();
                    return;
                }
                Data = MQTTManager.Instance.FuncConvertAllocationNumber(this.txtDeviceAddress.Text);
            }
            // The cleaned name goes back into the box so ItemName returns it after the dialog
            // closes.
            this.txtName.Text = name;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ChangeDataType reads preDeviceType as the old type's device type, so the update has
            // to come after it.
            ChangeDataType();
            preDeviceType = GetValidDeviceType();
        }

        private void Metric_Load(object sender, EventArgs e)
        {
            // Runs after the caller has set the properties. Timestamp is skipped because its Data
            // holds format strings, not a value, and array values are not loaded here but through
            // SetArrayDgvData.
            if (!string.IsNullOrEmpty(Data) && cmbDataType.Text != MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_TIMESTAMP_0"))
            {
                if (rdoFixed.Checked)
                {                   
                    if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_STRING_0"))
                    {
                        txtFixedString.Text = Data;
                    }
                    else if(cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_BOOLEAN_0"))
                    {
                        cmbFixedBoolean.Text = Data;
                    }
                    else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_FLOAT"))
                    {
                        // Goes through FormatFloat so a stored value that does not parse leaves
                        // the previous valid float in place.
                        txtFixedFloat.Text = FormatFloat(Data, ref preFixedFloat);
                    }
                    else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_WORD") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_INTEGER") ||
                        cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_DOUBLE") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_LONG"))
                    {
                        inputFixedNumber.Text = Data;
                    }
                }
                else
                {
                    // Assigning the address raises TextChanged, which refreshes the range label.
                    txtDeviceAddress.Text = Data;
                }
            }
            // Sets the baseline device type that ChangeDataType compares against on the first type
            // change.
            preDeviceType = GetValidDeviceType();
        }

        private void btnDeviceAddress_Click(object sender, EventArgs e)
        {
            MQTTManager.Instance.ActionShowTagEditor(this, this.txtDeviceAddress, this.cmbDataType);
        }

        private void txtDeviceAddress_Leave(object sender, EventArgs e)
        {
            // An empty box is left empty instead of being run through FuncProcessTagName.
            if (!string.IsNullOrEmpty(this.txtDeviceAddress.Text))
            {
                this.txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName(this.txtDeviceAddress.Text);
            }
        }

        private void txtDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            UpdateDeviceAddressRange();
        }

        private void rdoFixed_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of rdoFixed. Only while rdoDevice is unchecked at that moment
            // is the address cleared and the grid row count matched to the size input.
            if (!rdoDevice.Checked)
            {
                this.txtDeviceAddress.Text = string.Empty;
                AddRemoveArrayListItem();
            }
            ChangeDataType();
        }

        private void inputDeviceRange_ValueChanged(object sender, EventArgs e)
        {
            // The size input serves both modes. In device mode it changes the word count and so
            // the address range. In fixed mode it sets how many grid rows exist.
            if (rdoDevice.Checked)
            {
                UpdateDeviceAddressRange();
            }
            else
            {
                AddRemoveArrayListItem();
            }
        }

        private void txtFixedFloat_Leave(object sender, EventArgs e)
        {
            // Invalid text reverts to the last valid float. Valid text is normalized, for example
            // "1.50" becomes "1.5".
            this.txtFixedFloat.Text = FormatFloat(this.txtFixedFloat.Text, ref preFixedFloat);
        }

        private void DgvFixedArray_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
            {
                // A cell that has never been given a value is remembered as "0", so a failed first
                // edit reverts to "0".
                this.preFixedArrayFloat = this.dgvFixedArray.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "0" : this.dgvFixedArray.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }
        }

        private void DgvFixedArray_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the value column of a Float array is normalized. Other types rely on their
            // column editors for limits.
            if (e.ColumnIndex == 1 && this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
            {
                string val = this.dgvFixedArray.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                this.dgvFixedArray.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = FormatFloat(val, ref preFixedArrayFloat);
            }
        }

        /// <summary>
        /// If IsFloatingPointValue accepts the text, it is parsed as float, formatted with "G" and
        /// stored in preValue. Otherwise the stored preValue is returned unchanged. The round trip
        /// through float can shorten long inputs to float precision, and parsing uses the current
        /// culture.
        /// </summary>
        private string FormatFloat(string value, ref string preValue)
        {
            if (Functions.CommonGlobalFunctions.IsFloatingPointValue(value))
            {
                preValue = float.Parse(value).ToString("G");
            }
            return preValue;
        }

        /// <summary>
        /// Steps in order: restore default visibility and limits, capture the value and array
        /// elements the old type showed, call ChangeData for the new type (which resets the
        /// editors), put back captured values that fit the new type, resize the array grid, then
        /// refresh the range label and the OK button.
        /// </summary>
        private void ChangeDataType()
        {
            this.rdoFixed.Visible = true;
            this.rdoDevice.Visible = true;
            this.lblData.Visible = true;
            // Reset on every call. The array branch below lowers it to 512 or 256.
            this.inputDeviceSize.MaxValue = 1023;
            this.lblSize.Location = new System.Drawing.Point(148, 188);
            this.inputDeviceSize.Location = new System.Drawing.Point(198, 186);
            this.dgvFixedArray.Visible = false;
            // Holds whichever value the old mode displayed: the fixed number, the float text or
            // the device address.
            string deviceAddr = string.Empty;
            List<string> arrayList = new List<string>();
            int arrayLength = 1;
            bool IsArrayType = false;
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") ||
                this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") ||
                this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
            {
                IsArrayType = true;
            }
            if (rdoFixed.Checked)
            {
                // Read from the tab still selected for the old type, before ChangeData switches
                // tabs and zeroes the editors.
                if (this.tabCtrlData.SelectedTab == this.tabFixedInput)
                {
                    deviceAddr = inputFixedNumber.Value.ToString();
                }
                else if (this.tabCtrlData.SelectedTab == this.tabFixedFloat)
                {
                    deviceAddr = this.txtFixedFloat.Text;
                }
                // Boolean arrays are left out, so their values are never carried to another type.
                if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") ||
                    this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") ||
                    this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
                {
                    foreach (DataGridViewRow row in this.dgvFixedArray.Rows)
                    {
                        arrayList.Add(row.Cells[1].FormattedValue.ToString());
                    }
                }

                this.lblSendRecive.Visible = false;
                this.cmbSendRecive.Visible = false;
                // Fixed values are never received, so the selector is hidden and forced back to
                // send-only.
                this.cmbSendRecive.Text = MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_SEND_ONLY_0");
            }
            else
            {
                if (this.txtDeviceAddress.Visible)
                {
                    deviceAddr = this.txtDeviceAddress.Text;
                }
                this.lblSendRecive.Visible = true;
                this.cmbSendRecive.Visible = true;
            }

            // The size counts as an array length only when the size input is shown without the
            // bytes label, which is true for array types but not for a device String. Example:
            // Word array size 10 switched to Integer array keeps 10, while a String size of 10
            // bytes does not carry over.
            if (this.inputDeviceSize.Visible && !lblBytes.Visible)
            {
                arrayLength = this.inputDeviceSize.Value;
            }

            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_WORD"))
            {
                if (rdoFixed.Checked)
                {
                    // ChangeData sets the range and zeroes the input, and the old value comes back
                    // only if it parses for the new type. Example: Integer -5 switched to Word
                    // fails ushort and stays 0, while 5 is kept.
                    ChangeData(this.tabFixedInput, 65535, 0);
                    ushort val;
                    if (ushort.TryParse(deviceAddr, out val))
                    {
                        this.inputFixedNumber.Value = val;
                    }
                }
                else
                {
                    ChangeData(null, true, false, false);
                }
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_INTEGER"))
            {
                if (rdoFixed.Checked)
                {
                    ChangeData(this.tabFixedInput, 32767, -32768);
                    short val;
                    if (short.TryParse(deviceAddr, out val))
                    {
                        inputFixedNumber.Value = val;
                    }
                }
                else
                {
                    ChangeData(null, true, false, false);
                }
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_DOUBLE"))
            {
                if (rdoFixed.Checked)
                {
                    // Double accepts 0 to UInt32.MaxValue, and Long below accepts the full Int32
                    // range.
                    ChangeData(this.tabFixedInput, UInt32.MaxValue, 0);
                    UInt32 val;
                    if (UInt32.TryParse(deviceAddr, out val))
                    {
                        inputFixedNumber.Value = val;
                    }
                }
                else
                {
                    ChangeData(null, true, false, false);
                }
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_LONG"))
            {
                if (rdoFixed.Checked)
                {
                    ChangeData(this.tabFixedInput, Int32.MaxValue, Int32.MinValue);
                    int val;
                    if (int.TryParse(deviceAddr, out val))
                    {
                        inputFixedNumber.Value = val;
                    }
                }
                else
                {
                    ChangeData(null, true, false, false);
                }
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_FLOAT"))
            {
                if (rdoFixed.Checked)
                {
                    ChangeData(this.tabFixedFloat);
                    if (Functions.CommonGlobalFunctions.IsFloatingPointValue(deviceAddr))
                    {
                        this.txtFixedFloat.Text = FormatFloat(deviceAddr, ref preFixedFloat);
                    }
                }
                else
                {
                    ChangeData(null, true, false, false);
                }
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_STRING_0"))
            {
                if (rdoFixed.Checked)
                {
                    ChangeData(this.tabFixedString);
                }
                else
                {
                    // A device String shows the address, the size and the bytes label, since its
                    // size is in bytes.
                    ChangeData(null, true, true, true);
                }
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_BOOLEAN_0"))
            {
                if (rdoFixed.Checked)
                {
                    ChangeData(this.tabFixedBoolean);
                }
                else
                {
                    ChangeData(null, true, false, false);
                }
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_TIMESTAMP_0"))
            {
                // Timestamp has no value to enter, so the mode choice, the value tabs and the
                // send/receive selector are all hidden.
                this.rdoFixed.Visible = false;
                this.rdoDevice.Visible = false;
                this.tabCtrlData.Visible = false;
                this.lblData.Visible = false;
                ChangeData(null, false, false, false);
                this.lblSendRecive.Visible = false;
                this.cmbSendRecive.Visible = false;
                this.cmbSendRecive.Text = MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_SEND_ONLY_0");
            }
            else if (IsArrayType)
            {
                // Element limits: 512 for one-word elements and 256 for two-word elements. 256 × 2
                // = 512 words, the same as the total budget checked on OK.
                if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0")
                    || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                {
                    this.inputDeviceSize.MaxValue = 512;
                }
                else
                {
                    // A size over 256 is reset to 1 before the maximum is lowered. In fixed mode
                    // the carried values shrink to a single "0".
                    if (this.inputDeviceSize.Value > 256)
                    {
                        this.inputDeviceSize.Value = 1;
                        arrayLength = 1;
                        if (rdoFixed.Checked)
                        {
                            arrayList = new List<string>();
                            arrayList.Add("0");
                        }
                    }
                    this.inputDeviceSize.MaxValue = 256;
                }

                if (rdoFixed.Checked)
                {
                    // Fixed arrays show the size without the bytes label, move the size row up to
                    // the address row and show the grid for per-element values.
                    ChangeData(null, false, true, false);
                    this.lblSize.Location = new System.Drawing.Point(148, 162);
                    this.inputDeviceSize.Location = new System.Drawing.Point(198, 160);
                    this.dgvFixedArray.Visible = true;
                }
                else
                {
                    ChangeData(null, true, true, false);
                }
            }

            if (rdoDevice.Checked)
            {
                if (this.cmbDataType.Text != MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_TIMESTAMP_0"))
                {
                    // ChangeData cleared the address. The old one is put back only if it is valid
                    // for the new device type and word count, counted from the size input as it
                    // now stands.
                    if (MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(deviceAddr, GetValidDeviceType(), GetDeviceAddressCount(), false))
                    {
                        this.txtDeviceAddress.Text = deviceAddr;
                    }
                }
            }

            if (IsArrayType)
            {
                // Fixed mode always keeps the length. Device mode keeps it only when the device
                // type is unchanged. Example: Word array to Boolean array goes from NotInternal to
                // Internal, so the size stays at 1.
                if ((rdoDevice.Checked && GetValidDeviceType() == preDeviceType) || rdoFixed.Checked)
                {
                    this.inputDeviceSize.Value = arrayLength;
                }
                if (rdoFixed.Checked)
                {
                    // Columns are arranged before rows are added or removed, so the value column
                    // at index 1 matches the new type when cells are filled.
                    ArrangeArrayListColumn(this.cmbDataType.Text, arrayList);
                    this.AddRemoveArrayListItem();
                }
            }
            UpdateDeviceAddressRange();
            EnableButton();
        }

        /// <summary>
        /// Hides every device control, then shows what the chosen tab needs. For tabFixedInput,
        /// args are the maximum and then the minimum. For a null tab, args are three bools: address
        /// visible, size visible, bytes label visible. For example, (null, true, true, true) is
        /// used for a device String.
        /// </summary>
        private void ChangeData(DevComponents.DotNetBar.TabItem tab, params object[] args)
        {
            this.lblSize.Visible = false;
            this.inputDeviceSize.Visible = false;
            this.lblBytes.Visible = false;
            this.txtDeviceAddress.Visible = false;
            this.btnDevice.Visible = false;
            this.lblDeviceRange.Visible = false;
            // A null tab keeps the current selection, because the whole tab control is hidden in
            // that case.
            this.tabCtrlData.SelectedTab = tab == null ? this.tabCtrlData.SelectedTab : tab;
            this.tabCtrlData.Height = 60;
            this.tabCtrlData.Visible = true;
            if (tab == this.tabFixedInput)
            {
                // The args are boxed numbers of different types, so each goes through ToString and
                // double.Parse. For example UInt32.MaxValue becomes 4294967295.0.
                this.inputFixedNumber.MaxValue = double.Parse(args[0].ToString());
                this.inputFixedNumber.MinValue = double.Parse(args[1].ToString());
                this.inputFixedNumber.Value = 0;
            }
            else if (tab == this.tabFixedFloat)
            {
                this.txtFixedFloat.Text = FormatFloat("0", ref preFixedFloat);
            }
            else if (tab == this.tabFixedString)
            {
                this.txtFixedString.Text = string.Empty;
            }
            else if (tab == this.tabFixedBoolean)
            {
                this.cmbFixedBoolean.Text = MQTTManager.Instance.FuncGetMLString(@"TRUE_0");
            }
            else if (tab == null)
            {
                // Device mode and arrays: every null-tab call also clears the address and resets
                // the size to 1, so callers that want old values back must capture them first.
                this.tabCtrlData.Visible = false;
                this.txtDeviceAddress.Visible = (bool)args[0];
                this.btnDevice.Visible = (bool)args[0];
                this.lblDeviceRange.Visible = (bool)args[0];
                this.lblSize.Visible = (bool)args[1];
                this.inputDeviceSize.Visible = (bool)args[1];
                this.lblBytes.Visible = (bool)args[2];
                this.txtDeviceAddress.Text = string.Empty;
                this.inputDeviceSize.Value = 1;
            }

        }

        /// <summary>
        /// Boolean and Boolean array map to Internal, and every other type maps to NotInternal,
        /// whatever the fixed/device choice.
        /// </summary>
        private Constants.WLRDeviceType GetValidDeviceType()
        {
            if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_BOOLEAN_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
            {
                return Constants.WLRDeviceType.Internal;
            }
            return Constants.WLRDeviceType.NotInternal;
        }

        /// <summary>
        /// Device words used by the metric: 1 for Word, Integer and Boolean, and 2 for Double, Long
        /// and Float. A String is half its byte size rounded up, so size 5 gives 3. One-word arrays
        /// use their size and two-word arrays double it. Fixed mode and Timestamp give 0.
        /// </summary>
        private uint GetDeviceAddressCount()
        {
            if (rdoDevice.Checked)
            {
                if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_WORD") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_INTEGER") ||
                    cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_BOOLEAN_0"))
                {
                    return 1;
                }
                else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_DOUBLE") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_LONG") ||
                    cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_FLOAT"))
                {
                    return 2;
                }
                else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_DATATYPE_STRING_0"))
                {
                    return (uint)Math.Ceiling(inputDeviceSize.Value / 2.0d);
                }
                else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") ||
                    cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                {
                    return (uint)inputDeviceSize.Value;
                }
                else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") ||
                    cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
                {
                    return (uint)(2 * inputDeviceSize.Value);
                }
            }
            return 0;
        }

        private void UpdateDeviceAddressRange()
        {
            string deviceAddrRange = "";
            // Asks MQTTManager for the last address covered by the start address and word count.
            // On failure, which includes input it cannot resolve, the label is cleared and hidden.
            if (!MQTTManager.Instance.FuncGetDeviceAddressRange(this.txtDeviceAddress.Text, GetValidDeviceType(), GetDeviceAddressCount(), out deviceAddrRange))
            {
                this.lblDeviceRange.Text = string.Empty;
                this.lblDeviceRange.Visible = false;
                return;
            }
            string oDeviceAddr = MQTTManager.Instance.FormatDeviceWithoutExternalID(txtDeviceAddress.Text);
            // A range covering a single address shows "(X)" instead of "(X - X)".
            if (oDeviceAddr == deviceAddrRange)
            {
                this.lblDeviceRange.Text = "(" + oDeviceAddr + ")";
            }
            else
            {
                this.lblDeviceRange.Text = string.Format("({0} - {1})", oDeviceAddr, deviceAddrRange);
            }
            this.lblDeviceRange.Visible = true;
        }

        private void EnableButton()
        {
            // The name is measured in UTF-8 bytes. The fixed-string check applies only while that
            // box is visible. Because the box's MaxLength counts characters, 400 three-byte
            // characters (1200 bytes) fit the box but still disable OK.
            if (this.txtName.Text.Length == 0 || Encoding.UTF8.GetBytes(this.txtName.Text).Length > 255 || (this.txtFixedString.Visible && Encoding.UTF8.GetBytes(this.txtFixedString.Text).Length > 1023))
            {
                this.btnOK.Enabled = false;
                return;
            }
            this.btnOK.Enabled = true;
        }

        private void AddRemoveArrayListItem()
        {
            // The starting count is saved because Rows.Count changes while rows are added.
            int originalRowCount = this.dgvFixedArray.Rows.Count;

            if (this.dgvFixedArray.Rows.Count < this.inputDeviceSize.Value)
            {
                for (int i = 0; i < this.inputDeviceSize.Value - originalRowCount; i++)
                {
                    DataGridViewRow newRow = new DataGridViewRow();
                    newRow.CreateCells(this.dgvFixedArray);
                    // New rows are labeled by position, so 3 existing rows grown to 5 add "[3]"
                    // and "[4]". Float-array rows start at "0" so FormatFloat always has a value
                    // to fall back to.
                    newRow.Cells[0].Value = string.Format("[{0}]", (originalRowCount + i).ToString());
                    if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
                    {
                        newRow.Cells[1].Value = "0";
                    }
                    this.dgvFixedArray.Rows.Add(newRow);
                }
            }

            else if (this.dgvFixedArray.Rows.Count > this.inputDeviceSize.Value)
            {
                // Always removes at the index equal to the new size, which trims from the end.
                // Example: 5 rows reduced to 2 removes index 2 three times.
                for (int i = this.inputDeviceSize.Value; i < originalRowCount; i++)
                {
                    this.dgvFixedArray.Rows.RemoveAt(this.inputDeviceSize.Value);
                }
            }
        }

        /// <summary>
        /// Keeps exactly one value column after the index column, matching the type, so value reads
        /// and writes can always use Cells[1]. It then refills the first arrayList.Count rows.
        /// Values that parse within the type's range are kept and the others become "0". Boolean
        /// arrays get the column only, without values.
        /// </summary>
        private void ArrangeArrayListColumn(string selectedDataType, List<string> arrayList)
        {
            if (selectedDataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
            {
                if (this.dgvFixedArray.Columns.Contains(this.ColumnArrayValue))
                {
                    this.dgvFixedArray.Columns.Remove(this.ColumnArrayValue);
                }
                if (this.dgvFixedArray.Columns.Contains(this.ColumnArrayBooleanValue))
                {
                    this.dgvFixedArray.Columns.Remove(this.ColumnArrayBooleanValue);
                }
                if (!this.dgvFixedArray.Columns.Contains(ColumnArrayFloatValue))
                {
                    this.dgvFixedArray.Columns.Add(ColumnArrayFloatValue);
                }
                for (int i = 0; i < arrayList.Count; i++)
                {
                    if (Functions.CommonGlobalFunctions.IsFloatingPointValue(arrayList[i]))
                    {
                        this.dgvFixedArray.Rows[i].Cells[1].Value = float.Parse(arrayList[i]).ToString("G");
                    }
                    else
                    {
                        this.dgvFixedArray.Rows[i].Cells[1].Value = "0";
                    }
                }
            }
            else if (selectedDataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
            {
                if (this.dgvFixedArray.Columns.Contains(ColumnArrayFloatValue))
                {
                    this.dgvFixedArray.Columns.Remove(ColumnArrayFloatValue);
                }
                if (this.dgvFixedArray.Columns.Contains(this.ColumnArrayValue))
                {
                    this.dgvFixedArray.Columns.Remove(this.ColumnArrayValue);
                }
                if (!this.dgvFixedArray.Columns.Contains(ColumnArrayBooleanValue))
                {
                    this.dgvFixedArray.Columns.Add(ColumnArrayBooleanValue);
                }
            }
            else
            {
                if (this.dgvFixedArray.Columns.Contains(ColumnArrayFloatValue))
                {
                    this.dgvFixedArray.Columns.Remove(ColumnArrayFloatValue);
                }
                if (this.dgvFixedArray.Columns.Contains(this.ColumnArrayBooleanValue))
                {
                    this.dgvFixedArray.Columns.Remove(this.ColumnArrayBooleanValue);
                }
                if (!this.dgvFixedArray.Columns.Contains(ColumnArrayValue))
                {
                    this.dgvFixedArray.Columns.Add(ColumnArrayValue);
                }
                if (selectedDataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0"))
                {
                    // The column limits follow the single-value ranges in ChangeDataType, so array
                    // elements and single values accept the same numbers.
                    this.ColumnArrayValue.MaxValue = UInt16.MaxValue;
                    this.ColumnArrayValue.MinValue = 0;
                    UInt16 val;
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        if (UInt16.TryParse(arrayList[i], out val))
                        {
                            this.dgvFixedArray.Rows[i].Cells[1].Value = val;
                        }
                        else
                        {
                            this.dgvFixedArray.Rows[i].Cells[1].Value = "0";
                        }
                    }
                }
                else if (selectedDataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"))
                {
                    this.ColumnArrayValue.MaxValue = Int16.MaxValue;
                    this.ColumnArrayValue.MinValue = Int16.MinValue;
                    Int16 val;
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        if (Int16.TryParse(arrayList[i], out val))
                        {
                            this.dgvFixedArray.Rows[i].Cells[1].Value = val;
                        }
                        else
                        {
                            this.dgvFixedArray.Rows[i].Cells[1].Value = "0";
                        }
                    }
                }
                else if (selectedDataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0"))
                {
                    this.ColumnArrayValue.MaxValue = UInt32.MaxValue;
                    this.ColumnArrayValue.MinValue = 0;
                    UInt32 val;
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        if (UInt32.TryParse(arrayList[i], out val))
                        {
                            this.dgvFixedArray.Rows[i].Cells[1].Value = val;
                        }
                        else
                        {
                            this.dgvFixedArray.Rows[i].Cells[1].Value = "0";
                        }
                    }
                }
                else if (selectedDataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0"))
                {
                    this.ColumnArrayValue.MaxValue = Int32.MaxValue;
                    this.ColumnArrayValue.MinValue = Int32.MinValue;
                    int val;
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        if (Int32.TryParse(arrayList[i], out val))
                        {
                            this.dgvFixedArray.Rows[i].Cells[1].Value = val;
                        }
                        else
                        {
                            this.dgvFixedArray.Rows[i].Cells[1].Value = "0";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resizes the grid to the size input, then fills it from ArrayFixedData. Values are loaded
        /// only when the grid has at least as many rows as there are entries, so DataType, Fixed
        /// and ItemSize must already be set when this is called.
        /// </summary>
        public void SetArrayDgvData()
        {
            AddRemoveArrayListItem();
            if (ArrayFixedData != null && ArrayFixedData.Count > 0 && this.dgvFixedArray.Rows.Count >= ArrayFixedData.Count)
            {
                for (int i = 0; i < ArrayFixedData.Count; i++)
                {
                    // Each Boolean combo cell gets its data source before its value, so the value
                    // is checked against "true" and "false".
                    if (this.DataType == MQTTManager.Instance.FuncGetMLString(@"MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                    {
                        ((DataGridViewComboBoxCell)this.dgvFixedArray.Rows[i].Cells[1]).DataSource = booleanarrayCmbMemeber;
                        ((DataGridViewComboBoxCell)this.dgvFixedArray.Rows[i].Cells[1]).Value = ArrayFixedData[i];
                    }
                    else
                    {
                        this.dgvFixedArray.Rows[i].Cells[1].Value = ArrayFixedData[i];
                    }
                }
            }
        }

        private void Value_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shared by the title-bar help button and F1 in ProcessCmdKey, so both open the same
            // help entry.
            MQTTManager.Instance.ActionHelpButtonClicked(this, Constants.WLRMQTTHelpID.MQTTNewValue);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks F1 as handled, so the key goes no further once help has been
            // shown.
            if (keyData == Keys.F1)
            {
                Value_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
