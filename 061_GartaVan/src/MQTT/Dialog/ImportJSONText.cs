/*
 * Turns JSON text, typed, inserted or loaded from a file, into rows of a tree grid under a root
 * node supplied by the caller, using the SparkPlug B folder and metric rules when the dialog is
 * built from Metrics. On OK the text is wrapped as the value of a "(root)" key and parsed.
 * AddJObject and AddJArray then walk the tokens recursively, turning each primitive into a value
 * row through GetInteger, GetFloat, GetBoolean or GetString, and each object or array into a
 * container row. String values written in the typed token form that the Insert Data button
 * produces are read back by GetDeviceFromJsonData as device references or timestamps. In SparkPlug
 * B mode the walk also totals device addresses and records metric names in fields shared across
 * the recursion, and it discards the tree when the total passes 512 or a name repeats. A
 * successful walk ends with CheckName renaming rows, and Mode must be assigned by the caller
 * beforehand because neither constructor sets it.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System;
using System.Windows.Forms;
using GartaVan.Controls.DataGridViewControlLib;
using GartaVan.Constants;
using GartaVan.MQTT.DataClasses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GartaVan.Functions;
using System.IO;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>This enables you to check the JSON format.</summary>
    public partial class ImportJSONText : Form
    {
        #region Definition of constants
        /// <summary>
        /// Selects the vertical scroll bar when passed to GetScrollPos in btnInsertData_Click.
        /// </summary>
        private const int SB_VERT = 1;
        /// <summary>
        /// Edit-control line-scroll message, sent through SendMessage after the whole text is
        /// replaced so the box scrolls back down to where it was.
        /// </summary>
        private const int EM_LINESCROLL = 0xb6;

        /// <summary>maximum number of devices for SPARKPLUGB dialog</summary>
        private const int MaxDeviceCountForSPB = 512;
        #endregion

        #region Definition of fields and properties

        /// <summary>root
        /// root node of Metric(Payload) DataGridView
        /// </summary>
        private TreeGridNode rootNode;

        /// <summary>sequence number of ID of Metric DataGridView</summary>
        private int ID;

        /// <summary>Payload class variable</summary>
        private Payload payload;

        /// <summary>Metrics class variable</summary>
        private Metrics metrics;

        /// <summary>broker type</summary>
        private MQTTBasicSettings.BrokerTypes brokerType;

        /// <summary>whether the device count exceeds the upper bound for SPARKPLUGB</summary>
        private bool IfExceedMaxDeviceCount;

        /// <summary>whether there are duplicate metric names in metrics for SPARKPLUGB</summary>
        private bool IfContainDupMetricName;

        /// <summary>the device count for SPARKPLUGB</summary>
        private int deviceCountOfSPB;

        /// <summary>a flag telling whether the node shown first</summary>
        private bool isFirstNodeOfSPB;

        /// <summary>list of metric names for SPARKPLUGB</summary>
        List<string> MetricNamesOfSPB = new List<string>();

        /// <summary>
        /// Operation mode
        /// </summary>
        public Payload.OperatingMode Mode { get; set; }


        /// <summary>the device count for SPARKPLUGB</summary>
        public int DeviceCountOfSPB
        {
            // Reading returns the running total only; the limit check runs on assignment, which
            // AddJObject and AddJArray do with += after each SparkPlug B value row.
            get { return deviceCountOfSPB; }
            set
            {
                deviceCountOfSPB = value;
                // The check runs against the total after each addition. Example: a total of 510
                // plus a Double row worth 2 gives 512 and passes, and one more Word row worth 1
                // gives 513 and trips the flag; later rows are skipped because both walk loops
                // test it.
                if (deviceCountOfSPB > MaxDeviceCountForSPB)
                {
                    // Read by btnOK_Click once the walk returns, which then clears the tree,
                    // resets the accumulators and keeps the dialog open.
                    IfExceedMaxDeviceCount = true;
                    // The message is shown here, at the row that crosses the limit, so btnOK_Click
                    // returns without a second message.
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRICS_TOTAL_DEVICE_ERROR_0"), MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>json data type used in json data</summary>
        public class JsonDataType
        {
            /// <summary>Word</summary>
            public const string Word = "Word";

            /// <summary>Integer</summary>
            public const string Integer = "Integer";

            /// <summary>Long</summary>
            public const string Long = "Long";

            /// <summary>Double</summary>
            public const string Double = "Double";

            /// <summary>Float</summary>
            public const string Float = "Float";

            /// <summary>Boolean</summary>
            public const string Boolean = "Boolean";

            /// <summary>String</summary>
            public const string String = "String";

            /// <summary>Timestamp</summary>
            public const string Timestamp = "Timestamp";

            /// <summary>Word Array</summary>
            public const string WordArray = "Word Array";

            /// <summary>Integer Array</summary>
            public const string IntegerArray = "Integer Array";

            /// <summary>Double Array</summary>
            public const string DoubleArray = "Double Array";

            /// <summary>Long Array</summary>
            public const string LongArray = "Long Array";

            /// <summary>Float Array</summary>
            public const string FloatArray = "Float Array";

            /// <summary>Boolean Array</summary>
            public const string BooleanArray = "Boolean Array";
        }
        #endregion

        #region Constructors and Event Procedure

        /// <summary>ImportJSONText Dialog constructor</summary>
        /// <param name="payload">current Payload</param>
        /// <param name="rootNode">root node of Metric DataGridView</param>
        public ImportJSONText(Payload payload, TreeGridNode rootNode)
        {
            InitializeComponent();

            // In the designer only the layout is built; the manager lookups, the stored fields and
            // the watermark below are skipped.
            if (this.DesignMode)
            {
                return;
            }

            MQTTManager.Instance.ActionUpdateFormString(this);

            // Rows are added straight into this caller-owned node, so the caller's grid holds the
            // imported rows without a copy step, and the failure paths of btnOK_Click clear all of
            // its children.
            this.rootNode = rootNode;
            // Used only by GetString, which calls payload.GetDisplayString on the non-SparkPlug B
            // path. This constructor leaves metrics null and brokerType at its default value.
            this.payload = payload;

            txtJSON.WatermarkText = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORT_JSON_TEXT_WATERMARK_TEXT_0");
        }

        /// <summary>ImportJSONText Dialog constructor for SPARKPLUGB</summary>
        /// <param name="metrics">current Metrics</param>
        /// <param name="rootNode">root node of Metrics DataGridView</param>

        public ImportJSONText(Metrics metrics, TreeGridNode rootNode)
        {
            InitializeComponent();

            MQTTManager.Instance.ActionUpdateFormString(this);

            this.rootNode = rootNode;
            // Used only by GetString for metrics.GetDisplayString on the SparkPlug B path; payload
            // stays null with this constructor.
            this.metrics = metrics;
            // This is the only place brokerType is set; every branch that chooses between metric
            // and folder rows and value, object and array rows tests it. Mode is still left for
            // the caller to assign.
            brokerType = MQTTBasicSettings.BrokerTypes.SparkPlugB;

            txtJSON.WatermarkText = MQTTManager.Instance.FuncGetMLString("MQTT_IMPORT_JSON_TEXT_WATERMARK_TEXT_0");
        }

        /// <summary>This is called when the OK button is pushed.</summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event data</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Row IDs restart at 0 on every press of OK; each Nodes.Add takes ID++, so the
                // rows of one attempt are numbered 0, 1, 2 and so on in the depth-first order they
                // are created.
                ID = 0;
                // Arms the one-time check at the top of AddJObject that wraps a bare value or
                // array at the top level of SparkPlug B input in a "(root)" folder.
                isFirstNodeOfSPB = brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB ? true : false;
                // Wrapping the text as the value of a "(root)" key lets any JSON value parse into
                // a JObject, so an object, an array or a single primitive all arrive as one
                // property. Example: the text [1,2] becomes {"(root)":[1,2]}. Text that is not
                // valid JSON throws here and ends in the catch below.
                AddJObject(rootNode, (JObject)JsonConvert.DeserializeObject("{\"(root)\":" + txtJSON.Text + "}"));

                if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    // Both flags are set during the walk by DeviceCountOfSPB and CheckMetricName,
                    // each of which has already shown its own error, so this path returns without
                    // a message and the dialog stays open for editing.
                    if (IfExceedMaxDeviceCount || IfContainDupMetricName)
                    {
                        // Discards the partial tree and every SparkPlug B accumulator, so the next
                        // press of OK starts from nothing; without these resets an earlier
                        // attempt's names would be reported as duplicates and its device total
                        // would carry over.
                        rootNode.Nodes.Clear();
                        MetricNamesOfSPB = new List<string>();
                        deviceCountOfSPB = 0;
                        IfExceedMaxDeviceCount = false;
                        IfContainDupMetricName = false;
                        return;
                    }
                }

                // Renaming runs only after the whole tree exists, because each IncrementName call
                // is given the row's parent and so sees the siblings that are already in place.
                CheckName(rootNode.Nodes);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                // Any exception from parsing, from a cast, from float.Parse or from the explicit
                // throw for unsupported tokens lands here; the partly built tree and the SparkPlug
                // B accumulators are discarded and the input is reported as invalid JSON, with the
                // dialog left open.
                rootNode.Nodes.Clear();
                MetricNamesOfSPB = new List<string>();
                deviceCountOfSPB = 0;
                IfExceedMaxDeviceCount = false;
                IfContainDupMetricName = false;
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_INVALID_JSON_0"), MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>This is called when the JSON text box have been edited.</summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event data</param>
        private void txtJSON_TextChanged(object sender, EventArgs e)
        {
            // Uses a difference in no input state because a disable button is in focus on a dialog.
            if (txtJSON.Text.Length == 0)
            {
                // Together with the Load handler, OK is usable only while the box holds at least
                // one character, whether it was typed, inserted or loaded from a file.
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }
        }

        /// <summary>This is called when the Form load.</summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event data</param>
        private void ImportJSONText_Load(object sender, EventArgs e)
        {
            //There is no input status to OK button until data is correctly entered.
            btnOK.Enabled = false;
        }

        /// <summary>This is called when the Insert Data button is pushed.</summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event data</param>
        private void btnInsertData_Click(object sender, EventArgs e)
        {
            // InsertData receives the same Mode and brokerType this dialog uses when parsing, and
            // its DataType, Data and ItemSize are turned into one quoted token below.
            using (InsertData dialog = new InsertData(Mode, brokerType))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string addData;
                    // Timestamp tokens take the form "Timestamp <zone> <format>" in quotes;
                    // dialog.Data holds the zone text and the format text separated by a comma,
                    // and each is replaced by the keyword GetDeviceFromJsonData expects.
                    if (dialog.DataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
                    {
                        // params1[0] is the zone text and params1[1] the format text from
                        // InsertData.
                        string[] params1 = dialog.Data.Split(',');
                        addData = "\"" + GetJsonDataType(dialog.DataType) + " ";
                        // The localized calendar-and-clock zone is written as the keyword
                        // "UTC_Calendar&Clock", which GetDeviceFromJsonData turns back into the
                        // same localized text.
                        if (params1[0] == MQTTManager.Instance.FuncGetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"))
                        {
                            addData += "UTC_Calendar&Clock";
                        }
                        else
                        {
                            // Any other zone is copied as displayed; on import
                            // GetDeviceFromJsonData strips the localized UTC template from it and
                            // needs an integer from -12 to 14.
                            addData += params1[0];
                        }
                        addData += " ";
                        // Each localized format name maps to the keyword that
                        // GetDeviceFromJsonData compares against, so the two chains of comparisons
                        // have to stay in step.
                        if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_0"))
                        {
                            addData += "UnixTime";
                        }
                        else if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0"))
                        {
                            addData += "UnixTimeMsec";
                        }
                        else if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0"))
                        {
                            addData += "ISO8601BasicFormat";
                        }
                        else if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0"))
                        {
                            addData += "ISO8601ExtendedFormat";
                        }
                        else if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0"))
                        {
                            addData += "ISO8601BasicFormatMsec";
                        }
                        else if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0"))
                        {
                            addData += "ISO8601ExtendedFormatMsec";
                        }
                        else if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0"))
                        {
                            addData += "ISO8601BasicFormatUTCSec";
                        }
                        else if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0"))
                        {
                            addData += "ISO8601ExtendedFormatUTCSec";
                        }
                        else if (params1[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0"))
                        {
                            addData += "ISO8601BasicFormatUTCMsec";
                        }
                        else
                        {
                            // Any format text not matched above is written as the UTC millisecond
                            // extended keyword.
                            addData += "ISO8601ExtendedFormatUTCMsec";
                        }
                        addData += "\"";
                    }
                    else
                    {
                        // Other types start as a quote, the English keyword from GetJsonDataType,
                        // a space and the data, for example "Word " followed by the device text.
                        addData = "\"" + GetJsonDataType(dialog.DataType) + " " + dialog.Data;
                        // String and the six array types carry a size as a third part, which
                        // GetDeviceFromJsonData requires to be 1 to 1023 and treats as 1 when
                        // absent. Example: a String with ItemSize 10 becomes "String <data> 10" in
                        // quotes.
                        if (dialog.DataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0")
                            || dialog.DataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0")
                            || dialog.DataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0")
                            || dialog.DataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0")
                            || dialog.DataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0")
                            || dialog.DataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0")
                            || dialog.DataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                        {
                            addData = addData + " " + dialog.ItemSize.ToString() + "\"";
                        }
                        else
                        {
                            // Single-value types end right after the data, matching the two-part
                            // form GetDeviceFromJsonData requires for them.
                            addData += "\"";
                        }
                    }

                    // The selected text counts as freed space because it is replaced. Example:
                    // MaxLength 100000, 99990 characters, no selection and a 15-character token
                    // give 100005, which is over; with 5 characters selected the sum is exactly
                    // 100000 and fits.
                    if (txtJSON.MaxLength < (txtJSON.Text.Length + addData.Length - txtJSON.SelectionLength))
                    {
                        //Truncated if the input stop's data that exceeds the maximum length.
                        if (MessageBox.Show(
                            MQTTManager.Instance.FuncGetMLString("MQTT_WARNING_CHARACTER_LIMIT_0"),
                            MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning)
                                == DialogResult.Cancel)
                        {
                            // Cancel leaves the text box unchanged.
                            return;
                        }

                        // Keeps only as many characters as the limit allows. With the 15-character
                        // example and no selection, 100000 - 99990 + 0 leaves 10 characters of the
                        // token.
                        addData = addData.Substring(0, txtJSON.MaxLength - txtJSON.Text.Length + txtJSON.SelectionLength);
                    }

                    // The caret position is saved before the edit, because assigning Text resets
                    // the selection, and it is needed to place the caret after the inserted token.
                    int offset = txtJSON.SelectionStart;
                    // Replacing the whole Text scrolls the box back to the top, so the vertical
                    // scroll position is read first and restored by the line-scroll message right
                    // after.
                    if (txtJSON.SelectionLength == 0)
                    {
                        //Inserts certain character strings because CaretPostion doesn't switch line.
                        int scrlPos = GetScrollPos(txtJSON.Handle, SB_VERT);
                        txtJSON.Text = txtJSON.Text.Insert(txtJSON.SelectionStart, addData);
                        // wParam 0 leaves the horizontal position alone, and lParam scrolls down
                        // by the saved position taken as a number of lines.
                        SendMessage(txtJSON.Handle, EM_LINESCROLL, 0, scrlPos);
                    }
                    else
                    {
                        //SelectedText does not support the limit of input length.
                        txtJSON.SelectedText = addData;
                    }
                    // Puts the caret right after the inserted text in both branches; when addData
                    // was truncated, its shorter length is used.
                    txtJSON.SelectionStart = offset + addData.Length;
                    // Returns focus from the closed InsertData dialog to the text box so typing
                    // continues at the caret.
                    txtJSON.Focus();
                }
            }
        }

        /// <summary>Gets the current scroll position.</summary>
        /// <param name="hWnd">hWnd</param>
        /// <param name="nBar">nBar</param>
        /// <returns>the current scroll position</returns>
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        /// <summary>Uses the move scroll position.</summary>
        /// <param name="hWnd">hWnd</param>
        /// <param name="wMsg">wMsg</param>
        /// <param name="wParam">wParam</param>
        /// <param name="lParam">lParam</param>
        /// <returns>.0 If the message was successfully processed. Otherwise, it's non-zero.</returns>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>This is called when the Open File button is pushed.</summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event data</param>
        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            // Errors from the file dialog or from reading the file are shown with their own
            // message, and the text box keeps its previous content.
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = MQTTManager.Instance.FuncGetMLString("FILE_TYPE_TEXTFILES");
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // ReadAllText picks the encoding from a byte order mark when present and
                        // otherwise reads UTF-8.
                        string jsonText = File.ReadAllText(dialog.FileName);
                        // A file longer than MaxLength (100000 from the designer) is offered for
                        // truncation instead of being refused; Cancel keeps the current text.
                        if (jsonText.Length > txtJSON.MaxLength)
                        {
                            if (MessageBox.Show(
                                MQTTManager.Instance.FuncGetMLString("MQTT_WARNING_CHARACTER_LIMIT_0"),
                                MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning)
                                    == DialogResult.Cancel)
                            {
                                return;
                            }

                            jsonText = jsonText.Substring(0, txtJSON.MaxLength);
                        }
                        // The loaded text replaces the whole box rather than being inserted at the
                        // caret; the TextChanged handler then enables OK if it is not empty.
                        txtJSON.Text = jsonText;
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Private methods

        /// <summary>Adds the JObject to the node.</summary>
        /// <param name="parent">Parent node. Converted the JObject first.</param>
        /// <param name="jobj">JSON Data to be added.</param>
        private void AddJObject(TreeGridNode parent, JObject jobj)
        {
            // One-time special case for SparkPlug B: btnOK_Click arms isFirstNodeOfSPB and it is
            // cleared on the first call, so nested calls never re-enter this block.
            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB && isFirstNodeOfSPB)
            {
                isFirstNodeOfSPB = false;
                // Matches only the wrapper from btnOK_Click when the user's text is not an object,
                // such as a single number, a string or an array. An object at the top falls
                // through to the loop and becomes a "(root)" folder through the Object case.
                if (jobj.Count == 1 && jobj.ContainsKey("(root)") && jobj["(root)"].Type != JTokenType.Object)
                {
                    // The folder label is formatted with jobj.Count, which is 1 on this path.
                    TreeGridNode node = parent.Nodes.Add(
                        ID++,
                        "(root)",
                        string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_FOLDER_1"), jobj.Count),
                        Metrics.FormatType.Folder,
                        true,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        0,
                        0,
                        string.Empty,
                        string.Empty);
                    // Re-wraps the top-level value as the single property "Metric", so the loop
                    // handles it like any named value. Strings are re-escaped with
                    // JsonConvert.ToString, booleans are lowercased because JValue.ToString gives
                    // "True" or "False", and numbers or arrays use their token text. Example: text
                    // 5 becomes {"Metric":5} and ["a"] becomes {"Metric":["a"]}.
                    JObject jobj2 = (JObject)JsonConvert.DeserializeObject("{\"Metric\":" + (jobj["(root)"].Type == JTokenType.String ? JsonConvert.ToString(((JValue)jobj["(root)"]).ToString()) : (jobj["(root)"].Type == JTokenType.Boolean ? ((JValue)jobj["(root)"]).ToString().ToLower() : jobj["(root)"].ToString())) + "}");
                    AddJObject(node, jobj2);
                    // The return skips the loop over the wrapper, whose single property has been
                    // handled through the recursive call under the new folder.
                    return;
                }
            }

            // Each property becomes one row under parent, in the order the properties appear in
            // the text.
            foreach (KeyValuePair<string, JToken> item in jobj)
            {
                string dataType, data, dataTypeDisplay, dataDisplay;
                bool isFixed;
                uint deviceAddressCount = 0;

                // SparkPlug B properties are added only while neither limit flag is set; once one
                // trips, the rest of the loop runs without adding rows. Other brokers always
                // process every property.
                if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB && !IfExceedMaxDeviceCount && !IfContainDupMetricName
                    || brokerType != MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    // Integer, Float, Boolean and String tokens become value rows; Array and
                    // Object tokens become container rows filled by recursion; any other token
                    // becomes a default row if it has no child values and otherwise throws, which
                    // btnOK_Click reports as invalid JSON.
                    switch (item.Value.Type)
                    {
                        case JTokenType.Integer:
                            // The type comes from the number's range; in Publish mode the number
                            // itself is kept as a fixed value, otherwise the value is empty and
                            // the row takes device addresses.
                            GetInteger(((JValue)item.Value).ToString(), out dataType, out data, out isFixed, out deviceAddressCount);
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                // SparkPlug B metric rows get a name through
                                // ConvertSparkPlugBName, a size of 1 and the localized send-only
                                // and transient-false labels; the combo-box cell in column 13 of
                                // the new row is then given a one-item list holding the value.
                                parent.Nodes.Add(
                                    ID++,
                                    ConvertSparkPlugBName(item.Key, true),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                    Metrics.FormatType.Metric,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    deviceAddressCount,
                                    1,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                                ((DataGridViewComboBoxCell)parent.Nodes[parent.Nodes.Count - 1].Cells[13]).DataSource = new List<string>() { data };
                            }
                            else
                            {
                                // Other brokers get a value row with size 0 and the key kept as
                                // written; CheckName later replaces names it rejects.
                                parent.Nodes.Add(
                                    ID++,
                                    item.Key,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                    Payload.FormatType.Value,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    deviceAddressCount,
                                    0);
                            }
                            break;
                        case JTokenType.Float:
                            // In Publish mode the value is narrowed to single precision; the
                            // SparkPlug B combo list formats it the same way through float.Parse
                            // and "G".
                            GetFloat(((JValue)item.Value).ToString(), out dataType, out data, out isFixed, out deviceAddressCount);
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    ConvertSparkPlugBName(item.Key, true),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                    Metrics.FormatType.Metric,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    deviceAddressCount,
                                    1,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                                ((DataGridViewComboBoxCell)parent.Nodes[parent.Nodes.Count - 1].Cells[13]).DataSource = new List<string>() { float.Parse(data).ToString("G") };
                            }
                            else
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    item.Key,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                    Payload.FormatType.Value,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    deviceAddressCount,
                                    0);
                            }
                            break;
                        case JTokenType.Boolean:
                            // Publish data is the localized true or false text; the SparkPlug B
                            // combo list holds it lowercased.
                            GetBoolean(((JValue)item.Value).ToString(), out dataType, out data, out isFixed, out deviceAddressCount);
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    ConvertSparkPlugBName(item.Key, true),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                    Metrics.FormatType.Metric,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    deviceAddressCount,
                                    1,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                                ((DataGridViewComboBoxCell)parent.Nodes[parent.Nodes.Count - 1].Cells[13]).DataSource = new List<string>() { data.ToLower() };
                            }
                            else
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    item.Key,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                    Payload.FormatType.Value,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    deviceAddressCount,
                                    0);
                            }
                            break;
                        case JTokenType.String:
                            int dataSize;
                            // String values may be typed tokens (see GetDeviceFromJsonData),
                            // device addresses or literal text; GetString returns the stored type
                            // and data, separate display forms, and a size.
                            GetString(((JValue)item.Value).ToString(), out dataType, out data, out isFixed, out deviceAddressCount, out dataSize, out dataTypeDisplay, out dataDisplay);
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                // The display type and data take the positions where other value
                                // rows repeat the stored ones, and the size from GetString
                                // replaces the fixed 1; no combo list is set for string rows.
                                parent.Nodes.Add(
                                    ID++,
                                    ConvertSparkPlugBName(item.Key, true),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                    Metrics.FormatType.Metric,
                                    isFixed,
                                    dataTypeDisplay,
                                    dataType,
                                    dataDisplay,
                                    data,
                                    deviceAddressCount,
                                    dataSize,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                            }
                            else
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    item.Key,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                    Payload.FormatType.Value,
                                    isFixed,
                                    dataTypeDisplay,
                                    dataType,
                                    dataDisplay,
                                    data,
                                    deviceAddressCount,
                                    dataSize);
                            }
                            break;
                        case JTokenType.Array:
                            TreeGridNode nodeArray = null;
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                // AddFixedArray first tries to store the whole array as one fixed
                                // array metric; only when it refuses is a folder added and each
                                // element walked on its own.
                                if (!AddFixedArray(parent, item))
                                {
                                    nodeArray = parent.Nodes.Add(
                                        ID++,
                                        ConvertSparkPlugBName(item.Key, false),
                                        string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_FOLDER_1"), ((JArray)item.Value).Count),
                                        Metrics.FormatType.Folder,
                                        true,
                                        string.Empty,
                                        string.Empty,
                                        string.Empty,
                                        string.Empty,
                                        0,
                                        0,
                                        string.Empty,
                                        string.Empty);
                                    AddJArray(nodeArray, (JArray)item.Value);
                                }
                            }
                            else
                            {
                                // Payload array rows carry the element count in their label and no
                                // data; their elements become children named by index in
                                // AddJArray.
                                nodeArray = parent.Nodes.Add(
                                    ID++,
                                    item.Key,
                                    string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_ARRAY_0"), ((JArray)item.Value).Count),
                                    Payload.FormatType.Array,
                                    true,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    0,
                                    0);
                                AddJArray(nodeArray, (JArray)item.Value);
                            }
                            break;
                        case JTokenType.Object:
                            TreeGridNode nodeObj = null;
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                // Objects become SparkPlug B folders or payload Object rows
                                // labelled with their property count; the recursive call after
                                // this branch adds the properties as children.
                                nodeObj = parent.Nodes.Add(
                                    ID++,
                                    ConvertSparkPlugBName(item.Key, false),
                                    string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_FOLDER_1"), ((JObject)item.Value).Count),
                                    Metrics.FormatType.Folder,
                                    true,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    0,
                                    0,
                                    string.Empty,
                                    string.Empty);
                            }
                            else
                            {
                                nodeObj = parent.Nodes.Add(
                                    ID++,
                                    item.Key,
                                    string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_OBJECT_0"), ((JObject)item.Value).Count),
                                    Payload.FormatType.Object,
                                    true,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    0,
                                    0);
                            }
                            // The recursive call shares the ID counter, the limit flags and the
                            // SparkPlug B accumulators with this level.
                            AddJObject(nodeObj, (JObject)item.Value);
                            break;
                        default:
                            // Null and the other token types without child values get the default
                            // Word row from GetDefault; a token that has child values and still
                            // reaches this case throws.
                            if (!item.Value.HasValues)
                            {
                                //when Newtonsoft.Json.Linq.JTokenType.Null, Newtonsoft.Json.Linq.JTokenType.Bytes, Newtonsoft.Json.Linq.JTokenType.Date, Newtonsoft.Json.Linq.JTokenType.Guid, Newtonsoft.Json.Linq.JTokenType.Raw, Newtonsoft.Json.Linq.JTokenType.TimeSpan, Newtonsoft.Json.Linq.JTokenType.Undefined, Newtonsoft.Json.Linq.JTokenType.Uri
                                //when null

                                GetDefault(out dataType, out data, out isFixed, out deviceAddressCount);
                                if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                                {
                                    parent.Nodes.Add(
                                        ID++,
                                        ConvertSparkPlugBName(item.Key, true),
                                        MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                        Metrics.FormatType.Metric,
                                        isFixed,
                                        dataType,
                                        dataType,
                                        data,
                                        data,
                                        deviceAddressCount,
                                        1,
                                        MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                        MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                                    ((DataGridViewComboBoxCell)parent.Nodes[parent.Nodes.Count - 1].Cells[13]).DataSource = new List<string>() { data };
                                }
                                else
                                {
                                    parent.Nodes.Add(
                                        ID++,
                                        item.Key,
                                        MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                        Payload.FormatType.Value,
                                        isFixed,
                                        dataType,
                                        dataType,
                                        data,
                                        data,
                                        deviceAddressCount,
                                        0);
                                }
                            }
                            else
                            {
                                throw new Exception();
                            }
                            break;
                    }

                    // Only value rows count toward the device total and the duplicate-name check;
                    // folders and container rows do not, and fixed arrays are name-checked inside
                    // AddFixedArray.
                    if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                    {
                        if (item.Value.Type == JTokenType.Integer || item.Value.Type == JTokenType.Float || item.Value.Type == JTokenType.Boolean || item.Value.Type == JTokenType.String)
                        {
                            // Goes through the DeviceCountOfSPB setter, so the 512 limit check and
                            // its message happen on this addition. A fixed value has a count of 0
                            // and leaves the total unchanged.
                            DeviceCountOfSPB += (int)deviceAddressCount;
                            // The row just added is the last child of parent, because the switch
                            // above added it last.
                            CheckMetricName(parent.Nodes[parent.Nodes.Count - 1]);
                        }
                    }
                }
            }
        }

        /// <summary>Adds the JArray to the node.</summary>
        /// <param name="parent">Parent node. Converted the JArray first.</param>
        /// <param name="jarray">JSON Data to be added.</param>
        private void AddJArray(TreeGridNode parent, JArray jarray)
        {
            // Mirrors AddJObject for array elements, which have no keys, so each element becomes a
            // row named after its position.
            for (int i = 0; i < jarray.Count; i++)
            {
                string dataType, data, dataTypeDisplay, dataDisplay;
                bool isFixed;
                uint count = 0;
                int size;
                // SparkPlug B names count from 1 and payload names from 0, so the third element is
                // "Metric3" in one and "[2]" in the other; these names do not go through
                // ConvertSparkPlugBName.
                string elementName = brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB ? string.Format("Metric{0}", i + 1) : string.Format(@"[{0}]", i);

                // Same gate as in AddJObject: SparkPlug B elements are skipped once either limit
                // flag is set.
                if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB && !IfExceedMaxDeviceCount && !IfContainDupMetricName
                    || brokerType != MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    switch (jarray[i].Type)
                    {
                        case JTokenType.Integer:
                            // Same integer handling as in AddJObject, with the address count kept
                            // in count.
                            GetInteger(((JValue)jarray[i]).ToString(), out dataType, out data, out isFixed, out count);
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                    Metrics.FormatType.Metric,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    count,
                                    1,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                                ((DataGridViewComboBoxCell)parent.Nodes[parent.Nodes.Count - 1].Cells[13]).DataSource = new List<string>() { data };
                            }
                            else
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                    Payload.FormatType.Value,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    count,
                                    0);
                            }
                            break;
                        case JTokenType.Float:
                            GetFloat(((JValue)jarray[i]).ToString(), out dataType, out data, out isFixed, out count);
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                    Metrics.FormatType.Metric,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    count,
                                    1,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                                ((DataGridViewComboBoxCell)parent.Nodes[parent.Nodes.Count - 1].Cells[13]).DataSource = new List<string>() { float.Parse(data).ToString("G") };
                            }
                            else
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                    Payload.FormatType.Value,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    count,
                                    0);
                            }
                            break;
                        case JTokenType.Boolean:
                            GetBoolean(((JValue)jarray[i]).ToString(), out dataType, out data, out isFixed, out count);
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                    Metrics.FormatType.Metric,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    count,
                                    1,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                                ((DataGridViewComboBoxCell)parent.Nodes[parent.Nodes.Count - 1].Cells[13]).DataSource = new List<string>() { data.ToLower() };
                            }
                            else
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                    Payload.FormatType.Value,
                                    isFixed,
                                    dataType,
                                    dataType,
                                    data,
                                    data,
                                    count,
                                    0);
                            }
                            break;
                        case JTokenType.String:
                            GetString(((JValue)jarray[i]).ToString(), out dataType, out data, out isFixed, out count, out size, out dataTypeDisplay, out dataDisplay);
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                    Metrics.FormatType.Metric,
                                    isFixed,
                                    dataTypeDisplay,
                                    dataType,
                                    dataDisplay,
                                    data,
                                    count,
                                    size,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                            }
                            else
                            {
                                parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                    Payload.FormatType.Value,
                                    isFixed,
                                    dataTypeDisplay,
                                    dataType,
                                    dataDisplay,
                                    data,
                                    count,
                                    size);
                            }
                            break;
                        case JTokenType.Array:
                            TreeGridNode nodeArray = null;
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                // A nested array goes through AddFixedArray under the element's
                                // generated name. Example: a nested [1,2] at index 0 becomes one
                                // Integer Array metric named "Metric1".
                                if (!AddFixedArray(parent, new KeyValuePair<string, JToken>(elementName, (JArray)jarray[i])))
                                {
                                    nodeArray = parent.Nodes.Add(
                                        ID++,
                                        elementName,
                                        string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_FOLDER_1"), ((JArray)jarray[i]).Count),
                                        Metrics.FormatType.Folder,
                                        true,
                                        string.Empty,
                                        string.Empty,
                                        string.Empty,
                                        string.Empty,
                                        0,
                                        0,
                                        string.Empty,
                                        string.Empty);
                                    AddJArray(nodeArray, (JArray)jarray[i]);
                                }
                            }
                            else
                            {
                                nodeArray = parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_ARRAY_0"), ((JArray)jarray[i]).Count),
                                    Payload.FormatType.Array,
                                    true,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    0,
                                    0);
                                AddJArray(nodeArray, (JArray)jarray[i]);
                            }
                            break;
                        case JTokenType.Object:
                            TreeGridNode nodeObj = null;
                            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                            {
                                nodeObj = parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_FOLDER_1"), ((JObject)jarray[i]).Count),
                                    Metrics.FormatType.Folder,
                                    true,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    0,
                                    0,
                                    string.Empty,
                                    string.Empty);
                            }
                            else
                            {
                                nodeObj = parent.Nodes.Add(
                                    ID++,
                                    elementName,
                                    string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_OBJECT_0"), ((JObject)jarray[i]).Count),
                                    Payload.FormatType.Object,
                                    true,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    0,
                                    0);
                            }
                            AddJObject(nodeObj, (JObject)jarray[i]);
                            break;
                        default:
                            // As in AddJObject, tokens without child values get the default row
                            // and any other token throws.
                            if (!jarray[i].HasValues)
                            {
                                //when Newtonsoft.Json.Linq.JTokenType.Null, Newtonsoft.Json.Linq.JTokenType.Bytes, Newtonsoft.Json.Linq.JTokenType.Date, Newtonsoft.Json.Linq.JTokenType.Guid, Newtonsoft.Json.Linq.JTokenType.Raw, Newtonsoft.Json.Linq.JTokenType.TimeSpan, Newtonsoft.Json.Linq.JTokenType.Undefined, Newtonsoft.Json.Linq.JTokenType.Uri
                                //when null

                                GetDefault(out dataType, out data, out isFixed, out count);
                                if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                                {
                                    parent.Nodes.Add(
                                        ID++,
                                        elementName,
                                        MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                                        Metrics.FormatType.Metric,
                                        isFixed,
                                        dataType,
                                        dataType,
                                        data,
                                        data,
                                        count,
                                        1,
                                        MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                                        MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                                    ((DataGridViewComboBoxCell)parent.Nodes[parent.Nodes.Count - 1].Cells[13]).DataSource = new List<string>() { data };
                                }
                                else
                                {
                                    parent.Nodes.Add(
                                        ID++,
                                        elementName,
                                        MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0"),
                                        Payload.FormatType.Value,
                                        isFixed,
                                        dataType,
                                        dataType,
                                        data,
                                        data,
                                        count,
                                        0);
                                }
                            }
                            else
                            {
                                throw new Exception();
                            }
                            break;
                    }

                    if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                    {
                        // Only value elements add to the device total and are checked for
                        // duplicate names, exactly as in AddJObject.
                        if (jarray[i].Type == JTokenType.Integer || jarray[i].Type == JTokenType.Float || jarray[i].Type == JTokenType.Boolean || jarray[i].Type == JTokenType.String)
                        {
                            DeviceCountOfSPB += (int)count;
                            CheckMetricName(parent.Nodes[parent.Nodes.Count - 1]);
                        }
                    }
                }
            }
        }

        /// <summary>Creates a partial string that masks the leading NULL terminated character.</summary>
        /// <param name="str">String that you want to allow the expression</param>
        /// <returns>A string that masks the leading NULL terminated character</returns>
        private string SubstringNull(string str)
        {
            // mask the leading NULL terminated character
            for (int i = 0; i < str.Length; i++)
            {
                // Cuts the string at the first NUL character; text without one comes back
                // unchanged. Example: "ab\0cd" gives "ab", and "\0x" gives an empty string, which
                // CheckName replaces with a default name.
                if (str[i] == (char)0)
                {
                    str = str.Substring(0, i);
                    break;
                }
            }
            return str;
        }

        /// <summary>Checking node names and force conversion of invalid characters.</summary>
        /// <param name="nodes">Root node.</param>
        private void CheckName(TreeGridNodeCollection nodes)
        {
            // Walks the tree depth first: each row is renamed and then its children, so a child is
            // renamed after its parent.
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeGridNode node = nodes[i];
                if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    // In SparkPlug B mode column 3 holds a Metrics.FormatType; folders fall back
                    // to the name "Folder" and all other rows to "Metric".
                    if ((Metrics.FormatType)node.Cells[3].Value == Metrics.FormatType.Folder)
                    {
                        CheckMetricName(node, node.Parent, "Folder");
                    }
                    else
                    {
                        CheckMetricName(node, node.Parent, "Metric");
                    }
                }
                else
                {
                    // For other brokers column 3 holds a Payload.FormatType; Object and Array rows
                    // fall back to their kind's name and all other rows to "Value".
                    switch ((Payload.FormatType)node.Cells[3].Value)
                    {
                        case Payload.FormatType.Object:
                            CheckName(node, node.Parent, "Object");
                            break;
                        case Payload.FormatType.Array:
                            CheckName(node, node.Parent, "Array");
                            break;
                        default:
                            CheckName(node, node.Parent, "Value");
                            break;
                    }
                }
                if (node.Nodes.Count != 0)
                {
                    CheckName(node.Nodes);
                }
            }
        }

        /// <summary>Checking node names and force conversion of invalid characters.</summary>
        /// <param name="node">Check target node</param>
        /// <param name="parent">Parent node of target node</param>
        /// <param name="def">New name</param>
        private void CheckName(TreeGridNode node, TreeGridNode parent, string def)
        {
            //Change the invalid character name and name notation to the new attention name.
            string nodeName = node.Cells[1].Value.ToString();
            // Column 1 holds the row name. After cutting at a NUL, the name goes through
            // Payload.IncrementName with the parent and the row itself, and the result is written
            // back below.
            nodeName = Payload.IncrementName(parent, SubstringNull(nodeName), node);

            // An empty result, or one whose Payload.CalcString measure exceeds 255, is replaced by
            // the default name passed in, again through IncrementName.
            if (nodeName.Length == 0 || Payload.CalcString(nodeName) > 255)
            {
                nodeName = Payload.IncrementName(parent, def, node);
            }
            node.Cells[1].Value = nodeName;
        }

        /// <summary>Checking node names and force conversion of invalid characters for SPARKPLUGB.</summary>
        /// <param name="node">Check target node</param>
        /// <param name="parent">Parent node of target node</param>
        /// <param name="def">New name</param>
        private void CheckMetricName(TreeGridNode node, TreeGridNode parent, string def)
        {
            //Change the invalid character name and name notation to the new attention name.
            string nodeName = node.Cells[1].Value.ToString();
            // Same steps as the payload rename but through Metrics.IncrementName.
            nodeName = Metrics.IncrementName(parent, SubstringNull(nodeName), node);

            // Here the limit is 255 UTF-8 bytes. Example: 100 characters of three bytes each give
            // 300 bytes, so the row falls back to "Metric" or "Folder".
            if (nodeName.Length == 0 || Encoding.UTF8.GetBytes(nodeName).Length > 255)
            {
                nodeName = Metrics.IncrementName(parent, def, node);
            }
            node.Cells[1].Value = nodeName;
        }

        /// <summary>Check string data stored in metrics.</summary>
        /// <param name="data">string data from JSON format</param>
        /// <returns>modified string</returns>
        private string CheckStringData(string data)
        {
            // Literal string values are cut at the first NUL before being measured.
            data = SubstringNull(data);
            // SparkPlug B measures UTF-8 bytes and other brokers use Payload.CalcString; either
            // way a size over 1023 empties the value rather than truncating it. Example: 1024
            // ASCII characters in SparkPlug B measure 1024 bytes and become an empty string.
            int size = brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB ? Encoding.UTF8.GetBytes(data).Length : Payload.CalcString(data);
            if (size > 1023)
            {
                data = string.Empty;
            }
            return data;
        }

        /// <summary>Acquires the number of device addresses occupied from data type etc.</summary>
        /// <param name="dataType">Data type</param>
        /// <param name="isFixed">Whether it is a fixed value</param>
        /// <param name="size">string size or array size</param>
        /// <returns>Number of device addresses to occupy</returns>
        private uint GetDeviceAddressCount(string dataType, bool isFixed, uint size = 0)
        {
            // Counts the device addresses a row occupies; timestamps and fixed values take none.
            if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                return 0;
            }

            if (isFixed)
            {
                return 0;
            }

            // Boolean, Word and Integer take one address; Double, Long and Float take two.
            if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0")
                || dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD")
                || dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER"))
            {
                return 1;
            }
            if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE")
                || dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG")
                || dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"))
            {
                return 2;
            }

            // Array types scale with the element count: one address per element for word, integer
            // and boolean arrays, two for double, long and float arrays. Example: a Float Array of
            // 10 takes 20.
            if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0")
                || dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0")
                || dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
            {
                return (uint)size;
            }
            if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0")
                || dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0")
                || dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
            {
                return 2 * (uint)size;
            }

            // Everything else, including a non-fixed String, takes one; GetDeviceFromJsonData
            // replaces the String count with half the size rounded up.
            return 1;
        }

        /// <summary>Gets the number.</summary>
        /// <param name="num">integer string</param>
        /// <returns>the data type</returns>
        private string GetDataTypeFromNumber(string num)
        {
            ushort u16;
            // Picks the narrowest type in a set order, unsigned before signed at each width.
            // Example: "300" gives Word, "-5" Integer, "70000" the Double type string and "-40000"
            // Long; so 0 to 32767 always come out as Word, never Integer.
            if (ushort.TryParse(num, out u16))
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD");
            }

            short s16;
            if (short.TryParse(num, out s16))
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER");
            }

            uint u32;
            if (uint.TryParse(num, out u32))
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE");
            }

            int s32;
            if (int.TryParse(num, out s32))
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG");
            }

            // Integers outside the 32-bit ranges are left to
            // CommonGlobalFunctions.IsFloatingPointValue; if that rejects them too, the empty
            // result makes GetInteger fall back.
            if (CommonGlobalFunctions.IsFloatingPointValue(num))
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT");
            }

            return string.Empty;
        }

        /// <summary>Gets the fixed device address.</summary>
        /// <param name="dataType">the data type</param>
        /// <param name="data">device data</param>
        /// <param name="isFixed">Whether it is a fixed value</param>
        /// <param name="deviceAddressCount">the number of device address</param>
        private void GetDefault(out string dataType, out string data, out bool isFixed, out uint deviceAddressCount)
        {
            // The default is the number 0, which GetDataTypeFromNumber types as Word. In Publish
            // mode that gives fixed data "0" and no addresses; otherwise empty data, not fixed,
            // one address.
            GetInteger("0", out dataType, out data, out isFixed, out deviceAddressCount);
        }

        /// <summary>Gets the integer device address.</summary>
        /// <param name="value">value in a string</param>
        /// <param name="dataType">the data type</param>
        /// <param name="data">device data</param>
        /// <param name="isFixed">Whether it is a fixed value</param>
        /// <param name="deviceAddressCount">the number of device address</param>
        private void GetInteger(string value, out string dataType, out string data, out bool isFixed, out uint deviceAddressCount)
        {
            dataType = GetDataTypeFromNumber(value);

            // In Publish mode the number itself becomes a fixed value of its derived type; a
            // number with no type falls back to the Publish default, a fixed Word "0".
            if (Mode == Payload.OperatingMode.Publish)
            {
                if (!string.IsNullOrEmpty(dataType))
                {
                    data = value;
                    isFixed = true;
                }
                else
                {
                    GetDefault(out dataType, out data, out isFixed, out deviceAddressCount);
                }
            }
            else
            {
                // In other modes no value is kept, only the type, which decides the address count;
                // an untyped number is treated as Word. Example: "70000" gives the Double type
                // string and two addresses.
                if (string.IsNullOrEmpty(dataType))
                {
                    dataType = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD");
                }
                data = string.Empty;
                isFixed = false;
            }
            // Computed on every path; after the GetDefault fallback this gives the same count
            // GetDefault already set.
            deviceAddressCount = GetDeviceAddressCount(dataType, isFixed);
        }

        /// <summary>Gets the floating point device address.</summary>
        /// <param name="value">value in a string</param>
        /// <param name="dataType">the data type</param>
        /// <param name="data">device data</param>
        /// <param name="isFixed">Whether it is a fixed value</param>
        /// <param name="deviceAddressCount">the number of device address</param>
        private void GetFloat(string value, out string dataType, out string data, out bool isFixed, out uint deviceAddressCount)
        {
            // Every JSON float is typed Float, whatever its magnitude.
            dataType = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT");

            if (Mode == Payload.OperatingMode.Publish)
            {
                if (CommonGlobalFunctions.IsFloatingPointValue(value))
                {
                    // Narrows to single precision and reformats with "G", so the stored text can
                    // differ from the JSON text when the value has more digits than a float holds.
                    data = float.Parse(value).ToString("G");
                    isFixed = true;
                }
                else
                {
                    // A value the helper rejects becomes the default fixed Word "0".
                    GetDefault(out dataType, out data, out isFixed, out deviceAddressCount);
                }
            }
            else
            {
                // Non-Publish float rows keep no value and take two addresses.
                data = string.Empty;
                isFixed = false;
            }
            deviceAddressCount = GetDeviceAddressCount(dataType, isFixed);
        }
        /// <summary>Gets the boolean device address.</summary>
        /// <param name="value">value in a string</param>
        /// <param name="dataType">the data type</param>
        /// <param name="data">device data</param>
        /// <param name="isFixed">Whether it is a fixed value</param>
        /// <param name="deviceAddressCount">the number of device address</param>
        private void GetBoolean(string value, out string dataType, out string data, out bool isFixed, out uint deviceAddressCount)
        {
            dataType = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0");

            if (Mode == Payload.OperatingMode.Publish)
            {
                // value comes from JValue.ToString, which gives "True" or "False", both accepted
                // by bool.Parse; the stored data is the localized true or false text.
                if (bool.Parse(value))
                {
                    data = MQTTManager.Instance.FuncGetMLString("TRUE_0");
                }
                else
                {
                    data = MQTTManager.Instance.FuncGetMLString("FALSE_0");
                }
                isFixed = true;
            }
            else
            {
                // Non-Publish boolean rows keep no value and take one address.
                data = string.Empty;
                isFixed = false;
            }
            deviceAddressCount = GetDeviceAddressCount(dataType, isFixed);
        }

        /// <summary>Gets the string device address.</summary>
        /// <param name="value">value in a string</param>
        /// <param name="dataType">the data type</param>
        /// <param name="data">device data</param>
        /// <param name="isFixed">Whether it is a fixed value</param>
        /// <param name="deviceAddressCount">the number of device address</param>
        /// <param name="size">size of string or array</param>
        /// <param name="dataTypeDisplay">data type for display</param>
        /// <param name="dataDisplay">device data for display</param>
        private void GetString(string value, out string dataType, out string data, out bool isFixed, out uint deviceAddressCount, out int size, out string dataTypeDisplay, out string dataDisplay)
        {
            // These defaults describe a fixed, empty String of size 1 with no addresses.
            // GetDeviceFromJsonData writes its ref parameters only when it returns true, so on
            // false these values are what the branch below starts from.
            dataType = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0");
            data = string.Empty;
            deviceAddressCount = 0;
            isFixed = true;
            size = 1;

            // A string that reads as a typed token such as "Word <address>" or "Timestamp <zone>
            // <format>" takes everything from the token; anything else is treated below as a
            // device address or literal text.
            if (GetDeviceFromJsonData(value, ref dataType, ref data, ref deviceAddressCount, ref size, ref isFixed) == false)
            {
                if (Mode == Payload.OperatingMode.Publish)
                {
                    // In Publish mode a string accepted as an address of a non-internal device is
                    // stored as the tag name produced by the manager's conversion and marked not
                    // fixed.
                    if (MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(value, WLRDeviceType.NotInternal, 2, false)) //external device
                    {
                        // remove duplicate string
                        data = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(MQTTManager.Instance.FuncProcessTagName(value));
                        isFixed = false;
                    }
                    else
                    {
                        // Otherwise the text is a literal: cut at a NUL, emptied if over 1023, and
                        // in SparkPlug B its size becomes its UTF-8 byte count. Example: "héllo"
                        // takes 6 bytes, so size 6.
                        data = CheckStringData(value);
                        if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                        {
                            size = Encoding.UTF8.GetBytes(data).Length;
                        }
                        isFixed = true;
                    }
                }
                else
                {
                    // Outside Publish only a valid address is kept; any other text leaves the data
                    // empty.
                    if (MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(value, WLRDeviceType.NotInternal, 2, false))
                    {
                        // remove duplicate string
                        data = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(MQTTManager.Instance.FuncProcessTagName(value));
                    }
                    else
                    {
                        data = string.Empty;
                    }
                    isFixed = false;
                }
                // Only the non-token paths are counted here, since a parsed token already set its
                // count. A literal string is fixed and takes 0; an address string is not fixed and
                // takes 1.
                deviceAddressCount = GetDeviceAddressCount(dataType, isFixed);
            }

            // The stored type and data are kept apart from their display copies; the display pair
            // is then rewritten by the broker's GetDisplayString from fixedness, address count and
            // size.
            dataTypeDisplay = dataType;
            data = MQTTManager.Instance.FuncGetDataForDisplayInPayloadDgv(data, dataType, isFixed);
            dataDisplay = data;
            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                // Uses metrics, which only the SparkPlug B constructor sets; the other branch uses
                // payload, which only the first constructor sets.
                metrics.GetDisplayString(isFixed, ref dataTypeDisplay, ref dataDisplay, deviceAddressCount, size, null);
            }
            else
            {
                payload.GetDisplayString(isFixed, ref dataTypeDisplay, ref dataDisplay, deviceAddressCount, size);
            }
        }

        /// <summary>Gets the data type used in json data format.</summary>
        /// <param name="dataType">the data type</param>
        /// <returns>the data type used in json data format</returns>
        private string GetJsonDataType(string dataType)
        {
            // Maps a localized type name from InsertData to the English keyword that GetDataType
            // maps back, so the two methods are inverses over these 14 types. An unknown name
            // gives an empty keyword.
            if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD"))
            {
                return "Word";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER"))
            {
                return "Integer";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE"))
            {
                return "Double";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG"))
            {
                return "Long";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"))
            {
                return "Float";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
            {
                return "Boolean";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
            {
                return "String";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                return "Timestamp";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0"))
            {
                return "Word Array";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"))
            {
                return "Integer Array";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0"))
            {
                return "Double Array";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0"))
            {
                return "Long Array";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
            {
                return "Float Array";
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
            {
                return "Boolean Array";
            }
            return string.Empty;
        }

        /// <summary>Gets the data type.</summary>
        /// <param name="jsonDataType">the data type used in json data format</param>
        /// <returns>the data type</returns>
        private string GetDataType(string jsonDataType)
        {
            // Comparison ignores case, so "word", "WORD" and "Word" all map to the Word type;
            // array keywords keep their space, as in "word array". An unknown keyword gives an
            // empty result, which makes GetDeviceFromJsonData reject the token.
            if (jsonDataType.ToLowerInvariant() == JsonDataType.Integer.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.Double.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.Long.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.Float.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.Boolean.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.String.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.Word.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.Timestamp.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.WordArray.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.IntegerArray.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.DoubleArray.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.LongArray.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.FloatArray.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0");
            }
            else if (jsonDataType.ToLowerInvariant() == JsonDataType.BooleanArray.ToLowerInvariant())
            {
                return MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0");
            }
            return string.Empty;
        }

        /// <summary>Gets the device data from the json data.</summary>
        /// <param name="value">string in JSON format</param>
        /// <param name="dataType">the data type of the device</param>
        /// <param name="data">the data of the device</param>
        /// <param name="count">the number of the device used</param>
        /// <param name="size">number of string or array</param>
        /// <param name="isFixed">fixed value</param>
        /// <returns>whether get the device</returns>
        private bool GetDeviceFromJsonData(string value, ref string dataType, ref string data, ref uint count, ref int size, ref bool isFixed)
        {
            // Splits on single spaces and then drops the empty parts left by repeated spaces.
            // Example: "Word  X" gives "Word", "", "X" and then "Word", "X".
            List<string> splittedData = new List<string>(value.Split(' '));

            // Walking backwards keeps the indexes of parts not yet visited valid while parts are
            // removed.
            for (int i = splittedData.Count - 1; 0 <= i; i--)
            {
                if (splittedData[i].Length == 0)
                {
                    splittedData.Remove(splittedData[i]);
                }
            }

            string jsonDataType;
            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                // SparkPlug B array keywords are two words, so a four- or five-part token whose
                // first two parts form one of them is folded into three parts: type, address and
                // size.
                if (splittedData.Count == 4 || splittedData.Count == 5)
                {
                    string sDType = splittedData[0] + " " + splittedData[1];
                    if (sDType == JsonDataType.WordArray ||
                        sDType == JsonDataType.IntegerArray ||
                        sDType == JsonDataType.DoubleArray ||
                        sDType == JsonDataType.LongArray ||
                        sDType == JsonDataType.FloatArray ||
                        sDType == JsonDataType.BooleanArray)
                    {
                        splittedData[0] = sDType;
                        // With five parts the third and fourth are joined without a space into the
                        // address. Example: "Word Array A B 10" becomes "Word Array", "AB", "10",
                        // and "Word Array X 10" becomes "Word Array", "X", "10".
                        if (splittedData.Count == 5)
                        {
                            splittedData[1] = splittedData[2] + splittedData[3];
                            splittedData[2] = splittedData[4];
                        }
                        else
                        {
                            splittedData[1] = splittedData[2];
                            splittedData[2] = splittedData[3];
                        }
                        // Drops the trailing parts left over after the shift.
                        splittedData = splittedData.GetRange(0, 3);
                    }
                }
            }

            // An empty or all-space string is not a token.
            if (splittedData.Count == 0)
            {
                return false;
            }
            jsonDataType = splittedData[0];
            string dataType2 = GetDataType(jsonDataType);
            // A first word that is not a type keyword means the string is plain text, as with
            // "hello world".
            if (string.IsNullOrEmpty(dataType2))
            {
                return false;
            }

            if (dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                // Timestamp tokens need a zone and a format after the keyword; a fourth part is
                // accepted and ignored.
                if (splittedData.Count != 3 && splittedData.Count != 4)
                {
                    return false;
                }

                string data2 = string.Empty;
                if (splittedData[1] == "UTC_Calendar&Clock")
                {
                    data2 = MQTTManager.Instance.FuncGetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0");
                }
                else
                {
                    int timezone;
                    // Any other zone must become an integer once the localized UTC template,
                    // formatted with an empty offset, is removed from it.
                    if (!int.TryParse(splittedData[1].Replace(string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_UTC_0"), string.Empty), string.Empty), out timezone))
                    {
                        return false;
                    }
                    // Only offsets from -12 to +14 are accepted.
                    if (timezone < -12 || 14 < timezone)
                    {
                        return false;
                    }
                    // The offset is written back through the same template, with an explicit "+"
                    // for zero and positive offsets, so 9 and +9 both become the "+9" form and -5
                    // stays "-5".
                    if (timezone < 0)
                    {
                        data2 = string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_UTC_0"), timezone);
                    }
                    else
                    {
                        data2 = string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_UTC_0"), "+" + timezone);
                    }
                }
                // The format keyword must match one of the ten keywords btnInsertData_Click
                // writes; its localized name is appended after a comma, giving the "zone,format"
                // layout that btnInsertData_Click splits from InsertData.
                if (splittedData[2] == "UnixTime")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_0");
                }
                else if (splittedData[2] == "UnixTimeMsec")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0");
                }
                else if (splittedData[2] == "ISO8601BasicFormat")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0");
                }
                else if (splittedData[2] == "ISO8601ExtendedFormat")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0");
                }
                else if (splittedData[2] == "ISO8601BasicFormatMsec")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0");
                }
                else if (splittedData[2] == "ISO8601ExtendedFormatMsec")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0");
                }
                else if (splittedData[2] == "ISO8601BasicFormatUTCSec")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0");
                }
                else if (splittedData[2] == "ISO8601ExtendedFormatUTCSec")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0");
                }
                else if (splittedData[2] == "ISO8601BasicFormatUTCMsec")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0");
                }
                else if (splittedData[2] == "ISO8601ExtendedFormatUTCMsec")
                {
                    data2 += "," + MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_MSEC_0");
                }
                else
                {
                    return false;
                }

                // A Publish timestamp is a fixed value holding zone and format; in other modes it
                // becomes an unfixed String with empty data. Either way it takes no device
                // addresses.
                if (Mode == Payload.OperatingMode.Publish)
                {
                    isFixed = true;
                    dataType = dataType2;
                    data = data2;
                }
                else
                {
                    isFixed = false;
                    dataType = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0");
                    data = string.Empty;
                }
                count = 0;
            }
            else
            {
                // Except for SparkPlug B array tokens, the parts are passed through the manager's
                // FuncFormatJsonForNV4Device, and the checks below apply to what it returns.
                if (brokerType != MQTTBasicSettings.BrokerTypes.SparkPlugB ||
                    !(splittedData[0] == JsonDataType.WordArray || splittedData[0] == JsonDataType.IntegerArray || splittedData[0] == JsonDataType.DoubleArray || splittedData[0] == JsonDataType.LongArray || splittedData[0] == JsonDataType.FloatArray || splittedData[0] == JsonDataType.BooleanArray))
                {
                    splittedData = MQTTManager.Instance.FuncFormatJsonForNV4Device(splittedData);
                }

                // From here a typed token must be a type and an address, optionally followed by a
                // size.
                if (splittedData.Count != 2 && splittedData.Count != 3)
                {
                    return false;
                }

                int dataSize = 0;
                // String and array tokens take an optional size of 1 to 1023, defaulting to 1; a
                // size that is not an integer or lies outside that range rejects the token.
                if (dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0")
                    || dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0")
                    || dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0")
                    || dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0")
                    || dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0")
                    || dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0")
                    || dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                {
                    if (splittedData.Count == 3)
                    {
                        if (!int.TryParse(splittedData[2], out dataSize))
                        {
                            return false;
                        }
                        if (dataSize < 1 || 1023 < dataSize)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        dataSize = 1;
                    }
                }
                else
                {
                    // Single-value types get size 1 in SparkPlug B (0 otherwise) and may not carry
                    // a size part.
                    if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                    {
                        dataSize = 1;
                    }
                    if (splittedData.Count != 2)
                    {
                        return false;
                    }
                }

                // Boolean and Boolean Array tokens are checked as internal device addresses, all
                // others as non-internal ones.
                WLRDeviceType deviceType = WLRDeviceType.NotInternal;
                if (dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0")
                    || dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
                {
                    deviceType = WLRDeviceType.Internal;
                }

                // The address count comes from GetDeviceAddressCount as if not fixed; a String
                // instead takes one address per two characters, rounded up. Example: a String of
                // size 11 takes 6 and a Double Array of 4 takes 8.
                uint addCount = GetDeviceAddressCount(dataType2, false, (uint)dataSize);
                if (dataType2 == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
                {
                    addCount = (uint)Math.Ceiling((double)dataSize / 2);
                }
                // The address must be valid for the whole run of addresses the type needs;
                // otherwise the token is rejected and GetString falls back to its own address and
                // literal handling.
                if (MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(splittedData[1], deviceType, addCount, false) == false)
                {
                    return false;
                }

                // Outputs are written only here and at the end of the timestamp branch, after
                // every check has passed, so a false return leaves the caller's values untouched.
                // A typed token always gives a non-fixed row whose data is the allocation number
                // converted from the address text.
                dataType = dataType2;
                data = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(splittedData[1]);
                count = addCount;
                size = dataSize;
                isFixed = false;
            }

            return true;
        }

        /// <summary>Add JArray as fixed value.</summary>
        /// <param name="node">parent node</param>
        /// <param name="JPair">pair of name and array</param>
        /// <returns>whether JArray is added as fixed value</returns>
        private bool AddFixedArray(TreeGridNode node, KeyValuePair<string, JToken> JPair)
        {
            // Decides whether a SparkPlug B array can be stored as one fixed array metric.
            // ifIntArray starts true and doubles as the result; the four range flags start true
            // and each turns false for good at the first integer that does not parse into its
            // type.
            JTokenType itemType = JTokenType.None;
            bool ifIntArray = true;
            bool ifFloatArray = false;
            bool ifBoolArray = false;
            bool ifUInt16 = true;
            bool ifInt16 = true;
            bool ifUInt32 = true;
            bool ifInt32 = true;
            UInt16 u16value = 0;
            Int16 s16value = 0;
            UInt32 u32value = 0;
            Int32 s32value = 0;
            string fixedDataType = null;
            StringBuilder sbValue = new StringBuilder();
            List<string> sl = new List<string>();

            JArray ja = (JArray)JPair.Value;
            // An empty array takes the else branch at the end and becomes an Integer Array holding
            // one "0".
            if (ja.Count > 0)
            {
                for (int i = 0; i < ja.Count; i++)
                {
                    if (itemType == JTokenType.None)
                    {
                        // The first element's type sets the kind every later element must match.
                        itemType = ja[i].Type;
                    }

                    // Integers and floats may be mixed, and booleans must all be booleans. A
                    // string, object, array or null element, or a kind mismatch, stops the scan
                    // and the array is refused.
                    if ((itemType == JTokenType.Integer || itemType == JTokenType.Float) && (ja[i].Type == JTokenType.Integer || ja[i].Type == JTokenType.Float)
                        || itemType == JTokenType.Boolean && ja[i].Type == JTokenType.Boolean)
                    {
                        if (ja[i].Type == JTokenType.Boolean)
                        {
                            ifBoolArray = true;
                        }
                        else if (ja[i].Type == JTokenType.Float)
                        {
                            ifFloatArray = true;
                        }
                        else if (!ifBoolArray && !ifFloatArray && ja[i].Type == JTokenType.Integer)
                        {
                            ifUInt16 = ifUInt16 ? ushort.TryParse(ja[i].ToString(), out u16value) : ifUInt16;
                            ifInt16 = ifInt16 ? Int16.TryParse(ja[i].ToString(), out s16value) : ifInt16;
                            ifUInt32 = ifUInt32 ? uint.TryParse(ja[i].ToString(), out u32value) : ifUInt32;
                            ifInt32 = ifInt32 ? Int32.TryParse(ja[i].ToString(), out s32value) : ifInt32;
                        }
                    }
                    else
                    {
                        ifIntArray = false;
                        break;
                    }

                    // Each accepted element is appended to the comma-separated data and to the
                    // combo list; booleans come out as "true" or "false", and from the first float
                    // on values are reformatted through float.Parse with "G". Example: [1, 2.5, 3]
                    // gives "1, 2.5, 3".
                    sbValue.Append(!ifFloatArray ? ((JValue)ja[i]).ToString().ToLower() : float.Parse(((JValue)ja[i]).ToString()).ToString("G"));
                    if (i < ja.Count - 1)
                    {
                        sbValue.Append(", ");
                    }
                    sl.Add(!ifFloatArray ? ((JValue)ja[i]).ToString().ToLower() : float.Parse(((JValue)ja[i]).ToString()).ToString("G"));
                }
                // Range flags pick the narrowest array type: values 0 to 32767 give Integer Array,
                // [1, -5] Integer Array, [1, 40000] Word Array, [1, 70000] and [-1, 40000] Long
                // Array, [1, 3000000000] Double Array; [-1, 3000000000] matches no rule. Range
                // flags are only updated until a float appears, after which the array is a Float
                // Array.
                if (ifIntArray)
                {
                    if (ifBoolArray)
                    {
                        fixedDataType = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0");
                    }
                    else if (ifFloatArray)
                    {
                        fixedDataType = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0");
                    }
                    else if (!ifUInt16 && !ifInt16 && !ifUInt32 && ifInt32)
                    {
                        fixedDataType = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0");
                    }
                    else if (!ifUInt16 && ifInt16 && !ifUInt32 && ifInt32)
                    {
                        fixedDataType = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0");
                    }
                    else if (ifUInt16 && ifInt16 && ifUInt32 && ifInt32)
                    {
                        fixedDataType = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0");
                    }
                    else if (ifUInt16 && !ifInt16 && ifUInt32 && ifInt32)
                    {
                        fixedDataType = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0");
                    }
                    else if (!ifUInt16 && !ifInt16 && ifUInt32 && ifInt32)
                    {
                        fixedDataType = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0");
                    }
                    else if (!ifUInt16 && !ifInt16 && ifUInt32 && !ifInt32)
                    {
                        fixedDataType = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0");
                    }
                    // No match means the array is refused, and AddJObject or AddJArray builds a
                    // folder from it instead.
                    if (fixedDataType != null)
                    {
                        // The fixed metric keeps JPair.Key as given, takes no device addresses and
                        // records the element count as its size; column 13's combo list gets every
                        // element's text.
                        node.Nodes.Add(
                            ID++,
                            JPair.Key,
                            MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                            Metrics.FormatType.Metric,
                            true,
                            fixedDataType,
                            fixedDataType,
                            sbValue.ToString(),
                            sbValue.ToString(),
                            0,
                            ja.Count,
                            MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                            MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0"));
                        ((DataGridViewComboBoxCell)node.Nodes[node.Nodes.Count - 1].Cells[13]).DataSource = sl;
                        // Fixed arrays do not add to the device total but do take part in the
                        // duplicate-name check.
                        CheckMetricName(node.Nodes[node.Nodes.Count - 1]);
                    }
                    else
                    {
                        ifIntArray = false;
                    }
                }
            }
            else
            {
                // The empty array is stored as a one-element Integer Array "0" and still reported
                // as handled, since ifIntArray is still true.
                sl.Clear();
                sl.Add("0");
                node.Nodes.Add(
                    ID++,
                    JPair.Key,
                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"),
                    Metrics.FormatType.Metric,
                    true,
                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"),
                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"),
                    "0",
                    "0",
                    0,
                    1,
                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_ONLY_0"),
                    MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_FALSE_0")
                    );
                ((DataGridViewComboBoxCell)node.Nodes[node.Nodes.Count - 1].Cells[13]).DataSource = sl;
                CheckMetricName(node.Nodes[node.Nodes.Count - 1]); // check for fixed arrays
            }
            return ifIntArray;
        }

        /// <summary>check the duplication of metric names for SPARKPLUGB</summary>
        /// <param name="node">metric node for SPARKPLUGB</param>
        private void CheckMetricName(TreeGridNode node)
        {
            // Records each checked row's name, as given by Metrics.GetMetricNametoSave, across the
            // whole import; the list is reset only by the failure paths of btnOK_Click.
            string metricName = Metrics.GetMetricNametoSave(node);
            if (!MetricNamesOfSPB.Contains(metricName))
            {
                MetricNamesOfSPB.Add(metricName);
            }
            else
            {
                // A repeat shows the error and sets the flag that stops further SparkPlug B rows
                // and makes btnOK_Click discard the tree.
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DUPLICATE_METRIC_NAME_1"), MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                IfContainDupMetricName = true;
            }
        }

        /// <summary>Gets the converted name for SPARKPLUGB.</summary>
        /// <param name="name">original name</param>
        /// <param name="isMetric">whether Metric</param>
        /// <returns>the converted name</returns>
        private string ConvertSparkPlugBName(string name, bool isMetric)
        {
            // After CommonGlobalFunctions.RemoveSlash, an empty result becomes "Metric" for value
            // rows or "Folder" for containers; CheckName may still rename the row later.
            string convName = CommonGlobalFunctions.RemoveSlash(name);
            if (isMetric)
            {
                convName = string.IsNullOrEmpty(convName) ? "Metric" : convName;
            }
            else
            {
                convName = string.IsNullOrEmpty(convName) ? "Folder" : convName;
            }
            return convName;
        }




        #endregion

        #region help
        /// <summary>
        /// Help
        /// </summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event data</param>
        private void ImportJSONText_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // show help
            MQTTManager.Instance.ActionHelpButtonClicked(this, WLRMQTTHelpID.MQTTImportJSONText);
        }
        /// <summary>
        /// F1help 
        /// </summary>
        /// <param name="msg">IMessage</param>
        /// <param name="keyData">Keys</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1
            if (keyData == Keys.F1)
            {
                // F1 opens the same help as the title-bar help button, and returning true keeps
                // the key from reaching the focused control.
                this.ImportJSONText_HelpButtonClicked(null, null);
                return true;
            }

            // pass to base
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
    }
}
