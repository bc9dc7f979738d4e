/*
 * Runs a modal dialog that collects one data item for an MQTT payload: either a device address
 * range, sized by the chosen data type, or a timestamp's time zone and format. The constructor
 * fills the data type list according to the operating mode and broker type, then builds the format
 * tree and the time zone list. ChangeDataType runs on load and on every type change: it switches
 * the data area between the device and timestamp panels, sets size limits, and clears an address
 * that no longer fits. The range label is refreshed whenever the address text or the size changes.
 * Every type decision compares the combo text with localized strings from MQTTManager, so list
 * entries and checks must use the same keys. After DialogResult.OK, callers read DataType, Data
 * and ItemSize.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GartaVan.Constants;
using GartaVan.MQTT.DataClasses;
using DevComponents.AdvTree;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>
    /// Dialog binding of InsertData
    /// </summary>
    public partial class InsertData : Form
    {
        /// <summary>
        /// broker type
        /// </summary>
        private MQTTBasicSettings.BrokerTypes brokerType;

        /// <summary>
        /// Gets data type of insert data
        /// </summary>
        public string DataType
        {
            get
            {
                // Returns the localized display text, not a key, so callers must compare it
                // against the same localized strings.
                return cmbDataType.Text;
            }
        }

        /// <summary>
        /// Gets Insert data
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Gets Item Size
        /// </summary>
        public int ItemSize
        {
            get
            {
                // Only String and the six SparkPlug B array types carry a size. For these, the
                // value is a byte count for String and an element count for arrays.
                if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_STRING_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0") || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                {
                    return inputSize.Value;
                }

                // Scalars and Timestamp report 0 even if inputSize still holds a value left from
                // an earlier sized type.
                return 0;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InsertData"/> class.
        /// </summary>
        /// <param name="mode">Insert data mode</param>
        /// <param name="brokerType">broker types</param>
        public InsertData(Payload.OperatingMode mode, MQTTBasicSettings.BrokerTypes brokerType = MQTTBasicSettings.BrokerTypes.GenericMQTTBroker)
        {
            this.InitializeComponent();

            // When the form is hosted by a designer, construction stops after the controls are
            // built, so MQTTManager is not touched there.
            if (this.DesignMode)
            {
                return;
            }

            MQTTManager.Instance.ActionUpdateFormString.Invoke(this);
            MQTTManager.Instance.ActionInitializeDeviceTextBox.Invoke(this, this.txtDeviceAddress, true, true);
            // Stored before the lists are filled, because the SparkPlug B branches below and in
            // ChangeDataType and BtnOK_Click read it.
            this.brokerType = brokerType;

            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_WORD"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_INTEGER"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_DOUBLE"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_LONG"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_FLOAT"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_BOOLEAN_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_STRING_0"));
            // Timestamp is offered only in Metric mode, whatever the broker type, because it is
            // added only here.
            if (mode == Payload.OperatingMode.Metric)
            {
                this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_TIMESTAMP_0"));
            }
            else
            {
                // Without the Timestamp option, the form height drops from the designed 192 to 148
                // and the data area from 103 to 60. Both widths stay unchanged.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, 148);
                this.tabCtrlData.Size = new System.Drawing.Size(this.tabCtrlData.Size.Width, 60);
            }

            // SparkPlug B adds six array types after the scalar and Timestamp entries and relabels
            // the data caption.
            if (this.brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0"));
                this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"));
                this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0"));
                this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0"));
                this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"));
                this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"));
                this.lblData.Text = MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_FORMAT_VALUE_0");
            }

            // Word is the default type, so the first ChangeDataType pass shows the device panel
            // with the size controls hidden.
            this.cmbDataType.Text = MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_WORD");

            // The format tree has four group nodes, local seconds, local milliseconds, UTC seconds
            // and UTC milliseconds, and each group holds a basic and an extended ISO 8601 child.
            // The groups are marked unselectable, so only a child can become the chosen format.
            this.cmbtrFormat.AdvTree.Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_LOCALTIME_SEC_0")));
            this.cmbtrFormat.AdvTree.Nodes[0].Selectable = false;
            this.cmbtrFormat.AdvTree.Nodes[0].Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0")));
            this.cmbtrFormat.AdvTree.Nodes[0].Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0")));
            this.cmbtrFormat.AdvTree.Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_LOCALTIME_MSEC_0")));
            this.cmbtrFormat.AdvTree.Nodes[1].Selectable = false;
            this.cmbtrFormat.AdvTree.Nodes[1].Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0")));
            this.cmbtrFormat.AdvTree.Nodes[1].Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0")));
            this.cmbtrFormat.AdvTree.Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_UTC_SEC_0")));
            this.cmbtrFormat.AdvTree.Nodes[2].Selectable = false;
            this.cmbtrFormat.AdvTree.Nodes[2].Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0")));
            this.cmbtrFormat.AdvTree.Nodes[2].Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0")));
            this.cmbtrFormat.AdvTree.Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_UTC_MSEC_0")));
            this.cmbtrFormat.AdvTree.Nodes[3].Selectable = false;
            this.cmbtrFormat.AdvTree.Nodes[3].Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0")));
            this.cmbtrFormat.AdvTree.Nodes[3].Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_MSEC_0")));
            // The two Unix time formats are top-level leaves with no children, and they stay
            // selectable.
            this.cmbtrFormat.AdvTree.Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_UNIXTIME_0")));
            this.cmbtrFormat.AdvTree.Nodes.Add(new Node(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0")));

            // The tree must already be filled at this point, because GetFormatIndex falls back to
            // Nodes[0].Nodes[0].
            this.cmbtrFormat.SelectedNode = this.GetFormatIndex(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0"));

            // The tree is expanded so the children under the unselectable groups are visible in
            // the drop-down.
            this.cmbtrFormat.AdvTree.ExpandAll();

            // The first time zone entry is the calendar and clock setting, which is also the
            // default.
            this.cmbTimeZone.Items.Add(MQTTManager.Instance.FuncGetMLString.Invoke("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"));
            // Offsets run from +14 down to +0, which adds 15 entries, and the next loop adds -1 to
            // -12. The list ends up with 28 items in all.
            for (int i = 14; 0 <= i; i--)
            {
                this.cmbTimeZone.Items.Add(string.Format(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_UTC_0"), "+" + i.ToString()));
            }

            for (int i = 1; i <= 12; i++)
            {
                this.cmbTimeZone.Items.Add(string.Format(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_UTC_0"), "-" + i.ToString()));
            }

            this.cmbTimeZone.Text = MQTTManager.Instance.FuncGetMLString.Invoke("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0");
        }

        /// <summary>
        /// Occurs when OK button is clicked.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data</param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Timestamp output is built from combo texts, not from the device address.
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                if (this.brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    // For SparkPlug B, the timestamp panel is hidden, so Data is fixed to the
                    // calendar/clock zone and Unix milliseconds, ignoring both combos.
                    this.Data = MQTTManager.Instance.FuncGetMLString.Invoke("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0") + "," + MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0");
                }
                else
                {
                    // The result is the zone text and the format text joined by a comma, in that
                    // order.
                    this.Data = this.cmbTimeZone.Text + "," + this.cmbtrFormat.Text;
                }
            }
            else
            {
                // The address is normalized before validation, so the value checked and the value
                // stored in Data are the same.
                this.txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName.Invoke(this.txtDeviceAddress.Text);

                // The last argument is true here and false in ChangeDataType; everything else
                // passed is the same type and count that UpdateDeviceAddressRange uses.
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase.Invoke(this.txtDeviceAddress.Text, this.GetValidDeviceType(), this.GetDeviceAddressCount(), true))
                {
                    // On failure, focus returns to the address, Data stays unchanged and the
                    // dialog stays open.
                    this.txtDeviceAddress.Focus();
                    return;
                }

                this.Data = this.txtDeviceAddress.Text;
            }

            // DialogResult is set only after Data has been written, so callers that see OK can
            // read Data.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Occurs when data type ComboBox value changed.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data</param>
        private void CmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ChangeDataType();
        }

        /// <summary>
        /// Occurs when device address TextBox leaves.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data</param>
        private void TxtDeviceAddress_Leave(object sender, EventArgs e)
        {
            // An empty address is left alone, so tabbing through the field without typing does not
            // run the tag name processing.
            if (string.IsNullOrEmpty(this.txtDeviceAddress.Text))
            {
                return;
            }

            // Rewriting Text raises TextChanged when the value differs, which refreshes the range
            // label through TxtDeviceAddress_TextChanged.
            this.txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName.Invoke(this.txtDeviceAddress.Text);
        }

        /// <summary>
        /// Occurs when device address Button is clicked.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data</param>
        private void BtnDeviceAddress_Click(object sender, EventArgs e)
        {
            // Passes both the address box and the type combo, so the editor gets the current data
            // type along with the address box.
            MQTTManager.Instance.ActionShowTagEditor.Invoke(this, this.txtDeviceAddress, this.cmbDataType);
        }

        /// <summary>
        /// Occurs when data TextBox text changed.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data</param>
        private void TxtDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            // Every edit recomputes the range, because the end address depends on the text as well
            // as the type and size.
            this.UpdateDeviceAddressRange();
        }

        /// <summary>
        /// Occurs when InsertData load.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data</param>
        private void InsertData_Load(object sender, EventArgs e)
        {
            // Reapplies the type-dependent layout once the form is loaded, after the constructor
            // has set the defaults.
            this.ChangeDataType();
        }

        /// <summary>
        /// Occurs when item size value changed.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data</param>
        private void InputSize_ValueChanged(object sender, EventArgs e)
        {
            // For String and the array types, the size changes the address count, so the end of
            // the range must be recomputed.
            this.UpdateDeviceAddressRange();
        }

        /// <summary>
        /// Update deivce address range
        /// </summary>
        private void UpdateDeviceAddressRange()
        {
            string endAddress;
            // When the range cannot be computed, for example because the address is empty or
            // invalid, the label is cleared and hidden instead of showing a partial range.
            if (!MQTTManager.Instance.FuncGetDeviceAddressRange.Invoke(this.txtDeviceAddress.Text, this.GetValidDeviceType(), this.GetDeviceAddressCount(), out endAddress))
            {
                this.lblDeviceAddressRange.Text = string.Empty;
                this.lblDeviceAddressRange.Visible = false;
                return;
            }

            string startAddress = MQTTManager.Instance.FormatDeviceWithoutExternalID(this.txtDeviceAddress.Text);
            // When start and end match, a single address is shown in parentheses instead of a
            // range.
            if (startAddress == endAddress)
            {
                this.lblDeviceAddressRange.Text = "(" + startAddress + ")";
            }
            else
            {
                this.lblDeviceAddressRange.Text = string.Format("({0} - {1})", startAddress, endAddress);
            }

            this.lblDeviceAddressRange.Visible = true;
        }

        /// <summary>
        /// Gets Device Type
        /// </summary>
        /// <returns>returns device type</returns>
        private Constants.WLRDeviceType GetValidDeviceType()
        {
            // Only Boolean and Boolean Array map to Internal. Every other type, including
            // Timestamp, maps to NotInternal.
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_BOOLEAN_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
            {
                return Constants.WLRDeviceType.Internal;
            }
            else
            {
                return Constants.WLRDeviceType.NotInternal;
            }
        }

        /// <summary>
        /// Gets the number of device addresses allocated according to the data type.
        /// </summary>
        /// <returns>Returns the number of allocated addresses.</returns>
        private uint GetDeviceAddressCount()
        {
            // Each device address holds 16 bits, so Word, Integer and Boolean take 1 address and
            // Double, Long and Float take 2.
            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_WORD") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_INTEGER") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_BOOLEAN_0"))
            {
                return 1;
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_DOUBLE") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_LONG") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_FLOAT"))
            {
                return 2;
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_STRING_0"))
            {
                // 1 Device = 16 bit => Size [Byte] -> Device Count
                return (uint)Math.Ceiling(this.inputSize.Value / 2.0);
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
            {
                // Word, Integer and Boolean arrays use one address per element, so a size of 512
                // gives 512 addresses.
                return (uint)this.inputSize.Value;
            }
            else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
            {
                // Double, Long and Float arrays use two addresses per element, so the 256 maximum
                // gives 512 addresses. That matches the 512 reached by String at 1023 bytes, since
                // ceil(1023 / 2) is 512.
                return (uint)(2 * this.inputSize.Value);
            }

            // Timestamp, or any text that matches no known type, yields 0 addresses.
            return 0;
        }

        /// <summary>
        /// Change data type
        /// </summary>
        private void ChangeDataType()
        {
            // The caption is shown again on each call, because the SparkPlug B timestamp branch
            // hides it.
            this.lblData.Visible = true;

            if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                this.tabCtrlData.SelectedTab = this.tabTimestamp;

                if (this.brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    this.lblData.Visible = false;
                    this.panelTimestamp.Visible = false;
                }
                else
                {
                    // Switching to Timestamp clears the address and restores the default zone and
                    // format, so values from an earlier timestamp selection are discarded.
                    this.txtDeviceAddress.Text = string.Empty;

                    this.cmbTimeZone.Text = MQTTManager.Instance.FuncGetMLString.Invoke("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0");
                    this.cmbtrFormat.SelectedNode = this.GetFormatIndex(MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0"));
                }
            }
            else
            {
                this.tabCtrlData.SelectedTab = this.tabDevice;

                if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_DATATYPE_STRING_0"))
                {
                    // String allows up to 1023 bytes and always restarts at 1 byte. For example, 5
                    // bytes would need ceil(5 / 2) = 3 addresses.
                    this.inputSize.MaxValue = 1023;
                    this.inputSize.Visible = true;
                    this.lblBytes.Visible = true;
                    this.lblSize.Visible = true;
                    this.inputSize.Value = 1;
                }
                else if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                {
                    // A visible bytes label or a maximum above 512 means the last sized type was
                    // String, so the size is a byte count up to 1023. It is reset to 1 so it is
                    // not reused as an element count.
                    if (this.lblBytes.Visible || this.inputSize.MaxValue > 512)
                    {
                        this.inputSize.Value = 1;
                    }

                    this.lblSize.Visible = true;
                    this.inputSize.Visible = true;
                    this.lblBytes.Visible = false;

                    if (this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0") || this.cmbDataType.Text == MQTTManager.Instance.FuncGetMLString.Invoke("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                    {
                        // Single-address element arrays allow up to 512 elements, and a current
                        // value of 512 or less is kept.
                        this.inputSize.MaxValue = 512;
                    }
                    else
                    {
                        // The value is reset before the maximum is lowered to 256. For example,
                        // moving from Word Array with size 300 to Double Array gives a size of 1.
                        if (this.inputSize.Value > 256)
                        {
                            this.inputSize.Value = 1;
                        }

                        this.inputSize.MaxValue = 256;
                    }
                }
                else
                {
                    // Scalar types hide the size controls, and ItemSize reports 0 for them.
                    this.lblSize.Visible = false;
                    this.inputSize.Visible = this.lblBytes.Visible = false;
                }
            }

            // An address that cannot hold the new type's count is cleared, so a stale address is
            // not kept under a different type.
            if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase.Invoke(this.txtDeviceAddress.Text, this.GetValidDeviceType(), this.GetDeviceAddressCount(), false))
            {
                this.txtDeviceAddress.Text = string.Empty;
            }

            // Runs last, after the type, size and address are all settled.
            this.UpdateDeviceAddressRange();
        }

        /// <summary>
        /// Acquire index corresponding to time format
        /// </summary>
        /// <param name="text">String of time format</param>
        /// <returns>Index corresponding to time format</returns>
        private DevComponents.AdvTree.Node GetFormatIndex(string text)
        {
            // Searches only the top level and one level of children, which matches the two-level
            // tree built in the constructor.
            for (int i = 0; i < this.cmbtrFormat.Nodes.Count; i++)
            {
                if (this.cmbtrFormat.Nodes[i].Text == text)
                {
                    return this.cmbtrFormat.Nodes[i];
                }

                for (int j = 0; j < this.cmbtrFormat.Nodes[i].Nodes.Count; j++)
                {
                    if (this.cmbtrFormat.Nodes[i].Nodes[j].Text == text)
                    {
                        return this.cmbtrFormat.Nodes[i].Nodes[j];
                    }
                }
            }

            // If nothing matches, the first child of the first group, the basic ISO 8601
            // local-seconds entry, is returned. An empty tree would fail here.
            return this.cmbtrFormat.Nodes[0].Nodes[0];
        }

        /// <summary>
        /// Occurs when Help Button is clicked.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A CancelEventArgs that contains the event data</param>
        private void InsertData_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MQTTManager.Instance.ActionHelpButtonClicked.Invoke(this, Constants.WLRMQTTHelpID.MQTTInsertDataDevice);
        }

        /// <summary>
        /// The user has pressed a key or keyboard combination.
        /// </summary>
        /// <param name="msg">The Windows System.Windows.Forms.Message to process.</param>
        /// <param name="keyData">One of the System.Windows.Forms.Keys values that represents the key to process.</param>
        /// <returns>true signifies that the key was processed by your class; false indicates that the key should be processed by the base implementation.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens the same help as the title bar help button and returns true, so the key is
            // not passed on to the focused control.
            if (keyData == Keys.F1)
            {
                // The handler ignores its arguments, so passing null here is fine.
                this.InsertData_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
