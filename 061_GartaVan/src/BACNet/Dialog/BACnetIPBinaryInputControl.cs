/*
 * Edits the properties of one binary-input entry, chosen by index from a shared list, in an 11-row
 * grid. Each row is a fixed property slot, and the columns hold the name, an enable/disable type
 * choice, a fixed value, a device, a note and a tag-editor button. A caller first hands over the
 * list, index and base data through Property, then calls SetData to build every row from that
 * entry; SetData must come after Property because each of its steps reads list[selectIndex]. From
 * then on, grid events write edits straight back into that same entry: text cells through
 * CellValueChanged, combo choices through the editing control's SelectedIndexChanged, and dialogs
 * opened from button cells. Device text is converted to allocation numbers for storage and back to
 * tag names for display through BACNetManager, and the Present_Value note is recomputed whenever
 * its device or enable choice may have changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.Functions;

namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// Row indices are hard-coded throughout: 0 Object_Identifier, 1 Object_Name, 2 Object_Type, 3
    /// Present_Value, 4 Description, 5 Device_Type, 6 Status_Flags, 7 Event_State, 8 Reliability, 9
    /// Out_Of_Service, 10 Polarity. Only rows 3, 6, 8 and 9 can be switched to take their value
    /// from a device.
    /// </summary>
    public class BACnetIPBinaryInputControl : System.Windows.Forms.UserControl
    {
        // BI property default row count
        int PropertyCnt = 11;
        /// <summary>
        /// Column positions in the grid's column collection; they must match the order in which
        /// InitializeComponent adds the six columns. Index 5 is the tag-editor button column, which
        /// Initialize moves in front of the note column on screen without changing this index.
        /// </summary>
        int ColPropertyNameIndex = 0;
        int ColTypeIndex = 1;
        int ColFixedValIndex = 2;
        int ColDeviceIndex = 3;
        int ColNoteIndex = 4;
        int ColBtnTagName = 5;

        /// <summary>
        /// Row whose tag-editor button was last clicked; set by the CellClick handler just before
        /// btnTagNameEditor_Click reads it, and -1 until then.
        /// </summary>
        int currentGridRow = -1;
        /// <summary>
        /// Position of the edited entry in bacnetIPBinaryInputDataList; -1 until Property is
        /// called, so SetData and every handler that indexes the list need Property to have run
        /// first.
        /// </summary>
        int selectIndex = -1;
        /// <summary>
        /// Base data passed on to the add-object dialog opened from the Object_Identifier button.
        /// </summary>
        BACnetIPBaseData bacnetIPBaseData;
        /// <summary>
        /// The caller's list, held by reference: every edit writes directly into the entry at
        /// selectIndex, so the caller sees changes without a separate save step.
        /// </summary>
        List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList = null;
        /// <summary>
        /// Combo editing control currently shown by the grid; hooked to
        /// dataGridViewComboBox_SelectedIndexChanged when shown, and cleared in CellEndEdit when an
        /// edit ends in the type column.
        /// </summary>
        DataGridViewComboBoxEditingControl cmbType;
        /// <summary>
        /// Text editing control last shown for the device column; kept so that Ctrl+A can select
        /// its whole text.
        /// </summary>
        TextBox tb;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid holding all eleven property rows; it is the only child control and fills the whole
        /// control.
        /// </summary>
        protected DevComponents.DotNetBar.Controls.DataGridViewX dgvBACnetBinaryInput;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PropName;
        private System.Windows.Forms.DataGridViewComboBoxColumn Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DefaultValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Device;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Note;
        /// <summary>
        /// Unlabelled button column at index 5 holding the "..." tag-editor buttons.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn Column1;

        #region reser event
        /// <summary>
        /// Raised after a new Object_Identifier is chosen, with the new identifier string passed as
        /// the sender.
        /// </summary>
        public event RefreshEventHandler RefreshEvent;
        public delegate void RefreshEventHandler(object sender, System.EventArgs e);
        #endregion reser event

        /// <summary>
        /// Raised after an edit in the fixed-value or device column has been handled, with the
        /// grid's own event arguments passed through.
        /// </summary>
        public event EventHandler CellValueChanged;

        // Constructor
        public BACnetIPBinaryInputControl()
        {
            InitializeComponent();
            if (DesignMode)
            {
                return;
            }
        }

        /// initialize function
        public void Initialize()
        {
            // Shows the tag-button column (index 5) at display position 4, just before the note
            // column; cell access by column index is unaffected.
            this.dgvBACnetBinaryInput.Columns[5].DisplayIndex = 4;
        }

        /// load event
        private void BACnetIPBinaryInputControl_Load(object sender, EventArgs e)
        {
            // The designer returns early, so no resource lookup runs there.
            if (DesignMode)
            {
                return;
            }

            // Header texts come from XML resources looked up by key, with an empty string as the
            // second argument.
            this.dgvBACnetBinaryInput.Columns[this.ColPropertyNameIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_PROPERTY_NAME_COLUMN_0", "");
            this.dgvBACnetBinaryInput.Columns[this.ColTypeIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_CONTROL_0", "");
            this.dgvBACnetBinaryInput.Columns[this.ColFixedValIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_INITIAL_VALUE_0", "");
            this.dgvBACnetBinaryInput.Columns[this.ColDeviceIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_0", "");
            this.dgvBACnetBinaryInput.Columns[this.ColNoteIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_NOTE_0", "");

            // One-time resize of the name and type columns to fit all cells, done after their
            // headers have been replaced by resource text.
            this.dgvBACnetBinaryInput.AutoResizeColumn(this.ColPropertyNameIndex, DataGridViewAutoSizeColumnMode.AllCells);
            this.dgvBACnetBinaryInput.AutoResizeColumn(this.ColTypeIndex, DataGridViewAutoSizeColumnMode.AllCells);
        }

        // Get Grid Row
        private DataGridViewRow GetGridRow()
        {
            // Each property row starts white, with selection colours equal to the normal colours
            // so that a selected cell looks unselected; individual cells later override the back
            // colour with silver where editing is blocked.
            DataGridViewRow dataGridViewRow = new DataGridViewRow();
            dataGridViewRow.DefaultCellStyle.BackColor = Color.White;
            dataGridViewRow.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            dataGridViewRow.DefaultCellStyle.SelectionBackColor = Color.White;
            dataGridViewRow.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            dataGridViewRow.Height = 23;

            return dataGridViewRow;
        }

        // BI property
        public void Property(int index, ref List<BACnetIPBinaryInputData> dat, ref BACnetIPBaseData bacnetIPBaseData)
        {
            this.selectIndex = index;
            this.bacnetIPBinaryInputDataList = dat;
            this.bacnetIPBaseData = bacnetIPBaseData;
        }

        // set data to componet
        public void SetData()
        {
            // Clear grid
            this.dgvBACnetBinaryInput.Rows.Clear();

            // Grid row add
            for (int i = 0; i < PropertyCnt; i++)
            {
                // SetData rebuilds the grid from scratch. It clears all rows, adds PropertyCnt
                // blank rows, and writes the fixed property names. It then fills the type,
                // fixed-value, device, note and button columns from the entry at selectIndex.
                // Several cells are replaced by a button or combo cell before they are filled, so
                // later code that casts a cell depends on this layout.
                DataGridViewRow dataGridViewRow = GetGridRow();
                this.dgvBACnetBinaryInput.Rows.Add(dataGridViewRow);
            }

            // Messages initialize
            this.dgvBACnetBinaryInput.Rows[0].Cells[this.ColPropertyNameIndex].Value = "Object_Identifier";
            this.dgvBACnetBinaryInput.Rows[1].Cells[this.ColPropertyNameIndex].Value = "Object_Name";
            this.dgvBACnetBinaryInput.Rows[2].Cells[this.ColPropertyNameIndex].Value = "Object_Type";
            this.dgvBACnetBinaryInput.Rows[3].Cells[this.ColPropertyNameIndex].Value = "Present_Value";
            this.dgvBACnetBinaryInput.Rows[4].Cells[this.ColPropertyNameIndex].Value = "Description";
            this.dgvBACnetBinaryInput.Rows[5].Cells[this.ColPropertyNameIndex].Value = "Device_Type";
            this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColPropertyNameIndex].Value = "Status_Flags";
            this.dgvBACnetBinaryInput.Rows[7].Cells[this.ColPropertyNameIndex].Value = "Event_State";
            this.dgvBACnetBinaryInput.Rows[8].Cells[this.ColPropertyNameIndex].Value = "Reliability";
            this.dgvBACnetBinaryInput.Rows[9].Cells[this.ColPropertyNameIndex].Value = "Out_Of_Service";
            this.dgvBACnetBinaryInput.Rows[10].Cells[this.ColPropertyNameIndex].Value = "Polarity";

            // Combo items intialize
            string strDisable = BACNetManager.Instance.GetXMLResource("BACNET_DISABLE_0", "");
            // The two choices are ordered Disable then Enable, so SelectedIndex 0 in a type combo
            // means Disable in dataGridViewComboBox_SelectedIndexChanged.
            string strEnable = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_0", "");
            string[] cmbData = new string[] { strDisable, strEnable };
            for (int i = 0; i < PropertyCnt; i++)
            {
                ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Items.Clear();
                ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Items.AddRange(cmbData);
                ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strDisable;

                // Rows 3, 6, 8 and 9 keep the combo and show Enable when the matching _usedevice
                // flag is true; every other row falls through to the final branch.
                if (i == 3)
                {
                    if (this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_usedevice == false)
                    {
                        ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strDisable;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strEnable;
                    }
                }
                else if (i == 6)
                {
                    if (this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_usedevice == false)
                    {
                        ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strDisable;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strEnable;
                    }
                }
                else if (i == 8)
                {
                    if (this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_usedevice == false)
                    {
                        ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strDisable;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strEnable;
                    }
                }
                else if (i == 9)
                {
                    if (this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_usedevice == false)
                    {
                        ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strDisable;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex]).Value = strEnable;
                    }
                }
                else
                {
                    // Rows without a device option swap the combo cell for a read-only silver text
                    // cell that always reads Disable, so no combo editing control appears for
                    // them.
                    this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex] = new DataGridViewTextBoxCell();
                    this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex].Value = strDisable;
                    this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex].ReadOnly = true;
                    this.dgvBACnetBinaryInput.Rows[i].Cells[this.ColTypeIndex].Style.BackColor = Color.Silver;
                }
            }

            // Object_Identifier
            this.dgvBACnetBinaryInput.Rows[0].Cells[this.ColFixedValIndex] = new DataGridViewButtonCell();
            // Object_Identifier is shown as a button; clicking it opens the add-object dialog in
            // CellContentClick rather than allowing direct typing.
            DataGridViewButtonCell btnO_Id = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[0].Cells[this.ColFixedValIndex];
            if (btnO_Id != null)
            {
                btnO_Id.Value = this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Identifier;
            }

            // Object_Name
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Name != null)
                this.dgvBACnetBinaryInput.Rows[1].Cells[this.ColFixedValIndex].Value = this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Name;
            else
                this.dgvBACnetBinaryInput.Rows[1].Cells[this.ColFixedValIndex].Value = "";

            // Object_Type
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Type != null)
                this.dgvBACnetBinaryInput.Rows[2].Cells[this.ColFixedValIndex].Value = this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Type;
            else
                this.dgvBACnetBinaryInput.Rows[2].Cells[this.ColFixedValIndex].Value = "";

            // Present_Value
            this.dgvBACnetBinaryInput.Rows[3].Cells[this.ColFixedValIndex] = new DataGridViewComboBoxCell();
            // Present_Value is edited through a two-item combo, and DisplayStyle Nothing draws it
            // without a drop-down button. Item order matters: index 0 INACTIVE is stored as false
            // and index 1 ACTIVE as true in dataGridViewComboBox_SelectedIndexChanged.
            DataGridViewComboBoxCell cmbPresentValue = (DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[3].Cells[this.ColFixedValIndex];

            cmbPresentValue.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            cmbPresentValue.Items.Add("INACTIVE");
            cmbPresentValue.Items.Add("ACTIVE");
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value == false)
                cmbPresentValue.Value = "INACTIVE";
            else
                cmbPresentValue.Value = "ACTIVE";

            // Description
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Description != null)
                this.dgvBACnetBinaryInput.Rows[4].Cells[this.ColFixedValIndex].Value = this.bacnetIPBinaryInputDataList[this.selectIndex].Description;
            else
                this.dgvBACnetBinaryInput.Rows[4].Cells[this.ColFixedValIndex].Value = "";

            // Device_Type
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Device_Type != null)
                this.dgvBACnetBinaryInput.Rows[5].Cells[this.ColFixedValIndex].Value = this.bacnetIPBinaryInputDataList[this.selectIndex].Device_Type;
            else
                this.dgvBACnetBinaryInput.Rows[5].Cells[this.ColFixedValIndex].Value = "";

            // Status_Flags
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags != null)
                this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColFixedValIndex].Value = this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags;
            else
                this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColFixedValIndex].Value = "";

            // Event_State
            this.dgvBACnetBinaryInput.Rows[7].Cells[this.ColFixedValIndex].Value = "Normal";

            // Reliability
            this.dgvBACnetBinaryInput.Rows[8].Cells[this.ColFixedValIndex] = new DataGridViewComboBoxCell();
            // Reliability is a data-bound combo: the Display column is shown, while the integer
            // Value column is what the cell holds and what gets stored.
            DataGridViewComboBoxCell cmbReliability = (DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[8].Cells[this.ColFixedValIndex];

            cmbReliability.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            DataTable dt = new DataTable("Reliability");
            dt.Columns.Add("Display", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            ArrayList list = new ArrayList();
            // Only rows of the reliability table whose sixth column is "1" are offered. Their
            // values are also collected into list, so the stored value can be checked against
            // them.
            for (int i = 0; i < BACnet_ReliabilityInfo.arrayReliability.GetLength(0); i++)
            {
                string display = BACnet_ReliabilityInfo.arrayReliability[i, 0];
                // The table's second column is parsed as an integer; a non-numeric entry there
                // makes int.Parse throw a FormatException.
                int vall = int.Parse(BACnet_ReliabilityInfo.arrayReliability[i, 1]);
                if (BACnet_ReliabilityInfo.arrayReliability[i, 5] == "1")
                {
                    dt.Rows.Add(display, vall);
                    list.Add(vall);
                }
            }
            cmbReliability.DataSource = dt;
            cmbReliability.ValueMember = "Value";
            cmbReliability.DisplayMember = "Display";
            // The combo starts at value 0 and takes the stored Reliability only when that value is
            // among the offered rows; a stored value missing from list leaves the cell at 0.
            cmbReliability.Value = 0;
            if (list.Contains(this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability))
            {
                cmbReliability.Value = this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability;
            }

            // Out_Of_Service
            this.dgvBACnetBinaryInput.Rows[9].Cells[this.ColFixedValIndex] = new DataGridViewComboBoxCell();
            // Out_Of_Service combo: index 0 FALSE is stored as false and index 1 TRUE as true.
            DataGridViewComboBoxCell cmbOut_Of_Service = (DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[9].Cells[this.ColFixedValIndex];

            cmbOut_Of_Service.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            cmbOut_Of_Service.Items.Add("FALSE");
            cmbOut_Of_Service.Items.Add("TRUE");
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service == false)
                cmbOut_Of_Service.Value = "FALSE";
            else
                cmbOut_Of_Service.Value = "TRUE";

            // Polarity
            this.dgvBACnetBinaryInput.Rows[10].Cells[this.ColFixedValIndex] = new DataGridViewComboBoxCell();
            // Polarity combo: index 0 normal is stored as false and index 1 reverse as true.
            DataGridViewComboBoxCell cmbPolarity = (DataGridViewComboBoxCell)this.dgvBACnetBinaryInput.Rows[10].Cells[this.ColFixedValIndex];
            cmbPolarity.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            cmbPolarity.Items.Add("normal");
            cmbPolarity.Items.Add("reverse");

            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Polarity == false)
                cmbPolarity.Value = "normal";
            else
                cmbPolarity.Value = "reverse";

            // Present_Value - Device
            this.dgvBACnetBinaryInput.Rows[3].Cells[this.ColDeviceIndex] = new DataGridViewButtonCell();
            // Present_Value's device cell is a button that opens BACnetIPPresentValueForm; the
            // stored device is shown converted to a tag name.
            DataGridViewButtonCell btnPresentValue = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[3].Cells[this.ColDeviceIndex];
            if (btnPresentValue != null)
            {
                if (this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_Device != null)
                {
                    btnPresentValue.Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_Device);
                }
                else
                {
                    btnPresentValue.Value = "";
                }

                // When the device is not used, the button is drawn flat with silver text on
                // silver, which hides its caption; CellContentClick also ignores clicks in that
                // state.
                if (this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_usedevice == false)
                {
                    btnPresentValue.Style.BackColor = Color.Silver;
                    btnPresentValue.Style.ForeColor = Color.Silver;
                    btnPresentValue.FlatStyle = FlatStyle.Flat;
                }
                else
                {
                    btnPresentValue.Style.BackColor = Color.Empty;
                    btnPresentValue.Style.ForeColor = Color.Empty;
                    btnPresentValue.FlatStyle = FlatStyle.Standard;
                }
            }

            // Status_Flags - Device
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_Device != null)
                this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_Device);
            else
                this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColDeviceIndex].Value = "";

            // Reliability - Device
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_Device != null)
                this.dgvBACnetBinaryInput.Rows[8].Cells[this.ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_Device);
            else
                this.dgvBACnetBinaryInput.Rows[8].Cells[this.ColDeviceIndex].Value = "";

            // Out_Of_Service - Device
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_Device != null)
                this.dgvBACnetBinaryInput.Rows[9].Cells[this.ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_Device);
            else
                this.dgvBACnetBinaryInput.Rows[9].Cells[this.ColDeviceIndex].Value = "";

            // Generate color
            string strUnavailable = BACNetManager.Instance.GetXMLResource("BACNET_UNAVAILABLE_0", "");

            // Rows without a device option get a read-only silver device cell holding the resource
            // text for "unavailable".
            this.dgvBACnetBinaryInput.Rows[0].Cells[this.ColDeviceIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[0].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            this.dgvBACnetBinaryInput.Rows[0].Cells[this.ColDeviceIndex].Value = strUnavailable;

            this.dgvBACnetBinaryInput.Rows[1].Cells[this.ColDeviceIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[1].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            this.dgvBACnetBinaryInput.Rows[1].Cells[this.ColDeviceIndex].Value = strUnavailable;

            // Object_Type's fixed value is read-only, so the loaded value cannot be typed over.
            this.dgvBACnetBinaryInput.Rows[2].Cells[this.ColFixedValIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[2].Cells[this.ColFixedValIndex].Style.BackColor = Color.Silver;

            this.dgvBACnetBinaryInput.Rows[2].Cells[this.ColDeviceIndex].Value = strUnavailable;
            this.dgvBACnetBinaryInput.Rows[2].Cells[this.ColDeviceIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[2].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;

            this.dgvBACnetBinaryInput.Rows[4].Cells[this.ColDeviceIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[4].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            this.dgvBACnetBinaryInput.Rows[4].Cells[this.ColDeviceIndex].Value = strUnavailable;

            this.dgvBACnetBinaryInput.Rows[5].Cells[this.ColDeviceIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[5].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            this.dgvBACnetBinaryInput.Rows[5].Cells[this.ColDeviceIndex].Value = strUnavailable;

            // The Status_Flags, Reliability and Out_Of_Service device cells are editable only
            // while their _usedevice flag is true; the type combo later flips ReadOnly as the
            // choice changes.
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_usedevice == false)
            {
                this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColDeviceIndex].ReadOnly = true;
                this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            }
            // Status_Flags' fixed value is read-only and stays silver even when selected.
            this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColFixedValIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColFixedValIndex].Style.BackColor = Color.Silver;
            this.dgvBACnetBinaryInput.Rows[6].Cells[this.ColFixedValIndex].Style.SelectionBackColor = Color.Silver;

            // Event_State always shows the constant Normal, and both its fixed-value and device
            // cells are read-only.
            this.dgvBACnetBinaryInput.Rows[7].Cells[this.ColFixedValIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[7].Cells[this.ColFixedValIndex].Style.BackColor = Color.Silver;
            this.dgvBACnetBinaryInput.Rows[7].Cells[this.ColDeviceIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[7].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            this.dgvBACnetBinaryInput.Rows[7].Cells[this.ColDeviceIndex].Value = strUnavailable;

            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_usedevice == false)
            {
                this.dgvBACnetBinaryInput.Rows[8].Cells[this.ColDeviceIndex].ReadOnly = true;
                this.dgvBACnetBinaryInput.Rows[8].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            }
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_usedevice == false)
            {
                this.dgvBACnetBinaryInput.Rows[9].Cells[this.ColDeviceIndex].ReadOnly = true;
                this.dgvBACnetBinaryInput.Rows[9].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            }

            // Polarity has only a fixed value, so its device cell is blocked.
            this.dgvBACnetBinaryInput.Rows[10].Cells[this.ColDeviceIndex].ReadOnly = true;
            this.dgvBACnetBinaryInput.Rows[10].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            this.dgvBACnetBinaryInput.Rows[10].Cells[this.ColDeviceIndex].Value = strUnavailable;

            // Disable all Note cells
            for (int i = 0; i < PropertyCnt; i++)
            {
                // Notes are written only by SetDataNoteCell and are never typed.
                this.dgvBACnetBinaryInput.Rows[i].Cells[ColNoteIndex].ReadOnly = true;
                this.dgvBACnetBinaryInput.Rows[i].Cells[ColNoteIndex].Style.BackColor = Color.Silver;
            }

            #region Use agency

            // Every row gets a button cell in the tag column. Only rows 6, 8 and 9 carry a "..."
            // caption, drawn normally only while their device is used; the rest are hidden as flat
            // silver-on-silver buttons. CellClick repeats the row check, so restyling alone does
            // not activate a button.
            for (int i = 0; i < PropertyCnt; i++)
            {
                this.dgvBACnetBinaryInput.Rows[i].Cells[ColBtnTagName] = new DataGridViewButtonCell();

                DataGridViewButtonCell button = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[i].Cells[ColBtnTagName];

                switch (i)
                {
                    case 6: // Status_Flags - Device
                    case 8: // Reliability - Device
                    case 9:
                        button.Value = "...";

                        if (i == 6)
                        {
                            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_usedevice == false)
                            {
                                button.Style.BackColor = Color.Silver;
                                button.Style.ForeColor = Color.Silver;
                                button.FlatStyle = FlatStyle.Flat;
                            }
                            else
                            {
                                button.Style.BackColor = Color.Empty;
                                button.Style.ForeColor = Color.Empty;
                                button.FlatStyle = FlatStyle.Standard;
                            }
                        }
                        else if (i == 8)
                        {
                            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_usedevice == false)
                            {
                                button.Style.BackColor = Color.Silver;
                                button.Style.ForeColor = Color.Silver;
                                button.FlatStyle = FlatStyle.Flat;
                            }
                            else
                            {
                                button.Style.BackColor = Color.Empty;
                                button.Style.ForeColor = Color.Empty;
                                button.FlatStyle = FlatStyle.Standard;
                            }
                        }
                        else
                        {
                            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_usedevice == false)
                            {
                                button.Style.BackColor = Color.Silver;
                                button.Style.ForeColor = Color.Silver;
                                button.FlatStyle = FlatStyle.Flat;
                            }
                            else
                            {
                                button.Style.BackColor = Color.Empty;
                                button.Style.ForeColor = Color.Empty;
                                button.FlatStyle = FlatStyle.Standard;
                            }
                        }

                        break;

                    default: // Object_Identifier ~ Present_Value ~ Object_Name ~ Description ~ Device_Type ~ Event_State ~ Polarity
                        button.Style.BackColor = Color.Silver;
                        button.Style.ForeColor = Color.Silver;
                        button.FlatStyle = FlatStyle.Flat;
                        break;
                }
            }
            #endregion

            // Set data to Note cell
            SetDataNoteCell();
        }

        /// <summary>
        /// set data to Note cell
        /// </summary>
        public void SetDataNoteCell()
        {
            // SetDataNoteCell fills only row 3's note. When Present_Value takes its value from a
            // device and CheckPresentValueOperandValid returns true for that device, the note
            // shows the resource message formatted with the device's display range. In every other
            // case the note is cleared. Hyphens are removed from the resource text before it is
            // used as a format string with four arguments, the last three empty.
            string errMsg001 = (BACNetManager.Instance.GetXMLResource("BACNET_OCCUPIED_ADDRESS_0", "")).Replace("-", "");


            // Present_Value
            if (this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_usedevice == true)
            {
                // device check
                string strDevice = this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_Device;

                // The check receives -1, the binary-input data type, the stored device string and
                // 1.
                if (BACnetIPPresentValueForm.CheckPresentValueOperandValid(-1,
                        GartaVan.Constants.BACnet_DataType.BinaryInput, strDevice, 1) == true)
                {
                    string rangeDevice = BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(
                        this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_Device);
                    string strChkResult = string.Format(errMsg001, rangeDevice, "", "", "");

                    this.dgvBACnetBinaryInput.Rows[3].Cells[ColNoteIndex].Value = strChkResult;
                }
                else
                {
                    this.dgvBACnetBinaryInput.Rows[3].Cells[ColNoteIndex].Value = "";
                }
            }
            else
            {
                this.dgvBACnetBinaryInput.Rows[3].Cells[ColNoteIndex].Value = "";
            }
        }

        /// CellValueChanged event
        private void dgvBACnetBinaryInput_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edit fixed value
            if (e.ColumnIndex == ColFixedValIndex)
            {
                // CellValueChanged copies typed text from the fixed-value column into the entry
                // for rows 0, 1, 2, 4 and 5, storing an empty string when the cell is null. Rows
                // edited through combos (3, 8, 9, 10) are not stored here;
                // dataGridViewComboBox_SelectedIndexChanged stores their choices. The public
                // CellValueChanged event is raised for any row of this column.
                switch (e.RowIndex)
                {
                    case 0: // Object_Identifier
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Identifier = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Identifier = "";
                        }
                        break;

                    case 1: // Object_Name
                        string strName = "";
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            strName = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Name = strName;
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Name = "";
                        }
                        break;

                    case 2: // Object_Type
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Type = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Object_Type = "";
                        }
                        break;

                    case 4: // Description
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Description = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Description = "";
                        }
                        break;

                    case 5: // Device_Type
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Device_Type = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Device_Type = "";
                        }
                        break;
                }

                if (this.CellValueChanged != null)
                {
                    this.CellValueChanged(this, e);
                }
            }
            // Edit device value
            else if (e.ColumnIndex == ColDeviceIndex)
            {
                // In the device column, rows 6, 8 and 9 store the device text. On machine types
                // where IsHGxG_VType is true, the text is converted from a tag to an NV4
                // allocation number, normalised, written back into the cell and stored. Otherwise
                // GetDeviceDataString decides what is stored, while the cell keeps the text as it
                // stands.
                switch (e.RowIndex)
                {
                    case 6: // Status_Flags
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            string strTemp = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == true)
                            {
                                strTemp = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, strTemp);
                                strTemp = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strTemp);
                                this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strTemp;
                                this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_Device = strTemp;
                            }
                            else
                            {
                                this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_Device = GetDeviceDataString(strTemp);
                            }
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_Device = "";
                        }
                        break;

                    case 8: // Reliability
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            string strTemp = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == true)
                            {
                                strTemp = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, strTemp);
                                strTemp = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strTemp);
                                this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strTemp;
                                this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_Device = strTemp;
                            }
                            else
                            {
                                this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_Device = GetDeviceDataString(strTemp);
                            }
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_Device = "";
                        }
                        break;

                    case 9: // Out_Of_Service
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            string strTemp = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == true)
                            {
                                strTemp = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, strTemp);
                                strTemp = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strTemp);
                                this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strTemp;
                                this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_Device = strTemp;
                            }
                            else
                            {
                                this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_Device = GetDeviceDataString(strTemp);
                            }
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_Device = "";
                        }
                        break;
                }

                // The event is raised for any row of the device column, not only the three rows
                // handled above.
                if (this.CellValueChanged != null)
                {
                    this.CellValueChanged(this, e);
                }
            }
        }

        /// CellBeginEdit event
        private void dgvBACnetBinaryInput_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The property-name column can never enter edit mode.
            if (e.ColumnIndex == ColPropertyNameIndex)
            {
                e.Cancel = true;
            }
        }

        /// CellContentClick event
        private void dgvBACnetBinaryInput_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with row -1 and are ignored.
            if (e.RowIndex == -1)
                return;

            // Only button cells react here: the Object_Identifier button (row 0, column 2) and the
            // Present_Value device button (row 3).
            if(this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
            {
                if (e.RowIndex == 0 && e.ColumnIndex == 2)
                {
                    // The dialog is built with the type value 4, object ID 0 and true. It receives
                    // the base data and, as its fifth argument, the binary-input list.
                    int objType = 4;
                    int objID = 0;
                    BACnetIPAddObject dlgAdd = new BACnetIPAddObject((GartaVan.Constants.BACnet_DataType)objType, objID, true);
                    dlgAdd.Property(this.bacnetIPBaseData, null, null, null, bacnetIPBinaryInputDataList, null, null, null, null, null);
                    // Cancelling disposes the dialog and leaves the identifier unchanged.
                    if (dlgAdd.ShowDialog(this) != DialogResult.OK)
                    {
                        dlgAdd.Dispose();
                        return;
                    }

                    int newobjID = dlgAdd.ObjID;

                    dlgAdd.Dispose();

                    // The identifier is "BI_" followed by the chosen number; for example, ObjID 12
                    // gives "BI_12".
                    bacnetIPBinaryInputDataList[this.selectIndex].Object_Identifier = "BI_" + newobjID.ToString();

                    DataGridViewButtonCell btnO_Id = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[0].Cells[this.ColFixedValIndex];
                    if (btnO_Id != null)
                    {
                        btnO_Id.Value = bacnetIPBinaryInputDataList[this.selectIndex].Object_Identifier;
                    }
                    // RefreshEvent receives the new identifier string as its sender.
                    this.RefreshEvent(bacnetIPBinaryInputDataList[this.selectIndex].Object_Identifier, new System.EventArgs());
                }
                else if(e.RowIndex == 3 && e.ColumnIndex == ColDeviceIndex)
                {
                    // The device button does nothing while Present_Value's type is Disable.
                    if (this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_usedevice == false)
                    {
                        return;
                    }

                    // The form is given the current device, an empty top device and no conversion.
                    // On OK, its Device replaces the stored one and the button shows it as a tag
                    // name.
                    BACnetIPPresentValueForm dlg = new BACnetIPPresentValueForm();
                    dlg.ObjType = BACnet_DataType.BinaryInput;
                    dlg.Device = bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_Device;
                    dlg.TopDevice = "";
                    dlg.ConvType = CONVERSIONTYPE.NoConversion;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        dlg.Dispose();
                        return;
                    }

                    bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_Device = dlg.Device;
                    DataGridViewButtonCell btnPresentValue = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[ColDeviceIndex];
                    if (btnPresentValue != null)
                    {
                        btnPresentValue.Value = BACNetManager.Instance.ConvertTagName(
                            BACNetManager.Instance.TagManagerWLR,
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_Device);
                    }

                    dlg.Dispose();

                    // The note depends on the device, so it is recomputed after a new one is
                    // chosen.
                    SetDataNoteCell();
                }
            }   
        }


        /// <summary>
        /// Each time the grid shows a combo editor, the handler is removed before it is added, so
        /// the reused editing control never carries it twice. For text editors in column 3 (the
        /// device column), auto-completion is attached and the box is kept for Ctrl+A.
        /// </summary>
        private void dgvBACnetBinaryInput_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                this.cmbType = ((DataGridViewComboBoxEditingControl)e.Control);
                this.cmbType.SelectedIndexChanged -= new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
                this.cmbType.SelectedIndexChanged += new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
            }

            if ((e.Control is TextBox) && this.dgvBACnetBinaryInput.CurrentCell.ColumnIndex == 3)
            {
                tb = (TextBox)e.Control;
                BACNetManager.Instance.SetAutoCompleteCustomSource(tb);
            }
        }

        /// <summary>
        /// Ctrl+A selects all text in the visible device text box and marks the key as handled;
        /// every other key goes to the base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.A | Keys.Control))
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
        /// Handles every selection change in a combo editor and uses the grid's current cell to
        /// find which row and column the change belongs to. In the fixed-value column it stores the
        /// choice for rows 8, 3, 9 and 10. In any other column it treats index 0 as Disable and
        /// index 1 as Enable for the row's device option. It finishes by recomputing the
        /// Present_Value note.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbType == null)
                return;

            // Edit fixed value
            if (this.dgvBACnetBinaryInput.CurrentCell.ColumnIndex == ColFixedValIndex)
            {
                // Reliability
                if (this.dgvBACnetBinaryInput.CurrentCell.RowIndex == 8)
                {
                    // The bound combo yields the integer Value column, and only an int
                    // SelectedValue is stored.
                    if (cmbType.SelectedValue != null && cmbType.SelectedValue is int)
                    {
                        this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability = (int)cmbType.SelectedValue;
                    }
                }
                // Present_Value
                else if (this.dgvBACnetBinaryInput.CurrentCell.RowIndex == 3)
                {
                    // Index 0 is INACTIVE, so any other index stores true.
                    if (cmbType.SelectedIndex == 0)
                        this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value = false;
                    else
                        this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value = true;
                }
                // Out_Of_Service
                else if (this.dgvBACnetBinaryInput.CurrentCell.RowIndex == 9)
                {
                    if (cmbType.SelectedIndex == 0)
                        this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service = false;
                    else
                        this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service = true;
                }

                // Polarity
                else if (this.dgvBACnetBinaryInput.CurrentCell.RowIndex == 10)
                {
                    if (cmbType.SelectedIndex == 0)
                        this.bacnetIPBinaryInputDataList[this.selectIndex].Polarity = false;
                    else
                        this.bacnetIPBinaryInputDataList[this.selectIndex].Polarity = true;
                }
            }
            // Edit device value
            else
            {
                // Change status
                if (cmbType.SelectedIndex == 0)
                {
                    // Disable makes the row's device cell read-only and silver, and Enable makes
                    // it editable and white; for row 3 that cell is the Present_Value device
                    // button.
                    this.dgvBACnetBinaryInput.Rows[this.dgvBACnetBinaryInput.CurrentCell.RowIndex].Cells[ColDeviceIndex].ReadOnly = true;
                    this.dgvBACnetBinaryInput.Rows[this.dgvBACnetBinaryInput.CurrentCell.RowIndex].Cells[ColDeviceIndex].Style.BackColor = Color.Silver;
                }
                else
                {
                    this.dgvBACnetBinaryInput.Rows[this.dgvBACnetBinaryInput.CurrentCell.RowIndex].Cells[ColDeviceIndex].ReadOnly = false;
                    this.dgvBACnetBinaryInput.Rows[this.dgvBACnetBinaryInput.CurrentCell.RowIndex].Cells[ColDeviceIndex].Style.BackColor = Color.White;
                }

                // Which button is restyled depends on the row: row 3 uses its device-column
                // button, while rows 6, 8 and 9 use the tag button in column 5. The matching
                // _usedevice flag is stored along with the restyle; for example, choosing Enable
                // in row 8 sets Reliability_usedevice to true and draws the "..." button normally.
                DataGridViewButtonCell btnDevice = null;
                switch (this.dgvBACnetBinaryInput.CurrentCell.RowIndex)
                {
                    // Present_Value
                    case 3:
                        btnDevice = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[this.dgvBACnetBinaryInput.CurrentCell.RowIndex].Cells[ColDeviceIndex];

                        if (cmbType.SelectedIndex == 0)
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_usedevice = false;
                            if (btnDevice != null)
                            {
                                btnDevice.Style.BackColor = Color.Silver;
                                btnDevice.Style.ForeColor = Color.Silver;
                                btnDevice.FlatStyle = FlatStyle.Flat;
                            }
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Present_Value_usedevice = true;
                            if (btnDevice != null)
                            {
                                btnDevice.Style.BackColor = Color.Empty;
                                btnDevice.Style.ForeColor = Color.Empty;
                                btnDevice.FlatStyle = FlatStyle.Standard;
                            }
                        }
                        break;

                    // Status_Flags - Device
                    case 6:
                        btnDevice = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[this.dgvBACnetBinaryInput.CurrentCell.RowIndex].Cells[ColBtnTagName];

                        if (cmbType.SelectedIndex == 0)
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_usedevice = false;
                            if (btnDevice != null)
                            {
                                btnDevice.Style.BackColor = Color.Silver;
                                btnDevice.Style.ForeColor = Color.Silver;
                                btnDevice.FlatStyle = FlatStyle.Flat;
                            }
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Status_Flags_usedevice = true;

                            if (btnDevice != null)
                            {
                                btnDevice.Style.BackColor = Color.Empty;
                                btnDevice.Style.ForeColor = Color.Empty;
                                btnDevice.FlatStyle = FlatStyle.Standard;
                            }
                        }
                        break;

                    // Reliability - Device
                    case 8:
                        btnDevice = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[this.dgvBACnetBinaryInput.CurrentCell.RowIndex].Cells[ColBtnTagName];

                        if (cmbType.SelectedIndex == 0)
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_usedevice = false;
                            if (btnDevice != null)
                            {
                                btnDevice.Style.BackColor = Color.Silver;
                                btnDevice.Style.ForeColor = Color.Silver;
                                btnDevice.FlatStyle = FlatStyle.Flat;
                            }
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Reliability_usedevice = true;

                            if (btnDevice != null)
                            {
                                btnDevice.Style.BackColor = Color.Empty;
                                btnDevice.Style.ForeColor = Color.Empty;
                                btnDevice.FlatStyle = FlatStyle.Standard;
                            }
                        }
                        break;

                    // Out_Of_Service - Device
                    case 9:
                        btnDevice = (DataGridViewButtonCell)this.dgvBACnetBinaryInput.Rows[this.dgvBACnetBinaryInput.CurrentCell.RowIndex].Cells[ColBtnTagName];

                        if (cmbType.SelectedIndex == 0)
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_usedevice = false;
                            if (btnDevice != null)
                            {
                                btnDevice.Style.BackColor = Color.Silver;
                                btnDevice.Style.ForeColor = Color.Silver;
                                btnDevice.FlatStyle = FlatStyle.Flat;
                            }
                        }
                        else
                        {
                            this.bacnetIPBinaryInputDataList[this.selectIndex].Out_Of_Service_usedevice = true;

                            if (btnDevice != null)
                            {
                                btnDevice.Style.BackColor = Color.Empty;
                                btnDevice.Style.ForeColor = Color.Empty;
                                btnDevice.FlatStyle = FlatStyle.Standard;
                            }
                        }
                        break;
                }
            }

            SetDataNoteCell();
        }

        // cell EndEdit
        private void dgvBACnetBinaryInput_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // When an edit ends in the device column for rows 6, 8 or 9, the cell is redrawn as a
            // tag name. On machine types where IsHGxG_VType is false, the typed text is first
            // resolved through GetDeviceDataString and converted to a tag name. The result then
            // goes through ConvertTagName before display.
            if (e.ColumnIndex == this.ColDeviceIndex)
            {
                switch (e.RowIndex)
                {
                    case 6:
                    case 8:
                    case 9:
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value != null)
                        {
                            string strTemp = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value.ToString();

                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == false)
                            {
                                strTemp = GetDeviceDataString(strTemp);
                                strTemp = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, strTemp);
                            }
                            this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value =
                              BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, strTemp);
                        }
                        break;
                }
            }

            if (e.ColumnIndex == this.ColDeviceIndex)
            {
                switch (e.RowIndex)
                {
                    case 6:
                    case 8:
                    case 9:
                        if (this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value != null)
                        {
                            string strDeviceString = this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value.ToString();
                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType) == false)
                            {
                                strDeviceString = GetDeviceDataString(strDeviceString);
                                strDeviceString = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, strDeviceString);
                            }

                            this.dgvBACnetBinaryInput.Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value =
                                BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, strDeviceString);
                        }
                        break;
                }
            }


            if (this.dgvBACnetBinaryInput.CurrentCell.ColumnIndex != ColTypeIndex)
                return;

            if (this.cmbType == null)
                return;

            // The grid reuses one combo editing control for every combo cell, and a handler is
            // added each time it is shown after any earlier one is removed. It is also removed
            // here, when an edit ends while the current cell is in the Type column; edits that end
            // in other columns keep their single subscription.
            this.cmbType.SelectedIndexChanged -= new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
            this.cmbType = null;

        }

        /// <summary>
        /// Moves focus to the grid and makes the cell for the named property current, using
        /// grid[column, row]. Object_Name, Description and Device_Type go to the fixed-value
        /// column; Present_Value, Status_Flags, Reliability and Out_Of_Service go to the device
        /// column. Any other name leaves the selection unchanged.
        /// </summary>
        public void ErrorFocusChange(string PropertyName)
        {
            if (PropertyName == "Object_Name")
            {
                this.dgvBACnetBinaryInput.Focus();
                this.dgvBACnetBinaryInput.CurrentCell = this.dgvBACnetBinaryInput[2, 1];
            }
            else if (PropertyName == "Description")
            {
                this.dgvBACnetBinaryInput.Focus();
                this.dgvBACnetBinaryInput.CurrentCell = this.dgvBACnetBinaryInput[2, 4];
            }
            else if (PropertyName == "Device_Type")
            {
                this.dgvBACnetBinaryInput.Focus();
                this.dgvBACnetBinaryInput.CurrentCell = this.dgvBACnetBinaryInput[2, 5];
            }
            else if (PropertyName == "Present_Value")
            {
                this.dgvBACnetBinaryInput.Focus();
                this.dgvBACnetBinaryInput.CurrentCell = this.dgvBACnetBinaryInput[3, 3];
            }
            else if (PropertyName == "Status_Flags")
            {
                this.dgvBACnetBinaryInput.Focus();
                this.dgvBACnetBinaryInput.CurrentCell = this.dgvBACnetBinaryInput[3, 6];
            }
            else if (PropertyName == "Reliability")
            {
                this.dgvBACnetBinaryInput.Focus();
                this.dgvBACnetBinaryInput.CurrentCell = this.dgvBACnetBinaryInput[3, 8];
            }
            else if (PropertyName == "Out_Of_Service")
            {
                this.dgvBACnetBinaryInput.Focus();
                this.dgvBACnetBinaryInput.CurrentCell = this.dgvBACnetBinaryInput[3, 9];
            }
        }

        /// <summary>
        /// Resolves typed device text to an allocation-number string, or returns the text unchanged
        /// when it cannot be resolved.
        /// </summary>
        private string GetDeviceDataString(string strdevice)
        {
            object symbolTable = null;
            // When started as WindLDR, a symbol table is required, and without one the text is
            // returned as typed. In other start modes, the lookup below receives a null table.
            if (BACNetManager.Instance.StartingType == StartType.WindLDR)
            {
                symbolTable = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1);
                if (symbolTable == null)
                {
                    return strdevice;
                }
            }

            string strTempDevice = strdevice;

            // Text longer than 20 characters is returned as is; for example, a 25-character name
            // skips both conversions.
            if (strTempDevice.Length > 20)
            {
                return strdevice;
            }

            string strAllocationNumber = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(strTempDevice);
            // When the format conversion returns "0", the text is looked up as a tag in the symbol
            // table instead, and an empty lookup result falls back to the original text. Any other
            // conversion result is returned directly.
            if (strAllocationNumber == "0")
            {
                string tagAllocationNumber = BACNetManager.Instance.GetAllocationNumber(symbolTable, strTempDevice);
                if (string.IsNullOrEmpty(tagAllocationNumber))
                {
                    return strdevice;
                }
                else
                {
                    return tagAllocationNumber;
                }
            }
            else
            {
                return strAllocationNumber;
            }

        }

        /// <summary>
        /// CellClick
        /// </summary>
        private void dgvBACnetBinaryInput_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the tag buttons of rows 6, 8 and 9 open the tag editor, and only while their
            // device cell is editable, which follows the row's Enable choice. The row is saved in
            // currentGridRow for btnTagNameEditor_Click.
            if (e.ColumnIndex == this.ColBtnTagName)
            {
                if (e.RowIndex > -1)
                {
                    if (e.RowIndex == 6 || e.RowIndex == 8 || e.RowIndex == 9)
                    {
                        currentGridRow = e.RowIndex;
                        if (this.dgvBACnetBinaryInput.Rows[currentGridRow].Cells[ColDeviceIndex].ReadOnly == false)
                            btnTagNameEditor_Click(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// btnTagNameEditor click event
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // Opens the tag editor for currentGridRow, seeded with the current device cell text
            // (empty when the cell is null). A non-empty result is written into the device cell; a
            // cancelled or empty result leaves the cell as it was. This method does not write to
            // the data entry itself.
            string strAllocationNumber = string.Empty;
            NVDeviceTypeOfUniversalComProtocol dialogType = NVDeviceTypeOfUniversalComProtocol.ALL;

            bool isContainingController = BACNetManager.Instance.IsIncludingControlDeviceForNV4();

            // The Status_Flags and Reliability rows ask for word devices and Out_Of_Service asks
            // for bit devices; each includes control devices when IsIncludingControlDeviceForNV4
            // returns true.
            if (currentGridRow == 6 || currentGridRow == 8)
            {
                dialogType = isContainingController ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
            }
            else
            {
                dialogType = isContainingController ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : NVDeviceTypeOfUniversalComProtocol.InternalBit;
            }

            strAllocationNumber = BACNetManager.Instance.GetTCEDialogDevice(
                (this.dgvBACnetBinaryInput.Rows[currentGridRow].Cells[ColDeviceIndex].Value != null) ?
                    this.dgvBACnetBinaryInput.Rows[currentGridRow].Cells[ColDeviceIndex].Value.ToString() : string.Empty);

            BACNetManager.Instance.ToShowTagEditor(
                this,
                BACNetManager.Instance.TagManagerWLR, -1, dialogType, ref strAllocationNumber);

            if (!String.IsNullOrEmpty(strAllocationNumber))
            {
                this.dgvBACnetBinaryInput.Rows[currentGridRow].Cells[ColDeviceIndex].Value = strAllocationNumber;
            }
        }

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base control.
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
        /// Designer layout: the six columns are added in the order the index fields assume, rows
        /// cannot be added, deleted or resized by the user, selection is single-cell, and all grid
        /// event handlers are wired here. The fixed-value column limits typed input to 64
        /// characters, and the type column shows its drop-down only on the current cell.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBACnetBinaryInput = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Col_PropName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Col_DefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBACnetBinaryInput)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBACnetBinaryInput
            // 
            this.dgvBACnetBinaryInput.AllowUserToAddRows = false;
            this.dgvBACnetBinaryInput.AllowUserToDeleteRows = false;
            this.dgvBACnetBinaryInput.AllowUserToResizeColumns = false;
            this.dgvBACnetBinaryInput.AllowUserToResizeRows = false;
            this.dgvBACnetBinaryInput.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBACnetBinaryInput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBACnetBinaryInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBACnetBinaryInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_PropName,
            this.Col_Type,
            this.Col_DefaultValue,
            this.Col_Device,
            this.Col_Note,
            this.Column1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBACnetBinaryInput.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBACnetBinaryInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBACnetBinaryInput.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvBACnetBinaryInput.HighlightSelectedColumnHeaders = false;
            this.dgvBACnetBinaryInput.Location = new System.Drawing.Point(0, 0);
            this.dgvBACnetBinaryInput.MultiSelect = false;
            this.dgvBACnetBinaryInput.Name = "dgvBACnetBinaryInput";
            this.dgvBACnetBinaryInput.RowHeadersVisible = false;
            this.dgvBACnetBinaryInput.RowTemplate.Height = 21;
            this.dgvBACnetBinaryInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBACnetBinaryInput.Size = new System.Drawing.Size(501, 388);
            this.dgvBACnetBinaryInput.TabIndex = 4;
            this.dgvBACnetBinaryInput.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvBACnetBinaryInput_CellBeginEdit);
            this.dgvBACnetBinaryInput.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetBinaryInput_CellClick);
            this.dgvBACnetBinaryInput.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetBinaryInput_CellContentClick);
            this.dgvBACnetBinaryInput.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetBinaryInput_CellEndEdit);
            this.dgvBACnetBinaryInput.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBACnetBinaryInput_CellValueChanged);
            this.dgvBACnetBinaryInput.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBACnetBinaryInput_EditingControlShowing);
            // 
            // Col_PropName
            // 
            this.Col_PropName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_PropName.DefaultCellStyle = dataGridViewCellStyle3;
            this.Col_PropName.Frozen = true;
            this.Col_PropName.HeaderText = "Property Name";
            this.Col_PropName.MinimumWidth = 80;
            this.Col_PropName.Name = "Col_PropName";
            this.Col_PropName.ReadOnly = true;
            this.Col_PropName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_PropName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Type
            // 
            this.Col_Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Type.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_Type.DisplayStyleForCurrentCellOnly = true;
            this.Col_Type.FillWeight = 60F;
            this.Col_Type.Frozen = true;
            this.Col_Type.HeaderText = "Type";
            this.Col_Type.MaxDropDownItems = 2;
            this.Col_Type.MinimumWidth = 40;
            this.Col_Type.Name = "Col_Type";
            this.Col_Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Type.Width = 90;
            // 
            // Col_DefaultValue
            // 
            this.Col_DefaultValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_DefaultValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.Col_DefaultValue.Frozen = true;
            this.Col_DefaultValue.HeaderText = "Default Value";
            this.Col_DefaultValue.MaxInputLength = 64;
            this.Col_DefaultValue.MinimumWidth = 80;
            this.Col_DefaultValue.Name = "Col_DefaultValue";
            this.Col_DefaultValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_DefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_DefaultValue.Width = 130;
            // 
            // Col_Device
            // 
            this.Col_Device.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Device.DefaultCellStyle = dataGridViewCellStyle6;
            this.Col_Device.Frozen = true;
            this.Col_Device.HeaderText = "Device";
            this.Col_Device.MinimumWidth = 80;
            this.Col_Device.Name = "Col_Device";
            this.Col_Device.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Device.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Device.Width = 85;
            // 
            // Col_Note
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Note.DefaultCellStyle = dataGridViewCellStyle7;
            this.Col_Note.HeaderText = "Note";
            this.Col_Note.Name = "Col_Note";
            this.Col_Note.ReadOnly = true;
            this.Col_Note.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.FillWeight = 22F;
            this.Column1.HeaderText = "";
            this.Column1.MinimumWidth = 2;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 3;
            // 
            // BACnetIPBinaryInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvBACnetBinaryInput);
            this.Name = "BACnetIPBinaryInputControl";
            this.Size = new System.Drawing.Size(501, 388);
            this.Load += new System.EventHandler(this.BACnetIPBinaryInputControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBACnetBinaryInput)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
