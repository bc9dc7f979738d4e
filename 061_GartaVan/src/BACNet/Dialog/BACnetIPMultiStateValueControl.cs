/*
 * Shows the properties of one multi-state value object in a fourteen-row grid, lets the user edit
 * them, and writes each edit straight back into the caller's data list. Property must be called
 * first to hand over the list, the index of the item to show and the base data. SetData then
 * rebuilds every row from that item and calls SetDataNoteCell for the Present_Value note. Grid
 * events carry edits back: CellValueChanged stores text, numeric and device cells, and the editing
 * combo's SelectedIndexChanged stores the enable/disable type choices and the Reliability and
 * Out_Of_Service values. Button clicks open dialogs for the object identifier, the Present_Value
 * device, State_Text and tag names, and the control raises its own CellValueChanged and
 * RefreshEvent after storing values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;
using GartaVan.Controls;
using GartaVan.Controls.DataGridViewControlLib;
using GartaVan.Constants;
using GartaVan.Functions;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPMultiStateValueControl : UserControl
    {
        /// <summary>
        /// Number of grid rows SetData creates; every PropIndex constant below must stay below it.
        /// </summary>
        private int PropertyCnt = 14;
        /// <summary>
        /// Column positions; they must match the order in which the designer adds the six columns:
        /// name, type, fixed value, device, the tag-name button column and note.
        /// </summary>
        public const int ColPropertyNameIndex = 0;
        public const int ColTypeIndex = (ColPropertyNameIndex + 1);
        public const int ColFixedValIndex = (ColTypeIndex + 1);
        public const int ColDeviceIndex = (ColFixedValIndex + 1);
        /// <summary>
        /// Index 4 is the narrow "..." button column that opens the tag editor for the device cell
        /// of the same row.
        /// </summary>
        public const int ColBtnTagName = (ColDeviceIndex + 1);
        public const int ColNoteIndex = (ColBtnTagName + 1);
        /// <summary>
        /// Row whose tag button was last clicked; CellClick sets it before calling
        /// btnTagNameEditor_Click, which reads it to pick the target row and the device data type.
        /// </summary>
        private int currentGridRow;

        //−Property definitions
        private const int PropIndexObjID = 0;
        /// <summary>
        /// Row indices are not in declaration order: Number_of_States is row 9 and State_Text row
        /// 10, ahead of Priority_Array at 11. Several handlers also use row numbers as bare
        /// literals (0, 3, 9, 10), so renumbering a row means changing those literals too.
        /// </summary>
        private const int PropIndexObjName = 1;
        private const int PropIndexObjType = 2;
        private const int PropIndexPresentValue = 3;
        private const int PropIndexDescription = 4;
        private const int PropIndexStatusFlag = 5;
        private const int PropIndexEventState = 6;
        private const int PropIndexRelibility = 7;
        private const int PropIndexOutofService = 8;
        private const int PropIndexPriorityArray = 11;
        private const int PropIndexRelinquishDefault = 12;
        private const int PropIndexNumberofStates = 9;
        private const int PropIndexStateText = 10;
        private const int PropCurrentCommandPriority = 13;

        /// <summary>
        /// Index into bacnetIPMultiStateValueDataList of the item shown; every read and write in
        /// this control goes through it.
        /// </summary>
        int selectIndex = 0;
        /// <summary>
        /// Used only to pass to the add-object dialog when the object identifier button is clicked.
        /// </summary>
        private BACnetIPBaseData bacnetIPBaseData = null;
        /// <summary>
        /// The caller's list; items are changed in place, so edits here are seen by anyone holding
        /// the same list.
        /// </summary>
        private List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList;

        /// <summary>
        /// Combo editing control currently subscribed to dataGridViewComboBox_SelectedIndexChanged;
        /// set in EditingControlShowing and cleared in CellEndEdit.
        /// </summary>
        private DataGridViewComboBoxEditingControl cmbType = null;
        /// <summary>
        /// Text box used to edit a device cell, kept for Ctrl+A in ProcessCmdKey. It is not reset
        /// after the edit, so ProcessCmdKey also checks Visible.
        /// </summary>
        private TextBox tb = null;

        /// <summary>
        /// Raised after a fixed-value or device-column change has been handled, with the grid's
        /// event args passed through unchanged.
        /// </summary>
        public event EventHandler CellValueChanged;
        public delegate void RefreshEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after the object identifier dialog succeeds, with the new identifier string as
        /// sender.
        /// </summary>
        public event RefreshEventHandler RefreshEvent;

        public BACnetIPMultiStateValueControl()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            
        }

        /// <summary>
        /// Replaces the designer's header texts with localized ones once the control loads.
        /// </summary>
        private void BACnetIPMultiStateValueControl_Load(object sender, EventArgs e)
        {
            // Load also runs inside the designer; returning here keeps the BACNetManager calls
            // below from running there.
            if (DesignMode)
            {
                return;
            }
            
            // Headers come from XML resources with an empty default; column 4, the button column,
            // keeps its empty header.
            dgvBACnetMultiStateValue.Columns[0].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_PROPERTY_NAME_COLUMN_0", "");
            dgvBACnetMultiStateValue.Columns[1].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_CONTROL_0", "");
            dgvBACnetMultiStateValue.Columns[2].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_INITIAL_VALUE_0", "");
            dgvBACnetMultiStateValue.Columns[3].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_0", "");
            dgvBACnetMultiStateValue.Columns[5].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_NOTE_0", "");
            // Fits the name and type columns to their content after their header texts change.
            dgvBACnetMultiStateValue.AutoResizeColumn(0, DataGridViewAutoSizeColumnMode.AllCells);
            dgvBACnetMultiStateValue.AutoResizeColumn(1, DataGridViewAutoSizeColumnMode.AllCells);
        }

        /// <summary>
        /// Builds an empty row whose selection colours equal its normal colours, so a selected cell
        /// does not change colour; height is 23 pixels.
        /// </summary>
        private DataGridViewRow GetGridRow()
        {
            DataGridViewRow row = new DataGridViewRow();

            row.DefaultCellStyle.BackColor = Color.White;
            row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            row.DefaultCellStyle.SelectionBackColor = Color.White;
            row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            row.Height = 23;
            return row;
        }

        /// <summary>
        /// Must be called before SetData or any edit. The list and base data are taken by ref but
        /// never reassigned here, so only their references are kept and later edits change the
        /// caller's objects.
        /// </summary>
        public void Property(int index, ref List<BACnetIPMultiStateValueData> dat, ref BACnetIPBaseData bacnetIPBaseData)
        {
            selectIndex = index;
            bacnetIPMultiStateValueDataList = dat;
            this.bacnetIPBaseData = bacnetIPBaseData;
        }

        /// <summary>
        /// Rebuilds the whole grid from bacnetIPMultiStateValueDataList[selectIndex]; the index
        /// must be valid for the list. Setting a cell's Value raises the grid's CellValueChanged,
        /// so many assignments below also run the change handler, which copies the same values back
        /// into the item and raises this control's CellValueChanged event.
        /// </summary>
        public void SetData()
        {
            // Clearing first lets SetData be called again, for example for another item, without
            // leaving old rows or cells behind.
            dgvBACnetMultiStateValue.Rows.Clear();

            for (int i = 0; i < PropertyCnt; i++)
            {
                DataGridViewRow row = GetGridRow();
                dgvBACnetMultiStateValue.Rows.Add(row);
            }

            // Row names are fixed BACnet property identifiers and are not localized.
            dgvBACnetMultiStateValue.Rows[PropIndexObjID].Cells[ColPropertyNameIndex].Value = "Object_Identifier";
            dgvBACnetMultiStateValue.Rows[PropIndexObjName].Cells[ColPropertyNameIndex].Value = "Object_Name";
            dgvBACnetMultiStateValue.Rows[PropIndexObjType].Cells[ColPropertyNameIndex].Value = "Object_Type";
            dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColPropertyNameIndex].Value = "Present_Value";
            dgvBACnetMultiStateValue.Rows[PropIndexDescription].Cells[ColPropertyNameIndex].Value = "Description";
            dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColPropertyNameIndex].Value = "Status_Flags";
            dgvBACnetMultiStateValue.Rows[PropIndexEventState].Cells[ColPropertyNameIndex].Value = "Event_State";
            dgvBACnetMultiStateValue.Rows[PropIndexRelibility].Cells[ColPropertyNameIndex].Value = "Reliability";
            dgvBACnetMultiStateValue.Rows[PropIndexOutofService].Cells[ColPropertyNameIndex].Value = "Out_Of_Service";
            dgvBACnetMultiStateValue.Rows[PropIndexPriorityArray].Cells[ColPropertyNameIndex].Value = "Priority_Array";
            dgvBACnetMultiStateValue.Rows[PropIndexRelinquishDefault].Cells[ColPropertyNameIndex].Value = "Relinquish_Default";
            dgvBACnetMultiStateValue.Rows[PropIndexNumberofStates].Cells[ColPropertyNameIndex].Value = "Number_of_States";
            dgvBACnetMultiStateValue.Rows[PropIndexStateText].Cells[ColPropertyNameIndex].Value = "State_Text";
            dgvBACnetMultiStateValue.Rows[PropCurrentCommandPriority].Cells[ColPropertyNameIndex].Value = "Current_Command_Priority";

            //type
            string strDisable = BACNetManager.Instance.GetXMLResource("BACNET_DISABLE_0", ""); //"無効";
            string strEnable = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_0", "");   // "有効";
            // Index 0 of the choice list is the disable text and index 1 the enable text;
            // SelectedIndexChanged depends on this order and treats index 0 as disabled.
            string[] arrayType = { strDisable, strEnable };

            // Every row first gets a combo cell holding both choices with the disable value. Only
            // Status_Flags, Reliability and Out_Of_Service keep the combo, set from their
            // usedevice flags; the other rows swap it for a read-only grey text cell.
            for (int i = 0; i < PropertyCnt; i++)
            {
                ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Items.Clear();
                ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Items.AddRange(arrayType);
                ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Value = strDisable;

                if (i == PropIndexStatusFlag)
                {
                    if (!bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_usedevice)
                    {
                        ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Value = strDisable;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Value = strEnable;
                    }
                }
                else if (i == PropIndexRelibility)
                {
                    if (!bacnetIPMultiStateValueDataList[selectIndex].Reliability_usedevice)
                    {
                        ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Value = strDisable;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Value = strEnable;
                    }
                }
                else if (i == PropIndexOutofService)
                {
                    if (!bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_usedevice)
                    {
                        ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Value = strDisable;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex]).Value = strEnable;
                    }
                }
                else if (i == PropIndexPresentValue)
                {
                    // Present_Value is always shown as enabled and cannot be toggled here; its
                    // device is chosen through the button in the device column instead.
                    dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex] = new DataGridViewTextBoxCell();
                    dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex].Value = strEnable;
                    dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex].ReadOnly = true;
                    dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex].Style.BackColor = Color.Silver;
                }
                else
                {
                    // All remaining rows are fixed as disabled and cannot be switched.
                    dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex] = new DataGridViewTextBoxCell();
                    dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex].Value = strDisable;
                    dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex].ReadOnly = true;
                    dgvBACnetMultiStateValue.Rows[i].Cells[ColTypeIndex].Style.BackColor = Color.Silver;
                }
            }

            //Fixend Value
            /********************** ObjectIdentifier **********************/
            dgvBACnetMultiStateValue.Rows[PropIndexObjID].Cells[ColFixedValIndex] = new DataGridViewButtonCell();
            // The object identifier is a button rather than text, so it changes only through the
            // add-object dialog opened by CellContentClick.
            DataGridViewButtonCell btnObjID = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[PropIndexObjID].Cells[ColFixedValIndex];
            if (btnObjID != null)
            {
                btnObjID.Value = bacnetIPMultiStateValueDataList[selectIndex].Object_Identifier;
            }
            /********************** ObjectName **********************/
            if (bacnetIPMultiStateValueDataList[selectIndex].Object_Name != null)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexObjName].Cells[ColFixedValIndex].Value = bacnetIPMultiStateValueDataList[selectIndex].Object_Name;
            }
            else
            {
                // Null string fields are shown as empty text; this assignment feeds back through
                // the change handler, so a null Object_Name is stored as "" in the item as well.
                dgvBACnetMultiStateValue.Rows[PropIndexObjName].Cells[ColFixedValIndex].Value = "";
            }
            /********************** ObjectType **********************/
            if (bacnetIPMultiStateValueDataList[selectIndex].Object_Type != null)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexObjType].Cells[ColFixedValIndex].Value = bacnetIPMultiStateValueDataList[selectIndex].Object_Type;
            }
            else
            {
                dgvBACnetMultiStateValue.Rows[PropIndexObjType].Cells[ColFixedValIndex].Value = "";
            }
            /********************** Description **********************/
            if (bacnetIPMultiStateValueDataList[selectIndex].Description != null)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexDescription].Cells[ColFixedValIndex].Value = bacnetIPMultiStateValueDataList[selectIndex].Description;
            }
            else
            {
                dgvBACnetMultiStateValue.Rows[PropIndexDescription].Cells[ColFixedValIndex].Value = "";
            }
            /********************** StatusFlags **********************/
            if (bacnetIPMultiStateValueDataList[selectIndex].Status_Flags != null)
            {
                // Status_Flags text is for display only: row 5 of the fixed column is locked
                // further down and the change handler has no case for it.
                dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].Value = bacnetIPMultiStateValueDataList[selectIndex].Status_Flags;
            }
            else
            {
                dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].Value = "";
            }
            /********************** EventState **********************/
            dgvBACnetMultiStateValue.Rows[PropIndexEventState].Cells[ColFixedValIndex].Value = "Normal";
            /********************** Reliability **********************/
            dgvBACnetMultiStateValue.Rows[PropIndexRelibility].Cells[ColFixedValIndex] = new DataGridViewComboBoxCell();
            // Reliability choices come from BACnet_ReliabilityInfo: column 0 is the display text,
            // column 1 the numeric value, and only table rows whose column 10 is "1" are offered.
            DataGridViewComboBoxCell cbxReliability = (DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[PropIndexRelibility].Cells[ColFixedValIndex];
            // DisplayStyle Nothing draws the cell like plain text until it is edited.
            cbxReliability.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            System.Data.DataTable dtbReliability = new System.Data.DataTable("Reliability");
            dtbReliability.Columns.Add("Display", typeof(string));
            dtbReliability.Columns.Add("Value", typeof(int));
            ArrayList arrayReliability = new ArrayList();
            for (int i = 0; i < GartaVan.Constants.BACnet_ReliabilityInfo.DefineCount; i++)
            {
                string strDisplay = GartaVan.Constants.BACnet_ReliabilityInfo.arrayReliability[i, 0];
                // int.Parse throws if column 1 of a table row is not a whole number.
                int intValue = int.Parse(GartaVan.Constants.BACnet_ReliabilityInfo.arrayReliability[i, 1]);

                string Str_State = GartaVan.Constants.BACnet_ReliabilityInfo.arrayReliability[i, 10];
                if (Str_State == "1")
                {
                    dtbReliability.Rows.Add(new object[] { strDisplay, intValue });
                    arrayReliability.Add(intValue);
                }
            }

            cbxReliability.DataSource = dtbReliability;
            cbxReliability.ValueMember = "Value";
            cbxReliability.DisplayMember = "Display";
            // Falls back to 0 unless the stored Reliability is one of the offered values; a stored
            // value from a table row whose column 10 is not "1" is therefore shown as 0.
            cbxReliability.Value = 0;
            if (arrayReliability.Contains(bacnetIPMultiStateValueDataList[selectIndex].Reliability))
            {
                cbxReliability.Value = bacnetIPMultiStateValueDataList[selectIndex].Reliability;
            }

            /********************** OutofService **********************/
            dgvBACnetMultiStateValue.Rows[PropIndexOutofService].Cells[ColFixedValIndex] = new DataGridViewComboBoxCell();
            DataGridViewComboBoxCell cbxOutofService = (DataGridViewComboBoxCell)dgvBACnetMultiStateValue.Rows[PropIndexOutofService].Cells[ColFixedValIndex];
            cbxOutofService.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            // Item order matters: SelectedIndexChanged maps index 0 to false and any other index
            // to true.
            cbxOutofService.Items.Add("FALSE");
            cbxOutofService.Items.Add("TRUE");
            if (!bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service)
            {
                cbxOutofService.Value = "FALSE";
            }
            else
            {
                cbxOutofService.Value = "TRUE";
            }

            /********************** Relinquish_Default  **********************/
            dgvBACnetMultiStateValue.Rows[PropIndexRelinquishDefault].Cells[ColFixedValIndex] = new DataGridViewNumericUpDownCell();
            // Numeric cell limited to whole numbers from 1 to 32 in steps of 1; the item's
            // Relinquish_Default is assigned as it is.
            DataGridViewNumericUpDownCell ntxRelinquishDefault = (DataGridViewNumericUpDownCell)dgvBACnetMultiStateValue.Rows[PropIndexRelinquishDefault].Cells[ColFixedValIndex];
            ntxRelinquishDefault.DataGridViewNumericUpDownCellDispIndex(false);
            ntxRelinquishDefault.Minimum = 1;
            ntxRelinquishDefault.Maximum = 32;
            ntxRelinquishDefault.DecimalPlaces = 0;
            ntxRelinquishDefault.Value = bacnetIPMultiStateValueDataList[selectIndex].Relinquish_Default;
            ntxRelinquishDefault.Increment = 1;

            /********************** Number_of_States  **********************/
            dgvBACnetMultiStateValue.Rows[PropIndexNumberofStates].Cells[ColFixedValIndex] = new DataGridViewNumericUpDownCell();
            // Number_of_States uses the same 1 to 32 range; CellContentClick reads this cell's
            // Maximum as the largest State_Text count the dialog may return.
            DataGridViewNumericUpDownCell ntxNumberofStates = (DataGridViewNumericUpDownCell)dgvBACnetMultiStateValue.Rows[PropIndexNumberofStates].Cells[ColFixedValIndex];
            ntxNumberofStates.DataGridViewNumericUpDownCellDispIndex(false);
            ntxNumberofStates.Minimum = 1;
            ntxNumberofStates.Maximum = 32;
            ntxNumberofStates.DecimalPlaces = 0;
            ntxNumberofStates.Value = bacnetIPMultiStateValueDataList[selectIndex].Number_Of_States;
            ntxNumberofStates.Increment = 1;

            /********************** State_Text  **********************/
            dgvBACnetMultiStateValue.Rows[PropIndexStateText].Cells[ColFixedValIndex] = new DataGridViewButtonCell();
            DataGridViewButtonCell bntStateText = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[PropIndexStateText].Cells[ColFixedValIndex];

            // The label counts the State_Text entries, not Number_Of_States: 1 entry gives "1
            // state" and 3 give "3 states". updValueNoteOfStateText builds the same label after
            // later edits.
            var intLenStr = (ushort)bacnetIPMultiStateValueDataList[selectIndex].State_Text.Length;
            if (intLenStr == 1)
            {
                bntStateText.Value = intLenStr.ToString() + " state";
            }
            else
            {
                bntStateText.Value = intLenStr.ToString() + " states";
            }

            /********************** PresentValue_Device **********************/
            dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColDeviceIndex] = new DataGridViewButtonCell();
            // The Present_Value device is a button showing the tag name for the stored device;
            // clicking it opens the Present_Value dialog.
            DataGridViewButtonCell bntPresentValue = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColDeviceIndex];
            if (bntPresentValue != null)
            {
                if (bacnetIPMultiStateValueDataList[selectIndex].Present_Value_Device != null)
                {
                    bntPresentValue.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR,bacnetIPMultiStateValueDataList[selectIndex].Present_Value_Device);
                }
                else
                {
                    bntPresentValue.Value = "";
                }

                // A disabled button is drawn flat and silver on silver, hiding its text;
                // CellContentClick also ignores clicks while Present_Value_usedevice is false.
                if (bacnetIPMultiStateValueDataList[selectIndex].Present_Value_usedevice)
                {
                    bntPresentValue.Style.BackColor = Color.Empty;
                    bntPresentValue.Style.ForeColor = Color.Empty;
                    bntPresentValue.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else
                {
                    bntPresentValue.Style.BackColor = Color.Silver;
                    bntPresentValue.Style.ForeColor = Color.Silver;
                    bntPresentValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                }
            }
            /********************** StatusFlags_Device **********************/
            if (bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_Device != null)
            {
                // Device cells show the tag name converted from the stored device; the change
                // handler converts the shown text back before storing it.
                dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_Device);
            }
            else
            {
                dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColDeviceIndex].Value = "";
            }
            /********************** Reliability_Device **********************/
            if (bacnetIPMultiStateValueDataList[selectIndex].Reliability_Device != null)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexRelibility].Cells[ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, bacnetIPMultiStateValueDataList[selectIndex].Reliability_Device);
            }
            else
            {
                dgvBACnetMultiStateValue.Rows[PropIndexRelibility].Cells[ColDeviceIndex].Value = "";
            }
            /********************** Out_Of_Service_Device **********************/
            if (bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_Device != null)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexOutofService].Cells[ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_Device);
            }
            else
            {
                dgvBACnetMultiStateValue.Rows[PropIndexOutofService].Cells[ColDeviceIndex].Value = "";
            }

            string strTagName = BACNetManager.Instance.GetXMLResource("BACNET_UNAVAILABLE_0", "");//"使用しない"

            //Property
            ColumnDisable(PropIndexObjID, false);
            // With false, ColumnDisable locks only the device cell; here the name, description,
            // Relinquish_Default, Number_of_States and State_Text stay editable in the fixed
            // column, and the identifier button stays clickable.
            ColumnDisable(PropIndexObjName, false);
            ColumnDisable(PropIndexObjType, true);
            // Present_Value has no fixed value to enter; its selection colour is silver too, so
            // the cell stays grey when selected.
            dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;
            dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColFixedValIndex].Style.SelectionBackColor = Color.Silver;
            ColumnDisable(PropIndexDescription, false);
            // Device cells for the three switchable rows are locked only when their usedevice flag
            // is off; SelectedIndexChanged locks or unlocks them later.
            if (!bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_usedevice)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColDeviceIndex].ReadOnly = true;
                dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
            }
            dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].ReadOnly = true;
            dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;
            dgvBACnetMultiStateValue.Rows[PropIndexStatusFlag].Cells[ColFixedValIndex].Style.SelectionBackColor = Color.Silver;
            ColumnDisable(PropIndexEventState, true);
            if (!bacnetIPMultiStateValueDataList[selectIndex].Reliability_usedevice)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexRelibility].Cells[ColDeviceIndex].ReadOnly = true;
                dgvBACnetMultiStateValue.Rows[PropIndexRelibility].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
            }
            if (!bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_usedevice)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexOutofService].Cells[ColDeviceIndex].ReadOnly = true;
                dgvBACnetMultiStateValue.Rows[PropIndexOutofService].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
            }
            // Priority_Array and Current_Command_Priority are locked in both the device and
            // fixed-value columns.
            ColumnDisable(PropIndexPriorityArray, true);
            ColumnDisable(PropIndexRelinquishDefault, false);
            ColumnDisable(PropIndexNumberofStates, false);
            ColumnDisable(PropIndexStateText, false);
            ColumnDisable(PropCurrentCommandPriority, true);
            //Note
            for (int i = 0; i < PropertyCnt; i++)
            {
                // Note cells are output only; SetDataNoteCell and updValueNoteOfStateText write
                // them in code.
                dgvBACnetMultiStateValue.Rows[i].Cells[ColNoteIndex].ReadOnly = true;
                dgvBACnetMultiStateValue.Rows[i].Cells[ColNoteIndex].Style.BackColor = Color.Silver;
            }

            /******************** Tagname edit tool **********************/
            for (int i = 0; i < PropertyCnt; i++)
            {
                // Every row gets a button in column 4, but only the three switchable rows show
                // "..."; the rest are flat and silver with no text, and CellClick ignores them.
                dgvBACnetMultiStateValue.Rows[i].Cells[ColBtnTagName] = new DataGridViewButtonCell();
                DataGridViewButtonCell btnDeviceTagName = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[i].Cells[ColBtnTagName];

                // Button style follows the same usedevice flag that locks the device cell, so
                // after SetData a silver button pairs with a read-only device cell.
                if (i == PropIndexStatusFlag || i == PropIndexRelibility || i == PropIndexOutofService)
                {
                    btnDeviceTagName.Value = "...";
                    if (i == PropIndexStatusFlag)
                    {
                        if (!bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_usedevice)
                        {
                            btnDeviceTagName.Style.BackColor = Color.Silver;
                            btnDeviceTagName.Style.ForeColor = Color.Silver;
                            btnDeviceTagName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        }
                        else
                        {
                            btnDeviceTagName.Style.BackColor = Color.Empty;
                            btnDeviceTagName.Style.ForeColor = Color.Empty;
                            btnDeviceTagName.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                    }
                    else if (i == PropIndexRelibility)
                    {
                        if (!bacnetIPMultiStateValueDataList[selectIndex].Reliability_usedevice)
                        {
                            btnDeviceTagName.Style.BackColor = Color.Silver;
                            btnDeviceTagName.Style.ForeColor = Color.Silver;
                            btnDeviceTagName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        }
                        else
                        {
                            btnDeviceTagName.Style.BackColor = Color.Empty;
                            btnDeviceTagName.Style.ForeColor = Color.Empty;
                            btnDeviceTagName.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                    }
                    else if (i == PropIndexOutofService)
                    {
                        if (!bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_usedevice)
                        {
                            btnDeviceTagName.Style.BackColor = Color.Silver;
                            btnDeviceTagName.Style.ForeColor = Color.Silver;
                            btnDeviceTagName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        }
                        else
                        {
                            btnDeviceTagName.Style.BackColor = Color.Empty;
                            btnDeviceTagName.Style.ForeColor = Color.Empty;
                            btnDeviceTagName.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                    }
                }
                else
                {
                    btnDeviceTagName.Style.BackColor = Color.Silver;
                    btnDeviceTagName.Style.ForeColor = Color.Silver;
                    btnDeviceTagName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                }
            }

            /****************** Node ***********************************/
            SetDataNoteCell();
        }
        
        /// <summary>
        /// Locks a row's device cell and writes the localized "unavailable" text into it; the text
        /// is looked up on each call. With withFixedVal true, the fixed-value cell is locked and
        /// greyed as well.
        /// </summary>
        private void ColumnDisable(int index, bool withFixedVal)
        {
            string strTagName = BACNetManager.Instance.GetXMLResource("BACNET_UNAVAILABLE_0", "");//"使用しない"

            dgvBACnetMultiStateValue.Rows[index].Cells[ColDeviceIndex].ReadOnly = true;
            dgvBACnetMultiStateValue.Rows[index].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
            // This write raises CellValueChanged for the device column; the handler stores nothing
            // for the rows passed here, since its switch covers only rows 5, 7 and 8, but it still
            // raises this control's event.
            dgvBACnetMultiStateValue.Rows[index].Cells[ColDeviceIndex].Value = strTagName;
            if (withFixedVal)
            {
                dgvBACnetMultiStateValue.Rows[index].Cells[ColFixedValIndex].ReadOnly = true;
                dgvBACnetMultiStateValue.Rows[index].Cells[ColFixedValIndex].Style.BackColor = Color.Silver;
            }
        }

        /// <summary>
        /// Writes the Present_Value note describing the addresses the device and top device take
        /// up, and clears it in every other case. Called by SetData, after the Present_Value dialog
        /// and after each type-combo change.
        /// </summary>
        public void SetDataNoteCell()
        {
            string strOccupiedDevice = BACNetManager.Instance.GetXMLResource("BACNET_OCCUPIED_ADDRESS_0", "");//コントロールアドレス{0}が占有アドレス{1}を、表示アドレス{2}が占有アドレス{3}を使用します。

            //Present_Value
            if (bacnetIPMultiStateValueDataList[selectIndex].Present_Value_usedevice)
            {
                string strDevice = bacnetIPMultiStateValueDataList[selectIndex].Present_Value_Device;
                // The device is checked with a static validator on the Present_Value dialog class,
                // with -1 and 1 passed as they stand; if the check fails, the note is cleared.
                bool isValidDevice = BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1, GartaVan.Constants.BACnet_DataType.MultiStateValue, strDevice, 1);
                if (isValidDevice)
                {
                    string temp = bacnetIPMultiStateValueDataList[selectIndex].Present_Value_Device;
                    string strConvertAddr = string.Empty;
                    // On HGxG V machines the address is moved into WindLDR form, incremented by
                    // one and converted back to NV4 form; other machines use IncreaseDeviceAddress
                    // directly. Either way strConvertAddr is the address one step past the stored
                    // device.
                    bool isHGxG_V_type = CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType);
                    if (isHGxG_V_type)
                    {
                        temp = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(temp, false);
                        strConvertAddr = BACNetManager.Instance.IncrementOperand(temp, 1);
                        strConvertAddr = BACNetManager.Instance.ConvertAllocationNumberToNV4(strConvertAddr);
                    }
                    else
                    {
                        strConvertAddr = BACNetManager.Instance.IncreaseDeviceAddress(temp, 1, true, true);
                    }

                    string strConvertTop = "";
                    // The top device's incremented address is computed only when a top device is
                    // set; otherwise argument 3 stays an empty string.
                    if (!String.IsNullOrEmpty(bacnetIPMultiStateValueDataList[selectIndex].Present_Value_TopDevice))
                    {
                        temp = bacnetIPMultiStateValueDataList[selectIndex].Present_Value_TopDevice;
                        if (isHGxG_V_type)
                        {
                            temp = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(temp, false);
                            strConvertTop = BACNetManager.Instance.IncrementOperand(temp, 1);
                            strConvertTop = BACNetManager.Instance.ConvertAllocationNumberToNV4(strConvertTop);
                        }
                        else
                        {
                            strConvertTop = BACNetManager.Instance.IncreaseDeviceAddress(temp, 1, true, true);
                        }
                    }
                    // The resource string takes four arguments: the control device's display
                    // range, its incremented address, the top device's display range and its
                    // incremented address.
                    string strResult = string.Format(strOccupiedDevice, BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(bacnetIPMultiStateValueDataList[selectIndex].Present_Value_Device), strConvertAddr, BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(bacnetIPMultiStateValueDataList[selectIndex].Present_Value_TopDevice), strConvertTop);
                    dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColNoteIndex].Value = strResult;
                }
                else
                {
                    dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColNoteIndex].Value = "";
                }
            }
            else
            {
                dgvBACnetMultiStateValue.Rows[PropIndexPresentValue].Cells[ColNoteIndex].Value = "";
            }
        }

        /// <summary>
        /// Copies an edited fixed-value or device cell into the current item and then raises this
        /// control's CellValueChanged; other columns are ignored here, and type-combo choices are
        /// handled by dataGridViewComboBox_SelectedIndexChanged. Assignments made in SetData and
        /// after the dialogs also pass through here.
        /// </summary>
        private void dgvBACnetMultiStateValue_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColFixedValIndex)
            {
                switch (e.RowIndex)
                {
                    /* Object Identifier */
                    case 0:
                        // Null cells are stored as empty strings, never as null.
                        if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Object_Identifier = dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Object_Identifier = "";
                        }
                        break;

                    /******************** Object Name *********************/
                    case 1:
                        if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Object_Name = dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Object_Name = "";
                        }
                        break;

                    /******************** Object Type *********************/
                    case 2:
                        if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            // The Object_Type row is locked by ColumnDisable, so this case runs
                            // only on code assignments such as the one in SetData.
                            bacnetIPMultiStateValueDataList[selectIndex].Object_Type = dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Object_Type = "";
                        }
                        break;

                    /******************** Description *********************/
                    case 4:
                        if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Description = dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Description = "";
                        }
                        break;

                    /******************** Relinquish_Default *********************/
                    case PropIndexRelinquishDefault:
                        // ushort.Parse reads the cell's text; the numeric cell's 1 to 32 range
                        // keeps it within ushort, while a null value throws on ToString.
                        bacnetIPMultiStateValueDataList[selectIndex].Relinquish_Default = ushort.Parse(dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                        break;

                    /******************** Number_of_States and ansync with State_text *********************/
                    case PropIndexNumberofStates:
                        // Changing the count resizes State_Text to match: with 3 texts, a new
                        // count of 5 gives 5 entries whose two new ones are "", and a count of 2
                        // drops the third text. The count label and note are redrawn afterwards.
                        bacnetIPMultiStateValueDataList[selectIndex].Number_Of_States = ushort.Parse(dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                        var tempNumberOfStates = bacnetIPMultiStateValueDataList[selectIndex].Number_Of_States;
                        var listStateTest = bacnetIPMultiStateValueDataList[selectIndex].State_Text;
                        // Array.Resize replaces the local array, so the item sees the result only
                        // through the assignment below; a null State_Text becomes an array of
                        // empty strings.
                        Array.Resize(ref listStateTest, tempNumberOfStates);
                        for (int i = 0; i < listStateTest.Length; i++)
                        {
                            if (listStateTest[i] == null)
                                listStateTest[i] = string.Empty;
                        }
                        bacnetIPMultiStateValueDataList[selectIndex].State_Text = listStateTest;
                        updValueNoteOfStateText(listStateTest);
                        break;

                    // Present_Value has no fixed value, so nothing is stored, but the event below
                    // is still raised.
                    case PropIndexPresentValue:
                        break;
                }
                if (CellValueChanged != null)
                {
                    CellValueChanged(this, e);
                }
            }
            else if (e.ColumnIndex == ColDeviceIndex)
            {
                // Device-column edits for the three switchable rows; the cell holds a tag name or
                // address typed by the user, chosen in the tag editor or rewritten by CellEndEdit.
                switch (e.RowIndex)
                {
                    /******************** StatusFlags *********************/
                    case PropIndexStatusFlag:
                        if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            string strStatusFlag_Device = dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            // On HGxG V machines the text is turned into an NV4 allocation number,
                            // written back into the cell and stored; writing the cell raises this
                            // handler again with the converted text. Other machines store the
                            // result of GetDeviceDataString and leave the cell as it is.
                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                            {
                                strStatusFlag_Device = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, strStatusFlag_Device);
                                strStatusFlag_Device = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strStatusFlag_Device);
                                dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strStatusFlag_Device;
                                bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_Device = strStatusFlag_Device;
                            }
                            else
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_Device = GetDeviceDataString(strStatusFlag_Device);
                            }
                        }
                        else
                        {
                            // A null cell clears the stored device to an empty string.
                            bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_Device = "";
                        }
                        break;

                    /******************** Reliability *********************/
                    case PropIndexRelibility:
                        if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            string strReliability_Device = dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                            {
                                strReliability_Device = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, strReliability_Device);
                                strReliability_Device = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strReliability_Device);
                                dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strReliability_Device;
                                bacnetIPMultiStateValueDataList[selectIndex].Reliability_Device = strReliability_Device;
                            }
                            else
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Reliability_Device = GetDeviceDataString(strReliability_Device);
                            }
                        }
                        else
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Reliability_Device = "";
                        }
                        break;

                    /******************** OutOfService *********************/
                    case PropIndexOutofService:
                        if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            string strOutOfService_Device = dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                            {
                                strOutOfService_Device = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, strOutOfService_Device);
                                strOutOfService_Device = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strOutOfService_Device);
                                dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strOutOfService_Device;
                                bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_Device = strOutOfService_Device;
                            }
                            else
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_Device = GetDeviceDataString(strOutOfService_Device);
                            }
                        }
                        else
                        {
                            bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_Device = "";
                        }
                        break;
                }
                if (CellValueChanged != null)
                {
                    CellValueChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Column 0 is also read-only in the designer; cancelling here blocks edits to property
        /// names even if that flag is changed.
        /// </summary>
        private void dgvBACnetMultiStateValue_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles clicks on button cells: row 0's object identifier, row 3's Present_Value device
        /// and row 10's State_Text. Header clicks (row -1) return before Rows is indexed.
        /// </summary>
        private void dgvBACnetMultiStateValue_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex == -1)
            {
                return;
            }
            if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
            {
                // The literals 0, 2 and 3 used in these tests equal PropIndexObjID,
                // ColFixedValIndex and PropIndexPresentValue.
                if (e.RowIndex == 0 && e.ColumnIndex == 2)
                {//Object_ID
                    // Type 9 and list index 0 are passed to BACnetIPAddObject as they stand; the
                    // shared list goes in the last argument, with the other object lists null.
                    int objType = 9;
                    int dataList = 0;
                    BACnetIPAddObject objForm = new BACnetIPAddObject((GartaVan.Constants.BACnet_DataType)objType, dataList, true);

                    objForm.Property(bacnetIPBaseData, null, null, null, null, null, null, null, null, bacnetIPMultiStateValueDataList);

                    if (objForm.ShowDialog(this) != DialogResult.OK)
                    {
                        objForm.Dispose();
                        return;
                    }
                    
                    int objID = objForm.ObjID;

                    objForm.Dispose();

                    // The identifier is "MV_" followed by the chosen number, so 12 gives "MV_12".
                    bacnetIPMultiStateValueDataList[selectIndex].Object_Identifier = "MV_" + objID;

                    // Setting the cell value re-enters the change handler for row 0, which stores
                    // the same string again and raises CellValueChanged.
                    DataGridViewButtonCell btnCell = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[PropIndexObjID].Cells[ColFixedValIndex];
                    if (btnCell != null)
                    {
                        btnCell.Value = bacnetIPMultiStateValueDataList[selectIndex].Object_Identifier;
                    }

                    // RefreshEvent is invoked directly, so it needs a subscriber before this
                    // dialog can succeed; the new identifier is passed as sender.
                    RefreshEvent(bacnetIPMultiStateValueDataList[selectIndex].Object_Identifier, new System.EventArgs());
                }
                //Present_Value
                else if (e.RowIndex == 3 && e.ColumnIndex == ColDeviceIndex)
                {
                    // Clicks are ignored while Present_Value_usedevice is false, matching the
                    // silver flat button drawn by SetData.
                    if (!bacnetIPMultiStateValueDataList[selectIndex].Present_Value_usedevice)
                    {
                        return;
                    }
                    BACnetIPPresentValueForm form = new BACnetIPPresentValueForm();
                    form.ObjType = GartaVan.Constants.BACnet_DataType.MultiStateValue;
                    form.Device = bacnetIPMultiStateValueDataList[selectIndex].Present_Value_Device;
                    form.TopDevice = bacnetIPMultiStateValueDataList[selectIndex].Present_Value_TopDevice;
                    form.ConvType = CONVERSIONTYPE.NoConversion;
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        form.Dispose();
                        return;
                    }
                    // Device and top device are taken from the dialog only on OK; the cell then
                    // shows the new tag name and the note is rebuilt for the new addresses.
                    bacnetIPMultiStateValueDataList[selectIndex].Present_Value_Device = form.Device;
                    bacnetIPMultiStateValueDataList[selectIndex].Present_Value_TopDevice = form.TopDevice;
                    
                    DataGridViewButtonCell btnCell = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (btnCell != null)
                    {
                        btnCell.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR,bacnetIPMultiStateValueDataList[selectIndex].Present_Value_Device);
                    }
                    form.Dispose();

                    SetDataNoteCell();
                }
                //State_text
                else if (e.RowIndex == PropIndexStateText && e.ColumnIndex == 2)
                {
                    // Row 9, column 2 is the Number_of_States cell; its Maximum (32 from SetData)
                    // and a string length of 64 are passed to the dialog together with the current
                    // texts and 1.
                    DataGridViewNumericUpDownCell Cbx = (DataGridViewNumericUpDownCell)dgvBACnetMultiStateValue.Rows[9].Cells[2];
                    ushort numOfState = (ushort)Cbx.Maximum;
                    ushort numMaxStringLen = 64;
                    string[] strArr = bacnetIPMultiStateValueDataList[selectIndex].State_Text;
                    BACnetIPStringArrayForm form = new BACnetIPStringArrayForm(strArr, 1, numOfState, numMaxStringLen);
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        form.Dispose();
                        return;
                    }
                    // The dialog's array replaces State_Text and Number_of_States follows its
                    // length, so 4 texts set the count to 4.
                    strArr = form.strArr;
                    form.Dispose();
                    updValueNoteOfStateText(strArr);
                    // State_Text must be stored before Cbx.Value is set, because that assignment
                    // runs the change handler for row 9, which resizes the stored State_Text to
                    // the new count; with the old array still stored it would pad or cut the wrong
                    // texts.
                    bacnetIPMultiStateValueDataList[selectIndex].State_Text = strArr;
                    Cbx.Value = (ushort)(strArr.Length);
                    // The change handler has already stored this same count; the direct assignment
                    // repeats it.
                    bacnetIPMultiStateValueDataList[selectIndex].Number_Of_States = (ushort)(strArr.Length);
                }
            }
        }
        /// <summary>
        /// Ctrl+A selects all text in a device-cell text box while it is shown; any other key, or
        /// Ctrl+A elsewhere, goes to normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.A))
            {
                if (tb != null && tb.Visible == true)
                {
                    tb.SelectAll();
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The grid reuses its editing controls, so the combo handler is added on each edit and
        /// removed in CellEndEdit; without that removal one selection change would run the handler
        /// once for every earlier edit.
        /// </summary>
        private void dgvBACnetMultiStateValue_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                cmbType = (DataGridViewComboBoxEditingControl)e.Control;
                cmbType.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
            }
            // Only device-column text boxes get autocomplete and are remembered for Ctrl+A.
            if (e.Control is TextBox)
            {
                if (dgvBACnetMultiStateValue.CurrentCell.ColumnIndex == ColDeviceIndex)
                {
                    tb = (TextBox)e.Control;
                    BACNetManager.Instance.SetAutoCompleteCustomSource(tb);
                }
            }
        }

        /// <summary>
        /// Applies a combo choice as soon as the selection changes rather than when the edit ends.
        /// In the fixed-value column it sets Reliability or Out_Of_Service; in any other column,
        /// here the type column, index 0 locks the row's device cell and clears its usedevice flag,
        /// and any other index unlocks it and sets the flag.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType != null)
            {
                if (this.dgvBACnetMultiStateValue.CurrentCell.ColumnIndex == ColFixedValIndex)
                {
                    switch (this.dgvBACnetMultiStateValue.CurrentCell.RowIndex)
                    {
                        case PropIndexRelibility:
                            if (cmbType.SelectedValue != null)
                            {
                                // A SelectedValue that is null or not an int leaves Reliability
                                // unchanged.
                                if (cmbType.SelectedValue is int)
                                {
                                    var value = (int)cmbType.SelectedValue;
                                    bacnetIPMultiStateValueDataList[selectIndex].Reliability = value;
                                }
                            }
                            break;
                        case PropIndexOutofService:
                            // Index 0 is "FALSE" and index 1 "TRUE", in the order SetData added
                            // them.
                            if (cmbType.SelectedIndex == 0)
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service = false;
                            }
                            else
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service = true;
                            }
                            break;
                    }
                }
                else
                {
                    // Index 0 is the disable text added first in SetData; an enabled device cell
                    // is turned white and editable.
                    if (cmbType.SelectedIndex == 0)
                    {
                        this.dgvBACnetMultiStateValue.Rows[this.dgvBACnetMultiStateValue.CurrentCell.RowIndex].Cells[ColDeviceIndex].ReadOnly = true;
                        this.dgvBACnetMultiStateValue.Rows[this.dgvBACnetMultiStateValue.CurrentCell.RowIndex].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
                    }
                    else
                    {
                        this.dgvBACnetMultiStateValue.Rows[this.dgvBACnetMultiStateValue.CurrentCell.RowIndex].Cells[ColDeviceIndex].ReadOnly = false;
                        this.dgvBACnetMultiStateValue.Rows[this.dgvBACnetMultiStateValue.CurrentCell.RowIndex].Cells[ColDeviceIndex].Style.BackColor = Color.White;
                    }
                    DataGridViewButtonCell bntCell = null;

                    switch (this.dgvBACnetMultiStateValue.CurrentCell.RowIndex)
                    {
                        // Each switchable row updates its usedevice flag and restyles its "..."
                        // button as SetData does, so the drawing matches the ReadOnly test in
                        // CellClick.
                        case PropIndexStatusFlag:
                            bntCell = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[this.dgvBACnetMultiStateValue.CurrentCell.RowIndex].Cells[ColBtnTagName];

                            if (cmbType.SelectedIndex == 0)
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_usedevice = false;
                                if (bntCell != null)
                                {
                                    bntCell.Style.BackColor = Color.Silver;
                                    bntCell.Style.ForeColor = Color.Silver;
                                    bntCell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                }
                            }
                            else
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Status_Flags_usedevice = true;
                                if (bntCell != null)
                                {
                                    bntCell.Style.BackColor = Color.Empty;
                                    bntCell.Style.ForeColor = Color.Empty;
                                    bntCell.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                }
                            }
                            break;

                        case PropIndexRelibility:
                            bntCell = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[this.dgvBACnetMultiStateValue.CurrentCell.RowIndex].Cells[ColBtnTagName];
                            if (cmbType.SelectedIndex == 0)
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Reliability_usedevice = false;
                                if (bntCell != null)
                                {
                                    bntCell.Style.BackColor = Color.Silver;
                                    bntCell.Style.ForeColor = Color.Silver;
                                    bntCell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                }
                            }
                            else
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Reliability_usedevice = true;
                                if (bntCell != null)
                                {
                                    bntCell.Style.BackColor = Color.Empty;
                                    bntCell.Style.ForeColor = Color.Empty;
                                    bntCell.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                }
                            }
                            break;

                        case PropIndexOutofService:
                            bntCell = (DataGridViewButtonCell)dgvBACnetMultiStateValue.Rows[this.dgvBACnetMultiStateValue.CurrentCell.RowIndex].Cells[ColBtnTagName];
                            if (cmbType.SelectedIndex == 0)
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_usedevice = false;
                                if (bntCell != null)
                                {
                                    bntCell.Style.BackColor = Color.Silver;
                                    bntCell.Style.ForeColor = Color.Silver;
                                    bntCell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                                }
                            }
                            else
                            {
                                bacnetIPMultiStateValueDataList[selectIndex].Out_Of_Service_usedevice = true;
                                if (bntCell != null)
                                {
                                    bntCell.Style.BackColor = Color.Empty;
                                    bntCell.Style.ForeColor = Color.Empty;
                                    bntCell.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                }
                            }
                            break;
                    }
                }
                // Runs after every combo change, though the note depends only on the Present_Value
                // settings.
                SetDataNoteCell();
            }
        }

        /// <summary>
        /// Rewrites what was typed in a device cell into tag-name form, then detaches the combo
        /// handler added in EditingControlShowing.
        /// </summary>
        private void dgvBACnetMultiStateValue_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColDeviceIndex)
            {
                if ((e.RowIndex == PropIndexStatusFlag) || (e.RowIndex == PropIndexRelibility) || (e.RowIndex == PropIndexOutofService))
                {
                    if (dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        string strResult = dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        // Off HGxG V machines the text is first resolved by GetDeviceDataString
                        // and converted to a tag name; the result is converted again on every
                        // machine, and writing it back runs the change handler, which stores the
                        // device.
                        if (!CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                        {
                            strResult = GetDeviceDataString(strResult);
                            strResult = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, strResult);
                        }
                        dgvBACnetMultiStateValue.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, strResult);
                    }
                }
            }

            // The handler is detached only when the edit ends in the type or fixed-value column.
            if (this.dgvBACnetMultiStateValue.CurrentCell.ColumnIndex != ColTypeIndex && this.dgvBACnetMultiStateValue.CurrentCell.ColumnIndex != ColFixedValIndex)
            {
                return;
            }
            // No combo was shown in this edit, so there is nothing to detach.
            if (null == cmbType)
            {
                return;
            }
            // A new delegate for the same method and target compares equal, so this removes the
            // subscription added earlier.
            cmbType.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
            cmbType = null;
        }

        /// <summary>
        /// Moves focus to the cell tied to a property named in an error, so the user lands where
        /// that value is entered; names not listed do nothing. The grid indexer takes the column
        /// first, then the row.
        /// </summary>
        public void ErrorFocusChange(string PropertyName, int? columnIndex)
        {
            if (PropertyName == "Object_Name")
            {
                this.dgvBACnetMultiStateValue.Focus();
                this.dgvBACnetMultiStateValue.CurrentCell = dgvBACnetMultiStateValue[2, 1]; //1行目2列目にカレントセルを変更する
            }
            else if (PropertyName == "Description")
            {
                this.dgvBACnetMultiStateValue.Focus();
                this.dgvBACnetMultiStateValue.CurrentCell = dgvBACnetMultiStateValue[2, 4]; //4行目2列目にカレントセルを変更する
            }
            else if (PropertyName == "Present_Value")
            {
                this.dgvBACnetMultiStateValue.Focus();
                this.dgvBACnetMultiStateValue.CurrentCell = dgvBACnetMultiStateValue[3, 3]; //3行目3列目にカレントセルを変更する
            }
            else if (PropertyName == "Status_Flags")
            {
                this.dgvBACnetMultiStateValue.Focus();
                this.dgvBACnetMultiStateValue.CurrentCell = dgvBACnetMultiStateValue[3, 5]; //5行目3列目にカレントセルを変更する
            }
            else if (PropertyName == "Reliability")
            {
                this.dgvBACnetMultiStateValue.Focus();
                this.dgvBACnetMultiStateValue.CurrentCell = dgvBACnetMultiStateValue[3, 7]; //7行目3列目にカレントセルを変更する
            }
            else if (PropertyName == "Relinquish_Default")
            {
                this.dgvBACnetMultiStateValue.Focus();
                this.dgvBACnetMultiStateValue.CurrentCell = dgvBACnetMultiStateValue[2, 12]; //12行目2列目にカレントセルを変更する
            }
            else if (PropertyName == "Out_Of_Service")
            {
                this.dgvBACnetMultiStateValue.Focus();
                this.dgvBACnetMultiStateValue.CurrentCell = dgvBACnetMultiStateValue[3, 8]; //8行目3列目にカレントセルを変更する
            }
            else if (PropertyName == "State_Text")
            {
                this.dgvBACnetMultiStateValue.Focus();
                // For State_Text the caller may choose the column of row 10; without one, the
                // device column 3 is used.
                int columnNumber = columnIndex == null ? 3 : (int)columnIndex;
                this.dgvBACnetMultiStateValue.CurrentCell = dgvBACnetMultiStateValue[columnNumber, 10];
            }
        }

        /// <summary>
        /// データを文字列に変更
        /// </summary>
        /// <param name="strdevice"></param>
        /// <returns></returns>
        private string GetDeviceDataString(string strdevice)
        {
            // Resolves a device text to an allocation number, or to what the symbol table gives
            // for a tag name. If started from WindLDR with no symbol table, if the text is longer
            // than 20 characters, or if the lookup finds nothing, the input is returned unchanged.
            object gTable = null;
            if (BACNetManager.Instance.StartingType == StartType.WindLDR)
            {
                gTable = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1);
                if (gTable == null)
                {
                    return strdevice;
                }
            }
            
            string strTemp = strdevice;
            if (strTemp.Length > 20)
            {
                return strdevice;
            }
            string strAllocationNumber = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(strTemp);
            // The converter returning "0" makes the text be looked up as a tag name instead;
            // gTable is still null here unless StartingType is WindLDR.
            if (strAllocationNumber == "0")
            {
                string strTagName = BACNetManager.Instance.GetAllocationNumber(gTable, strTemp);
                if (String.IsNullOrEmpty(strTagName))
                {
                    return strdevice;
                }
                return strTagName;
            }
            return strAllocationNumber;
        }

        /// <summary>
        /// Clicks on column 4 of rows 5, 7 and 8 open the tag editor, but only while that row's
        /// device cell is editable, that is, while its type is enabled.
        /// </summary>
        private void dgvBACnetMultiStateValue_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColBtnTagName && e.RowIndex >= 0)
            {
                if (e.RowIndex == PropIndexStatusFlag || e.RowIndex == PropIndexRelibility || e.RowIndex == PropIndexOutofService)
                {
                    /* tag name editor */
                    currentGridRow = e.RowIndex;
                    if (dgvBACnetMultiStateValue.Rows[currentGridRow].Cells[ColDeviceIndex].ReadOnly == false)
                    {
                        btnTagNameEditor_Click(sender, e);
                    }
                }
            }

        }

        /// <summary>
        /// Opens the tag editor for currentGridRow and writes the chosen tag into its device cell,
        /// which runs the change handler and stores it. Status_Flags and Reliability ask for word
        /// devices and Out_Of_Service for bit devices, including control devices when
        /// IsIncludingControlDeviceForNV4 returns true.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            string strOldValue = string.Empty;

            NVDeviceTypeOfUniversalComProtocol dataType = NVDeviceTypeOfUniversalComProtocol.ALL;
            bool isIncludingControlDevice = BACNetManager.Instance.IsIncludingControlDeviceForNV4();
            if (currentGridRow == PropIndexStatusFlag || currentGridRow == PropIndexRelibility)
            {
                dataType = (isIncludingControlDevice) ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
            }
            else
            {
                dataType = (isIncludingControlDevice) ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : NVDeviceTypeOfUniversalComProtocol.InternalBit;
            }

            strOldValue = BACNetManager.Instance.GetTCEDialogDevice(dgvBACnetMultiStateValue.Rows[currentGridRow].Cells[ColDeviceIndex].Value == null ? string.Empty : dgvBACnetMultiStateValue.Rows[currentGridRow].Cells[ColDeviceIndex].Value.ToString());
            BACNetManager.Instance.ToShowTagEditor(this, BACNetManager.Instance.TagManagerWLR, -1, dataType, ref strOldValue);
            // An empty result from the editor leaves the device cell as it was.
            if (!string.IsNullOrEmpty(strOldValue))
            {
                dgvBACnetMultiStateValue.Rows[currentGridRow].Cells[ColDeviceIndex].Value = strOldValue;
            }
        }

        /// <summary>
        /// Redraws the State_Text count label and writes the texts, joined by ", ", into the note
        /// cell of row 10: {"Off","On","Auto"} gives "3 states" and "Off, On, Auto", and an empty
        /// array gives "0 states" with an empty note.
        /// </summary>
        private void updValueNoteOfStateText(string[] strArrStateText)
        {
            var intLenStr = (ushort)strArrStateText.Length;

            if (intLenStr == 1)
            {
                dgvBACnetMultiStateValue.Rows[PropIndexStateText].Cells[ColFixedValIndex].Value = intLenStr.ToString() + " state";
            }
            else
            {
                dgvBACnetMultiStateValue.Rows[PropIndexStateText].Cells[ColFixedValIndex].Value = intLenStr.ToString() + " states";
            }

            // Row 10, column 5 are PropIndexStateText and ColNoteIndex. SetData does not call this
            // method, so this note stays empty until Number_of_States or State_Text is changed.
            dgvBACnetMultiStateValue.Rows[10].Cells[5].Value = string.Join(", ", strArrStateText);
        }
    }
}
