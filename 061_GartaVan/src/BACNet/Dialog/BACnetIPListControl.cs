/*
 * Shows nine caller-owned lists of BACnet/IP object settings in a four-column grid and writes grid
 * edits back into those same list objects. The lists cover analog, binary and multi-state inputs,
 * outputs and values. A caller hands over the lists with Property, then calls SetData to rebuild
 * the rows. Each row's Tag holds a BACnet_RowInfo naming the item's kind and its position in its
 * own list, so edits and button clicks still find the right item after sorting. Typed edits to
 * identifier, name and description go straight into the item and raise CellValueChangeEvent, while
 * button clicks open dialogs that set the object identifier or the present-value device binding.
 * Header clicks sort rows by string comparison, and the control sets the sort arrow itself.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;

namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// The grid is not data-bound: SetData builds and fills every row by hand. The grid rows, the
    /// BACnet_RowInfo on each row's Tag and the nine list fields together form the state that every
    /// handler below reads and changes.
    /// </summary>
    public class BACnetIPListControl : UserControl
    {

        #region Datamember
        /// <summary>
        /// Picks which lists SetData shows. BACnet_DataType.None shows all nine lists one after
        /// another, and any single object kind shows only that list. The value is also copied into
        /// each row's BACnet_RowInfo.datType.
        /// </summary>
        private BACnet_DataType Datatype;

        /// <summary>
        /// These nine fields keep the caller's own list objects by reference and are not copies, so
        /// every change made through the grid or through the dialogs lands directly in the caller's
        /// data.
        /// </summary>
        private List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataList;
        private List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList;
        private List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataList;
        private List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList;
        private List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList;
        private List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataList;
        private List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList;
        private List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList;
        private List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList;
        /// <summary>
        /// Only handed on to the object identifier dialog, together with the nine lists, when an
        /// identifier button is clicked.
        /// </summary>
        private BACnetIPBaseData bacnetIPBaseData;

        #endregion

        #region 데이터 변경 이벤트

        /// <summary>
        /// Handler signature for CellValueChangeEvent; it passes only the event arguments and no
        /// sender.
        /// </summary>
        public delegate void CellChangeEventHandler(CellChangeEventArgs e);
        /// <summary>
        /// Raised after a typed edit has been handled for a row whose kind is one of the nine. It
        /// fires for every column, including column 2, where nothing is written into the item.
        /// </summary>
        public event CellChangeEventHandler CellValueChangeEvent;
        /// <summary>
        /// Tells subscribers which item changed: its object kind, its index within its own list and
        /// the grid column that changed.
        /// </summary>
        public class CellChangeEventArgs : EventArgs
        {
            private readonly BACnet_DataType _datatype;
            private readonly int _rowindex;
            private readonly int _colindex;

            /// <summary>
            /// Stores the three values as given, with no range checks.
            /// </summary>
            public CellChangeEventArgs(BACnet_DataType type, int rowindex, int colindex)
            {
                _datatype = type;
                _rowindex = rowindex;
                _colindex = colindex;
            }

            public BACnet_DataType Datatype => _datatype;

            /// <summary>
            /// Callers in this control pass the item's datIndex here and not the grid row. For
            /// example, with three AI items shown above it, the first AO row sits at grid row 3 but
            /// reports Rowindex 0.
            /// </summary>
            public int Rowindex => _rowindex;

            /// <summary>
            /// Grid column of the change: 0 identifier, 1 name, 2 present value, 3 description.
            /// </summary>
            public int Colindex => _colindex;
        }

        /// <summary>
        /// Wraps the three values and raises CellValueChangeEvent. It does no subscriber check of
        /// its own, so every caller tests CellValueChangeEvent for null before calling it.
        /// </summary>
        private void CellValueChange(BACnet_DataType type, int rowindex, int colindex)
        {
            CellValueChangeEvent(new CellChangeEventArgs(type, rowindex, colindex));
        }

        #endregion

        #region 생성자

        /// <summary>
        /// Builds the grid and its columns only. No rows exist until Property has supplied the
        /// lists and SetData has been called.
        /// </summary>
        public BACnetIPListControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        /// <summary>
        /// Runs when the control first loads. In the designer it stops at once, so the design
        /// surface keeps the designer's header captions.
        /// </summary>
        private void BACnetIPListControl_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            //Grid 초기화
            dgvBACnetList.Columns[0].HeaderText = "Object_Identifier";
            // These captions replace the designer's spaced captions with underscore names. They
            // depend on the column order Col_ObjID, Col_ObjectName, Col_PresentValue,
            // Col_Description that InitializeComponent adds, so reordering those columns changes
            // which header gets which caption.
            dgvBACnetList.Columns[1].HeaderText = "Object_Name";
            dgvBACnetList.Columns[2].HeaderText = "Present_Value";
            dgvBACnetList.Columns[3].HeaderText = "Description";

        }

        #endregion

        #region Method(Public)

        /// <summary>
        /// 속성 설정
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bacnetIPBaseData"></param>
        /// <param name="dat_analoginput"></param>
        /// <param name="dat_analogoutput"></param>
        /// <param name="dat_analogvalue"></param>
        /// <param name="dat_binaryinput"></param>
        /// <param name="dat_binaryoutput"></param>
        /// <param name="dat_binaryvalue"></param>
        /// <param name="dat_multistateInput"></param>
        /// <param name="dat_multistateOutput"></param>
        /// <param name="dat_multistateValue"></param>
        public void Property(int type, ref BACnetIPBaseData bacnetIPBaseData, ref List<BACnetIPAnalogInputData> dat_analoginput, ref List<BACnetIPAnalogOutputData> dat_analogoutput, ref List<BACnetIPAnalogValueData> dat_analogvalue,
            ref List<BACnetIPBinaryInputData> dat_binaryinput, ref List<BACnetIPBinaryOutputData> dat_binaryoutput, ref List<BACnetIPBinaryValueData> dat_binaryvalue,
            ref List<BACnetIPMultiStateInputData> dat_multistateInput, ref List<BACnetIPMultiStateOutputData> dat_multistateOutput, ref List<BACnetIPMultiStateValueData> dat_multistateValue)
        {
            // The int is cast straight to the enum with no check. A value that matches none of the
            // nine kinds and is not None runs none of SetData's blocks, which leaves the grid
            // empty.
            Datatype = (BACnet_DataType)type;

            // The ref parameters are only read, so the caller's variables are never reassigned.
            // What counts is that the list objects themselves are kept here and later changed in
            // place by the grid and the dialogs.
            this.bacnetIPBaseData = bacnetIPBaseData;
            // In None mode SetData reads the Count of every list, so all nine must be non-null
            // then. In a single-kind view SetData reads only the chosen list.
            this.bacnetIPAnalogInputDataList = dat_analoginput;
            this.bacnetIPAnalogOutputDataList = dat_analogoutput;
            this.bacnetIPAnalogValueDataList = dat_analogvalue;
            this.bacnetIPBinaryInputDataList = dat_binaryinput;
            this.bacnetIPBinaryOutputDataList = dat_binaryoutput;
            this.bacnetIPBinaryValueDataList = dat_binaryvalue;
            this.bacnetIPMultiStateInputDataList = dat_multistateInput;
            this.bacnetIPMultiStateOutputDataList = dat_multistateOutput;
            this.bacnetIPMultiStateValueDataList = dat_multistateValue;


        }

        #endregion

        #region GridView 변경

        /// <summary>
        /// 초기 그리드 풀 추가
        /// </summary>
        /// <returns></returns>
        private DataGridViewRow GetGridRow()
        {
            // Each call makes a new row, because one DataGridViewRow instance cannot be added to
            // the grid twice. The selection colours equal the normal colours, so a selected cell
            // shows no highlight colour.
            var row = new DataGridViewRow
            {
                DefaultCellStyle =
                {
                    BackColor = Color.White,
                    ForeColor = SystemColors.ControlText,
                    SelectionBackColor = Color.White,
                    SelectionForeColor = SystemColors.ControlText,
                }
            };

            return row;
        }

        /// <summary>
        /// Rebuilds all rows from the lists held since Property, appending blocks in a fixed order:
        /// AI, AO, AV, BI, BO, BV, MI, MO, MV. In None mode each block's first grid row is the sum
        /// of the counts of all earlier lists. For example, with 3 AI, 2 AO and 4 AV items, the AO
        /// rows land at 3 and 4 and the AV rows at 5 to 8. Changing the block order needs the same
        /// change in every offset sum below.
        /// </summary>
        public void SetData()
        {
            //grid 지우기.
            dgvBACnetList.Rows.Clear();

            //정렬 해제
            //그리드에서 정렬이 누구되지 않으면 DataGridViewColumn.HeaderCell.SortGlyphDirection 값이 SortOrder.None으로 설정됩니다.
            //DataGridView에 바인딩 된 수동 정렬에서 연결된 목록이 정렬 될 때 열의 HeaderCell.SortGlyphDirection 값을 SortOrder로 설정해야합니다.
            //DataGridViewColumn.HeaderCell.SortGlyphDirection을 SortOrder.None으로 설정하여 이전 정렬 방향의 시각적 표시를 제거합니다.

            if (dgvBACnetList.SortedColumn != null)
            {
                // Clearing the rows would otherwise leave the arrow of an earlier sort on a
                // header, while the new rows come in list order.
                dgvBACnetList.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            // Holds the raw device text of the current item between reading it from the button
            // cell and converting it to a tag name. It is reused by every block.
            var state = string.Empty;
            //Analog Input
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.AnalogInput)
            {
                // The bound is the live list count. An empty list adds no rows, and it adds zero
                // to every later block's offset.
                for (var i = 0; i < bacnetIPAnalogInputDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    // The row is appended before its cells are filled, and the cells are then
                    // reached by row index. This only lines up because the grid has no new-row
                    // placeholder (AllowUserToAddRows is false) and the blocks append strictly in
                    // order.
                    dgvBACnetList.Rows.Add(row);
                    // AI is the first block, so its grid row index equals its list index in both
                    // modes.
                    var index = i;

                    //Object_Identifier
                    if (bacnetIPAnalogInputDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPAnalogInputDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPAnalogInputDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPAnalogInputDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[i].Cells[2] = new DataGridViewButtonCell();
                    // The cast reads back the button cell just stored in column 2, replacing the
                    // column's text box cell for this row.
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[i].Cells[2];
                    if (button != null)
                    {
                        // An item not bound to a device gets an empty button caption.
                        if (!bacnetIPAnalogInputDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            // The stored device string is put in the cell, read back as text and
                            // then replaced by what ConvertTagName returns for it with
                            // TagManagerWLR. The button therefore shows that converted name
                            // instead of the raw device string.
                            button.Value = bacnetIPAnalogInputDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }

                    //Description
                    if (bacnetIPAnalogInputDataList[index].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPAnalogInputDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";

                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    // datType records the view the row was built under (None or one kind), not the
                    // item's own kind. objType below holds the kind.
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    // datIndex is the position in the source list and not the grid row. Sorting
                    // moves rows, but the Tag travels with its row, so later edits still reach the
                    // right item.
                    sendData.datIndex = i; //실제 데이터 인덱스
                    sendData.objType = BACnet_DataType.AnalogInput; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    // The Tag is set last. While the cells above were being filled the Tag was
                    // still null, so CellValueChanged returned early instead of writing values
                    // back into the lists.
                    dgvBACnetList.Rows[i].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.
                }
            }

            //Analog Output
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.AnalogOutput)
            {
                // AO rows follow the AI rows. In a single-kind view only this block runs, and
                // index stays i.
                for (var i = 0; i < bacnetIPAnalogOutputDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    dgvBACnetList.Rows.Add(row);
                    var index = i;
                    // Offset by the AI count. Example: with 3 AI items, AO item i = 1 lands on
                    // grid row 4 in None mode, but on row 1 when only AO is shown.
                    if (Datatype == BACnet_DataType.None)
                        index = i + bacnetIPAnalogInputDataList.Count; //이프라인에 앞에 있는 인덱스만큼 더해줄 필요가 있음.
                    
                    //Object_Identifier
                    if (bacnetIPAnalogOutputDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPAnalogOutputDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPAnalogOutputDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPAnalogOutputDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[index].Cells[2] = new DataGridViewButtonCell();
                    // From this block on, the button cell is reached through index. That matters
                    // because index differs from i whenever earlier lists are shown above.
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[index].Cells[2];
                    if (button != null)
                    {
                        if (!bacnetIPAnalogOutputDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            button.Value = bacnetIPAnalogOutputDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            // Same device-to-tag-name conversion as in the AI block, always with
                            // TagManagerWLR.
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }
                    //Description
                    if (bacnetIPAnalogOutputDataList[i].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPAnalogOutputDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";

                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    sendData.datIndex = i; //실제 데이터 인덱스
                    sendData.objType = BACnet_DataType.AnalogOutput; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    // The Tag goes on grid row index while datIndex stays i. This is how both
                    // handlers map an offset row back to the AO list.
                    dgvBACnetList.Rows[index].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.
                }
            }

            //Analog Value
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.AnalogValue)
            {
                for (var i = 0; i < bacnetIPAnalogValueDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    dgvBACnetList.Rows.Add(row);
                    var index = i; //실제 데이터 인덱스

                    // Offset by the AI and AO counts. Example: with 3 AI and 2 AO items, AV item 0
                    // lands on grid row 5.
                    if (Datatype == BACnet_DataType.None)
                        index = i + bacnetIPAnalogInputDataList.Count + bacnetIPAnalogOutputDataList.Count; //이프라인에 앞에 있는 인덱스만큼 더해줄 필요가 있음.

                    //Object_Identifier
                    if (bacnetIPAnalogValueDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPAnalogValueDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPAnalogValueDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPAnalogValueDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[index].Cells[2] = new DataGridViewButtonCell();
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[index].Cells[2];
                    if (button != null)
                    {
                        if (!bacnetIPAnalogValueDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            button.Value = bacnetIPAnalogValueDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }
                    //Description
                    if (bacnetIPAnalogValueDataList[i].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPAnalogValueDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";

                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    sendData.datIndex = i; //실제 데이터 인덱스
                    // The objType is fixed for this list, so the handlers choose the AV list for
                    // these rows whatever view they were built in.
                    sendData.objType = BACnet_DataType.AnalogValue; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    dgvBACnetList.Rows[index].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.
                }
            }

            //Binary Input
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.BinaryInput)
            {
                for (var i = 0; i < bacnetIPBinaryInputDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    dgvBACnetList.Rows.Add(row);
                    var index = i;
                    // BI rows start after all three analog lists. With counts 3, 2 and 4, BI item
                    // 0 lands on grid row 9.
                    if (Datatype == BACnet_DataType.None)
                        index = i + bacnetIPAnalogInputDataList.Count + bacnetIPAnalogOutputDataList.Count + bacnetIPAnalogValueDataList.Count; //이프라인에 앞에 있는 인덱스만큼 더해줄 필요가 있음.                    
                    
                    //Object_Identifier
                    if (bacnetIPBinaryInputDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPBinaryInputDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPBinaryInputDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPBinaryInputDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[index].Cells[2] = new DataGridViewButtonCell();
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[index].Cells[2];
                    if (button != null)
                    {
                        if (!bacnetIPBinaryInputDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            button.Value = bacnetIPBinaryInputDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }
                    //Description
                    if (bacnetIPBinaryInputDataList[i].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPBinaryInputDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";

                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    sendData.datIndex = i; //실제 데이터 인덱스
                    sendData.objType = BACnet_DataType.BinaryInput; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    // The Tag is set after the cells, as in every block, so filling them writes
                    // nothing back into the BI list.
                    dgvBACnetList.Rows[index].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.
                }
            }

            //Binary Output
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.BinaryOutput)
            {
                for (var i = 0; i < bacnetIPBinaryOutputDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    dgvBACnetList.Rows.Add(row);
                    var index = i;
                    // Adds the BI count as well. With one BI item after the counts above, BO item
                    // 0 lands on grid row 10.
                    if (Datatype == BACnet_DataType.None)
                        index = i + bacnetIPAnalogInputDataList.Count + bacnetIPAnalogOutputDataList.Count + bacnetIPAnalogValueDataList.Count + bacnetIPBinaryInputDataList.Count; //이프라인에 앞에 있는 인덱스만큼 더해줄 필요가 있음.

                    //Object_Identifier
                    if (bacnetIPBinaryOutputDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPBinaryOutputDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPBinaryOutputDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPBinaryOutputDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[index].Cells[2] = new DataGridViewButtonCell();
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[index].Cells[2];
                    if (button != null)
                    {
                        if (!bacnetIPBinaryOutputDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            button.Value = bacnetIPBinaryOutputDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }
                    //Description
                    if (bacnetIPBinaryOutputDataList[i].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPBinaryOutputDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";

                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    sendData.datIndex = i; //실제 데이터 인덱스
                    sendData.objType = BACnet_DataType.BinaryOutput; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    dgvBACnetList.Rows[index].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.
                }
            }

            //Binary Value
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.BinaryValue)
            {
                for (var i = 0; i < bacnetIPBinaryValueDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    dgvBACnetList.Rows.Add(row);
                    var index = i;
                    // Sum of the five earlier lists. Each term must match a block that runs before
                    // this one in None mode, or rows would be filled out of step with Rows.Add.
                    if (Datatype == BACnet_DataType.None)
                        index = i + bacnetIPAnalogInputDataList.Count + bacnetIPAnalogOutputDataList.Count + bacnetIPAnalogValueDataList.Count + bacnetIPBinaryInputDataList.Count + bacnetIPBinaryOutputDataList.Count; //이프라인에 앞에 있는 인덱스만큼 더해줄 필요가 있음.

                    //Object_Identifier
                    if (bacnetIPBinaryValueDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPBinaryValueDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPBinaryValueDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPBinaryValueDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[index].Cells[2] = new DataGridViewButtonCell();
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[index].Cells[2];
                    if (button != null)
                    {
                        if (!bacnetIPBinaryValueDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            button.Value = bacnetIPBinaryValueDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }
                    //Description
                    if (bacnetIPBinaryValueDataList[i].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPBinaryValueDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";

                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    sendData.datIndex = i; //실제 데이터 인덱스
                    sendData.objType = BACnet_DataType.BinaryValue; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    dgvBACnetList.Rows[index].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.
                }
            }

            //MultiState Input
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.MultiStateInput)
            {
                for (var i = 0; i < bacnetIPMultiStateInputDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    dgvBACnetList.Rows.Add(row);
                    var index = i;
                    // Six earlier counts: all the analog and binary lists.
                    if (Datatype == BACnet_DataType.None)
                        index = i + bacnetIPAnalogInputDataList.Count + bacnetIPAnalogOutputDataList.Count + bacnetIPAnalogValueDataList.Count + bacnetIPBinaryInputDataList.Count + bacnetIPBinaryOutputDataList.Count + bacnetIPBinaryValueDataList.Count; //이프라인에 앞에 있는 인덱스만큼 더해줄 필요가 있음.                                        
                    
                    //Object_Identifier
                    if (bacnetIPMultiStateInputDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPMultiStateInputDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPMultiStateInputDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPMultiStateInputDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[index].Cells[2] = new DataGridViewButtonCell();
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[index].Cells[2];
                    if (button != null)
                    {
                        if (!bacnetIPMultiStateInputDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            button.Value = bacnetIPMultiStateInputDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }
                    //Description
                    if (bacnetIPMultiStateInputDataList[i].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPMultiStateInputDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";

                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    sendData.datIndex = i; //실제 데이터 인덱스
                    sendData.objType = BACnet_DataType.MultiStateInput; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    dgvBACnetList.Rows[index].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.

                }
            }

            //MultiState Output
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.MultiStateOutput)
            {
                for (var i = 0; i < bacnetIPMultiStateOutputDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    dgvBACnetList.Rows.Add(row);
                    var index = i;
                    // Seven earlier counts, ending with the multi-state input list.
                    if (Datatype == BACnet_DataType.None)
                        index = i + bacnetIPAnalogInputDataList.Count + bacnetIPAnalogOutputDataList.Count + bacnetIPAnalogValueDataList.Count + bacnetIPBinaryInputDataList.Count + bacnetIPBinaryOutputDataList.Count + bacnetIPBinaryValueDataList.Count + bacnetIPMultiStateInputDataList.Count; //이프라인에 앞에 있는 인덱스만큼 더해줄 필요가 있음.
                    
                    //Object_Identifier
                    if (bacnetIPMultiStateOutputDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPMultiStateOutputDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPMultiStateOutputDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPMultiStateOutputDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[index].Cells[2] = new DataGridViewButtonCell();
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[index].Cells[2];
                    if (button != null)
                    {
                        if (!bacnetIPMultiStateOutputDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            button.Value = bacnetIPMultiStateOutputDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }
                    //Description
                    if (bacnetIPMultiStateOutputDataList[i].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPMultiStateOutputDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";

                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    sendData.datIndex = i; //실제 데이터 인덱스
                    sendData.objType = BACnet_DataType.MultiStateOutput; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    dgvBACnetList.Rows[index].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.
                }
            }

            //MultiState Value
            if (Datatype == BACnet_DataType.None ||
                Datatype == BACnet_DataType.MultiStateValue)
            {
                for (var i = 0; i < bacnetIPMultiStateValueDataList.Count; i++)
                {
                    //add grid row
                    var row = GetGridRow();
                    dgvBACnetList.Rows.Add(row);
                    var index = i;
                    // All eight earlier counts. The last row of this block sits at the sum of all
                    // nine counts minus one, which equals Rows.Count - 1 once the loop ends.
                    if (Datatype == BACnet_DataType.None)
                        index = i + bacnetIPAnalogInputDataList.Count + bacnetIPAnalogOutputDataList.Count + bacnetIPAnalogValueDataList.Count + bacnetIPBinaryInputDataList.Count + bacnetIPBinaryOutputDataList.Count + bacnetIPBinaryValueDataList.Count + bacnetIPMultiStateInputDataList.Count + bacnetIPMultiStateOutputDataList.Count; //이프라인에 앞에 있는 인덱스만큼 더해줄 필요가 있음.                    
                    
                    //Object_Identifier
                    if (bacnetIPMultiStateValueDataList[i].Object_Identifier != null)
                        dgvBACnetList.Rows[index].Cells[0].Value = bacnetIPMultiStateValueDataList[i].Object_Identifier;
                    else
                        dgvBACnetList.Rows[index].Cells[0].Value = "";
                    //Object_Name
                    if (bacnetIPMultiStateValueDataList[i].Object_Name != null)
                        dgvBACnetList.Rows[index].Cells[1].Value = bacnetIPMultiStateValueDataList[i].Object_Name;
                    else
                        dgvBACnetList.Rows[index].Cells[1].Value = "";
                    //Present_Value
                    dgvBACnetList.Rows[index].Cells[2] = new DataGridViewButtonCell();
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[index].Cells[2];
                    if (button != null)
                    {
                        if (!bacnetIPMultiStateValueDataList[i].Present_Value_usedevice)
                            button.Value = "";
                        else
                        {
                            button.Value = bacnetIPMultiStateValueDataList[i].Present_Value_Device;
                            state = button.Value.ToString();
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, state);
                        }
                    }
                    //Description
                    if (bacnetIPMultiStateValueDataList[i].Description != null)
                        dgvBACnetList.Rows[index].Cells[3].Value = bacnetIPMultiStateValueDataList[i].Description;
                    else
                        dgvBACnetList.Rows[index].Cells[3].Value = "";
                    
                    //현재 데이터의 타입과 그리드 시프트 값으로 BACnetIPAddForm에서 사용다.
                    var sendData = new BACnet_RowInfo();
                    sendData.datType = Datatype; //공통이던, 각 타입이던?
                    sendData.datIndex = i; //실제 데이터 인덱스
                    sendData.objType = BACnet_DataType.MultiStateValue; //AI인지, AO는 인지 등등, 실제 데이터의 오브젝트 타입
                    // As in every block, objType is this list's fixed kind, and both click and
                    // edit handling use it to pick the list to change.
                    dgvBACnetList.Rows[index].Tag = sendData; //그리드에 해상 데이터가 매핑된 데이터의 타입과 인덱스를 넣어둔다.
                }
            }
        }

        /// <summary>
        /// Grid Description 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBACnetList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs for every value change in the grid, whether typed by the user or set by code.
            // It reads the row's BACnet_RowInfo, writes the new text into the matching item by
            // datIndex, then raises CellValueChangeEvent. An empty grid has nothing to map, so it
            // stops at once.
            if (dgvBACnetList.Rows.Count == 0)
                return;

            //E_SelectionCell 설명문
            if (e.RowIndex < 0) return; // call back for bad clicking

            // Header cells report row -1, and the check above rejects them, so this is a real data
            // row.
            var row =  dgvBACnetList.Rows[e.RowIndex];
            if (row == null)
                return;

            // Tag is expected to hold a BACnet_RowInfo or null. Rows still being filled by SetData
            // have a null Tag and stop here, so their cells are not copied back.
            var sendData = (BACnet_RowInfo)row.Tag;
            if (sendData == null)
                return;

            // The item is found by datIndex rather than e.RowIndex, because rows are offset in the
            // combined view and reordered by sorting.
            var index = sendData.datIndex; //실제 데이터의 인덱스를 가져온다.

            // The branch is chosen by the item's own kind, so one handler serves both the combined
            // view and the single-kind views.
            if (sendData.objType == BACnet_DataType.AnalogInput)
            {
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    // A null cell value, such as a cleared cell, is stored as an empty string
                    // rather than null.
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogInputDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogInputDataList[index].Object_Identifier = "";

                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    // Typed names are capped at 64 characters by Col_ObjectName's MaxInputLength
                    // before they reach this point.
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogInputDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogInputDataList[index].Object_Name = "";
                    
                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {                    
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    // Descriptions are capped at 64 characters by Col_Description's
                    // MaxInputLength. A null value is again stored as an empty string.
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogInputDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogInputDataList[index].Description = "";
                }

                // Raised for any column, including column 2 where nothing was written. The row
                // value passed on is datIndex, not the grid row.
                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else if (sendData.objType == BACnet_DataType.AnalogOutput)
            {
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    // index must still be inside the AO list. That holds as long as the list has
                    // not shrunk since SetData built the rows.
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogOutputDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogOutputDataList[index].Object_Identifier = "";

                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogOutputDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogOutputDataList[index].Object_Name = "";

                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogOutputDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogOutputDataList[index].Description = "";
                }

                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else if (sendData.objType == BACnet_DataType.AnalogValue)
            {
                // Same column mapping as the AI branch, applied to the AV list item at datIndex.
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogValueDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogValueDataList[index].Object_Identifier = "";

                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogValueDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogValueDataList[index].Object_Name = "";

                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPAnalogValueDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPAnalogValueDataList[index].Description = "";
                }

                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else if (sendData.objType == BACnet_DataType.BinaryInput)
            {
                // Binary input items take the same three text fields. Their present value is also
                // changed only through the dialog.
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryInputDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryInputDataList[index].Object_Identifier = "";
                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryInputDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryInputDataList[index].Object_Name = "";

                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryInputDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryInputDataList[index].Description = "";
                }
                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else if (sendData.objType == BACnet_DataType.BinaryOutput)
            {
                // Binary output branch. The column-to-field mapping and the empty-string rule for
                // null values are the same as above.
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryOutputDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryOutputDataList[index].Object_Identifier = "";

                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryOutputDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryOutputDataList[index].Object_Name = "";

                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryOutputDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryOutputDataList[index].Description = "";
                }

                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else if (sendData.objType == BACnet_DataType.BinaryValue)
            {
                // Binary value branch, writing into the BV list at datIndex.
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryValueDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryValueDataList[index].Object_Identifier = "";

                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryValueDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryValueDataList[index].Object_Name = "";

                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPBinaryValueDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPBinaryValueDataList[index].Description = "";
                }

                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else if (sendData.objType == BACnet_DataType.MultiStateInput)
            {
                // Multi-state input branch. The identifier set here is free text and does not have
                // to follow the prefix-and-number form the identifier dialog writes.
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateInputDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateInputDataList[index].Object_Identifier = "";

                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateInputDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateInputDataList[index].Object_Name = "";

                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateInputDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateInputDataList[index].Description = "";
                }

                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else if (sendData.objType == BACnet_DataType.MultiStateOutput)
            {
                // Multi-state output branch, same mapping as above.
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateOutputDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateOutputDataList[index].Object_Identifier = "";

                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateOutputDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateOutputDataList[index].Object_Name = "";

                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateOutputDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateOutputDataList[index].Description = "";
                }

                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else if (sendData.objType == BACnet_DataType.MultiStateValue)
            {
                // Multi-state value branch, the last of the nine kinds.
                if (e.ColumnIndex == 0) //Object_Identifier
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateValueDataList[index].Object_Identifier = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateValueDataList[index].Object_Identifier = "";

                }
                else if (e.ColumnIndex == 1) //Object_Name
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateValueDataList[index].Object_Name = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateValueDataList[index].Object_Name = "";

                }
                else if (e.ColumnIndex == 2) //Present_Value는 Present_Value 창을 열었을 때만 변경가능하게 함
                {
                }
                else if (e.ColumnIndex == 3) //Description
                {
                    if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        bacnetIPMultiStateValueDataList[index].Description = dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    else
                        bacnetIPMultiStateValueDataList[index].Description = "";
                }

                if (CellValueChangeEvent != null)
                    CellValueChange(sendData.objType, sendData.datIndex, e.ColumnIndex);
            }
            else
            {
                // A kind outside the nine leaves the lists untouched and raises no event.
                return;
            }

        }

        /// <summary>
        /// Grid Column 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBACnetList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1 and are ignored here. Sorting on header clicks is
            // handled by ColumnHeaderMouseClick instead.
            if (e.RowIndex == -1) return; // call back for bad clicking
            //
            if (dgvBACnetList.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
            {
                // Only button cells act. Column 2 holds a DataGridViewButtonCell in every filled
                // row, while column 0 acts only when its cell passes the type test above.
                if (dgvBACnetList.Rows.Count == 0)
                    return;

                DataGridViewRow row = dgvBACnetList.Rows[e.RowIndex];
                if (row == null) return;

                // As in the value handler, a row with no BACnet_RowInfo is ignored.
                var sendData = (BACnet_RowInfo)row.Tag;
                if (sendData == null)
                    return;

                var index = sendData.datIndex; //실제 데이터의 인덱스를 가져온다.
                // Starts as None. It takes the row's objType only for the nine known kinds, and
                // anything else returns before any dialog opens.
                var type = BACnet_DataType.None;

                if (sendData.objType == BACnet_DataType.AnalogInput)
                {
                    type = BACnet_DataType.AnalogInput;
                }
                else if (sendData.objType == BACnet_DataType.AnalogOutput)
                {
                    type = BACnet_DataType.AnalogOutput;
                }
                else if (sendData.objType == BACnet_DataType.AnalogValue)
                {
                    type = BACnet_DataType.AnalogValue;
                }
                else if (sendData.objType == BACnet_DataType.BinaryInput)
                {
                    type = BACnet_DataType.BinaryInput;
                }
                else if (sendData.objType == BACnet_DataType.BinaryOutput)
                {
                    type = BACnet_DataType.BinaryOutput;
                }
                else if (sendData.objType == BACnet_DataType.BinaryValue)
                {
                    type = BACnet_DataType.BinaryValue;
                }
                else if (sendData.objType == BACnet_DataType.MultiStateInput)
                {
                    type = BACnet_DataType.MultiStateInput;
                }
                else if (sendData.objType == BACnet_DataType.MultiStateOutput)
                {
                    type = BACnet_DataType.MultiStateOutput;
                }
                else if (sendData.objType == BACnet_DataType.MultiStateValue)
                {
                    type = BACnet_DataType.MultiStateValue;
                }
                else
                    return;

                //ObjectIDentifier Set
                if (e.ColumnIndex == 0) //Add Object Identifier
                {
                    // The identifier dialog is created for the row's kind with object id 0 and
                    // true as its third argument.
                    var objid = 0;

                    var addobject = new BACnetIPAddObject(type, objid, true);

                    //설정된 데이터 전달
                    addobject.Property(bacnetIPBaseData, bacnetIPAnalogInputDataList, bacnetIPAnalogOutputDataList, bacnetIPAnalogValueDataList,
                        bacnetIPBinaryInputDataList, bacnetIPBinaryOutputDataList, bacnetIPBinaryValueDataList,
                        bacnetIPMultiStateInputDataList, bacnetIPMultiStateOutputDataList, bacnetIPMultiStateValueDataList);

                    // Cancel, or any result other than OK, disposes the dialog and leaves both the
                    // item and the grid unchanged.
                    if (addobject.ShowDialog(this) != DialogResult.OK)
                    {
                        addobject.Dispose();
                        return;
                    }

                    // The new key is read from the dialog's ObjID. The prefix and the list are
                    // then chosen from the dialog's ObjType, while the position comes from the
                    // row's datIndex.
                    var key = addobject.ObjID;
                    //설정된 결과 값 받아와 그리드에 설정해준다.
                    if (addobject.ObjType == BACnet_DataType.AnalogInput)
                    {
                        // The stored identifier is a two-letter prefix, an underscore and the key.
                        // For example, a key of 7 stores "AI_7".
                        bacnetIPAnalogInputDataList[index].Object_Identifier = "AI_" + key; //string으로 들어가지만 그냥 int형 ObjId와 AI_ 형태로 저장한다.
                        // Setting the cell raises CellValueChanged. That copies the same string
                        // back into the item and raises CellValueChangeEvent for column 0.
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPAnalogInputDataList[index].Object_Identifier;
                        // RefreshEvent is raised with the new identifier string as its sender. The
                        // call has no null check, so a handler must be attached before an
                        // identifier can be set this way.
                        RefreshEvent(bacnetIPAnalogInputDataList[index].Object_Identifier, new EventArgs());
                    }
                    else if (addobject.ObjType == BACnet_DataType.AnalogOutput)
                    {
                        //형태로 저장한다.
                        bacnetIPAnalogOutputDataList[index].Object_Identifier = "AO_" + key; //string으로 들어가지만 그냥 int형 ObjId와 AO_
                        // Same steps with the "AO_" prefix; for example, key 12 gives "AO_12".
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPAnalogOutputDataList[index].Object_Identifier;
                        RefreshEvent(bacnetIPAnalogOutputDataList[index].Object_Identifier, new EventArgs());
                    }
                    else if (addobject.ObjType == BACnet_DataType.AnalogValue)
                    {
                        //형태로 저장한다.
                        bacnetIPAnalogValueDataList[index].Object_Identifier = "AV_" + key; //string으로 들어가지만 그냥 int형 ObjId와 AV_
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPAnalogValueDataList[index].Object_Identifier;
                        RefreshEvent(bacnetIPAnalogValueDataList[index].Object_Identifier, new EventArgs());
                    }
                    else if (addobject.ObjType == BACnet_DataType.BinaryInput)
                    {
                        //형태로 저장한다.
                        bacnetIPBinaryInputDataList[index].Object_Identifier = "BI_" + key; //string으로 들어가지만 그냥 int형 ObjId와 BI_
                        // Binary inputs use "BI_", following the same key-plus-prefix pattern.
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPBinaryInputDataList[index].Object_Identifier;
                        RefreshEvent(bacnetIPBinaryInputDataList[index].Object_Identifier, new EventArgs());
                    }
                    else if (addobject.ObjType == BACnet_DataType.BinaryOutput)
                    {
                        //형태로 저장한다.
                        bacnetIPBinaryOutputDataList[index].Object_Identifier = "BO_" + key; //string으로 들어가지만 그냥 int형 ObjId와 BO_
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPBinaryOutputDataList[index].Object_Identifier;
                        RefreshEvent(bacnetIPBinaryOutputDataList[index].Object_Identifier, new EventArgs());
                    }
                    else if (addobject.ObjType == BACnet_DataType.BinaryValue)
                    {
                        //형태로 저장한다.
                        bacnetIPBinaryValueDataList[index].Object_Identifier = "BV_" + key; //string으로 들어가지만 그냥 int형 ObjId와 BV_
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPBinaryValueDataList[index].Object_Identifier;
                        RefreshEvent(bacnetIPBinaryValueDataList[index].Object_Identifier, new EventArgs());
                    }
                    else if (addobject.ObjType == BACnet_DataType.MultiStateInput)
                    {
                        //형태로 저장한다.
                        bacnetIPMultiStateInputDataList[index].Object_Identifier = "MI_" + key; //string으로 들어가지만 그냥 int형 ObjId와 MI_
                        // Multi-state kinds use an M prefix, so a multi-state input with key 3
                        // becomes "MI_3".
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPMultiStateInputDataList[index].Object_Identifier;
                        RefreshEvent(bacnetIPMultiStateInputDataList[index].Object_Identifier, new EventArgs());
                    }
                    else if (addobject.ObjType == BACnet_DataType.MultiStateOutput)
                    {
                        //형태로 저장한다.
                        bacnetIPMultiStateOutputDataList[index].Object_Identifier = "MO_" + key; //string으로 들어가지만 그냥 int형 ObjId와 MO_
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPMultiStateOutputDataList[index].Object_Identifier;
                        RefreshEvent(bacnetIPMultiStateOutputDataList[index].Object_Identifier, new EventArgs());
                    }
                    else if (addobject.ObjType == BACnet_DataType.MultiStateValue)
                    {
                        //형태로 저장한다.
                        bacnetIPMultiStateValueDataList[index].Object_Identifier = "MV_" + key; //string으로 들어가지만 그냥 int형 ObjId와 MV_
                        dgvBACnetList.Rows[e.RowIndex].Cells[0].Value = bacnetIPMultiStateValueDataList[index].Object_Identifier;
                        RefreshEvent(bacnetIPMultiStateValueDataList[index].Object_Identifier, new EventArgs());
                    }
                    else
                    {
                        // A kind outside the nine stores nothing, and the dialog is disposed
                        // before returning.
                        addobject.Dispose();
                        return;
                    }
                    // Disposed only after ObjID and ObjType have been read from it.
                    addobject.Dispose();
                }

                //Present_Value Set
                else if (e.ColumnIndex == 2)
                {
                    // Column 2 was made a button cell by SetData, so this cast gets that row's
                    // button. Its caption is updated after the dialog closes with OK.
                    var button = (DataGridViewButtonCell)dgvBACnetList.Rows[e.RowIndex].Cells[2];
                    // The present-value dialog is loaded from the item's current binding, so it
                    // opens on the existing settings.
                    var devform = new BACnetIPPresentValueForm();
                    devform.ObjType = type;

                    if(type == BACnet_DataType.AnalogInput)
                    {
                        devform.Device = bacnetIPAnalogInputDataList[index].Present_Value_Device;
                        // Inputs and outputs have no stored top device, so the dialog gets an
                        // empty string for them.
                        devform.TopDevice = "";
                        // Analog kinds keep the conversion type as an int in the item. It is cast
                        // to CONVERSIONTYPE for the dialog and passed along with the coefficient
                        // flag and value.
                        devform.ConvType = (CONVERSIONTYPE)bacnetIPAnalogInputDataList[index].Present_Value_Device_ConvType;
                        devform.UseCoefficient = bacnetIPAnalogInputDataList[index].UseCoefficient;
                        devform.fCoefficient = bacnetIPAnalogInputDataList[index].Coefficient_Value;
                    }
                    else if (type == BACnet_DataType.AnalogOutput)
                    {
                        devform.Device = bacnetIPAnalogOutputDataList[index].Present_Value_Device;
                        devform.TopDevice = "";
                        devform.ConvType = (CONVERSIONTYPE)bacnetIPAnalogOutputDataList[index].Present_Value_Device_ConvType;
                        devform.UseCoefficient = bacnetIPAnalogOutputDataList[index].UseCoefficient;
                        devform.fCoefficient = bacnetIPAnalogOutputDataList[index].Coefficient_Value;

                    }
                    else if (type == BACnet_DataType.AnalogValue)
                    {
                        devform.Device = bacnetIPAnalogValueDataList[index].Present_Value_Device;
                        // The value kinds (AV, BV, MV) are the only ones with a stored
                        // Present_Value_TopDevice.
                        devform.TopDevice = bacnetIPAnalogValueDataList[index].Present_Value_TopDevice;
                        devform.ConvType = (CONVERSIONTYPE)bacnetIPAnalogValueDataList[index].Present_Value_Device_ConvType;
                        devform.UseCoefficient = bacnetIPAnalogValueDataList[index].UseCoefficient;
                        devform.fCoefficient = bacnetIPAnalogValueDataList[index].Coefficient_Value;
                    }
                    else if (type == BACnet_DataType.BinaryInput)
                    {
                        devform.Device = bacnetIPBinaryInputDataList[index].Present_Value_Device;
                        devform.TopDevice = "";
                        // Binary and multi-state kinds always open with NoConversion, and their
                        // coefficient settings are not set on the dialog.
                        devform.ConvType = CONVERSIONTYPE.NoConversion;
                    }
                    else if (type == BACnet_DataType.BinaryOutput)
                    {
                        devform.Device = bacnetIPBinaryOutputDataList[index].Present_Value_Device;
                        devform.TopDevice = "";
                        devform.ConvType = CONVERSIONTYPE.NoConversion;
                    }
                    else if (type == BACnet_DataType.BinaryValue)
                    {
                        devform.Device = bacnetIPBinaryValueDataList[index].Present_Value_Device;
                        devform.TopDevice = bacnetIPBinaryValueDataList[index].Present_Value_TopDevice;
                        devform.ConvType = CONVERSIONTYPE.NoConversion;
                    }
                    else if (type == BACnet_DataType.MultiStateInput)
                    {
                        devform.Device = bacnetIPMultiStateInputDataList[index].Present_Value_Device;
                        devform.TopDevice = "";
                        devform.ConvType = CONVERSIONTYPE.NoConversion;
                    }
                    else if (type == BACnet_DataType.MultiStateOutput)
                    {
                        devform.Device = bacnetIPMultiStateOutputDataList[index].Present_Value_Device;
                        devform.TopDevice = "";
                        devform.ConvType = CONVERSIONTYPE.NoConversion;
                    }
                    else if (type == BACnet_DataType.MultiStateValue)
                    {
                        devform.Device = bacnetIPMultiStateValueDataList[index].Present_Value_Device;
                        devform.TopDevice = bacnetIPMultiStateValueDataList[index].Present_Value_TopDevice;
                        devform.ConvType = CONVERSIONTYPE.NoConversion;
                    }

                    //설정된 결과 값 받아와 그리드에 설정해준다.
                    if (devform.ShowDialog(this) != DialogResult.OK)
                    {
                        // On cancel the item and its button keep their earlier state.
                        devform.Dispose();
                        return;
                    }

                    if (type == BACnet_DataType.AnalogInput)
                    {
                        // Accepting binds the item to a device: usedevice becomes true, and the
                        // device, conversion and coefficient are taken from the dialog.
                        bacnetIPAnalogInputDataList[index].Present_Value_usedevice = true;
                        bacnetIPAnalogInputDataList[index].Present_Value_Device = devform.Device;
                        // Stored back as an int, matching the cast used when the dialog was
                        // opened.
                        bacnetIPAnalogInputDataList[index].Present_Value_Device_ConvType = (int)devform.ConvType;
                        bacnetIPAnalogInputDataList[index].UseCoefficient = devform.UseCoefficient;
                        bacnetIPAnalogInputDataList[index].Coefficient_Value = devform.fCoefficient;
                        // ConvertTagName gets a null tag manager when StartingType is NV4 and
                        // TagManagerWLR otherwise. Setting the button value raises
                        // CellValueChanged for column 2, which writes nothing but still raises
                        // CellValueChangeEvent.
                        if (button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPAnalogInputDataList[index].Present_Value_Device);
                    }
                    else if (type == BACnet_DataType.AnalogOutput)
                    {
                        bacnetIPAnalogOutputDataList[index].Present_Value_usedevice = true;
                        bacnetIPAnalogOutputDataList[index].Present_Value_Device = devform.Device;
                        bacnetIPAnalogOutputDataList[index].Present_Value_Device_ConvType = (int)devform.ConvType;
                        bacnetIPAnalogOutputDataList[index].UseCoefficient = devform.UseCoefficient;
                        bacnetIPAnalogOutputDataList[index].Coefficient_Value = devform.fCoefficient;
                        if (button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPAnalogOutputDataList[index].Present_Value_Device);
                    }
                    else if (type == BACnet_DataType.AnalogValue)
                    {
                        bacnetIPAnalogValueDataList[index].Present_Value_usedevice = true;
                        bacnetIPAnalogValueDataList[index].Present_Value_Device = devform.Device;
                        // Value kinds also keep the top device the dialog returns.
                        bacnetIPAnalogValueDataList[index].Present_Value_TopDevice = devform.TopDevice;
                        bacnetIPAnalogValueDataList[index].Present_Value_Device_ConvType = (int)devform.ConvType;
                        bacnetIPAnalogValueDataList[index].UseCoefficient = devform.UseCoefficient;
                        bacnetIPAnalogValueDataList[index].Coefficient_Value = devform.fCoefficient;
                        if (button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPAnalogValueDataList[index].Present_Value_Device);
                    }
                    else if (type == BACnet_DataType.BinaryInput)
                    {
                        // Binary and multi-state kinds store only the device here. Their
                        // conversion and coefficient fields are left as they were.
                        bacnetIPBinaryInputDataList[index].Present_Value_usedevice = true;
                        bacnetIPBinaryInputDataList[index].Present_Value_Device = devform.Device;
                        if (button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPBinaryInputDataList[index].Present_Value_Device);
                    }
                    else if (type == BACnet_DataType.BinaryOutput)
                    {
                        bacnetIPBinaryOutputDataList[index].Present_Value_usedevice = true;
                        bacnetIPBinaryOutputDataList[index].Present_Value_Device = devform.Device;
                        if(button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPBinaryOutputDataList[index].Present_Value_Device);
                    }
                    else if (type == BACnet_DataType.BinaryValue)
                    {
                        bacnetIPBinaryValueDataList[index].Present_Value_usedevice = true;
                        bacnetIPBinaryValueDataList[index].Present_Value_Device = devform.Device;
                        // BV stores the returned top device as well, like the other value kinds.
                        bacnetIPBinaryValueDataList[index].Present_Value_TopDevice = devform.TopDevice;
                        if (button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPBinaryValueDataList[index].Present_Value_Device);
                    }
                    else if (type == BACnet_DataType.MultiStateInput)
                    {
                        bacnetIPMultiStateInputDataList[index].Present_Value_usedevice = true;
                        bacnetIPMultiStateInputDataList[index].Present_Value_Device = devform.Device;
                        if (button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPMultiStateInputDataList[index].Present_Value_Device);
                    }
                    else if (type == BACnet_DataType.MultiStateOutput)
                    {
                        bacnetIPMultiStateOutputDataList[index].Present_Value_usedevice = true;
                        bacnetIPMultiStateOutputDataList[index].Present_Value_Device = devform.Device;
                        if (button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPMultiStateOutputDataList[index].Present_Value_Device);
                    }
                    else if (type == BACnet_DataType.MultiStateValue)
                    {
                        bacnetIPMultiStateValueDataList[index].Present_Value_usedevice = true;
                        bacnetIPMultiStateValueDataList[index].Present_Value_Device = devform.Device;
                        bacnetIPMultiStateValueDataList[index].Present_Value_TopDevice = devform.TopDevice;
                        if (button != null)
                            button.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.StartingType == StartType.NV4 ? null : BACNetManager.Instance.TagManagerWLR, bacnetIPMultiStateValueDataList[index].Present_Value_Device);
                    }

                    // Disposed only after its device and other results have been copied into the
                    // item.
                    devform.Dispose();
                }
            }
        }
        #endregion

        #region Refresh Event
        /// <summary>
        /// Handler type for RefreshEvent. The sender this control passes is the new identifier
        /// string, not the control itself.
        /// </summary>
        public delegate void RefreshEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised only after the identifier dialog has stored a new identifier.
        /// </summary>
        public event RefreshEventHandler RefreshEvent;
        #endregion

        #region Column Header Sorting
        /// <summary>
        /// Compares both cell values as text. Identifiers therefore sort by characters, not
        /// numbers: "AI_10" comes before "AI_9" because '1' sorts before '9'. SetData writes ""
        /// instead of null for missing text, so each filled cell has a value for ToString.
        /// </summary>
        private void dgvBACnetList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            // Tells the grid to use this result instead of its own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// The four columns added to the grid are all Programmatic, so the grid does not sort them
        /// itself. This handler sorts on each header click, flipping the direction.
        /// </summary>
        private void dgvBACnetList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) //커스텀
        {
            //It is the sortable column that sorted the source without DataGridViewColumnSortMode.
            //If a programmatically column is mouse-clicked, click the column and apply the sort.
            Object selected = dgvBACnetList.Columns[e.ColumnIndex];
            DataGridViewColumn newColumn = (DataGridViewColumn)selected;
            // A column set to Automatic would already be sorted by the grid, so it is left alone
            // here to avoid a second sort.
            if (newColumn.SortMode != DataGridViewColumnSortMode.Automatic)
            {
                SortRows(newColumn, true);
            }
        }
        /// <summary>
        /// Sorts the grid by one column. With orderToggle true, a Descending grid becomes Ascending
        /// and anything else becomes Descending, so the first click sorts descending. The toggle
        /// reads the whole grid's SortOrder, so after a descending sort on one column, clicking
        /// another column sorts it ascending. With false, Descending is kept and anything else
        /// becomes Ascending.
        /// </summary>
        private void SortRows(DataGridViewColumn sortColumn, bool orderToggle)
        {
            if (sortColumn == null)
            {
                // A null column leaves the rows and their header arrows unchanged.
                return;
            }

            //Clear the sort glyph of the previously sorted column if it is a different one.
            if (sortColumn.SortMode == DataGridViewColumnSortMode.Programmatic &&
                dgvBACnetList.SortedColumn != null &&
                !dgvBACnetList.SortedColumn.Equals(sortColumn))
            {
                // Only one header shows an arrow: the previous column's arrow is cleared when a
                // different column is sorted.
                dgvBACnetList.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            //Determine the order of classification.
            ListSortDirection _direction = orderToggle
              ? ((dgvBACnetList.SortOrder == SortOrder.Descending) ? ListSortDirection.Ascending : ListSortDirection.Descending)
              : ((dgvBACnetList.SortOrder == SortOrder.Descending) ? ListSortDirection.Descending : ListSortDirection.Ascending);

            //Preserving the characters on the header.
            SortOrder sortOrder = (_direction == ListSortDirection.Ascending) ? SortOrder.Ascending : SortOrder.Descending;

            //Sorting
            dgvBACnetList.Sort(sortColumn, _direction);

            //Displays the character on the header.
            if (sortColumn.SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                // The grid draws no arrow for Programmatic columns, so it is set here from the
                // chosen direction. Rows keep their Tag while sorting, so datIndex still points at
                // the right item.
                sortColumn.HeaderCell.SortGlyphDirection = sortOrder;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Stays null unless components are added to it. Dispose checks for that before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only child control. It is protected, so a derived control can reach the grid
        /// directly.
        /// </summary>
        protected DataGridViewX dgvBACnetList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// Column 0 uses the DevComponents button column, so identifier cells come from that column
        /// type. The click handler's DataGridViewButtonCell test decides whether a click opens the
        /// identifier dialog.
        /// </summary>
        private DataGridViewButtonXColumn Col_ObjID;
        private DataGridViewTextBoxColumn Col_ObjectName;
        /// <summary>
        /// Declared as a text box column, but SetData replaces each row's cell 2 with a
        /// DataGridViewButtonCell, so present values appear as buttons.
        /// </summary>
        private DataGridViewTextBoxColumn Col_PresentValue;
        private DataGridViewTextBoxColumn Col_Description;

        /// <summary>
        /// Disposes the owned components first when disposing, then lets the base UserControl
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid and the four columns it uses, sets layout and styles, and wires the
        /// four grid handlers above. Their column indexes 0 to 3 rely on this order. With Fill mode
        /// and FillWeights of 80, 100, 100 and 140, the identifier column takes about 80/420 and
        /// the description column about 140/420 of the width.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.dgvBACnetList = new DataGridViewX();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.Col_ObjID = new DataGridViewButtonXColumn();
            this.Col_ObjectName = new DataGridViewTextBoxColumn();
            this.Col_PresentValue = new DataGridViewTextBoxColumn();
            this.Col_Description = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBACnetList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBACnetList
            // 
            this.dgvBACnetList.AllowUserToAddRows = false;
            this.dgvBACnetList.AllowUserToDeleteRows = false;
            this.dgvBACnetList.AllowUserToResizeColumns = false;
            this.dgvBACnetList.AllowUserToResizeRows = false;
            this.dgvBACnetList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBACnetList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBACnetList.Columns.AddRange(new DataGridViewColumn[] {
            this.Col_ObjID,
            this.Col_ObjectName,
            this.Col_PresentValue,
            this.Col_Description});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvBACnetList.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBACnetList.Dock = DockStyle.Fill;
            this.dgvBACnetList.GridColor = Color.FromArgb(208, 215, 229);
            this.dgvBACnetList.HighlightSelectedColumnHeaders = false;
            this.dgvBACnetList.Location = new Point(0, 0);
            this.dgvBACnetList.MultiSelect = false;
            this.dgvBACnetList.Name = "dgvBACnetList";
            this.dgvBACnetList.RowHeadersVisible = false;
            this.dgvBACnetList.RowTemplate.Height = 21;
            this.dgvBACnetList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvBACnetList.Size = new Size(494, 326);
            this.dgvBACnetList.TabIndex = 4;
            this.dgvBACnetList.CellContentClick += new DataGridViewCellEventHandler(this.dgvBACnetList_CellContentClick);
            this.dgvBACnetList.CellValueChanged += new DataGridViewCellEventHandler(this.dgvBACnetList_CellValueChanged);
            this.dgvBACnetList.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvBACnetList_ColumnHeaderMouseClick);
            this.dgvBACnetList.SortCompare += new DataGridViewSortCompareEventHandler(this.dgvBACnetList_SortCompare);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "Object Identifier";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 180;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "Object Name";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 180;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn3.HeaderText = "Present Value";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 180;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn4.HeaderText = "Description";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 180;
            // 
            // Col_ObjID
            // 
            this.Col_ObjID.FillWeight = 80F;
            this.Col_ObjID.HeaderText = "Object Identifier";
            this.Col_ObjID.MinimumWidth = 60;
            this.Col_ObjID.Name = "Col_ObjID";
            this.Col_ObjID.Resizable = DataGridViewTriState.True;
            this.Col_ObjID.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Col_ObjID.Text = null;
            // 
            // Col_ObjectName
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Col_ObjectName.DefaultCellStyle = dataGridViewCellStyle6;
            this.Col_ObjectName.HeaderText = "Object Name";
            this.Col_ObjectName.MaxInputLength = 64;
            this.Col_ObjectName.MinimumWidth = 80;
            this.Col_ObjectName.Name = "Col_ObjectName";
            this.Col_ObjectName.Resizable = DataGridViewTriState.True;
            this.Col_ObjectName.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // Col_PresentValue
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Col_PresentValue.DefaultCellStyle = dataGridViewCellStyle7;
            this.Col_PresentValue.HeaderText = "Present Value";
            this.Col_PresentValue.MinimumWidth = 80;
            this.Col_PresentValue.Name = "Col_PresentValue";
            this.Col_PresentValue.Resizable = DataGridViewTriState.True;
            this.Col_PresentValue.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // Col_Description
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Col_Description.DefaultCellStyle = dataGridViewCellStyle8;
            this.Col_Description.FillWeight = 140F;
            this.Col_Description.HeaderText = "Description";
            this.Col_Description.MaxInputLength = 64;
            this.Col_Description.MinimumWidth = 80;
            this.Col_Description.Name = "Col_Description";
            this.Col_Description.Resizable = DataGridViewTriState.True;
            this.Col_Description.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // BACnetIPListControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvBACnetList);
            this.Name = "BACnetIPListControl";
            this.Size = new Size(494, 326);
            this.Load += new EventHandler(this.BACnetIPListControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBACnetList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
