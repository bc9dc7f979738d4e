/*
 * Shows a device's properties in a three-column grid (name, value, note) and writes the user's
 * edits in the value column back into a device-data object. A caller first hands in the device
 * data and the base data through Property, then calls SetData. SetData rebuilds all 28 rows, fills
 * in names and values, and picks for each row plain text, a combo cell or a numeric up-down cell,
 * and whether it is locked, mostly by whether the base data's ProtocolRevision is 0.
 * dgvBACnetDevice_CellValueChanged maps a changed value cell back by its row index to the matching
 * field, rounding the two timeouts down to whole thousands. ErrorFocusChange takes a property name
 * and moves focus to that row's value cell. The RowIndex constants tie these together, so row
 * order, labels and switch cases must change as one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using GartaVan.BACNet.DataClasses;
using GartaVan.Controls.DataGridViewControlLib;
using System.Data;

//  --BACnetIPDeviceObjectControl.cs--
namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// IP Device Object、APDUサービスからの情報を表示設定する基本情報ページ用の
    /// コントロールクラスです。
    /// </summary>
    public class BACnetIPDeviceObjectControl : System.Windows.Forms.UserControl
    {
        #region 定数定義

        /// <summary>
        /// グリッドビューの列位置を示す番号を定義します。
        /// </summary>
        private const int ColPropertyNameIndex = 0;
        /// <summary>
        /// Column 1 holds each property's value and is the only column the change handler reacts
        /// to; the handler also reads it with the literal index 1, so the two must stay equal.
        /// </summary>
        private const int ColFixedValIndex = 1;
        /// <summary>
        /// Column 2 holds notes; SetData puts no text in it and locks every one of its cells.
        /// </summary>
        private const int ColNoteIndex = 2;

        #endregion

        #region フィールド
        //BACnetIP IP Device用データ
        private BACnetIPDeviceData bacnetIPDeviceData;

        // BACnet-IP根幹部分データ
        private BACnetIPBaseData bacnetIPBaseData;

        #endregion

        #region メソッド
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid set up in InitializeComponent with three columns, no user-added or user-deleted
        /// rows, single cell selection, and CellValueChanged and CellBeginEdit wired to the
        /// handlers below.
        /// </summary>
        protected DataGridViewX dgvBACnetDevice;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// These three columns are added to the grid in this order, so they sit at the indexes 0, 1
        /// and 2 that ColPropertyNameIndex, ColFixedValIndex and ColNoteIndex refer to.
        /// </summary>
        private DataGridViewTextBoxColumn Col_PropName;
        private DataGridViewTextBoxColumn Col_DefaultValue;
        private DataGridViewTextBoxColumn Col_Note;

        /// <summary>
        /// BACnetIPDeviceObjectControlの新しいインスタンスを初期化します。
        /// </summary>
        public BACnetIPDeviceObjectControl()
        {
            this.InitializeComponent();

            if (this.DesignMode)
            {
                return;
            }
        }
        /// <summary>
        /// ページコントロールロード時に必要な処理を実行します。
        /// </summary>
        private void BACnetIPDeviceObjectControl_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // At load time the English headers set in InitializeComponent are replaced with
            // strings fetched from BACNetManager by key, each call also passing a Japanese label;
            // in design mode the method returns before this, so the designer keeps the English
            // text.
            this.dgvBACnetDevice.Columns[0].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_PROPERTY_NAME_COLUMN_0", "プロパティ名");
            this.dgvBACnetDevice.Columns[1].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_INITIAL_VALUE_0", "初期値");
            this.dgvBACnetDevice.Columns[2].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_NOTE_0", "備考");

            // A one-time sizing of the property-name column to fit its header and whatever rows
            // exist at this point; the column itself keeps AutoSizeMode None, so rows added later
            // do not resize it.
            this.dgvBACnetDevice.AutoResizeColumn(0, DataGridViewAutoSizeColumnMode.AllCells);
        }

        /// <summary>
        /// GridviewのRowを
        /// 初期値に設定します。
        /// </summary>
        /// <returns>設定した行データ</returns>
        private DataGridViewRow GetGridRow()
        {
            // Builds one empty row for SetData. The selection colours equal the normal colours, so
            // selecting a cell shows no highlight, and the height of 23 replaces the grid's row
            // template height of 21.
            DataGridViewRow row = new DataGridViewRow();
            row.DefaultCellStyle.BackColor = Color.White;
            row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            row.DefaultCellStyle.SelectionBackColor = Color.White;
            row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            row.Height = 23;
            return row;
        }

        /// <summary>
        /// Row positions of every property in the grid. SetData adds rows in this index order and
        /// labels each one with the same name, the change handler switches on these values, and
        /// ErrorFocusChange maps the same names to them, so inserting a property means shifting
        /// every later index and RowNum.
        /// </summary>
        private static class RowIndex
        {
            public const int Object_Identifier = 0;
            public const int Object_Name = 1;
            public const int Object_Type = 2;
            public const int System_Status = 3;
            public const int Vendor_Name = 4;
            public const int Vendor_Identifier = 5;
            public const int Model_Name = 6;
            public const int Firmware_Revision = 7;
            public const int Application_Software_Version = 8;
            public const int Location = 9;
            public const int Description = 10;
            public const int Protocol_Version = 11;
            public const int Protocol_Revision = 12;
            public const int Protocol_Services_Supported = 13;
            public const int Protocol_Object_Types_Supported = 14;
            public const int Object_List = 15;
            public const int Max_APDU_Length_Accepted = 16;
            public const int Segmentation_Supported = 17;
            public const int Max_Segments_Accepted = 18;
            public const int Local_Time = 19;
            public const int Local_Date = 20;
            public const int APDU_Segment_Timeout = 21;
            public const int APDU_Timeout = 22;
            public const int Number_of_APDU_Retries = 23;
            public const int Device_Address_Binding = 24;
            public const int Database_Revision = 25;
            public const int Active_COV_Subscriptions = 26;
            public const int Profile_Name = 27;
            /// <summary>
            /// Not a property row but the row count: 28 rows, indexes 0 through 27, used both by
            /// the loop that adds rows and by the note-column loop.
            /// </summary>
            public const int RowNum = 28;
        }

        #region IBACNetSettingPage メンバ

        /// <summary>
        /// ダイアログに表示するデータをコントロールに設定します。
        /// </summary>
        public void Property(ref BACnetIPDeviceData dat, ref BACnetIPBaseData basedat)
        {
            // Only stores the two references. SetData reads both of them, so this call must come
            // first. The change handler writes edits into the device-data object held here.
            this.bacnetIPDeviceData = dat;
            this.bacnetIPBaseData = basedat;
        }

        /// <summary>
        /// ダイアログ用の表示情報からデータを設定します。
        /// </summary>
        public void SetData()
        {
            // BACNetデバイス対象設定
            dgvBACnetDevice.Rows.Clear();

            // 行追加
            for (int index = 0; index < RowIndex.RowNum; index++)
            {
                // SetData clears and recreates all rows on every call, so a combo or up-down cell
                // swapped in by an earlier call is thrown away and set up again below.
                DataGridViewRow row = GetGridRow();
                dgvBACnetDevice.Rows.Add(row);
            }

            // 列0設定
            dgvBACnetDevice.Rows[RowIndex.Object_Identifier].Cells[ColPropertyNameIndex].Value = "Object_Identifier";
            // Column 0 shows each property name spelled exactly as in RowIndex and in the
            // ErrorFocusChange cases.
            dgvBACnetDevice.Rows[RowIndex.Object_Name].Cells[ColPropertyNameIndex].Value = "Object_Name";
            dgvBACnetDevice.Rows[RowIndex.Object_Type].Cells[ColPropertyNameIndex].Value = "Object_Type";
            dgvBACnetDevice.Rows[RowIndex.System_Status].Cells[ColPropertyNameIndex].Value = "System_Status";
            dgvBACnetDevice.Rows[RowIndex.Vendor_Name].Cells[ColPropertyNameIndex].Value = "Vendor_Name";
            dgvBACnetDevice.Rows[RowIndex.Vendor_Identifier].Cells[ColPropertyNameIndex].Value = "Vendor_Identifier";
            dgvBACnetDevice.Rows[RowIndex.Model_Name].Cells[ColPropertyNameIndex].Value = "Model_Name";
            dgvBACnetDevice.Rows[RowIndex.Firmware_Revision].Cells[ColPropertyNameIndex].Value = "Firmware_Revision";
            dgvBACnetDevice.Rows[RowIndex.Application_Software_Version].Cells[ColPropertyNameIndex].Value = "Application_Software_Version";
            dgvBACnetDevice.Rows[RowIndex.Location].Cells[ColPropertyNameIndex].Value = "Location";
            dgvBACnetDevice.Rows[RowIndex.Description].Cells[ColPropertyNameIndex].Value = "Description";
            dgvBACnetDevice.Rows[RowIndex.Protocol_Version].Cells[ColPropertyNameIndex].Value = "Protocol_Version";
            dgvBACnetDevice.Rows[RowIndex.Protocol_Revision].Cells[ColPropertyNameIndex].Value = "Protocol_Revision";
            dgvBACnetDevice.Rows[RowIndex.Protocol_Services_Supported].Cells[ColPropertyNameIndex].Value = "Protocol_Services_Supported";
            dgvBACnetDevice.Rows[RowIndex.Protocol_Object_Types_Supported].Cells[ColPropertyNameIndex].Value = "Protocol_Object_Types_Supported";
            dgvBACnetDevice.Rows[RowIndex.Object_List].Cells[ColPropertyNameIndex].Value = "Object_List";
            dgvBACnetDevice.Rows[RowIndex.Max_APDU_Length_Accepted].Cells[ColPropertyNameIndex].Value = "Max_APDU_Length_Accepted";
            dgvBACnetDevice.Rows[RowIndex.Segmentation_Supported].Cells[ColPropertyNameIndex].Value = "Segmentation_Supported";
            dgvBACnetDevice.Rows[RowIndex.Max_Segments_Accepted].Cells[ColPropertyNameIndex].Value = "Max_Segments_Accepted";
            dgvBACnetDevice.Rows[RowIndex.Local_Time].Cells[ColPropertyNameIndex].Value = "Local_Time";
            dgvBACnetDevice.Rows[RowIndex.Local_Date].Cells[ColPropertyNameIndex].Value = "Local_Date";
            dgvBACnetDevice.Rows[RowIndex.APDU_Segment_Timeout].Cells[ColPropertyNameIndex].Value = "APDU_Segment_Timeout";
            dgvBACnetDevice.Rows[RowIndex.APDU_Timeout].Cells[ColPropertyNameIndex].Value = "APDU_Timeout";
            dgvBACnetDevice.Rows[RowIndex.Number_of_APDU_Retries].Cells[ColPropertyNameIndex].Value = "Number_of_APDU_Retries";
            dgvBACnetDevice.Rows[RowIndex.Device_Address_Binding].Cells[ColPropertyNameIndex].Value = "Device_Address_Binding";
            dgvBACnetDevice.Rows[RowIndex.Database_Revision].Cells[ColPropertyNameIndex].Value = "Database_Revision";
            dgvBACnetDevice.Rows[RowIndex.Active_COV_Subscriptions].Cells[ColPropertyNameIndex].Value = "Active_COV_Subscriptions";
            dgvBACnetDevice.Rows[RowIndex.Profile_Name].Cells[ColPropertyNameIndex].Value = "Profile_Name";

            //プロトコルリビジョン０の場合、非表示に変更する項目の設定。
            if (this.bacnetIPBaseData.ProtocolRevision == 0)
            {
                //プロトコルリビジョン０の場合は非表示
                dgvBACnetDevice.Rows[RowIndex.Max_Segments_Accepted].Visible = false;
                // At revision 0 the Max_Segments_Accepted, APDU_Segment_Timeout and
                // Active_COV_Subscriptions rows are hidden; ErrorFocusChange checks visibility for
                // exactly these three before making one of them current.
                dgvBACnetDevice.Rows[RowIndex.APDU_Segment_Timeout].Visible = false;
                dgvBACnetDevice.Rows[RowIndex.Active_COV_Subscriptions].Visible = false;
            }


            // 列1設定(数値)
            if (bacnetIPDeviceData.Object_Identifier != null)
            {
                // A null text property is shown as an empty string rather than left unset; the
                // same pattern repeats for each text row below.
                dgvBACnetDevice.Rows[RowIndex.Object_Identifier].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Object_Identifier;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Object_Identifier].Cells[ColFixedValIndex].Value = "";
            }

            if (bacnetIPDeviceData.Object_Name != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Object_Name].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Object_Name;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Object_Name].Cells[ColFixedValIndex].Value = "";
            }

            if (bacnetIPDeviceData.Object_Type != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Object_Type].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Object_Type;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Object_Type].Cells[ColFixedValIndex].Value = "";
            }
            // System_Status is always shown as the fixed text OPERATIONAL rather than read from
            // the data; the cell is locked further down.
            dgvBACnetDevice.Rows[RowIndex.System_Status].Cells[ColFixedValIndex].Value = "OPERATIONAL";

            if (bacnetIPDeviceData.Vendor_Name != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Vendor_Name].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Vendor_Name;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Vendor_Name].Cells[ColFixedValIndex].Value = "";
            }

            // Vendor_Identifier is assigned with no null branch; the handler turns the cell text
            // back into a number with UInt16.Parse.
            dgvBACnetDevice.Rows[RowIndex.Vendor_Identifier].Cells[ColFixedValIndex].Value =
                bacnetIPDeviceData.Vendor_Identifier;

            if (bacnetIPDeviceData.Model_Name != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Model_Name].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Model_Name;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Model_Name].Cells[ColFixedValIndex].Value = "";
            }

            if (bacnetIPDeviceData.Firmware_Revision != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Firmware_Revision].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Firmware_Revision;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Firmware_Revision].Cells[ColFixedValIndex].Value = "";
            }

            if (bacnetIPDeviceData.Application_Software_Version != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Application_Software_Version].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Application_Software_Version;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Application_Software_Version].Cells[ColFixedValIndex].Value = "";
            }

            if (bacnetIPDeviceData.Location != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Location].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Location;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Location].Cells[ColFixedValIndex].Value = "";
            }

            if (bacnetIPDeviceData.Description != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Description].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Description;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Description].Cells[ColFixedValIndex].Value = "";
            }

            #region Max_APDU_Length_Accepted
            // 列1設定(本番)
            dgvBACnetDevice.Rows[RowIndex.Max_APDU_Length_Accepted].Cells[ColFixedValIndex] =
                new System.Windows.Forms.DataGridViewComboBoxCell();

            // 列1の名前
            DataGridViewComboBoxCell valueColumn =
                (DataGridViewComboBoxCell)
                dgvBACnetDevice.Rows[RowIndex.Max_APDU_Length_Accepted].Cells[ColFixedValIndex];

            // 表示様式
            // ドロップダウンリストを表示しない
            valueColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;


            // 列1の名前
            DataTable bl = new DataTable("col16DataTable");

            // The combo's items come from this two-column table: Display is the text shown and
            // Value the number stored, so the cell's value is a uint.
            bl.Columns.Add("Display", typeof(string));
            bl.Columns.Add("Value", typeof(uint));

            // リビジョン0か
            List<uint> iInts = null;
            // Revision 0 allows only 1476 and locks the cell; every other revision offers 480,
            // 1024 and 1476.
            if (this.bacnetIPBaseData.ProtocolRevision == 0)
            {
                //プロトコルレベル0。ReadOnlyをOnにする。
                iInts = new List<uint>() { 1476 };
                valueColumn.ReadOnly = true;
                valueColumn.Style.BackColor = Color.Silver;
            }
            else
            {
                iInts = new List<uint>() { 480, 1024, 1476 };
            }


            foreach (uint i in iInts)
            {
                // For example, the entry 1024 becomes a row with Display "1024" and Value 1024u.
                bl.Rows.Add(new object[] { i.ToString(), i });
            }

            // 列1に設定する各行のDataSource
            valueColumn.DataSource = bl;
            // ValueMember makes the cell's Value the uint from the Value column, which is why the
            // change handler can cast it straight to UInt32; the stored value assigned just after
            // is selected only if it equals one of the listed numbers.
            valueColumn.ValueMember = "Value";
            valueColumn.DisplayMember = "Display";

            //選択値を設定する
            valueColumn.Value = this.bacnetIPDeviceData.Max_APDU_Length_Accepted;
            #endregion

            // 列1設定
            dgvBACnetDevice.Rows[RowIndex.Max_Segments_Accepted].Cells[ColFixedValIndex].Value
                = this.bacnetIPBaseData.ProtocolRevision > 0 ? "8" : string.Empty;

            // At revision 0 the segment-timeout cell stays plain text and empty, and its row is
            // hidden. Otherwise it becomes a numeric up-down cell from 1000 to 65000 in steps of
            // 1000 that shows the stored value.
            if (this.bacnetIPBaseData.ProtocolRevision == 0)
            {
                dgvBACnetDevice[ColFixedValIndex, RowIndex.APDU_Segment_Timeout].Value = string.Empty;
            }
            else
            {
                //値範囲
                //1000～65000
                //インクリメント値
                //1000

                // 列1設定(本番NumericUpDown)
                DataGridViewNumericUpDownCell cell = new DataGridViewNumericUpDownCell(true, true);
                cell.Minimum = 1000;
                cell.Maximum = 65000;
                cell.DecimalPlaces = 0;
                cell.Value = bacnetIPDeviceData.APDU_Segment_Timeout;
                cell.Increment = 1000;
                // The configured cell goes into the grid only after all its settings are made,
                // whereas the APDU_Timeout branch places a new cell first and then configures it
                // through a cast.
                dgvBACnetDevice[ColFixedValIndex, RowIndex.APDU_Segment_Timeout] = cell;
            }

            // Revision 0 shows APDU_Timeout as the fixed text 3000, locked further down, so the
            // stored APDU_Timeout is not shown in that case.
            if (this.bacnetIPBaseData.ProtocolRevision == 0)
            {
                dgvBACnetDevice.Rows[RowIndex.APDU_Timeout].Cells[ColFixedValIndex].Value = "3000";
            }
            else
            {
                // 列1設定(本番NumericUpDown)
                dgvBACnetDevice.Rows[RowIndex.APDU_Timeout].Cells[ColFixedValIndex] =
                    new DataGridViewNumericUpDownCell(true, true);
                // Read back through the row's Cells and cast, because the new cell was created
                // inline in the assignment above.
                DataGridViewNumericUpDownCell _cell32 = (DataGridViewNumericUpDownCell)dgvBACnetDevice.Rows[RowIndex.APDU_Timeout].Cells[ColFixedValIndex];
                _cell32.Minimum = 1000;
                _cell32.Maximum = 65000;
                _cell32.DecimalPlaces = 0;
                _cell32.Value = bacnetIPDeviceData.APDU_Timeout;
                _cell32.Increment = 1000;
            }

            if (this.bacnetIPBaseData.ProtocolRevision == 0)
            {
                // Revision 0 shows the retry count as the fixed text 3, locked further down; other
                // revisions get an up-down cell from 0 to 255 in steps of 1.
                dgvBACnetDevice.Rows[RowIndex.Number_of_APDU_Retries].Cells[ColFixedValIndex].Value = "3";
            }
            else
            {
                // 列1設定(本番NumericUpDown)
                dgvBACnetDevice.Rows[RowIndex.Number_of_APDU_Retries].Cells[ColFixedValIndex] =
                    new DataGridViewNumericUpDownCell();
                // This cell is built with the parameterless constructor, while the two timeout
                // cells pass true, true.
                DataGridViewNumericUpDownCell _cell34 = (DataGridViewNumericUpDownCell)dgvBACnetDevice.Rows[RowIndex.Number_of_APDU_Retries].Cells[ColFixedValIndex];
                _cell34.Minimum = 0;
                _cell34.Maximum = 255;
                _cell34.DecimalPlaces = 0;
                _cell34.Value = bacnetIPDeviceData.Number_of_APDU_Retries;
                _cell34.Increment = 1;
            }

            // Active_COV_Subscriptions never shows a value; its row is hidden at revision 0 and
            // its cell is locked in every revision.
            dgvBACnetDevice[ColFixedValIndex, RowIndex.Active_COV_Subscriptions].Value = string.Empty;

            // 列1設定(protocol ver.1)
            if (this.bacnetIPBaseData.ProtocolRevision == 0)
            {
                // At revision 0 Profile_Name is blank even when the data holds a name, and the
                // cell is locked further down.
                dgvBACnetDevice.Rows[RowIndex.Profile_Name].Cells[ColFixedValIndex].Value = "";
            }
            else if (bacnetIPDeviceData.Profile_Name != null)
            {
                dgvBACnetDevice.Rows[RowIndex.Profile_Name].Cells[ColFixedValIndex].Value =
                    bacnetIPDeviceData.Profile_Name;
            }
            else
            {
                dgvBACnetDevice.Rows[RowIndex.Profile_Name].Cells[ColFixedValIndex].Value = "";
            }

            #region ReadOnly設定

            //ReadOnly設定部分
            dgvBACnetDevice.Rows[RowIndex.Object_Identifier].Cells[ColFixedValIndex].ReadOnly = true;
            // Each locked cell is also painted silver so it stands apart from editable cells. Left
            // unlocked are Object_Name, Model_Name, Application_Software_Version, Location and
            // Description, plus, depending on the revision, Max_APDU_Length_Accepted, the two
            // timeouts, the retry count and Profile_Name.
            dgvBACnetDevice.Rows[RowIndex.Object_Identifier].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Object_Type].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Object_Type].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.System_Status].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.System_Status].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Vendor_Name].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Vendor_Name].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Vendor_Identifier].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Vendor_Identifier].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Firmware_Revision].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Firmware_Revision].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Protocol_Version].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Protocol_Version].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Protocol_Revision].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Protocol_Revision].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Protocol_Services_Supported].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Protocol_Services_Supported].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Protocol_Object_Types_Supported].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Protocol_Object_Types_Supported].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Object_List].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Object_List].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Segmentation_Supported].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Segmentation_Supported].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Max_Segments_Accepted].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Max_Segments_Accepted].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Local_Time].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Local_Time].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Local_Date].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Local_Date].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            // These cells are locked only at revision 0, where they hold fixed text; at other
            // revisions the up-down cells stay editable.
            if (this.bacnetIPBaseData.ProtocolRevision == 0)
            {
                dgvBACnetDevice.Rows[RowIndex.APDU_Timeout].Cells[ColFixedValIndex].ReadOnly = true;
                dgvBACnetDevice.Rows[RowIndex.APDU_Timeout].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

                dgvBACnetDevice.Rows[RowIndex.Number_of_APDU_Retries].Cells[ColFixedValIndex].ReadOnly = true;
                dgvBACnetDevice.Rows[RowIndex.Number_of_APDU_Retries].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;
            }

            dgvBACnetDevice.Rows[RowIndex.Device_Address_Binding].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Device_Address_Binding].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Database_Revision].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Database_Revision].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            dgvBACnetDevice.Rows[RowIndex.Active_COV_Subscriptions].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetDevice.Rows[RowIndex.Active_COV_Subscriptions].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;

            if (this.bacnetIPBaseData.ProtocolRevision == 0)
            {
                dgvBACnetDevice.Rows[RowIndex.Profile_Name].Cells[ColFixedValIndex].ReadOnly = true;
                dgvBACnetDevice.Rows[RowIndex.Profile_Name].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;
            }
            //注、ノートの行があるのでrowcountではない。rowのmaxで設定する。
            for (int i = 0; i < RowIndex.RowNum; i++)
            {
                // Every note cell is locked and painted silver whether or not its row is visible.
                dgvBACnetDevice.Rows[i].Cells[ColNoteIndex].ReadOnly = true;
                dgvBACnetDevice.Rows[i].Cells[ColNoteIndex].Style.BackColor = Color.Silver;
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// セルの値の変更をデータに反映します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBACnetDevice_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes in the name or note columns are ignored; only column 1 maps back to the
            // data.
            if (e.ColumnIndex != ColFixedValIndex)
            {
                return;
            }

            int rowIndex = e.RowIndex;
            // The row index decides which data field receives the new value. Rows with no case,
            // such as Object_List or Local_Time, change nothing, and neither do the three empty
            // cases below.
            switch (rowIndex)
            {
                case RowIndex.Object_Identifier:
                    // Text rows store the cell's text, or an empty string when the cell value is
                    // null.
                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Object_Identifier = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Object_Identifier = "";
                    }
                    break;
                case RowIndex.Object_Name:
                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Object_Name = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Object_Name = "";
                    }
                    break;
                case RowIndex.Object_Type:
                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Object_Type = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Object_Type = "";
                    }
                    break;
                case RowIndex.System_Status:
                    //読み取り専用
                    this.bacnetIPDeviceData.System_Status = 0;
                    break;
                case RowIndex.Vendor_Name:
                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Vendor_Name = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Vendor_Name = "";
                    }
                    break;
                case RowIndex.Vendor_Identifier:
                    // The cell text is parsed as a 16-bit unsigned number; text that is not a
                    // whole number from 0 to 65535 makes Parse throw.
                    this.bacnetIPDeviceData.Vendor_Identifier = UInt16.Parse(
                        this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString());
                    break;
                case RowIndex.Model_Name:
                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Model_Name = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Model_Name = "";
                    }
                    break;
                case RowIndex.Firmware_Revision:
                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Firmware_Revision = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Firmware_Revision = "";
                    }
                    break;
                case RowIndex.Application_Software_Version:
                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Application_Software_Version = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Application_Software_Version = "";
                    }
                    break;
                case RowIndex.Location:
                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Location = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Location = "";
                    }
                    break;
                case RowIndex.Description:

                    if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                    {
                        this.bacnetIPDeviceData.Description = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    else
                    {
                        this.bacnetIPDeviceData.Description = "";
                    }
                    break;
                case RowIndex.Protocol_Version:
                    // SetData locks the four Protocol_* rows and gives them no value, so these
                    // parses run only when code sets the cell; each one reads the text as a 32-bit
                    // unsigned number.
                    this.bacnetIPDeviceData.Protocol_Version = UInt32.Parse(
                        this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString());
                    break;
                case RowIndex.Protocol_Revision:
                    this.bacnetIPDeviceData.Protocol_Revision = UInt32.Parse(
                        this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString());
                    break;
                case RowIndex.Protocol_Services_Supported:
                    this.bacnetIPDeviceData.Protocol_Services_Supported = UInt32.Parse(
                        this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString());
                    break;
                case RowIndex.Protocol_Object_Types_Supported:
                    this.bacnetIPDeviceData.Protocol_Object_Types_Supported = UInt32.Parse(
                        this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString());
                    break;
                case RowIndex.Max_APDU_Length_Accepted:
                    // A direct cast, not a parse: the combo cell's value is the uint taken from
                    // the item table's Value column.
                    this.bacnetIPDeviceData.Max_APDU_Length_Accepted = (UInt32)
                        this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value;
                    break;
                case RowIndex.Segmentation_Supported:
                    //読み取り専用
                    this.bacnetIPDeviceData.Segmentation_Supported = 0;
                    break;
                case RowIndex.APDU_Segment_Timeout:
                    // At revision 0 this cell holds an empty string, which UInt32.Parse would
                    // reject, so the data is left untouched.
                    if (this.bacnetIPBaseData.ProtocolRevision == 0)
                    {
                        break;
                    }
                    // Example: typing 2500 gives 2500 / 1000 = 2 in integer division, times 1000 =
                    // 2000, which is stored; 65000 stays 65000.
                    uint apduSegTimeout = UInt32.Parse(
                            this.dgvBACnetDevice[ColFixedValIndex, e.RowIndex].Value.ToString());
                    // 1000以下の場合値が入力された時、1000単位の切り捨て処理を行う。
                    this.bacnetIPDeviceData.APDU_Segment_Timeout =
                        apduSegTimeout / 1000 * 1000;
                    // The rounded value is written back so the cell shows what was stored, not
                    // what was typed.
                    this.dgvBACnetDevice[ColFixedValIndex, e.RowIndex].Value = this.bacnetIPDeviceData.APDU_Segment_Timeout;
                    break;
                case RowIndex.APDU_Timeout:
                    if (this.bacnetIPBaseData.ProtocolRevision == 0)
                    {
                        break;
                    }
                    uint apduTimeout = UInt32.Parse(
                            this.dgvBACnetDevice.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString());
                    // 1000以下の場合値が入力された時、1000単位の切り捨て処理を行う。
                    this.bacnetIPDeviceData.APDU_Timeout =
                        apduTimeout / 1000 * 1000;
                    // As with the segment timeout, the value is rounded down to a whole thousand
                    // (3999 becomes 3000) and written back to the cell.
                    this.dgvBACnetDevice.Rows[e.RowIndex].Cells[ColFixedValIndex].Value = this.bacnetIPDeviceData.APDU_Timeout;
                    break;
                case RowIndex.Number_of_APDU_Retries:
                    // At revision 0 the cell holds the fixed text 3, and the stored retry count
                    // keeps its old value.
                    if (this.bacnetIPBaseData.ProtocolRevision == 0)
                    {
                        break;
                    }
                    // No rounding here; the up-down cell already steps by 1 within 0 to 255.
                    this.bacnetIPDeviceData.Number_of_APDU_Retries = UInt32.Parse(
                            this.dgvBACnetDevice.Rows[e.RowIndex].Cells[ColFixedValIndex].Value.ToString());
                    break;
                // These three rows have no field to write; a change to them is dropped.
                case RowIndex.Device_Address_Binding:
                    break;
                case RowIndex.Database_Revision:
                    break;
                case RowIndex.Active_COV_Subscriptions:
                    break;
                case RowIndex.Profile_Name:

                    // At revision 0 Profile_Name edits are not stored; the cell is blank and
                    // locked there anyway.
                    if (this.bacnetIPBaseData.ProtocolRevision != 0)
                    {
                        if (this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value != null)
                        {
                            this.bacnetIPDeviceData.Profile_Name = this.dgvBACnetDevice.Rows[e.RowIndex].Cells[1].Value.ToString();
                        }
                        else
                        {
                            this.bacnetIPDeviceData.Profile_Name = "";
                        }
                    }
                    break;
            }
        }

        private void dgvBACnetDevice_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

        }

        #region EventAction

        /// <summary>
        /// エラー発生時、対象データのフォーカス制御を行います。
        /// </summary>
        /// <param name="PropertyName">変更するProperty名</param>
        public void ErrorFocusChange(string PropertyName)
        {
            // 編集指定候補のVisibleCheckを行い、表示中の場合のみカレントセルにします。
            void SetCurrentCell(int rowIndex)
            {
                // The grid takes focus before the current cell is set, so the chosen cell becomes
                // the active cell of a focused grid.
                dgvBACnetDevice.Focus();
                DataGridViewCell dgvDefaultValue = dgvBACnetDevice[ColFixedValIndex, rowIndex];
                // Setting CurrentCell to a cell in a hidden row raises InvalidOperationException,
                // so a hidden target leaves the current cell where it was.
                if (dgvDefaultValue.Visible)
                {
                    dgvBACnetDevice.CurrentCell = dgvDefaultValue;
                }
            }

            // PropertyName must match one of these spellings exactly. Any other name, including
            // those of rows that are always locked, leaves focus and the current cell unchanged.
            switch (PropertyName)
            {
                // SetData never hides these rows, so they are made current directly without the
                // visibility check.
                case "Object_Name":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.Object_Name];
                    break;
                case "Model_Name":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.Model_Name];
                    break;
                case "Application_Software_Version":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.Application_Software_Version];
                    break;
                case "Location":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.Location];
                    break;
                case "Description":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.Description];
                    break;
                case "Max_APDU_Length_Accepted":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.Max_APDU_Length_Accepted];
                    break;
                case "Max_Segments_Accepted":
                    // These three rows are hidden at revision 0, so they go through the checked
                    // helper.
                    SetCurrentCell(RowIndex.Max_Segments_Accepted);
                    break;
                case "APDU_Segment_Timeout":
                    SetCurrentCell(RowIndex.APDU_Segment_Timeout);
                    break;
                case "APDU_Timeout":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.APDU_Timeout];
                    break;
                case "Number_of_APDU_Retries":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.Number_of_APDU_Retries];
                    break;
                case "Active_COV_Subscriptions":
                    SetCurrentCell(RowIndex.Active_COV_Subscriptions);
                    break;
                case "Profile_Name":
                    dgvBACnetDevice.Focus();
                    dgvBACnetDevice.CurrentCell = dgvBACnetDevice[ColFixedValIndex, RowIndex.Profile_Name];
                    break;
            }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose then releases the
            // control and its child grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBACnetDevice = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PropName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBACnetDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBACnetDevice
            // 
            this.dgvBACnetDevice.AllowUserToAddRows = false;
            this.dgvBACnetDevice.AllowUserToDeleteRows = false;
            this.dgvBACnetDevice.AllowUserToResizeColumns = false;
            this.dgvBACnetDevice.AllowUserToResizeRows = false;
            this.dgvBACnetDevice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBACnetDevice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvBACnetDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBACnetDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_PropName,
            this.Col_DefaultValue,
            this.Col_Note});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBACnetDevice.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvBACnetDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBACnetDevice.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgvBACnetDevice.HighlightSelectedColumnHeaders = false;
            this.dgvBACnetDevice.Location = new System.Drawing.Point(0, 0);
            this.dgvBACnetDevice.MultiSelect = false;
            this.dgvBACnetDevice.Name = "dgvBACnetDevice";
            this.dgvBACnetDevice.RowHeadersVisible = false;
            this.dgvBACnetDevice.RowTemplate.Height = 21;
            this.dgvBACnetDevice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvBACnetDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBACnetDevice.Size = new System.Drawing.Size(532, 460);
            this.dgvBACnetDevice.TabIndex = 6;
            this.dgvBACnetDevice.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvBACnetDevice_CellBeginEdit);
            this.dgvBACnetDevice.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetDevice_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Property Name";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 265;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn2.HeaderText = "Default Value";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 264;
            // 
            // Col_PropName
            // 
            this.Col_PropName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_PropName.DefaultCellStyle = dataGridViewCellStyle17;
            this.Col_PropName.FillWeight = 180F;
            this.Col_PropName.Frozen = true;
            this.Col_PropName.HeaderText = "Property Name";
            this.Col_PropName.MinimumWidth = 60;
            this.Col_PropName.Name = "Col_PropName";
            this.Col_PropName.ReadOnly = true;
            this.Col_PropName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_PropName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_PropName.Width = 180;
            // 
            // Col_DefaultValue
            // 
            this.Col_DefaultValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_DefaultValue.DefaultCellStyle = dataGridViewCellStyle18;
            this.Col_DefaultValue.FillWeight = 80F;
            this.Col_DefaultValue.Frozen = true;
            this.Col_DefaultValue.HeaderText = "Default Value";
            this.Col_DefaultValue.MaxInputLength = 64;
            this.Col_DefaultValue.MinimumWidth = 80;
            this.Col_DefaultValue.Name = "Col_DefaultValue";
            this.Col_DefaultValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_DefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_DefaultValue.Width = 130;
            // 
            // Col_Note
            // 
            this.Col_Note.HeaderText = "Note";
            this.Col_Note.Name = "Col_Note";
            this.Col_Note.ReadOnly = true;
            this.Col_Note.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BACnetIPDeviceObjectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvBACnetDevice);
            this.Name = "BACnetIPDeviceObjectControl";
            this.Size = new System.Drawing.Size(532, 460);
            this.Load += new System.EventHandler(this.BACnetIPDeviceObjectControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBACnetDevice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
