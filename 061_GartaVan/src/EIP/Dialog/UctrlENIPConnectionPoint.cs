/*
 * Edits one connection point of a shared list in place. Property stores the list, its index and
 * the object type. SetData then copies that element into the controls with SetDataStart raised.
 * Each later user edit writes straight back into the element and raises refreshTree so the
 * dialog's tree can redraw. SetData must run after Property, because it and every handler read the
 * list at Dat_Index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GartaVan.EIP.DataClasses;

namespace GartaVan.EIP.Dialog
{
    /// <summary>
    /// Editor of one connection point: its direction, instance ID, optional CIP tag and the
    /// devices that hold its data. Every edit writes straight into the list element at index.
    /// </summary>
    public class UctrlENIPConnectionPoint : UserControl
    {
        public delegate void RefreshTreeEventHandler(EtherNetIP_ObjType type, int index, int indexsub);

        /// <summary>
        /// The list is the caller's own object, so every handler's write changes the caller's data
        /// directly.
        /// </summary>
        public List<EtherNetIPConnectionPoint> etherNetIPConnectionPointList = null;
        public UctrlENIPConnectionPoint.RefreshTreeEventHandler refreshTree;

        int Dat_Index;
        private EtherNetIP_ObjType Objtype;
        /// <summary>
        /// True only while SetData fills the controls. It stops the change events that SetData
        /// fires from writing the loaded values back or refreshing the tree.
        /// </summary>
        private bool SetDataStart = false;

        /// <summary>
        /// Grid column indexes. They match the order of the Columns.Add calls in
        /// InitializeComponent.
        /// </summary>
        private const int ColNo = 0;
        private const int ColDevice = 1;
        private const int ColSize = 2;

        private Label labelType;
        private ComboBox combType;
        private Label labelInstanceID;
        private NumericUpDown numInstanceID;
        private CheckBox checkBoxTagNameUse;
        private TextBox textBoxTagName;
        private DataGridView dgvDevList;

        public UctrlENIPConnectionPoint()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelType = new Label { Text = "Type:", Left = 8, Top = 11, Width = 110 };
            this.combType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 8, Width = 120 };
            this.labelInstanceID = new Label { Text = "Instance ID:", Left = 8, Top = 39, Width = 110 };
            this.numInstanceID = new NumericUpDown { Minimum = EtherNetIPDataCONST.INSTANCE_ID_MIN, Maximum = EtherNetIPDataCONST.INSTANCE_ID_MAX, Left = 120, Top = 36, Width = 120 };
            this.checkBoxTagNameUse = new CheckBox { Text = "CIP Tag:", Left = 8, Top = 64, Width = 110 };
            this.textBoxTagName = new TextBox { MaxLength = EtherNetIPDataCONST.CONNECTION_POINT_LEN_MAX, Left = 120, Top = 64, Width = 240 };
            this.dgvDevList = new DataGridView { Left = 8, Top = 96, Width = 400, Height = 240, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.dgvDevList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDevList.Columns.Add("Col_No", "No.");
            this.dgvDevList.Columns.Add("Col_Device", "Device");
            this.dgvDevList.Columns.Add("Col_Size", "Size [word]");
            this.dgvDevList.Columns[ColNo].ReadOnly = true;
            this.combType.Items.AddRange(new object[] { "IN", "OUT" });

            this.combType.SelectedIndexChanged += new EventHandler(this.combType_SelectedIndexChanged);
            this.numInstanceID.ValueChanged += new EventHandler(this.numInstanceID_ValueChanged);
            this.checkBoxTagNameUse.CheckedChanged += new EventHandler(this.checkBoxTagNameUse_CheckedChanged);
            this.textBoxTagName.TextChanged += new EventHandler(this.textBoxTagName_TextChanged);
            this.dgvDevList.CellEndEdit += new DataGridViewCellEventHandler(this.dgvDevList_CellEndEdit);

            this.Controls.AddRange(new Control[] { this.labelType, this.combType, this.labelInstanceID, this.numInstanceID, this.checkBoxTagNameUse, this.textBoxTagName, this.dgvDevList });
            this.Name = "UctrlENIPConnectionPoint";
            this.Size = new System.Drawing.Size(420, 344);
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// The list is held by reference. Call this before SetData with a valid index.
        /// </summary>
        public void Property(EtherNetIP_ObjType type, int index, ref List<EtherNetIPConnectionPoint> data)
        {
            this.Objtype = type;
            this.Dat_Index = index;
            this.etherNetIPConnectionPointList = data;
        }

        public void SetData()
        {
            EtherNetIPConnectionPoint point = this.etherNetIPConnectionPointList[this.Dat_Index];

            // The finally block lowers the flag again even if a call below throws, so later user
            // edits are not silently ignored.
            this.SetDataStart = true;
            try
            {
                // Type 0 selects IN (index 0), and any other value selects OUT (index 1).
                this.combType.SelectedIndex = point.Type == 0 ? 0 : 1;
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // so the stored number is clamped first. A value below Minimum shows as Minimum,
                // but the model keeps its own value until the user edits it.
                this.numInstanceID.Value = Math.Max(this.numInstanceID.Minimum, Math.Min(this.numInstanceID.Maximum, point.InstanceNumber));
                this.checkBoxTagNameUse.Checked = point.TagNameUse;
                this.textBoxTagName.Text = point.TagName;
                this.textBoxTagName.Enabled = point.TagNameUse;

                this.dgvDevList.Rows.Clear();
                for (int i = 0; i < point.DeviceList.Count; i++)
                {
                    // Rows follow DeviceList order with 1-based numbers, and the device is shown
                    // in its tag name form. The grid allows no added or deleted rows, so row i
                    // stays DeviceList[i].
                    this.dgvDevList.Rows.Add(i + 1, EtherNetIPManager.Instance.FuncGetTagNameForDevice(point.DeviceList[i].Device), point.DeviceList[i].Size);
                }
            }
            finally
            {
                this.SetDataStart = false;
            }
        }

        /// <summary>
        /// Other error kinds leave focus unchanged. deviceIndex is the row of the device list.
        /// </summary>
        public void ErrorFocusChange(EtherNetIP_ErrCtrl errCtrlName, int deviceIndex)
        {
            if (errCtrlName == EtherNetIP_ErrCtrl.TagName)
            {
                this.textBoxTagName.Focus();
            }
            else if (errCtrlName == EtherNetIP_ErrCtrl.InstanceID)
            {
                this.numInstanceID.Focus();
            }
            else if (errCtrlName == EtherNetIP_ErrCtrl.Device && 0 <= deviceIndex && deviceIndex < this.dgvDevList.RowCount)
            {
                this.dgvDevList.Focus();
                // Moves the caret to the Device cell of the reported row.
                this.dgvDevList.CurrentCell = this.dgvDevList.Rows[deviceIndex].Cells[ColDevice];
            }
        }

        private void RefreshTree()
        {
            // The dialog gets the object type and the point's index, with -1 as the sub index.
            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, -1);
        }

        private void combType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SetDataStart) return;
            // The combo index is stored as the type: 0 for IN, 1 for OUT.
            this.etherNetIPConnectionPointList[this.Dat_Index].Type = this.combType.SelectedIndex;
            this.RefreshTree();
        }

        private void numInstanceID_ValueChanged(object sender, EventArgs e)
        {
            if (this.SetDataStart) return;
            // NumericUpDown holds a decimal, and its range keeps the int cast within bounds.
            this.etherNetIPConnectionPointList[this.Dat_Index].InstanceNumber = (int)this.numInstanceID.Value;
            this.RefreshTree();
        }

        private void checkBoxTagNameUse_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the guard so the text box follows the check box even while SetData is
            // loading.
            this.textBoxTagName.Enabled = this.checkBoxTagNameUse.Checked;
            if (this.SetDataStart) return;
            this.etherNetIPConnectionPointList[this.Dat_Index].TagNameUse = this.checkBoxTagNameUse.Checked;
            this.RefreshTree();
        }

        private void textBoxTagName_TextChanged(object sender, EventArgs e)
        {
            if (this.SetDataStart) return;
            this.etherNetIPConnectionPointList[this.Dat_Index].TagName = this.textBoxTagName.Text;
            this.RefreshTree();
        }

        /// <summary>
        /// The model keeps the device string form and the grid its tag name form. A size that is
        /// no number is stored as 0.
        /// </summary>
        private void dgvDevList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row index addresses DeviceList directly, because SetData builds one row per
            // device in order.
            EtherNetIPDevice device = this.etherNetIPConnectionPointList[this.Dat_Index].DeviceList[e.RowIndex];
            object value = this.dgvDevList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == ColDevice)
            {
                // An emptied cell gives null, which is stored as an empty string. Otherwise the
                // typed text is turned into the model's device string form.
                device.Device = value == null ? string.Empty : EtherNetIPManager.Instance.FuncGetDeviceDataString(value.ToString());
                // The cell is rewritten with the tag name form of what was stored, so the grid
                // shows the normalized entry.
                this.dgvDevList.Rows[e.RowIndex].Cells[ColDevice].Value = EtherNetIPManager.Instance.FuncGetTagNameForDevice(device.Device);
                // As in the scan list's grids (UctrlENIPConSetting), a device given with size 0
                // gets 1 word: OK drops the devices of size 0.
                if (device.Device != string.Empty && device.Size == 0)
                {
                    device.Size = 1;
                    this.dgvDevList.Rows[e.RowIndex].Cells[ColSize].Value = device.Size;
                }
            }
            else if (e.ColumnIndex == ColSize)
            {
                int size;
                // The size is clamped to 0..DeviceSizeMax. For example, with a DeviceSizeMax of
                // 256, "300" becomes 256, "-3" becomes 0 and "abc" becomes 0. The cell is then
                // rewritten with the stored number.
                device.Size = value != null && int.TryParse(value.ToString(), out size) ? Math.Max(0, Math.Min(this.etherNetIPConnectionPointList[this.Dat_Index].DeviceSizeMax, size)) : 0;
                this.dgvDevList.Rows[e.RowIndex].Cells[ColSize].Value = device.Size;
            }
        }
    }
}
