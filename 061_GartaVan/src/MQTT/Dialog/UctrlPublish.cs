/*
 * Provides the Windows Forms tab for editing MQTT publish entries and the settings for saving
 * failed packets to the SD card and republishing them. SetDataToUI copies the publish list of the
 * inherited mqttTable into the grid, ValidateUISettings checks the grid rows, and GetDataFormUI
 * rebuilds the list from them. Each row's cell Tags carry the objects behind the visible text: the
 * TopicButton cell holds a topic-part DataTable (null for a plain text topic), and the Payload
 * cell holds an MQTTPayloadData. Grid event handlers keep the row rules: at most
 * PublishMaxRowCount rows, a blank row appended when the last row becomes complete, tag names
 * normalised, and the occupied-address column recomputed. The owner must set GetBrokerType and
 * GetClientIDSize before any topic work, because they are called without null checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>
    /// パブリッシュタブ
    /// </summary>
    public class UctrlPublish : UctrlSettingBase, IUctrlSettingBase, ISettingInitialize
        {
        #region フィールド

        /// <summary>
        /// グリッドの列
        /// </summary>
        public class Column
        {
            /// <summary>
            /// トピック
            /// </summary>
            public const int Topic = 0;
            /// <summary>
            /// トピックの形式
            /// </summary>
            public const int TopicButton = 1;
            /// <summary>
            /// メッセージ本体
            /// </summary>
            public const int Payload = 2;
            /// <summary>
            /// 動作モード
            /// </summary>
            public const int OperationMode = 3;
            /// <summary>
            /// 送信制御
            /// </summary>
            public const int PublishControl = 4;
            /// <summary>
            /// 送信制御
            /// </summary>
            public const int PublishControlButton = 5;
            /// <summary>
            /// 送信状態
            /// </summary>
            public const int PublishStatus = 6;
            /// <summary>
            /// 送信状態
            /// </summary>
            public const int PublishStatusButton = 7;
            /// <summary>
            /// QoS
            /// </summary>
            public const int QoS = 8;
            /// <summary>
            /// 保持
            /// </summary>
            public const int Retain = 9;
            /// <summary>
            /// 占有デバイスアドレス
            /// </summary>
            public const int OccupiedDeviceAddress = 10;
        }

        /// <summary>
        /// 送信リストの最大行数
        /// </summary>
        public const int PublishMaxRowCount = 10;

        /// <summary>
        /// タグシンボル接続設定のトリガ
        /// </summary>
        protected bool isTagSymbolConnectionTrigger = false;
        /// <summary>
        /// タグシンボル接続設定のステータス
        /// </summary>
        protected bool isTagSymbolConnectionStatus = false;

        /// <summary>
        /// The grid's current text-box editing control, captured in
        /// dgvPublish_EditingControlShowing; Topic_TextChanged and ProcessCmdKey act on it. It
        /// stays null until the first cell edit begins.
        /// </summary>
        private TextBox tb;

        #endregion

        #region プロパティ

        /// <summary>
        /// クライアントIDのサイズ取得デリゲート
        /// </summary>
        public Func<int> GetClientIDSize = null;
        /// <summary>
        /// ブローカータイプ取得デリゲート
        /// </summary>
        public Func<MQTTBasicSettings.BrokerTypes> GetBrokerType = null;
        /// <summary>
        /// Handed to the payload dialog each time a Payload cell is clicked, so that dialog works
        /// with whatever the owner last assigned here.
        /// </summary>
        public int? CommonTimeZone = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UctrlPublish()
        {
            // Builds every control and grid column before any of the runtime setup below touches
            // them.
            this.InitializeComponent();

            // In the designer, the runtime setup below is skipped.
            if (this.DesignMode)
            {
                return;
            }

            // These are the only choices of the drop-down-list combo, so GetDataFormUI's int.Parse
            // of its text always gets one of these numbers or the "256" default.
            this.cmbFreeSizeOfSDMemoryCard.Items.AddRange(new string[] { "64", "128", "256", "512", "1024" });

            // The checkbox starts unchecked, so the republish panel starts disabled until the user
            // ticks it.
            this.EnableRepublish();
        }

        #endregion

        #region メソッド

        #region 設定値を処理するメソッド

        /// <summary>
        /// 最後に保存された値を使用して、コントロールの状態を初期化します。
        /// </summary>
        /// <param name="mqttSettingsTable">MQTT通信の設定値</param>
        public override void InitializeSettings(IMQTTTable mqttSettingsTable)
        {
            // SetDataToUI and GetDataFormUI later read this.mqttTable, which this class never
            // assigns itself, so the base call runs before the grid is rebuilt.
            base.InitializeSettings(mqttSettingsTable);

            // Leaves the grid with localised headers and exactly one blank row.
            this.InitializePublishDataGridView();

            //	txtRepublishControlにEDSのタグ入力機能を付加します。
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtRepublishControl, true, true);
            // Both republish boxes get the same tag input setup as the grid's control and status
            // cells.
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtRepublishStatus, true, true);

            // Default free-space limit; SetDataToUI replaces it only when the loaded list has
            // republish enabled.
            this.cmbFreeSizeOfSDMemoryCard.Text = "256";

            // Places the information icon five pixels to the right of the checkbox on the same
            // baseline; the checkbox is AutoSize, so its width depends on its current text.
            this.lblInformation.Location = new System.Drawing.Point(this.chkRepublish.Location.X + this.chkRepublish.Width + 5, this.chkRepublish.Location.Y);
        }

        /// <summary>
        /// 「Publish」タブのグリッドを初期化します。
        /// </summary>
        protected void InitializePublishDataGridView()
        {
            // Layout is suspended while the headers are rewritten and rows are rebuilt, then
            // resumed once at the end.
            this.dgvPublish.SuspendLayout();

            #region 各列のヘッダーの表示文字列を設定

            //	トピック
            this.dgvPublish.Columns[Column.Topic].HeaderText =
                MQTTManager.Instance.FuncGetMLString("MQTT_TOPIC_0");
            //	メッセージ本体
            this.dgvPublish.Columns[Column.Payload].HeaderText =
                MQTTManager.Instance.FuncGetMLString("MQTT_PAYLOAD_0");
            //	動作モード
            this.dgvPublish.Columns[Column.OperationMode].HeaderText =
                MQTTManager.Instance.FuncGetMLString("MQTT_OPERATION_MODE_1");
            //	送信制御
            this.dgvPublish.Columns[Column.PublishControl].HeaderText =
                MQTTManager.Instance.FuncGetMLString("MQTT_PUBLISH_CONTROL_0");
            // The two "..." tag-editor button columns have no header of their own, so they sit
            // under the text column to their left.
            this.dgvPublish.Columns[Column.PublishControlButton].HeaderText = string.Empty;
            //	送信状態
            this.dgvPublish.Columns[Column.PublishStatus].HeaderText =
                MQTTManager.Instance.FuncGetMLString("MQTT_PUBLISH_STATUS_0");
            this.dgvPublish.Columns[Column.PublishStatusButton].HeaderText = string.Empty;
            //	QoS
            this.dgvPublish.Columns[Column.QoS].HeaderText =
                MQTTManager.Instance.FuncGetMLString("MQTT_QOS_0");
            //	保持
            this.dgvPublish.Columns[Column.Retain].HeaderText =
                MQTTManager.Instance.FuncGetMLString("MQTT_RETAIN_0");
            //	占有デバイスアドレス
            this.dgvPublish.Columns[Column.OccupiedDeviceAddress].HeaderText =
                MQTTManager.Instance.FuncGetMLString("MQTT_OCCUPIED_DEVICE_ADDRESS_0");

            #endregion

            #region 行の初期化

            // Clearing first and adding one row means the grid never starts empty; the row methods
            // index row 0 without checking.
            this.dgvPublish.Rows.Clear();
            this.AddNewRow();

            #endregion

            this.dgvPublish.ResumeLayout();
        }

        /// <summary>
        /// 設定画面にデータを表示する
        /// </summary>
        public void SetDataToUI()
        {
            // The inherited table is cast to MQTTTable, so this throws if the owner supplied
            // another IMQTTTable implementation.
            MQTTPublishList mqttPublishList = ((MQTTTable)this.mqttTable).PublishList;

            // Old rows are dropped so loading twice does not leave entries from the previous load.
            this.dgvPublish.Rows.Clear();

            // グリッドに値を設定する
            this.AddNewRow();

            // Assigning cell values raises dgvPublish_CellValueChanged, which appends a blank row
            // once a row's topic, control and status are all filled. So after row i is written,
            // row i+1 may already exist, and the check below only adds a row when none does. With
            // the 10-row cap reached, no trailing blank row remains.
            for (int i = 0; i < mqttPublishList.PublishItems.Count; i++)
            {
                // Despite its name, this is the publish item for row i.
                MQTTPublishItem subscribeItem = mqttPublishList.PublishItems[i];

                if (this.dgvPublish.Rows.Count <= i)
                {
                    this.AddNewRow();
                }

                // トピック
                this.dgvPublish[Column.Topic, i].Value = subscribeItem.TopicData.GetTopic(((MQTTTable)this.mqttTable).BasicSettings.BrokerType);

                // A null Tag is how every other method recognises a plain text topic, so it must
                // stay null here.
                if (subscribeItem.TopicData.Format == MQTTTopicData.TopicFormat.Text)
                {
                    // 通常の形式であったら、トピック形式のセルに値はセットしないことにする（ユーザにより生成されたトピックかどうかが分からなくなるため）
                    this.dgvPublish[Column.TopicButton, i].Tag = null;
                }
                else
                {
                    // Rebuilds the topic-part table that the topic dialog edits. Each row is
                    // (position, type label, text), with the position counted from "1".
                    DataTable dataTable = Topic.GetDataTableFormat(Topic.OperatingMode.Publish, (MQTTBasicSettings.BrokerTypes)this.GetBrokerType());

                    for (int j = 0; j < subscribeItem.TopicData.TopicItemList.Count; j++)
                    {
                        string strType;
                        string strText;

                        // Only two part kinds are mapped: fixed text keeps its text, and any other
                        // type is shown as the client-ID label with empty text.
                        if (subscribeItem.TopicData.TopicItemList[j].Type == MQTTTopicItem.TopicType.Text)
                        {
                            strType = MQTTManager.Instance.FuncGetMLString("MQTT_FIXED_VALUE_2");
                            strText = subscribeItem.TopicData.TopicItemList[j].Text;
                        }
                        else
                        {
                            strType = MQTTManager.Instance.FuncGetMLString("MQTT_CLIENT_ID_1");
                            strText = string.Empty;
                        }

                        // For example, a fixed part "sensor" at j = 0 becomes the row ("1",
                        // fixed-value label, "sensor").
                        dataTable.Rows.Add(new object[] { (j + 1).ToString(), strType, strText });
                    }

                    // A non-null Tag marks the row as a structured topic for GetDataFormUI,
                    // ValidateUISettings, UpdateTopic and the topic dialog.
                    this.dgvPublish[Column.TopicButton, i].Tag = dataTable;

                    //	フォーマットが通常ではないということは、変更不可能とする
                    this.dgvPublish[Column.Topic, i].ReadOnly = true;
                    // A structured topic can only be changed through the topic dialog, so the text
                    // cell is locked and greyed. dgvPublish_EnabledChanged keeps this grey for
                    // read-only topic cells.
                    this.dgvPublish[Column.Topic, i].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                }

                // メッセージ本体
                this.dgvPublish[Column.Payload, i].Tag = subscribeItem.PayloadData.Clone();

                // 動作モード
                if (subscribeItem.OperationMode == MQTTPublishItem.PublishOperationMode.Device)
                {
                    // The label text is what GetDataFormUI tests with StartsWith, so both sides
                    // must use the same localisation key.
                    this.dgvPublish[Column.OperationMode, i].Value = MQTTManager.Instance.FuncGetMLString("MQTT_TRIGGER_EXECUTION_0");
                }
                else
                {
                    // Builds text such as "<fixed-period label>, 10 <seconds label>".
                    // GetDataFormUI recovers the interval by keeping only the digits, and the
                    // operation-mode dialog splits the text on the comma.
                    this.dgvPublish[Column.OperationMode, i].Value = MQTTManager.Instance.FuncGetMLString("MQTT_OPERATION_MODE_FIXED_PERIOD_0") + ", " +
                        subscribeItem.Interval.ToString() + " " + MQTTManager.Instance.FuncGetMLString("MQTT_SEC_0");
                }

                //	送信制御
                this.dgvPublish[Column.PublishControl, i].Value = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(subscribeItem.PublishControl);
                //	送信状態
                this.dgvPublish[Column.PublishStatus, i].Value = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(subscribeItem.PublishStatus);
                //	QoS
                this.dgvPublish[Column.QoS, i].Value = subscribeItem.QoS.ToString();
                //	保持
                this.dgvPublish[Column.Retain, i].Value = subscribeItem.Retain;
            }

            // 再送
            this.chkRepublish.Checked = mqttPublishList.RepublishEnable;

            // When republish is disabled, the two text boxes and the combo keep whatever they held
            // before; GetDataFormUI also ignores them in that case.
            if (mqttPublishList.RepublishEnable)
            {
                //	送信制御
                this.txtRepublishControl.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttPublishList.RepublishControl);
                //	送信状態
                this.txtRepublishStatus.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(mqttPublishList.RepublishStatus);
                //	空き容量
                this.cmbFreeSizeOfSDMemoryCard.Text = mqttPublishList.SDCapacityLimit.ToString();
            }
        }

        /// <summary>
        /// UIから値を取得
        /// </summary>
        public void GetDataFormUI()
        {
            // The list is emptied and refilled from the grid, so rows that are skipped below are
            // removed from the settings.
            MQTTPublishList mqttSubscribeList = ((MQTTTable)this.mqttTable).PublishList;

            mqttSubscribeList.Clear();

            // 購読リストを登録
            for (int i = 0; i < this.dgvPublish.RowCount; i++)
            {
                // Rows missing any of topic, control or status are dropped here without a message,
                // which includes the trailing blank row.
                if (this.IsInputComplete(i))
                {
                    MQTTPublishItem mqttSubscribeItem = new MQTTPublishItem();

                    // No part table, so the cell text is the whole topic.
                    if (this.dgvPublish[Column.TopicButton, i].Tag == null)
                    {
                        mqttSubscribeItem.TopicData.Format = MQTTTopicData.TopicFormat.Text;
                        mqttSubscribeItem.TopicData.Text = this.dgvPublish[Column.Topic, i].Value.ToString();
                    }
                    else
                    {
                        // A part table holding a single fixed value is saved as a plain text topic
                        // made from the cell text, not as a part list.
                        if (Topic.IsOneFixedValue((DataTable)this.dgvPublish[Column.TopicButton, i].Tag))
                        {
                            mqttSubscribeItem.TopicData.Format = MQTTTopicData.TopicFormat.Text;
                            mqttSubscribeItem.TopicData.Text = this.dgvPublish[Column.Topic, i].Value.ToString();
                        }
                        else
                        {
                            // Each table row becomes one topic item in table order, so the order
                            // the topic dialog leaves its rows in is the order saved.
                            DataTable dataTable = (DataTable)this.dgvPublish[Column.TopicButton, i].Tag;

                            mqttSubscribeItem.TopicData.Format = MQTTTopicData.TopicFormat.TopicItemList;

                            foreach (DataRow dataRow in dataTable.Rows)
                            {
                                MQTTTopicItem mqttTopicItem = new MQTTTopicItem();

                                // The part type is recognised by comparing the localised label in
                                // column 1. Any other label, including one written under a
                                // different language, is saved as a client-ID part.
                                if (dataRow.ItemArray[1].ToString() == MQTTManager.Instance.FuncGetMLString("MQTT_FIXED_VALUE_2"))
                                {
                                    mqttTopicItem.Type = MQTTTopicItem.TopicType.Text;
                                    mqttTopicItem.Text = dataRow.ItemArray[2].ToString();
                                }
                                else
                                {
                                    mqttTopicItem.Type = MQTTTopicItem.TopicType.ClientID;
                                }

                                mqttSubscribeItem.TopicData.TopicItemList.Add(mqttTopicItem);
                            }
                        }
                    }

                    // The Tag object itself is stored, not a copy. SetDataToUI puts a clone into
                    // the cell, so saving does not share an object with the list that was loaded.
                    mqttSubscribeItem.PayloadData = (MQTTPayloadData)this.dgvPublish[Column.Payload, i].Tag;

                    string operationMode = this.dgvPublish[Column.OperationMode, i].Value.ToString();

                    // Any text starting with the trigger label counts as device-triggered mode;
                    // everything else is treated as fixed-period mode.
                    if (operationMode.StartsWith(MQTTManager.Instance.FuncGetMLString("MQTT_TRIGGER_EXECUTION_0")))
                    {
                        mqttSubscribeItem.OperationMode = MQTTPublishItem.PublishOperationMode.Device;
                    }
                    else
                    {
                        mqttSubscribeItem.OperationMode = MQTTPublishItem.PublishOperationMode.Fixed;
                        // The interval is the concatenation of every digit in the cell: "Fixed, 10
                        // sec" gives "10" and then 10. ushort.Parse throws FormatException if no
                        // digit remains and OverflowException above 65535.
                        mqttSubscribeItem.Interval = ushort.Parse(Regex.Replace(operationMode, @"[^0-9]", ""));
                    }

                    //	送信制御
                    mqttSubscribeItem.PublishControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.dgvPublish[Column.PublishControl, i].Value.ToString());
                    //	送信状態
                    mqttSubscribeItem.PublishStatus = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.dgvPublish[Column.PublishStatus, i].Value.ToString());
                    //	QoS
                    mqttSubscribeItem.QoS = byte.Parse(this.dgvPublish[Column.QoS, i].Value.ToString());
                    //	保持
                    mqttSubscribeItem.Retain = (bool)this.dgvPublish[Column.Retain, i].Value;

                    // Items are added in grid row order, so the saved order matches the order on
                    // screen.
                    mqttSubscribeList.PublishItems.Add(mqttSubscribeItem);
                }
            }

            // 再送
            mqttSubscribeList.RepublishEnable = this.chkRepublish.Checked;

            // Republish device and capacity fields are written only when enabled; otherwise they
            // stay as they are after Clear.
            if (mqttSubscribeList.RepublishEnable)
            {
                mqttSubscribeList.RepublishControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtRepublishControl.Text);
                mqttSubscribeList.RepublishStatus = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtRepublishStatus.Text);
                // The combo is a drop-down list filled only with numeric choices, so the parse
                // reads one of those choices or the "256" default.
                mqttSubscribeList.SDCapacityLimit = int.Parse(this.cmbFreeSizeOfSDMemoryCard.Text);
            }
        }

        /// <summary>
        /// UIから値を取得
        /// </summary>
        /// <param name="mqttData">MQTT</param>
        public void GetDeviceFromUI(MQTTTable mqttData)
        {
            // Unlike GetDataFormUI, this appends to the given table without clearing it. It adds
            // one item for every row, blank rows included, and fills in only payload, control and
            // status.
            MQTTPublishList mqttSubscribeList = mqttData.PublishList;

            // 購読リストを登録
            for (int i = 0; i < this.dgvPublish.RowCount; i++)
            {
                // Topic, operation mode, QoS and retain stay at the MQTTPublishItem defaults on
                // these items.
                MQTTPublishItem mqttSubscribeItem = new MQTTPublishItem();

                mqttSubscribeItem.PayloadData = (MQTTPayloadData)this.dgvPublish[Column.Payload, i].Tag;

                //	送信制御
                mqttSubscribeItem.PublishControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.dgvPublish[Column.PublishControl, i].Value.ToString());
                //	送信状態
                mqttSubscribeItem.PublishStatus = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.dgvPublish[Column.PublishStatus, i].Value.ToString());

                // A blank row's empty control and status text is passed through
                // FuncConvertToAllocationNoFromTAG like any other row.
                mqttSubscribeList.PublishItems.Add(mqttSubscribeItem);
            }

            // 再送
            mqttSubscribeList.RepublishEnable = this.chkRepublish.Checked;

            // The SD capacity is not copied here; only the two republish devices are.
            if (mqttSubscribeList.RepublishEnable)
            {
                // Reads the text box as typed; ValidateUISettings is where the text is normalised
                // with FuncProcessTagName.
                mqttSubscribeList.RepublishControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtRepublishControl.Text);
                mqttSubscribeList.RepublishStatus = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtRepublishStatus.Text);
            }
        }

        /// <summary>
        /// 設定されたデバイスを検証します。
        /// </summary>
        /// <returns>検証結果</returns>
        public bool ValidateUISettings()
        {
            // 送信リスト

            int i = 0;
            // The FocusError lambdas capture i itself, not its value at that moment. Each one is
            // assigned just before a return, so i never changes afterwards and the lambda selects
            // the failing row.
            while (i < this.dgvPublish.Rows.Count)
            {
                // Fully blank rows, including the trailing new row, are skipped. A partly filled
                // row is checked here and fails on its first missing field, whereas GetDataFormUI
                // would only drop it.
                if (this.IsNoInput(i) == false)
                {
                    #region トピック

                    // Cell values are strings here because AddNewRow seeds them and
                    // dgvPublish_CellValueChanged turns null into an empty string.
                    if (string.IsNullOrEmpty(this.dgvPublish[Column.Topic, i].Value.ToString()))
                    {
                        MessageBox.Show(
                            MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_BLANK_TOPIC_0"),
                            MQTTManager.Instance.FuncGetMessageBoxTitle(),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        // Only the empty-topic and topic-length checks show a message box in this
                        // method; each failing check stores a FocusError action that focuses the
                        // grid and selects the offending cell.
                        this.FocusError = () =>
                        {
                            this.dgvPublish.Focus();
                            this.dgvPublish[Column.Topic, i].Selected = true;
                        };
                        return false;
                    }

                    string strTopicValue;

                    if (this.dgvPublish[Column.TopicButton, i].Tag == null)
                    {
                        strTopicValue = this.dgvPublish[Column.Topic, i].Value.ToString();
                    }
                    else
                    {
                        // A structured topic is measured in its expanded form, built with the
                        // client-ID size reported by the owner.
                        strTopicValue = Topic.Format(this.GetBrokerType(), (DataTable)this.dgvPublish[Column.TopicButton, i].Tag, this.GetClientIDSize());
                    }

                    // The limit is in UTF-8 bytes, not characters. The topic column allows 256
                    // characters, yet 100 three-byte characters make 300 bytes and fail here.
                    if (Encoding.UTF8.GetBytes(strTopicValue).Length > 256)
                    {
                        // The localised template has "%s" replaced by the topic column name and
                        // "%d" by 256.
                        MessageBox.Show(
                            MQTTManager.Instance.FuncGetMLString("IDS_OPERANDERROR_255").Replace("%s", MQTTManager.Instance.FuncGetMLString("MQTT_TOPIC_0")).Replace("%d", "256"),
                            MQTTManager.Instance.FuncGetMessageBoxTitle(),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        this.FocusError = () =>
                        {
                            this.dgvPublish.Focus();
                            this.dgvPublish[Column.Topic, i].Selected = true;
                        };
                        return false;
                    }

                    #endregion

                    #region 送信制御

                    // Checked with the same device type and count that UpdateOccupiedDeviceAddress
                    // uses for this column, so the range shown matches the one validated.
                    if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.dgvPublish[Column.PublishControl, i].Value.ToString(), Constants.WLRDeviceType.Internal, 1, true))
                    {
                        this.FocusError = () =>
                        {
                            this.dgvPublish.Focus();
                            this.dgvPublish[Column.PublishControl, i].Selected = true;
                        };
                        return false;
                    }

                    #endregion

                    #region 送信状態

                    // Also matches UpdateOccupiedDeviceAddress: not-internal devices with a count
                    // of 4.
                    if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.dgvPublish[Column.PublishStatus, i].Value.ToString(), Constants.WLRDeviceType.NotInternal, 4, true))
                    {
                        this.FocusError = () =>
                        {
                            this.dgvPublish.Focus();
                            this.dgvPublish[Column.PublishStatus, i].Selected = true;
                        };
                        return false;
                    }

                    #endregion

                    #region メッセージ本体

                    // The payload is checked last, so a row with several problems reports the
                    // topic and device errors first.
                    if (!MQTTManager.Instance.FuncValidatePayloadDeviceForNV4((MQTTPayloadData)this.dgvPublish[Column.Payload, i].Tag))
                    {
                        this.FocusError = () =>
                        {
                            this.dgvPublish.Focus();
                            this.dgvPublish[Column.Payload, i].Selected = true;
                        };
                        return false;
                    }

                    #endregion
                }

                // Moves on only after the row passes, so the first failing row in grid order is
                // the one reported.
                i++;
            }

            // 送信再設定

            if (this.chkRepublish.Checked == true)
            {
                // Both republish texts are normalised and written back before being checked, so
                // the boxes show the form that was validated.
                this.txtRepublishControl.Text = MQTTManager.Instance.FuncProcessTagName(this.txtRepublishControl.Text);
                this.txtRepublishStatus.Text = MQTTManager.Instance.FuncProcessTagName(this.txtRepublishStatus.Text);

                #region 送信制御

                // Both republish devices are checked with a count of 5, the same value the range
                // labels use in their TextChanged handlers.
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtRepublishControl.Text, Constants.WLRDeviceType.Internal, 5, true))
                {
                    this.FocusError = () =>
                    {
                        this.txtRepublishControl.Focus();
                    };
                    return false;
                }

                #endregion

                #region 送信状態

                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtRepublishStatus.Text, Constants.WLRDeviceType.NotInternal, 5, true))
                {
                    this.FocusError = () =>
                    {
                        this.txtRepublishStatus.Focus();
                    };
                    return false;
                }

                #endregion
            }

            // Reached only when every non-blank row and, if enabled, both republish devices have
            // passed.
            return true;
        }

        #endregion

        #region イベントに結び付けられたメソッド

        /// <summary>
        /// Load handler: sets the republish tooltip, the column tooltips and the initial column
        /// widths, and does nothing in the designer.
        /// </summary>
        private void UctrlMQTTTabConnectPublish_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // The tooltip is attached to the information icon that InitializeSettings places
            // beside the checkbox.
            this.toolTipInformation.ToolTipTitle = MQTTManager.Instance.FuncGetMLString("MQTT_REPUBLISH_INFO_0");
            this.toolTipInformation.SetToolTip(this.lblInformation, MQTTManager.Instance.FuncGetMLString("MQTT_REPUBLISH_INFO_1"));

            //	各列にツールチップを設定します。
            SetToolTip(this.dgvPublish);

            //	列幅の調整を行う
            FillColumnWidth();
        }

        /// <summary>
        /// Dispatches clicks on button-like cells to the matching editor dialog.
        /// </summary>
        private void dgvPublish_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1, and indexing the grid with -1 would throw.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }

            // Both "..." columns open the tag editor; the helper receives the event args and works
            // out which cell to fill.
            if (e.ColumnIndex == Column.PublishControlButton ||
                e.ColumnIndex == Column.PublishStatusButton)
            {
                //	タグボタンを押したら、タグエディタを起動
                MQTTManager.Instance.ActionShowTagEditorForDgv(e, this.dgvPublish, this, true);
            }
            else if (e.ColumnIndex == Column.TopicButton)
            {
                // The dialog is disposed on leaving the using block; its Table is read before
                // that.
                using (Topic topic = new Topic(Topic.OperatingMode.Publish, (MQTTBasicSettings.BrokerTypes)this.GetBrokerType()))
                {
                    // An existing part table is edited in place; otherwise a one-row table is
                    // seeded from the current topic text so the dialog opens with it as a fixed
                    // value.
                    if (this.dgvPublish[e.ColumnIndex, e.RowIndex].Tag != null)
                    {
                        topic.Table = (DataTable)this.dgvPublish[e.ColumnIndex, e.RowIndex].Tag;
                    }
                    else
                    {
                        DataTable dt = topic.GetDataTableFormat();

                        // For example, topic text "plant/line1" seeds the row ("1", fixed-value
                        // label, "plant/line1").
                        dt.Rows.Add(new object[] { "1", MQTTManager.Instance.FuncGetMLString("MQTT_FIXED_VALUE_2"), this.dgvPublish[Column.Topic, e.RowIndex].Value.ToString() });

                        topic.Table = dt;
                    }

                    // On Cancel nothing is written back. The table object may still have been
                    // edited in place, because the existing Tag was handed to the dialog.
                    if (DialogResult.OK == topic.ShowDialog())
                    {
                        this.dgvPublish[e.ColumnIndex, e.RowIndex].Tag = topic.Table;
                        // Column 0 is Column.Topic; the visible topic text is rebuilt from the
                        // table for the current broker type.
                        this.dgvPublish[0, e.RowIndex].Value = Topic.Format(this.GetBrokerType(), topic.Table);

                        // A single fixed value stays editable in the cell and is coloured white;
                        // any client-ID or multi-part topic is locked and greyed, as in
                        // SetDataToUI.
                        if (topic.IsOneFixedValue())
                        {
                            this.dgvPublish[0, e.RowIndex].ReadOnly = false;
                            this.dgvPublish[0, e.RowIndex].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.White);
                        }
                        else
                        {
                            this.dgvPublish[0, e.RowIndex].ReadOnly = true;
                            this.dgvPublish[0, e.RowIndex].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                        }
                    }
                }
            }
            else if (e.ColumnIndex == Column.Payload)
            {
                // On OK the Tag is replaced with the dialog's payload object; on Cancel the cell
                // keeps its previous Tag.
                using (Payload payload = new Payload(Payload.OperatingMode.Publish))
                {
                    payload.CommonTimeZone = this.CommonTimeZone;
                    payload.PayloadData = (MQTTPayloadData)this.dgvPublish[Column.Payload, e.RowIndex].Tag;

                    if (DialogResult.OK == payload.ShowDialog())
                    {
                        this.dgvPublish[Column.Payload, e.RowIndex].Tag = payload.PayloadData;
                    }
                }
            }
            else if (e.ColumnIndex == Column.OperationMode)
            {
                // The cell text is parsed back into the dialog's inputs so it opens on the current
                // choice.
                using (OperationModeSettings operationModeSettings = new OperationModeSettings())
                {
                    if (!string.IsNullOrEmpty(this.dgvPublish[Column.OperationMode, e.RowIndex].Value.ToString()))
                    {
                        // For example, "Fixed, 10 sec" splits into "Fixed" and " 10 sec". The
                        // first part becomes the mode, and the digits of the second, "10", become
                        // the interval.
                        string[] operationMode = this.dgvPublish[Column.OperationMode, e.RowIndex].Value.ToString().Split(',');

                        operationModeSettings.OperationMode = operationMode[0];

                        if (operationMode.Length > 1)
                        {
                            operationModeSettings.Interval = Regex.Replace(operationMode[1].ToString(), @"[^0-9]", string.Empty);
                        }
                    }

                    // The cell value is replaced only on OK, first with the bare mode label.
                    if (DialogResult.OK == operationModeSettings.ShowDialog())
                    {
                        this.dgvPublish[Column.OperationMode, e.RowIndex].Value = operationModeSettings.OperationMode;

                        // For fixed period the interval and seconds label are appended, giving the
                        // same shape SetDataToUI writes and GetDataFormUI parses.
                        if (operationModeSettings.OperationMode == MQTTManager.Instance.FuncGetMLString("MQTT_OPERATION_MODE_FIXED_PERIOD_0"))
                        {
                            DataGridViewCell cell = this.dgvPublish[Column.OperationMode, e.RowIndex];
                            cell.Value = (cell.Value == null ? null : cell.Value.ToString())
                                + ", " + operationModeSettings.Interval + " " + MQTTManager.Instance.FuncGetMLString("MQTT_SEC_0");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts the text box the grid shows while a text cell is being edited.
        /// </summary>
        private void dgvPublish_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {

                // The grid can hand back the same text box for other text columns, so the topic
                // filter is always removed first. It is then added back only when the topic column
                // is being edited; without the removal, handlers would stack on each edit.
                tb = (TextBox)e.Control;
                tb.TextChanged -= Topic_TextChanged;

                // With MultiSelect off and cell selection mode, the single selected cell is the
                // one being edited.
                switch (this.dgvPublish.SelectedCells[0].ColumnIndex)
                {
                    case Column.Topic:
                        tb.TextChanged += Topic_TextChanged;
                        // The topic column gets no IME control or autocomplete, while the control
                        // and status columns get the shared tag-input setup instead.
                        tb.ImeMode = ImeMode.NoControl;
                        tb.AutoCompleteMode = AutoCompleteMode.None;
                        break;

                    case Column.PublishControl:
                    case Column.PublishStatus:
                        MQTTManager.Instance.ActionInitializeDgvTextBox(tb);
                        break;
                }
            }
        }

        /// <summary>
        /// Strips the MQTT wildcard characters '+' and '#' from the topic as it is typed, since
        /// wildcards are not allowed in a published topic name.
        /// </summary>
        private void Topic_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unhooked while it runs, because assigning tb.Text below would otherwise raise
                // this handler again.
                this.tb.TextChanged -= Topic_TextChanged;

                string replaceText = string.Empty;

                for (int i = 0; i < this.tb.Text.Length; i++)
                {
                    if (!(this.tb.Text[i] == '+' || this.tb.Text[i] == '#'))
                    {
                        replaceText += this.tb.Text[i].ToString();
                    }
                }

                if (replaceText != this.tb.Text)
                {
                    // The caret moves back by the number of characters removed. Typing '#' into
                    // "ab|c" gives "ab#|c" with the caret at 3; one character is removed, so the
                    // caret goes to 2, between "ab" and "c".
                    int nStartPosition = this.tb.SelectionStart - (this.tb.Text.Length - replaceText.Length);
                    this.tb.Text = replaceText;
                    this.tb.SelectionStart = nStartPosition;
                }
            }
            catch (Exception ex)
            {
                MQTTManager.Instance.ActionExceptionOutput(ex);
            }
            finally
            {
                // Re-hooked in finally so the filter keeps working even after an exception was
                // logged.
                this.tb.TextChanged += Topic_TextChanged;
            }
        }

        /// <summary>
        /// Runs after every cell value change, including values set in code by SetDataToUI and
        /// AddNewRow callers.
        /// </summary>
        private void dgvPublish_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            // Unhooked while this handler writes cells itself, so those writes do not call it
            // again.
            this.dgvPublish.CellValueChanged -= new DataGridViewCellEventHandler(this.dgvPublish_CellValueChanged);

            // A cleared cell becomes an empty string, so the Value.ToString() calls in the other
            // methods always get a string.
            if (this.dgvPublish[e.ColumnIndex, e.RowIndex].Value == null)
            {
                this.dgvPublish[e.ColumnIndex, e.RowIndex].Value = string.Empty;
            }

            // 使用禁止文字削除
            switch (e.ColumnIndex)
            {
                // Control and status text is replaced with its normalised tag-name form before the
                // occupied range is computed from it.
                case Column.PublishControl:
                    this.dgvPublish[Column.PublishControl, e.RowIndex].Value =
                        MQTTManager.Instance.FuncProcessTagName(this.dgvPublish[Column.PublishControl, e.RowIndex].Value.ToString());
                    break;
                case Column.PublishStatus:
                    this.dgvPublish[Column.PublishStatus, e.RowIndex].Value =
                        MQTTManager.Instance.FuncProcessTagName(this.dgvPublish[Column.PublishStatus, e.RowIndex].Value.ToString());
                    break;
            }

            // The range column is rewritten while the handler is still unhooked, so that write
            // does not call it again.
            this.UpdateOccupiedDeviceAddress(e.RowIndex);

            this.dgvPublish.CellValueChanged += new DataGridViewCellEventHandler(this.dgvPublish_CellValueChanged);

            // A blank row is appended only when the row just completed is the last one and the
            // grid is below the cap, so exactly one trailing blank row is kept.
            if (this.IsInputComplete(e.RowIndex))
            {
                if (this.dgvPublish.Rows.Count < PublishMaxRowCount)
                {
                    if (e.RowIndex == this.dgvPublish.Rows.Count - 1)
                    {
                        this.AddNewRow();
                    }
                }
            }
        }

        /// <summary>
        /// コマンドキー処理
        /// </summary>
        /// <param name="msg">[IN:OUT]Windowsメッセージ</param>
        /// <param name="keyData">[IN]キー</param>
        /// <returns>処理の実行結果</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+A selects all text in an open cell editor. Otherwise the key falls through to
            // the normal handling.
            if ((keyData == (Keys.Control | Keys.A)) && this.tb != null && this.tb.Visible == true)
            {
                this.tb.SelectAll();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Deletes the row of the selected cell and then restores the trailing blank row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (0 < this.dgvPublish.SelectedCells.Count)
            {
                // flg records that the last row is being deleted, and flg2 that the grid was full;
                // both are taken before the removal changes RowCount.
                bool flg = this.dgvPublish.RowCount - 1 == this.dgvPublish.SelectedCells[0].RowIndex;
                bool flg2 = this.dgvPublish.RowCount == PublishMaxRowCount;

                int nRowIndex = this.dgvPublish.SelectedCells[0].RowIndex;
                int nColumnIndex = this.dgvPublish.SelectedCells[0].ColumnIndex;

                this.dgvPublish.Rows.RemoveAt(nRowIndex);

                // Deleting the last row, even the only row, adds a blank row back at the same
                // index. For example, with 3 rows, deleting index 2 leaves 2 rows, and AddNewRow
                // makes index 2 again, which is reselected in the same column.
                if (flg)
                {
                    this.AddNewRow();
                    this.dgvPublish[nColumnIndex, nRowIndex].Selected = true;
                }
                else if (flg2)
                {
                    if (this.IsInputComplete(this.dgvPublish.RowCount - 1))
                    {
                        this.AddNewRow();
                    }
                }

            }
        }

        /// <summary>
        /// Switches every cell's text to normal or grey text colours as the grid is enabled or
        /// disabled.
        /// </summary>
        private void dgvPublish_EnabledChanged(object sender, EventArgs e)
        {
            if (this.dgvPublish.Enabled)
            {
                this.dgvPublish.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);

                for (int nColumnIndex = 0; nColumnIndex < this.dgvPublish.Columns.Count; nColumnIndex++)
                {
                    for (int nRowIndex = 0; nRowIndex < this.dgvPublish.Rows.Count; nRowIndex++)
                    {
                        this.dgvPublish[nColumnIndex, nRowIndex].Style.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
                        this.dgvPublish[nColumnIndex, nRowIndex].Style.SelectionForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);

                        // Locked topic cells stay grey even when enabled; other cells go back to
                        // white, and button cells keep their own background.
                        if (nColumnIndex == Column.Topic && this.dgvPublish[nColumnIndex, nRowIndex].ReadOnly)
                        {
                            this.dgvPublish[nColumnIndex, nRowIndex].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                        }
                        else if (!(this.dgvPublish[nColumnIndex, nRowIndex] is DataGridViewButtonCell))
                        {
                            this.dgvPublish[nColumnIndex, nRowIndex].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.White);
                        }
                    }
                }
            }
            else
            {
                // When disabled, all non-button cells get the grey control background, including
                // locked topic cells.
                this.dgvPublish.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);

                for (int nColumnIndex = 0; nColumnIndex < this.dgvPublish.Columns.Count; nColumnIndex++)
                {
                    for (int nRowIndex = 0; nRowIndex < this.dgvPublish.Rows.Count; nRowIndex++)
                    {
                        this.dgvPublish[nColumnIndex, nRowIndex].Style.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);
                        this.dgvPublish[nColumnIndex, nRowIndex].Style.SelectionForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);

                        if (!(this.dgvPublish[nColumnIndex, nRowIndex] is DataGridViewButtonCell))
                        {
                            this.dgvPublish[nColumnIndex, nRowIndex].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// セルの編集を終了したときに発生
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventArgs</param>
        private void dgvPublish_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Typing into a topic cell turns it into a plain text topic. Only unlocked cells can
            // be edited, so at most a single fixed-value part table is discarded.
            if (e.ColumnIndex == Column.Topic)
            {
                this.dgvPublish[Column.TopicButton, e.RowIndex].Tag = null;
            }
        }

        private void dgvPublish_Resize(object sender, EventArgs e)
        {
            // Column widths are recomputed whenever the grid changes size.
            this.FillColumnWidth();
        }

        private void chkRepublish_CheckedChanged(object sender, EventArgs e)
        {
            // The republish panel's enabled state always follows the checkbox.
            this.EnableRepublish();
        }

        private void btnRepublishControl_Click(object sender, EventArgs e)
        {
            // The control box's editor is opened with "BIT_RW", while the status box's uses
            // "WORD_RW".
            MQTTManager.Instance.ActionShowTagEditor(this, this.txtRepublishControl, "BIT_RW");
        }

        private void btnRepublishStatus_Click(object sender, EventArgs e)
        {
            MQTTManager.Instance.ActionShowTagEditor(this, this.txtRepublishStatus, "WORD_RW");
        }

        private void txtRepublishControl_Leave(object sender, EventArgs e)
        {
            // An empty box is left empty rather than being passed to FuncProcessTagName.
            if (string.IsNullOrEmpty(this.txtRepublishControl.Text))
            {
                return;
            }

            // Normalises the tag name when focus leaves; ValidateUISettings repeats this before
            // checking.
            this.txtRepublishControl.Text = MQTTManager.Instance.FuncProcessTagName(this.txtRepublishControl.Text);
        }

        private void txtRepublishStatus_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtRepublishStatus.Text))
            {
                return;
            }

            this.txtRepublishStatus.Text = MQTTManager.Instance.FuncProcessTagName(this.txtRepublishStatus.Text);
        }

        private void txtRepublishControl_TextChanged(object sender, EventArgs e)
        {
            // The range label refreshes on every keystroke, using the same type and count that
            // ValidateUISettings checks.
            this.lblRepublishControlRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString(this.txtRepublishControl.Text, Constants.WLRDeviceType.Internal, 5);
        }

        private void txtRepublishStatus_TextChanged(object sender, EventArgs e)
        {
            this.lblRepublishStatusRange.Text = MQTTManager.Instance.FuncGetDeviceAddressRangeString(this.txtRepublishStatus.Text, Constants.WLRDeviceType.NotInternal, 5);
        }

        #endregion

        #region その他

        /// <summary>
        /// 再送設定の有効／無効を切り替える
        /// </summary>
        private void EnableRepublish()
        {
            // Disabling the panel disables every republish control inside it at once.
            this.panelRepublish.Enabled = this.chkRepublish.Checked;
        }

        #endregion

        #region 汎用メソッド

        /// <summary>
        /// 列幅を調整する
        /// </summary>
        private void FillColumnWidth()
        {
            // The topic column is set to Fill only for this one resize and then set back to None.
            // It takes the spare width once and then keeps that width.
            this.dgvPublish.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.dgvPublish.AutoResizeColumns();

            this.dgvPublish.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        /// <summary>
        /// 占有デバイス範囲を更新する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        private void UpdateOccupiedDeviceAddress(int rowIndex)
        {
            // Builds text such as "<control>, <status> - <last status>". The control part is only
            // the first address, and either part is left out when its address range cannot be
            // computed.
            string occupiedDeviceAddress = string.Empty;

            // 送信制御

            string device;
            string lastDevice;

            device = this.dgvPublish[Column.PublishControl, rowIndex].Value.ToString();

            // For the control device, the last address returned is not used.
            if (MQTTManager.Instance.FuncGetDeviceAddressRange(device, Constants.WLRDeviceType.Internal, 1, out lastDevice))
            {
                occupiedDeviceAddress = MQTTManager.Instance.FormatDeviceWithoutExternalID(device);
            }

            // 送信状態

            device = this.dgvPublish[Column.PublishStatus, rowIndex].Value.ToString();

            if (MQTTManager.Instance.FuncGetDeviceAddressRange(device, Constants.WLRDeviceType.NotInternal, 4, out lastDevice))
            {
                if (0 < occupiedDeviceAddress.Length)
                {
                    occupiedDeviceAddress += ", ";
                }

                device = MQTTManager.Instance.FormatDeviceWithoutExternalID(device);

                // The status device is shown as a from-to range.
                occupiedDeviceAddress += string.Format("{0} - {1}", device, lastDevice);
            }

            // Written even when empty, so an invalid or cleared device also clears the column.
            this.dgvPublish[Column.OccupiedDeviceAddress, rowIndex].Value = occupiedDeviceAddress;
        }

        /// <summary>
        /// 新規行の追加
        /// </summary>
        /// <returns></returns>
        private Int32 AddNewRow()
        {
            // At PublishMaxRowCount rows nothing is added and -1 is returned; otherwise the index
            // of the new row is returned.
            if (this.dgvPublish.Rows.Count >= PublishMaxRowCount)
            {
                return -1;
            }

            // The new row is created from the grid's columns by the inherited helper, so the cell
            // types below match the column order in Column.
            DataGridViewRow dataGridViewRow = CreateNewRow(this.dgvPublish);

            // Every text cell starts as an empty string, not null, which IsNoInput and
            // IsInputComplete rely on.
            dataGridViewRow.Cells[Column.Topic].Value = string.Empty;
            ((DataGridViewButtonCell)dataGridViewRow.Cells[Column.Payload]).Value = MQTTManager.Instance.FuncGetMLString("CONFIGURE_0");
            ((DataGridViewButtonCell)dataGridViewRow.Cells[Column.Payload]).Tag = new MQTTPayloadData();
            // New rows start in device-triggered mode, so no interval needs parsing until the user
            // picks fixed period.
            dataGridViewRow.Cells[Column.OperationMode].Value = MQTTManager.Instance.FuncGetMLString("MQTT_TRIGGER_EXECUTION_0");
            dataGridViewRow.Cells[Column.PublishControl].Value = string.Empty;
            ((DataGridViewButtonCell)dataGridViewRow.Cells[Column.PublishControlButton]).Value = "...";
            dataGridViewRow.Cells[Column.PublishStatus].Value = string.Empty;
            ((DataGridViewButtonCell)dataGridViewRow.Cells[Column.PublishStatusButton]).Value = "...";
            // The QoS combo offers "0", "1" and "2", starting at "0"; GetDataFormUI parses the
            // chosen text as a byte.
            string[] strItems = { "0", "1", "2" };
            ((DataGridViewComboBoxCell)dataGridViewRow.Cells[Column.QoS]).Items.AddRange(strItems);
            ((DataGridViewComboBoxCell)dataGridViewRow.Cells[Column.QoS]).MaxDropDownItems = strItems.Length;
            ((DataGridViewComboBoxCell)dataGridViewRow.Cells[Column.QoS]).Value = strItems[0];
            ((DataGridViewCheckBoxCell)dataGridViewRow.Cells[Column.Retain]).Value = false;
            dataGridViewRow.Cells[Column.OccupiedDeviceAddress].Value = string.Empty;

            // Returns the index the grid assigns, which is the last row.
            return this.dgvPublish.Rows.Add(dataGridViewRow);
        }

        /// <summary>
        /// 未入力チェック
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <returns>未入力であればtrue</returns>
        private bool IsNoInput(int rowIndex)
        {
            // True only when topic, control and status are all empty. This is not the negation of
            // IsInputComplete: a partly filled row is neither blank nor complete.
            if (string.IsNullOrEmpty(this.dgvPublish[Column.Topic, rowIndex].Value.ToString()) &&
                string.IsNullOrEmpty(this.dgvPublish[Column.PublishControl, rowIndex].Value.ToString()) &&
                string.IsNullOrEmpty(this.dgvPublish[Column.PublishStatus, rowIndex].Value.ToString()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 入力完了チェック
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <returns>入力完了ならtrue</returns>
        private bool IsInputComplete(int rowIndex)
        {
            // Requires all three of topic, control and status to be filled. Payload and mode
            // always have defaults, so they are not checked.
            if (!string.IsNullOrEmpty(this.dgvPublish[Column.Topic, rowIndex].Value.ToString()) &&
                !string.IsNullOrEmpty(this.dgvPublish[Column.PublishControl, rowIndex].Value.ToString()) &&
                !string.IsNullOrEmpty(this.dgvPublish[Column.PublishStatus, rowIndex].Value.ToString()))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region ブローカ接続成功時のトピック更新

        /// <summary>
        /// トピックを更新する
        /// </summary>
        public void UpdateTopic()
        {
            // Re-renders every structured topic after a broker connection succeeds. Plain text
            // topics, which have a null Tag, are left as typed.
            for (int i = 0; i < this.dgvPublish.Rows.Count; i++)
            {
                if (this.dgvPublish[Column.TopicButton, i].Tag != null)
                {
                    // Unlike ValidateUISettings, no client-ID size is passed when formatting here.
                    this.dgvPublish[Column.Topic, i].Value = Topic.Format(
                        (MQTTBasicSettings.BrokerTypes)this.GetBrokerType(), (DataTable)this.dgvPublish[Column.TopicButton, i].Tag);
                }
            }
        }

        #endregion

        #endregion

        #region コード内で追加したコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンポーネントを使用しているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container holding the tooltip component.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base class disposes the child controls.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlPublish));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPublish = new DevComponents.DotNetBar.LabelX();
            this.dgvPublish = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColumnTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTopicButton = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.ColumnPayload = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnOperationMode = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnPublishControl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPublishControlButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnPublishStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPublishStatusButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnQos = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnRetain = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OccupiedDeviceAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkRepublish = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnRepublishStatus = new DevComponents.DotNetBar.ButtonX();
            this.txtRepublishStatus = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.lblRepublishControl = new DevComponents.DotNetBar.LabelX();
            this.lblRepublishStatus = new DevComponents.DotNetBar.LabelX();
            this.txtRepublishControl = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.btnRepublishControl = new DevComponents.DotNetBar.ButtonX();
            this.cmbFreeSizeOfSDMemoryCard = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblFreeSizeOfSDMemoryCard = new DevComponents.DotNetBar.LabelX();
            this.toolTipInformation = new System.Windows.Forms.ToolTip(this.components);
            this.lblMB = new DevComponents.DotNetBar.LabelX();
            this.lblRepublishControlRange = new DevComponents.DotNetBar.LabelX();
            this.lblRepublishStatusRange = new DevComponents.DotNetBar.LabelX();
            this.panelRepublish = new DevComponents.DotNetBar.PanelEx();
            this.dataGridViewButtonXColumn1 = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.lblInformation = new DevComponents.DotNetBar.LabelX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPublish)).BeginInit();
            this.panelRepublish.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPublish
            // 
            this.lblPublish.BackColor = System.Drawing.Color.LightSteelBlue;
            // 
            // 
            // 
            this.lblPublish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPublish.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPublish.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPublish.Location = new System.Drawing.Point(0, 0);
            this.lblPublish.Name = "lblPublish";
            this.lblPublish.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblPublish.Size = new System.Drawing.Size(929, 17);
            this.lblPublish.TabIndex = 0;
            this.lblPublish.Tag = "TXT=MQTT_PUBLISH_0;";
            this.lblPublish.Text = "Publish";
            // 
            // dgvPublish
            // 
            this.dgvPublish.AllowUserToAddRows = false;
            this.dgvPublish.AllowUserToDeleteRows = false;
            this.dgvPublish.AllowUserToResizeRows = false;
            this.dgvPublish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPublish.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPublish.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPublish.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTopic,
            this.ColumnTopicButton,
            this.ColumnPayload,
            this.ColumnOperationMode,
            this.ColumnPublishControl,
            this.ColumnPublishControlButton,
            this.ColumnPublishStatus,
            this.ColumnPublishStatusButton,
            this.ColumnQos,
            this.ColumnRetain,
            this.OccupiedDeviceAddress});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPublish.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPublish.EnableHeadersVisualStyles = false;
            this.dgvPublish.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvPublish.HighlightSelectedColumnHeaders = false;
            this.dgvPublish.Location = new System.Drawing.Point(20, 60);
            this.dgvPublish.MultiSelect = false;
            this.dgvPublish.Name = "dgvPublish";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPublish.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPublish.RowHeadersVisible = false;
            this.dgvPublish.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvPublish.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvPublish.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvPublish.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPublish.RowTemplate.Height = 21;
            this.dgvPublish.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvPublish.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPublish.Size = new System.Drawing.Size(889, 258);
            this.dgvPublish.TabIndex = 2;
            this.dgvPublish.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPublish_CellContentClick);
            this.dgvPublish.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPublish_CellEndEdit);
            this.dgvPublish.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPublish_CellValueChanged);
            this.dgvPublish.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPublish_EditingControlShowing);
            this.dgvPublish.EnabledChanged += new System.EventHandler(this.dgvPublish_EnabledChanged);
            this.dgvPublish.Resize += new System.EventHandler(this.dgvPublish_Resize);
            // 
            // ColumnTopic
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnTopic.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnTopic.HeaderText = "Topic";
            this.ColumnTopic.MaxInputLength = 256;
            this.ColumnTopic.MinimumWidth = 115;
            this.ColumnTopic.Name = "ColumnTopic";
            this.ColumnTopic.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnTopic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnTopic.Width = 116;
            // 
            // ColumnTopicButton
            // 
            this.ColumnTopicButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnTopicButton.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnTopicButton.HeaderText = "";
            this.ColumnTopicButton.Image = ((System.Drawing.Image)(resources.GetObject("ColumnTopicButton.Image")));
            this.ColumnTopicButton.MinimumWidth = 25;
            this.ColumnTopicButton.Name = "ColumnTopicButton";
            this.ColumnTopicButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnTopicButton.Text = null;
            this.ColumnTopicButton.Width = 25;
            // 
            // ColumnPayload
            // 
            this.ColumnPayload.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnPayload.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnPayload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnPayload.HeaderText = "Payload";
            this.ColumnPayload.MinimumWidth = 75;
            this.ColumnPayload.Name = "ColumnPayload";
            this.ColumnPayload.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPayload.Text = "Configure";
            this.ColumnPayload.Width = 75;
            // 
            // ColumnOperationMode
            // 
            this.ColumnOperationMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnOperationMode.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnOperationMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnOperationMode.HeaderText = "Operation Mode";
            this.ColumnOperationMode.MinimumWidth = 130;
            this.ColumnOperationMode.Name = "ColumnOperationMode";
            this.ColumnOperationMode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnOperationMode.Width = 130;
            // 
            // ColumnPublishControl
            // 
            this.ColumnPublishControl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnPublishControl.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnPublishControl.HeaderText = "Publish Control";
            this.ColumnPublishControl.MaxInputLength = 20;
            this.ColumnPublishControl.MinimumWidth = 120;
            this.ColumnPublishControl.Name = "ColumnPublishControl";
            this.ColumnPublishControl.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPublishControl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnPublishControl.Width = 120;
            // 
            // ColumnPublishControlButton
            // 
            this.ColumnPublishControlButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnPublishControlButton.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnPublishControlButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnPublishControlButton.HeaderText = "";
            this.ColumnPublishControlButton.MinimumWidth = 30;
            this.ColumnPublishControlButton.Name = "ColumnPublishControlButton";
            this.ColumnPublishControlButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPublishControlButton.Text = "...";
            this.ColumnPublishControlButton.Width = 30;
            // 
            // ColumnPublishStatus
            // 
            this.ColumnPublishStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnPublishStatus.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnPublishStatus.HeaderText = "Publish Status";
            this.ColumnPublishStatus.MaxInputLength = 20;
            this.ColumnPublishStatus.MinimumWidth = 120;
            this.ColumnPublishStatus.Name = "ColumnPublishStatus";
            this.ColumnPublishStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPublishStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnPublishStatus.Width = 120;
            // 
            // ColumnPublishStatusButton
            // 
            this.ColumnPublishStatusButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnPublishStatusButton.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnPublishStatusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnPublishStatusButton.HeaderText = "";
            this.ColumnPublishStatusButton.MinimumWidth = 30;
            this.ColumnPublishStatusButton.Name = "ColumnPublishStatusButton";
            this.ColumnPublishStatusButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPublishStatusButton.Text = "...";
            this.ColumnPublishStatusButton.Width = 30;
            // 
            // ColumnQos
            // 
            this.ColumnQos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ColumnQos.DefaultCellStyle = dataGridViewCellStyle12;
            this.ColumnQos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnQos.HeaderText = "QoS";
            this.ColumnQos.MinimumWidth = 40;
            this.ColumnQos.Name = "ColumnQos";
            this.ColumnQos.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnQos.Width = 40;
            // 
            // ColumnRetain
            // 
            this.ColumnRetain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnRetain.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ColumnRetain.HeaderText = "Retain";
            this.ColumnRetain.MinimumWidth = 50;
            this.ColumnRetain.Name = "ColumnRetain";
            this.ColumnRetain.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnRetain.Width = 50;
            // 
            // OccupiedDeviceAddress
            // 
            this.OccupiedDeviceAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.OccupiedDeviceAddress.DefaultCellStyle = dataGridViewCellStyle13;
            this.OccupiedDeviceAddress.HeaderText = "Occupied device address";
            this.OccupiedDeviceAddress.MinimumWidth = 150;
            this.OccupiedDeviceAddress.Name = "OccupiedDeviceAddress";
            this.OccupiedDeviceAddress.ReadOnly = true;
            this.OccupiedDeviceAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OccupiedDeviceAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OccupiedDeviceAddress.Width = 150;
            // 
            // chkRepublish
            // 
            this.chkRepublish.AutoSize = true;
            // 
            // 
            // 
            this.chkRepublish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkRepublish.Location = new System.Drawing.Point(20, 330);
            this.chkRepublish.Name = "chkRepublish";
            this.chkRepublish.Size = new System.Drawing.Size(422, 17);
            this.chkRepublish.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.chkRepublish.TabIndex = 3;
            this.chkRepublish.Tag = "TXT=MQTT_REPUBLISH_0;";
            this.chkRepublish.Text = "Save MQTT packets that failed to publish to the SD memory card and republish";
            this.chkRepublish.CheckedChanged += new System.EventHandler(this.chkRepublish_CheckedChanged);
            // 
            // btnRepublishStatus
            // 
            this.btnRepublishStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRepublishStatus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRepublishStatus.Location = new System.Drawing.Point(645, 50);
            this.btnRepublishStatus.Name = "btnRepublishStatus";
            this.btnRepublishStatus.Size = new System.Drawing.Size(23, 21);
            this.btnRepublishStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnRepublishStatus.TabIndex = 6;
            this.btnRepublishStatus.Text = "...";
            this.btnRepublishStatus.Click += new System.EventHandler(this.btnRepublishStatus_Click);
            // 
            // 
            // 
            this.txtRepublishStatus.Border.Class = "TextBoxBorder";
            this.txtRepublishStatus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRepublishStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtRepublishStatus.IsExistAutoCompListData = false;
            this.txtRepublishStatus.IsItemSelectedEnter = false;
            this.txtRepublishStatus.Location = new System.Drawing.Point(510, 50);
            this.txtRepublishStatus.MaxLength = 20;
            this.txtRepublishStatus.Name = "txtRepublishStatus";
            this.txtRepublishStatus.Size = new System.Drawing.Size(136, 21);
            this.txtRepublishStatus.TabIndex = 5;
            this.txtRepublishStatus.TextChanged += new System.EventHandler(this.txtRepublishStatus_TextChanged);
            this.txtRepublishStatus.Leave += new System.EventHandler(this.txtRepublishStatus_Leave);
            // 
            // lblRepublishControl
            // 
            this.lblRepublishControl.AutoSize = true;
            // 
            // 
            // 
            this.lblRepublishControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepublishControl.Location = new System.Drawing.Point(20, 15);
            this.lblRepublishControl.Name = "lblRepublishControl";
            this.lblRepublishControl.Size = new System.Drawing.Size(98, 17);
            this.lblRepublishControl.TabIndex = 0;
            this.lblRepublishControl.Tag = "TXT=MQTT_REPUBLISH_CONTROL_0;";
            this.lblRepublishControl.Text = "Republish Control:";
            // 
            // lblRepublishStatus
            // 
            this.lblRepublishStatus.AutoSize = true;
            // 
            // 
            // 
            this.lblRepublishStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepublishStatus.Location = new System.Drawing.Point(20, 50);
            this.lblRepublishStatus.Name = "lblRepublishStatus";
            this.lblRepublishStatus.Size = new System.Drawing.Size(93, 17);
            this.lblRepublishStatus.TabIndex = 4;
            this.lblRepublishStatus.Tag = "TXT=MQTT_REPUBLISH_STATUS_0;";
            this.lblRepublishStatus.Text = "Republish Status:";
            // 
            // 
            // 
            this.txtRepublishControl.Border.Class = "TextBoxBorder";
            this.txtRepublishControl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRepublishControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtRepublishControl.IsExistAutoCompListData = false;
            this.txtRepublishControl.IsItemSelectedEnter = false;
            this.txtRepublishControl.Location = new System.Drawing.Point(510, 15);
            this.txtRepublishControl.MaxLength = 20;
            this.txtRepublishControl.Name = "txtRepublishControl";
            this.txtRepublishControl.Size = new System.Drawing.Size(136, 21);
            this.txtRepublishControl.TabIndex = 1;
            this.txtRepublishControl.TextChanged += new System.EventHandler(this.txtRepublishControl_TextChanged);
            this.txtRepublishControl.Leave += new System.EventHandler(this.txtRepublishControl_Leave);
            // 
            // btnRepublishControl
            // 
            this.btnRepublishControl.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRepublishControl.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRepublishControl.Location = new System.Drawing.Point(645, 15);
            this.btnRepublishControl.Name = "btnRepublishControl";
            this.btnRepublishControl.Size = new System.Drawing.Size(23, 21);
            this.btnRepublishControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnRepublishControl.TabIndex = 2;
            this.btnRepublishControl.Text = "...";
            this.btnRepublishControl.Click += new System.EventHandler(this.btnRepublishControl_Click);
            // 
            // cmbFreeSizeOfSDMemoryCard
            // 
            this.cmbFreeSizeOfSDMemoryCard.DisplayMember = "Text";
            this.cmbFreeSizeOfSDMemoryCard.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFreeSizeOfSDMemoryCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreeSizeOfSDMemoryCard.FormattingEnabled = true;
            this.cmbFreeSizeOfSDMemoryCard.ItemHeight = 15;
            this.cmbFreeSizeOfSDMemoryCard.Location = new System.Drawing.Point(510, 83);
            this.cmbFreeSizeOfSDMemoryCard.Name = "cmbFreeSizeOfSDMemoryCard";
            this.cmbFreeSizeOfSDMemoryCard.Size = new System.Drawing.Size(111, 21);
            this.cmbFreeSizeOfSDMemoryCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cmbFreeSizeOfSDMemoryCard.TabIndex = 9;
            // 
            // lblFreeSizeOfSDMemoryCard
            // 
            this.lblFreeSizeOfSDMemoryCard.AutoSize = true;
            // 
            // 
            // 
            this.lblFreeSizeOfSDMemoryCard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFreeSizeOfSDMemoryCard.Location = new System.Drawing.Point(20, 85);
            this.lblFreeSizeOfSDMemoryCard.Name = "lblFreeSizeOfSDMemoryCard";
            this.lblFreeSizeOfSDMemoryCard.Size = new System.Drawing.Size(342, 17);
            this.lblFreeSizeOfSDMemoryCard.TabIndex = 8;
            this.lblFreeSizeOfSDMemoryCard.Tag = "TXT=MQTT_REPUBLISH_SD_FREE_SIZE_0;";
            this.lblFreeSizeOfSDMemoryCard.Text = "If the free space is less than the specified size, it will not be saved:";
            // 
            // toolTipInformation
            // 
            this.toolTipInformation.AutoPopDelay = 30000;
            this.toolTipInformation.InitialDelay = 500;
            this.toolTipInformation.IsBalloon = true;
            this.toolTipInformation.ReshowDelay = 100;
            // 
            // lblMB
            // 
            this.lblMB.AutoSize = true;
            // 
            // 
            // 
            this.lblMB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMB.Location = new System.Drawing.Point(629, 87);
            this.lblMB.Name = "lblMB";
            this.lblMB.Size = new System.Drawing.Size(22, 17);
            this.lblMB.TabIndex = 10;
            this.lblMB.Tag = "TXT=MQTT_REPUBLISH_SD_FREE_SIZE_UNIT_0;";
            this.lblMB.Text = "MB";
            // 
            // lblRepublishControlRange
            // 
            this.lblRepublishControlRange.AutoSize = true;
            // 
            // 
            // 
            this.lblRepublishControlRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepublishControlRange.Location = new System.Drawing.Point(674, 17);
            this.lblRepublishControlRange.Name = "lblRepublishControlRange";
            this.lblRepublishControlRange.Size = new System.Drawing.Size(26, 17);
            this.lblRepublishControlRange.TabIndex = 3;
            this.lblRepublishControlRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
            this.lblRepublishControlRange.Text = "( - )";
            // 
            // lblRepublishStatusRange
            // 
            this.lblRepublishStatusRange.AutoSize = true;
            // 
            // 
            // 
            this.lblRepublishStatusRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepublishStatusRange.Location = new System.Drawing.Point(674, 52);
            this.lblRepublishStatusRange.Name = "lblRepublishStatusRange";
            this.lblRepublishStatusRange.Size = new System.Drawing.Size(26, 17);
            this.lblRepublishStatusRange.TabIndex = 7;
            this.lblRepublishStatusRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
            this.lblRepublishStatusRange.Text = "( - )";
            // 
            // panelRepublish
            // 
            this.panelRepublish.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelRepublish.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelRepublish.Controls.Add(this.txtRepublishControl);
            this.panelRepublish.Controls.Add(this.lblRepublishStatusRange);
            this.panelRepublish.Controls.Add(this.lblFreeSizeOfSDMemoryCard);
            this.panelRepublish.Controls.Add(this.btnRepublishControl);
            this.panelRepublish.Controls.Add(this.lblRepublishControl);
            this.panelRepublish.Controls.Add(this.lblRepublishStatus);
            this.panelRepublish.Controls.Add(this.lblRepublishControlRange);
            this.panelRepublish.Controls.Add(this.txtRepublishStatus);
            this.panelRepublish.Controls.Add(this.lblMB);
            this.panelRepublish.Controls.Add(this.btnRepublishStatus);
            this.panelRepublish.Controls.Add(this.cmbFreeSizeOfSDMemoryCard);
            this.panelRepublish.Location = new System.Drawing.Point(20, 350);
            this.panelRepublish.Name = "panelRepublish";
            this.panelRepublish.Size = new System.Drawing.Size(889, 126);
            this.panelRepublish.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelRepublish.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelRepublish.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelRepublish.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelRepublish.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelRepublish.Style.GradientAngle = 90;
            this.panelRepublish.TabIndex = 5;
            // 
            // dataGridViewButtonXColumn1
            // 
            this.dataGridViewButtonXColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewButtonXColumn1.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewButtonXColumn1.HeaderText = "";
            this.dataGridViewButtonXColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewButtonXColumn1.Image")));
            this.dataGridViewButtonXColumn1.MinimumWidth = 25;
            this.dataGridViewButtonXColumn1.Name = "dataGridViewButtonXColumn1";
            this.dataGridViewButtonXColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonXColumn1.Text = null;
            this.dataGridViewButtonXColumn1.Width = 75;
            // 
            // lblInformation
            // 
            // 
            // 
            // 
            this.lblInformation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInformation.Image = global::GartaVan.Properties.Resources.Information16;
            this.lblInformation.Location = new System.Drawing.Point(482, 330);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(20, 20);
            this.lblInformation.TabIndex = 4;
            this.lblInformation.Tag = "";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Image = global::GartaVan.Properties.Resources.Delete16;
            this.btnDelete.Location = new System.Drawing.Point(20, 30);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(23, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // UctrlPublish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.panelRepublish);
            this.Controls.Add(this.chkRepublish);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblPublish);
            this.Controls.Add(this.dgvPublish);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlPublish";
            this.Size = new System.Drawing.Size(929, 535);
            this.Load += new System.EventHandler(this.UctrlMQTTTabConnectPublish_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPublish)).EndInit();
            this.panelRepublish.ResumeLayout(false);
            this.panelRepublish.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Its eleven columns are added in the same order as the indices in Column, so Column.Topic
        /// through Column.OccupiedDeviceAddress address the right cells.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvPublish;
        private DevComponents.DotNetBar.LabelX lblPublish;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn dataGridViewButtonXColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTopic;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn ColumnTopicButton;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnPayload;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnOperationMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPublishControl;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnPublishControlButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPublishStatus;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnPublishStatusButton;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnQos;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnRetain;
        /// <summary>
        /// A read-only column filled only by UpdateOccupiedDeviceAddress.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn OccupiedDeviceAddress;
        /// <summary>
        /// Its checked state controls both whether the republish panel is enabled and whether
        /// republish settings are saved and validated.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkRepublish;
        private DevComponents.DotNetBar.ButtonX btnRepublishStatus;
        private Controls.TagControlLib.TagTextBox txtRepublishStatus;
        private DevComponents.DotNetBar.LabelX lblRepublishControl;
        private DevComponents.DotNetBar.LabelX lblRepublishStatus;
        private Controls.TagControlLib.TagTextBox txtRepublishControl;
        private DevComponents.DotNetBar.ButtonX btnRepublishControl;
        /// <summary>
        /// A drop-down list, so the user can pick only the sizes added in the constructor.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFreeSizeOfSDMemoryCard;
        private DevComponents.DotNetBar.LabelX lblFreeSizeOfSDMemoryCard;
        private System.Windows.Forms.ToolTip toolTipInformation;
        private DevComponents.DotNetBar.LabelX lblMB;
        private DevComponents.DotNetBar.LabelX lblRepublishControlRange;
        private DevComponents.DotNetBar.LabelX lblRepublishStatusRange;
        private DevComponents.DotNetBar.PanelEx panelRepublish;
        private DevComponents.DotNetBar.LabelX lblInformation;

        #endregion
    }
}
