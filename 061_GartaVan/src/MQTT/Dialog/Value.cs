/*
 * A modal form that edits one named payload item: a name, a data type, and either a fixed value, a
 * device address or, for publishing, a timestamp zone and format. The caller sets properties such
 * as ItemName, DataType, Fixed, ItemSize and Data before showing it. Value_Load then fills the
 * matching editor from Data, and btnOK_Click writes the chosen value back into Data as text.
 * ChangeDataType is the central step: it runs when the type or the fixed choice changes, shows one
 * page of the tab-less tabCtrlData, resets that page, carries over a still-valid earlier value,
 * and refreshes the device range label and the OK button. Each type test compares cmbDataType.Text
 * with a localized string from MQTTManager, so the displayed text, not an index, decides the
 * behavior.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GartaVan.Constants;
using GartaVan.Controls.TagControlLib;
using GartaVan.Functions;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>Implement of MQTT application common dialog for editting subscribe data or publish data</summary>
    public partial class Value : Form
    {
        /// <summary>
        /// Last text that parsed as a float, in "G" form. FormatFloat returns it when new input
        /// does not parse, so "1.5" followed by "abc" gives back "1.5".
        /// </summary>
        private string preFixedFloat = string.Empty;
        /// <summary>
        /// Fixed at construction. Subscribe hides the fixed/device choice and forces device input.
        /// Publish adds the Timestamp type and lets the choice be shown.
        /// </summary>
        private readonly Payload.OperatingMode mode;
        /// <summary>
        /// Designer position of tabCtrlData, saved so that HideFixedAndDevice(true) can move the
        /// tab control back after HideFixedAndDevice(false) has moved it up.
        /// </summary>
        private readonly Point defLocationData;
        #region Properties
        /// <summary>Title of dialog</summary>
        public string Title
        {
            get { return Text; }
            // A null title becomes an empty caption.
            set { Text = value ?? string.Empty; }
        }
        /// <summary>Gets or sets subscibe/publish data name</summary>
        public string ItemName
        {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }
        /// <summary>Sets name edit control to readonly</summary>
        public bool NameReadOnly
        {
            set { txtName.ReadOnly = true; }
        }
        /// <summary>Gets or sets data type</summary>
        public string DataType
        {
            get { return cmbDataType.Text; }
            set { cmbDataType.Text = value; }
        }
        /// <summary>Gets or sets whether data value(payload) is fixed or device</summary>
        public bool Fixed
        {
            get { return rdoFixed.Checked; }
            set
            {
                // Setting rdoFixed raises rdoFixed_CheckedChanged, which calls ChangeDataType with
                // the current cmbDataType text. Set DataType first so the right page is chosen.
                rdoFixed.Checked = value;
                // Both boxes are set explicitly so that they always hold opposite states after
                // this setter.
                rdoDevice.Checked = !value;
            }
        }
        /// <summary>Gets device address count</summary>
        public uint DeviceAddressCount
        {
            get { return GetDeviceAddressCount(); }
        }
        /// <summary>Gets or sets data size</summary>
        public int ItemSize
        {
            get
            {
                // A size is reported only for the string type, and only when subscribing or when
                // the value comes from a device. For example, a publish item with a fixed string
                // returns 0.
                if ((mode == Payload.OperatingMode.Subscribe || rdoDevice.Checked) &&
                    cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
                {
                    return inputDeviceSize.Value;
                }
                return 0;
            }
            set
            {
                // Values outside the input's 1..1023 range are ignored silently. For example, 0 or
                // 2000 leaves the previous size in place.
                if (value < inputDeviceSize.MinValue || inputDeviceSize.MaxValue < value) { return; }
                inputDeviceSize.Value = value;
            }
        }
        /// <summary>Gets the blacklist of item name</summary>
        public List<string> NGNames { get; set; }
        /// <summary>Gets or sets sending value when data value is fixed</summary>
        public string Data { get; set; }
        #endregion

        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="Value"/> class.</summary>
        /// <param name="mode">Operating mode</param>
        public Value(Payload.OperatingMode mode)
        {
            InitializeComponent();

            // Returns early in design mode, so none of the MQTTManager setup below runs there.
            if (DesignMode) { return; }

            MQTTManager.Instance.ActionUpdateFormString(this);

            NGNames = null;
            // Must be assigned before cmbDataType.Text is set below, because that raises
            // ChangeDataType, which reads mode.
            this.mode = mode;

            // Captured before any HideFixedAndDevice call can move the control.
            defLocationData = tabCtrlData.Location;

            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, txtDeviceAddress, true, true);

            // The localized texts added here are the same strings that every later type comparison
            // matches against, so the item keys and the comparison keys must stay in step.
            cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD"));
            cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER"));
            cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE"));
            cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG"));
            cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"));
            cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"));
            cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"));
            switch (this.mode)
            {
                // Only Publish offers Timestamp, so in Subscribe mode the timestamp branches
                // elsewhere are never reached.
                case Payload.OperatingMode.Publish:
                    cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"));
                    break;
            }
            // Selecting Word raises SelectedIndexChanged. With the designer's default of Fixed
            // checked, ChangeDataType shows the number page limited to 0..65535.
            cmbDataType.Text = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD");

            cmbFixedBoolean.Items.Add(MQTTManager.Instance.FuncGetMLString("TRUE_0"));
            cmbFixedBoolean.Items.Add(MQTTManager.Instance.FuncGetMLString("FALSE_0"));
            // The boolean choice is kept as its localized text, and Data later stores that same
            // text.
            cmbFixedBoolean.Text = MQTTManager.Instance.FuncGetMLString("TRUE_0");

            // Timestamp format
            cmbtrFormat.KeyboardSearchNoSelectionAllowed = false;
            // Each of the four group nodes is not selectable and holds two children, a basic and
            // an extended format. The two Unix-time nodes added later sit at the top level and can
            // be picked directly.
            cmbtrFormat.AdvTree.Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_LOCALTIME_SEC_0")));
            cmbtrFormat.AdvTree.Nodes[0].Selectable = false;
            cmbtrFormat.AdvTree.Nodes[0].Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0")));
            cmbtrFormat.AdvTree.Nodes[0].Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0")));
            cmbtrFormat.AdvTree.Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_LOCALTIME_MSEC_0")));
            cmbtrFormat.AdvTree.Nodes[1].Selectable = false;
            cmbtrFormat.AdvTree.Nodes[1].Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0")));
            cmbtrFormat.AdvTree.Nodes[1].Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0")));
            cmbtrFormat.AdvTree.Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UTC_SEC_0")));
            cmbtrFormat.AdvTree.Nodes[2].Selectable = false;
            cmbtrFormat.AdvTree.Nodes[2].Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0")));
            cmbtrFormat.AdvTree.Nodes[2].Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0")));
            cmbtrFormat.AdvTree.Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UTC_MSEC_0")));
            cmbtrFormat.AdvTree.Nodes[3].Selectable = false;
            cmbtrFormat.AdvTree.Nodes[3].Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0")));
            cmbtrFormat.AdvTree.Nodes[3].Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_MSEC_0")));
            cmbtrFormat.AdvTree.Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_0")));
            cmbtrFormat.AdvTree.Nodes.Add(new DevComponents.AdvTree.Node(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0")));
            // The default is the basic format under the first group, located by text through
            // GetFormatIndex.
            cmbtrFormat.SelectedNode = GetFormatIndex(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0"));
            // Expands every group so that the children are visible when the drop-down opens.
            cmbtrFormat.AdvTree.ExpandAll();

            // Timezone
            cmbTimeZone.Items.Add(MQTTManager.Instance.FuncGetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"));
            // Fills the zone list after the leading clock-setting entry, from +14 down to +0 and
            // then -1 to -12, giving 1 + 15 + 12 = 28 items. Each hour and sign is passed as
            // argument {0} to the localized MQTT_UTC_0 text.
            for (int idx = 14; 0 <= idx; idx--) { cmbTimeZone.Items.Add(string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_UTC_0"), "+" + idx.ToString())); }
            for (int idx = 1; idx <= 12; idx++) { cmbTimeZone.Items.Add(string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_UTC_0"), "-" + idx.ToString())); }
            cmbTimeZone.Text = MQTTManager.Instance.FuncGetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0");
            // Also seeds preFixedFloat with the parsed zero when IsFloatingPointValue accepts "0",
            // so a later unparsable entry falls back to it.
            txtFixedFloat.Text = FormatFloat("0");
            inputFixedNumber.Value = 0;
        }
        #endregion

        #region Event handler
        /// <summary>Handles changes of item name</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // The OK button depends on the name length, so it is recomputed on every edit.
            EnableButton();
        }
        /// <summary>Handles changes of sending value</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        /// <remarks>Occured when data value type is fixed string</remarks>
        private void txtFixedString_TextChanged(object sender, EventArgs e)
        {
            EnableButton();
        }
        /// <summary>Handles click evnet of ok button</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Duplicates are checked only here, with an exact, case-sensitive List.Contains match.
            // A null list skips the check. On a match the dialog stays open with focus on the
            // name.
            if (NGNames != null && NGNames.Contains(txtName.Text))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_DUPLICATE_NAME_0"), MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtName.Focus();
                return;
            }
            // Timestamp is tested before the fixed/device choice because that choice is hidden for
            // timestamps, and its state would not describe the item.
            if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                // Stored as "zone,format". Value_Load splits this on commas and reads the first
                // two fields. Read before Fixed is checked, whose change resets zone and format.
                Data = cmbTimeZone.Text + "," + cmbtrFormat.Text;
                rdoFixed.Checked = true;
            }
            else if (rdoFixed.Checked)
            {
                // Fixed values are stored as text in the form each editor shows. String and
                // Boolean are stored verbatim.
                if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
                {
                    Data = txtFixedString.Text;
                }
                else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
                {
                    Data = cmbFixedBoolean.Text;
                }
                else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"))
                {
                    // Stored as normalized "G" text. An unparsable entry stores the last good
                    // value instead.
                    Data = FormatFloat(txtFixedFloat.Text);
                }
                else
                {
                    // Covers Word, Integer, Double and Long. For example, a value of 123 is stored
                    // as "123".
                    Data = inputFixedNumber.Value.ToString();
                }
            }
            else
            {
                // The tag name is normalized first, so the validation and the conversion below
                // both see the same text.
                txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName(txtDeviceAddress.Text);
                // This is the same check ChangeDataType runs, here with true as the last argument.
                // It uses the device type and word count of the currently selected data type.
                if (MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(txtDeviceAddress.Text, GetValidDeviceType(), GetDeviceAddressCount(), true))
                {
                    // Data receives the converted allocation number, not the text the user typed.
                    Data = MQTTManager.Instance.FuncConvertAllocationNumber(txtDeviceAddress.Text);
                }
                else
                {
                    // A failed check keeps the dialog open and returns focus to the address box.
                    txtDeviceAddress.Focus();
                    return;
                }
            }

            // Setting DialogResult before Close makes the caller's ShowDialog return OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>Handles changes of data value type</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeDataType();
        }
        /// <summary>Handles load event of dialog</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void Value_Load(object sender, EventArgs e)
        {
            if (mode == Payload.OperatingMode.Subscribe)
            {
                // The tab control's top is recorded before it moves, so the form can shrink by
                // exactly the distance moved. With the designer layout this is 153 - 103 = 50
                // pixels.
                var preTop = tabCtrlData.Location.Y;
                HideFixedAndDevice(false);
                // Subscribe data always comes from a device.
                rdoDevice.Checked = true;
                Height -= preTop - tabCtrlData.Location.Y;
            }

            // An empty Data leaves the defaults that ChangeDataType already placed on the page.
            if (!string.IsNullOrEmpty(Data))
            {
                if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
                {
                    // Data must contain at least one comma here. A format text that matches no
                    // node falls back to the first basic format through GetFormatIndex.
                    var data = Data.Split(',');
                    cmbTimeZone.Text = data[0];
                    cmbtrFormat.SelectedNode = GetFormatIndex(data[1]);
                }
                else if (rdoFixed.Checked)
                {
                    // These branches use the DataType and Fixed values the caller set before
                    // showing the form, so each value lands in the editor that is currently
                    // visible.
                    if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
                    {
                        txtFixedString.Text = Data;
                    }
                    else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
                    {
                        cmbFixedBoolean.Text = Data;
                    }
                    else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"))
                    {
                        txtFixedFloat.Text = FormatFloat(Data);
                    }
                    else
                    {
                        // Sets Text rather than Value, so the stored string is parsed by the input
                        // control itself.
                        inputFixedNumber.Text = Data;
                    }
                }
                else
                {
                    // Raises TextChanged, which shows the address range for the restored address.
                    txtDeviceAddress.Text = Data;
                }
            }
        }
        /// <summary>Handles click event of device address choosing button</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void btnDeviceAddress_Click(object sender, EventArgs e)
        {
            // The data type combo is passed along with the address box to the tag editor.
            MQTTManager.Instance.ActionShowTagEditor(this, txtDeviceAddress, cmbDataType);
        }
        /// <summary>Handles leave event of device address text box</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void txtDeviceAddress_Leave(object sender, EventArgs e)
        {
            // An empty box is left alone, so leaving it blank does not call FuncProcessTagName.
            if (string.IsNullOrEmpty(txtDeviceAddress.Text)) { return; }
            txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName(txtDeviceAddress.Text);
        }
        /// <summary>Handles chnages of device address</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void txtDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            UpdateDeviceAddressRange();
        }
        /// <summary>Handles checked changed event of fixed radio button</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void rdoFixed_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the address whenever rdoDevice is unchecked at this moment. The TextChanged
            // that follows hides the range label, and no stale address is carried into a fixed
            // page.
            if (!rdoDevice.Checked)
            {
                txtDeviceAddress.Text = string.Empty;
            }
            ChangeDataType();
        }
        /// <summary>Handles value changed event of device range text box</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void inputDeviceRange_ValueChanged(object sender, EventArgs e)
        {
            // The string size changes the word count, so the end address shown in the range label
            // changes with it.
            UpdateDeviceAddressRange();
        }
        /// <summary>Handles leave evnet of fixed float text box</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void txtFixedFloat_Leave(object sender, EventArgs e)
        {
            // Normalizes the text on leaving. Invalid text reverts to the last good value.
            txtFixedFloat.Text = FormatFloat(txtFixedFloat.Text);
        }
        #endregion

        #region Private methods
        /// <summary>Shows or hides fixed choice and device address reference</summary>
        /// <param name="visible">True to show fixed and device choices</param>
        private void HideFixedAndDevice(bool visible)
        {
            // The parameter means "show": true shows the choices and false hides them.
            rdoFixed.Visible = rdoDevice.Visible = visible;
            if (!visible)
            {
                // Moves the page up into the space freed by the hidden choices. With the designer
                // layout this is X = 110 - 8 - 1 = 101 and Y = 109 - 4 - 2 = 103, so the number
                // box lines up with the type combo and the Data label.
                tabCtrlData.Location = new Point(cmbDataType.Location.X - inputFixedNumber.Location.X - 1, lblData.Location.Y - inputFixedNumber.Location.Y - 2);
            }
            else
            {
                tabCtrlData.Location = defLocationData;
            }
        }
        /// <summary>Calculate minimum length of decimal point to convert text to float type</summary>
        /// <param name="value">Convertion value</param>
        /// <returns>String of float data</returns>
        private string FormatFloat(string value)
        {
            if (CommonGlobalFunctions.IsFloatingPointValue(value))
            {
                // Reparses and re-renders the text in "G" form, so "1.50" becomes "1.5". Both the
                // parse and the output use the current culture.
                preFixedFloat = float.Parse(value).ToString("G");
            }
            return preFixedFloat;
        }
        /// <summary>Changes tab display according to data value type</summary>
        private void ChangeDataType()
        {
            // In Publish mode the choices are shown again on every change, and the timestamp
            // branch below hides them again when needed. Subscribe mode never shows them.
            switch (mode)
            {
                case Payload.OperatingMode.Publish:
                    HideFixedAndDevice(true);
                    break;
            }
            // The old value is read from the page showing before the switch, because ChangeData
            // resets that page.
            var preValue = string.Empty;
            if (rdoFixed.Checked)
            {
                if (tabCtrlData.SelectedTab == tabFixedInput)
                {
                    preValue = inputFixedNumber.Value.ToString();
                }
                else if (tabCtrlData.SelectedTab == tabFixedFloat)
                {
                    preValue = txtFixedFloat.Text;
                }
            }
            else if (tabCtrlData.SelectedTab == tabDevice)
            {
                preValue = txtDeviceAddress.Text;
            }

            if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD"))
            {
                if (rdoFixed.Checked)
                {
                    // Word is limited to 0..65535. The old value is kept only if it parses as
                    // ushort. For example, "70000" carried from Long is dropped, and the field
                    // stays at 0.
                    ChangeData(tabFixedInput, 65535, 0);
                    if (ushort.TryParse(preValue, out var vN)) { inputFixedNumber.Value = vN; }
                }
                else
                {
                    ChangeData(tabDevice, false);
                }
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER"))
            {
                if (rdoFixed.Checked)
                {
                    // Integer is limited to -32768..32767, and the old value is kept only if it
                    // parses as short.
                    ChangeData(tabFixedInput, 32767, -32768);
                    if (short.TryParse(preValue, out var vN)) { inputFixedNumber.Value = vN; }
                }
                else
                {
                    ChangeData(tabDevice, false);
                }
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE"))
            {
                if (rdoFixed.Checked)
                {
                    // This type is limited to 0..4294967295, and the old value is kept only if it
                    // parses as uint.
                    ChangeData(tabFixedInput, 4294967295, 0);
                    if (uint.TryParse(preValue, out var vN)) { inputFixedNumber.Value = vN; }
                }
                else
                {
                    ChangeData(tabDevice, false);
                }
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG"))
            {
                if (rdoFixed.Checked)
                {
                    // Long is limited to the full int range, and the old value is kept only if it
                    // parses as int.
                    ChangeData(tabFixedInput, 2147483647, -2147483648);
                    if (int.TryParse(preValue, out var vN)) { inputFixedNumber.Value = vN; }
                }
                else
                {
                    ChangeData(tabDevice, false);
                }
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"))
            {
                if (rdoFixed.Checked)
                {
                    ChangeData(tabFixedFloat);
                    // A number carried from the integer page, such as "12", passes the check and
                    // shows as "12".
                    if (CommonGlobalFunctions.IsFloatingPointValue(preValue))
                    {
                        txtFixedFloat.Text = FormatFloat(preValue);
                    }
                }
                else
                {
                    ChangeData(tabDevice, false);
                }
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
            {
                if (rdoFixed.Checked)
                {
                    // A fixed string always starts empty. No earlier value is carried into it.
                    ChangeData(tabFixedString);
                }
                else
                {
                    // true shows the size controls. A device string is the only case that needs a
                    // byte count.
                    ChangeData(tabDevice, true);
                }
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
            {
                if (rdoFixed.Checked)
                {
                    ChangeData(tabFixedBoolean);
                }
                else
                {
                    ChangeData(tabDevice, false);
                }
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                switch (mode)
                {
                    case Payload.OperatingMode.Publish:
                        // Timestamps take no fixed or device choice, so the choice is hidden in
                        // Publish mode.
                        HideFixedAndDevice(false);
                        break;
                }
                ChangeData(tabTimestamp);
            }

            // A carried address is restored only if it is still valid for the new type's device
            // type and word count. For example, switching from Word to Long needs the address to
            // hold two words.
            if (rdoDevice.Checked &&
                MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(preValue, GetValidDeviceType(), GetDeviceAddressCount(), false))
            {
                txtDeviceAddress.Text = preValue;
            }

            // Both refreshes run last, after the page and the address have settled.
            UpdateDeviceAddressRange();
            EnableButton();
        }
        /// <summary>Changes control on display/non-display stating</summary>
        /// <param name="tab">Referance of change tab display</param>
        /// <param name="args">The number of parameters can be temporarily changed. Specify depending on TabItem</param>
        private void ChangeData(TabItem tab, params object[] args)
        {
            tabCtrlData.SelectedTab = tab;
            // The height is reset to 60 for single-row pages. The timestamp page raises it to 100
            // for its two rows.
            tabCtrlData.Height = 60;

            if (tab == tabFixedInput)
            {
                // The limits arrive as boxed numbers and are converted through their text. The
                // value is then set to 0, before the caller restores any carried value.
                inputFixedNumber.MaxValue = double.Parse(args[0].ToString());
                inputFixedNumber.MinValue = double.Parse(args[1].ToString());
                inputFixedNumber.Value = 0;
            }
            else if (tab == tabDevice)
            {
                // args[0] must be a bool. It shows or hides the size label, the size input and the
                // bytes label together.
                lblBytes.Visible = lblSize.Visible = inputDeviceSize.Visible = (bool)args[0];
                txtDeviceAddress.Text = string.Empty;
                inputDeviceSize.Value = 1;
            }
            else if (tab == tabFixedFloat)
            {
                txtFixedFloat.Text = FormatFloat("0");
            }
            else if (tab == tabFixedString)
            {
                txtFixedString.Text = string.Empty;
            }
            else if (tab == tabFixedBoolean)
            {
                cmbFixedBoolean.Text = MQTTManager.Instance.FuncGetMLString("TRUE_0");
            }
            else if (tab == tabTimestamp)
            {
                cmbTimeZone.Text = MQTTManager.Instance.FuncGetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0");
                cmbtrFormat.SelectedNode = GetFormatIndex(MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0"));
                tabCtrlData.Height = 100;
            }
        }
        /// <summary>Gets device type for address convertion</summary>
        /// <returns>Device type</returns>
        private WLRDeviceType GetValidDeviceType()
        {
            // Boolean addresses are checked as the Internal device type. Every other type uses
            // NotInternal.
            if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
            {
                return WLRDeviceType.Internal;
            }
            return WLRDeviceType.NotInternal;
        }
        /// <summary>Gets device address count</summary>
        /// <returns>Device adderess count</returns>
        private uint GetDeviceAddressCount()
        {
            // Word, Integer and Boolean each use one word.
            if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD") ||
                cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER") ||
                cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
            {
                return 1;
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE") ||
                     cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG") ||
                     cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"))
            {
                return 2;
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
            {
                // A string uses its byte size rounded up to whole words. For example, 5 bytes
                // gives Ceiling(2.5) = 3 words.
                return (uint)Math.Ceiling(inputDeviceSize.Value / 2.0d);
            }
            // Timestamp, and any unmatched text, gives a count of 0.
            return 0;
        }
        /// <summary>Updates device address ranage display</summary>
        private void UpdateDeviceAddressRange()
        {
            // If no end address can be computed, for example because the address box is empty or
            // invalid, the label is cleared and hidden.
            if (!MQTTManager.Instance.FuncGetDeviceAddressRange(txtDeviceAddress.Text, GetValidDeviceType(), GetDeviceAddressCount(), out var endAddress))
            {
                lblDeviceRange.Text = string.Empty;
                lblDeviceRange.Visible = false;
                return;
            }

            var startAddress = MQTTManager.Instance.FormatDeviceWithoutExternalID(txtDeviceAddress.Text);

            // A one-word range shows a single address, such as "(start)". Longer ranges show
            // "(start - end)".
            if (startAddress == endAddress)
            {
                lblDeviceRange.Text = "(" + startAddress + ")";
            }
            else
            {
                lblDeviceRange.Text = string.Format("({0} - {1})", startAddress, endAddress);
            }
            lblDeviceRange.Visible = true;
        }
        /// <summary>Update OK button enabled state</summary>
        private void EnableButton()
        {
            // The 255 and 1023 limits match the MaxLength of the name and string boxes, but they
            // are measured by Payload.CalcString. The string limit applies only while the string
            // box is visible.
            if (txtName.Text.Length == 0 || Payload.CalcString(txtName.Text) > 255 ||
                 ((txtFixedString.Visible && Payload.CalcString(txtFixedString.Text) > 1023)))
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }
        }
        /// <summary>Gets <see cref="DevComponents.AdvTree.Node"/> object corresponding to indicated format</summary>
        /// <param name="text">Referance of indicated format</param>
        /// <returns>Referance of corresponding <see cref="DevComponents.AdvTree.Node"/> object</returns>
        private DevComponents.AdvTree.Node GetFormatIndex(string text)
        {
            // Searches the top-level nodes and their direct children, in order, and returns the
            // first node whose text matches exactly.
            for (int idx = 0; idx < cmbtrFormat.Nodes.Count; idx++)
            {
                if (cmbtrFormat.Nodes[idx].Text == text) { return cmbtrFormat.Nodes[idx]; }
                for (int idx2 = 0; idx2 < cmbtrFormat.Nodes[idx].Nodes.Count; idx2++)
                {
                    if (cmbtrFormat.Nodes[idx].Nodes[idx2].Text == text) { return cmbtrFormat.Nodes[idx].Nodes[idx2]; }
                }
            }
            // Falls back to the first child of the first group, which is the basic format used as
            // the default.
            return cmbtrFormat.Nodes[0].Nodes[0];
        }
        /// <summary>Handles help button click event of this form</summary>
        /// <param name="sender">Referance of event sender object</param>
        /// <param name="e">Event data</param>
        private void Value_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The help button opens the help topic for this dialog.
            MQTTManager.Instance.ActionHelpButtonClicked(this, WLRMQTTHelpID.MQTTNewValue);
        }
        /// <summary>Handles help button shortcut event of this form</summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 runs the same help handler. The handler does not use its arguments, so null is
            // passed. Returning true stops further key processing.
            if (keyData == Keys.F1)
            {
                Value_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
