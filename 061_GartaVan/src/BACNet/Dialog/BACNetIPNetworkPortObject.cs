/*
 * Shows the properties of a BACnet/IP network port object in a 23-row grid and writes user edits
 * back into the port data object. A caller first passes the port data, the shared BACnet/IP base
 * data and the address settings through Property, then calls SetData. SetData builds the rows,
 * fills each value from those three sources, locks the cells that may not be edited and builds the
 * row buttons. Grid events then carry edits back: CellValueChanged stores fixed values and device
 * names, the combo editor's SelectedIndexChanged stores Reliability and the use-device flags, and
 * the row button opens a tag editor that fills the Device cell. The column and row index fields
 * must match the column order built in InitializeComponent and the row order SetData writes.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GartaVan;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.Functions;
namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// State lives in the fields at the end of the class: the two data objects, the six address
    /// settings given to Property, the combo editor currently wired to the selection handler, and
    /// the row whose button was last clicked.
    /// </summary>
    public class BACnetIPNetworkPortObject : UserControl
    {
        /// <summary>
        /// Only the designer layout is created here. The grid has no rows until SetData runs.
        /// </summary>
        public BACnetIPNetworkPortObject()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Replaces the designer header texts with localized resource strings and sizes the name
        /// and type columns to fit their content. It runs on Load, independently of SetData. It
        /// also hides column 4, which holds the per-row button cells.
        /// </summary>
        private void BACnetIPNetworkPortObject_Load(object sender, System.EventArgs e)
        {
            // In the designer, returning early keeps the control from calling the BACNetManager
            // singleton and leaves the header texts from InitializeComponent.
            if (base.DesignMode)
            {
                return;
            }
            ((DataGridView)this.dgvBACnetNetworkPort).Columns[this.ColPropertyNameIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_PROPERTY_NAME_COLUMN_0", "");
            ((DataGridView)this.dgvBACnetNetworkPort).Columns[this.ColTypeIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_CONTROL_0", "");
            ((DataGridView)this.dgvBACnetNetworkPort).Columns[this.ColFixedValIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_INITIAL_VALUE_0", "");
            ((DataGridView)this.dgvBACnetNetworkPort).Columns[this.ColDeviceIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_0", "");
            ((DataGridView)this.dgvBACnetNetworkPort).Columns[this.ColNoteIndex].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_NOTE_0", "");
            ((DataGridView)this.dgvBACnetNetworkPort).AutoResizeColumn(this.ColPropertyNameIndex, DataGridViewAutoSizeColumnMode.AllCells);
            ((DataGridView)this.dgvBACnetNetworkPort).AutoResizeColumn(this.ColTypeIndex, DataGridViewAutoSizeColumnMode.AllCells);
            ((DataGridView)this.dgvBACnetNetworkPort).Columns[this.ColBtnTagName].Visible = false;
        }
        /// <summary>
        /// Builds one empty row whose selection colours equal its normal colours, so a selected
        /// cell looks the same as an unselected one. Styles set later on single cells, such as the
        /// silver of locked cells, take precedence over this row default.
        /// </summary>
        private DataGridViewRow GetGridRow()
        {
            return new DataGridViewRow
            {
                DefaultCellStyle = 
                {
                    BackColor = Color.White,
                    ForeColor = SystemColors.ControlText,
                    SelectionBackColor = Color.White,
                    SelectionForeColor = SystemColors.ControlText
                },
                Height = 23
            };
        }
        /// <summary>
        /// Stores what SetData reads. It must run before SetData, which dereferences both data
        /// objects without a guard. The ref parameters are only read here. fasipType chooses how
        /// rows 16, 18 and 19 are shown: 0 shows the given text, 1 shows DHCP, and any other value
        /// shows a register range label. fasDNSType does the same for row 20.
        /// </summary>
        public void Property(ref BACnetIPNetworkPortData dat, ref BACnetIPBaseData baseDat, ushort fasipType, string fasIPAddress, string fasSubnetmask, string fasDefaultGateway, ushort fasDNSType, string fasDNSIPAddress)
        {
            this.bacnetIPNetworkPortData = dat;
            this.bacnetIPBaseData = baseDat;
            this.nwfasipType = fasipType;
            this.nwfasIPAddress = fasIPAddress;
            this.nwfasSubnetmask = fasSubnetmask;
            this.nwfasDefaultGateway = fasDefaultGateway;
            this.nwfasDNSType = fasDNSType;
            this.nwfasDNSIPAddress = fasDNSIPAddress;
        }
        /// <summary>
        /// Locks the Device cell of one row, paints it silver and replaces its content with the
        /// localized unavailable text. When withFixedVal is true it also locks and greys the
        /// Default Value cell but keeps its content. The Value write raises CellValueChanged, as
        /// any programmatic assignment does, so that handler also runs for these writes.
        /// </summary>
        private void ColumnDisable(int index, bool withFixedVal)
        {
            string value = BACNetManager.Instance.GetXMLResource("BACNET_UNAVAILABLE_0", "");
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[index].Cells[this.ColDeviceIndex].ReadOnly = true;
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[index].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[index].Cells[this.ColDeviceIndex].Value = value;
            if (withFixedVal)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[index].Cells[this.ColFixedValIndex].ReadOnly = true;
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[index].Cells[this.ColFixedValIndex].Style.BackColor = Color.Silver;
            }
        }
        /// <summary>
        /// Rebuilds the grid from the stored data in a fixed order: create the rows, write the
        /// property names, copy the port data values, override rows 9 and 17 from the base data,
        /// override rows 21 and 22 when foreign-device mode is on, override rows 16 and 18 to 20
        /// from the address settings, then lock cells and build the buttons. A later step
        /// overwrites an earlier one for the same cell, so reordering the blocks changes what is
        /// shown.
        /// </summary>
        public void SetData()
        {
            ((DataGridView)this.dgvBACnetNetworkPort).Rows.Clear();
            // Adds PropertyCnt rows. The writes below address every row from 0 to 22, so
            // PropertyCnt must be at least 23 or the indexing throws.
            for (int i = 0; i < this.PropertyCnt; i++)
            {
                DataGridViewRow gridRow = this.GetGridRow();
                ((DataGridView)this.dgvBACnetNetworkPort).Rows.Add(gridRow);
            }
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[0].Cells[this.ColPropertyNameIndex].Value = "Object_Identifier";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[1].Cells[this.ColPropertyNameIndex].Value = "Object_Name";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[2].Cells[this.ColPropertyNameIndex].Value = "Object_Type";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[3].Cells[this.ColPropertyNameIndex].Value = "Description";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[4].Cells[this.ColPropertyNameIndex].Value = "Status_Flags";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[5].Cells[this.ColPropertyNameIndex].Value = "Reliability";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[6].Cells[this.ColPropertyNameIndex].Value = "Out_Of_Service";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[7].Cells[this.ColPropertyNameIndex].Value = "Network_Type";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[8].Cells[this.ColPropertyNameIndex].Value = "Protocol_Level";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[9].Cells[this.ColPropertyNameIndex].Value = "Network_Number";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexNetwork_Number_Quality].Cells[this.ColPropertyNameIndex].Value = "Network_Number_Quality";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexChanges_Pending].Cells[this.ColPropertyNameIndex].Value = "Changes_Pending";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexOBMELIO_Address].Cells[this.ColPropertyNameIndex].Value = "OBMELIO_Address";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexAPDU_Length].Cells[this.ColPropertyNameIndex].Value = "APDU_Length";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexLink_Speed].Cells[this.ColPropertyNameIndex].Value = "Link_Speed";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexBACnet_IP_Mode].Cells[this.ColPropertyNameIndex].Value = "BACnet_IP_Mode";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[16].Cells[this.ColPropertyNameIndex].Value = "IP_Address";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexBACnet_IP_UDP_Port].Cells[this.ColPropertyNameIndex].Value = "BACnet_IP_UDP_Port";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Subnet_Mask].Cells[this.ColPropertyNameIndex].Value = "IP_Subnet_Mask";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Default_Gateway].Cells[this.ColPropertyNameIndex].Value = "IP_Default_Gateway";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_DNS_Server].Cells[this.ColPropertyNameIndex].Value = "IP_DNS_Server";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_BBMD_Address].Cells[this.ColPropertyNameIndex].Value = "FD_BBMD_Address";
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_Subscription_Lifetime].Cells[this.ColPropertyNameIndex].Value = "FD_Subscription_Lifetime";
            // For rows 0 to 4, a null property shows a default: "0" for the identifier and an
            // empty string for the others. Because Value writes raise CellValueChanged, rows 0 to
            // 3 are written straight back into the data object. A null identifier therefore
            // becomes the string "0" in the data as soon as SetData runs.
            if (this.bacnetIPNetworkPortData.Object_Identifier != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[0].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Object_Identifier;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[0].Cells[this.ColFixedValIndex].Value = "0";
            }
            if (this.bacnetIPNetworkPortData.Object_Name != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[1].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Object_Name;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[1].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.Object_Type != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[2].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Object_Type;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[2].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.Description != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[3].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Description;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[3].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.Status_Flags != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[4].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Status_Flags;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[4].Cells[this.ColFixedValIndex].Value = "";
            }
            string xMLResource = BACNetManager.Instance.GetXMLResource("BACNET_DISABLE_0", "");
            string xMLResource2 = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_0", "");
            // The disable item is first and the enable item second. The selection handler treats
            // index 0 as disable, so the order must be kept.
            string[] items = new string[]
            {
                xMLResource,
                xMLResource2
            };
            // Each Type cell is first filled as a combo and then replaced by a new read-only
            // silver text cell holding the disable text. After this loop every row shows disable
            // in the Type column as plain text.
            for (int i = 0; i < this.PropertyCnt; i++)
            {
                ((DataGridViewComboBoxCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[i].Cells[this.ColTypeIndex]).Items.Clear();
                ((DataGridViewComboBoxCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[i].Cells[this.ColTypeIndex]).Items.AddRange(items);
                ((DataGridViewComboBoxCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[i].Cells[this.ColTypeIndex]).Value = xMLResource;
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[i].Cells[this.ColTypeIndex] = new DataGridViewTextBoxCell();
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[i].Cells[this.ColTypeIndex].Value = xMLResource;
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[i].Cells[this.ColTypeIndex].ReadOnly = true;
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[i].Cells[this.ColTypeIndex].Style.BackColor = Color.Silver;
            }
            ((DataGridView)this.dgvBACnetNetworkPort).Rows[5].Cells[this.ColFixedValIndex] = new DataGridViewComboBoxCell();
            // Row 5's Default Value cell becomes a combo bound to a table of permitted reliability
            // entries. DisplayStyle Nothing draws it without a drop-down button while it is not
            // being edited.
            DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[5].Cells[this.ColFixedValIndex];
            dataGridViewComboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            DataTable dataTable = new DataTable("Reliability");
            dataTable.Columns.Add("Display", typeof(string));
            // The Value column is typed int and becomes the ValueMember below. This makes the
            // editor's SelectedValue an int, which the selection handler checks before storing
            // Reliability.
            dataTable.Columns.Add("Value", typeof(int));
            ArrayList arrayList = new ArrayList();
            // Keeps only the entries whose flag column holds "1". Each kept value is also
            // collected in arrayList so the stored Reliability can be checked against it.
            // int.Parse throws if a value column is not numeric.
            for (int i = 0; i < BACnet_ReliabilityInfo.DefineCount; i++)
            {
                string reliabilityName = BACnet_ReliabilityInfo.arrayReliability[i, 0];
                int reliabilityValue = int.Parse(BACnet_ReliabilityInfo.arrayReliability[i, 1]);
                // The flag is read at column index PropIndexChanges_Pending, which holds 11.
                string allowedMark = BACnet_ReliabilityInfo.arrayReliability[i, this.PropIndexChanges_Pending];
                if (allowedMark == "1")
                {
                    dataTable.Rows.Add(new object[]
                    {
                        reliabilityName,
                        reliabilityValue
                    });
                    arrayList.Add(reliabilityValue);
                }
            }
            dataGridViewComboBoxCell.DataSource = dataTable;
            dataGridViewComboBoxCell.ValueMember = "Value";
            dataGridViewComboBoxCell.DisplayMember = "Display";
            // The cell starts at 0 and takes the stored Reliability only if that value is one of
            // the permitted entries. Otherwise it stays at 0. Contains compares boxed values with
            // Equals, so the stored value must equal a listed int.
            dataGridViewComboBoxCell.Value = 0;
            if (arrayList.Contains(this.bacnetIPNetworkPortData.Reliability))
            {
                dataGridViewComboBoxCell.Value = this.bacnetIPNetworkPortData.Reliability;
            }
            // Row 6 shows the Out_Of_Service flag as the text TRUE or FALSE.
            if (this.bacnetIPNetworkPortData != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[6].Cells[this.ColFixedValIndex].Value = (this.bacnetIPNetworkPortData.Out_Of_Service ? "TRUE" : "FALSE");
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[6].Cells[this.ColFixedValIndex].Value = "FALSE";
            }
            if (this.bacnetIPNetworkPortData.Network_Type != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[7].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Network_Type;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[7].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.Protocol_Level != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[8].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Protocol_Level;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[8].Cells[this.ColFixedValIndex].Value = "";
            }
            // The values written here for rows 9 and 17 are overwritten further down from the base
            // data's number and port settings.
            if (this.bacnetIPNetworkPortData.Network_Number != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[9].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Network_Number;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[9].Cells[this.ColFixedValIndex].Value = "";
            }
            // Rows 10 to 15 are copied from the port data as they are, and a null value shows an
            // empty cell. No later step in SetData replaces them.
            if (this.bacnetIPNetworkPortData.Network_Number_Quality != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexNetwork_Number_Quality].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Network_Number_Quality;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexNetwork_Number_Quality].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.Changes_Pending != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexChanges_Pending].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Changes_Pending;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexChanges_Pending].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.OBMELIO_Address != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexOBMELIO_Address].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.OBMELIO_Address;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexOBMELIO_Address].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.APDU_Length != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexAPDU_Length].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.APDU_Length;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexAPDU_Length].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.Link_Speed != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexLink_Speed].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.Link_Speed;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexLink_Speed].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.BACnet_IP_Mode != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexBACnet_IP_Mode].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.BACnet_IP_Mode;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexBACnet_IP_Mode].Cells[this.ColFixedValIndex].Value = "";
            }
            // Rows 16, 18, 19 and 20 written here are overwritten further down from the address
            // settings given to Property.
            if (this.bacnetIPNetworkPortData.IP_Address != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[16].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.IP_Address;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[16].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.BACnet_IP_UDP_Port != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexBACnet_IP_UDP_Port].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.BACnet_IP_UDP_Port;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexBACnet_IP_UDP_Port].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.IP_Subnet_Mask != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Subnet_Mask].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.IP_Subnet_Mask;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Subnet_Mask].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.IP_Default_Gateway != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Default_Gateway].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.IP_Default_Gateway;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Default_Gateway].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.IP_DNS_Server != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_DNS_Server].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.IP_DNS_Server;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_DNS_Server].Cells[this.ColFixedValIndex].Value = "";
            }
            // Rows 21 and 22 keep these port data values only when the base data has
            // foreign-device mode off. Otherwise the block below replaces them.
            if (this.bacnetIPNetworkPortData.FD_BBMD_Address != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_BBMD_Address].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.FD_BBMD_Address;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_BBMD_Address].Cells[this.ColFixedValIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.FD_Subscription_Lifetime != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_Subscription_Lifetime].Cells[this.ColFixedValIndex].Value = this.bacnetIPNetworkPortData.FD_Subscription_Lifetime;
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_Subscription_Lifetime].Cells[this.ColFixedValIndex].Value = "";
            }
            // Type 0 shows the numeric network number. Any other type shows the data register
            // name, or an empty cell when no register is set.
            if (this.bacnetIPBaseData.NetworkNumberType == 0u)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[9].Cells[this.ColFixedValIndex].Value = this.bacnetIPBaseData.NetworkNumberValue.ToString();
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[9].Cells[this.ColFixedValIndex].Value = ((this.bacnetIPBaseData.NetworkNumberDataRegister != null) ? this.bacnetIPBaseData.NetworkNumberDataRegister : string.Empty);
            }
            // The UDP port uses the same rule: type 0 shows the number, and any other type shows
            // the register name or an empty cell.
            if (this.bacnetIPBaseData.PortNoType == 0u)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexBACnet_IP_UDP_Port].Cells[this.ColFixedValIndex].Value = this.bacnetIPBaseData.PortNoValue.ToString();
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexBACnet_IP_UDP_Port].Cells[this.ColFixedValIndex].Value = ((this.bacnetIPBaseData.PortNoDataRegister != null) ? this.bacnetIPBaseData.PortNoDataRegister : string.Empty);
            }
            // In foreign-device mode the BBMD address text is built from an address part and a
            // port part, and the lifetime row is filled from the base data.
            if (this.bacnetIPBaseData.EnableForeignDevice)
            {
                string bbmdAddressText = string.Empty;
                // Setting type 0 takes the address from the IP address data, and any other setting
                // type takes it from the host name data. Both follow the same pattern: type 0
                // shows the fixed value, a null device shows nothing, and otherwise a checked
                // device range is shown.
                if (this.bacnetIPBaseData.BBMDSettingType == 0)
                {
                    if (this.bacnetIPBaseData.BBMDIPAddressData.Type == 0)
                    {
                        bbmdAddressText = this.bacnetIPBaseData.BBMDIPAddressData.FixedValue.ToString();
                    }
                    else if (this.bacnetIPBaseData.BBMDIPAddressData.Device == null)
                    {
                        bbmdAddressText = string.Empty;
                    }
                    else
                    {
                        string device = this.bacnetIPBaseData.BBMDIPAddressData.Device;
                        // The end device is requested from IncreaseDeviceAddress with an offset of
                        // SizeOfBBMDIPAddressDevice minus one, for example an offset of 3 when the
                        // size is 4. The shown pair then names the first and last word of the
                        // block.
                        string endDevice = BACNetManager.Instance.IncreaseDeviceAddress(device, BACNetManager.SizeOfBBMDIPAddressDevice - 1u, true, false);
                        // Control-word devices are allowed in validation only when
                        // IsIncludingControlDeviceForNV4 reports they are included.
                        NVDeviceTypeOfUniversalComProtocol dev_type = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                        // The start device must be a data register or a non-retentive data
                        // register, or the text becomes "( - )". A device that passes this check
                        // but fails the range check over the whole block shows the localized
                        // out-of-range text. That text's built-in fallback is "({0} - Out of
                        // range)", with the start device in place of {0}.
                        if (BACNetManager.Instance.ValidateDevice(device, new List<int>
                        {
                            (int)WindLDROperandTypes.DataRegister,
                            (int)WindLDROperandTypes.NonRetentiveDataRegister
                        }, dev_type))
                        {
                            if (BACNetManager.Instance.ValidateDeviceByRange(device, -1, BACNetManager.SizeOfBBMDIPAddressDevice, true, false))
                            {
                                // For a start S and end E the text is "S - E".
                                bbmdAddressText = string.Format("{0} - {1}", device, endDevice);
                            }
                            else
                            {
                                bbmdAddressText = string.Format(BACNetManager.Instance.GetXMLResource("BACNET_OCCUPIED_DEVICE_ADDRESS_0", "({0} - Out of range)"), device);
                            }
                        }
                        else
                        {
                            bbmdAddressText = "( - )";
                        }
                    }
                }
                else if (this.bacnetIPBaseData.BBMDHostNameData.Type == 0)
                {
                    bbmdAddressText = this.bacnetIPBaseData.BBMDHostNameData.FixedValue;
                }
                else if (this.bacnetIPBaseData.BBMDHostNameData.Device == null)
                {
                    bbmdAddressText = string.Empty;
                }
                else
                {
                    // Host name data kept in a device uses its own block size,
                    // SizeOfBBMDHostNameDevice, for both the end device and the range check.
                    string hostNameDevice = this.bacnetIPBaseData.BBMDHostNameData.Device;
                    string hostNameEndDevice = BACNetManager.Instance.IncreaseDeviceAddress(hostNameDevice, BACNetManager.SizeOfBBMDHostNameDevice - 1u, true, false);
                    NVDeviceTypeOfUniversalComProtocol dev_type = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                    if (BACNetManager.Instance.ValidateDevice(hostNameDevice, new List<int>
                    {
                        (int)WindLDROperandTypes.DataRegister,
                        (int)WindLDROperandTypes.NonRetentiveDataRegister
                    }, dev_type))
                    {
                        if (BACNetManager.Instance.ValidateDeviceByRange(hostNameDevice, -1, BACNetManager.SizeOfBBMDHostNameDevice, true, false))
                        {
                            bbmdAddressText = string.Format("{0} - {1}", hostNameDevice, hostNameEndDevice);
                        }
                        else
                        {
                            bbmdAddressText = string.Format(BACNetManager.Instance.GetXMLResource("BACNET_OCCUPIED_DEVICE_ADDRESS_0", "({0} - Out of range)"), hostNameDevice);
                        }
                    }
                    else
                    {
                        bbmdAddressText = "( - )";
                    }
                }
                // The port is appended only to a non-empty address text, giving "address, port".
                // Port type 0 shows the number, and any other type shows the port device name.
                // With no name the text ends in ", ". For example, address text "( - )" with a
                // fixed port of 47808 becomes "( - ), 47808".
                if (!string.IsNullOrEmpty(bbmdAddressText))
                {
                    string bbmdPortText = string.Empty;
                    if (this.bacnetIPBaseData.BBMDPortNoType == 0u)
                    {
                        bbmdPortText = this.bacnetIPBaseData.BBMDPortNoValue.ToString();
                    }
                    else if (this.bacnetIPBaseData.BBMDPortNoDevice != null)
                    {
                        bbmdPortText = this.bacnetIPBaseData.BBMDPortNoDevice;
                    }
                    bbmdAddressText = bbmdAddressText + ", " + bbmdPortText;
                }
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_BBMD_Address].Cells[this.ColFixedValIndex].Value = bbmdAddressText;
                // Lifetime type 0 shows the number stored for the foreign device. Any other type
                // shows the lifetime device name, or an empty cell when none is set.
                if (this.bacnetIPBaseData.LifetimeType == 0u)
                {
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_Subscription_Lifetime].Cells[this.ColFixedValIndex].Value = this.bacnetIPBaseData.LifetimeForFD.ToString();
                }
                else
                {
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexFD_Subscription_Lifetime].Cells[this.ColFixedValIndex].Value = ((this.bacnetIPBaseData.LifetimeDevice != null) ? this.bacnetIPBaseData.LifetimeDevice : string.Empty);
                }
            }
            // Rows 16, 18 and 19 all follow the same IP type. 0 shows the text given to Property,
            // 1 shows DHCP, and any other value shows a fixed register range label for that row.
            if (this.nwfasipType == 0)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[16].Cells[this.ColFixedValIndex].Value = this.nwfasIPAddress;
            }
            else if (this.nwfasipType == 1)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[16].Cells[this.ColFixedValIndex].Value = "DHCP";
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[16].Cells[this.ColFixedValIndex].Value = "D8330 - D8333";
            }
            if (this.nwfasipType == 0)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Subnet_Mask].Cells[this.ColFixedValIndex].Value = this.nwfasSubnetmask;
            }
            else if (this.nwfasipType == 1)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Subnet_Mask].Cells[this.ColFixedValIndex].Value = "DHCP";
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Subnet_Mask].Cells[this.ColFixedValIndex].Value = "D8334 - D8337";
            }
            if (this.nwfasipType == 0)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Default_Gateway].Cells[this.ColFixedValIndex].Value = this.nwfasDefaultGateway;
            }
            else if (this.nwfasipType == 1)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Default_Gateway].Cells[this.ColFixedValIndex].Value = "DHCP";
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_Default_Gateway].Cells[this.ColFixedValIndex].Value = "D8338 - D8341";
            }
            // The DNS row follows its own type with the same three cases, so it can show DHCP
            // while the address rows show fixed text.
            if (this.nwfasDNSType == 0)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_DNS_Server].Cells[this.ColFixedValIndex].Value = this.nwfasDNSIPAddress;
            }
            else if (this.nwfasDNSType == 1)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_DNS_Server].Cells[this.ColFixedValIndex].Value = "DHCP";
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.PropIndexIP_DNS_Server].Cells[this.ColFixedValIndex].Value = "D8342 - D8345";
            }
            // Device cells of rows 4 to 6 show the stored device after ConvertTagName, and a null
            // device leaves the cell empty. ColumnDisable below then replaces these cells with the
            // unavailable text.
            if (this.bacnetIPNetworkPortData.Status_Flags_Device != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[4].Cells[this.ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPNetworkPortData.Status_Flags_Device);
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[4].Cells[this.ColDeviceIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.Reliability_Device != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[5].Cells[this.ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPNetworkPortData.Reliability_Device);
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[5].Cells[this.ColDeviceIndex].Value = "";
            }
            if (this.bacnetIPNetworkPortData.Out_Of_Service_Device != null)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[6].Cells[this.ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.bacnetIPNetworkPortData.Out_Of_Service_Device);
            }
            else
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[6].Cells[this.ColDeviceIndex].Value = "";
            }
            // Locking runs after all values are written so the Value writes are not blocked. Rows
            // 0 to 6 all lose their Device cell. Row 3 keeps its Default Value editable, so
            // Description's fixed value is the one editable fixed value among these rows.
            this.ColumnDisable(0, true);
            this.ColumnDisable(1, true);
            this.ColumnDisable(2, true);
            this.ColumnDisable(3, false);
            this.ColumnDisable(4, true);
            this.ColumnDisable(5, true);
            this.ColumnDisable(6, true);
            // When the row does not use a device, its Device cell is locked and greyed again.
            // ColumnDisable has already applied the same lock and colour just above.
            if (!this.bacnetIPNetworkPortData.Out_Of_Service_usedevice)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[6].Cells[this.ColDeviceIndex].ReadOnly = true;
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[6].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
            }
            // The Note column is locked and greyed on every row.
            for (int j = 0; j < this.PropertyCnt; j++)
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[j].Cells[this.ColNoteIndex].ReadOnly = true;
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[j].Cells[this.ColNoteIndex].Style.BackColor = Color.Silver;
            }
            // Rows 7 to 22 are locked in both the Device and the Default Value column.
            this.ColumnDisable(7, true);
            this.ColumnDisable(8, true);
            this.ColumnDisable(9, true);
            this.ColumnDisable(this.PropIndexNetwork_Number_Quality, true);
            this.ColumnDisable(this.PropIndexChanges_Pending, true);
            this.ColumnDisable(this.PropIndexOBMELIO_Address, true);
            this.ColumnDisable(this.PropIndexAPDU_Length, true);
            this.ColumnDisable(this.PropIndexLink_Speed, true);
            this.ColumnDisable(this.PropIndexBACnet_IP_Mode, true);
            this.ColumnDisable(16, true);
            this.ColumnDisable(this.PropIndexBACnet_IP_UDP_Port, true);
            this.ColumnDisable(this.PropIndexIP_Subnet_Mask, true);
            this.ColumnDisable(this.PropIndexIP_Default_Gateway, true);
            this.ColumnDisable(this.PropIndexIP_DNS_Server, true);
            this.ColumnDisable(this.PropIndexFD_BBMD_Address, true);
            this.ColumnDisable(this.PropIndexFD_Subscription_Lifetime, true);
            // Every row gets a fresh button cell in column 4. Rows 4 to 6 show "..." and look
            // active when their use-device flag is set, or flat and greyed when it is clear. The
            // other rows get a blank, flat, silver button.
            DataGridViewButtonCell dataGridViewButtonCell = null;
            for (int j = 0; j < this.PropertyCnt; j++)
            {
                if (j == 4 || j == 5 || j == 6)
                {
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[j].Cells[this.ColBtnTagName] = new DataGridViewButtonCell();
                    dataGridViewButtonCell = (DataGridViewButtonCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[j].Cells[this.ColBtnTagName];
                    dataGridViewButtonCell.Value = "...";
                    if (j == 4)
                    {
                        // Each of rows 4, 5 and 6 reads its own flag: Status_Flags_usedevice,
                        // Reliability_usedevice and Out_Of_Service_usedevice respectively.
                        if (!this.bacnetIPNetworkPortData.Status_Flags_usedevice)
                        {
                            dataGridViewButtonCell.Style.BackColor = Color.Silver;
                            dataGridViewButtonCell.Style.ForeColor = Color.Silver;
                            dataGridViewButtonCell.FlatStyle = FlatStyle.Flat;
                        }
                        else
                        {
                            // Color.Empty leaves the colour unset, so the button inherits the
                            // column and grid styles instead of keeping the silver.
                            dataGridViewButtonCell.Style.BackColor = Color.Empty;
                            dataGridViewButtonCell.Style.ForeColor = Color.Empty;
                            dataGridViewButtonCell.FlatStyle = FlatStyle.Standard;
                        }
                    }
                    else if (j == 5)
                    {
                        if (!this.bacnetIPNetworkPortData.Reliability_usedevice)
                        {
                            dataGridViewButtonCell.Style.BackColor = Color.Silver;
                            dataGridViewButtonCell.Style.ForeColor = Color.Silver;
                            dataGridViewButtonCell.FlatStyle = FlatStyle.Flat;
                        }
                        else
                        {
                            dataGridViewButtonCell.Style.BackColor = Color.Empty;
                            dataGridViewButtonCell.Style.ForeColor = Color.Empty;
                            dataGridViewButtonCell.FlatStyle = FlatStyle.Standard;
                        }
                    }
                    else if (!this.bacnetIPNetworkPortData.Out_Of_Service_usedevice)
                    {
                        dataGridViewButtonCell.Style.BackColor = Color.Silver;
                        dataGridViewButtonCell.Style.ForeColor = Color.Silver;
                        dataGridViewButtonCell.FlatStyle = FlatStyle.Flat;
                    }
                    else
                    {
                        dataGridViewButtonCell.Style.BackColor = Color.Empty;
                        dataGridViewButtonCell.Style.ForeColor = Color.Empty;
                        dataGridViewButtonCell.FlatStyle = FlatStyle.Standard;
                    }
                }
                else
                {
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[j].Cells[this.ColBtnTagName] = new DataGridViewButtonCell();
                    // For rows without a device, setting the text colour to match the back colour
                    // hides the button, and the flat style drops its raised border.
                    dataGridViewButtonCell = (DataGridViewButtonCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[j].Cells[this.ColBtnTagName];
                    dataGridViewButtonCell.Style.BackColor = Color.Silver;
                    dataGridViewButtonCell.Style.ForeColor = Color.Silver;
                    dataGridViewButtonCell.FlatStyle = FlatStyle.Flat;
                }
            }
        }
        /// <summary>
        /// DataGridView reuses its editing controls. The handler is therefore attached each time a
        /// combo editor appears, after it is detached from the previous editor, and CellEndEdit
        /// also detaches it when the edit ends in the Type column.
        /// </summary>
        private void dgvBACnetNetworkPort_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // Detaching from the previous editor first means the handler is attached to at
                // most one editor, so each selection change is handled once.
                if (this.cmbType != null)
                {
                    this.cmbType.SelectedIndexChanged -= new System.EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
                }
                // cmbType remembers the editor so the selection handler can read its SelectedIndex
                // and SelectedValue.
                this.cmbType = (DataGridViewComboBoxEditingControl)e.Control;
                this.cmbType.SelectedIndexChanged += new System.EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
            }
            // Text editors in the Device column get the manager's autocomplete list. Editors shown
            // for other columns are left as they are.
            if (e.Control is TextBox && ((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.ColumnIndex == this.ColDeviceIndex)
            {
                this.tb = (TextBox)e.Control;
                BACNetManager.Instance.SetAutoCompleteCustomSource(this.tb);
            }
        }
        /// <summary>
        /// Applies a combo selection to the current cell's row. In the Default Value column, row 5
        /// stores the selected reliability value, and row 6 maps index 0 to false and any other
        /// index to true. In any other column, index 0 locks the row's Device cell and any other
        /// index unlocks it. For rows 4 to 6 it then also updates the use-device flag and the
        /// button look.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no editor wired there is nothing to read, so the handler returns without
            // touching the data.
            if (this.cmbType == null)
            {
                return;
            }
            if (((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.ColumnIndex == this.ColFixedValIndex)
            {
                if (((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex == 5)
                {
                    // A SelectedValue that is null or not an int leaves Reliability unchanged.
                    if (this.cmbType.SelectedValue != null && this.cmbType.SelectedValue is int)
                    {
                        this.bacnetIPNetworkPortData.Reliability = (int)this.cmbType.SelectedValue;
                        return;
                    }
                }
                else if (((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex == 6)
                {
                    if (this.cmbType.SelectedIndex == 0)
                    {
                        this.bacnetIPNetworkPortData.Out_Of_Service = false;
                        return;
                    }
                    this.bacnetIPNetworkPortData.Out_Of_Service = true;
                    return;
                }
            }
            else
            {
                // Index 0 is the disable item that SetData adds first. Selecting it locks the
                // Device cell; selecting enable makes it editable and white.
                if (this.cmbType.SelectedIndex == 0)
                {
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex].Cells[this.ColDeviceIndex].ReadOnly = true;
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex].Cells[this.ColDeviceIndex].Style.BackColor = Color.Silver;
                }
                else
                {
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex].Cells[this.ColDeviceIndex].ReadOnly = false;
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex].Cells[this.ColDeviceIndex].Style.BackColor = Color.White;
                }
                DataGridViewButtonCell dataGridViewButtonCell = null;
                // Only rows 4 to 6 have a use-device flag and a live button. Other rows end here
                // after the Device cell change.
                switch (((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex)
                {
                    // Each case stores the flag and restyles the button exactly as SetData does,
                    // so the button's look always matches the flag after a change.
                    case 4:
                        dataGridViewButtonCell = (DataGridViewButtonCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex].Cells[this.ColBtnTagName];
                        if (this.cmbType.SelectedIndex == 0)
                        {
                            this.bacnetIPNetworkPortData.Status_Flags_usedevice = false;
                            if (dataGridViewButtonCell != null)
                            {
                                dataGridViewButtonCell.Style.BackColor = Color.Silver;
                                dataGridViewButtonCell.Style.ForeColor = Color.Silver;
                                dataGridViewButtonCell.FlatStyle = FlatStyle.Flat;
                                return;
                            }
                        }
                        else
                        {
                            this.bacnetIPNetworkPortData.Status_Flags_usedevice = true;
                            if (dataGridViewButtonCell != null)
                            {
                                dataGridViewButtonCell.Style.BackColor = Color.Empty;
                                dataGridViewButtonCell.Style.ForeColor = Color.Empty;
                                dataGridViewButtonCell.FlatStyle = FlatStyle.Standard;
                                return;
                            }
                        }
                        break;
                    case 5:
                        dataGridViewButtonCell = (DataGridViewButtonCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex].Cells[this.ColBtnTagName];
                        if (this.cmbType.SelectedIndex == 0)
                        {
                            this.bacnetIPNetworkPortData.Reliability_usedevice = false;
                            if (dataGridViewButtonCell != null)
                            {
                                dataGridViewButtonCell.Style.BackColor = Color.Silver;
                                dataGridViewButtonCell.Style.ForeColor = Color.Silver;
                                dataGridViewButtonCell.FlatStyle = FlatStyle.Flat;
                                return;
                            }
                        }
                        else
                        {
                            this.bacnetIPNetworkPortData.Reliability_usedevice = true;
                            if (dataGridViewButtonCell != null)
                            {
                                dataGridViewButtonCell.Style.BackColor = Color.Empty;
                                dataGridViewButtonCell.Style.ForeColor = Color.Empty;
                                dataGridViewButtonCell.FlatStyle = FlatStyle.Standard;
                                return;
                            }
                        }
                        break;
                    case 6:
                        dataGridViewButtonCell = (DataGridViewButtonCell)((DataGridView)this.dgvBACnetNetworkPort).Rows[((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.RowIndex].Cells[this.ColBtnTagName];
                        if (this.cmbType.SelectedIndex == 0)
                        {
                            this.bacnetIPNetworkPortData.Out_Of_Service_usedevice = false;
                            if (dataGridViewButtonCell != null)
                            {
                                dataGridViewButtonCell.Style.BackColor = Color.Silver;
                                dataGridViewButtonCell.Style.ForeColor = Color.Silver;
                                dataGridViewButtonCell.FlatStyle = FlatStyle.Flat;
                                return;
                            }
                        }
                        else
                        {
                            this.bacnetIPNetworkPortData.Out_Of_Service_usedevice = true;
                            if (dataGridViewButtonCell != null)
                            {
                                dataGridViewButtonCell.Style.BackColor = Color.Empty;
                                dataGridViewButtonCell.Style.ForeColor = Color.Empty;
                                dataGridViewButtonCell.FlatStyle = FlatStyle.Standard;
                                return;
                            }
                        }
                        break;
                    default:
                        return;
                }
            }
        }
        /// <summary>
        /// Normalizes a typed Device entry once editing ends. Then, if the edit ended in the Type
        /// column, it detaches the selection handler and clears cmbType, so that editor no longer
        /// fires it.
        /// </summary>
        private void dgvBACnetNetworkPort_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.ColDeviceIndex)
            {
                int rowIndex = e.RowIndex;
                // Only the Device cells of rows 4 to 6 are normalized, and an empty (null) cell is
                // left untouched.
                if ((rowIndex == 4 || rowIndex == 5 || rowIndex == 6) && ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value != null)
                {
                    string device = ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value.ToString();
                    // On machines that are not of the HGxG V type, the text is first reduced by
                    // GetDeviceDataString and converted to a tag name. For every machine type the
                    // result then passes through ConvertTagName once more before it is written
                    // back. The write raises CellValueChanged, which stores the device in the data
                    // object.
                    if (!CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                    {
                        device = this.GetDeviceDataString(device);
                        device = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, device);
                    }
                    ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, device);
                }
            }
            // CurrentCell still refers to the cell whose edit is ending, so its column decides
            // whether the Type editor is released.
            if (((DataGridView)this.dgvBACnetNetworkPort).CurrentCell.ColumnIndex != this.ColTypeIndex)
            {
                return;
            }
            if (this.cmbType == null)
            {
                return;
            }
            // Detaching here pairs with the attach in EditingControlShowing, so a reused editor
            // never carries two subscriptions.
            this.cmbType.SelectedIndexChanged -= new System.EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
            this.cmbType = null;
        }
        /// <summary>
        /// Converts a typed device or tag text to the allocation number format, or returns the
        /// input unchanged. Under a WindLDR start, a missing symbol table returns the input. Text
        /// longer than 20 characters also returns the input. A direct conversion other than "0" is
        /// returned. A result of "0" leads to a symbol-table lookup by tag, and an empty lookup
        /// result returns the input. Outside a WindLDR start the lookup receives a null symbol
        /// table.
        /// </summary>
        private string GetDeviceDataString(string strdevice)
        {
            object symbolTable = null;
            if (BACNetManager.Instance.StartingType == StartType.WindLDR)
            {
                symbolTable = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1);
                if (symbolTable == null)
                {
                    return strdevice;
                }
            }
            string deviceText = strdevice;
            // The length limit is the value of PropIndexIP_DNS_Server, which is 20. A 20-character
            // text is converted, and a 21-character text is returned as typed.
            if (deviceText.Length > this.PropIndexIP_DNS_Server)
            {
                return strdevice;
            }
            string allocationNumber = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(deviceText);
            // A "0" result from the direct conversion is treated as text that is not a device, so
            // it is looked up as a tag name instead.
            if (allocationNumber == "0")
            {
                string tagAllocationNumber = BACNetManager.Instance.GetAllocationNumber(symbolTable, deviceText);
                if (string.IsNullOrEmpty(tagAllocationNumber))
                {
                    return strdevice;
                }
                return tagAllocationNumber;
            }
            else
            {
                return allocationNumber;
            }
        }
        /// <summary>
        /// Moves focus to the cell holding the named property so a caller can point the user at a
        /// failed check. Object_Name and Description select their Default Value cells.
        /// Status_Flags, Reliability and Out_Of_Service select their Device cells. Names are
        /// compared exactly, and any other name does nothing.
        /// </summary>
        public void ErrorFocusChange(string PropertyName)
        {
            if (PropertyName == "Object_Name")
            {
                ((Control)this.dgvBACnetNetworkPort).Focus();
                ((DataGridView)this.dgvBACnetNetworkPort).CurrentCell = ((DataGridView)this.dgvBACnetNetworkPort)[this.ColFixedValIndex, 1];
                return;
            }
            if (PropertyName == "Description")
            {
                ((Control)this.dgvBACnetNetworkPort).Focus();
                ((DataGridView)this.dgvBACnetNetworkPort).CurrentCell = ((DataGridView)this.dgvBACnetNetworkPort)[this.ColFixedValIndex, 3];
                return;
            }
            if (PropertyName == "Status_Flags")
            {
                ((Control)this.dgvBACnetNetworkPort).Focus();
                ((DataGridView)this.dgvBACnetNetworkPort).CurrentCell = ((DataGridView)this.dgvBACnetNetworkPort)[this.ColDeviceIndex, 4];
                return;
            }
            if (PropertyName == "Reliability")
            {
                ((Control)this.dgvBACnetNetworkPort).Focus();
                ((DataGridView)this.dgvBACnetNetworkPort).CurrentCell = ((DataGridView)this.dgvBACnetNetworkPort)[this.ColDeviceIndex, 5];
                return;
            }
            if (PropertyName == "Out_Of_Service")
            {
                ((Control)this.dgvBACnetNetworkPort).Focus();
                ((DataGridView)this.dgvBACnetNetworkPort).CurrentCell = ((DataGridView)this.dgvBACnetNetworkPort)[this.ColDeviceIndex, 6];
            }
        }
        /// <summary>
        /// Opens the tag editor from the button column, but only for rows 4 to 6. The row index
        /// test excludes clicks on the column header.
        /// </summary>
        private void dgvBACnetNetworkPort_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.ColBtnTagName && e.RowIndex > -1 && (e.RowIndex == 4 || e.RowIndex == 5 || e.RowIndex == 6))
            {
                // The row is kept in a field because btnTagNameEditor_Click takes no row argument
                // and reads currentGridRow.
                this.currentGridRow = e.RowIndex;
                // A locked Device cell means the row does not use a device, so clicking its button
                // does nothing.
                if (!((DataGridView)this.dgvBACnetNetworkPort).Rows[this.currentGridRow].Cells[this.ColDeviceIndex].ReadOnly)
                {
                    this.btnTagNameEditor_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Opens the tag editor on currentGridRow, seeded with the Device cell's text, and writes a
        /// non-empty result back. The write raises CellValueChanged, which stores the device. An
        /// empty result leaves the cell unchanged. Both branches pick the same device type:
        /// InternalAndControlWord when control devices are included, otherwise InternalWord.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, System.EventArgs e)
        {
            string tcedialogDevice = string.Empty;
            NVDeviceTypeOfUniversalComProtocol _devType = NVDeviceTypeOfUniversalComProtocol.ALL;
            bool isControlDeviceIncluded = BACNetManager.Instance.IsIncludingControlDeviceForNV4();
            if (this.currentGridRow == 4 || this.currentGridRow == 5)
            {
                _devType = (isControlDeviceIncluded ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord);
            }
            else
            {
                _devType = (isControlDeviceIncluded ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord);
            }
            // A null Device cell is passed to the manager as an empty string.
            tcedialogDevice = BACNetManager.Instance.GetTCEDialogDevice((((DataGridView)this.dgvBACnetNetworkPort).Rows[this.currentGridRow].Cells[this.ColDeviceIndex].Value != null) ? ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.currentGridRow].Cells[this.ColDeviceIndex].Value.ToString() : string.Empty);
            // The editor returns the chosen device through the ref argument.
            BACNetManager.Instance.ToShowTagEditor(this, BACNetManager.Instance.TagManagerWLR, -1, _devType, ref tcedialogDevice);
            if (!string.IsNullOrEmpty(tcedialogDevice))
            {
                ((DataGridView)this.dgvBACnetNetworkPort).Rows[this.currentGridRow].Cells[this.ColDeviceIndex].Value = tcedialogDevice;
            }
        }
        /// <summary>
        /// Copies edited cells into the port data. Default Value rows 0 to 3 are stored as strings;
        /// null gives "0" for row 0 and "" for the rest. Device rows 4 to 6 are stored as device
        /// strings, and null gives "". Other cells are not stored here; Reliability and the
        /// use-device flags come from the combo handler.
        /// </summary>
        private void dgvBACnetNetworkPort_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.ColFixedValIndex)
            {
                switch (e.RowIndex)
                {
                    // Row 0 is the only fixed value whose null form is "0" rather than an empty
                    // string, matching the default SetData shows.
                    case 0:
                        if (((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColFixedValIndex].Value != null)
                        {
                            this.bacnetIPNetworkPortData.Object_Identifier = ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColFixedValIndex].Value.ToString();
                            return;
                        }
                        this.bacnetIPNetworkPortData.Object_Identifier = "0";
                        return;
                    case 1:
                        if (((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColFixedValIndex].Value != null)
                        {
                            this.bacnetIPNetworkPortData.Object_Name = ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColFixedValIndex].Value.ToString();
                            return;
                        }
                        this.bacnetIPNetworkPortData.Object_Name = "";
                        return;
                    case 2:
                        if (((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColFixedValIndex].Value != null)
                        {
                            this.bacnetIPNetworkPortData.Object_Type = ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColFixedValIndex].Value.ToString();
                            return;
                        }
                        this.bacnetIPNetworkPortData.Object_Type = "";
                        return;
                    case 3:
                        if (((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColFixedValIndex].Value != null)
                        {
                            this.bacnetIPNetworkPortData.Description = ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColFixedValIndex].Value.ToString();
                            return;
                        }
                        this.bacnetIPNetworkPortData.Description = "";
                        return;
                    default:
                        return;
                }
            }
            else if (e.ColumnIndex == this.ColDeviceIndex)
            {
                switch (e.RowIndex)
                {
                    // Each of rows 4, 5 and 6 feeds its own field: Status_Flags_Device,
                    // Reliability_Device and Out_Of_Service_Device respectively.
                    case 4:
                        if (((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value != null)
                        {
                            string statusFlagsDevice = ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value.ToString();
                            // On HGxG V machines the tag is converted to an NV4 allocation number
                            // and formatted, and the same formatted text is written to both the
                            // cell and the data. Other machines store the GetDeviceDataString
                            // result while the cell keeps the text as typed.
                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                            {
                                statusFlagsDevice = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, statusFlagsDevice);
                                statusFlagsDevice = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(statusFlagsDevice);
                                ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value = statusFlagsDevice;
                                this.bacnetIPNetworkPortData.Status_Flags_Device = statusFlagsDevice;
                                return;
                            }
                            this.bacnetIPNetworkPortData.Status_Flags_Device = this.GetDeviceDataString(statusFlagsDevice);
                            return;
                        }
                        else
                        {
                            // Clearing the cell stores an empty string rather than null, so
                            // SetData later shows an empty cell either way.
                            this.bacnetIPNetworkPortData.Status_Flags_Device = "";
                        }
                        break;
                    case 5:
                        if (((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value != null)
                        {
                            string reliabilityDevice = ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value.ToString();
                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                            {
                                reliabilityDevice = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, reliabilityDevice);
                                reliabilityDevice = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(reliabilityDevice);
                                ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value = reliabilityDevice;
                                this.bacnetIPNetworkPortData.Reliability_Device = reliabilityDevice;
                                return;
                            }
                            this.bacnetIPNetworkPortData.Reliability_Device = this.GetDeviceDataString(reliabilityDevice);
                            return;
                        }
                        else
                        {
                            this.bacnetIPNetworkPortData.Reliability_Device = "";
                        }
                        break;
                    case 6:
                        if (((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value != null)
                        {
                            string outOfServiceDevice = ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value.ToString();
                            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                            {
                                outOfServiceDevice = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, outOfServiceDevice);
                                outOfServiceDevice = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(outOfServiceDevice);
                                ((DataGridView)this.dgvBACnetNetworkPort).Rows[e.RowIndex].Cells[this.ColDeviceIndex].Value = outOfServiceDevice;
                                this.bacnetIPNetworkPortData.Out_Of_Service_Device = outOfServiceDevice;
                                return;
                            }
                            this.bacnetIPNetworkPortData.Out_Of_Service_Device = this.GetDeviceDataString(outOfServiceDevice);
                            return;
                        }
                        else
                        {
                            this.bacnetIPNetworkPortData.Out_Of_Service_Device = "";
                        }
                        break;
                    default:
                        return;
                }
            }
        }
        /// <summary>
        /// Disposes the designer container when there is one. The base call then disposes child
        /// controls, which include the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the grid with six columns in this order: property name, type combo, default
        /// value, device, a narrow unnamed column that holds the row buttons, and note. The Col
        /// index fields depend on this order. It wires four grid handlers and the Load handler, and
        /// typed default values are limited to 64 characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dgvBACnetNetworkPort = new DataGridViewX();
            this.Col_PropName = new DataGridViewTextBoxColumn();
            this.Col_Type = new DataGridViewComboBoxColumn();
            this.Col_DefaultValue = new DataGridViewTextBoxColumn();
            this.Col_Device = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Col_Note = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.dgvBACnetNetworkPort).BeginInit();
            base.SuspendLayout();
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewTextBoxColumn1.FillWeight = 180f;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Property Name";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 180;
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.FillWeight = 80f;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "Default Value";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 64;
            this.dataGridViewTextBoxColumn2.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 130;
            this.dataGridViewTextBoxColumn3.HeaderText = "Note";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 283;
            this.dgvBACnetNetworkPort.AllowUserToAddRows = false;
            this.dgvBACnetNetworkPort.AllowUserToDeleteRows = false;
            this.dgvBACnetNetworkPort.AllowUserToResizeColumns = false;
            this.dgvBACnetNetworkPort.AllowUserToResizeRows = false;
            this.dgvBACnetNetworkPort.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvBACnetNetworkPort.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBACnetNetworkPort.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBACnetNetworkPort.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Col_PropName,
                this.Col_Type,
                this.Col_DefaultValue,
                this.Col_Device,
                this.Column1,
                this.Col_Note
            });
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dgvBACnetNetworkPort.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBACnetNetworkPort.Dock = DockStyle.Fill;
            this.dgvBACnetNetworkPort.GridColor = Color.FromArgb(208, 215, 229);
            this.dgvBACnetNetworkPort.HighlightSelectedColumnHeaders = false;
            this.dgvBACnetNetworkPort.Location = new Point(0, 0);
            this.dgvBACnetNetworkPort.MultiSelect = false;
            this.dgvBACnetNetworkPort.Name = "dgvBACnetNetworkPort";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dgvBACnetNetworkPort.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBACnetNetworkPort.RowHeadersVisible = false;
            this.dgvBACnetNetworkPort.RowTemplate.Height = 21;
            this.dgvBACnetNetworkPort.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvBACnetNetworkPort.Size = new Size(596, 479);
            this.dgvBACnetNetworkPort.TabIndex = 4;
            this.dgvBACnetNetworkPort.CellClick += new DataGridViewCellEventHandler(this.dgvBACnetNetworkPort_CellClick);
            this.dgvBACnetNetworkPort.CellEndEdit += new DataGridViewCellEventHandler(this.dgvBACnetNetworkPort_CellEndEdit);
            this.dgvBACnetNetworkPort.CellValueChanged += new DataGridViewCellEventHandler(this.dgvBACnetNetworkPort_CellValueChanged);
            this.dgvBACnetNetworkPort.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvBACnetNetworkPort_EditingControlShowing);
            this.Col_PropName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            this.Col_PropName.DefaultCellStyle = dataGridViewCellStyle6;
            this.Col_PropName.Frozen = true;
            this.Col_PropName.HeaderText = "Property Name";
            this.Col_PropName.MinimumWidth = 80;
            this.Col_PropName.Name = "Col_PropName";
            this.Col_PropName.ReadOnly = true;
            this.Col_PropName.Resizable = DataGridViewTriState.True;
            this.Col_PropName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Col_Type.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Window;
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.ControlText;
            this.Col_Type.DefaultCellStyle = dataGridViewCellStyle7;
            this.Col_Type.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Col_Type.DisplayStyleForCurrentCellOnly = true;
            this.Col_Type.FillWeight = 60f;
            this.Col_Type.Frozen = true;
            this.Col_Type.HeaderText = "Type";
            this.Col_Type.MaxDropDownItems = 2;
            this.Col_Type.MinimumWidth = 40;
            this.Col_Type.Name = "Col_Type";
            this.Col_Type.Resizable = DataGridViewTriState.True;
            this.Col_Type.Width = 90;
            this.Col_DefaultValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Col_DefaultValue.DefaultCellStyle = dataGridViewCellStyle8;
            this.Col_DefaultValue.Frozen = true;
            this.Col_DefaultValue.HeaderText = "Default Value";
            this.Col_DefaultValue.MaxInputLength = 64;
            this.Col_DefaultValue.MinimumWidth = 80;
            this.Col_DefaultValue.Name = "Col_DefaultValue";
            this.Col_DefaultValue.Resizable = DataGridViewTriState.True;
            this.Col_DefaultValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Col_DefaultValue.Width = 180;
            this.Col_Device.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Col_Device.DefaultCellStyle = dataGridViewCellStyle9;
            this.Col_Device.Frozen = true;
            this.Col_Device.HeaderText = "Device";
            this.Col_Device.MinimumWidth = 80;
            this.Col_Device.Name = "Col_Device";
            this.Col_Device.Resizable = DataGridViewTriState.True;
            this.Col_Device.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Col_Device.Width = 85;
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.FillWeight = 20f;
            this.Column1.HeaderText = "";
            this.Column1.MinimumWidth = 2;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 3;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Col_Note.DefaultCellStyle = dataGridViewCellStyle10;
            this.Col_Note.HeaderText = "Note";
            this.Col_Note.Name = "Col_Note";
            this.Col_Note.ReadOnly = true;
            this.Col_Note.Resizable = DataGridViewTriState.True;
            this.Col_Note.SortMode = DataGridViewColumnSortMode.NotSortable;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dgvBACnetNetworkPort);
            base.Name = "BACnetIPNetworkPortObject";
            base.Size = new Size(596, 479);
            base.Load += new System.EventHandler(this.BACnetIPNetworkPortObject_Load);
            ((System.ComponentModel.ISupportInitialize)this.dgvBACnetNetworkPort).EndInit();
            base.ResumeLayout(false);
        }
        /// <summary>
        /// Number of rows SetData creates and every per-row loop walks. Rows 0 to 22 are each
        /// addressed by index, so 23 is the minimum.
        /// </summary>
        private int PropertyCnt = 23;
        /// <summary>
        /// Left at the default 0, which is the first column in InitializeComponent.
        /// </summary>
        private int ColPropertyNameIndex;

        /// <summary>
        /// Indexes of the Type, Default Value and Device columns. They must match the column order
        /// in InitializeComponent.
        /// </summary>
        private int ColTypeIndex = 1;
        private int ColFixedValIndex = 2;
        private int ColDeviceIndex = 3;
        /// <summary>
        /// Note is the sixth column, after the button column.
        /// </summary>
        private int ColNoteIndex = 5;
        /// <summary>
        /// Column 4 holds the button cells SetData creates for every row. Load hides this column.
        /// </summary>
        private int ColBtnTagName = 4;
        /// <summary>
        /// Row of the last clicked button, set by CellClick and read by btnTagNameEditor_Click.
        /// </summary>
        private int currentGridRow;

        /// <summary>
        /// Port data that the handlers change in place. Property must set it before SetData.
        /// </summary>
        private BACnetIPNetworkPortData bacnetIPNetworkPortData;
        /// <summary>
        /// Base data that SetData reads for the network number, port, BBMD and lifetime rows. No
        /// handler writes to it.
        /// </summary>
        private BACnetIPBaseData bacnetIPBaseData;
        /// <summary>
        /// Row number of each property in the grid. Some are constants, some are mutable fields,
        /// and SetData also uses literal numbers for rows 0 to 9 and 16. All forms must name the
        /// same row.
        /// </summary>
        private const int PropIndexObjID = 0;
        private const int PropIndexObjName = 1;
        private const int PropIndexObjType = 2;
        private const int PropIndexDescription = 3;
        private const int PropIndexStatusFlag = 4;
        private const int PropIndexRelibility = 5;
        private const int PropIndexOutofService = 6;
        private const int PropIndexNetwork_Type = 7;
        private const int PropIndexProtocol_Level = 8;
        private const int PropIndexNetwork_Number = 9;
        /// <summary>
        /// Mutable row indexes for rows 10 to 22. PropIndexChanges_Pending also serves as the flag
        /// column in the reliability table, and PropIndexIP_DNS_Server also serves as the length
        /// limit in GetDeviceDataString.
        /// </summary>
        private int PropIndexNetwork_Number_Quality = 10;
        private int PropIndexChanges_Pending = 11;
        private int PropIndexOBMELIO_Address = 12;
        private int PropIndexAPDU_Length = 13;
        private int PropIndexLink_Speed = 14;
        private int PropIndexBACnet_IP_Mode = 15;
        private const int PropIndexIP_Address = 16;
        private int PropIndexBACnet_IP_UDP_Port = 17;
        private int PropIndexIP_Subnet_Mask = 18;
        private int PropIndexIP_Default_Gateway = 19;
        private int PropIndexIP_DNS_Server = 20;
        private int PropIndexFD_BBMD_Address = 21;
        private int PropIndexFD_Subscription_Lifetime = 22;
        /// <summary>
        /// The combo editor currently subscribed to the selection handler, or null when none is.
        /// </summary>
        private DataGridViewComboBoxEditingControl cmbType;
        /// <summary>
        /// Last text editor that received the autocomplete source.
        /// </summary>
        private TextBox tb;
        /// <summary>
        /// Address settings from Property. In each type field, 0 selects the given text, 1 selects
        /// DHCP, and other values select a register range label.
        /// </summary>
        private ushort nwfasipType;
        private string nwfasIPAddress;
        private string nwfasSubnetmask;
        private string nwfasDefaultGateway;
        private ushort nwfasDNSType;
        private string nwfasDNSIPAddress;
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// DevComponents grid shown by this control. It is protected so derived controls can reach
        /// it.
        /// </summary>
        protected DataGridViewX dgvBACnetNetworkPort;
        private DataGridViewTextBoxColumn Col_PropName;
        private DataGridViewComboBoxColumn Col_Type;
        private DataGridViewTextBoxColumn Col_DefaultValue;
        private DataGridViewTextBoxColumn Col_Device;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Col_Note;
    }
}
