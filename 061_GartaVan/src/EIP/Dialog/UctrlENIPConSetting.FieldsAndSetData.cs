/*
 * Binds this control to one connection in a shared EtherNet/IP scan list and displays it.
 * Initialize fills the fixed combo lists. Property stores the list and the two indexes, and
 * SetData copies the connection into the controls, grids and labels. Every method here reaches the
 * connection through etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex]. Stored numbers go
 * through Clamp so they fit each NumericUpDown's current limits, and the size labels are computed
 * from stored data once filling ends. ErrorFocusChange moves focus to the control that matches a
 * reported error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GartaVan.EIP.DataClasses;
using WLRNV4CommonLibraries.EDS;

namespace GartaVan.EIP.Dialog
{
    public partial class UctrlENIPConSetting : UserControl
    {
        /// <summary>
        /// Null until Property assigns it. Methods that index it assume Dat_Index and Dat_SubIndex
        /// are in range and do not check them.
        /// </summary>
        public List<EtherNetIPScan> etherNetIPScanList = null;
        public UctrlENIPConSetting.RefreshTreeEventHandler refreshTree;

        int Dat_Index;
        int Dat_SubIndex;

        private EtherNetIP_ObjType Objtype;

        /// <summary>
        /// Set while SetData fills the controls from the stored connection.
        /// </summary>
        private bool SetDataStart = false;

        // Column indexes of dgvDevListIN and dgvDevListOUT, in the order the designer adds them.
        private const int ColNo = 0;
        private const int ColDevice = 1;
        private const int ColDeviceBtn = 2;
        private const int ColSize = 3;
        private const int ColDeviceOccupied = 4;

        private int ShowSymbolRow = -1;
        private int ShowSymbolCol = -1;
        private TextBox tb = null;
        private int symbolTableID = -1;

        // Caps of the input RPI [ms] by connection type.
        private readonly int RPIINP2PMax = (int)EDSConstants.RPIMAX;
        /// <summary>
        /// SetRPIInCtrlMax sets numRPIIN.Maximum to the smaller of the EDS TORPIMAX and the cap for
        /// the current ConTypeIN: this one for 1, the point-to-point cap otherwise.
        /// </summary>
        private readonly int RPIINMulticastMax = 5000;

        private System.ComponentModel.IContainer components = null;

        public UctrlENIPConSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the fixed lists. Their item order is the stored value: Timeout and Trigger hold
        /// the combo index, ConTypeOUT 0 is point to point and 1 multicast.
        /// </summary>
        public void Initialize()
        {
            this.combTimeoutKind.Items.Clear();
            // 4 << i gives 4, 8, 16 up to 512 for i = 0 to 7, so index 3 reads "RPI x 32". The
            // stored Timeout is this index.
            for (int i = 0; i < 8; i++)
            {
                this.combTimeoutKind.Items.Add(string.Format("RPI x {0}", 4 << i));
            }
            this.combTriggerSend.Items.Clear();
            // Cyclic is index 0 and COS is index 1. ChangeToDefaultValueInEDS casts TriggerofSend
            // straight into this index.
            this.combTriggerSend.Items.Add(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_CYCLIC_0", "Cyclic"));
            this.combTriggerSend.Items.Add(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_COS_0", "Change Of State (COS)"));
            this.combConTypeOUT.Items.Clear();
            this.combConTypeOUT.Items.Add("Point to point");
            this.combConTypeOUT.Items.Add("Multicast");
        }

        private void UctrlENIPConSetting_Load(object sender, EventArgs e)
        {
            this.ResizeMoveCtrl();
        }

        /// <summary>
        /// The list is held by reference, and every edit writes straight into the connection at
        /// index and indexsub. Call this before SetData.
        /// </summary>
        public void Property(EtherNetIP_ObjType type, int index, int indexsub, ref List<EtherNetIPScan> data)
        {
            this.Objtype = type;
            this.Dat_Index = index;
            this.Dat_SubIndex = indexsub;
            this.etherNetIPScanList = data;
        }

        /// <summary>
        /// Shows the stored connection. The change handlers that SetDataStart guards do not write
        /// back while the controls are filled.
        /// </summary>
        public void SetData()
        {
            EtherNetIPConnection con = this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex];
            // This flag decides which real-time formats the output list offers, and whether index
            // 1 can be selected.
            bool exclusiveOwner = con.Name == EtherNetIP_NameType.ExclusiveOwnerID || con.Name == EtherNetIP_NameType.ExclusiveOwnerTAG;

            this.SetDataStart = true;
            // The finally clears SetDataStart even when a setter throws, so the guarded handlers
            // are not left switched off.
            try
            {
                this.label_NodeName.Text = this.etherNetIPScanList[Dat_Index].NodeName;

                this.combConTypeIN.Items.Clear();
                // A listen-only connection offers only Multicast at index 0. That is why its input
                // type is forced to 0 below, whatever ConTypeIN holds.
                if (con.Name == EtherNetIP_NameType.ListenOnlyID)
                {
                    this.combConTypeIN.Items.Add("Multicast");
                }
                else
                {
                    this.combConTypeIN.Items.Add("Point to point");
                    this.combConTypeIN.Items.Add("Multicast");
                }
                this.combRealTimeFormIN.Items.Clear();
                this.combRealTimeFormIN.Items.Add("Modeless");
                this.combRealTimeFormIN.Enabled = false;
                this.combRealTimeFormOUT.Items.Clear();
                // Only an exclusive owner can pick the 32bit-header format. Any other connection
                // gets a single disabled Heartbeat item.
                if (exclusiveOwner)
                {
                    this.combRealTimeFormOUT.Items.Add("Modeless");
                    this.combRealTimeFormOUT.Items.Add("32bit-header");
                    this.combRealTimeFormOUT.Enabled = true;
                }
                else
                {
                    this.combRealTimeFormOUT.Items.Add("Heartbeat");
                    this.combRealTimeFormOUT.Enabled = false;
                }

                // Selecting the connection sets the limits from the description file and the
                // enabled states of the controls below.
                this.CreateConnectionCmbItem();
                // Setting the connection first sets the numeric limits that the Clamp calls below
                // rely on.
                this.combConnection.SelectedValue = (int)con.ConnectNameIndex;

                // SelectedIndex is set with no check, so a stored Timeout or Trigger outside the
                // list makes the ComboBox throw.
                this.combTimeoutKind.SelectedIndex = con.Timeout;
                this.combTriggerSend.SelectedIndex = con.Trigger;
                // Clamp changes only the displayed value. The stored COSInhibitTime keeps any
                // value outside the limits.
                this.numUpDownCOSinhibittime.Value = Clamp(this.numUpDownCOSinhibittime, con.COSInhibitTime);

                this.combConTypeIN.SelectedIndex = con.Name == EtherNetIP_NameType.ListenOnlyID ? 0 : con.ConTypeIN;
                this.numRPIIN.Value = Clamp(this.numRPIIN, con.RpiIN);
                this.numUpDownConPointValIN.Value = Clamp(this.numUpDownConPointValIN, con.ConPointValIN);
                this.textBoxConPointStrIN.Text = con.ConPointStrIN;
                this.combRealTimeFormIN.SelectedIndex = 0;
                this.numDataSizeIN.Value = Clamp(this.numDataSizeIN, con.DataSizeIN);

                this.combConTypeOUT.SelectedIndex = con.ConTypeOUT;
                this.numRPIOUT.Value = Clamp(this.numRPIOUT, con.RpiOUT);
                this.numUpDownConPointValOUT.Value = Clamp(this.numUpDownConPointValOUT, con.ConPointValOUT);
                this.textBoxConPointStrOUT.Text = con.ConPointStrOUT;
                // Index 1 is used only when the connection is an exclusive owner and the stored
                // format is 32bit-header. Otherwise index 0 is shown, which is Modeless or
                // Heartbeat.
                this.combRealTimeFormOUT.SelectedIndex = exclusiveOwner && con.RealTimeFormatOUT == EtherNetIP_RealTimeFormat.RealTimeFormat32bitHeader ? 1 : 0;
                this.numDataSizeOUT.Value = Clamp(this.numDataSizeOUT, con.DataSizeOUT);

                this.UseConfigration.Checked = con.UseConfigration;
                this.numUpDownConfigInstance.Value = Clamp(this.numUpDownConfigInstance, con.ConfigInstanceID);
                // For example, 10 stored configuration bytes show as "10 [byte]".
                this.labelParamSize.Text = string.Format(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_CONFIG_PARAMETER_SIZE_0", "{0} [byte]"), con.ConfigDataArr.Count);

                this.textBoxDeviceStatus.Text = EtherNetIPManager.Instance.FuncGetTagNameForDevice(con.ControlRegister);
                this.OutPutControlRegistRange(con.ControlRegister);

                // The grids are rebuilt first, so the occupied column can then be set row by row
                // at the same positions as the device lists.
                SetDeviceRows(this.dgvDevListIN, con.DeviceListIN);
                SetDeviceRows(this.dgvDevListOUT, con.DeviceListOUT);
                for (int i = 0; i < con.DeviceListIN.Count; i++)
                {
                    this.SetColDeviceOccupiedIN(con.DeviceListIN[i].Device, i);
                }
                for (int i = 0; i < con.DeviceListOUT.Count; i++)
                {
                    this.SetColDeviceOccupiedOUT(con.DeviceListOUT[i].Device, i);
                }
                this.dgvDevListOUT_ChangeDisp();
            }
            finally
            {
                this.SetDataStart = false;
            }

            // These run after SetDataStart is cleared. They read the stored connection, not the
            // controls.
            this.SetTotalSize(this.labelTotalSizeIN, true);
            this.SetTotalSize(this.labelTotalSizeOUT, false);
            this.SetRemainSizeIN();
            this.SetRemainSizeOUT();
        }

        private static decimal Clamp(NumericUpDown control, int value)
        {
            // With Minimum 1 and Maximum 100, a value of 150 gives 100, -5 gives 1, and 40 stays
            // 40.
            return Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }

        private void SetDeviceRows(DataGridView grid, List<EtherNetIPDevice> devices)
        {
            // After this the grid has exactly one row per device. ChangeToDefaultValueInEDS
            // depends on that when it indexes rows by device-list position.
            grid.Rows.Clear();
            for (int i = 0; i < devices.Count; i++)
            {
                // The values follow the column order ColNo to ColDeviceOccupied, numbering rows
                // from 1. The occupied cell stays empty until SetColDeviceOccupiedIN or
                // SetColDeviceOccupiedOUT fills it.
                grid.Rows.Add(i + 1, EtherNetIPManager.Instance.FuncGetTagNameForDevice(devices[i].Device), "...", devices[i].Size, string.Empty);
            }
        }

        private void SetTotalSize(Control label, bool input)
        {
            List<EtherNetIPDevice> devList;
            // The manager returns the allocated size in words and outputs the device list.
            // ActCheckControlDeviceUsedCount reads that list to produce strMax, which is added to
            // the end of the label text.
            int total = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex], input, out devList);
            string strMax = string.Empty;
            string strMin = string.Empty;
            EtherNetIPManager.Instance.ActCheckControlDeviceUsedCount(devList, ref strMax, ref strMin);
            label.Text = string.Format(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TOTAL_SIZE_0", "Total data size: {0} [word]") + strMax, total);
        }

        /// <summary>
        /// Words of the data size that no device of the list takes. An odd byte size counts as a
        /// whole word.
        /// </summary>
        private void SetRemainSizeIN()
        {
            EtherNetIPConnection con = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex];
            List<EtherNetIPDevice> devList;
            int total = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(con, true, out devList);
            // The byte size is rounded up to words before the allocated words are subtracted. For
            // example, 7 bytes is (7 + 1) / 2 = 4 words, and with 3 words allocated the label
            // shows 1. If devices take more than the data size, the result is negative.
            this.labelRemainSizeIN.Text = string.Format(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_REMAINING_SIZE_0", "Remaining size: {0} [word]"), (con.DataSizeIN + 1) / 2 - total);
        }

        private void SetRemainSizeOUT()
        {
            EtherNetIPConnection con = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex];
            List<EtherNetIPDevice> devList;
            int total = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(con, false, out devList);
            // Same arithmetic as the input side, using DataSizeOUT and the output devices.
            this.labelRemainSizeOUT.Text = string.Format(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_REMAINING_SIZE_0", "Remaining size: {0} [word]"), (con.DataSizeOUT + 1) / 2 - total);
        }

        /// <summary>
        /// Other error kinds leave focus unchanged. deviceIndex is the row of the device list.
        /// </summary>
        public void ErrorFocusChange(EtherNetIP_ErrCtrl errCtrlName, int deviceIndex)
        {
            if (errCtrlName == EtherNetIP_ErrCtrl.ControlRegister)
            {
                this.textBoxDeviceStatus.Focus();
            }
            else if (errCtrlName == EtherNetIP_ErrCtrl.ConNameIN)
            {
                // Focuses the string text box when it is visible, and the numeric connection point
                // otherwise.
                if (this.textBoxConPointStrIN.Visible) this.textBoxConPointStrIN.Focus(); else this.numUpDownConPointValIN.Focus();
            }
            else if (errCtrlName == EtherNetIP_ErrCtrl.ConNameOUT)
            {
                if (this.textBoxConPointStrOUT.Visible) this.textBoxConPointStrOUT.Focus(); else this.numUpDownConPointValOUT.Focus();
            }
            else if (errCtrlName == EtherNetIP_ErrCtrl.DeviceIN && 0 <= deviceIndex && deviceIndex < this.dgvDevListIN.RowCount)
            {
                this.dgvDevListIN.Focus();
                // The grid gets focus first, and then the device cell of the failing row becomes
                // current.
                this.dgvDevListIN.CurrentCell = this.dgvDevListIN.Rows[deviceIndex].Cells[ColDevice];
            }
            else if (errCtrlName == EtherNetIP_ErrCtrl.DeviceOUT && 0 <= deviceIndex && deviceIndex < this.dgvDevListOUT.RowCount)
            {
                this.dgvDevListOUT.Focus();
                this.dgvDevListOUT.CurrentCell = this.dgvDevListOUT.Rows[deviceIndex].Cells[ColDevice];
            }
        }
    }
}
