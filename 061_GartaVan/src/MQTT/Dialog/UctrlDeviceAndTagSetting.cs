/*
 * Edits the edge node and its devices in a grid of at most ten rows. Row 0 is always the edge node
 * row, and each later row is one device. SetDataToUI fills the grid from the DeviceTagSettings of
 * mqttTable, ValidateUISettings checks it, and GetDataFormUI writes the complete rows back, so
 * callers should validate before reading. The grid's event handlers keep a blank row at the end
 * while there is room, track device names to catch duplicates, and grey out the fixed cells of row
 * 0. Several methods cast Parent.Parent.Parent to MQTTDialog, so the control only works when it
 * sits three levels below that dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using GartaVan.Constants;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;

namespace GartaVan.MQTT.Dialog
{
    public partial class UctrlDeviceAndTagSetting : UctrlSettingBase, IUctrlSettingBase, ISettingInitialize
    {
        /// <summary>
        /// 定数
        /// </summary>
        #region 定数

        public const int DeviceAndTagSettingMaxRowCount = 10;

        #endregion

        // 変数
        #region 変数

        private TextBox tb;
        /// <summary>
        /// Device names of rows 1 onward, where slot k belongs to row k + 1. SetDataToUI fills it,
        /// CellEndEdit uses it to find duplicate names, and btnDelete takes names out of it.
        /// </summary>
        private readonly List<string> DeviceNamelst = new List<string>();
        /// <summary>
        /// Becomes true once CellPainting has styled row 0 and the edge node column. SetDataToUI
        /// and re-enabling the grid reset it so that styling is applied again on the next paint.
        /// </summary>
        private bool HasPaintFirstRow;
        /// <summary>
        /// Handed to the Metrics dialog each time it opens. Null is passed through as it is.
        /// </summary>
        public int? CommonTimeZone;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        #region コンストラクタ

        public UctrlDeviceAndTagSetting()
        {
            // The grid columns are built here in the order that the Column constants index, so the
            // two must stay in step.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// 表示変換イベント
        /// </summary>
        /// <param name="mqttSettingsTable">MQTT設定データ</param>
        public override void InitializeSettings(IMQTTTable mqttSettingsTable)
        {
            base.InitializeSettings(mqttSettingsTable);

            InitializeDeviceAndTagSettingDataGridView();
        }

        /// <summary>
        /// ヘッダのカラムラベル名再設定
        /// </summary>
        protected void InitializeDeviceAndTagSettingDataGridView()
        {
            // Layout is suspended while all nine headers are relabelled and resumed once at the
            // end.
            dgvDeviceAndTagSetting.SuspendLayout();

            // Each header text comes from the multilingual string table by key. Its index comes
            // from Column, which has to match the order of the Columns.AddRange call.
            dgvDeviceAndTagSetting.Columns[Column.EdgeNodeData].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_EDGE_NODE_HEADER_0");
            dgvDeviceAndTagSetting.Columns[Column.Device].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DEVICE_0");
            dgvDeviceAndTagSetting.Columns[Column.Metrics].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_METRICS_0");
            dgvDeviceAndTagSetting.Columns[Column.OnlineControl].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_ONLINE_CONTROL_0");
            // The two "..." button columns keep blank headers so they read as part of the column
            // to their left.
            dgvDeviceAndTagSetting.Columns[Column.OnlineControlButton].HeaderText = string.Empty;
            dgvDeviceAndTagSetting.Columns[Column.AutoOn].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_AUTO_ON_0");
            dgvDeviceAndTagSetting.Columns[Column.Status].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_STATUS_0");
            dgvDeviceAndTagSetting.Columns[Column.StatusButton].HeaderText = string.Empty;
            dgvDeviceAndTagSetting.Columns[Column.OccupiedDeviceAddress].HeaderText = MQTTManager.Instance.FuncGetMLString("MQTT_OCCUPIED_DEVICE_ADDRESS_0");

            dgvDeviceAndTagSetting.ResumeLayout();
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        public void SetDataToUI()
        {
            // The rows are rebuilt below, so the row 0 styling has to be applied again on the next
            // paint.
            HasPaintFirstRow = false;

            var deviceTagSettings = ((MQTTTable)mqttTable).DeviceTagSettings;
            chkUseAlias.Checked = deviceTagSettings.UseAlias;

            // Two rows are always created: row 0 for the edge node and row 1 for the first device.
            // Item i goes to row i, and a row is added only when i reaches the row count. With
            // three items, row 2 is added at i = 2 and no blank row follows. With one item, row 1
            // stays blank.
            dgvDeviceAndTagSetting.Rows.Clear();

            AddNewRow();
            AddNewRow();
            DeviceNamelst.Clear();
            for (var i = 0; i < deviceTagSettings.DeviceTagSettingItems.Count; i++)
            {
                var item = deviceTagSettings.DeviceTagSettingItems[i];
                if (i > 0)
                {
                    if (dgvDeviceAndTagSetting.Rows.Count <= i)
                    {
                        AddNewRow();
                    }
                    // The device cell shows the item's topic for the current broker type. The same
                    // text is added to DeviceNamelst in row order, so slot i - 1 matches row i.
                    dgvDeviceAndTagSetting[Column.Device, i].Value = item.DeviceData.GetTopic(((MQTTTable)mqttTable).BasicSettings.BrokerType);
                    DeviceNamelst.Add(dgvDeviceAndTagSetting[Column.Device, i].Value.ToString());
                }
                else
                {
                    // The edge node name is copied from the basic settings only when the SD memory
                    // card option is off. Otherwise the cell keeps the empty string set by
                    // AddNewRow.
                    var mqttForm = (MQTTDialog)Parent.Parent.Parent; 
                    if (!mqttForm.uctrlMQTTBasicSettings.chkSpecifyWithSDMemoryCard.Checked)
                    {
                        dgvDeviceAndTagSetting[Column.EdgeNodeData, i].Value = mqttForm.uctrlMQTTBasicSettings.uctrlSparkPlugB.GetEdgeNodeName();
                    }
                }
                // Allocation numbers are shown as tag names. GetDataFormUI turns them back into
                // allocation numbers with the reverse call.
                dgvDeviceAndTagSetting[Column.OnlineControl, i].Value = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(item.OnlineControl);
                dgvDeviceAndTagSetting[Column.AutoOn, i].Value = item.AutoOn;
                // Metrics go in the button cell's Tag because its Value holds the "Configure"
                // caption.
                dgvDeviceAndTagSetting[Column.Metrics, i].Tag = item.MetricsData.Clone();
                dgvDeviceAndTagSetting[Column.Status, i].Value = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(item.Status);
            }
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public void GetDataFormUI()
        {
            // The stored list is cleared and rebuilt only from rows that pass IsInputComplete, so
            // partly filled rows are dropped without a message. Example: row 0 and row 1 are
            // complete, but row 2 has no status; two items are saved.
            var deviceTagSettings = ((MQTTTable)mqttTable).DeviceTagSettings;
            deviceTagSettings.Clear();
            deviceTagSettings.UseAlias = chkUseAlias.Checked;
            
            for (var i = 0; i < dgvDeviceAndTagSetting.RowCount; i++)
            {
                if (IsInputComplete(i))
                {
                    // Row 0 always saves an empty device text and AutoOn as true, whatever its
                    // cells show. The metrics object is taken straight from the cell Tag.
                    var item = new MQTTDeviceTagSettingItem
                               {
                                   DeviceData =
                                   {
                                       Format = MQTTTopicData.TopicFormat.Text,
                                       Text = i == 0 ? string.Empty : dgvDeviceAndTagSetting[Column.Device, i].Value.ToString()
                                   },
                                   MetricsData = (MQTTMetricsData)dgvDeviceAndTagSetting[Column.Metrics, i].Tag,
                                   OnlineControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(dgvDeviceAndTagSetting[Column.OnlineControl, i].Value.ToString()),
                                   AutoOn = i == 0 || (bool)dgvDeviceAndTagSetting[Column.AutoOn, i].Value,
                                   Status = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(dgvDeviceAndTagSetting[Column.Status, i].Value.ToString()),
                               };
                    deviceTagSettings.DeviceTagSettingItems.Add(item);
                }
            }
            
        }

        /// <summary>
        /// デバイスごとにデータの取得
        /// </summary>
        /// <param name="mqttData"></param>
        public void GetDeviceFromUI(MQTTTable mqttData)
        {
            // Only metrics, online control and status are copied into the table passed in. Device
            // text, AutoOn and UseAlias are left out of it.
            var deviceTagSettings = mqttData.DeviceTagSettings;
            deviceTagSettings.Clear();
            for (var i = 0; i < dgvDeviceAndTagSetting.RowCount; i++)
            {
                if (IsInputComplete(i))
                {
                    var item = new MQTTDeviceTagSettingItem
                               {
                                   MetricsData = (MQTTMetricsData)dgvDeviceAndTagSetting[Column.Metrics, i].Tag,
                                   OnlineControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(dgvDeviceAndTagSetting[Column.OnlineControl, i].Value.ToString()),
                                   Status = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(dgvDeviceAndTagSetting[Column.Status, i].Value.ToString())
                               };
                    deviceTagSettings.DeviceTagSettingItems.Add(item);
                }
            }
        }

        /// <summary>
        /// バリデーションチェック
        /// </summary>
        /// <returns>チェック判定</returns>
        public bool ValidateUISettings()
        {
            // Stops at the first failing cell and returns false. It sets FocusError to a closure
            // that focuses the grid and selects that cell. The closure captures the loop variable
            // i, which keeps the failing row because the method returns right away. Only empty
            // edge node and device names show a message box here.
            for (var i = 0; i < dgvDeviceAndTagSetting.Rows.Count; i++)
            {
                if (i == 0)
                {
                    var mqttForm = (MQTTDialog)Parent.Parent.Parent;
                    if (!mqttForm.uctrlMQTTBasicSettings.chkSpecifyWithSDMemoryCard.Checked && string.IsNullOrEmpty(dgvDeviceAndTagSetting[Column.EdgeNodeData, i].Value.ToString()))
                    {
                        MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_EDGE_NODE_NULL_ERROR_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FocusError =
                            () =>
                            {
                                dgvDeviceAndTagSetting.Focus();
                                dgvDeviceAndTagSetting[Column.EdgeNodeData, i].Selected = true;
                            };
                        return false;
                    }

                    // Status
                    if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(dgvDeviceAndTagSetting[Column.Status, i].Value.ToString(), WLRDeviceType.NotInternal, 8, true))
                    {
                        FocusError =
                            () =>
                            {
                                dgvDeviceAndTagSetting.Focus();
                                dgvDeviceAndTagSetting[Column.Status, i].Selected = true;
                            };
                        return false;
                    }
                }
                else
                {
                    // A device row with device, online control and status all empty is skipped
                    // entirely, including the metrics check below.
                    if (IsNoInput(i))
                    {
                        continue;
                    }

                    // Device
                    if (string.IsNullOrEmpty(dgvDeviceAndTagSetting[Column.Device, i].Value.ToString()))
                    {
                        MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DEVICE_ID_NULL_ERROR_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FocusError =
                            () =>
                            {
                                dgvDeviceAndTagSetting.Focus();
                                dgvDeviceAndTagSetting[Column.Device, i].Selected = true;
                            };
                        return false;
                    }

                    // OnlineControl
                    if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(dgvDeviceAndTagSetting[Column.OnlineControl, i].Value.ToString(), WLRDeviceType.Internal, 1, true))
                    {
                        FocusError =
                            () =>
                            {
                                dgvDeviceAndTagSetting.Focus();
                                dgvDeviceAndTagSetting[Column.OnlineControl, i].Selected = true;
                            };
                        return false;
                    }

                    // Status
                    if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(dgvDeviceAndTagSetting[Column.Status, i].Value.ToString(), WLRDeviceType.NotInternal, 8, true))
                    {
                        FocusError =
                            () =>
                            {
                                dgvDeviceAndTagSetting.Focus();
                                dgvDeviceAndTagSetting[Column.Status, i].Selected = true;
                            };
                        return false;
                    }
                }

                // Metrics
                var metremtrics = dgvDeviceAndTagSetting[Column.Metrics, i].Tag as MQTTMetricsData;
                // Metrics are checked for every row that was not skipped, row 0 included, but only
                // when the Tag holds MQTTMetricsData.
                if (metremtrics != null && !MQTTManager.Instance.FuncCheckForMetricsDataDetails(metremtrics, true))
                {
                    FocusError =
                        () =>
                        {
                            dgvDeviceAndTagSetting.Focus();
                            dgvDeviceAndTagSetting[Column.Metrics, i].Selected = true;
                        };
                    return false;
                }
            }

            return true;
        }

        #region イべントメソッド

        /// <summary>
        /// In the designer nothing is resized. At run time the Device column is stretched to fill
        /// the width once on load.
        /// </summary>
        private void UctrlDeviceAndTagSetting_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            FillColumnWidth();
        }

        /// <summary>
        /// DataGridViewのところで数値の行番号を取得して、それぞれのメソッドを呼び出す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeviceAndTagSetting_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header cell reports index -1 and is ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }

            // Tagエディタを表示する
            if (e.ColumnIndex == Column.OnlineControlButton || e.ColumnIndex == Column.StatusButton)
            {
                // Both "..." columns open the tag editor. The column index is passed so the editor
                // knows which cell it serves.
                MQTTManager.Instance.ActionShowTagEditorForDgvColumn(e, dgvDeviceAndTagSetting, this, e.ColumnIndex);
            }
            else if (e.ColumnIndex == Column.Metrics)
            {
                // The dialog gets the row's metrics from the cell Tag, and is told whether the row
                // is the edge node row and whether aliases are on. The Tag is replaced only when
                // the dialog returns OK, and the using block disposes the dialog either way.
                using (var dlg = new Metrics())
                {
                    dlg.CommonTimeZone = this.CommonTimeZone;
                    dlg.useAlias = chkUseAlias.Checked;
                    dlg.IsEdgeNode = e.RowIndex == 0;
                    dlg.MetricsData = (MQTTMetricsData)dgvDeviceAndTagSetting[Column.Metrics, e.RowIndex].Tag;
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        dgvDeviceAndTagSetting[Column.Metrics, e.RowIndex].Tag = dlg.MetricsData;
                    }
                }
            }
        }

        /// <summary>
        /// セル編集中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeviceAndTagSetting_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one TextBox editing control for every text cell. The length check is
            // removed before each edit and added back only for the Device column, so it neither
            // piles up nor runs on other columns. The column is read from SelectedCells[0], which
            // works because the grid allows a single selected cell.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                tb = (TextBox)e.Control;
                tb.TextChanged -= new EventHandler(Device_TextChanged);

                switch (dgvDeviceAndTagSetting.SelectedCells[0].ColumnIndex)
                {
                    case Column.Device:
                        tb.TextChanged += new EventHandler(Device_TextChanged);
                        tb.ImeMode = ImeMode.NoControl;
                        tb.AutoCompleteMode = AutoCompleteMode.None;
                        break;
                    case Column.OnlineControl:
                    case Column.Status:
                        // Online control and status editors are set up by the manager in the same
                        // way as other tag cells.
                        MQTTManager.Instance.ActionInitializeDgvTextBox(tb);
                        break;
                }
            }
        }

        /// <summary>
        /// Device文字数チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Device_TextChanged(System.Object sender, System.EventArgs e)
        {
            // The handler detaches itself so that the Undo calls below, which change the text
            // again, do not run it a second time. The finally block always attaches it again, even
            // after an exception.
            try
            {
                tb.TextChanged -= new EventHandler(Device_TextChanged);

                // Any '#', '/' or '+' in the name is rejected at once by undoing the last change.
                // These characters have special meaning in MQTT topic names.
                var regex = new System.Text.RegularExpressions.Regex(@"[#/+]");
                if (regex.IsMatch(tb.Text))
                {
                    tb.Undo();
                }
                else if (System.Text.Encoding.UTF8.GetBytes(tb.Text).Length > 111)
                {
                    MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_DEVICE_ID_MAX_ERROR_0"), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tb.Focus();
                    tb.Undo();
                }
                // The undo buffer is cleared after every check, so the next Undo reverts only the
                // next single change.
                tb.ClearUndo();
            }
            catch (Exception ex)
            {
                MQTTManager.Instance.ActionExceptionOutput(ex);
            }
            finally
            {
                tb.TextChanged += new EventHandler(Device_TextChanged);
            }
        }

        /// <summary>
        /// セル値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeviceAndTagSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header changes report row -1 and are ignored. The handler is detached because the
            // assignments below raise CellValueChanged again.
            if (e.RowIndex == -1)
            {
                return;
            }
            dgvDeviceAndTagSetting.CellValueChanged -= new DataGridViewCellEventHandler(dgvDeviceAndTagSetting_CellValueChanged);

            // A null value is turned into an empty string, so the Value.ToString() calls elsewhere
            // in this class always have a string to read.
            if (dgvDeviceAndTagSetting[e.ColumnIndex, e.RowIndex].Value == null)
            {
                dgvDeviceAndTagSetting[e.ColumnIndex, e.RowIndex].Value = string.Empty;
            }

            switch (e.ColumnIndex)
            {
                case Column.OnlineControl:
                    // A typed tag name is normalised by the manager and written back while this
                    // handler is detached.
                    dgvDeviceAndTagSetting[Column.OnlineControl, e.RowIndex].Value = MQTTManager.Instance.FuncProcessTagName(dgvDeviceAndTagSetting[Column.OnlineControl, e.RowIndex].Value.ToString());
                    break;
                case Column.Status:
                    dgvDeviceAndTagSetting[Column.Status, e.RowIndex].Value = MQTTManager.Instance.FuncProcessTagName(dgvDeviceAndTagSetting[Column.Status, e.RowIndex].Value.ToString());
                    break;
            }

            // Any edit to the row refreshes its occupied address text.
            UpdateOccupiedDeviceAddress(e.RowIndex);

            // The handler is attached again before AddNewRow, which does not change cell values
            // through the grid.
            dgvDeviceAndTagSetting.CellValueChanged += new DataGridViewCellEventHandler(dgvDeviceAndTagSetting_CellValueChanged);

            // A blank row is added only when the edited row is the last one, is now complete, and
            // the grid has fewer than ten rows. Example: with three rows, completing row 2 adds
            // row 3. Completing row 1 of those three adds nothing.
            if (IsInputComplete(e.RowIndex) && dgvDeviceAndTagSetting.Rows.Count < DeviceAndTagSettingMaxRowCount)
            {
                if (e.RowIndex == dgvDeviceAndTagSetting.Rows.Count - 1)
                {
                    AddNewRow();
                }
            }
        }

        #endregion

        #region Protectedメソッド

        /// <summary>
        /// Ctlr + Aのイベントを実装
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Ctrl+A selects all the text in the active editing box and returns true so the key is
            // not handled further. The Visible check matters because tb still points at the
            // editing control after an edit ends.
            if (keyData == (System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control) && tb != null && tb.Visible)
            {
                tb.SelectAll();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region プライベートメソッド

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Row 0 is never removed, and deleting from it only clears its status. isLastRow and
            // isLimit are taken before the removal, because RowCount changes afterwards.
            if (dgvDeviceAndTagSetting.SelectedCells.Count > 0)
            {
                var isLastRow = dgvDeviceAndTagSetting.RowCount - 1 == dgvDeviceAndTagSetting.SelectedCells[0].RowIndex;
                var isLimit = dgvDeviceAndTagSetting.RowCount == DeviceAndTagSettingMaxRowCount;

                var selectedRowIndex = dgvDeviceAndTagSetting.SelectedCells[0].RowIndex;
                var colIndex = dgvDeviceAndTagSetting.SelectedCells[0].ColumnIndex;
                if (selectedRowIndex == 0)
                {
                    dgvDeviceAndTagSetting[Column.Status, 0].Value = string.Empty;
                    return;
                }

                // List.Remove takes out the first name that matches the deleted row's device text.
                DeviceNamelst.Remove((dgvDeviceAndTagSetting.Rows[selectedRowIndex].Cells[Column.Device].Value).ToString());
                dgvDeviceAndTagSetting.Rows.RemoveAt(selectedRowIndex);
                // After deleting the last row, a blank row takes its place and the same column is
                // selected again. After deleting from a full grid, a blank row is added only if
                // the new last row is complete. Example: ten rows, delete row 4, and row 8 is
                // complete, so row 9 is added.
                if (isLastRow)
                {
                    AddNewRow();
                    dgvDeviceAndTagSetting[colIndex, selectedRowIndex].Selected = true;
                }
                else if (isLimit)
                {
                    var isCompleted = IsInputComplete(dgvDeviceAndTagSetting.RowCount - 1);
                    if (isCompleted)
                    {
                        AddNewRow();
                    }
                }
            }
        }

        /// <summary>
        /// Every cell's text is recoloured to grey when the grid is disabled and back to normal
        /// when it is enabled. Button cells keep their own background. Re-enabling sets non-button
        /// cells to white, so HasPaintFirstRow is reset to grey row 0 and the edge node column
        /// again.
        /// </summary>
        private void dgvDeviceAndTagSetting_EnabledChanged(object sender, EventArgs e)
        {
            if (!dgvDeviceAndTagSetting.Enabled)
            {
                dgvDeviceAndTagSetting.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);
                for (var col = 0; col < dgvDeviceAndTagSetting.Columns.Count; col++)
                {
                    for (var row = 0; row < dgvDeviceAndTagSetting.Rows.Count; row++)
                    {
                        dgvDeviceAndTagSetting[col, row].Style.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);
                        dgvDeviceAndTagSetting[col, row].Style.SelectionForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);

                        if (!(dgvDeviceAndTagSetting[col, row] is DataGridViewButtonCell))
                        {
                            dgvDeviceAndTagSetting[col, row].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                        }
                    }
                }
            }
            else
            {
                dgvDeviceAndTagSetting.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
                for (var col = 0; col < dgvDeviceAndTagSetting.Columns.Count; col++)
                {
                    for (var row = 0; row < dgvDeviceAndTagSetting.Rows.Count; row++)
                    {
                        dgvDeviceAndTagSetting[col, row].Style.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
                        dgvDeviceAndTagSetting[col, row].Style.SelectionForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);

                        if (!(dgvDeviceAndTagSetting[col, row] is DataGridViewButtonCell))
                        {
                            dgvDeviceAndTagSetting[col, row].Style.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.White);
                        }
                    }
                }
                HasPaintFirstRow = false;
            }
        }

        /// <summary>
        /// Only edits to the Device column are checked for duplicates against DeviceNamelst.
        /// </summary>
        private void DgvDeviceAndTagSetting_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == Column.Device)
            {
                string name = dgvDeviceAndTagSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                // The row's own slot is taken out first so its old name is not compared with
                // itself.
                if (DeviceNamelst.Count >= e.RowIndex)
                    DeviceNamelst.RemoveAt(e.RowIndex - 1);
                // Names are compared ignoring case, so "Pump1" and "PUMP1" count as duplicates. An
                // empty name is never a duplicate and is put back in its slot. A duplicate name is
                // also put back, so the list keeps step with the rows.
                if (string.IsNullOrEmpty(name) || !DeviceNamelst.Exists(u => string.Equals(u, name, System.StringComparison.OrdinalIgnoreCase)))
                {
                    if (e.RowIndex > 0)
                        DeviceNamelst.Insert(e.RowIndex - 1, name);
                }
                else
                {
                    if (e.RowIndex > 0)
                        DeviceNamelst.Insert(e.RowIndex - 1, name);
                    MessageBox.Show(string.Format(MQTTManager.Instance.FuncGetMLString("MQTT_SPARKPLUGB_MESSAGE_DEVICE_DUPLICATE_0"), name), MQTTManager.Instance.FuncGetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Selecting the cell and starting the edit are posted with BeginInvoke, so
                    // they run after the grid finishes ending the current edit.
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        dgvDeviceAndTagSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                        dgvDeviceAndTagSetting.CurrentCell = dgvDeviceAndTagSetting.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        dgvDeviceAndTagSetting.BeginEdit(true);
                    }));
                }
            }
        }

        /// <summary>
        /// Each resize recomputes the column widths so the Device column takes up the spare width.
        /// </summary>
        private void dgvDeviceAndTagSetting_Resize(object sender, EventArgs e)
        {
            FillColumnWidth();
        }

        /// <summary>
        /// This runs on every cell paint but does its work only once until HasPaintFirstRow is
        /// reset. It greys row 0's device and online control cells and makes them read-only. It
        /// greys the row's button and checkbox cells and pads their content 32 pixels down in a row
        /// 21 pixels high. It also greys the edge node column in every row. One style object is
        /// shared by the two padded cells.
        /// </summary>
        private void DgvDeviceAndTagSetting_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dgvDeviceAndTagSetting.Rows.Count > 0 && !HasPaintFirstRow)
            {
                dgvDeviceAndTagSetting.Rows[0].Cells[Column.Device].Style.BackColor = System.Drawing.Color.Gray;
                dgvDeviceAndTagSetting.Rows[0].Cells[Column.OnlineControl].Style.BackColor = System.Drawing.Color.Gray;
                var buttonCell = new DataGridViewCellStyle();
                buttonCell.BackColor = System.Drawing.Color.Gray;
                buttonCell.Padding = new Padding(0, 32, 0, 0);
                dgvDeviceAndTagSetting.Rows[0].Cells[Column.OnlineControlButton].Style = buttonCell;
                dgvDeviceAndTagSetting.Rows[0].Cells[Column.AutoOn].Style = buttonCell;
                dgvDeviceAndTagSetting.Rows[0].Cells[Column.Device].ReadOnly = true;
                dgvDeviceAndTagSetting.Rows[0].Cells[Column.OnlineControl].ReadOnly = true;
                for (int i = 0; i < dgvDeviceAndTagSetting.Rows.Count; i++)
                {
                    dgvDeviceAndTagSetting.Rows[i].Cells[Column.EdgeNodeData].Style.BackColor = System.Drawing.Color.Gray;
                }
                HasPaintFirstRow = true;

            }
        }

        /// <summary>
        /// Cell tooltips are turned off while the pointer is over row 0's online control button.
        /// Leaving any cell turns them back on.
        /// </summary>
        private void DgvDeviceAndTagSetting_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDeviceAndTagSetting.Rows.Count > 0 && e.RowIndex == 0 && e.ColumnIndex == Column.OnlineControlButton)
            {
                dgvDeviceAndTagSetting.ShowCellToolTips = false;
            }
        }

        private void DgvDeviceAndTagSetting_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            dgvDeviceAndTagSetting.ShowCellToolTips = true;
        }

        /// <summary>
        /// The Device column is set to Fill for one auto-resize so it takes the remaining width. It
        /// is then set back to None so its width stays fixed and the user can resize it.
        /// </summary>
        private void FillColumnWidth()
        {
            dgvDeviceAndTagSetting.Columns[Column.Device].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvDeviceAndTagSetting.AutoResizeColumns();
            dgvDeviceAndTagSetting.Columns[Column.Device].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        /// <summary>
        /// Builds the occupied address text from whichever ranges are valid. The online control
        /// shows a single address, and the status shows its start and the end address returned in
        /// temp. Example: both valid gives "A, B - C", and only status valid gives "B - C". Neither
        /// valid clears the cell.
        /// </summary>
        private void UpdateOccupiedDeviceAddress(int rowIndex)
        {
            var occupiedDeviceAddress = string.Empty;

            string rangeOnlineControl = dgvDeviceAndTagSetting[Column.OnlineControl, rowIndex].Value.ToString();
            string temp;
            if (MQTTManager.Instance.FuncGetDeviceAddressRange(rangeOnlineControl, WLRDeviceType.Internal, 1, out temp))
            {
                occupiedDeviceAddress = MQTTManager.Instance.FormatDeviceWithoutExternalID(rangeOnlineControl);
            }

            var rangeStatus = dgvDeviceAndTagSetting[Column.Status, rowIndex].Value.ToString();
            if (MQTTManager.Instance.FuncGetDeviceAddressRange(rangeStatus, WLRDeviceType.NotInternal, 8, out temp))
            {
                if (!string.IsNullOrEmpty(occupiedDeviceAddress))
                {
                    occupiedDeviceAddress += ", ";
                }
                occupiedDeviceAddress += string.Format("{0} - {1}", MQTTManager.Instance.FormatDeviceWithoutExternalID(rangeStatus), temp);
            }

            dgvDeviceAndTagSetting[Column.OccupiedDeviceAddress, rowIndex].Value = occupiedDeviceAddress;
        }

        /// <summary>
        /// デバイスタグ設定の行を一つ作成
        /// </summary>
        private int AddNewRow()
        {
            // Returns -1 and adds nothing once the grid holds ten rows. Otherwise it returns the
            // index of the new row.
            if (dgvDeviceAndTagSetting.Rows.Count >= DeviceAndTagSettingMaxRowCount)
            {
                return -1;
            }
            var newRow = CreateNewRow(dgvDeviceAndTagSetting);

            newRow.Cells[Column.EdgeNodeData].Value = string.Empty;
            newRow.Cells[Column.Device].Value = string.Empty;
            ((DataGridViewButtonCell)newRow.Cells[Column.Metrics]).Value = MQTTManager.Instance.FuncGetMLString("CONFIGURE_0"); //設定
            ((DataGridViewButtonCell)newRow.Cells[Column.Metrics]).Tag = new MQTTMetricsData();
            // Only the very first row, row 0, is pre-filled with the connection control text from
            // the devices settings. Later rows start empty.
            newRow.Cells[Column.OnlineControl].Value = dgvDeviceAndTagSetting.Rows.Count == 0 ? ((MQTTDialog)Parent.Parent.Parent).uctrlDevices.txtConnectionControl.Text : string.Empty;
            ((DataGridViewButtonCell)newRow.Cells[Column.OnlineControlButton]).Value = "...";
            ((DataGridViewCheckBoxCell)newRow.Cells[Column.AutoOn]).Value = true;
            newRow.Cells[Column.Status].Value = string.Empty;
            ((DataGridViewButtonCell)newRow.Cells[Column.StatusButton]).Value = "...";
            newRow.Cells[Column.OccupiedDeviceAddress].Value = string.Empty;

            return dgvDeviceAndTagSetting.Rows.Add(newRow);
        }

        /// <summary>
        /// 行が無いかどうかを確認する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        private bool IsNoInput(int rowIndex)
        {
            // Row 0 looks at the edge node cell and later rows at the device cell. The row counts
            // as blank only when that cell, online control and status are all empty.
            if (string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[rowIndex == 0 ? Column.EdgeNodeData : Column.Device, rowIndex].Value.ToString()))
            {
                if (string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.OnlineControl, rowIndex].Value.ToString()))
                {
                    if (string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.Status, rowIndex].Value.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 行が完整かどうかを確認する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        private bool IsInputComplete(int rowIndex)
        {
            // Metrics and AutoOn are never required. With the SD memory card option on, row 0
            // needs only online control and status. With it off, row 0 also needs the edge node.
            // Other rows need device, online control and status.
            var mqttForm = (MQTTDialog)Parent.Parent.Parent;
            bool flg = mqttForm.uctrlMQTTBasicSettings.chkSpecifyWithSDMemoryCard.Checked;

            // 最初行 
            if (rowIndex == 0)
            {
                if ((flg && !string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.OnlineControl, rowIndex].Value.ToString())
                        && !string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.Status, rowIndex].Value.ToString()))
                       || (!flg && !string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.EdgeNodeData, rowIndex].Value.ToString())
                        && !string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.OnlineControl, rowIndex].Value.ToString())
                        && !string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.Status, rowIndex].Value.ToString())))
                {
                    return true;
                }
            }
            // 通常行
            else if (!string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.Device, rowIndex].Value.ToString())
                && !string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.OnlineControl, rowIndex].Value.ToString())
                && !string.IsNullOrEmpty((string)dgvDeviceAndTagSetting[Column.Status, rowIndex].Value.ToString()))
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
