/*
 * Edit handlers for a user control that configures one EtherNetIP scan-list connection, the entry
 * etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex]. Each handler copies a control's new value
 * into that entry and then calls the optional refreshTree callback with Objtype, Dat_Index and
 * Dat_SubIndex. When SetDataStart is true, most handlers skip writing the entry, so changes made
 * to controls while it is set are not copied back. Changing the connection name rebuilds which
 * controls are enabled, visible and listed, and looks up the matching connection-manager record in
 * the project's registered EDS data. The device grids keep each row index equal to its position in
 * DeviceListIN or DeviceListOUT, and they recompute the total allocated size after each cell edit.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GartaVan.EIP.DataClasses;
using GartaVan.EIP.Dialog;
using WLRNV4CommonLibraries.EDS;

namespace GartaVan.EIP.Dialog
{
    public partial class UctrlENIPConSetting : UserControl
    {
        #region [Event]
        /// <summary>
        /// Rebuilds the whole connection panel for the chosen connection name. The ID and TAG
        /// variants decide whether the OUT side, the configuration controls, and numeric-instance
        /// versus text tag inputs are used.
        /// </summary>
        private void combConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing scan list or no selected value leaves the model and the controls as they
            // are.
            if (this.etherNetIPScanList == null || this.combConnection.SelectedValue == null)
            {
                return;
            }

            if (!SetDataStart)
            {
                // The selected item is a DataRowView whose ID column holds the connection name
                // type and whose INDEX column is a position in the EDS ConnectionManagerList.
                DataRowView row = (DataRowView)this.combConnection.SelectedItem;
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name = (EtherNetIP_NameType)row["ID"];
                int index = (int)row["INDEX"];
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConnectNameIndex = (ushort)index;
                if (this.etherNetIPScanList != null)
                {
                    if (!string.IsNullOrEmpty(etherNetIPScanList[Dat_Index].EDSFileName))
                    {
                        EDSDATA edsData = EDSDataManager.Instance.GetEDSData(etherNetIPScanList[Dat_Index].EDSFileName, EnumEDSImportType.ProjectRegistered);
                        if (edsData != null
                        && this.combConnection.SelectedItem != null)
                        {
                            // INDEX is used directly as the list position, so the combo rows must
                            // be built in the same order as ConnectionManagerList. The paramKey of
                            // that record becomes the entry's EDSConnectionKey.
                            EDSDATA_CONNECTIONMANAGER connectionManagerList = edsData.ConnectionManagerList[index];
                            etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].EDSConnectionKey = connectionManagerList.paramKey;
                        }
                    }
                }
            }

            // Real-time Format
            if (!SetDataStart)
            {
                // These item lists are filled with no selection before ChangeCtrlDataFromEDS runs.
                // The block guarded at the later Real-time Format step clears them again, selects
                // an item and stores the format in the entry.
                this.combRealTimeFormIN.Items.Clear();
                this.combRealTimeFormIN.Items.Add("Modeless");
                this.combRealTimeFormIN.Enabled = false;
                this.combRealTimeFormOUT.Items.Clear();
                // Only the two Exclusive Owner variants can choose an OUT format. Every other name
                // gets a single fixed Heartbeat item.
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name != EtherNetIP_NameType.ExclusiveOwnerID &&
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name != EtherNetIP_NameType.ExclusiveOwnerTAG) // Default or Exclusive Owner
                {
                    this.combRealTimeFormOUT.Items.Add("Heartbeat");
                    this.combRealTimeFormOUT.Enabled = false;
                }
                else
                {
                    this.combRealTimeFormOUT.Items.Add("Modeless");
                    this.combRealTimeFormOUT.Items.Add("32bit-header");
                    this.combRealTimeFormOUT.Enabled = true;
                }
            }

            this.ChangeCtrlDataFromEDS();
            // A size range with Minimum equal to Maximum allows one value only, so the spinner is
            // disabled rather than left editable.
            this.numDataSizeIN.Enabled = !(this.numDataSizeIN.Minimum == this.numDataSizeIN.Maximum);

            // Connections other than Exclusive Owner have no OUT data, so the OUT device grid,
            // size labels and spinner are all disabled.
            if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name != EtherNetIP_NameType.ExclusiveOwnerID &&
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name != EtherNetIP_NameType.ExclusiveOwnerTAG)
            {
                this.dgvDevListOUT.Enabled = false;
                this.labelTotalSizeOUT.Enabled = false;
                this.labelRemainSizeOUT.Enabled = false;
                this.labelXDataSizeOUT.Enabled = this.numDataSizeOUT.Enabled = this.labelXDataSizeUnitOUT.Enabled = false;
            }
            else
            {
                this.dgvDevListOUT.Enabled = true;
                this.labelTotalSizeOUT.Enabled = true;
                this.labelRemainSizeOUT.Enabled = true;
                this.labelXDataSizeOUT.Enabled = this.labelXDataSizeUnitOUT.Enabled = true;
                // Even for Exclusive Owner, the OUT size spinner is disabled when its range holds
                // a single value.
                this.numDataSizeOUT.Enabled = !(this.numDataSizeOUT.Minimum == this.numDataSizeOUT.Maximum);
            }

            // use Configration
            if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerID ||
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.InputOnlyID ||
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ListenOnlyID)
            {
                // Configuration is offered only for the three ID-based names. The three inner
                // controls enabled here are overridden later by the entry's UseConfigration flag.
                this.groupPanelConfig.Enabled = true;
                this.UseConfigration.Enabled = true;
                this.numUpDownConfigInstance.Enabled = true;
                this.btnConfig.Enabled = true;
                this.labelParamSize.Enabled = true;
            }
            else
            {
                this.groupPanelConfig.Enabled = false;
                this.UseConfigration.Enabled = false;
                this.numUpDownConfigInstance.Enabled = false;
                this.btnConfig.Enabled = false;
                this.labelParamSize.Enabled = false;
            }
            if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.InputOnlyTag)
            {
                this.labelXConPointOUT.Enabled = false;
            }
            else
            {
                this.labelXConPointOUT.Enabled = true;
            }

            // ExclusiveOwnerTAG shows text tag boxes on both sides in place of the numeric
            // instance spinners.
            if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerTAG) // use CtrlStr
            {
                this.textBoxConPointStrIN.Visible = true;
                this.numUpDownConPointValIN.Visible = false;
                this.textBoxConPointStrOUT.Visible = true;
                this.numUpDownConPointValOUT.Visible = false;
                this.textBoxConPointStrOUT.Enabled = true;
            }
            else
            {
                this.textBoxConPointStrOUT.Visible = false;
                // For InputOnlyTag, the next branch hides this spinner again. The visible-true set
                // here remains only for the numeric-ID names.
                this.numUpDownConPointValOUT.Visible = true;
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.InputOnlyTag) // use CtrlStr(IN:CtrlStr, OUT none)
                {
                    this.textBoxConPointStrIN.Visible = true;
                    this.numUpDownConPointValIN.Visible = false;
                    // InputOnlyTag shows the OUT tag box but disables it, and sets the hidden OUT
                    // spinner to EDSConstants.InstanceIDMAX.
                    this.textBoxConPointStrOUT.Visible = true;
                    this.numUpDownConPointValOUT.Visible = false;
                    this.textBoxConPointStrOUT.Enabled = false;
                    this.numUpDownConPointValOUT.Value = EDSConstants.InstanceIDMAX;
                }
                else
                {
                    this.textBoxConPointStrIN.Visible = false;
                    this.numUpDownConPointValIN.Visible = true;
                    this.numUpDownConPointValOUT.Enabled = true;
                }
            }

            if (!SetDataStart)
            {
                this.combConTypeIN.Items.Clear();
                // Listen Only lists only "Multicast", at combo index 0, but the entry stores 1.
                // That is Multicast's index in the two-item list that other names use.
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ListenOnlyID) // Listen Only
                {
                    this.combConTypeIN.Items.Add("Multicast");
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConTypeIN = 1; // Multicast
                    // Setting SelectedIndex raises combConTypeIN_SelectedIndexChanged. That
                    // handler would store 0, so it has its own Listen Only branch that stores 1
                    // again.
                    this.combConTypeIN.SelectedIndex = 0;
                }
                else
                {
                    this.combConTypeIN.Items.Add("Point to point");
                    this.combConTypeIN.Items.Add("Multicast");
                    // Restores the stored type into the combo; assigning SelectedIndex also fires
                    // the handler, which writes the same value back and refreshes the RPI limit.
                    this.combConTypeIN.SelectedIndex = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConTypeIN;
                }
            }

            if (!SetDataStart)
            {
                // Switching to a TAG name clears the OUT tag string in both the text box and the
                // entry.
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerTAG ||
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.InputOnlyTag)
                {
                    this.textBoxConPointStrOUT.Text = string.Empty;
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConPointStrOUT = string.Empty;
                }
            }

            if (!SetDataStart)
            {
                // Final real-time format setup. IN is always Modeless, and OUT is Heartbeat for
                // other names, or 32bit-header at index 1 for Exclusive Owner. The chosen format
                // is written into the entry.
                this.combRealTimeFormIN.Items.Clear();
                this.combRealTimeFormIN.Items.Add("Modeless");
                this.combRealTimeFormIN.SelectedIndex = 0;
                this.combRealTimeFormIN.Enabled = false;
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RealTimeFormatIN = EtherNetIP_RealTimeFormat.RealTimeFormatModeless;
                this.combRealTimeFormOUT.Items.Clear();
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name != EtherNetIP_NameType.ExclusiveOwnerID &&
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name != EtherNetIP_NameType.ExclusiveOwnerTAG) // Default or Exclusive Owner
                {
                    this.combRealTimeFormOUT.Items.Add("Heartbeat");
                    this.combRealTimeFormOUT.SelectedIndex = 0;
                    this.combRealTimeFormOUT.Enabled = false;
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormatHeartbeat;
                }
                else
                {
                    this.combRealTimeFormOUT.Items.Add("Modeless");
                    this.combRealTimeFormOUT.Items.Add("32bit-header");
                    this.combRealTimeFormOUT.SelectedIndex = 1;
                    this.combRealTimeFormOUT.Enabled = true;
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RealTimeFormatOUT = EtherNetIP_RealTimeFormat.RealTimeFormat32bitHeader;
                }
            }

            string conPointLabel = string.Empty;

            // InstancePoint
            if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ExclusiveOwnerID ||
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.InputOnlyID ||
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ListenOnlyID
                )
            {
                // ID-based names label the connection point as an instance ID and all others as a
                // CIP tag. The text comes from EtherNetIPManager by key, with the English text
                // passed alongside.
                conPointLabel = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_INSTANCE_ID_1", "Instance ID:");
            }
            else
            {
                conPointLabel = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_TAG_NAME_1", "CIP Tag:");
            }
            this.labelXConPointIN.Text = conPointLabel;
            this.labelXConPointOUT.Text = conPointLabel;

            if (!SetDataStart)
            {
                // EDS default values are applied only when not in SetDataStart mode.
                this.ChangeToDefaultValueInEDS();
            }

            // These three controls end up enabled exactly when the entry uses configuration,
            // replacing the enabling done by the earlier name check.
            this.numUpDownConfigInstance.Enabled = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].UseConfigration;
            this.btnConfig.Enabled = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].UseConfigration;
            this.labelParamSize.Enabled = etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].UseConfigration;


            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }

        /// <summary>
        /// Stores the trigger index with no SetDataStart check, so programmatic selection also
        /// writes the entry.
        /// </summary>
        private void combTriggerSend_SelectedIndexChanged(object sender, EventArgs e)
        {


            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Trigger = this.combTriggerSend.SelectedIndex;

            // COS
            if (this.combTriggerSend.SelectedIndex == 1)
            {
                this.label_COSinhibittime.Enabled = true;
                this.numUpDownCOSinhibittime.Enabled = true;
                this.label_COSinhibittime_Unit.Enabled = true;
            }
            else
            {
                this.label_COSinhibittime.Enabled = false;
                this.numUpDownCOSinhibittime.Enabled = false;
                this.label_COSinhibittime_Unit.Enabled = false;
            }


            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }

        private void numUpDownCOSinhibittime_ValueChanged(object sender, EventArgs e)
        {

            // Convert.ToInt32 on the spinner's decimal rounds to the nearest integer. Unlike the
            // other handlers, this one does not call refreshTree.
            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].COSInhibitTime = Convert.ToInt32(numUpDownCOSinhibittime.Value);
        }

        private void combTimeoutKind_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The timeout kind is stored as the combo's raw index.
            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Timeout = combTimeoutKind.SelectedIndex;


            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }
        #endregion

        #region RPI, ConTypeIN
        private void numRPIIN_ValueChanged(object sender, EventArgs e)
        {
            // During SetDataStart the RPI value is not copied into the entry.
            if (SetDataStart) return;

            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RpiIN = Convert.ToInt32(numRPIIN.Value);
            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }

        private void combConTypeIN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The raw index is stored first and then corrected for Listen Only. Its only item,
            // "Multicast" at index 0, must be saved as 1.
            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConTypeIN = this.combConTypeIN.SelectedIndex;
            if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].Name == EtherNetIP_NameType.ListenOnlyID) // Listen Only
            {
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConTypeIN = 1; // Multicast
                // Setting SelectedIndex to its current value 0 raises no second change event, so
                // this does not recurse.
                this.combConTypeIN.SelectedIndex = 0;
            }

            // Looks up the EDS connection-manager record the same way the connection combo does.
            // It stays null when no connection row is selected, no EDS file is set or the EDS data
            // is not found.
            EDSDATA_CONNECTIONMANAGER connectionManager = null;
            DataRowView row = (DataRowView)combConnection.SelectedItem;
            if (row != null)
            {
                int index = (int)row["INDEX"];
                if (this.etherNetIPScanList != null)
                {
                    if (!string.IsNullOrEmpty(etherNetIPScanList[Dat_Index].EDSFileName))
                    {
                        EDSDATA edsData = EDSDataManager.Instance.GetEDSData(etherNetIPScanList[Dat_Index].EDSFileName, EnumEDSImportType.ProjectRegistered);
                        if (edsData != null
                        && this.combConnection.SelectedItem != null)
                        {
                            connectionManager = edsData.ConnectionManagerList[index];
                        }
                    }
                }
            }
            // The lookup result, possibly null, goes to SetRPIInCtrlMax after the connection type
            // has been stored.
            SetRPIInCtrlMax(connectionManager);

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }

        #endregion

        #region ConPointVal
        private void numUpDownConPointValIN_ValueChanged(object sender, EventArgs e)
        {
            // While SetDataStart is true, the entry keeps its stored instance value.
            if (SetDataStart)
            {
                return;
            }

            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConPointValIN = Convert.ToInt32(numUpDownConPointValIN.Value);

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }

        /// <summary>
        /// Limits the IN tag text by UTF-8 byte count rather than character count, using the box's
        /// MaxLength as the byte limit. There is no SetDataStart check.
        /// </summary>
        private void textBoxConPointStrIN_TextChanged(object sender, EventArgs e)
        {
            string conPointText = this.textBoxConPointStrIN.Text;
            string prefix = string.Empty;
            string previousPrefix = string.Empty;
            // Grows the text one character at a time and measures each prefix. The inner while
            // runs at most once, because it either returns or breaks.
            for (int i = 0; i < conPointText.Length; i++)
            {
                prefix += conPointText[i];
                string strb = prefix;
                while (!string.IsNullOrEmpty(strb))
                {
                    short cnt = Convert.ToInt16(Encoding.UTF8.GetBytes(strb).Count());
                    // On the first prefix over the limit, the text is cut back to the longest
                    // prefix that fits. For example, with MaxLength 4 and "ab€" the byte counts
                    // are 1, 2 and 5, so the text becomes "ab".
                    if (cnt > this.textBoxConPointStrIN.MaxLength)
                    {
                        // Assigning Text raises this handler again. The shortened text passes the
                        // check and is then stored in the entry.
                        this.textBoxConPointStrIN.Text = previousPrefix;
                        return;
                    }

                    break;
                }
                previousPrefix = prefix;
            }

            // Reached only when the whole text fits the byte limit.
            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConPointStrIN = this.textBoxConPointStrIN.Text;

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }

        /// <summary>
        /// Same UTF-8 byte limit as the IN tag box, applied to the OUT tag text and stored in
        /// ConPointStrOUT.
        /// </summary>
        private void textBoxConPointStrOUT_TextChanged(object sender, EventArgs e)
        {
            string conPointText = this.textBoxConPointStrOUT.Text;
            string prefix = string.Empty;
            string previousPrefix = string.Empty;
            for (int i = 0; i < conPointText.Length; i++)
            {
                prefix += conPointText[i];
                string strb = prefix;
                while (!string.IsNullOrEmpty(strb))
                {
                    short cnt = Convert.ToInt16(Encoding.UTF8.GetBytes(strb).Count());
                    if (cnt > this.textBoxConPointStrOUT.MaxLength)
                    {
                        // The reassignment re-enters this handler with the shortened text, which
                        // is then stored.
                        this.textBoxConPointStrOUT.Text = previousPrefix;
                        return;
                    }

                    break;
                }
                previousPrefix = prefix;
            }

            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConPointStrOUT = this.textBoxConPointStrOUT.Text;

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }
        #endregion

        #region RPIOUT, ConTypeOUT
        private void numRPIOUT_ValueChanged(object sender, EventArgs e)
        {
            // While SetDataStart is true, the entry keeps its stored OUT RPI.
            if (SetDataStart) return;

            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RpiOUT = Convert.ToInt32(numRPIOUT.Value);

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }

        private void combConTypeOUT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The OUT connection type is stored as the raw combo index, with no Listen Only
            // correction and no RPI limit update.
            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConTypeOUT = this.combConTypeOUT.SelectedIndex;

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }
        #endregion

        #region ConPointValOUT
        private void numUpDownConPointValOUT_ValueChanged(object sender, EventArgs e)
        {

            // While SetDataStart is true, the entry keeps its stored OUT instance value.
            if (SetDataStart)
            {
                return;
            }

            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConPointValOUT = Convert.ToInt32(numUpDownConPointValOUT.Value);

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);
        }
        #endregion

        #region DataSize
        /// <summary>
        /// DataSize IN change event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numDataSizeIN_ValueChanged(object sender, EventArgs e)
        {
            if (SetDataStart)
            {
                return;
            }

            // The new size is stored before SetRemainSizeIN runs.
            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DataSizeIN = Convert.ToInt32(numDataSizeIN.Value);

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);

            this.SetRemainSizeIN();
        }

        /// <summary>
        /// DataSize OUT change event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numDataSizeOUT_ValueChanged(object sender, EventArgs e)
        {
            if (SetDataStart)
            {
                return;
            }

            // The new OUT size is stored before SetRemainSizeOUT runs.
            this.etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DataSizeOUT = Convert.ToInt32(numDataSizeOUT.Value);

            this.refreshTree?.Invoke(this.Objtype, this.Dat_Index, this.Dat_SubIndex);

            this.SetRemainSizeOUT();
        }
        #endregion

        #region DeviceSize
        /// <summary>
        /// DeviceList IN cell Edit event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDevListIN_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColDevice)
            {
                if (this.dgvDevListIN.Rows[e.RowIndex].Cells[ColDevice].Value != null)
                {
                    var value = this.dgvDevListIN.Rows[e.RowIndex].Cells[ColDevice].Value.ToString();
                    // The typed text is converted with GetDeviceDataString and then
                    // FuncGetTagNameForDevice. The cell receives FuncGetTagNameForDevice applied
                    // to that result once more.
                    value = this.GetDeviceDataString(value);
                    value = EtherNetIPManager.Instance.FuncGetTagNameForDevice(value);
                    this.dgvDevListIN.Rows[e.RowIndex].Cells[ColDevice].Value = EtherNetIPManager.Instance.FuncGetTagNameForDevice(value);
                    // The value written back to the cell is read again and converted with
                    // GetDeviceDataString. So the entry stores the device-string form while the
                    // cell shows the converted form.
                    var valueN = this.dgvDevListIN.Rows[e.RowIndex].Cells[ColDevice].Value.ToString();
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Device = this.GetDeviceDataString(valueN);
                    // A device entered with size 0 gets size 1 in both the entry and the Size
                    // cell.
                    if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Size == 0)
                    {
                        etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Size = 1;
                        this.dgvDevListIN.Rows[e.RowIndex].Cells[ColSize].Value = 1;
                    }
                }
                else
                {
                    // A cleared cell stores an empty device name but keeps the row's size.
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Device = "";
                }

                this.SetColDeviceOccupiedIN(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Device, e.RowIndex);

                List<EtherNetIPDevice> devList = new List<EtherNetIPDevice>();
                // The true argument asks for the IN allocation. The out parameter replaces the
                // list created on the previous line, and its devices are checked for usage counts.
                int totalSizeIN = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex], true, out devList);
                string strMax = string.Empty;
                string strMin = string.Empty;
                EtherNetIPManager.Instance.ActCheckControlDeviceUsedCount(devList, ref strMax, ref strMin);
                string totalSizeFormat = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TOTAL_SIZE_0", "Total data size: {0} [word]");
                // strMax, filled by ActCheckControlDeviceUsedCount, is appended to the format text
                // before the total is placed into {0}.
                totalSizeFormat += strMax;
                this.labelTotalSizeIN.Text = string.Format(totalSizeFormat, totalSizeIN);
            }
            else if (e.ColumnIndex == ColSize)
            {
                // Convert.ToInt32 turns an empty cell value into 0, which takes the clearing
                // branch below.
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Size = Convert.ToInt32(this.dgvDevListIN.Rows[e.RowIndex].Cells[ColSize].Value);
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Size == 0)
                {
                    // Size 0 clears the row's occupied and device cells and the stored device
                    // name.
                    this.dgvDevListIN.Rows[e.RowIndex].Cells[ColDeviceOccupied].Value = string.Empty;
                    this.dgvDevListIN.Rows[e.RowIndex].Cells[ColDevice].Value = string.Empty;
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Device = string.Empty;
                }
                else
                {
                    // A non-zero size refreshes the occupied-range column for the row's current
                    // device.
                    this.SetColDeviceOccupiedIN(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[e.RowIndex].Device, e.RowIndex);
                }

                List<EtherNetIPDevice> devList = new List<EtherNetIPDevice>();
                // The total is recomputed after the size change, the same way as after a device
                // edit.
                int totalSizeIN = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex], true, out devList);
                string strMax = string.Empty;
                string strMin = string.Empty;
                EtherNetIPManager.Instance.ActCheckControlDeviceUsedCount(devList, ref strMax, ref strMin);
                string totalSizeFormat = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TOTAL_SIZE_0", "Total data size: {0} [word]");
                totalSizeFormat += strMax;
                this.labelTotalSizeIN.Text = string.Format(totalSizeFormat, totalSizeIN);
            }
        }

        /// <summary>
        /// DeviceList OUT cell Edit event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDevListOUT_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColDevice)
            {
                if (this.dgvDevListOUT.Rows[e.RowIndex].Cells[ColDevice].Value != null)
                {
                    var value = this.dgvDevListOUT.Rows[e.RowIndex].Cells[ColDevice].Value.ToString();
                    value = this.GetDeviceDataString(value);
                    value = EtherNetIPManager.Instance.FuncGetTagNameForDevice(value);
                    this.dgvDevListOUT.Rows[e.RowIndex].Cells[ColDevice].Value = EtherNetIPManager.Instance.FuncGetTagNameForDevice(value);
                    var valueN = this.dgvDevListOUT.Rows[e.RowIndex].Cells[ColDevice].Value.ToString();
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Device = this.GetDeviceDataString(valueN);
                    // An OUT device entered with size 0 gets size 1 in both the entry and the
                    // grid.
                    if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Size == 0)
                    {
                        etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Size = 1;
                        this.dgvDevListOUT.Rows[e.RowIndex].Cells[ColSize].Value = 1;
                    }
                }
                else
                {
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Device = "";
                }

                this.SetColDeviceOccupiedOUT(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Device, e.RowIndex);

                List<EtherNetIPDevice> devList = new List<EtherNetIPDevice>();
                // The false argument asks for the OUT allocation total and its device list.
                int totalSizeOUT = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex], false, out devList);
                string strMax = string.Empty;
                string strMin = string.Empty;
                EtherNetIPManager.Instance.ActCheckControlDeviceUsedCount(devList, ref strMax, ref strMin);
                string totalSizeFormat = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TOTAL_SIZE_0", "Total data size: {0} [word]");
                totalSizeFormat += strMax;
                this.labelTotalSizeOUT.Text = string.Format(totalSizeFormat, totalSizeOUT);
            }
            else if (e.ColumnIndex == ColSize)
            {
                // An empty OUT size cell converts to 0 and clears the row's device.
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Size = Convert.ToInt32(this.dgvDevListOUT.Rows[e.RowIndex].Cells[ColSize].Value);
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Size == 0)
                {
                    this.dgvDevListOUT.Rows[e.RowIndex].Cells[ColDeviceOccupied].Value = string.Empty;
                    this.dgvDevListOUT.Rows[e.RowIndex].Cells[ColDevice].Value = string.Empty;
                    etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Device = string.Empty;
                }
                else
                {
                    this.SetColDeviceOccupiedOUT(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[e.RowIndex].Device, e.RowIndex);
                }

                List<EtherNetIPDevice> devList = new List<EtherNetIPDevice>();
                // The OUT total is recomputed after the size edit and shown with the strMax text
                // appended.
                int totalSizeOUT = (int)EtherNetIPManager.Instance.FuncGetEtherNetIPScanConnAllocetedDeviceSize(etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex], false, out devList);
                string strMax = string.Empty;
                string strMin = string.Empty;
                EtherNetIPManager.Instance.ActCheckControlDeviceUsedCount(devList, ref strMax, ref strMin);
                string totalSizeFormat = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TOTAL_SIZE_0", "Total data size: {0} [word]");
                totalSizeFormat += strMax;
                this.labelTotalSizeOUT.Text = string.Format(totalSizeFormat, totalSizeOUT);
            }
        }
        #endregion
    }
}
