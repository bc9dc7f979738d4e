/*
 * Turns the payload tree shown in a TreeGridNode grid into indented JSON text, shows it read-only,
 * and lets the user copy it to the clipboard or save it as a text file. The constructor takes the
 * grid's first root node and, by broker type and that node's format cell, starts a recursive walk:
 * AddJObject and AddJArray rebuild nested objects and arrays, and GetJValue turns each leaf into a
 * JSON value. A leaf flagged as a literal is parsed by its data-type label. Any other leaf becomes
 * a descriptor string built by GetDeviceFormat or GetTimestampFormat from language-independent
 * JsonDataType names. For SparkPlugB, duplicate keys are reported once through
 * HandleDuplicatedName, which records the user's answer in hdlDuplicateName so that later steps of
 * the walk can stop or carry on.
 */
using System;
using System.Windows.Forms;
using GartaVan.Constants;
using GartaVan.Controls.DataGridViewControlLib;
using GartaVan.MQTT.DataClasses;
using Newtonsoft.Json.Linq;

namespace GartaVan.MQTT.Dialog
{
    public partial class ExportJSONText : Form
    {
        /// <summary>
        /// Localized data-type labels, fetched once per form. The grid stores each node's data type
        /// as this display text in cell 6, so GetJValue and AddJObject compare that text against
        /// these labels, and a match depends on both using the same language strings.
        /// </summary>
        private readonly string NodeDataTypeWord = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD");
        private readonly string NodeDataTypeInteger = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER");
        private readonly string NodeDataTypeLong = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG");
        private readonly string NodeDataTypeDouble = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE");
        private readonly string NodeDataTypeFloat = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT");
        private readonly string NodeDataTypeBoolean = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0");
        private readonly string NodeDataTypeString = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0");
        private readonly string NodeDataTypeTimestamp = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0");
        private readonly string NodeDataTypeWordArray = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0");
        private readonly string NodeDataTypeIntegerArray = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0");
        private readonly string NodeDataTypeLongArray = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0");
        private readonly string NodeDataTypeDoubleArray = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0");
        private readonly string NodeDataTypeFloatArray = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0");
        private readonly string NodeDataTypeBooleanArray = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0");
        private MQTTBasicSettings.BrokerTypes brokerType;
        /// <summary>
        /// HandleDuplicatedName ORs bits into this field. The first duplicate sets 1, and a Yes
        /// answer adds 2 for a value of 3. Only the exact value 1 makes the "== 1" checks in
        /// AddJObject stop the walk, so after Yes the export carries on.
        /// </summary>
        public int hdlDuplicateName;     // 0:everything is ok, 1:duplicated key is under process, 2:continue to export
        /// <summary>
        /// Fixed, language-independent type names. GetDeviceFormat and GetTimestampFormat write
        /// them into descriptor strings, so the output does not change with the UI language.
        /// </summary>
        private class JsonDataType
        {
            public const string Word = "Word";
            public const string Integer = "Integer";
            public const string Long = "Long";
            public const string Double = "Double";
            public const string Float = "Float";
            public const string Boolean = "Boolean";
            public const string String = "String";
            public const string Timestamp = "Timestamp";
            public const string WordArray = "Word Array";
            public const string IntegerArray = "Integer Array";
            public const string DoubleArray = "Double Array";
            public const string LongArray = "Long Array";
            public const string FloatArray = "Float Array";
            public const string BooleanArray = "Boolean Array";
        }

