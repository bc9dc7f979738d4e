/*
 * Validation and enable-state logic for the BACnet/IP settings control, all running through
 * BACNetManager.Instance. ErrorFocusChange takes a property name from a failed check and moves
 * focus to the input for it. SetDeviceAddrOccupied and SetBBMDIPDeviceAddrOccupied send a
 * registration box's text through GetDeviceDataString and a fixed chain of manager checks. Each
 * then writes either "( - )" or a start–end range into its label. ForeignDeviceCtrlChange sets the
 * Enabled state of the BBMD, lifetime, trigger and host-name controls from the foreign-device
 * checkbox and the radio buttons. The remaining handlers keep the host name to printable ASCII and
 * allow pasting into the password box only when the clipboard text encodes as ASCII.
 */
#region Usings

using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Newtonsoft.Json.Linq;


using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.Controls;
using GartaVan.Controls.TagControlLib;
using GartaVan.Functions;

#endregion

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPBaseControl : UserControl
    {
        #region Functions

        #region Functions for validation

        /// <summary>
        /// Compares PropertyName with each resource text after all spaces are removed, so the
        /// caller must pass the name in that spaceless form: a resource "Port Number:" matches only
        /// "PortNumber:". The else-if chain means the first matching name wins if two resources
        /// give the same text. A name that matches nothing leaves focus where it is.
        /// </summary>
        public void ErrorFocusChange(string PropertyName)
        {
            // All nine names are fetched and stripped again on every call and are not cached.
            string strRegPasswordName = BACNetManager.Instance.GetXMLResource("BACNET_PASSWORD_0", "");
            strRegPasswordName = strRegPasswordName.Replace(" ", "");

            string strRegDeviceIdName = BACNetManager.Instance.GetXMLResource("BACNET_DEVICE_ID_0", "");
            strRegDeviceIdName = strRegDeviceIdName.Replace(" ", "");

            string strRegPortNumberName = BACNetManager.Instance.GetXMLResource("BACNET_PORT_NUMBER_0", "");
            strRegPortNumberName = strRegPortNumberName.Replace(" ", "");

            string strRegNetworkNumberName = BACNetManager.Instance.GetXMLResource("BACNET_NETWORK_NUMBER_0", "Network Number:");
            strRegNetworkNumberName = strRegNetworkNumberName.Replace(" ", "");

            string strRegCOVFreqName = BACNetManager.Instance.GetXMLResource("BACNET_Unsubscribed_COV_FREQ_0", "");
            strRegCOVFreqName = strRegCOVFreqName.Replace(" ", "");

            string strBBMDIPAddressName = BACNetManager.Instance.GetXMLResource("BACNET_BBMD_IP_ADDRESS_0", "");
            strBBMDIPAddressName = strBBMDIPAddressName.Replace(" ", "");

            string strBBMDPortNumberName = BACNetManager.Instance.GetXMLResource("BACNET_BBMD_PORT_NUMBER_0", "");
            strBBMDPortNumberName = strBBMDPortNumberName.Replace(" ", "");

            string strTriggerDeviceName = BACNetManager.Instance.GetXMLResource("BACNET_REGISTRATION_TRIGGER_0", "");
            strTriggerDeviceName = strTriggerDeviceName.Replace(" ", "");

            string strLifeTimeName = BACNetManager.Instance.GetXMLResource("BACNET_LIFETIME_FD_0", "Lifetime (sec):");
            strLifeTimeName = strLifeTimeName.Replace(" ", "");

            if (PropertyName == strRegPasswordName)
            {
                textBoxPassword.Focus();
            }
            else if (PropertyName == strRegDeviceIdName)
            {
                textBoxDeviceIDRegist.Focus();
            }
            else if (PropertyName == strRegPortNumberName)
            {
                textBoxPortNumRegist.Focus();
            }
            else if (PropertyName == strRegNetworkNumberName)
            {
                textBoxNetworkNumRegist.Focus();
            }
            else if (PropertyName == strRegCOVFreqName)
            {
                textBoxCOVFreq.Focus();
            }
            else if (PropertyName == strBBMDIPAddressName)
            {
                // A BBMD address is entered either as an IP address or as a host name. Within each
                // kind, the stored data's Type chooses between the fixed-value input and the
                // device-register text box, so focus goes to the control that is actually in use.
                if (bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.ip_address_type)
                {
                    if (bacnetIPBaseData.BBMDIPAddressData.Type == (int)EnumRadioDataType.radio_data_fixed)
                    {
                        ipAddrInputBBMDIP.Focus();
                    }
                    else
                    {
                        textBoxBBMDIPRegist.Focus();
                    }
                }
                else
                {
                    if (bacnetIPBaseData.BBMDHostNameData.Type == (int)EnumRadioDataType.radio_data_fixed)
                    {
                        textBoxBBMDHostName.Focus();
                    }
                    else
                    {
                        textBoxBBMDHostNameRegist.Focus();
                    }
                }
            }
            else if (PropertyName == strBBMDPortNumberName)
            {
                textBoxBBMDPortNumRegist.Focus();
            }
            else if (PropertyName == strTriggerDeviceName)
            {
                textBoxRegistTriggerDevice.Focus();
            }
            else if (PropertyName == strLifeTimeName)
            {
                // A LifetimeType of 0 selects the fixed numeric input. Any other value selects the
                // device-register text box.
                if (bacnetIPBaseData.LifetimeType == 0)
                {
                    intInputLifeTime.Focus();
                }
                else
                {
                    textBoxLifeTimeRegist.Focus();
                }
            }
            return;
        }

        /// <summary>
        /// Produces the text that the occupied-range checks work on. In WindLDR start mode a symbol
        /// table is fetched first, and a null table returns the input unchanged. In other modes
        /// stringArray stays null. Text longer than 20 characters is also returned unchanged. If
        /// the format conversion gives "0", the text is looked up with GetAllocationNumber, and an
        /// empty result falls back to the original text. Any other conversion result is returned as
        /// it is.
        /// </summary>
        private string GetDeviceDataString(string strdevice)
        {
            object stringArray = null;

            if (BACNetManager.Instance.StartingType == StartType.WindLDR)
            {
                stringArray = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1);
                if (stringArray == null) { return strdevice; }
            }

            string strTmp = strdevice;
            // Text returned unchanged here because of its length is rejected again by the callers'
            // own 20-character test.
            if (strTmp.Length > 20) { return strdevice; }

            string strFormat = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(strTmp);
            // "0" is the value this code treats as "not in allocation-number form", which is why a
            // lookup is tried only in that case.
            if (strFormat == "0")
            {
                string strDevice = BACNetManager.Instance.GetAllocationNumber(stringArray, strTmp);
                if (string.IsNullOrEmpty(strDevice)) { return strdevice; }

                return strDevice;
            }

            return strFormat;
        }

        private void SetDeviceAddrOccupied()
        {
            // Every failed step writes "( - )" and returns, so the label only shows a range when
            // all the checks in this order pass. The symbol-table and length tests are repeated
            // here because GetDeviceDataString can return its input unchanged.
            string strTmp = GetDeviceDataString(textBoxDeviceIDRegist.Text);

            if (string.IsNullOrEmpty(strTmp))
            {
                labelXDeviceOccupied.Text = "( - )";
                return;
            }

            if (BACNetManager.Instance.StartingType == StartType.WindLDR)
            {
                if (BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1) == null)
                {
                    labelXDeviceOccupied.Text = "( - )";
                    return;
                }
            }

            if (strTmp.Length > 20)
            {
                labelXDeviceOccupied.Text = "( - )";
                return;
            }

            // On HGxG_V machine types the text must pass IsAllocationNumberForNV4 and is converted
            // with ConvertAllocationNumberToWindLDR before formatting. Text that fails that test
            // is rejected at once.
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                if (BACNetManager.Instance.IsAllocationNumberForNV4(strTmp))
                {
                    //Convert NV4 allocation number into WindLDR allocation number
                    strTmp = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strTmp, false);
                }
                else
                {
                    labelXDeviceOccupied.Text = "( - )";
                    return;
                }
            }

            string strFormat = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(strTmp);
            // This "0" result means the same as in GetDeviceDataString, and here it is treated as
            // a failure.
            if (strFormat == "0")
            {
                labelXDeviceOccupied.Text = "( - )";
                return;
            }

            // A copy is passed by ref so the PLC-range validation can rewrite strDeviceCtrl
            // without changing strFormat, which all later steps still use. Only a return value of
            // 1 counts as success.
            string strDeviceCtrl = strFormat;

            //Validate device address by PLC Range
            int ivalidateResult = BACNetManager.Instance.ToValidateAllocationNumberByPLCRange(BACNetManager.Instance.GetCurrentPLC(), ref strDeviceCtrl);
            if (ivalidateResult != 1)
            {
                labelXDeviceOccupied.Text = "( - )";
                return;
            }

            if (!BACNetManager.Instance.IsValidAllocationNumber(strFormat))
            {
                labelXDeviceOccupied.Text = "( - )";
                return;
            }

            // strTmpNV stays empty except on HGxG_V types. There it holds the NV4 form of the
            // start address, which both the error text and the range label use.
            string strTmpNV = string.Empty;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                strTmpNV = BACNetManager.Instance.ConvertAllocationNumberToNV4(strFormat);
            }

            // The range check uses a size of 2. On failure the label shows the resource text with
            // the start address placed in it: the NV4 form on HGxG_V types and the display form
            // otherwise.
            if (!BACNetManager.Instance.ValidateDeviceByRange(strFormat, -1, 2u))
            {
                string strname = BACNetManager.Instance.GetXMLResource("BACNET_OCCUPIED_DEVICE_ADDRESS_0", "");
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    string strValue = string.Format(strname, strTmpNV);
                    labelXDeviceOccupied.Text = strValue;
                }
                else
                {
                    string strValue = string.Format(strname, BACNetManager.Instance.GetDisplayControlDevice(strFormat));
                    labelXDeviceOccupied.Text = strValue;
                }
                return;
            }

            // The end address comes from IncreaseDeviceAddress with a step of 1, one less than the
            // size of 2 checked above. An empty result counts as failure.
            string strEnd = BACNetManager.Instance.IncreaseDeviceAddress(strFormat, 1u);
            if (string.IsNullOrEmpty(strEnd))
            {
                labelXDeviceOccupied.Text = "( - )";
                return;
            }

            // HGxG_V types show both ends in NV4 form and return before the start-type branches
            // below are reached.
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                string strEndNV = BACNetManager.Instance.ConvertAllocationNumberToNV4(strEnd);
                labelXDeviceOccupied.Text = "(" + strTmpNV + " - " + strEndNV + ")";
                return;
            }

            // In NV4 start mode the range is shown only if NVDeviceCheck passes. The start appears
            // in display form and the end in raw form. Other start modes show both ends raw.
            if (BACNetManager.Instance.StartingType == StartType.NV4)
            {
                if (BACNetManager.Instance.NVDeviceCheck(strFormat, NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord, true))
                {
                    labelXDeviceOccupied.Text = "(" + BACNetManager.Instance.GetDisplayControlDevice(strFormat) + " - " + strEnd + ")";
                    return;
                }
                else
                {
                    labelXDeviceOccupied.Text = "( - )";
                    return;
                }
            }
            else
            {
                labelXDeviceOccupied.Text = "(" + strFormat + " - " + strEnd + ")";
            }
        }

        /// <summary>
        /// Follows the same steps as SetDeviceAddrOccupied, but for the BBMD IP register box and
        /// its label. The size is BACNetManager.SizeOfBBMDIPAddressDevice instead of 2.
        /// </summary>
        private void SetBBMDIPDeviceAddrOccupied()
        {
            string strTmp = GetDeviceDataString(textBoxBBMDIPRegist.Text);

            if (string.IsNullOrEmpty(strTmp))
            {
                labelXBBMDIPAddrOccupied.Text = "( - )";
                return;
            }

            if (BACNetManager.Instance.StartingType == StartType.WindLDR)
            {
                if (BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1) == null)
                {
                    labelXBBMDIPAddrOccupied.Text = "( - )";
                    return;
                }
            }

            if (strTmp.Length > 20)
            {
                labelXBBMDIPAddrOccupied.Text = "( - )";
                return;
            }

            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                if (BACNetManager.Instance.IsAllocationNumberForNV4(strTmp))
                {
                    //Convert NV4 allocation number into WindLDR allocation number
                    strTmp = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strTmp, false);
                }
                else
                {
                    labelXBBMDIPAddrOccupied.Text = "( - )";
                    return;
                }
            }

            string strFormat = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(strTmp);
            if (strFormat == "0")
            {
                labelXBBMDIPAddrOccupied.Text = "( - )";
                return;
            }

            string strBBMDIPCtrl = strFormat;

            //Validate device address by PLC Range
            int ivalidateResult = BACNetManager.Instance.ToValidateAllocationNumberByPLCRange(BACNetManager.Instance.GetCurrentPLC(), ref strBBMDIPCtrl);
            if (ivalidateResult != 1)
            {
                labelXBBMDIPAddrOccupied.Text = "( - )";
                return;
            }

            if (!BACNetManager.Instance.IsValidAllocationNumber(strFormat))
            {
                labelXBBMDIPAddrOccupied.Text = "( - )";
                return;
            }

            string strTmpNV = string.Empty;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                strTmpNV = BACNetManager.Instance.ConvertAllocationNumberToNV4(strFormat);
            }

            // The range check covers SizeOfBBMDIPAddressDevice addresses from the start.
            if (!BACNetManager.Instance.ValidateDeviceByRange(strFormat, -1, BACNetManager.SizeOfBBMDIPAddressDevice))
            {
                string strname = BACNetManager.Instance.GetXMLResource("BACNET_OCCUPIED_DEVICE_ADDRESS_0", "");
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    string strValue = string.Format(strname, strTmpNV);
                    labelXBBMDIPAddrOccupied.Text = strValue;
                }
                else
                {
                    string strValue = string.Format(strname, BACNetManager.Instance.GetDisplayControlDevice(strFormat));
                    labelXBBMDIPAddrOccupied.Text = strValue;
                }
                return;
            }

            // The step is the size minus 1, in the same way as the step of 1 used with the size of
            // 2 in SetDeviceAddrOccupied.
            string strEnd = BACNetManager.Instance.IncreaseDeviceAddress(strFormat, BACNetManager.SizeOfBBMDIPAddressDevice - 1);
            if (string.IsNullOrEmpty(strEnd))
            {
                labelXBBMDIPAddrOccupied.Text = "( - )";
                return;
            }

            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                string strEndNV = BACNetManager.Instance.ConvertAllocationNumberToNV4(strEnd);
                labelXBBMDIPAddrOccupied.Text = "(" + strTmpNV + " - " + strEndNV + ")";
                return;
            }

            if (BACNetManager.Instance.StartingType == StartType.NV4)
            {
                if (BACNetManager.Instance.NVDeviceCheck(strFormat, NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord, true))
                {
                    labelXBBMDIPAddrOccupied.Text = "(" + BACNetManager.Instance.GetDisplayControlDevice(strFormat) + " - " + strEnd + ")";
                    return;
                }
                else
                {
                    labelXBBMDIPAddrOccupied.Text = "( - )";
                    return;
                }
            }
            else
            {
                labelXBBMDIPAddrOccupied.Text = "(" + strFormat + " - " + strEnd + ")";
            }
        }

        #endregion

        #region Foreign device

        /// <summary>
        /// Stores the checkbox state in bacnetIPBaseData, sets the network-port mode string to
        /// "Foreign" or "Normal" to match, and then refreshes which controls are enabled.
        /// </summary>
        private void chkBoxEnableForeignDevice_CheckedChanged(object sender, EventArgs e)
        {
            bacnetIPBaseData.EnableForeignDevice = chkBoxEnableForeignDevice.Checked;

            if (bacnetIPBaseData.EnableForeignDevice)
            {
                bacnetIPNetworkPortData.BACnet_IP_Mode = "Foreign";
            }
            else
            {
                bacnetIPNetworkPortData.BACnet_IP_Mode = "Normal";
            }

            ForeignDeviceCtrlChange();
        }

        /// <summary>
        /// btemp is never set to anything but false, so here it always means "disabled". The
        /// Enabled flags of the BBMD IP controls are set twice when foreign device is on. The
        /// second pass, which depends on the address-type radio, runs later and decides the final
        /// state.
        /// </summary>
        private void ForeignDeviceCtrlChange()
        {
            bool btemp = false;
            if (chkBoxEnableForeignDevice.Checked)
            {
                #region Enable

                //BBMD IP address
                labelXBBMDIPAddr.Enabled = true;
                rdoBBMDIPAddrFixed.Enabled = true;
                rdoBBMDIPAddrDevice.Enabled = true;
                if (rdoBBMDIPAddrFixed.Checked)
                {
                    ipAddrInputBBMDIP.Enabled = true;
                    // With the fixed radio checked, the IP input is enabled and the register
                    // button, text box and occupied label are disabled. The device radio reverses
                    // this.
                    btnBBMDIPRegist.Enabled = textBoxBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = btemp;
                }
                else
                {
                    ipAddrInputBBMDIP.Enabled = false;
                    btnBBMDIPRegist.Enabled = textBoxBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = true;
                }

                //BBMD port number
                labelXBBMDPortNo.Enabled = true;
                rdoBBMDPortNumFixed.Enabled = true;
                rdoBBMDPortNumDevice.Enabled = true;
                // The port-number pair follows the same fixed/device pattern, but it has no
                // occupied label.
                if (rdoBBMDPortNumFixed.Checked)
                {
                    intInputBBMDPortNum.Enabled = true;
                    btnBBMDPortNumRegist.Enabled = textBoxBBMDPortNumRegist.Enabled = btemp;
                }
                else
                {
                    intInputBBMDPortNum.Enabled = false;
                    btnBBMDPortNumRegist.Enabled = textBoxBBMDPortNumRegist.Enabled = true;
                }

                //BBMD life time
                labelXLifeTime.Enabled = true;
                // intInputLifeTime is enabled here first and then overridden by the fixed/device
                // radio just below.
                intInputLifeTime.Enabled = true;
                rdoLifeTimeFixed.Enabled = true;
                rdoLifeTimeDevice.Enabled = true;
                if (rdoLifeTimeFixed.Checked)
                {
                    intInputLifeTime.Enabled = true;
                    btnLifeTimeRegist.Enabled = textBoxLifeTimeRegist.Enabled = btemp;
                }
                else
                {
                    intInputLifeTime.Enabled = false;
                    btnLifeTimeRegist.Enabled = textBoxLifeTimeRegist.Enabled = true;
                }

                //BACnet trigger device for BBMD registration
                labelXTriggerDevice.Enabled = true;
                btnRegistTriggerDevice.Enabled = textBoxRegistTriggerDevice.Enabled = true;

                rdoBBMDTypeIPAddess.Enabled = true;
                rdoBBMDTypeHostName.Enabled = true;
                // When the host-name type is chosen, this branch disables the IP radios and inputs
                // that were enabled above. labelXBBMDIPAddr stays enabled either way.
                if (rdoBBMDTypeIPAddess.Checked)
                {
                    rdoBBMDIPAddrFixed.Enabled = true;
                    rdoBBMDIPAddrDevice.Enabled = true;
                    ipAddrInputBBMDIP.Enabled = true;
                    textBoxBBMDIPRegist.Enabled = true;
                    btnBBMDIPRegist.Enabled = true;
                    if (rdoBBMDIPAddrFixed.Checked)
                    {
                        ipAddrInputBBMDIP.Enabled = true;
                        btnBBMDIPRegist.Enabled = textBoxBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = btemp;
                    }
                    else
                    {
                        ipAddrInputBBMDIP.Enabled = false;
                        btnBBMDIPRegist.Enabled = textBoxBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = true;
                    }
                }
                else
                {
                    rdoBBMDIPAddrFixed.Enabled = false;
                    rdoBBMDIPAddrDevice.Enabled = false;
                    ipAddrInputBBMDIP.Enabled = false;
                    textBoxBBMDIPRegist.Enabled = false;
                    btnBBMDIPRegist.Enabled = false;
                    labelXBBMDIPAddrOccupied.Enabled = false;
                }

                // The host-name controls are enabled only when the host-name type is selected.
                // Inside that, the fixed/device radio splits them the same way as the IP controls.
                if (rdoBBMDTypeHostName.Checked)
                {
                    rdoBBMDHostNameFixed.Enabled = true;
                    textBoxBBMDHostName.Enabled = true;
                    rdoBBMDHostNameDevice.Enabled = true;
                    textBoxBBMDHostNameRegist.Enabled = true;
                    btnBBMDHostNameRegist.Enabled = true;
                    if (rdoBBMDHostNameFixed.Checked)
                    {
                        textBoxBBMDHostName.Enabled = true;
                        btnBBMDHostNameRegist.Enabled = textBoxBBMDHostNameRegist.Enabled = labelXBBMDHostNameOccupied.Enabled = btemp;
                    }
                    else
                    {
                        textBoxBBMDHostName.Enabled = false;
                        btnBBMDHostNameRegist.Enabled = textBoxBBMDHostNameRegist.Enabled = labelXBBMDHostNameOccupied.Enabled = true;
                    }
                }
                else
                {
                    rdoBBMDHostNameFixed.Enabled = false;
                    textBoxBBMDHostName.Enabled = false;
                    rdoBBMDHostNameDevice.Enabled = false;
                    textBoxBBMDHostNameRegist.Enabled = false;
                    btnBBMDHostNameRegist.Enabled = false;
                    labelXBBMDHostNameOccupied.Enabled = false;
                }
                #endregion
            }
            else
            {
                #region Disbale

                //BBMD IP address
                labelXBBMDIPAddr.Enabled = btemp;
                // With foreign device off, every BBMD, lifetime, trigger, type and host-name
                // control is disabled. The radio Checked states are not touched, so turning the
                // option back on restores the earlier layout.
                rdoBBMDIPAddrFixed.Enabled = btemp;
                ipAddrInputBBMDIP.Enabled = btemp;
                rdoBBMDIPAddrDevice.Enabled = btemp;
                btnBBMDIPRegist.Enabled = textBoxBBMDIPRegist.Enabled = btemp;
                labelXBBMDIPAddrOccupied.Enabled = btemp;

                //BBMD port number
                labelXBBMDPortNo.Enabled = btemp;
                rdoBBMDPortNumFixed.Enabled = btemp;
                intInputBBMDPortNum.Enabled = btemp;
                rdoBBMDPortNumDevice.Enabled = btemp;
                btnBBMDPortNumRegist.Enabled = textBoxBBMDPortNumRegist.Enabled = btemp;

                //BBMD life time
                labelXLifeTime.Enabled = btemp;
                rdoLifeTimeFixed.Enabled = btemp;
                intInputLifeTime.Enabled = btemp;
                rdoLifeTimeDevice.Enabled = btemp;
                btnLifeTimeRegist.Enabled = textBoxLifeTimeRegist.Enabled = btemp;

                //BACnet trigger device for BBMD registration
                labelXTriggerDevice.Enabled = btemp;
                btnRegistTriggerDevice.Enabled = textBoxRegistTriggerDevice.Enabled = btemp;

                //BBMD type
                rdoBBMDTypeIPAddess.Enabled = btemp;
                rdoBBMDTypeHostName.Enabled = btemp;

                //BBMD Host name
                rdoBBMDHostNameFixed.Enabled = btemp;
                textBoxBBMDHostName.Enabled = btemp;
                rdoBBMDHostNameDevice.Enabled = btemp;
                textBoxBBMDHostNameRegist.Enabled = btemp;
                btnBBMDHostNameRegist.Enabled = btemp;
                labelXBBMDHostNameOccupied.Enabled = btemp;
                #endregion
            }
        }

        #endregion

        #region Others

        /// <summary>
        /// Check and convert all textBox data in BACnet/IP setup page
        /// </summary>
        private void CheckTagNameAllTextBox()
        {
            // Replaces the text of each device-register box with the result of ConvertTagName
            // through TagManagerWLR. The password box and the fixed host-name box are not
            // converted.
            textBoxDeviceIDRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxDeviceIDRegist.Text);
            textBoxPortNumRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxPortNumRegist.Text);
            textBoxNetworkNumRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxNetworkNumRegist.Text);
            textBoxCOVFreq.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxCOVFreq.Text);
            textBoxBBMDIPRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxBBMDIPRegist.Text);
            textBoxBBMDPortNumRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxBBMDPortNumRegist.Text);
            textBoxLifeTimeRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxLifeTimeRegist.Text);
            textBoxRegistTriggerDevice.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxRegistTriggerDevice.Text);

            textBoxBBMDHostNameRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, textBoxBBMDHostNameRegist.Text);
        }

        #endregion

        #region BBMD Host Name

        /// <summary>
        /// The handler detaches itself while it works so that Undo, which changes Text, does not
        /// call it again. It reattaches at the end. Any non-printable character reverts the last
        /// edit. ClearUndo then makes the accepted text the baseline, so the next rejected edit
        /// goes back to this text and not further.
        /// </summary>
        private void textBoxBBMDHostName_TextChanged(object sender, System.EventArgs e)
        {
            this.textBoxBBMDHostName.TextChanged -= new System.EventHandler(this.textBoxBBMDHostName_TextChanged);
            if (!this.IsPrintableAsciiString(this.textBoxBBMDHostName.Text))
            {
                this.textBoxBBMDHostName.Undo();
            }
            this.textBoxBBMDHostName.ClearUndo();
            this.textBoxBBMDHostName.TextChanged += new System.EventHandler(this.textBoxBBMDHostName_TextChanged);
        }

        /// <summary>
        /// The printable range runs from 0x20 (space) to 0x7E (tilde). The loop stops at the first
        /// character outside it, so a tab or 'é' gives false. An empty string gives true.
        /// </summary>
        private bool IsPrintableAsciiString(string strValidate)
        {
            bool bReturnValue = true;

            for (int iStrIndex = 0; iStrIndex < strValidate.Length; ++iStrIndex)
            {
                // Check the char value is in printable ASCII range or not
                if (strValidate[iStrIndex] < '\x20' || strValidate[iStrIndex] > '\x7e')
                {
                    bReturnValue = false;
                    break;
                }
            }

            return bReturnValue;
        }

        #endregion

        /// <summary>
        /// Only Ctrl+V while the password box has focus is checked. Returning true marks the key as
        /// handled, so the paste is dropped. All other keys and controls go to the base handler
        /// unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.V | Keys.Control))
            {
                if (this.textBoxPassword.Focused == true)
                {
                    string userClipboardString = System.Windows.Forms.Clipboard.GetText();
                    // The exception fallback makes GetBytes throw on any character that ASCII
                    // cannot represent. The decoder fallback plays no part, because only encoding
                    // is done.
                    var encoderShouldEmitUTF8Identifier = new System.Text.EncoderExceptionFallback();
                    System.Text.Encoding ASCIIEncodingObject = System.Text.Encoding.GetEncoding("ASCII", encoderShouldEmitUTF8Identifier, System.Text.DecoderFallback.ReplacementFallback);
                    try
                    {
                        // The bytes are thrown away, since this call is used only as a test. Empty
                        // clipboard text encodes without error, so the paste goes ahead.
                        ASCIIEncodingObject.GetBytes(userClipboardString);
                    }
                    catch (System.Exception)
                    {
                        return true;
                    }

                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion Functions

    }
}
