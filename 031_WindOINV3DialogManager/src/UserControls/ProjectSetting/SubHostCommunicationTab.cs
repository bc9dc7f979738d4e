/*
 * A Windows Forms tab for choosing a communication protocol and showing a 64-row link register
 * table, backed by an ExtendHostCommunicationCDC taken from the project settings. The constructor
 * builds the designer controls, limits the station and bit inputs, stores the settings object and
 * separator, then calls InitializeControl. InitializeControl fills the protocol list and the empty
 * grid, then calls LoadSubHostCommunicationData. That method copies stored device addresses into
 * the grid and writes the protocol's type codes and check states back into the same settings
 * object. UpdateSubHostData can reset those settings before running the same load path again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using WindOINV3.Common;
using WindOINV3.Global;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;


namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    public class SubHostCommunicationTab : UserControl
    {
        #region UserControl が Dispose をオーバーライドしてコンポーネント一覧をクリーンアップします。

        private int devicetypeselectedindex = 0;
        public int Devicetypeselectedindex
        {
            get { return this.devicetypeselectedindex; }
            set { this.devicetypeselectedindex = value; }
        }

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LabelX lblProtocol;
        public ComboBox cmbProtocol;
        public GroupBox grpSlaveSettings;
        public ButtonX btnSetWithAutoIncr;
        public ButtonX btnSet;
        public WNVNumericUpDownControl station;
        public DevComponents.DotNetBar.LabelX lblStation;
        public NumericUpDown bit;
        public DevComponents.DotNetBar.LabelX lblBit;
        public WNVNumericUpDownControl address;
        public DevComponents.DotNetBar.LabelX lblAddress;
        public ComboBox cmbDeviceType;
        public DevComponents.DotNetBar.LabelX lblDeviceType;
        public ButtonX btnExport;
        public ButtonX btnImport;
        public ButtonX btnDown;
        public ButtonX btnUp;
        public ButtonX btnDelete;
        /// <summary>
        /// Column 0 holds the row number 0 to 63, column 1 the device address, and column 2 is left
        /// blank by the shown code.
        /// </summary>
        public DataGridView LLRDataGridView;
        public DataGridViewTextBoxColumn colLLRAddress;
        public DataGridViewTextBoxColumn colDeviceAddress;
        public DataGridViewTextBoxColumn colBW;
        public DevComponents.DotNetBar.LabelX lblSetting;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAllStationNo;
        public DevComponents.DotNetBar.LabelX lblAllStationNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkEachStationNo;
        public DevComponents.DotNetBar.LabelX lblTopDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkStationNoCommError;
        public ButtonX btnEachStationNo;
        public ButtonX btnAllStationNo;
        public DevComponents.DotNetBar.Controls.TextBoxX txtAllStationNo;
        public DevComponents.DotNetBar.Controls.TextBoxX txtEachStationNo;

        private ExtendHostCommunicationCDC extendHostCommunicationCDC = new ExtendHostCommunicationCDC();
        public ExtendHostCommunicationCDC ExtendHostCommunicationCDC
        {
            get { return this.extendHostCommunicationCDC; }
            set { this.extendHostCommunicationCDC = value; }
        }

        /// <summary>
        /// Replaces the "-" or "." found in stored device addresses before they are shown in the
        /// grid.
        /// </summary>
        private string bitSeperator = string.Empty;

        public SubHostCommunicationTab(ProjectSettingCDC projectSettingCDC, string bitSeperator)
        {
            InitializeComponent();

            // Controls[1] of a NumericUpDown is its edit box, so MaxLength 2 keeps typed input to
            // two characters, enough for the station maximum of 31 and the bit maximum of 15.
            this.station.Maximum = 31;
            ((TextBox)this.station.Controls[1]).MaxLength = 2;
            ((TextBox)this.bit.Controls[1]).MaxLength = 2;

            // Must be assigned before InitializeControl, which reads ProtocolName and
            // ArrDeviceAddress from this object.
            this.extendHostCommunicationCDC = projectSettingCDC.ExtendHostCommunicationCDC;
            this.bitSeperator = bitSeperator;

            InitializeControl();
        }

        private void InitializeControl()
        {
            this.cmbProtocol.Items.Clear();
            foreach (string protocolItem in ConfigurationDataBase.Default.HostInfoData.ProtocolItemList)
            {
                this.cmbProtocol.Items.Add(protocolItem);
            }

            // Selects the stored protocol by name, otherwise the first item; index 0 needs
            // ProtocolItemList to have at least one entry or the assignment throws.
            if (this.cmbProtocol.Items.Contains(this.extendHostCommunicationCDC.ProtocolName))
            {
                int protocolIndex = this.cmbProtocol.Items.IndexOf(this.extendHostCommunicationCDC.ProtocolName);
                this.cmbProtocol.SelectedIndex = protocolIndex;
            }
            else
            {
                this.cmbProtocol.SelectedIndex = 0;
            }

            this.LLRDataGridView.Rows.Clear();
            // Always 64 rows, so LoadSubHostCommunicationData can write by index; ArrDeviceAddress
            // must hold no more than 64 entries.
            for (int row = 0; row < 64; row++)
            {
                this.LLRDataGridView.Rows.Add(new object[] { row.ToString(), "", "" });
                this.LLRDataGridView.Rows[row].Height = 18;
            }
            // Starts the selection on the device address cell of row 0 rather than on the row
            // number column.
            this.LLRDataGridView.CurrentCell = this.LLRDataGridView[1, 0];

            LoadSubHostCommunicationData();
        }

        private void allStationNo_CheckedChanged(object sneder, EventArgs e)
        {
            this.chkAllStationNo.Checked = true;
        }

        private void LoadSubHostCommunicationData()
        {
            int count = this.extendHostCommunicationCDC.ArrDeviceAddress.Count();
            string deviceAddress = string.Empty;
            for (int index = 0; index < count; index++)
            {
                deviceAddress = this.extendHostCommunicationCDC.ArrDeviceAddress[index];
                // Only one separator is swapped, and "-" is checked first; with bitSeperator ".",
                // "100-5" becomes "100.5", and a value with no "-" or "." is shown unchanged.
                if (deviceAddress.Contains("-"))
                {
                    deviceAddress = deviceAddress.Replace("-", this.bitSeperator);
                }
                else if (deviceAddress.Contains("."))
                {
                    deviceAddress = deviceAddress.Replace(".", this.bitSeperator);
                }
                this.LLRDataGridView[1, index].Value = deviceAddress;
            }

            // HostCommTypeItemList, ManufactureItemList and Protocol2ItemList are indexed in
            // parallel with the protocol list, so each needs an entry at the selected index that
            // parses as a number; byte.Parse throws above 255.
            this.extendHostCommunicationCDC.HostCommType = int.Parse(ConfigurationDataBase.Default.HostInfoData.HostCommTypeItemList[this.cmbProtocol.SelectedIndex]);
            this.extendHostCommunicationCDC.Manufacture = byte.Parse(ConfigurationDataBase.Default.HostInfoData.ManufactureItemList[this.cmbProtocol.SelectedIndex]);
            this.extendHostCommunicationCDC.Protocol2 = byte.Parse(ConfigurationDataBase.Default.HostInfoData.Protocol2ItemList[this.cmbProtocol.SelectedIndex]);

            // A change of Checked raises chkEachStationNo_CheckedChanged and
            // chkStationNoCommError_CheckedChanged, which write the same state back; the first also
            // enables or disables the per-station button and text box with it.
            this.chkEachStationNo.Checked = this.extendHostCommunicationCDC.MonitorOfEachStationNoCheckState == eCheckState.E_CHECKED;
            this.chkStationNoCommError.Checked = this.extendHostCommunicationCDC.KeepRunningWithSkipingStationNoCheckState == eCheckState.E_CHECKED;
        }

        public void UpdateSubHostData(ProjectSettingCDC projectSettingCDC, bool isProtocolChanged)
        {
            // Clears the protocol name and every station monitor setting, so the following load
            // selects the protocol again and pushes unchecked states into both check boxes; device
            // addresses are not touched.
            if (isProtocolChanged)
            {
                this.extendHostCommunicationCDC.ProtocolName = string.Empty;
                this.extendHostCommunicationCDC.MonitorOfEachStationNoCheckState = eCheckState.E_UNCHECKED;
                this.extendHostCommunicationCDC.MonitorOfAllStationNo = string.Empty;
                this.extendHostCommunicationCDC.MonitorOfEachStationNoCheckState = eCheckState.E_UNCHECKED;
                this.extendHostCommunicationCDC.MonitorOfEachStationNo = string.Empty;
                this.extendHostCommunicationCDC.KeepRunningWithSkipingStationNoCheckState = eCheckState.E_UNCHECKED;
            }
            // Rebuilds the protocol list and all 64 grid rows from the settings object, so the
            // display always matches it after the call.
            InitializeControl();
        }

        private void chkEachStationNo_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the settings object in step with the box on every change, whether from the
            // user or from LoadSubHostCommunicationData.
            this.extendHostCommunicationCDC.MonitorOfEachStationNoCheckState = this.chkEachStationNo.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            this.btnEachStationNo.Enabled = this.extendHostCommunicationCDC.MonitorOfEachStationNoCheckState == eCheckState.E_CHECKED;
            this.txtEachStationNo.Enabled = this.extendHostCommunicationCDC.MonitorOfEachStationNoCheckState == eCheckState.E_CHECKED;
        }

        private void chkStationNoCommError_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the check box into the settings object; no controls depend on this state.
            this.extendHostCommunicationCDC.KeepRunningWithSkipingStationNoCheckState = this.chkStationNoCommError.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
        }

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // components is created in InitializeComponent and is released only on an explicit
            // dispose, not from a finalizer.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblProtocol = new DevComponents.DotNetBar.LabelX();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.grpSlaveSettings = new System.Windows.Forms.GroupBox();
            this.btnSetWithAutoIncr = new DevComponents.DotNetBar.ButtonX();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            this.station = new WindOINV3.Global.WNVNumericUpDownControl();
            this.lblStation = new DevComponents.DotNetBar.LabelX();
            this.bit = new System.Windows.Forms.NumericUpDown();
            this.lblBit = new DevComponents.DotNetBar.LabelX();
            this.address = new WindOINV3.Global.WNVNumericUpDownControl();
            this.lblAddress = new DevComponents.DotNetBar.LabelX();
            this.cmbDeviceType = new System.Windows.Forms.ComboBox();
            this.lblDeviceType = new DevComponents.DotNetBar.LabelX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.LLRDataGridView = new System.Windows.Forms.DataGridView();
            this.colLLRAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSetting = new DevComponents.DotNetBar.LabelX();
            this.chkAllStationNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblAllStationNo = new DevComponents.DotNetBar.LabelX();
            this.chkEachStationNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTopDevice = new DevComponents.DotNetBar.LabelX();
            this.chkStationNoCommError = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnEachStationNo = new DevComponents.DotNetBar.ButtonX();
            this.btnAllStationNo = new DevComponents.DotNetBar.ButtonX();
            this.txtAllStationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEachStationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpSlaveSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.station)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LLRDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProtocol
            // 
            // 
            // 
            // 
            this.lblProtocol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProtocol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblProtocol.Location = new System.Drawing.Point(8, 12);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(80, 19);
            this.lblProtocol.TabIndex = 0;
            this.lblProtocol.Tag = "TXT=WNV_SHCTAB_PROTOCOL";
            this.lblProtocol.Text = "Protocol:";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.DropDownWidth = 180;
            this.cmbProtocol.FormattingEnabled = true;
            this.cmbProtocol.Location = new System.Drawing.Point(94, 12);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(136, 21);
            this.cmbProtocol.TabIndex = 1;
            // 
            // grpSlaveSettings
            // 
            this.grpSlaveSettings.Controls.Add(this.btnSetWithAutoIncr);
            this.grpSlaveSettings.Controls.Add(this.btnSet);
            this.grpSlaveSettings.Controls.Add(this.station);
            this.grpSlaveSettings.Controls.Add(this.lblStation);
            this.grpSlaveSettings.Controls.Add(this.bit);
            this.grpSlaveSettings.Controls.Add(this.lblBit);
            this.grpSlaveSettings.Controls.Add(this.address);
            this.grpSlaveSettings.Controls.Add(this.lblAddress);
            this.grpSlaveSettings.Controls.Add(this.cmbDeviceType);
            this.grpSlaveSettings.Controls.Add(this.lblDeviceType);
            this.grpSlaveSettings.Controls.Add(this.btnExport);
            this.grpSlaveSettings.Controls.Add(this.btnImport);
            this.grpSlaveSettings.Controls.Add(this.btnDown);
            this.grpSlaveSettings.Controls.Add(this.btnUp);
            this.grpSlaveSettings.Controls.Add(this.btnDelete);
            this.grpSlaveSettings.Controls.Add(this.LLRDataGridView);
            this.grpSlaveSettings.Controls.Add(this.lblSetting);
            this.grpSlaveSettings.Location = new System.Drawing.Point(8, 42);
            this.grpSlaveSettings.Name = "grpSlaveSettings";
            this.grpSlaveSettings.Size = new System.Drawing.Size(465, 395);
            this.grpSlaveSettings.TabIndex = 2;
            this.grpSlaveSettings.TabStop = false;
            this.grpSlaveSettings.Tag = "TXT=WNV_SHCTAB_HG_LINK_REGISTER_GROUPBOX";
            this.grpSlaveSettings.Text = "Allocate HG Link Register (LLR)";
            // 
            // btnSetWithAutoIncr
            // 
            this.btnSetWithAutoIncr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetWithAutoIncr.Location = new System.Drawing.Point(153, 350);
            this.btnSetWithAutoIncr.Name = "btnSetWithAutoIncr";
            this.btnSetWithAutoIncr.Size = new System.Drawing.Size(156, 24);
            this.btnSetWithAutoIncr.TabIndex = 16;
            this.btnSetWithAutoIncr.Tag = "TXT=WNV_SHCTAB_BUTTON_SETWITHAUTOINCR";
            this.btnSetWithAutoIncr.Text = "Set With Auto Increment";
            this.btnSetWithAutoIncr.ThemeAware = true;
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.Location = new System.Drawing.Point(30, 350);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 24);
            this.btnSet.TabIndex = 15;
            this.btnSet.Tag = "TXT=WNV_SHCTAB_BUTTON_SET";
            this.btnSet.Text = "Set";
            this.btnSet.ThemeAware = true;
            // 
            // station
            // 
            this.station.Location = new System.Drawing.Point(153, 323);
            this.station.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.station.Name = "station";
            this.station.Octal = false;
            this.station.Size = new System.Drawing.Size(70, 21);
            this.station.TabIndex = 14;
            // 
            // lblStation
            // 
            // 
            // 
            // 
            this.lblStation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStation.Location = new System.Drawing.Point(27, 324);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(123, 19);
            this.lblStation.TabIndex = 13;
            this.lblStation.Tag = "TXT=WNV_KEY_BTN_GENERAL_SLAVE_NUMBER_50";
            this.lblStation.Text = "&Slave Number:";
            // 
            // bit
            // 
            this.bit.Location = new System.Drawing.Point(349, 296);
            this.bit.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.bit.Name = "bit";
            this.bit.Size = new System.Drawing.Size(70, 21);
            this.bit.TabIndex = 12;
            // 
            // lblBit
            // 
            // 
            // 
            // 
            this.lblBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBit.Location = new System.Drawing.Point(251, 297);
            this.lblBit.Name = "lblBit";
            this.lblBit.Size = new System.Drawing.Size(92, 19);
            this.lblBit.TabIndex = 11;
            this.lblBit.Tag = "TXT=WNV_SHCTAB_BIT";
            this.lblBit.Text = "&Bit Number:";
            // 
            // address
            // 
            this.address.Location = new System.Drawing.Point(153, 296);
            this.address.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.address.Name = "address";
            this.address.Octal = false;
            this.address.Size = new System.Drawing.Size(70, 21);
            this.address.TabIndex = 10;
            this.address.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblAddress
            // 
            // 
            // 
            // 
            this.lblAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAddress.Location = new System.Drawing.Point(27, 297);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(123, 19);
            this.lblAddress.TabIndex = 9;
            this.lblAddress.Tag = "TXT=WNV_SHCTAB_ADDRESS";
            this.lblAddress.Text = "&Address Number:";
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.DropDownWidth = 280;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.Location = new System.Drawing.Point(153, 269);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(174, 21);
            this.cmbDeviceType.TabIndex = 8;
            this.cmbDeviceType.IntegralHeight = false;
            // 
            // lblDeviceType
            // 
            // 
            // 
            // 
            this.lblDeviceType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceType.Location = new System.Drawing.Point(27, 273);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(123, 19);
            this.lblDeviceType.TabIndex = 7;
            this.lblDeviceType.Tag = "TXT=WNV_SHCTAB_DEVICETYPE";
            this.lblDeviceType.Text = "DeviceType:";
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Location = new System.Drawing.Point(334, 164);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 24);
            this.btnExport.TabIndex = 6;
            this.btnExport.Tag = "TXT=WNV_SHCTAB_BUTTON_EXPORT";
            this.btnExport.Text = "Export...";
            this.btnExport.ThemeAware = true;
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.Location = new System.Drawing.Point(334, 134);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 24);
            this.btnImport.TabIndex = 5;
            this.btnImport.Tag = "TXT=WNV_SHCTAB_BUTTON_IMPORT";
            this.btnImport.Text = "Import...";
            this.btnImport.ThemeAware = true;
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.Location = new System.Drawing.Point(334, 104);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(100, 24);
            this.btnDown.TabIndex = 4;
            this.btnDown.Tag = "TXT=WNV_SHCTAB_BUTTON_DOWN";
            this.btnDown.Text = "Down";
            this.btnDown.ThemeAware = true;
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.Location = new System.Drawing.Point(334, 74);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(100, 24);
            this.btnUp.TabIndex = 3;
            this.btnUp.Tag = "TXT=WNV_SHCTAB_BUTTON_UP";
            this.btnUp.Text = "Up";
            this.btnUp.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.Location = new System.Drawing.Point(334, 44);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 24);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Tag = "TXT=WNV_SHCTAB_BUTTON_DELETE";
            this.btnDelete.Text = "Delete";
            this.btnDelete.ThemeAware = true;
            // 
            // LLRDataGridView
            // 
            this.LLRDataGridView.AllowUserToAddRows = false;
            this.LLRDataGridView.AllowUserToResizeRows = false;
            this.LLRDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.LLRDataGridView.EnableHeadersVisualStyles = false;
            this.LLRDataGridView.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.SystemColors.Control,
                SelectionBackColor = System.Drawing.SystemColors.Control,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.LLRDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.LLRDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLLRAddress,
            this.colDeviceAddress,
            this.colBW});
            this.LLRDataGridView.Location = new System.Drawing.Point(27, 44);
            this.LLRDataGridView.Name = "LLRDataGridView";
            this.LLRDataGridView.ReadOnly = true;
            this.LLRDataGridView.RowHeadersVisible = false;
            this.LLRDataGridView.RowTemplate.Height = 10;
            this.LLRDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LLRDataGridView.Size = new System.Drawing.Size(299, 219);
            this.LLRDataGridView.TabIndex = 1;
            // 
            // colLLRAddress
            // 
            this.colLLRAddress.Name = "colLLRAddress";
            this.colLLRAddress.Tag = "TXT=WNV_SUBHOST_COLLLRDEVICE_50";
            this.colLLRAddress.ReadOnly = true;
            this.colLLRAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDeviceAddress
            // 
            this.colDeviceAddress.Name = "colDeviceAddress";
            this.colDeviceAddress.Tag = "TXT=WNV_SUBHOST_DEVICEADDRESS_50";
            this.colDeviceAddress.ReadOnly = true;
            this.colDeviceAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBW
            // 
            this.colBW.HeaderText = "B/W";
            this.colBW.Name = "colBW";
            this.colBW.Tag = "TXT=WNV_SUBHOST_BW_50";
            this.colBW.ReadOnly = true;
            this.colBW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblSetting
            // 
            // 
            // 
            // 
            this.lblSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSetting.Location = new System.Drawing.Point(25, 22);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(107, 19);
            this.lblSetting.TabIndex = 0;
            this.lblSetting.Tag = "TXT=WNV_SHCTAB_SETTINGS";
            this.lblSetting.Text = "Setting";
            // 
            // chkAllStationNo
            // 
            // 
            // 
            // 
            this.chkAllStationNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAllStationNo.Enabled = false;
            this.chkAllStationNo.Location = new System.Drawing.Point(9, 448);
            this.chkAllStationNo.Name = "chkAllStationNo";
            this.chkAllStationNo.Size = new System.Drawing.Size(16, 16);
            this.chkAllStationNo.TabIndex = 3;
            this.chkAllStationNo.Checked = true; // 全通信異常情報の監視は常にチェックはずし不可
            // 
            // lblAllStationNo
            // 
            // 
            // 
            // 
            this.lblAllStationNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAllStationNo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAllStationNo.Location = new System.Drawing.Point(29, 447);
            this.lblAllStationNo.Name = "lblAllStationNo";
            this.lblAllStationNo.Size = new System.Drawing.Size(296, 19);
            this.lblAllStationNo.TabIndex = 4;
            this.lblAllStationNo.Tag = "TXT=WNV_SHCTAB_ALL_STATION_NUMBER";
            this.lblAllStationNo.Text = "Monitor the error information of a&ll Slave Numbers:";
            // 
            // chkEachStationNo
            // 
            // 
            // 
            // 
            this.chkEachStationNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEachStationNo.Location = new System.Drawing.Point(8, 472);
            this.chkEachStationNo.Name = "chkEachStationNo";
            this.chkEachStationNo.Size = new System.Drawing.Size(305, 16);
            this.chkEachStationNo.TabIndex = 17;
            this.chkEachStationNo.Tag = "TXT=WNV_SHCTAB_EACH_STATION_NUMBER";
            this.chkEachStationNo.Text = "Monitor the error information of ea&ch Slave Number:";
            this.chkEachStationNo.CheckedChanged += new System.EventHandler(this.chkEachStationNo_CheckedChanged);
            // 
            // lblTopDevice
            // 
            // 
            // 
            // 
            this.lblTopDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTopDevice.Location = new System.Drawing.Point(552, 474);
            this.lblTopDevice.Name = "lblTopDevice";
            this.lblTopDevice.Size = new System.Drawing.Size(131, 19);
            this.lblTopDevice.TabIndex = 21;
            this.lblTopDevice.Tag = "TXT=WNV_SHCTAB_TOP_DEVICE";
            this.lblTopDevice.Text = "(Top Device Address)";
            // 
            // chkStationNoCommError
            // 
            // 
            // 
            // 
            this.chkStationNoCommError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStationNoCommError.Location = new System.Drawing.Point(8, 497);
            this.chkStationNoCommError.Name = "chkStationNoCommError";
            this.chkStationNoCommError.Size = new System.Drawing.Size(447, 16);
            this.chkStationNoCommError.TabIndex = 22;
            this.chkStationNoCommError.Tag = "TXT=WNV_SHCTAB_STATION_NUMBER_WITH_COMMUNICATION_ERROR";
            this.chkStationNoCommError.Text = "&Keep running with skipping the Slave Number of Communication Error";
            this.chkStationNoCommError.CheckedChanged += new System.EventHandler(this.chkStationNoCommError_CheckedChanged);
            // 
            // btnEachStationNo
            // 
            this.btnEachStationNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEachStationNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnEachStationNo.Location = new System.Drawing.Point(526, 470);
            this.btnEachStationNo.Name = "btnEachStationNo";
            this.btnEachStationNo.Size = new System.Drawing.Size(20, 21);
            this.btnEachStationNo.TabIndex = 19;
            this.btnEachStationNo.Text = "...";
            this.btnEachStationNo.ThemeAware = true;
            // 
            // btnAllStationNo
            // 
            this.btnAllStationNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAllStationNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAllStationNo.Location = new System.Drawing.Point(526, 443);
            this.btnAllStationNo.Name = "btnAllStationNo";
            this.btnAllStationNo.Size = new System.Drawing.Size(20, 21);
            this.btnAllStationNo.TabIndex = 16;
            this.btnAllStationNo.Text = "...";
            this.btnAllStationNo.ThemeAware = true;
            // 
            // txtAllStationNo
            // 
            // 
            // 
            // 
            this.txtAllStationNo.Border.Class = "TextBoxBorder";
            this.txtAllStationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAllStationNo.Location = new System.Drawing.Point(327, 443);
            this.txtAllStationNo.Name = "txtAllStationNo";
            this.txtAllStationNo.Size = new System.Drawing.Size(200, 21);
            this.txtAllStationNo.TabIndex = 5;
            // 
            // txtEachStationNo
            // 
            // 
            // 
            // 
            this.txtEachStationNo.Border.Class = "TextBoxBorder";
            this.txtEachStationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEachStationNo.Location = new System.Drawing.Point(327, 470);
            this.txtEachStationNo.Name = "txtEachStationNo";
            this.txtEachStationNo.Size = new System.Drawing.Size(200, 21);
            this.txtEachStationNo.TabIndex = 18;
            // 
            // SubHostCommunicationTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtEachStationNo);
            this.Controls.Add(this.txtAllStationNo);
            this.Controls.Add(this.chkAllStationNo);
            this.Controls.Add(this.chkStationNoCommError);
            this.Controls.Add(this.lblTopDevice);
            this.Controls.Add(this.lblAllStationNo);
            this.Controls.Add(this.grpSlaveSettings);
            this.Controls.Add(this.cmbProtocol);
            this.Controls.Add(this.lblProtocol);
            this.Controls.Add(this.chkEachStationNo);
            this.Controls.Add(this.btnAllStationNo);
            this.Controls.Add(this.btnEachStationNo);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SubHostCommunicationTab";
            this.Size = new System.Drawing.Size(714, 596);
            this.Tag = "TXT=WNV_O_I_LINK_TAB";
            this.grpSlaveSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.station)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LLRDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