        /// <summary>
        /// Constructor of ExportJSONText Form
        /// </summary>
        /// <param name="payload">The node of the payload tree</param>
        public ExportJSONText(TreeGridNode payload, MQTTBasicSettings.BrokerTypes broker = MQTTBasicSettings.BrokerTypes.GenericMQTTBroker)
        {
            // Controls must exist before the localization call below updates the form's strings.
            InitializeComponent();
            if (DesignMode == true)
            {
                return;
            }

            // string localization
            MQTTManager.Instance.ActionUpdateFormString(this as Form);

            brokerType = broker;
            // Uses the whole grid the passed node belongs to and exports its first root node, not
            // the passed node itself. An empty grid gives empty text.
            if (payload._grid.Nodes.Count != 0)
            {
                TreeGridNode node = payload._grid.Nodes[0];  // Top level node
                if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    // Cell 3 holds the node's format type as a boxed enum, and the cast unboxes
                    // it. For SparkPlugB only a Folder root produces output; any other root leaves
                    // the text box empty.
                    if ((Metrics.FormatType)node.Cells[3].Value == Metrics.FormatType.Folder)
                    {
                        JObject obj = new JObject();
                        AddJObject(node, obj);
                        this.txtJSON.Text = obj.ToString();
                    }
                }
                else
                {
                    // Payload roots may be an object, an array or a bare value, and each case is
                    // serialized at its own top level.
                    switch ((Payload.FormatType)node.Cells[3].Value)
                    {
                        case Payload.FormatType.Object:
                            JObject objMsg = new JObject();
                            AddJObject(node, objMsg);
                            this.txtJSON.Text = objMsg.ToString();
                            break;

                        case Payload.FormatType.Array:
                            JArray arrayMsg = new JArray();
                            AddJArray(node, arrayMsg);
                            this.txtJSON.Text = arrayMsg.ToString();
                            break;

                        case Payload.FormatType.Value:
                            JValue jValue = GetJValue(node);
                            // JValue.ToString returns a string without quotes, so the JSON form
                            // is used here to quote and escape the text as a JSON string.
                            if (jValue.Type == JTokenType.String)
                            {
                                this.txtJSON.Text = jValue.ToString(Newtonsoft.Json.Formatting.None);
                            }
                            else if (jValue.Type == JTokenType.Boolean)
                            {
                                // JValue.ToString on a bool gives "True" or "False", and lowering
                                // it gives the JSON literals true and false.
                                this.txtJSON.Text = jValue.ToString().ToLower();
                            }
                            else
                            {
                                // Numbers and descriptor strings are shown as plain, unquoted
                                // text.
                                this.txtJSON.Text = jValue.ToString();
                            }
                            break;
                    }
                }
            }
            else
            {
                this.txtJSON.Text = "";
            }
        }

        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on null or empty text, so an empty export is silently
            // skipped.
            if (!string.IsNullOrEmpty(this.txtJSON.Text))
            {
                System.Windows.Forms.Clipboard.SetText(this.txtJSON.Text);
            }
        }

        /// <summary>
        /// Writes the shown text, not a fresh serialization, so the file matches what is on screen.
        /// </summary>
        private void btnFileSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveDialog = new SaveFileDialog())
                {
                    // The filter comes from a localized string. A badly formed filter throws
                    // ArgumentException, which the catch below reports.
                    saveDialog.Filter = MQTTManager.Instance.FuncGetMLString("FILE_TYPE_TEXTFILES");
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Encoding.Unicode writes UTF-16 little-endian with a byte order mark.
                        System.IO.File.WriteAllText(saveDialog.FileName, this.txtJSON.Text, System.Text.Encoding.Unicode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an invalid path or missing permissions, is shown to the
                // user instead of being thrown out of the click handler.
                System.Windows.Forms.MessageBox.Show(ex.Message, MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills jobj with one property per child of parent. Cell 1 gives the key, and cell 3 gives
        /// the format type that decides between recursing and making a leaf value. JObject.Add
        /// throws ArgumentException when the key already exists, and each branch handles that in
        /// its own way.
        /// </summary>
        private void AddJObject(TreeGridNode parent, JObject jobj)
        {
            foreach (TreeGridNode node in parent.Nodes)
            {
                if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
                {
                    // A user who answered No at an earlier duplicate leaves the value at 1, and
                    // every pending level returns here without adding more keys.
                    if (hdlDuplicateName == 1) return;
                    //Add an exception handler because an argument exception will arise if the same key name exists in the JSON.
                    try
                    {
                        switch ((Metrics.FormatType)node.Cells[3].Value)
                        {
                            case Metrics.FormatType.Folder:
                                // Children are built before the folder is added, so if the walk
                                // stops inside, the folder still joins the parent with the keys
                                // collected so far.
                                JObject objFolder = new JObject();
                                AddJObject(node, objFolder);
                                jobj.Add(node.Cells[1].Value.ToString(), objFolder);
                                break;

                            case Metrics.FormatType.Metric:
                                // Cell 6 is the localized data-type label, which the comparison
                                // below checks against the array labels.
                                string dataType = node.Cells[6].Value.ToString();
                                if ((dataType == NodeDataTypeWordArray || dataType == NodeDataTypeIntegerArray || dataType == NodeDataTypeDoubleArray || dataType == NodeDataTypeLongArray || dataType == NodeDataTypeFloatArray || dataType == NodeDataTypeBooleanArray))
                                {
                                    // Cell 4 is the same flag GetJValue reads as "holds a literal
                                    // value". A literal array is expanded into a real JSON array;
                                    // otherwise the metric falls through to GetJValue and becomes
                                    // a device-format string.
                                    bool isDuplicatedCheck = (bool)node.Cells[4].Value;
                                    if (isDuplicatedCheck)
                                    {
                                        JArray jarray = new JArray();
                                        // Cell 8 holds the array elements as text separated by ",
                                        // ".
                                        GetJArray(node.Cells[8].Value.ToString(), dataType, jarray);
                                        jobj.Add(node.Cells[1].Value.ToString(), jarray);
                                        // Leaves the switch so the plain-value add below is
                                        // skipped.
                                        break;
                                    }
                                }
                                jobj.Add(node.Cells[1].Value.ToString(), GetJValue(node));
                                break;
                        }
                    }
                    catch (ArgumentException)
                    {
                        // The key that threw is not written, whatever the user answers. Only the
                        // first duplicate shows a prompt.
                        HandleDuplicatedName();
                    }
                    // Stops right after a No answer, so no sibling after the duplicate is
                    // exported.
                    if (hdlDuplicateName == 1) return;
                }
                else
                {
                    try
                    {
                        // No prompt on this path. A duplicate is dropped and the walk continues,
                        // so at most that one key is missing.
                        switch ((Payload.FormatType)node.Cells[3].Value)
                        {
                            case Payload.FormatType.Object:
                                JObject objObject = new JObject();
                                AddJObject(node, objObject);
                                jobj.Add(node.Cells[1].Value.ToString(), objObject);
                                break;

                            case Payload.FormatType.Array:
                                JArray objArray = new JArray();
                                AddJArray(node, objArray);
                                jobj.Add(node.Cells[1].Value.ToString(), objArray);
                                break;

                            case Payload.FormatType.Value:
                                jobj.Add(node.Cells[1].Value.ToString(), GetJValue(node));
                                break;
                        }
                    }
                    catch (ArgumentException)
                    {
                        // A duplicated key is not written; the first occurrence is kept.
                    }
                }
            }
        }

        /// <summary>
        /// Appends each child of parent in order, recursing for objects and arrays. An array cannot
        /// have duplicate keys, so there is no catch here; a duplicate inside a nested object is
        /// caught within that AddJObject call. Only the non-SparkPlugB paths reach this method.
        /// </summary>
        private void AddJArray(TreeGridNode parent, JArray jarray)
        {
            foreach (TreeGridNode node in parent.Nodes)
            {
                switch ((Payload.FormatType)node.Cells[3].Value)
                {
                    case Payload.FormatType.Object:
                        JObject objObject = new JObject();
                        AddJObject(node, objObject);
                        jarray.Add(objObject);
                        break;

                    case Payload.FormatType.Array:
                        JArray objArray = new JArray();
                        AddJArray(node, objArray);
                        jarray.Add(objArray);
                        break;

                    case Payload.FormatType.Value:
                        jarray.Add(GetJValue(node));
                        break;
                }
            }
        }

        /// <summary>
        /// The column positions are the same for both broker types: 6 for the data type, 8 for the
        /// value and 4 for the literal flag. A parse failure raises FormatException or
        /// OverflowException, which the ArgumentException handler in AddJObject does not catch, so
        /// it propagates out of the constructor.
        /// </summary>
        private JValue GetJValue(TreeGridNode node)
        {
            int NODE_IDX_DATATYPE = 0;
            int NODE_IDX_VALUE = 0;
            int NODE_IDX_ISVAL = 0;

            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                NODE_IDX_DATATYPE = 6;
                NODE_IDX_VALUE = 8;
                NODE_IDX_ISVAL = 4;
            }
            else
            {
                NODE_IDX_DATATYPE = 6;
                NODE_IDX_VALUE = 8;
                NODE_IDX_ISVAL = 4;
            }

            // When the flag is false, the cell holds a reference rather than a value, and a
            // descriptor string is returned instead.
            if ((bool)node.Cells[NODE_IDX_ISVAL].Value)
            {
                string dataType = node.Cells[NODE_IDX_DATATYPE].Value.ToString();
                if (dataType == this.NodeDataTypeWord)
                {
                    return new JValue((UInt32.Parse(node.Cells[NODE_IDX_VALUE].Value.ToString())));
                }
                else if (dataType == this.NodeDataTypeDouble)
                {
                    return new JValue((UInt32.Parse(node.Cells[NODE_IDX_VALUE].Value.ToString())));
                }
                else if (dataType == this.NodeDataTypeInteger)
                {
                    // Int32.Parse accepts -2147483648 to 2147483647. Text outside that range
                    // throws OverflowException.
                    return new JValue((Int32.Parse(node.Cells[NODE_IDX_VALUE].Value.ToString())));
                }
                else if (dataType == this.NodeDataTypeLong)
                {
                    return new JValue((Int32.Parse(node.Cells[NODE_IDX_VALUE].Value.ToString())));
                }
                else if (dataType == this.NodeDataTypeFloat)
                {
                    // Single.Parse uses the current culture, so the decimal separator must match
                    // the machine's settings.
                    return new JValue((Single.Parse(node.Cells[NODE_IDX_VALUE].Value.ToString())));
                }
                else if (dataType == this.NodeDataTypeBoolean)
                {
                    // Boolean.Parse ignores case, so "true" and "TRUE" both work. Any other text
                    // throws.
                    return new JValue((Boolean.Parse(node.Cells[NODE_IDX_VALUE].Value.ToString())));
                }
                else if (dataType == this.NodeDataTypeTimestamp)
                {
                    return new JValue(GetTimestampFormat(node));
                }
                else
                {
                    // String values and any unrecognized type label are kept as plain text.
                    return new JValue((node.Cells[NODE_IDX_VALUE].Value.ToString()));
                }
            }
            else
            {
                return new JValue(GetDeviceFormat(node));
            }
        }

        /// <summary>
        /// Cell 8 holds "zone,format" separated by a comma, using localized labels. The result is
        /// "&lt;type&gt; &lt;zone&gt; &lt;format&gt;". For example, zone text Z and a format label
        /// matching the Unix-time label give "Timestamp Z UnixTime". Text without a comma has no
        /// split[1] and throws IndexOutOfRangeException. Only the first two parts are used.
        /// </summary>
        private string GetTimestampFormat(TreeGridNode node)
        {
            int NODE_IDX_VALUE = 0;

            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                NODE_IDX_VALUE = 8;
            }
            else
            {
                NODE_IDX_VALUE = 8;
            }

            string value = node.Cells[NODE_IDX_VALUE].Value.ToString();
            string[] split = value.Split(',');
            string zone, timestampFormat;

            // The localized calendar-and-clock label is replaced by a fixed token. Any other zone
            // text is copied as it is.
            if (split[0] == MQTTManager.Instance.FuncGetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"))
            {
                zone = "UTC_Calendar&Clock";
            }
            else
            {
                zone = split[0];
            }

            if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_0"))
            {
                timestampFormat = "UnixTime";
            }
            else if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_UNIXTIME_MSEC_0"))
            {
                timestampFormat = "UnixTimeMsec";
            }
            else if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_0"))
            {
                timestampFormat = "ISO8601BasicFormat";
            }
            else if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_0"))
            {
                timestampFormat = "ISO8601ExtendedFormat";
            }
            else if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_MSEC_0"))
            {
                timestampFormat = "ISO8601BasicFormatMsec";
            }
            else if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_MSEC_0"))
            {
                timestampFormat = "ISO8601ExtendedFormatMsec";
            }
            else if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_SEC_0"))
            {
                timestampFormat = "ISO8601BasicFormatUTCSec";
            }
            else if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601EXTENDED_UTC_SEC_0"))
            {
                timestampFormat = "ISO8601ExtendedFormatUTCSec";
            }
            else if (split[1] == MQTTManager.Instance.FuncGetMLString("MQTT_TIMESTAMP_FORMAT_ISO8601BASIC_UTC_MSEC_0"))
            {
                timestampFormat = "ISO8601BasicFormatUTCMsec";
            }
            else
            {
                // Any format label not matched above, including an unknown one, ends up as the
                // extended UTC-millisecond format.
                timestampFormat = "ISO8601ExtendedFormatUTCMsec";
            }

            int NODE_IDX_DATATYPE = 0;
            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                NODE_IDX_DATATYPE = 6;
            }
            else
            {
                NODE_IDX_DATATYPE = 6;
            }

            // The type word is whatever cell 6 maps to. A timestamp label gives "Timestamp", and
            // an unknown label gives an empty string, leaving a leading space.
            return GetJsonDataType(node.Cells[NODE_IDX_DATATYPE].Value.ToString()) + " " + zone + " " + timestampFormat;
        }

        /// <summary>
        /// Builds "&lt;type&gt; &lt;value&gt;", or "&lt;type&gt; &lt;value&gt; &lt;offset&gt;" for
        /// String and array types, which take cell 10 as an extra field. For example, a Word Array
        /// label with cell 8 text V and cell 10 text 5 gives "Word Array V 5". An unknown label
        /// maps to an empty type, so the result starts with a space.
        /// </summary>
        private string GetDeviceFormat(TreeGridNode node)
        {
            int NODE_IDX_DATATYPE = 0;
            int NODE_IDX_VALUE = 0;
            int NODE_IDX_OFFSET = 0;

            if (brokerType == MQTTBasicSettings.BrokerTypes.SparkPlugB)
            {
                NODE_IDX_DATATYPE = 6;
                NODE_IDX_VALUE = 8;
                NODE_IDX_OFFSET = 10;
            }
            else
            {
                NODE_IDX_DATATYPE = 6;
                NODE_IDX_VALUE = 8;
                NODE_IDX_OFFSET = 10;
            }

            string dataType = GetJsonDataType(node.Cells[NODE_IDX_DATATYPE].Value.ToString());
            if (dataType == JsonDataType.String || dataType == JsonDataType.WordArray || dataType == JsonDataType.IntegerArray
                || dataType == JsonDataType.DoubleArray || dataType == JsonDataType.LongArray
                || dataType == JsonDataType.FloatArray || dataType == JsonDataType.BooleanArray)
            {
                return dataType + " " + node.Cells[NODE_IDX_VALUE].Value.ToString() + " " + node.Cells[NODE_IDX_OFFSET].Value.ToString();
            }
            else
            {
                return dataType + " " + node.Cells[NODE_IDX_VALUE].Value.ToString();
            }
        }

        /// <summary>
        /// Maps a localized label back to its fixed JsonDataType name. It fetches every localized
        /// string again on each call, and the first match wins. An unmatched label returns an empty
        /// string, which callers treat as no known type.
        /// </summary>
        private string GetJsonDataType(string dataType)
        {
            if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD"))
            {
                return JsonDataType.Word;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER"))
            {
                return JsonDataType.Integer;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE"))
            {
                return JsonDataType.Double;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG"))
            {
                return JsonDataType.Long;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"))
            {
                return JsonDataType.Float;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
            {
                return JsonDataType.Boolean;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
            {
                return JsonDataType.String;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                return JsonDataType.Timestamp;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0"))
            {
                return JsonDataType.WordArray;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"))
            {
                return JsonDataType.IntegerArray;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0"))
            {
                return JsonDataType.DoubleArray;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0"))
            {
                return JsonDataType.LongArray;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"))
            {
                return JsonDataType.FloatArray;
            }
            else if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"))
            {
                return JsonDataType.BooleanArray;
            }
            return string.Empty;
        }

        private void GetJArray(string arrayString, string datatype, JArray jarray)
        {
            // Splits only on comma plus space. Empty entries are dropped, so "1, 2, 3" gives three
            // items, while "1,2" stays a single item that fails conversion below.
            string[] arrayValue = arrayString.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
            // Converts the localized label once, before the loop, so each element is switched on
            // the fixed name.
            string curDataType = GetJsonDataType(datatype);
            for (int i = 0; i < arrayValue.Length; i++)
            {
                switch (curDataType)
                {
                    case JsonDataType.WordArray:
                        // Convert.ToUInt16 accepts 0 to 65535, and Convert.ToInt16 below accepts
                        // -32768 to 32767. For example, "40000" fits here but overflows as an
                        // Integer Array element.
                        jarray.Add(Convert.ToUInt16(arrayValue[i]));
                        break;
                    case JsonDataType.IntegerArray:
                        jarray.Add(Convert.ToInt16(arrayValue[i]));
                        break;
                    case JsonDataType.DoubleArray:
                        jarray.Add(Convert.ToUInt32(arrayValue[i]));
                        break;
                    case JsonDataType.LongArray:
                        jarray.Add(Convert.ToInt32(arrayValue[i]));
                        break;
                    case JsonDataType.FloatArray:
                        jarray.Add(Convert.ToSingle(arrayValue[i]));
                        break;
                    case JsonDataType.BooleanArray:
                        // Convert.ToBoolean accepts "true" or "false" in any case, and other text
                        // throws FormatException.
                        jarray.Add(Convert.ToBoolean(arrayValue[i]));
                        break;
                    default:
                        // Reached only when the label is not an array type, and the element is
                        // kept as a string.
                        jarray.Add(arrayValue[i]);
                        break;
                }
            }
        }

        /// <summary>
        /// Prompts only while the field is still 0, so a tree with several duplicates shows one
        /// message box. The caller has already dropped the offending key.
        /// </summary>
        private void HandleDuplicatedName()
        {
            // Existence of duplicate JSON keys is allowed in JSON format.
            // But we differentiate the metrics by metric names in WLR native implementation.
            // That makes the metric complicated whenever duplicated names are found.
            // Thus, in this version, WLR simply doesn't export the duplicated JSON keys to avoid potential problems.

            if (hdlDuplicateName == 0)
            {
                // Set before showing the box, so the field reads 1 even while the prompt is open
                // and if the user answers No.
                hdlDuplicateName |= 1;
                DialogResult dr = MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DUPLICATE_JSON_KEY_0"),
                                                MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (dr == DialogResult.Yes)
                {
                    hdlDuplicateName |= 2;
                }
            }
        }

        /// <summary>
        /// Opens this form's help topic. The handler does not use the sender or event arguments.
        /// </summary>
        private void ExportJSONText_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MQTTManager.Instance.ActionHelpButtonClicked(this, WLRMQTTHelpID.MQTTExportJSONText);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Catches F1 at form level before any child control handles it, so help opens
            // whichever control has focus. Returning true marks the key as handled.
            if (keyData == Keys.F1)
            {
                ExportJSONText_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
