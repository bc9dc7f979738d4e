/*
 * Applies the EDS-file defaults for the connection chosen in combConnection to the scan-list entry
 * at Dat_Index/Dat_SubIndex and to the dialog's controls. ChangeToDefaultValueInEDS looks up the
 * entry's EDS data and picks a connection manager by the selected row's INDEX column. It then
 * copies the config bytes, instance IDs, RPIs, trigger and connection types, applies the IN/OUT
 * sizes, clears both device lists and sets the configuration flag. The public
 * SetDefaultSizeInOutInEDSFile does the same lookup but applies only the sizes. SetRPIInCtrlMax
 * caps the IN RPI control by connection type and the EDS TORPIMAX.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GartaVan.EIP.DataClasses;
using WLRNV4CommonLibraries.EDS;

namespace GartaVan.EIP.Dialog
{
    public partial class UctrlENIPConSetting : UserControl
    {
        /// <summary>
        /// Writes the model and the matching control together so both stay in step. It returns
        /// without changing anything when there is no scan list, no EDS file name, no EDS data, or
        /// no selected connection.
        /// </summary>
        private void ChangeToDefaultValueInEDS()
        {
            if (etherNetIPScanList == null || string.IsNullOrEmpty(etherNetIPScanList[Dat_Index].EDSFileName))
            {
                return;
            }

            EDSDATA edsData = EDSDataManager.Instance.GetEDSData(etherNetIPScanList[Dat_Index].EDSFileName, EnumEDSImportType.ProjectRegistered);

            if (edsData == null || combConnection.SelectedItem == null)
            {
                return;
            }

            // The INDEX column is used as a position in ConnectionManagerList; for example, INDEX
            // 2 selects the third connection manager.
            int conIndex = (int)((DataRowView)combConnection.SelectedItem)["INDEX"];
            EDSDATA_CONNECTIONMANAGER edsCon = edsData.ConnectionManagerList[conIndex];

            // A new list is built from the EDS array, so later edits to the config bytes leave the
            // EDS data untouched. A null default gives an empty list, and the size label then
            // shows a count of 0.
            if (edsCon.DefaultParamByteArray != null)
            {
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr = new List<byte>(edsCon.DefaultParamByteArray);
            }
            else
            {
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr = new List<byte>();
            }

            string fmt = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_CONFIG_PARAMETER_SIZE_0", "{0} [byte]");
            // The config byte count fills the format; with "{0} [byte]", 8 default bytes display
            // as "8 [byte]".
            labelParamSize.Text = string.Format(fmt, etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConfigDataArr.Count);

            // Each optional EDS field overwrites its control only when present; an absent field
            // leaves the current value. A NumericUpDown throws ArgumentOutOfRangeException for a
            // value outside its Minimum..Maximum.
            if (edsCon.ConfInstanceID.HasValue==true)
            {
                numUpDownConfigInstance.Value = (decimal)edsCon.ConfInstanceID.Value;
            }
            if (edsCon.OTInstanceID.HasValue == true)
            {
                numUpDownConPointValOUT.Value = (decimal)edsCon.OTInstanceID.Value;
            }
            if (edsCon.OTRPI.HasValue == true)
            {
                numRPIOUT.Value = (decimal)edsCon.OTRPI.Value;
            }
            if (edsCon.TOInstanceID.HasValue == true)
            {
                numUpDownConPointValIN.Value = (decimal)edsCon.TOInstanceID.Value;
            }
            if (edsCon.TORPI.HasValue == true)
            {
                numRPIIN.Value = (decimal)edsCon.TORPI.Value;
            }
            // The trigger enum value is used directly as the combo's index.
            combTriggerSend.SelectedIndex = (int)edsCon.TriggerofSend;

            if (edsCon.OTConnectionType.HasValue==true)
            {
                combConTypeOUT.SelectedIndex = edsCon.OTConnectionType.Value;
            }

            if (edsCon.TOConnectionType.HasValue == true)
            {
                // The IN type is applied only when it is a valid item index; a value equal to or
                // above Items.Count is ignored.
                if (combConTypeIN.Items.Count > edsCon.TOConnectionType.Value)
                {
                    combConTypeIN.SelectedIndex = edsCon.TOConnectionType.Value;
                }
            }

            // Sizes are applied before the device lists below are cleared.
            this.SetDefaultSizeInOutInEDSFile(edsCon, this.Dat_Index, this.Dat_SubIndex);

            // Clear target device list.
            for (int row = 0; row < etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN.Count; row++)
            {
                // Grid row `row` and DeviceListIN[row] share an index, so the grid needs at least
                // as many rows as the list.
                dgvDevListIN.Rows[row].Cells[ColDevice].Value = string.Empty;
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[row].Device = string.Empty;

                dgvDevListIN.Rows[row].Cells[ColSize].Value = 0;
                dgvDevListIN.Rows[row].Cells[ColDeviceOccupied].Value = string.Empty;
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListIN[row].Size = 0;
            }

            // Clear data list.
            for (int row = 0; row < etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT.Count; row++)
            {
                dgvDevListOUT.Rows[row].Cells[ColDevice].Value = string.Empty;
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[row].Device = string.Empty;

                dgvDevListOUT.Rows[row].Cells[ColSize].Value = 0;
                dgvDevListOUT.Rows[row].Cells[ColDeviceOccupied].Value = string.Empty;
                etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].DeviceListOUT[row].Size = 0;
            }

            // Configuration counts as present when a target config format string exists, or else
            // when TargetConfigByteSize is above 0. With an empty format and a size of 4 the
            // result is true; with a size of 0 or null it is false.
            bool hasDefConfig = false;
            if (string.IsNullOrEmpty(edsCon.TargetConfigFormat))
            {
                if(edsCon.TargetConfigByteSize > 0 && edsCon.TargetConfigByteSize.HasValue==true)
                {
                    hasDefConfig = true;
                }
                else
                {
                    hasDefConfig = false;
                }
            }
            else
            {
                hasDefConfig = true;
            }
            // The model flag and the checkbox receive the same value.
            etherNetIPScanList[this.Dat_Index].ConList[this.Dat_SubIndex].UseConfigration = hasDefConfig;
            UseConfigration.Checked = hasDefConfig;
        }

        /// <summary>
        /// Without EDS data, the maximum is a fixed limit chosen by IN connection type. With EDS
        /// data, it is the smaller of TORPIMAX (EDSConstants.RPIMAX when absent) and that limit.
        /// For example, with a TORPIMAX of 500 under a larger multicast limit, the maximum becomes
        /// 500.
        /// </summary>
        private void SetRPIInCtrlMax(EDSDATA_CONNECTIONMANAGER edsConnectionData)
        {
            if (edsConnectionData == null)
            {
                // A ConTypeIN of 1 is treated as multicast; any other value is treated as
                // point-to-point.
                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConTypeIN == 1)
                {
                    // '= Multicast
                    numRPIIN.Maximum = RPIINMulticastMax;
                    // Only this branch clamps the stored RPI and the control value down to the new
                    // maximum.
                    if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RpiIN > RPIINMulticastMax)
                    {
                        etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].RpiIN = RPIINMulticastMax;
                        numRPIIN.Value = RPIINMulticastMax;
                    }
                }
                else
                {
                    // '= Not Multicast
                    numRPIIN.Maximum = RPIINP2PMax;
                }
            }
            else
            {
                uint TORPIMAX;
                if (edsConnectionData.TORPIMAX.HasValue == true)
                {
                    TORPIMAX = (uint)edsConnectionData.TORPIMAX.Value;
                }
                else
                {
                    TORPIMAX = EDSConstants.RPIMAX;
                }

                if (etherNetIPScanList[Dat_Index].ConList[Dat_SubIndex].ConTypeIN == 1)
                {
                    // '= Multicast
                    if (TORPIMAX > RPIINMulticastMax)
                    {
                        numRPIIN.Maximum = (decimal)RPIINMulticastMax;
                    }
                    else
                    {
                        numRPIIN.Maximum = (decimal)TORPIMAX;
                    }
                }
                else
                {
                    // '= Not Multicast
                    if (TORPIMAX > RPIINP2PMax)
                    {
                        numRPIIN.Maximum = (decimal)RPIINP2PMax;
                    }
                    else
                    {
                        numRPIIN.Maximum = (decimal)TORPIMAX;
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies only the EDS default IN/OUT sizes for the current selection, using the same
        /// early returns as ChangeToDefaultValueInEDS.
        /// </summary>
        public void SetDefaultSizeInOutInEDSFile()
        {
            if (etherNetIPScanList == null || string.IsNullOrEmpty(etherNetIPScanList[Dat_Index].EDSFileName))
            {
                return;
            }

            EDSDATA edsData = EDSDataManager.Instance.GetEDSData(etherNetIPScanList[Dat_Index].EDSFileName, EnumEDSImportType.ProjectRegistered);

            if (edsData == null || combConnection.SelectedItem == null)
            {
                return;
            }

            int conIndex = (int)((DataRowView)combConnection.SelectedItem)["INDEX"];
            EDSDATA_CONNECTIONMANAGER edsCon = edsData.ConnectionManagerList[conIndex];

            this.SetDefaultSizeInOutInEDSFile(edsCon, this.Dat_Index, this.Dat_SubIndex);
        }

        /// <summary>
        /// When the EDS remain-default value is present, the data size is the default device size
        /// times 2, minus 1 if the odd-size flag is set. For example, a DeviceSizeDefIN of 5 gives
        /// 9 when odd and 10 when even. The chained assignment stores that value in both the model
        /// and the control.
        /// </summary>
        private void SetDefaultSizeInOutInEDSFile(EDSDATA_CONNECTIONMANAGER edsConManager, int scanListDatIndex, int scanListSubDatIndex)
        {
            if (edsConManager != null)
            {
                if (edsConManager.TOREMAINDEF.HasValue == true)
                {
                    //= EIP.NET specification. If the "extended" size is indicated, the width is doubled and 1 subtracted from the resulting value to show that width is in words.
                    this.numDataSizeIN.Value = etherNetIPScanList[scanListDatIndex].ConList[scanListSubDatIndex].DataSizeIN = etherNetIPScanList[scanListDatIndex].ConList[scanListSubDatIndex].DeviceSizeDefIN * 2 - (edsConManager.TOREMAINDEF_OddDataSize == true ? 1 : 0);
                }
            }

            // The OUT side is checked independently, so either direction can be updated without
            // the other.
            if (edsConManager != null)
            {
                if (edsConManager.OTREMAINDEF.HasValue == true)
                {
                    //= EIP.NET specification. If the "extended" size is indicated, the width is doubled and 1 subtracted from the resulting value to show that width is in words.
                    this.numDataSizeOUT.Value = etherNetIPScanList[scanListDatIndex].ConList[scanListSubDatIndex].DataSizeOUT = etherNetIPScanList[scanListDatIndex].ConList[scanListSubDatIndex].DeviceSizeDefOUT * 2 - (edsConManager.OTREMAINDEF_OddDataSize == true ? 1 : 0);
                }
            }
        }

        #region '=== Protected & Public Method Section. ==='
        /// <summary>
        /// Releases the designer-created components only on an explicit dispose, then lets the base
        /// class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion '====================================='
    }
}
