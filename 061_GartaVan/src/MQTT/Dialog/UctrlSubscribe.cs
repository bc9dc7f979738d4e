/*
 * Edits the MQTT subscription list as a grid of at most ten rows, one row per subscription.
 * SetDataToUI fills the grid from the SubscribeList of the settings table held by the base class.
 * ValidateUISettings checks every row that has any input, and GetDataFormUI replaces the list with
 * the complete rows. Per-row state lives in cell Tags: the topic button cell holds a DataTable of
 * topic parts, or null for a plain-text topic, and the payload cell holds an MQTTPayloadData. The
 * cell-change and delete handlers append a blank row when the last row is complete and there is
 * room. The GetBrokerType and GetClientIDSize delegates must be assigned before structured topics
 * are loaded, edited or validated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.Dialog
{
    public class UctrlSubscribe : UctrlSettingBase, IUctrlSettingBase, ISettingInitialize
    {
        /// <summary>
        /// Upper bound on grid rows. Automatic row appending stops at this count, so at most ten
        /// subscriptions can be entered.
        /// </summary>
        protected const int SubscribeMaxRowCount = 10;

        /// <summary>
        /// Cell indexes used throughout the class. They must match the order of the
        /// Columns.AddRange call in InitializeComponent, or every cell access reads the wrong
        /// column.
        /// </summary>
        public class Column
        {
            public const int Topic = 0;
            public const int TopicButton = 1;
            public const int Payload = 2;
            public const int SubscribeControl = 3;
            public const int SubscribeControlButton = 4;
            public const int SubscribeStatus = 5;
            public const int SubscribeStatusButton = 6;
            public const int QoS = 7;
            public const int AutoON = 8;
            public const int OccupiedDeviceAddress = 9;
        }

        /// <summary>
        /// Text editor of the cell currently being edited, captured in EditingControlShowing so
        /// that ProcessCmdKey can apply Ctrl+A to it.
        /// </summary>
        private TextBox tb;

        /// <summary>
        /// Invoked only during validation, to size the client ID when a structured topic is
        /// expanded for the byte-length check. If it is unassigned, validating a structured topic
        /// throws.
        /// </summary>
        public Func<int> GetClientIDSize;
        /// <summary>
        /// Read whenever a topic is formatted or the Topic dialog is opened. It must be assigned
        /// before SetDataToUI loads a structured topic.
        /// </summary>
        public Func<MQTTBasicSettings.BrokerTypes> GetBrokerType;

        private IContainer components;
        private DataGridViewX dgvSubscribe;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private LabelX lblSubscribe;
        private ButtonX btnDelete;
        private DataGridViewTextBoxColumn ColumnTopic;
        private DataGridViewButtonXColumn ColumnTopicButton;
        private DataGridViewButtonColumn ColumnPayload;
        private DataGridViewTextBoxColumn ColumnSubscribeControl;
        private DataGridViewButtonColumn ColumnSubscribeControlButton;
        private DataGridViewTextBoxColumn ColumnSubscribeStatus;
        private DataGridViewButtonColumn ColumnSubscribeStatusButton;
        private DataGridViewComboBoxColumn ColumnQos;
        private DataGridViewCheckBoxColumn ColumnAutoON;
        private DataGridViewTextBoxColumn OccupiedDeviceAddress;

        public UctrlSubscribe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base call must run first, because it supplies the settings table that SetDataToUI
        /// and GetDataFormUI later cast to MQTTTable.
        /// </summary>
        public override void InitializeSettings(IMQTTTable mqttSettingsTable)
        {
            base.InitializeSettings(mqttSettingsTable);
            InitializeSubscribeDataGridView();
        }

        /// <summary>
        /// Applies localized header texts and resets the grid to a single blank row. The topic
        /// button column keeps its designer header, which is empty.
        /// </summary>
        protected void InitializeSubscribeDataGridView()
        {
            dgvSubscribe.SuspendLayout();

            dgvSubscribe.Columns[Column.Topic].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_TOPIC_0");
            dgvSubscribe.Columns[Column.Payload].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_PAYLOAD_0");
            dgvSubscribe.Columns[Column.SubscribeControl].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SUBSCRIBE_CONTROL_0");
            dgvSubscribe.Columns[Column.SubscribeControlButton].HeaderText = string.Empty;
            dgvSubscribe.Columns[Column.SubscribeStatus].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SUBSCRIBE_STATUS_0");
            dgvSubscribe.Columns[Column.SubscribeStatusButton].HeaderText = string.Empty;
            dgvSubscribe.Columns[Column.QoS].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_QOS_0");
            dgvSubscribe.Columns[Column.AutoON].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_AUTO_ON_0");
            dgvSubscribe.Columns[Column.OccupiedDeviceAddress].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_OCCUPIED_DEVICE_ADDRESS_0");

            // User row adding is disabled on the grid, so every row, including this first blank
            // one, comes from AddNewRow with its defaults and Tags preset.
            dgvSubscribe.Rows.Clear();
            AddNewRow();

            dgvSubscribe.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the grid from the stored list. Writing the cell values fires
        /// dgvSubscribe_CellValueChanged, which fills the occupied-address column and appends a
        /// trailing row once a row becomes complete.
        /// </summary>
        public void SetDataToUI()
        {
            MQTTSubscribeList table = ((MQTTTable)mqttTable).SubscribeList;
            dgvSubscribe.Rows.Clear();
            AddNewRow();

            for (int i = 0; i < table.SubscribeItems.Count; i++)
            {
                MQTTSubscribeItem subscribeItem = table.SubscribeItems[i];
                // The change handler usually appends the next row already, when the status value
                // completes the current row. This adds one only for items whose topic, control or
                // status is empty, so the index still exists. For example, an item with no status
                // never completes its row, and the next item then needs a row created here.
                if (dgvSubscribe.Rows.Count <= i)
                    AddNewRow();

                dgvSubscribe[Column.Topic, i].Value = subscribeItem.TopicData.GetTopic(((MQTTTable)mqttTable).BasicSettings.BrokerType);

                // Plain-text topics leave the Tag null. Any other format rebuilds a DataTable with
                // rows of (position, type label, value) that the Topic dialog and GetDataFormUI
                // read back.
                if (subscribeItem.TopicData.Format == MQTTTopicData.TopicFormat.Text)
                {
                    dgvSubscribe[Column.TopicButton, i].Tag = null;
                }
                else
                {
                    DataTable TopicFormatTable = Topic.GetDataTableFormat(Topic.OperatingMode.Subscribe, this.GetBrokerType());
                    for (int j = 0; j < subscribeItem.TopicData.TopicItemList.Count; j++)
                    {
                        string strType, strValue;
                        if (subscribeItem.TopicData.TopicItemList[j].Type == MQTTTopicItem.TopicType.Text)
                        {
                            strType = MQTTManager.Instance.FuncGetMLString("MQTT_FIXED_VALUE_2");
                            strValue = subscribeItem.TopicData.TopicItemList[j].Text;
                        }
                        else
                        {
                            // Client ID parts carry no stored text, so only the type label is
                            // written and the value stays empty.
                            strType = MQTTManager.Instance.FuncGetMLString("MQTT_CLIENT_ID_1");
                            strValue = string.Empty;
                        }

                        TopicFormatTable.Rows.Add((j + 1).ToString(), strType, strValue);
                    }

                    dgvSubscribe[Column.TopicButton, i].Tag = TopicFormatTable;
                    // A structured topic is shown as formatted text and locked, so that edits go
                    // through the "..." button. Otherwise dgvSubscribe_CellEndEdit would drop the
                    // Tag.
                    dgvSubscribe[Column.Topic, i].ReadOnly = true;
                    dgvSubscribe[Column.Topic, i].Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                }

                // The payload is cloned, so edits made in the Payload dialog do not touch the
                // stored list until GetDataFormUI writes it back.
                dgvSubscribe[Column.Payload, i].Tag = subscribeItem.PayloadData.Clone();
                dgvSubscribe[Column.SubscribeControl, i].Value = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(subscribeItem.SubscribeControl);
                dgvSubscribe[Column.SubscribeStatus, i].Value = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(subscribeItem.SubscribeStatus);
                dgvSubscribe[Column.QoS, i].Value = subscribeItem.QoS.ToString();
                dgvSubscribe[Column.AutoON, i].Value = subscribeItem.AutoON;
            }
        }

        /// <summary>
        /// Clears the stored list and rebuilds it from rows with a non-empty topic, control and
        /// status. Partial rows and the trailing blank row are silently dropped.
        /// </summary>
        public void GetDataFormUI()
        {
            MQTTSubscribeList subscribeList = ((MQTTTable)mqttTable).SubscribeList;
            subscribeList.Clear();

            for (int i = 0; i < dgvSubscribe.RowCount; i++)
            {
                if (IsInputComplete(i))
                {
                    MQTTSubscribeItem subscribeItem = new MQTTSubscribeItem();

                    // A null Tag, or a table holding a single fixed value, is saved as plain text
                    // taken from the visible cell. Any other table becomes a list of parts.
                    if (dgvSubscribe[Column.TopicButton, i].Tag == null)
                    {
                        subscribeItem.TopicData.Format = MQTTTopicData.TopicFormat.Text;
                        subscribeItem.TopicData.Text = dgvSubscribe[Column.Topic, i].Value.ToString();
                    }
                    else if (Topic.IsOneFixedValue((DataTable)dgvSubscribe[Column.TopicButton, i].Tag))
                    {
                        subscribeItem.TopicData.Format = MQTTTopicData.TopicFormat.Text;
                        subscribeItem.TopicData.Text = dgvSubscribe[Column.Topic, i].Value.ToString();
                    }
                    else
                    {
                        subscribeItem.TopicData.Format = MQTTTopicData.TopicFormat.TopicItemList;
                        foreach (DataRow dr in ((DataTable)dgvSubscribe[Column.TopicButton, i].Tag).Rows)
                        {
                            MQTTTopicItem topicItem = new MQTTTopicItem();

                            // A part's type is recovered by comparing its label with the localized
                            // fixed-value string. Every other label becomes a client ID part, so
                            // the labels must match those written by SetDataToUI and the Topic
                            // dialog.
                            if (dr.ItemArray[1].ToString() == MQTTManager.Instance.FuncGetMLString("MQTT_FIXED_VALUE_2"))
                            {
                                topicItem.Type = MQTTTopicItem.TopicType.Text;
                                topicItem.Text = dr.ItemArray[2].ToString();
                            }
                            else
                            {
                                topicItem.Type = MQTTTopicItem.TopicType.ClientID;
                            }

                            subscribeItem.TopicData.TopicItemList.Add(topicItem);
                        }
                    }

                    // The payload object in the Tag is stored as is, without a copy, so the saved
                    // item and the grid cell share one instance.
                    subscribeItem.PayloadData = (MQTTPayloadData)dgvSubscribe[Column.Payload, i].Tag;
                    subscribeItem.SubscribeControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(dgvSubscribe[Column.SubscribeControl, i].Value.ToString());
                    subscribeItem.SubscribeStatus = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(dgvSubscribe[Column.SubscribeStatus, i].Value.ToString());
                    // The QoS cell holds one of the strings "0", "1" or "2" set up in AddNewRow,
                    // so parsing it to a byte succeeds.
                    subscribeItem.QoS = byte.Parse(dgvSubscribe[Column.QoS, i].Value.ToString());
                    subscribeItem.AutoON = (bool)dgvSubscribe[Column.AutoON, i].Value;

                    subscribeList.SubscribeItems.Add(subscribeItem);
                }
            }
        }

        /// <summary>
        /// Appends one item per grid row, the blank row included, to the given table without
        /// clearing it first. Each item carries only payload, control and status, with no topic,
        /// QoS or AutoON.
        /// </summary>
        public void GetDeviceFromUI(MQTTTable mqttData)
        {
            MQTTSubscribeList table = mqttData.SubscribeList;

            for (int i = 0; i < dgvSubscribe.RowCount; i++)
            {
                MQTTSubscribeItem subscribeItems = new MQTTSubscribeItem();
                subscribeItems.PayloadData = (MQTTPayloadData)dgvSubscribe[Column.Payload, i].Tag;
                subscribeItems.SubscribeControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(dgvSubscribe[Column.SubscribeControl, i].Value.ToString());
                subscribeItems.SubscribeStatus = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(dgvSubscribe[Column.SubscribeStatus, i].Value.ToString());
                table.SubscribeItems.Add(subscribeItems);
            }
        }

        /// <summary>
        /// Checks each row in order and stops at the first failure. On failure it stores a
        /// FocusError action that focuses and selects the offending cell, and returns false. Checks
        /// run in this order: blank topic, encoded topic length, wildcard placement, control
        /// address, status address, payload.
        /// </summary>
        public bool ValidateUISettings()
        {
            int rowIndex = 0;

            while (rowIndex < dgvSubscribe.Rows.Count)
            {
                // Rows with no topic, control or status are skipped. Rows after an empty row are
                // still validated.
                if (IsNoInput(rowIndex))
                {
                    rowIndex++;
                    continue;
                }

                // A row reaches this point only if its control or status is filled, so an empty
                // topic here means the topic is missing while other fields are set.
                if (string.IsNullOrEmpty(dgvSubscribe[Column.Topic, rowIndex].Value.ToString()))
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_TOPIC_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The lambda captures rowIndex, but the method returns right away, so the
                    // captured value still points at the failing row when FocusError runs.
                    FocusError = () =>
                    {
                        dgvSubscribe.Focus();
                        dgvSubscribe[Column.Topic, rowIndex].Selected = true;
                    };

                    return false;
                }

                string topic;
                if (dgvSubscribe[Column.TopicButton, rowIndex].Tag == null)
                {
                    topic = dgvSubscribe[Column.Topic, rowIndex].Value.ToString();
                }
                else
                {
                    // A structured topic is measured after expansion with the real client ID size,
                    // so the byte limit applies to the text that is actually sent and not to the
                    // shorter display text.
                    topic = Topic.Format(GetBrokerType(), (DataTable)dgvSubscribe[Column.TopicButton, rowIndex].Tag, GetClientIDSize());
                }

                // The limit is counted in UTF-8 bytes, not characters. For example, 100 characters
                // of three bytes each make 300 bytes and fail, even though the cell allows 256
                // characters.
                if (Encoding.UTF8.GetBytes(topic).Length > 256)
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("IDS_OPERANDERROR_255").Replace("%s", MQTTManager.Instance.FuncGetMLString("MQTT_TOPIC_0")).Replace("%d", "256"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    FocusError = () =>
                    {
                        dgvSubscribe.Focus();
                        dgvSubscribe[Column.Topic, rowIndex].Selected = true;
                    };

                    return false;
                }

                // The wildcard check runs on the visible cell text, which for a structured topic
                // is the display form produced by Topic.Format.
                if (!UctrlSubscribe.CheckWildcard(dgvSubscribe[Column.Topic, rowIndex].Value.ToString()))
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_INVALID_TOPIC_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    FocusError = () =>
                    {
                        dgvSubscribe.Focus();
                        dgvSubscribe[Column.Topic, rowIndex].Selected = true;
                    };

                    return false;
                }

                // The control address is checked with the same device type and count, Internal and
                // 3, that UpdateOccupiedDeviceAddress uses to show its occupied range.
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase.Invoke(dgvSubscribe[Column.SubscribeControl, rowIndex].Value.ToString(), Constants.WLRDeviceType.Internal, 3u, true))
                {
                    FocusError = () =>
                    {
                        dgvSubscribe.Focus();
                        dgvSubscribe[Column.SubscribeControl, rowIndex].Selected = true;
                    };

                    return false;
                }

                // The status address uses NotInternal and 4, matching the range shown in the
                // occupied-address column.
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase.Invoke(dgvSubscribe[Column.SubscribeStatus, rowIndex].Value.ToString(), Constants.WLRDeviceType.NotInternal, 4u, true))
                {
                    FocusError = () =>
                    {
                        dgvSubscribe.Focus();
                        dgvSubscribe[Column.SubscribeStatus, rowIndex].Selected = true;
                    };

                    return false;
                }

                if (!MQTTManager.Instance.FuncValidatePayloadDeviceForNV4((MQTTPayloadData)dgvSubscribe[Column.Payload, rowIndex].Tag))
                {
                    FocusError = () =>
                    {
                        dgvSubscribe.Focus();
                        dgvSubscribe[Column.Payload, rowIndex].Selected = true;
                    };

                    return false;
                }

                rowIndex++;
            }

            return true;
        }

        /// <summary>
        /// Tooltips and column widths are set on load, after the designer layout has been applied.
        /// </summary>
        private void UctrlMQTTTabSubscribe_Load(object sender, EventArgs e)
        {
            UctrlSettingBase.SetToolTip(dgvSubscribe);
            FillColumnWidth();
        }

        private void dgvSubscribe_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 for the row or column, so they are ignored before any cell
            // is indexed.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;

            if (e.ColumnIndex == Column.SubscribeControlButton || e.ColumnIndex == Column.SubscribeStatusButton)
            {
                // Both "..." columns open the tag editor. The edited value comes back through the
                // cell and dgvSubscribe_CellValueChanged.
                MQTTManager.Instance.ActionShowTagEditorForDgv(e, dgvSubscribe, this, false);
                return;
            }

            if (e.ColumnIndex == Column.TopicButton)
            {
                // Seeds the dialog with the row's existing parts table. For a plain-text topic it
                // builds a one-row table that holds the current text as a fixed value.
                using (Topic topic = new Topic(Topic.OperatingMode.Subscribe, this.GetBrokerType()))
                {
                    if (dgvSubscribe[e.ColumnIndex, e.RowIndex].Tag != null)
                    {
                        topic.Table = (DataTable)dgvSubscribe[e.ColumnIndex, e.RowIndex].Tag;
                    }
                    else
                    {
                        DataTable dt = topic.GetDataTableFormat();
                        dt.Rows.Add("1", MQTTManager.Instance.FuncGetMLString("MQTT_FIXED_VALUE_2"), dgvSubscribe[Column.Topic, e.RowIndex].Value.ToString());

                        topic.Table = dt;
                    }

                    if (DialogResult.OK == topic.ShowDialog())
                    {
                        dgvSubscribe[e.ColumnIndex, e.RowIndex].Tag = topic.Table;
                        // The displayed topic is formatted with -1 as the client ID size, unlike
                        // validation, which passes GetClientIDSize().
                        dgvSubscribe[Column.Topic, e.RowIndex].Value = Topic.Format(this.GetBrokerType(), topic.Table, -1);

                        // A topic made of one fixed value stays editable as plain text. Any other
                        // composition locks the cell so that only the dialog can change it.
                        if (topic.IsOneFixedValue())
                        {
                            dgvSubscribe[Column.Topic, e.RowIndex].ReadOnly = false;
                            dgvSubscribe[Column.Topic, e.RowIndex].Style.BackColor = Color.FromKnownColor(KnownColor.White);
                        }
                        else
                        {
                            dgvSubscribe[Column.Topic, e.RowIndex].ReadOnly = true;
                            dgvSubscribe[Column.Topic, e.RowIndex].Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                        }
                    }
                }
                return;
            }

            if (e.ColumnIndex == Column.Payload)
            {
                // The dialog receives the Tag object itself, and on OK the Tag is replaced by
                // whatever PayloadData the dialog returns.
                using (Payload payload = new Payload(Payload.OperatingMode.Subscribe))
                {
                    payload.PayloadData = (MQTTPayloadData)dgvSubscribe[Column.Payload, e.RowIndex].Tag;

                    if (DialogResult.OK == payload.ShowDialog())
                    {
                        dgvSubscribe[Column.Payload, e.RowIndex].Tag = payload.PayloadData;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Only text cells are handled here. Topic input turns off IME control and autocomplete,
        /// while control and status editors get the shared tag-name setup.
        /// </summary>
        private void dgvSubscribe_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                tb = (TextBox)e.Control;
                // MultiSelect is off and selection is by cell, so the first selected cell is the
                // one being edited.
                int colIndex = dgvSubscribe.SelectedCells[0].ColumnIndex;
                switch (colIndex)
                {
                    case Column.Topic:
                        tb.ImeMode = ImeMode.NoControl;
                        tb.AutoCompleteMode = AutoCompleteMode.None;
                        break;
                    case Column.SubscribeControl:
                    case Column.SubscribeStatus:
                        MQTTManager.Instance.ActionInitializeDgvTextBox(tb);
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces null with an empty string so that the ToString calls elsewhere never see null.
        /// It normalizes tag names, refreshes the occupied-address column and may append a row.
        /// </summary>
        private void dgvSubscribe_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            // The handler is detached while it writes cell values itself. Otherwise each write
            // would re-enter this method.
            dgvSubscribe.CellValueChanged -= dgvSubscribe_CellValueChanged;

            if (dgvSubscribe[e.ColumnIndex, e.RowIndex].Value == null)
                dgvSubscribe[e.ColumnIndex, e.RowIndex].Value = string.Empty;

            switch (e.ColumnIndex)
            {
                case Column.SubscribeControl:
                    dgvSubscribe[Column.SubscribeControl, e.RowIndex].Value = MQTTManager.Instance.FuncProcessTagName(dgvSubscribe[Column.SubscribeControl, e.RowIndex].Value.ToString());
                    break;
                case Column.SubscribeStatus:
                    dgvSubscribe[Column.SubscribeStatus, e.RowIndex].Value = MQTTManager.Instance.FuncProcessTagName(dgvSubscribe[Column.SubscribeStatus, e.RowIndex].Value.ToString());
                    break;
            }

            // Runs on every column change, not only control and status, and requires both cells to
            // hold non-null values.
            UpdateOccupiedDeviceAddress(e.RowIndex);

            // Row appending happens after reattaching, because AddNewRow sets values on a row that
            // is not yet in the grid. For example, with 3 rows, completing row 2 (the last one)
            // adds row 3. Completing row 1 adds nothing.
            dgvSubscribe.CellValueChanged += dgvSubscribe_CellValueChanged;

            if (IsInputComplete(e.RowIndex) && dgvSubscribe.Rows.Count < SubscribeMaxRowCount && e.RowIndex == dgvSubscribe.Rows.Count - 1)
                AddNewRow();
        }

        /// <summary>
        /// Ctrl+A inside an active cell editor selects all of its text and is marked handled. All
        /// other keys go to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.A | Keys.Control)
                && tb != null && tb.Visible)
            {
                tb.SelectAll();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Deletes the row of the selected cell and then restores a trailing blank row where
        /// needed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvSubscribe.SelectedCells.Count > 0)
            {
                // Both flags are taken before removal, because RemoveAt changes RowCount and the
                // selected cell.
                bool isLastRow = dgvSubscribe.RowCount - 1 == dgvSubscribe.SelectedCells[0].RowIndex;
                bool isMaxRow = dgvSubscribe.RowCount == SubscribeMaxRowCount;
                int rowIndex = dgvSubscribe.SelectedCells[0].RowIndex;
                int colIndex = dgvSubscribe.SelectedCells[0].ColumnIndex;
                dgvSubscribe.Rows.RemoveAt(rowIndex);

                // Deleting the last row leaves no blank row, so one is added at the same index and
                // the same column is reselected. AddNewRow returns that index, which equals
                // rowIndex.
                if (isLastRow)
                {
                    AddNewRow();
                    dgvSubscribe[colIndex, rowIndex].Selected = true;
                }
                else if (isMaxRow && IsInputComplete(dgvSubscribe.RowCount - 1))
                {
                    AddNewRow();
                }
            }
        }

        /// <summary>
        /// Cell styles override the grid's own disabled look, so colors are set per cell for both
        /// states.
        /// </summary>
        private void dgvSubscribe_EnabledChanged(object sender, EventArgs e)
        {
            if (dgvSubscribe.Enabled)
            {
                dgvSubscribe.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

                for (int c = 0; c < dgvSubscribe.Columns.Count; c++)
                {
                    for (int r = 0; r < dgvSubscribe.Rows.Count; r++)
                    {
                        dgvSubscribe[c, r].Style.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                        dgvSubscribe[c, r].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.ControlText);
                        // Locked structured-topic cells keep the Control background when enabled
                        // again. Button cells keep their own background in both states.
                        if (c == Column.Topic && dgvSubscribe[c, r].ReadOnly)
                            dgvSubscribe[c, r].Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                        else if (!(dgvSubscribe[c, r] is DataGridViewButtonCell))
                            dgvSubscribe[c, r].Style.BackColor = Color.FromKnownColor(KnownColor.White);
                    }
                }
            }
            else
            {
                dgvSubscribe.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.GrayText);

                for (int c = 0; c < dgvSubscribe.Columns.Count; c++)
                {
                    for (int r = 0; r < dgvSubscribe.Rows.Count; r++)
                    {
                        dgvSubscribe[c, r].Style.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                        dgvSubscribe[c, r].Style.SelectionForeColor = Color.FromKnownColor(KnownColor.GrayText);
                        if (!(dgvSubscribe[c, r] is DataGridViewButtonCell))
                            dgvSubscribe[c, r].Style.BackColor = Color.FromKnownColor(KnownColor.Control);
                    }
                }
            }
        }

        /// <summary>
        /// Typing into the topic cell turns it into a plain-text topic by dropping any parts table.
        /// Locked structured topics cannot reach this path.
        /// </summary>
        private void dgvSubscribe_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //The process of if user does not use "..." button to create Topic.
            switch (e.ColumnIndex)
            {
                case Column.Topic:
                    dgvSubscribe[Column.TopicButton, e.RowIndex].Tag = null;
                    break;
            }
        }

        private void dgvSubscribe_Resize(object sender, EventArgs e)
        {
            FillColumnWidth();
        }

        /// <summary>
        /// Topic is set to Fill only during AutoResizeColumns, so that it takes the leftover width.
        /// It then goes back to None, so the width stays fixed and the user can resize the column.
        /// </summary>
        private void FillColumnWidth()
        {
            dgvSubscribe.Columns[Column.Topic].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvSubscribe.AutoResizeColumns();
            dgvSubscribe.Columns[Column.Topic].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        /// <summary>
        /// Returns false when '+' does not fill a whole level or when '#' is not the final level.
        /// For example, "a/+/b" and "a/#" pass, while "a+/b", "a/#/b" and "a#" fail. A
        /// one-character topic always passes, and an empty string passes because the loop never
        /// runs.
        /// </summary>
        public static bool CheckWildcard(string topic)
        {
            // This early return also covers a lone "+", which would otherwise read topic[1] past
            // the end of the string.
            if (topic.Length == 1)
                return true;

            for (int i = 0; i < topic.Length; i++)
            {
                if (topic[i] == '+')
                {
                    if (i == 0)
                    {
                        if (topic[i + 1] != '/')
                            return false;
                    }
                    else if (i == topic.Length - 1)
                    {
                        if (topic[i - 1] != '/')
                            return false;
                    }
                    else
                    {
                        if ((topic[i - 1] != '/' || topic[i + 1] != '/'))
                            return false;
                    }
                }

                if (topic[i] == '#')
                {
                    // This test comes before the '/' test, so a leading '#' in a longer topic
                    // returns false before topic[i - 1] is read.
                    if (i != topic.Length - 1)
                        return false;

                    if (topic[i - 1] != '/')
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds text such as "start - end" for the control address and for the status address,
        /// joined by ", ". A part is left out when FuncGetDeviceAddressRange returns false, and the
        /// cell is empty when both are left out.
        /// </summary>
        private void UpdateOccupiedDeviceAddress(int rowIndex)
        {
            string result = string.Empty;
            string controlRelay = dgvSubscribe[Column.SubscribeControl, rowIndex].Value.ToString();
            string endAddress;
            if (MQTTManager.Instance.FuncGetDeviceAddressRange(controlRelay, Constants.WLRDeviceType.Internal, 3u, out endAddress))
            {
                controlRelay = MQTTManager.Instance.FormatDeviceWithoutExternalID(controlRelay);
                result = string.Format("{0} - {1}", controlRelay, endAddress);
            }

            string statusRelay = dgvSubscribe[Column.SubscribeStatus, rowIndex].Value.ToString();
            if (MQTTManager.Instance.FuncGetDeviceAddressRange(statusRelay, Constants.WLRDeviceType.NotInternal, 4u, out endAddress))
            {
                if (!string.IsNullOrEmpty(result))
                    result += ", ";

                statusRelay = MQTTManager.Instance.FormatDeviceWithoutExternalID(statusRelay);
                result += string.Format("{0} - {1}", statusRelay, endAddress);
            }

            dgvSubscribe[Column.OccupiedDeviceAddress, rowIndex].Value = result;
        }

        /// <summary>
        /// Writes 1-based numbers, "1", "2" and so on, into the cells of the first column.
        /// </summary>
        private void NumberSubscribe()
        {
            for (int i = 0; i < dgvSubscribe.Rows.Count; i++)
            {
                dgvSubscribe[0, i].Value = string.Format("{0}", i + 1);
            }
        }

        /// <summary>
        /// Builds a row with defaults: empty text cells, a new MQTTPayloadData in the payload Tag,
        /// "..." on the tag buttons, QoS "0" chosen from 0 to 2, and AutoON checked. Returns the
        /// index of the new row.
        /// </summary>
        private int AddNewRow()
        {
            DataGridViewRow dr = CreateNewRow(dgvSubscribe);

            dr.Cells[Column.Topic].Value = string.Empty;

            // Every row gets a payload object here, so the payload casts in GetDataFormUI and in
            // validation always find an MQTTPayloadData.
            dr.Cells[Column.Payload].Value = MQTTManager.Instance.FuncGetMLString("CONFIGURE_0");
            ((DataGridViewButtonCell)dr.Cells[Column.Payload]).Tag = new MQTTPayloadData();

            dr.Cells[Column.SubscribeControl].Value = string.Empty;

            ((DataGridViewButtonCell)dr.Cells[Column.SubscribeControlButton]).Value = "...";

            dr.Cells[Column.SubscribeStatus].Value = string.Empty;

            ((DataGridViewButtonCell)dr.Cells[Column.SubscribeStatusButton]).Value = "...";

            // Each new cell receives its own copy of the QoS items and "0" is selected, so
            // byte.Parse in GetDataFormUI receives 0, 1 or 2.
            string[] qosValues = new string[] { "0", "1", "2" };
            ((DataGridViewComboBoxCell)dr.Cells[Column.QoS]).Items.AddRange(qosValues);
            ((DataGridViewComboBoxCell)dr.Cells[Column.QoS]).MaxDropDownItems = qosValues.Length;
            ((DataGridViewComboBoxCell)dr.Cells[Column.QoS]).Value = qosValues[0];

            ((DataGridViewCheckBoxCell)dr.Cells[Column.AutoON]).Value = true;

            dr.Cells[Column.OccupiedDeviceAddress].Value = string.Empty;

            // Values are set before the row is added to the grid, so none of these assignments
            // raise CellValueChanged.
            return dgvSubscribe.Rows.Add(dr);
        }

        /// <summary>
        /// True when topic, control and status are all empty. Payload, QoS and AutoON are ignored,
        /// so a row that differs only in those fields still counts as empty.
        /// </summary>
        private bool IsNoInput(int rowIndex)
        {
            if (string.IsNullOrEmpty(dgvSubscribe[Column.Topic, rowIndex].Value.ToString()) &&
                string.IsNullOrEmpty(dgvSubscribe[Column.SubscribeControl, rowIndex].Value.ToString()) &&
                string.IsNullOrEmpty(dgvSubscribe[Column.SubscribeStatus, rowIndex].Value.ToString()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when topic, control and status are all non-empty. It decides which rows
        /// GetDataFormUI saves and when a trailing row is appended.
        /// </summary>
        private bool IsInputComplete(int rowIndex)
        {
            if (!string.IsNullOrEmpty(dgvSubscribe[Column.Topic, rowIndex].Value.ToString()) &&
                !string.IsNullOrEmpty(dgvSubscribe[Column.SubscribeControl, rowIndex].Value.ToString()) &&
                !string.IsNullOrEmpty(dgvSubscribe[Column.SubscribeStatus, rowIndex].Value.ToString()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reformats the display text of every structured topic with the current GetBrokerType
        /// value. Plain-text rows are left unchanged.
        /// </summary>
        public void UpdateTopic()
        {
            for (int i = 0; i < dgvSubscribe.Rows.Count; i++)
            {
                if (dgvSubscribe[Column.TopicButton, i].Tag != null)
                {
                    dgvSubscribe[Column.Topic, i].Value = Topic.Format(this.GetBrokerType(), (DataTable)dgvSubscribe[Column.TopicButton, i].Tag, -1);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of the Columns.AddRange call defines the indexes in Column,
        /// and AllowUserToAddRows/DeleteRows are false, so rows change only through this class.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UctrlSubscribe));
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            this.btnDelete = new ButtonX();
            this.lblSubscribe = new LabelX();
            this.dgvSubscribe = new DataGridViewX();
            this.ColumnTopic = new DataGridViewTextBoxColumn();
            this.ColumnTopicButton = new DataGridViewButtonXColumn();
            this.ColumnPayload = new DataGridViewButtonColumn();
            this.ColumnSubscribeControl = new DataGridViewTextBoxColumn();
            this.ColumnSubscribeControlButton = new DataGridViewButtonColumn();
            this.ColumnSubscribeStatus = new DataGridViewTextBoxColumn();
            this.ColumnSubscribeStatusButton = new DataGridViewButtonColumn();
            this.ColumnQos = new DataGridViewComboBoxColumn();
            this.ColumnAutoON = new DataGridViewCheckBoxColumn();
            this.OccupiedDeviceAddress = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dgvSubscribe).BeginInit();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = AccessibleRole.PushButton;
            this.btnDelete.BackColor = SystemColors.Control;
            this.btnDelete.ColorTable = eButtonColor.BlueWithBackground;
            this.btnDelete.Image = GartaVan.Properties.Resources.Delete16;
            this.btnDelete.Location = new Point(20, 30);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(23, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // lblSubscribe
            // 
            this.lblSubscribe.BackColor = Color.LightSteelBlue;
            this.lblSubscribe.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblSubscribe.Dock = DockStyle.Top;
            this.lblSubscribe.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.lblSubscribe.Location = new Point(0, 0);
            this.lblSubscribe.Name = "lblSubscribe";
            this.lblSubscribe.SingleLineColor = Color.FromArgb(197, 197, 197);
            this.lblSubscribe.Size = new Size(929, 17);
            this.lblSubscribe.TabIndex = 0;
            this.lblSubscribe.Tag = "TXT=MQTT_SUBSCRIBE_0;";
            this.lblSubscribe.Text = "Subscribe";
            // 
            // dgvSubscribe
            // 
            this.dgvSubscribe.AllowUserToAddRows = false;
            this.dgvSubscribe.AllowUserToDeleteRows = false;
            this.dgvSubscribe.AllowUserToResizeRows = false;
            this.dgvSubscribe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25f);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvSubscribe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSubscribe.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSubscribe.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnTopic,
                this.ColumnTopicButton,
                this.ColumnPayload,
                this.ColumnSubscribeControl,
                this.ColumnSubscribeControlButton,
                this.ColumnSubscribeStatus,
                this.ColumnSubscribeStatusButton,
                this.ColumnQos,
                this.ColumnAutoON,
                this.OccupiedDeviceAddress});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25f);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvSubscribe.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSubscribe.EnableHeadersVisualStyles = false;
            this.dgvSubscribe.GridColor = Color.FromArgb(208, 215, 229);
            this.dgvSubscribe.HighlightSelectedColumnHeaders = false;
            this.dgvSubscribe.Location = new Point(20, 60);
            this.dgvSubscribe.MultiSelect = false;
            this.dgvSubscribe.Name = "dgvSubscribe";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 8.25f);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvSubscribe.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSubscribe.RowHeadersVisible = false;
            this.dgvSubscribe.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvSubscribe.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.dgvSubscribe.RowTemplate.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            this.dgvSubscribe.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvSubscribe.RowTemplate.Height = 21;
            this.dgvSubscribe.ScrollBars = ScrollBars.Horizontal;
            this.dgvSubscribe.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvSubscribe.Size = new Size(889, 258);
            this.dgvSubscribe.TabIndex = 2;
            this.dgvSubscribe.CellContentClick += new DataGridViewCellEventHandler(this.dgvSubscribe_CellContentClick);
            this.dgvSubscribe.CellEndEdit += new DataGridViewCellEventHandler(this.dgvSubscribe_CellEndEdit);
            this.dgvSubscribe.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSubscribe_CellValueChanged);
            this.dgvSubscribe.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvSubscribe_EditingControlShowing);
            this.dgvSubscribe.EnabledChanged += new EventHandler(this.dgvSubscribe_EnabledChanged);
            this.dgvSubscribe.Resize += new EventHandler(this.dgvSubscribe_Resize);
            // 
            // ColumnTopic
            // 
            this.ColumnTopic.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.ColumnTopic.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnTopic.HeaderText = "Topic";
            this.ColumnTopic.MaxInputLength = 256;
            this.ColumnTopic.MinimumWidth = 170;
            this.ColumnTopic.Name = "ColumnTopic";
            this.ColumnTopic.Resizable = DataGridViewTriState.True;
            this.ColumnTopic.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnTopicButton
            // 
            this.ColumnTopicButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            this.ColumnTopicButton.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnTopicButton.HeaderText = "";
            this.ColumnTopicButton.Image = (Image)resources.GetObject("ColumnTopicButton.Image");
            this.ColumnTopicButton.MinimumWidth = 25;
            this.ColumnTopicButton.Name = "ColumnTopicButton";
            this.ColumnTopicButton.Resizable = DataGridViewTriState.False;
            this.ColumnTopicButton.Text = null;
            this.ColumnTopicButton.Width = 25;
            // 
            // ColumnPayload
            // 
            this.ColumnPayload.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            this.ColumnPayload.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnPayload.FlatStyle = FlatStyle.Popup;
            this.ColumnPayload.HeaderText = "Payload";
            this.ColumnPayload.MinimumWidth = 75;
            this.ColumnPayload.Name = "ColumnPayload";
            this.ColumnPayload.Resizable = DataGridViewTriState.False;
            this.ColumnPayload.Width = 75;
            // 
            // ColumnSubscribeControl
            // 
            this.ColumnSubscribeControl.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.ColumnSubscribeControl.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnSubscribeControl.HeaderText = "Subscribe Control";
            this.ColumnSubscribeControl.MaxInputLength = 20;
            this.ColumnSubscribeControl.MinimumWidth = 130;
            this.ColumnSubscribeControl.Name = "ColumnSubscribeControl";
            this.ColumnSubscribeControl.Resizable = DataGridViewTriState.False;
            this.ColumnSubscribeControl.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnSubscribeControl.Width = 130;
            // 
            // ColumnSubscribeControlButton
            // 
            this.ColumnSubscribeControlButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = SystemColors.Control;
            this.ColumnSubscribeControlButton.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnSubscribeControlButton.FlatStyle = FlatStyle.Popup;
            this.ColumnSubscribeControlButton.HeaderText = "";
            this.ColumnSubscribeControlButton.MinimumWidth = 30;
            this.ColumnSubscribeControlButton.Name = "ColumnSubscribeControlButton";
            this.ColumnSubscribeControlButton.Resizable = DataGridViewTriState.False;
            this.ColumnSubscribeControlButton.Width = 30;
            // 
            // ColumnSubscribeStatus
            // 
            this.ColumnSubscribeStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.ColumnSubscribeStatus.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnSubscribeStatus.HeaderText = "Subscribe Status";
            this.ColumnSubscribeStatus.MaxInputLength = 20;
            this.ColumnSubscribeStatus.MinimumWidth = 130;
            this.ColumnSubscribeStatus.Name = "ColumnSubscribeStatus";
            this.ColumnSubscribeStatus.Resizable = DataGridViewTriState.False;
            this.ColumnSubscribeStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnSubscribeStatus.Width = 130;
            // 
            // ColumnSubscribeStatusButton
            // 
            this.ColumnSubscribeStatusButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = SystemColors.Control;
            this.ColumnSubscribeStatusButton.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnSubscribeStatusButton.FlatStyle = FlatStyle.Popup;
            this.ColumnSubscribeStatusButton.HeaderText = "";
            this.ColumnSubscribeStatusButton.MinimumWidth = 30;
            this.ColumnSubscribeStatusButton.Name = "ColumnSubscribeStatusButton";
            this.ColumnSubscribeStatusButton.Resizable = DataGridViewTriState.False;
            this.ColumnSubscribeStatusButton.Width = 30;
            // 
            // ColumnQos
            // 
            this.ColumnQos.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = Color.White;
            dataGridViewCellStyle11.ForeColor = SystemColors.ControlText;
            this.ColumnQos.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnQos.FlatStyle = FlatStyle.Popup;
            this.ColumnQos.HeaderText = "QoS";
            this.ColumnQos.MinimumWidth = 40;
            this.ColumnQos.Name = "ColumnQos";
            this.ColumnQos.Resizable = DataGridViewTriState.False;
            this.ColumnQos.Width = 40;
            // 
            // ColumnAutoON
            // 
            this.ColumnAutoON.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColumnAutoON.FlatStyle = FlatStyle.Popup;
            this.ColumnAutoON.HeaderText = "Auto ON";
            this.ColumnAutoON.MinimumWidth = 55;
            this.ColumnAutoON.Name = "ColumnAutoON";
            this.ColumnAutoON.Resizable = DataGridViewTriState.False;
            this.ColumnAutoON.Width = 55;
            // 
            // OccupiedDeviceAddress
            // 
            this.OccupiedDeviceAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.OccupiedDeviceAddress.DefaultCellStyle = dataGridViewCellStyle12;
            this.OccupiedDeviceAddress.HeaderText = "Occupied device address";
            this.OccupiedDeviceAddress.MinimumWidth = 200;
            this.OccupiedDeviceAddress.Name = "OccupiedDeviceAddress";
            this.OccupiedDeviceAddress.ReadOnly = true;
            this.OccupiedDeviceAddress.Resizable = DataGridViewTriState.False;
            this.OccupiedDeviceAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OccupiedDeviceAddress.Width = 200;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn1.HeaderText = "Control Relay";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn1.MinimumWidth = 97;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn2.HeaderText = "Control Register";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn2.MinimumWidth = 110;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // UctrlSubscribe
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblSubscribe);
            this.Controls.Add(this.dgvSubscribe);
            this.Font = new Font("Tahoma", 8.25f);
            this.Name = "UctrlSubscribe";
            this.Size = new Size(929, 359);
            this.Load += new EventHandler(this.UctrlMQTTTabSubscribe_Load);
            ((ISupportInitialize)this.dgvSubscribe).EndInit();
            this.ResumeLayout(false);
        }
    }
}
