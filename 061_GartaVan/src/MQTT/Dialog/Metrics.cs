using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using GartaVan.Constants;
using GartaVan.Controls.DataGridViewControlLib;
using GartaVan.Controls.TagControlLib;
using GartaVan.Functions;
using GartaVan.MQTT.DataClasses;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>
    /// Edits the SparkPlug B metrics of the edge node or of one device: a tree of folders and
    /// metrics under the "(root)" folder, and the monitor cycles. The tree is kept in MetricsData
    /// as the flat item list of a payload (folders are Object items, metrics Value items); a
    /// metric's full name is the path of its folders below the root joined by "/", then its own
    /// name, e.g. "Line1/Motor/Speed", and full names are unique over the tree. The metrics take
    /// 512 device words at most.
    /// </summary>
    public class Metrics : Form
    {
        /// <summary>
        /// Column indices of the grid. The first eleven are those of the payload grid (the JSON
        /// import and export read them so); then the send/receive text, the transient text and a
        /// list of the fixed values.
        /// </summary>
        public class Column
        {
            public const int ID = 0;
            public const int Name = 1;
            public const int FormatDisplay = 2;
            public const int Format = 3;
            public const int Fixed = 4;
            public const int DataTypeDisplay = 5;
            public const int DataType = 6;
            public const int DataDisplay = 7;
            public const int Data = 8;
            public const int DeviceAddressCount = 9;
            public const int Size = 10;
            public const int SendRecive = 11;
            public const int Transient = 12;
            public const int ValueList = 13;
        }

        public enum FormatType
        {
            None = 0,
            Folder = 1,
            Metric = 2
        }

        /// <summary>Device words all metrics may take together.</summary>
        public const int MaxDeviceCount = 512;

        /// <summary>Levels of the tree, the root folder being level 1.</summary>
        private const int MaxDepth = 10;

        private const string RootName = "(root)";

        private MQTTMetricsData metricsData = new MQTTMetricsData();

        private int depth;

        /// <summary>The common time zone (quarter hours) that timestamps may use.</summary>
        public int? CommonTimeZone;

        /// <summary>True when the device uses metric aliases (only shown).</summary>
        public bool useAlias;

        /// <summary>True when the metrics are the edge node's, false for a device's.</summary>
        public bool IsEdgeNode { get; set; }

        /// <summary>
        /// The metrics. A copy of the set value is edited, and OK puts the result here.
        /// </summary>
        public MQTTMetricsData MetricsData
        {
            get { return metricsData; }
            set { metricsData = value == null ? new MQTTMetricsData() : (MQTTMetricsData)value.Clone(); }
        }

        public Metrics()
        {
            InitializeComponent();

            if (DesignMode)
            {
                return;
            }

            MQTTManager.Instance.ActionUpdateFormString(this);
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, txtCurrMonitorCycle, true, true);

            dgvMetrics.Columns[Column.ID].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_ID_0");
            dgvMetrics.Columns[Column.Name].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_NAME_1");
            dgvMetrics.Columns[Column.FormatDisplay].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_0");
            dgvMetrics.Columns[Column.DataTypeDisplay].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_1");
            dgvMetrics.Columns[Column.DataDisplay].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_DATA_1");
            dgvMetrics.Columns[Column.SendRecive].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_RECIVE_0");
            dgvMetrics.Columns[Column.Transient].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_IS_TRANSIENT_0");
            dgvMetrics.Columns[Column.ValueList].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_FORMAT_VALUE_0");
        }

        #region Names

        /// <summary>
        /// Returns name, or name followed by 2, 3 and so on, whichever is first unused among the
        /// children of parent; edit is the node being renamed, which is not compared with itself.
        /// </summary>
        public static string IncrementName(TreeGridNode parent, string name, TreeGridNode edit = null)
        {
            return Payload.IncrementName(parent, name, edit);
        }

        /// <summary>
        /// The full name a metric is published with: the names of its folders below the root
        /// folder, each followed by "/", then its own name.
        /// </summary>
        public static string GetMetricNametoSave(TreeGridNode node)
        {
            return GetParentsName(node.Parent) + node.Cells[Column.Name].Value.ToString();
        }

        /// <summary>
        /// The prefix of the full names of the children of folder: "" for the root folder (and
        /// for no folder), else the folder's own prefix, its name and "/".
        /// </summary>
        public static string GetParentsName(TreeGridNode folder)
        {
            if (folder == null || folder.IsRoot || folder.Level <= 1 || folder.Cells.Count == 0)
            {
                return string.Empty;
            }
            return GetParentsName(folder.Parent) + folder.Cells[Column.Name].Value.ToString() + "/";
        }

        /// <summary>Full names of all metrics of the tree but except.</summary>
        private List<string> GetMetricNames(TreeGridNode except)
        {
            List<string> names = new List<string>();
            foreach (TreeGridNode node in AllNodes(dgvMetrics.Nodes))
            {
                if (node != except && GetFormat(node) == FormatType.Metric)
                {
                    names.Add(GetMetricNametoSave(node));
                }
            }
            return names;
        }

        private static List<string> GetSiblingNames(TreeGridNode parent, TreeGridNode except)
        {
            List<string> names = new List<string>();
            foreach (TreeGridNode node in parent.Nodes)
            {
                if (node != except)
                {
                    names.Add(node.Cells[Column.Name].Value.ToString());
                }
            }
            return names;
        }

        #endregion

        #region Display strings

        /// <summary>
        /// The texts shown for a metric: a timestamp shows a sample time, a device metric its
        /// address range (a string or an array with its size), a fixed array its values.
        /// </summary>
        public void GetDisplayString(bool isFixed, ref string dataType, ref string data, uint count, int size, List<string> arrayData)
        {
            if (dataType == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_TIMESTAMP_0"))
            {
                data = Payload.FormatTimestamp(data, CommonTimeZone);
                return;
            }

            bool isArray = IsArrayType(dataType);
            if (!isFixed)
            {
                // A device string shows its byte size in the type text.
                Payload.FormatDeviceAddressRange(ref dataType, ref data, count, size);
            }
            else if (isArray && arrayData != null && arrayData.Count > 0)
            {
                data = string.Join(", ", arrayData);
            }
            if (isArray)
            {
                dataType = dataType + " [" + size + "]";
            }
        }

        private static string[] ArrayTypeKeys = new string[]
        {
            "MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0", "MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0", "MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0",
            "MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0", "MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0", "MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"
        };

        private static bool IsArrayType(string dataType)
        {
            return ArrayTypeKeys.Any(key => MQTTManager.Instance.FuncGetMLString(key) == dataType);
        }

        /// <summary>
        /// The data type text of the grid (the metric editor's list) for a stored type, and the
        /// other way round.
        /// </summary>
        private static readonly KeyValuePair<MQTTPayloadItem.PayloadDataType, string>[] DataTypeKeys = new[]
        {
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.Word, "MQTT_DATATYPE_WORD"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.Integer, "MQTT_DATATYPE_INTEGER"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.Double, "MQTT_DATATYPE_DOUBLE"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.Long, "MQTT_DATATYPE_LONG"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.Float, "MQTT_DATATYPE_FLOAT"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.String, "MQTT_DATATYPE_STRING_0"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.Boolean, "MQTT_DATATYPE_BOOLEAN_0"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.Timestamp, "MQTT_DATATYPE_TIMESTAMP_0"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.WordArray, "MQTT_SPARKPLUGB_DATATYPE_WORDARRAY_0"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.IntegerArray, "MQTT_SPARKPLUGB_DATATYPE_INTEGERARRAY_0"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.DoubleArray, "MQTT_SPARKPLUGB_DATATYPE_DOUBLEARRAY_0"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.LongArray, "MQTT_SPARKPLUGB_DATATYPE_LONGARRAY_0"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.FloatArray, "MQTT_SPARKPLUGB_DATATYPE_FLOATARRAY_0"),
            new KeyValuePair<MQTTPayloadItem.PayloadDataType, string>(MQTTPayloadItem.PayloadDataType.BooleanArray, "MQTT_SPARKPLUGB_DATATYPE_BOOLEANARRAY_0"),
        };

        public static string GetDataTypeText(MQTTPayloadItem.PayloadDataType dataType)
        {
            foreach (var pair in DataTypeKeys)
            {
                if (pair.Key == dataType)
                {
                    return MQTTManager.Instance.FuncGetMLString(pair.Value);
                }
            }
            return string.Empty;
        }

        public static MQTTPayloadItem.PayloadDataType GetDataType(string text)
        {
            foreach (var pair in DataTypeKeys)
            {
                if (MQTTManager.Instance.FuncGetMLString(pair.Value) == text)
                {
                    return pair.Key;
                }
            }
            return MQTTPayloadItem.PayloadDataType.None;
        }

        /// <summary>
        /// Device words a metric takes: Word, Integer, Boolean 1; Double, Long, Float 2; a string
        /// ceil(size / 2); an array size elements of its element type; a fixed value none.
        /// </summary>
        public static uint GetDeviceAddressCount(MQTTPayloadItem.PayloadDataType dataType, bool isFixed, int size)
        {
            if (isFixed)
            {
                return 0;
            }
            switch (dataType)
            {
                case MQTTPayloadItem.PayloadDataType.Word:
                case MQTTPayloadItem.PayloadDataType.Integer:
                case MQTTPayloadItem.PayloadDataType.Boolean:
                    return 1;
                case MQTTPayloadItem.PayloadDataType.Double:
                case MQTTPayloadItem.PayloadDataType.Long:
                case MQTTPayloadItem.PayloadDataType.Float:
                    return 2;
                case MQTTPayloadItem.PayloadDataType.String:
                    return (uint)Math.Ceiling(size / 2.0);
                case MQTTPayloadItem.PayloadDataType.WordArray:
                case MQTTPayloadItem.PayloadDataType.IntegerArray:
                case MQTTPayloadItem.PayloadDataType.BooleanArray:
                    return (uint)size;
                case MQTTPayloadItem.PayloadDataType.DoubleArray:
                case MQTTPayloadItem.PayloadDataType.LongArray:
                case MQTTPayloadItem.PayloadDataType.FloatArray:
                    return (uint)(2 * size);
                default:
                    return 0;
            }
        }

        #endregion

        #region Tree

        private static FormatType GetFormat(TreeGridNode node)
        {
            object value = node.Cells[Column.Format].Value;
            return value == null ? FormatType.None : (FormatType)Convert.ToInt32(value);
        }

        private static IEnumerable<TreeGridNode> AllNodes(TreeGridNodeCollection nodes)
        {
            foreach (TreeGridNode node in nodes)
            {
                yield return node;
                foreach (TreeGridNode child in AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        private static bool IsRootFolder(TreeGridNode node)
        {
            return node.Level == 1;
        }

        private string FolderText(int count)
        {
            return string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_FOLDER_1"), count);
        }

        private void UpdateFormatCount(TreeGridNode node)
        {
            if (GetFormat(node) == FormatType.Folder)
            {
                node.Cells[Column.FormatDisplay].Value = FolderText(node.Nodes.Count);
            }
        }

        private TreeGridNode AddFolder(TreeGridNodeCollection nodes, string name)
        {
            return nodes.Add(0, name, FolderText(0), FormatType.Folder, true, string.Empty, string.Empty, string.Empty, string.Empty, 0u, 0,
                string.Empty, string.Empty);
        }

        /// <summary>Adds a metric row; data is the stored form (fixed text or allocation number).</summary>
        private TreeGridNode AddMetric(TreeGridNodeCollection nodes, string name, string dataType, bool isFixed, string data, int size,
            bool sendAndReceive, bool isTransient, List<string> arrayData)
        {
            TreeGridNode node = nodes.Add(0, name, MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRIC_0"), FormatType.Metric);
            SetMetric(node, dataType, isFixed, data, size, sendAndReceive, isTransient, arrayData);
            return node;
        }

        private void SetMetric(TreeGridNode node, string dataType, bool isFixed, string data, int size, bool sendAndReceive, bool isTransient, List<string> arrayData)
        {
            uint count = GetDeviceAddressCount(GetDataType(dataType), isFixed, size);
            string typeDisplay = dataType;
            string dataDisplay = data;
            GetDisplayString(isFixed, ref typeDisplay, ref dataDisplay, count, size, arrayData);

            node.Cells[Column.Fixed].Value = isFixed;
            node.Cells[Column.DataTypeDisplay].Value = typeDisplay;
            node.Cells[Column.DataType].Value = dataType;
            node.Cells[Column.DataDisplay].Value = dataDisplay;
            node.Cells[Column.Data].Value = data;
            node.Cells[Column.DeviceAddressCount].Value = count;
            node.Cells[Column.Size].Value = size;
            node.Cells[Column.SendRecive].Value = MQTTManager.Instance.FuncGetMLString(sendAndReceive ? "MQTT_SPARKPLUGB_SEND_AND_RECIVE_0" : "MQTT_SPARKPLUGB_SEND_ONLY_0");
            node.Cells[Column.Transient].Value = MQTTManager.Instance.FuncGetMLString(isTransient ? "MQTT_SPARKPLUGB_TRANSIENT_TRUE_0" : "MQTT_SPARKPLUGB_TRANSIENT_FALSE_0");

            List<string> values = isFixed ? (arrayData != null && arrayData.Count > 0 ? new List<string>(arrayData) : new List<string>() { data }) : new List<string>();
            DataGridViewComboBoxCell list = node.Cells[Column.ValueList] as DataGridViewComboBoxCell;
            if (list != null)
            {
                list.DataSource = values;
                list.Value = values.Count > 0 ? values[0] : null;
            }
        }

        private static bool IsSendAndReceive(TreeGridNode node)
        {
            return Convert.ToString(node.Cells[Column.SendRecive].Value) == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_AND_RECIVE_0");
        }

        private static bool IsTransient(TreeGridNode node)
        {
            return Convert.ToString(node.Cells[Column.Transient].Value) == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_TRANSIENT_TRUE_0");
        }

        /// <summary>Device words taken by all metrics but except.</summary>
        private int GetTotalDeviceCount(TreeGridNode except = null)
        {
            int total = 0;
            foreach (TreeGridNode node in AllNodes(dgvMetrics.Nodes))
            {
                if (node != except && GetFormat(node) == FormatType.Metric)
                {
                    total += Convert.ToInt32(node.Cells[Column.DeviceAddressCount].Value);
                }
            }
            return total;
        }

        /// <summary>The folder new items go into: the selected folder, a selected metric's folder, else the root.</summary>
        private TreeGridNode GetTargetFolder()
        {
            if (dgvMetrics.SelectedRows.Count > 0)
            {
                TreeGridNode node = (TreeGridNode)dgvMetrics.SelectedRows[0];
                return GetFormat(node) == FormatType.Folder ? node : node.Parent;
            }
            return dgvMetrics.Nodes.Count > 0 ? dgvMetrics.Nodes[0] : null;
        }

        private void EnsureRootFolder()
        {
            if (dgvMetrics.Nodes.Count == 0)
            {
                AddFolder(dgvMetrics.Nodes, RootName);
            }
        }

        /// <summary>Numbers the nodes in pre-order from 1 and finds the depth.</summary>
        private void UpdateData()
        {
            int id = 0;
            depth = 0;
            foreach (TreeGridNode node in AllNodes(dgvMetrics.Nodes))
            {
                node.Cells[Column.ID].Value = (++id).ToString();
                depth = Math.Max(depth, node.Level);
            }
            lblDeviceCount.Text = string.Format("{0} / {1}", GetTotalDeviceCount(), MaxDeviceCount);
        }

        private void EnableButton()
        {
            TreeGridNode node = dgvMetrics.SelectedRows.Count > 0 ? (TreeGridNode)dgvMetrics.SelectedRows[0] : null;
            TreeGridNode folder = GetTargetFolder();
            bool canAdd = folder != null && folder.Level < MaxDepth;

            btnNewFolder.Enabled = canAdd;
            btnNewMetric.Enabled = canAdd;
            btnBatch.Enabled = canAdd;
            btnEdit.Enabled = node != null && !IsRootFolder(node);
            btnDelete.Enabled = node != null && !IsRootFolder(node);
            btnUp.Enabled = node != null && !IsRootFolder(node) && node.Index > 0;
            btnDown.Enabled = node != null && !IsRootFolder(node) && node.Index < node.Parent.Nodes.Count - 1;
            txtCurrMonitorCycle.Enabled = chkUseCurrMonitorCycle.Checked;
        }

        #endregion

        #region Events

        private void Metrics_Load(object sender, EventArgs e)
        {
            Text = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRICS_0");
            SetDataToUI();
            EnsureRootFolder();
            dgvMetrics.Nodes[0].Expand();
            UpdateData();
            EnableButton();
        }

        private void dgvMetrics_SelectionChanged(object sender, EventArgs e)
        {
            EnableButton();
        }

        private void dgvMetrics_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex == Column.ValueList)
            {
                return;
            }
            Edit((TreeGridNode)dgvMetrics.Rows[e.RowIndex]);
        }

        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            EnsureRootFolder();
            TreeGridNode folder = GetTargetFolder();
            TreeGridNode node = AddFolder(folder.Nodes, IncrementName(folder, "Folder"));
            UpdateFormatCount(folder);
            folder.Expand();
            node.Selected = true;
            UpdateData();
            EnableButton();
        }

        private void btnNewMetric_Click(object sender, EventArgs e)
        {
            EnsureRootFolder();
            TreeGridNode folder = GetTargetFolder();
            using (Metric dlg = new Metric())
            {
                dlg.Title = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_NEW_METRIC_0");
                dlg.ItemName = IncrementName(folder, "Metric");
                dlg.ParentsName = GetParentsName(folder);
                dlg.NGNames = GetMetricNames(null);
                dlg.TotalDeviceCount = GetTotalDeviceCount();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    TreeGridNode node = AddMetric(folder.Nodes, dlg.ItemName, dlg.DataType, dlg.Fixed, dlg.Data, dlg.ItemSize,
                        dlg.SendRecive == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_AND_RECIVE_0"), dlg.IsTransient, dlg.ArrayFixedData);
                    UpdateFormatCount(folder);
                    folder.Expand();
                    node.Selected = true;
                }
            }
            UpdateData();
            EnableButton();
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            EnsureRootFolder();
            TreeGridNode folder = GetTargetFolder();
            using (BatchForMetric dlg = new BatchForMetric(MaxDeviceCount - GetTotalDeviceCount()))
            {
                dlg.ItemName = IncrementName(folder, "Metric");
                dlg.ParentsName = GetParentsName(folder);
                dlg.NGNames = GetMetricNames(null);
                dlg.TotalDeviceCount = GetTotalDeviceCount();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The batch names the metrics name, name2, name3 and so on, each on the
                    // addresses after the one before.
                    for (int i = 0; i < dlg.Data.Count; i++)
                    {
                        AddMetric(folder.Nodes, dlg.ItemName + (i == 0 ? string.Empty : (i + 1).ToString()), dlg.DataType, false, dlg.Data[i],
                            dlg.ItemSize, false, false, null);
                    }
                    UpdateFormatCount(folder);
                    folder.Expand();
                }
            }
            UpdateData();
            EnableButton();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvMetrics.SelectedRows.Count > 0)
            {
                Edit((TreeGridNode)dgvMetrics.SelectedRows[0]);
            }
        }

        private void Edit(TreeGridNode node)
        {
            if (IsRootFolder(node))
            {
                return;
            }

            if (GetFormat(node) == FormatType.Folder)
            {
                using (EditName dlg = new EditName(false))
                {
                    dlg.ItemName = node.Cells[Column.Name].Value.ToString();
                    dlg.NGNames = GetSiblingNames(node.Parent, node);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        string name = CommonGlobalFunctions.RemoveSlash(dlg.ItemName);
                        node.Cells[Column.Name].Value = string.IsNullOrEmpty(name) ? IncrementName(node.Parent, "Folder", node) : name;
                    }
                }
            }
            else
            {
                using (Metric dlg = new Metric())
                {
                    bool isFixed = (bool)node.Cells[Column.Fixed].Value;
                    string data = Convert.ToString(node.Cells[Column.Data].Value);
                    dlg.Title = MQTTManager.Instance.FuncGetMLString("MQTT_EDIT_0");
                    dlg.ItemName = node.Cells[Column.Name].Value.ToString();
                    dlg.Fixed = isFixed;
                    dlg.DataType = node.Cells[Column.DataType].Value.ToString();
                    dlg.ItemSize = Convert.ToInt32(node.Cells[Column.Size].Value);
                    dlg.Data = isFixed ? data : MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(data);
                    dlg.SendRecive = Convert.ToString(node.Cells[Column.SendRecive].Value);
                    dlg.IsTransient = IsTransient(node);
                    dlg.ArrayFixedData = isFixed && IsArrayType(dlg.DataType) ? SplitArray(data) : new List<string>();
                    dlg.SetArrayDgvData();
                    dlg.ParentsName = GetParentsName(node.Parent);
                    dlg.NGNames = GetMetricNames(node);
                    dlg.TotalDeviceCount = GetTotalDeviceCount(node);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        node.Cells[Column.Name].Value = dlg.ItemName;
                        SetMetric(node, dlg.DataType, dlg.Fixed, dlg.Data, dlg.ItemSize,
                            dlg.SendRecive == MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_SEND_AND_RECIVE_0"), dlg.IsTransient, dlg.ArrayFixedData);
                    }
                }
            }
            UpdateData();
            EnableButton();
        }

        private static List<string> SplitArray(string data)
        {
            return data.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            TreeGridNode node = (TreeGridNode)dgvMetrics.SelectedRows[0];
            if (IsRootFolder(node))
            {
                return;
            }
            TreeGridNode parent = node.Parent;
            parent.Nodes.Remove(node);
            UpdateFormatCount(parent);
            UpdateData();
            EnableButton();
        }

        private void Move(int step)
        {
            TreeGridNode node = (TreeGridNode)dgvMetrics.SelectedRows[0];
            TreeGridNode parent = node.Parent;
            int index = node.Index;
            parent.Nodes.Remove(node);
            parent.Nodes.Insert(index + step, node);
            parent.Collapse();
            parent.Expand();
            dgvMetrics.ClearSelection();
            node.Selected = true;
            UpdateData();
            EnableButton();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            Move(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            Move(1);
        }

        private void btnImportJSON_Click(object sender, EventArgs e)
        {
            // The import fills a node made for the grid; on OK its tree replaces the metrics, its
            // first node becoming the root folder.
            TreeGridNode node = new TreeGridNode(dgvMetrics);
            using (ImportJSONText dlg = new ImportJSONText(this, node))
            {
                dlg.Mode = Payload.OperatingMode.Metric;
                if (dlg.ShowDialog(this) == DialogResult.OK && node.Nodes.Count > 0)
                {
                    TreeGridNode root = node.Nodes[0];
                    node.Nodes.Remove(root);
                    root.Cells[Column.Name].Value = RootName;
                    dgvMetrics.Nodes.Clear();
                    dgvMetrics.Nodes.Add(root);
                    foreach (TreeGridNode each in AllNodes(dgvMetrics.Nodes))
                    {
                        UpdateFormatCount(each);
                    }
                    root.Expand();
                }
            }
            UpdateData();
            EnableButton();
        }

        private void btnExportJSON_Click(object sender, EventArgs e)
        {
            using (ExportJSONText dlg = new ExportJSONText(new TreeGridNode(dgvMetrics), MQTTBasicSettings.BrokerTypes.SparkPlugB))
            {
                dlg.ShowDialog(this);
            }
        }

        private void chkUseCurrMonitorCycle_CheckedChanged(object sender, EventArgs e)
        {
            EnableButton();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateUISettings())
            {
                return;
            }
            GetDataFromUI();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Metrics_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            MQTTManager.Instance.ActionHelpButtonClicked(this, WLRMQTTHelpID.MQTTPayload);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                Metrics_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Data

        /// <summary>
        /// Rebuilds the tree from MetricsData: the items sorted by Identifier are in pre-order, a
        /// node's children following it, the last child of a level having NextSibling 0.
        /// </summary>
        private void SetDataToUI()
        {
            numMiniMonitorCycle.Value = Math.Max(numMiniMonitorCycle.Minimum, Math.Min(numMiniMonitorCycle.Maximum, metricsData.MiniMonitorCycle));
            numTransDelayCycle.Value = Math.Max(numTransDelayCycle.Minimum, Math.Min(numTransDelayCycle.Maximum, metricsData.TransDelayCycle));
            chkUseCurrMonitorCycle.Checked = metricsData.UseCurrMonitorCycle;
            txtCurrMonitorCycle.Text = string.IsNullOrEmpty(metricsData.CurrMonitorCycle) ? string.Empty : MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(metricsData.CurrMonitorCycle);
            lblAlias.Visible = useAlias;

            dgvMetrics.Nodes.Clear();
            List<MQTTPayloadItem> items = metricsData.PayloadItems.OrderBy(item => item.Identifier).ToList();
            if (items.Count > 0)
            {
                SetItems(dgvMetrics.Nodes, items, 0);
            }
        }

        private int SetItems(TreeGridNodeCollection nodes, List<MQTTPayloadItem> items, int index)
        {
            for (; index < items.Count; index++)
            {
                MQTTPayloadItem item = items[index];
                MQTTMetricItem metric = item as MQTTMetricItem;
                TreeGridNode node;
                if (item.Format == MQTTPayloadItem.PayloadFormat.Value)
                {
                    bool isFixed = item.DataFormat == MQTTPayloadItem.PayloadDataFormat.Fixed;
                    string stored = metric != null ? metric.ItemValue.FixedDeviceData : item.FixedValueOrDevice;
                    string data = item.DataType == MQTTPayloadItem.PayloadDataType.Timestamp ? Payload.TimestampForDisplay(stored) : stored;
                    int size = MQTTMetricItemValue.IsArray(item.DataType) || item.DataType == MQTTPayloadItem.PayloadDataType.String ? item.ByteSizeOfString : 1;
                    if (isFixed && item.DataType == MQTTPayloadItem.PayloadDataType.String)
                    {
                        size = Encoding.UTF8.GetBytes(data).Length;
                    }
                    node = AddMetric(nodes, item.Name, GetDataTypeText(item.DataType), isFixed, data, size,
                        metric != null && metric.SendRecive == MQTTMetricItem.SendReciveType.SendAndRecive, metric != null && metric.IsTransient,
                        isFixed && MQTTMetricItemValue.IsArray(item.DataType) ? SplitArray(data) : null);
                }
                else
                {
                    node = AddFolder(nodes, item.Name);
                }

                if (item.FirstChild != 0)
                {
                    index = SetItems(node.Nodes, items, index + 1);
                    UpdateFormatCount(node);
                }

                if (item.NextSibling == 0)
                {
                    return index;
                }
            }
            return index;
        }

        /// <summary>
        /// Checks the device metrics' addresses and the current monitor cycle device; the first
        /// wrong one is selected.
        /// </summary>
        private bool ValidateUISettings()
        {
            foreach (TreeGridNode node in AllNodes(dgvMetrics.Nodes))
            {
                if (GetFormat(node) != FormatType.Metric || (bool)node.Cells[Column.Fixed].Value)
                {
                    continue;
                }
                MQTTPayloadItem.PayloadDataType dataType = GetDataType(node.Cells[Column.DataType].Value.ToString());
                WLRDeviceType deviceType = MQTTMetricItemValue.ElementType(dataType) == MQTTPayloadItem.PayloadDataType.Boolean ? WLRDeviceType.Internal : WLRDeviceType.NotInternal;
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(node.Cells[Column.Data].Value.ToString(), deviceType,
                    Convert.ToUInt32(node.Cells[Column.DeviceAddressCount].Value), true))
                {
                    for (TreeGridNode parent = node.Parent; parent != null && !parent.IsRoot; parent = parent.Parent)
                    {
                        parent.Expand();
                    }
                    dgvMetrics.ClearSelection();
                    node.Selected = true;
                    return false;
                }
            }

            if (GetTotalDeviceCount() > MaxDeviceCount)
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRICS_TOTAL_DEVICE_ERROR_0"), MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (chkUseCurrMonitorCycle.Checked)
            {
                txtCurrMonitorCycle.Text = MQTTManager.Instance.FuncProcessTagName(txtCurrMonitorCycle.Text);
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(MQTTManager.Instance.FuncConvertAllocationNumber(txtCurrMonitorCycle.Text), WLRDeviceType.NotInternal, 1, true))
                {
                    txtCurrMonitorCycle.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>Puts the tree and the cycles into MetricsData.</summary>
        public void GetDataFromUI()
        {
            UpdateData();
            metricsData.MiniMonitorCycle = (ushort)numMiniMonitorCycle.Value;
            metricsData.TransDelayCycle = (ushort)numTransDelayCycle.Value;
            metricsData.UseCurrMonitorCycle = chkUseCurrMonitorCycle.Checked;
            metricsData.CurrMonitorCycle = chkUseCurrMonitorCycle.Checked ? MQTTManager.Instance.FuncConvertAllocationNumber(txtCurrMonitorCycle.Text) : string.Empty;

            metricsData.ClearItems();
            GetItems(dgvMetrics.Nodes, metricsData.PayloadItems);
        }

        private static void GetItems(TreeGridNodeCollection nodes, List<MQTTPayloadItem> list)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeGridNode node = nodes[i];
                MQTTMetricItem item = new MQTTMetricItem();
                item.Identifier = ushort.Parse(node.Cells[Column.ID].Value.ToString());
                item.FirstChild = node.Nodes.Count == 0 ? (ushort)0 : ushort.Parse(node.Nodes[0].Cells[Column.ID].Value.ToString());
                item.NextSibling = i + 1 == nodes.Count ? (ushort)0 : ushort.Parse(nodes[i + 1].Cells[Column.ID].Value.ToString());
                item.Parent = node.Parent == null || node.Parent.IsRoot ? (ushort)0 : ushort.Parse(node.Parent.Cells[Column.ID].Value.ToString());
                item.Name = node.Cells[Column.Name].Value.ToString();

                if (GetFormat(node) == FormatType.Metric)
                {
                    bool isFixed = (bool)node.Cells[Column.Fixed].Value;
                    string data = Convert.ToString(node.Cells[Column.Data].Value);
                    int size = Convert.ToInt32(node.Cells[Column.Size].Value);
                    item.Format = MQTTPayloadItem.PayloadFormat.Value;
                    item.DataType = GetDataType(node.Cells[Column.DataType].Value.ToString());
                    item.DataFormat = isFixed ? MQTTPayloadItem.PayloadDataFormat.Fixed : MQTTPayloadItem.PayloadDataFormat.Device;
                    // A device string keeps its byte size, an array its element count.
                    item.ByteSizeOfString = (ushort)(MQTTMetricItemValue.IsArray(item.DataType) || (!isFixed && item.DataType == MQTTPayloadItem.PayloadDataType.String) ? size : 0);
                    item.ItemValue.FixedDeviceData = item.DataType == MQTTPayloadItem.PayloadDataType.Timestamp ? Payload.TimestampForStorage(data) : data;
                    item.FixedValueOrDevice = item.ItemValue.FixedDeviceData;
                    item.SendRecive = IsSendAndReceive(node) ? MQTTMetricItem.SendReciveType.SendAndRecive : MQTTMetricItem.SendReciveType.SendOnly;
                    item.IsTransient = IsTransient(node);
                }
                else
                {
                    item.Format = MQTTPayloadItem.PayloadFormat.Object;
                    item.DataType = MQTTPayloadItem.PayloadDataType.None;
                    item.DataFormat = MQTTPayloadItem.PayloadDataFormat.Fixed;
                    item.ByteSizeOfString = 0;
                    item.FixedValueOrDevice = string.Empty;
                }

                list.Add(item);
                if (node.Nodes.Count != 0)
                {
                    GetItems(node.Nodes, list);
                }
            }
        }

        #endregion

        #region Layout

        private TreeGridView dgvMetrics;
        private Button btnNewFolder;
        private Button btnNewMetric;
        private Button btnBatch;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnUp;
        private Button btnDown;
        private Button btnImportJSON;
        private Button btnExportJSON;
        private Button btnOK;
        private Button btnCancel;
        private Label lblMiniMonitorCycle;
        private NumericUpDown numMiniMonitorCycle;
        private Label lblTransDelayCycle;
        private NumericUpDown numTransDelayCycle;
        private CheckBox chkUseCurrMonitorCycle;
        private TagTextBox txtCurrMonitorCycle;
        private Label lblDeviceCount;
        private Label lblAlias;

        private static Button NewButton(string name, string key, string text, int x, int y, int width, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Tag = "TXT=" + key + ";";
            button.Text = text;
            button.SetBounds(x, y, width, 25);
            if (click != null)
            {
                button.Click += click;
            }
            return button;
        }

        private static DataGridViewColumn NewColumn(DataGridViewColumn column, string name, string header, int width, bool visible)
        {
            column.Name = name;
            column.HeaderText = header;
            column.Width = width;
            column.Visible = visible;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ReadOnly = !(column is DataGridViewComboBoxColumn);
            return column;
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            dgvMetrics = new TreeGridView();
            dgvMetrics.Name = "dgvMetrics";
            dgvMetrics.SetBounds(12, 12, 760, 330);
            dgvMetrics.AllowUserToAddRows = false;
            dgvMetrics.AllowUserToDeleteRows = false;
            dgvMetrics.AllowUserToResizeRows = false;
            dgvMetrics.MultiSelect = false;
            dgvMetrics.RowHeadersVisible = false;
            dgvMetrics.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMetrics.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvMetrics.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DataGridViewComboBoxColumn valueList = new DataGridViewComboBoxColumn();
            valueList.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            dgvMetrics.Columns.AddRange(new DataGridViewColumn[]
            {
                NewColumn(new DataGridViewTextBoxColumnEx(), "ID", "ID", 40, true),
                NewColumn(new TreeGridColumn(), "NameTree", "Name", 200, true),
                NewColumn(new DataGridViewTextBoxColumnEx(), "FormatDisplay", "Format", 90, true),
                NewColumn(new DataGridViewTextBoxColumn(), "Format", "Format", 10, false),
                NewColumn(new DataGridViewTextBoxColumn(), "Fixed", "Fixed", 10, false),
                NewColumn(new DataGridViewTextBoxColumnEx(), "DataTypeDisplay", "Data Type", 110, true),
                NewColumn(new DataGridViewTextBoxColumn(), "DataType", "Data Type", 10, false),
                NewColumn(new DataGridViewTextBoxColumnEx(), "DataDisplay", "Data", 140, true),
                NewColumn(new DataGridViewTextBoxColumn(), "Data", "Data", 10, false),
                NewColumn(new DataGridViewTextBoxColumn(), "DeviceAddressCount", "Count", 10, false),
                NewColumn(new DataGridViewTextBoxColumn(), "ByteSize", "Size", 10, false),
                NewColumn(new DataGridViewTextBoxColumnEx(), "SendRecive", "Send/Receive", 90, true),
                NewColumn(new DataGridViewTextBoxColumnEx(), "Transient", "Transient", 60, true),
                NewColumn(valueList, "ValueList", "Value", 100, true),
            });
            dgvMetrics.SelectionChanged += dgvMetrics_SelectionChanged;
            dgvMetrics.CellDoubleClick += dgvMetrics_CellDoubleClick;
            dgvMetrics.DataError += (sender, e) => e.ThrowException = false;

            btnNewFolder = NewButton("btnNewFolder", "MQTT_SPARKPLUGB_NEW_FOLDER_0", "New Folder", 12, 350, 96, btnNewFolder_Click);
            btnNewMetric = NewButton("btnNewMetric", "MQTT_SPARKPLUGB_NEW_METRIC_0", "New Metric", 114, 350, 96, btnNewMetric_Click);
            btnBatch = NewButton("btnBatch", "MQTT_BATCH_0", "Batch", 216, 350, 96, btnBatch_Click);
            btnEdit = NewButton("btnEdit", "MQTT_EDIT_0", "Edit", 318, 350, 96, btnEdit_Click);
            btnDelete = NewButton("btnDelete", "MQTT_DELETE_0", "Delete", 420, 350, 96, btnDelete_Click);
            btnUp = NewButton("btnUp", "MQTT_UP_0", "Up", 522, 350, 60, btnUp_Click);
            btnDown = NewButton("btnDown", "MQTT_DOWN_0", "Down", 588, 350, 60, btnDown_Click);
            foreach (Button button in new[] { btnNewFolder, btnNewMetric, btnBatch, btnEdit, btnDelete, btnUp, btnDown })
            {
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }

            lblMiniMonitorCycle = new Label { Name = "lblMiniMonitorCycle", Tag = "TXT=MQTT_SPARKPLUGB_MINIMUM_CYCLE_1;", Text = "Minimum monitor cycle (ms):", AutoSize = false };
            lblMiniMonitorCycle.SetBounds(12, 388, 200, 20);
            numMiniMonitorCycle = new NumericUpDown { Name = "numMiniMonitorCycle", Minimum = 0, Maximum = 65535, Value = 500 };
            numMiniMonitorCycle.SetBounds(216, 386, 80, 21);
            lblTransDelayCycle = new Label { Name = "lblTransDelayCycle", Tag = "TXT=MQTT_SPARKPLUGB_TRANS_DELAY_CYCLE_1;", Text = "Transmission delay cycle (ms):", AutoSize = false };
            lblTransDelayCycle.SetBounds(12, 414, 200, 20);
            numTransDelayCycle = new NumericUpDown { Name = "numTransDelayCycle", Minimum = 0, Maximum = 65535, Value = 500 };
            numTransDelayCycle.SetBounds(216, 412, 80, 21);
            chkUseCurrMonitorCycle = new CheckBox { Name = "chkUseCurrMonitorCycle", Tag = "TXT=MQTT_SPARKPLUGB_CURRENT_CYCLE_1;", Text = "Write current monitor cycle to:" };
            chkUseCurrMonitorCycle.SetBounds(12, 440, 200, 20);
            chkUseCurrMonitorCycle.CheckedChanged += chkUseCurrMonitorCycle_CheckedChanged;
            txtCurrMonitorCycle = new TagTextBox { Name = "txtCurrMonitorCycle" };
            txtCurrMonitorCycle.SetBounds(216, 438, 120, 21);
            lblDeviceCount = new Label { Name = "lblDeviceCount", AutoSize = false, TextAlign = ContentAlignment.MiddleRight };
            lblDeviceCount.SetBounds(652, 350, 120, 25);
            lblDeviceCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblAlias = new Label { Name = "lblAlias", Tag = "TXT=MQTT_SPARKPLUGB_USE_ALIAS_0;", Text = "Aliases are used", AutoSize = false, Visible = false };
            lblAlias.SetBounds(400, 388, 200, 20);
            foreach (Control control in new Control[] { lblMiniMonitorCycle, numMiniMonitorCycle, lblTransDelayCycle, numTransDelayCycle, chkUseCurrMonitorCycle, txtCurrMonitorCycle, lblAlias })
            {
                control.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }

            btnImportJSON = NewButton("btnImportJSON", "MQTT_IMPORT_JSON_TEXT_0", "Import JSON Text", 12, 476, 140, btnImportJSON_Click);
            btnExportJSON = NewButton("btnExportJSON", "MQTT_EXPORT_JSON_TEXT_0", "Export JSON Text", 158, 476, 140, btnExportJSON_Click);
            btnImportJSON.Anchor = btnExportJSON.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOK = NewButton("btnOK", "OK_0", "OK", 594, 476, 86, btnOK_Click);
            btnCancel = NewButton("btnCancel", "CANCEL_0", "Cancel", 686, 476, 86, null);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 513);
            MinimumSize = new Size(640, 400);
            Controls.AddRange(new Control[]
            {
                dgvMetrics, btnNewFolder, btnNewMetric, btnBatch, btnEdit, btnDelete, btnUp, btnDown, lblDeviceCount,
                lblMiniMonitorCycle, numMiniMonitorCycle, lblTransDelayCycle, numTransDelayCycle, chkUseCurrMonitorCycle, txtCurrMonitorCycle, lblAlias,
                btnImportJSON, btnExportJSON, btnOK, btnCancel
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Metrics";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Metrics";
            HelpButtonClicked += Metrics_HelpButtonClicked;
            Load += Metrics_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
