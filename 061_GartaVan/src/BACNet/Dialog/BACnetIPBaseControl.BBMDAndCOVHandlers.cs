/*************************************************
 * BACnetIPBaseControl.cs
 *************************************************
 * Common Dialog
 * employed by BACnet.cs
*************************************************/

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GartaVan.Constants;
using GartaVan.Controls.TagControlLib;
using GartaVan.Functions;
using GartaVan.Properties;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPBaseControl : UserControl
    {
        /// <summary>
        /// Event handlers that keep the BACnet/IP settings in bacnetIPBaseData in step with the
        /// dialog's controls: network number, unsubscribed COV frequency, password, start flag,
        /// time sync, BBMD address, host name and port, foreign device lifetime and registration
        /// trigger. Most settings come as a pair of radio buttons that choose between a fixed value
        /// typed in directly and a device address that holds the value. The radio handlers record
        /// that choice and enable only the matching inputs. Device-address boxes commit on Leave,
        /// normalising the text through BACNetManager.Instance by machine type and starting type
        /// and then redisplaying it, and the BBMD IP and host name boxes then refresh a label
        /// showing the device range they occupy.
        /// </summary>
        private void textBoxNetworkNumRegist_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Commits the network number device when focus leaves, not on each keystroke, so
        /// half-typed text is never converted; every device-address box below repeats this same
        /// conversion pattern.
        /// </summary>
        private void textBoxNetworkNumRegist_Leave(object sender, EventArgs e)
        {
            String strValue = textBoxNetworkNumRegist.Text;
            // Two normalisation paths: on HGxG-V/SxG-V machine types the text is handled as an
            // allocation number, on all others as a device string or tag name.
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                //  For HGxG-V/SxG-V
                //  Convert value in [Allocation No. Tag Type] field into Allocation No.
                strValue = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance
                    .TagManagerWLR, strValue);
                //  If copy and paste Allocation No. with no format, 
                //     display Allocattion No. with format
                textBoxNetworkNumRegist.Text =
                    BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strValue);
                // In this branch the model stores the formatted display text itself, so the text
                // box and bacnetIPBaseData hold the same string.
                bacnetIPBaseData.NetworkNumberDataRegister = textBoxNetworkNumRegist.Text;
            }
            else
            {
                // GetDeviceDataString turns the typed text into a device string, and the box then
                // shows whatever tag name ConvertTagName finds for it through the WindLDR tag
                // manager.
                strValue = GetDeviceDataString(strValue);
                textBoxNetworkNumRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR,
                    strValue);
                // The model keeps the device string rather than the tag name shown, so the display
                // and the stored value can differ.
                bacnetIPBaseData.NetworkNumberDataRegister = strValue;
                // For NV4 starts the display is rebuilt from the stored value with a null tag
                // manager; this has to follow the store above because it reads bacnetIPBaseData,
                // not strValue.
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    textBoxNetworkNumRegist.Text = BACNetManager.Instance.ConvertTagName(null,
                        bacnetIPBaseData.NetworkNumberDataRegister);
                }
            }
        }

        /// <summary>
        /// Records whether the unsubscribed COV frequency is a fixed number or is read from a
        /// device, enabling the numeric box for fixed and the text box with its button for device.
        /// </summary>
        private void rdoCOVFreqFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoCOVFreqFixed.Checked == true)
            {
                bacnetIPBaseData.UnsubscribedCOVFreqType = (int) EnumRadioDataType.radio_data_fixed;
                intInputCOVFreq.Enabled = true;
                textBoxCOVFreq.Enabled = btnCOVFreq.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.UnsubscribedCOVFreqType = (int) EnumRadioDataType.radio_data_device;
                intInputCOVFreq.Enabled = false;
                textBoxCOVFreq.Enabled = btnCOVFreq.Enabled = true;
            }
        }

        /// <summary>
        /// Tests rdoCOVFreqFixed rather than this button, so it acts exactly like the Fixed
        /// handler; when toggling the pair raises CheckedChanged on both, whichever runs last
        /// writes the same result.
        /// </summary>
        private void rdoCOVFreqDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoCOVFreqFixed.Checked == true)
            {
                bacnetIPBaseData.UnsubscribedCOVFreqType = (int) EnumRadioDataType.radio_data_fixed;
                intInputCOVFreq.Enabled = true;
                textBoxCOVFreq.Enabled = btnCOVFreq.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.UnsubscribedCOVFreqType = (int) EnumRadioDataType.radio_data_device;
                intInputCOVFreq.Enabled = false;
                textBoxCOVFreq.Enabled = btnCOVFreq.Enabled = true;
            }
        }

        /// <summary>
        /// Stores the fixed frequency on every value change, so it reaches the model even if focus
        /// never leaves the control; no range check is made here beyond the control's own limits.
        /// </summary>
        private void intInputCOVFreq_ValueChanged(object sender, EventArgs e)
        {
            bacnetIPBaseData.UnsubscribedCOVFreq = (uint) intInputCOVFreq.Value;
        }

        private void textBoxCOVFreq_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same Leave conversion as the network number box, with the result kept in
        /// UnsubscribedCOVFreqDevice.
        /// </summary>
        private void textBoxCOVFreq_Leave(object sender, EventArgs e)
        {
            String strValue = textBoxCOVFreq.Text;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                //  For HGxG-V/SxG-V
                //  Convert value in [Allocation No. Tag Type] field into Allocation No.
                strValue = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance
                    .TagManagerWLR, strValue);
                //  If copy and paste Allocation No. with no format, 
                //     display Allocattion No. with format
                textBoxCOVFreq.Text = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strValue);
                bacnetIPBaseData.UnsubscribedCOVFreqDevice = textBoxCOVFreq.Text;
            }
            else
            {
                strValue = GetDeviceDataString(strValue);
                textBoxCOVFreq.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR,
                    strValue);
                bacnetIPBaseData.UnsubscribedCOVFreqDevice = strValue;
                // The NV4 redisplay reads the value just stored, so the two statements must stay
                // in this order.
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    textBoxCOVFreq.Text = BACNetManager.Instance.ConvertTagName(null,
                        bacnetIPBaseData.UnsubscribedCOVFreqDevice);
                }
            }
        }

        /// <summary>
        /// Stores the flag first, then enables the password box only while the box is checked;
        /// disabling it leaves the stored password untouched.
        /// </summary>
        private void chkBoxPassword_CheckedChanged(object sender, EventArgs e)
        {
            bacnetIPBaseData.UsePassword = chkBoxPassword.Checked;
            if (chkBoxPassword.Checked == true)
            {
                textBoxPassword.Enabled = true;
            }
            else
            {
                textBoxPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Rejects any edit that adds a non-ASCII character: with EncoderExceptionFallback,
        /// GetBytes throws instead of substituting a replacement character, and the catch rolls the
        /// text back.
        /// </summary>
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            Encoding asciiEncoder = Encoding.GetEncoding("ASCII",
                new EncoderExceptionFallback(),
                new DecoderReplacementFallback());
            // The handler detaches itself because Undo changes Text, which would raise TextChanged
            // again and re-enter this method.
            textBoxPassword.TextChanged -= new System.EventHandler(this.textBoxPassword_TextChanged);
            try
            {
                Byte[] asciiBytes = asciiEncoder.GetBytes(textBoxPassword.Text);
                // Clearing the undo buffer after each accepted edit makes the next Undo revert
                // only the latest change. Example: "ab" is accepted, then "abé" is typed; GetBytes
                // throws and Undo restores "ab", not an empty box.
                textBoxPassword.ClearUndo();
            }
            catch (Exception)
            {
                // Undo restores the text from before the offending edit, and ClearUndo stops a
                // later Undo from bringing it back.
                textBoxPassword.Undo();
                textBoxPassword.ClearUndo();
            }
            finally
            {
                // Reattached in finally so validation keeps running even if Undo or ClearUndo
                // throws.
                textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            }

            // Runs after the check, so the model receives either the accepted text or the reverted
            // text.
            bacnetIPBaseData.Password = textBoxPassword.Text;
        }

        private void chBoxStartFlg_CheckedChanged(object sender, EventArgs e)
        {
            bacnetIPBaseData.UseBACnetFunctionStartFlag = chBoxStartFlg.Checked;
        }

        private void chkBoxEnableTimeSync_CheckedChanged(object sender, EventArgs e)
        {
            bacnetIPBaseData.EnableTimeSync = chkBoxEnableTimeSync.Checked;
        }

        /// <summary>
        /// Same fixed/device pattern for the BBMD IP address; device mode also enables the
        /// occupied-range label.
        /// </summary>
        private void rdoBBMDIPAddrFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBBMDIPAddrFixed.Checked == true)
            {
                bacnetIPBaseData.BBMDIPAddressData.Type = (int) EnumRadioDataType.radio_data_fixed;
                ipAddrInputBBMDIP.Enabled = true;
                textBoxBBMDIPRegist.Enabled = btnBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.BBMDIPAddressData.Type = (int) EnumRadioDataType.radio_data_device;
                ipAddrInputBBMDIP.Enabled = false;
                textBoxBBMDIPRegist.Enabled = btnBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = true;
            }
        }

        /// <summary>
        /// Reads rdoBBMDIPAddrFixed just like its partner, so both handlers record the same type.
        /// </summary>
        private void rdoBBMDIPAddrDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBBMDIPAddrFixed.Checked == true)
            {
                bacnetIPBaseData.BBMDIPAddressData.Type = (int) EnumRadioDataType.radio_data_fixed;
                ipAddrInputBBMDIP.Enabled = true;
                textBoxBBMDIPRegist.Enabled = btnBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.BBMDIPAddressData.Type = (int) EnumRadioDataType.radio_data_device;
                ipAddrInputBBMDIP.Enabled = false;
                textBoxBBMDIPRegist.Enabled = btnBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = true;
            }
        }

        /// <summary>
        /// The fixed IP is stored only when focus leaves the control, unlike the numeric inputs,
        /// which store on every change.
        /// </summary>
        private void ipAddrInputBBMDIP_Leave(object sender, EventArgs e)
        {
            bacnetIPBaseData.BBMDIPAddressData.FixedValue = ipAddrInputBBMDIP.Text;
        }

        private void textBoxBBMDIPRegist_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxBBMDIPRegist_Leave(object sender, EventArgs e)
        {
            String strValue = textBoxBBMDIPRegist.Text;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                //  For HGxG-V/SxG-V
                //  Convert value in [Allocation No. Tag Type] field into Allocation No.
                strValue = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance
                    .TagManagerWLR, strValue);
                //  If copy and paste Allocation No. with no format, 
                //     display Allocattion No. with format
                textBoxBBMDIPRegist.Text =
                    BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strValue);
                // Stored as the formatted display text, the same text the occupied-range refresh
                // later reads back.
                bacnetIPBaseData.BBMDIPAddressData.Device = textBoxBBMDIPRegist.Text;
            }
            else
            {
                strValue = GetDeviceDataString(strValue);
                textBoxBBMDIPRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR,
                    strValue);
                bacnetIPBaseData.BBMDIPAddressData.Device = strValue;
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    textBoxBBMDIPRegist.Text = BACNetManager.Instance.ConvertTagName(null,
                        bacnetIPBaseData.BBMDIPAddressData.Device);
                }
            }

            // Refreshes the occupied-range label only after the device has been stored and
            // redisplayed, so it works from the final text.
            SetBBMDIPDeviceAddrOccupied();
        }

        /// <summary>
        /// The port type is cast to uint, whereas the COV and BBMD address types are cast to int,
        /// to match the type of BBMDPortNoType.
        /// </summary>
        private void rdoBBMDPortNumFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBBMDPortNumFixed.Checked == true)
            {
                bacnetIPBaseData.BBMDPortNoType = (uint) EnumRadioDataType.radio_data_fixed;
                intInputBBMDPortNum.Enabled = true;
                textBoxBBMDPortNumRegist.Enabled = btnBBMDPortNumRegist.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.BBMDPortNoType = (uint) EnumRadioDataType.radio_data_device;
                intInputBBMDPortNum.Enabled = false;
                textBoxBBMDPortNumRegist.Enabled = btnBBMDPortNumRegist.Enabled = true;
            }
        }

        /// <summary>
        /// Checks the Fixed button, as its partner does, so both port handlers agree.
        /// </summary>
        private void rdoBBMDPortNumDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBBMDPortNumFixed.Checked == true)
            {
                bacnetIPBaseData.BBMDPortNoType = (uint) EnumRadioDataType.radio_data_fixed;
                intInputBBMDPortNum.Enabled = true;
                textBoxBBMDPortNumRegist.Enabled = btnBBMDPortNumRegist.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.BBMDPortNoType = (uint) EnumRadioDataType.radio_data_device;
                intInputBBMDPortNum.Enabled = false;
                textBoxBBMDPortNumRegist.Enabled = btnBBMDPortNumRegist.Enabled = true;
            }
        }

        private void intInputBBMDPortNum_ValueChanged(object sender, EventArgs e)
        {
            bacnetIPBaseData.BBMDPortNoValue = (uint) intInputBBMDPortNum.Value;
        }

        private void textBoxBBMDPortNumRegist_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same Leave conversion for the BBMD port number device; unlike the IP and host name
        /// boxes, no occupied label is refreshed.
        /// </summary>
        private void textBoxBBMDPortNumRegist_Leave(object sender, EventArgs e)
        {
            String strValue = textBoxBBMDPortNumRegist.Text;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                //  For HGxG-V/SxG-V
                //  Convert value in [Allocation No. Tag Type] field into Allocation No.
                strValue = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance
                    .TagManagerWLR, strValue);
                //  If copy and paste Allocation No. with no format, 
                //     display Allocattion No. with format
                textBoxBBMDPortNumRegist.Text =
                    BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strValue);
                bacnetIPBaseData.BBMDPortNoDevice = textBoxBBMDPortNumRegist.Text;
            }
            else
            {
                strValue = GetDeviceDataString(strValue);
                textBoxBBMDPortNumRegist.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR,
                    strValue);
                bacnetIPBaseData.BBMDPortNoDevice = strValue;
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    textBoxBBMDPortNumRegist.Text = BACNetManager.Instance.ConvertTagName(null,
                        bacnetIPBaseData.BBMDPortNoDevice);
                }
            }
        }

        /// <summary>
        /// Both lifetime radios share one routine, so their behaviour stays identical.
        /// </summary>
        private void rdoLifeTimeFixed_CheckedChanged(object sender, EventArgs e)
        {
            rdoLifeTimeAnyCheckedChanged();
        }

        private void rdoLifeTimeDevice_CheckedChanged(object sender, EventArgs e)
        {
            rdoLifeTimeAnyCheckedChanged();
        }

        /// <summary>
        /// Always records the lifetime type, but changes enabled states only while foreign device
        /// registration is checked; otherwise the lifetime controls keep their current enabled
        /// state.
        /// </summary>
        private void rdoLifeTimeAnyCheckedChanged()
        {
            if (rdoLifeTimeFixed.Checked)
            {
                bacnetIPBaseData.LifetimeType = (uint) EnumRadioDataType.radio_data_fixed;
            }
            else
            {
                bacnetIPBaseData.LifetimeType = (uint) EnumRadioDataType.radio_data_device;
            }

            if (chkBoxEnableForeignDevice.Checked)
            {
                // Exactly one side is enabled: fixed enables the numeric box, device enables the
                // text box and its button.
                intInputLifeTime.Enabled = rdoLifeTimeFixed.Checked;
                textBoxLifeTimeRegist.Enabled = btnLifeTimeRegist.Enabled = !rdoLifeTimeFixed.Checked;
            }
        }

        /// <summary>
        /// Same Leave conversion for the lifetime device, kept in LifetimeDevice.
        /// </summary>
        private void textBoxLifeTimeRegist_Leave(object sender, EventArgs e)
        {
            String strValue = textBoxLifeTimeRegist.Text;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                //  For HGxG-V/SxG-V
                //  Convert value in [Allocation No. Tag Type] field into Allocation No.
                strValue = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance
                    .TagManagerWLR, strValue);
                //  If copy and paste Allocation No. with no format, 
                //     display Allocattion No. with format
                textBoxLifeTimeRegist.Text =
                    BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strValue);
                bacnetIPBaseData.LifetimeDevice = textBoxLifeTimeRegist.Text;
            }
            else
            {
                strValue = GetDeviceDataString(strValue);
                textBoxLifeTimeRegist.Text = BACNetManager.Instance.ConvertTagName(
                    BACNetManager.Instance.TagManagerWLR, strValue);
                bacnetIPBaseData.LifetimeDevice = strValue;
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    textBoxLifeTimeRegist.Text = BACNetManager.Instance.ConvertTagName(null,
                        bacnetIPBaseData.LifetimeDevice);
                }
            }
        }

        /// <summary>
        /// Like the COV frequency and port, the fixed lifetime is stored on each value change.
        /// </summary>
        private void intInputLifeTime_ValueChanged(object sender, EventArgs e)
        {
            bacnetIPBaseData.LifetimeForFD = (uint) intInputLifeTime.Value;
        }

        private void textBoxRegistTriggerDevice_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The registration trigger is handled here only as a device address, with no fixed/device
        /// radios, and is committed through the same Leave conversion.
        /// </summary>
        private void textBoxRegistTriggerDevice_Leave(object sender, EventArgs e)
        {
            String strValue = textBoxRegistTriggerDevice.Text;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                //  For HGxG-V/SxG-V
                //  Convert value in [Allocation No. Tag Type] field into Allocation No.
                strValue = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance
                    .TagManagerWLR, strValue);
                //  If copy and paste Allocation No. with no format, 
                //     display Allocattion No. with format
                textBoxRegistTriggerDevice.Text =
                    BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strValue);
                bacnetIPBaseData.RegTriggerDevice = textBoxRegistTriggerDevice.Text;
            }
            else
            {
                strValue = GetDeviceDataString(strValue);
                textBoxRegistTriggerDevice.Text = BACNetManager.Instance.ConvertTagName(
                    BACNetManager.Instance.TagManagerWLR, strValue);
                bacnetIPBaseData.RegTriggerDevice = strValue;
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    textBoxRegistTriggerDevice.Text = BACNetManager.Instance.ConvertTagName(null,
                        bacnetIPBaseData.RegTriggerDevice);
                }
            }
        }

        /// <summary>
        /// Switches the BBMD between IP address and host name modes. The chosen mode's radios are
        /// enabled and its inputs follow its own fixed/device choice, while every control of the
        /// other mode is disabled. Only BBMDSettingType is stored; each mode's fixed/device Type
        /// keeps whatever its radio handlers last set.
        /// </summary>
        private void BBMDTypeCtrlChange()
        {
            if (rdoBBMDTypeIPAddess.Checked)
            {
                bacnetIPBaseData.BBMDSettingType = EnumFixedValueDeviceDataTypes.ip_address_type;
                rdoBBMDIPAddrFixed.Enabled = true;
                rdoBBMDIPAddrDevice.Enabled = true;
                // Re-applies the fixed/device sub-choice, because an earlier host name selection
                // may have disabled this whole group.
                if (rdoBBMDIPAddrFixed.Checked)
                {
                    ipAddrInputBBMDIP.Enabled = true;
                    textBoxBBMDIPRegist.Enabled = btnBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = false;
                }
                else
                {
                    ipAddrInputBBMDIP.Enabled = false;
                    textBoxBBMDIPRegist.Enabled = btnBBMDIPRegist.Enabled = labelXBBMDIPAddrOccupied.Enabled = true;
                }

                // All host name controls are turned off, including the occupied label, so the
                // inactive mode cannot be edited.
                rdoBBMDHostNameFixed.Enabled = false;
                textBoxBBMDHostName.Enabled = false;
                rdoBBMDHostNameDevice.Enabled = false;
                textBoxBBMDHostNameRegist.Enabled = false;
                btnBBMDHostNameRegist.Enabled = false;
                labelXBBMDHostNameOccupied.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.BBMDSettingType = EnumFixedValueDeviceDataTypes.hostname_type;
                rdoBBMDHostNameFixed.Enabled = true;
                rdoBBMDHostNameDevice.Enabled = true;

                // Mirrors the IP branch for the host name group, keyed on rdoBBMDHostNameFixed.
                if (rdoBBMDHostNameFixed.Checked)
                {
                    textBoxBBMDHostName.Enabled = true;
                    textBoxBBMDHostNameRegist.Enabled = btnBBMDHostNameRegist.Enabled =
                        labelXBBMDHostNameOccupied.Enabled = false;
                }
                else
                {
                    textBoxBBMDHostName.Enabled = false;
                    textBoxBBMDHostNameRegist.Enabled = btnBBMDHostNameRegist.Enabled =
                        labelXBBMDHostNameOccupied.Enabled = true;
                }
                // The entire IP address group is disabled while host name mode is active.
                rdoBBMDIPAddrFixed.Enabled = false;
                rdoBBMDIPAddrDevice.Enabled = false;
                ipAddrInputBBMDIP.Enabled = false;
                textBoxBBMDIPRegist.Enabled = false;
                btnBBMDIPRegist.Enabled = false;
                labelXBBMDIPAddrOccupied.Enabled = false;
            }
        }

        /// <summary>
        /// Both mode radios call the same routine, which reads only rdoBBMDTypeIPAddess, so a
        /// double firing on toggle leaves one consistent state.
        /// </summary>
        private void rdoBBMDTypeIPAddess_CheckedChanged(object sender, EventArgs e)
        {
            BBMDTypeCtrlChange();
        }

        private void rdoBBMDTypeHostName_CheckedChanged(object sender, EventArgs e)
        {
            BBMDTypeCtrlChange();
        }

        /// <summary>
        /// Fixed/device choice for the host name: fixed enables the plain host name box, device
        /// enables the register box, its button and the occupied label.
        /// </summary>
        private void rdoBBMDHostNameFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBBMDHostNameFixed.Checked == true)
            {
                bacnetIPBaseData.BBMDHostNameData.Type = (int) EnumRadioDataType.radio_data_fixed;
                textBoxBBMDHostName.Enabled = true;
                textBoxBBMDHostNameRegist.Enabled = btnBBMDHostNameRegist.Enabled =
                    labelXBBMDHostNameOccupied.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.BBMDHostNameData.Type = (int) EnumRadioDataType.radio_data_device;
                textBoxBBMDHostName.Enabled = false;
                textBoxBBMDHostNameRegist.Enabled = btnBBMDHostNameRegist.Enabled =
                    labelXBBMDHostNameOccupied.Enabled = true;
            }
        }

        /// <summary>
        /// Reads rdoBBMDHostNameFixed, as its partner does, so either handler gives the same
        /// result.
        /// </summary>
        private void rdoBBMDHostNameDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBBMDHostNameFixed.Checked == true)
            {
                bacnetIPBaseData.BBMDHostNameData.Type = (int) EnumRadioDataType.radio_data_fixed;
                textBoxBBMDHostName.Enabled = true;
                textBoxBBMDHostNameRegist.Enabled = btnBBMDHostNameRegist.Enabled =
                    labelXBBMDHostNameOccupied.Enabled = false;
            }
            else
            {
                bacnetIPBaseData.BBMDHostNameData.Type = (int) EnumRadioDataType.radio_data_device;
                textBoxBBMDHostName.Enabled = false;
                textBoxBBMDHostNameRegist.Enabled = btnBBMDHostNameRegist.Enabled =
                    labelXBBMDHostNameOccupied.Enabled = true;
            }
        }

        /// <summary>
        /// Same Leave conversion for the host name device, followed by the occupied-range refresh.
        /// </summary>
        private void textBoxBBMDHostNameRegist_Leave(object sender, EventArgs e)
        {
            String strValue = textBoxBBMDHostNameRegist.Text;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                //  For HGxG-V/SxG-V
                //  Convert value in [Allocation No. Tag Type] field into Allocation No.
                strValue = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance
                    .TagManagerWLR, strValue);
                //  If copy and paste Allocation No. with no format, 
                //     display Allocattion No. with format
                textBoxBBMDHostNameRegist.Text =
                    BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(strValue);
                bacnetIPBaseData.BBMDHostNameData.Device = textBoxBBMDHostNameRegist.Text;
            }
            else
            {
                strValue = GetDeviceDataString(strValue);
                textBoxBBMDHostNameRegist.Text = BACNetManager.Instance.ConvertTagName(
                    BACNetManager.Instance.TagManagerWLR, strValue);
                bacnetIPBaseData.BBMDHostNameData.Device = strValue;
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    textBoxBBMDHostNameRegist.Text = BACNetManager.Instance.ConvertTagName(null,
                        bacnetIPBaseData.BBMDHostNameData.Device);
                }
            }

            // Must come after the redisplay, because the refresh reads
            // textBoxBBMDHostNameRegist.Text rather than the stored device.
            SetBBMDHostNameDeviceAddrOccupied();
        }

        /// <summary>
        /// Shows the device range the BBMD host name would take, from the address in the register
        /// box across BACNetManager.SizeOfBBMDHostNameDevice devices. Each failed check sets "( -
        /// )" and returns early, so the label ends as that placeholder, a resource message for a
        /// block that fails the range check, or a "(start - end)" pair.
        /// </summary>
        private void SetBBMDHostNameDeviceAddrOccupied()
        {
            // Re-derives the device string from the displayed text, so a tag name shown in the box
            // is turned back into an address.
            string strHead = GetDeviceDataString(textBoxBBMDHostNameRegist.Text);
            if (string.IsNullOrEmpty(strHead))
            {
                labelXBBMDHostNameOccupied.Text = "( - )";
                return;
            }

            // With a WindLDR start and no symbol table loaded, tag names cannot be resolved, so no
            // range is shown.
            if (BACNetManager.Instance.StartingType == StartType.WindLDR &&
                BACNetManager.Instance.GetSymbolTable(
                    BACNetManager.Instance.TagManagerWLR, -1) == null)
            {
                //  WindLDR Tag table does not load
                labelXBBMDHostNameOccupied.Text = "( - )";
                return;
            }

            // Text longer than 20 characters is turned away before any conversion.
            if (strHead.Length > 20)
            {
                //  Not allow the length of host name is larger than 20.
                labelXBBMDHostNameOccupied.Text = "( - )";
                return;
            }

            // On HGxG-V/SxG-V types the text must be an NV4 allocation number. It is converted to
            // the WindLDR form used by every later check, and anything else ends with the
            // placeholder.
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                if (BACNetManager.Instance.IsAllocationNumberForNV4(strHead))
                {
                    //  Convert Allocation No. without format
                    strHead = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(strHead, false);
                }
                else
                {
                    labelXBBMDHostNameOccupied.Text = "( - )";
                    return;
                }
            }

            // Convert Allocation No with format = "XXXXX-000000XX" string format
            string strHeadFormatted = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(strHead);

            // A formatted result of "0" is treated as unusable and shows the placeholder.
            if (strHeadFormatted == "0")
            {
                labelXBBMDHostNameOccupied.Text = "( - )";
                return;
            }

            // A copy is passed by ref, so any change the range check makes leaves
            // strHeadFormatted, which the rest of the method uses, untouched.
            string strStart = strHeadFormatted;
            // Only a return value of exactly 1 counts as within the current PLC's range.
            if (BACNetManager.Instance.ToValidateAllocationNumberByPLCRange(
                    BACNetManager.Instance.GetCurrentPLC(), ref strStart) != 1)
            {
                // Out of PLC range
                labelXBBMDHostNameOccupied.Text = "( - )";
                return;
            }

            // Validity is tested on the formatted start itself, not on the copy handed to the
            // range check.
            if (!BACNetManager.Instance.IsValidAllocationNumber(strHeadFormatted))
            {
                // Start Allocation number is not valid
                labelXBBMDHostNameOccupied.Text = "( - )";
                return;
            }

            // The NV4 form of the start is worked out now because, on HGxG-V types, both the
            // message and the final range need it; on other types it stays empty and is not shown.
            string strStartNV4 = string.Empty;
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                strStartNV4 = BACNetManager.Instance.ConvertAllocationNumberToNV4(strHeadFormatted);
            }

            // Checks the whole block of SizeOfBBMDHostNameDevice devices from the start, including
            // its device type. On failure the label shows the resource text with the start in the
            // machine's own notation.
            if (!BACNetManager.Instance.ValidateDeviceByRange(strHeadFormatted,
                    -1, //  Not use
                    BACNetManager.SizeOfBBMDHostNameDevice,
                    true, //  Check device type also
                    false //  Not use
                ))
            {
                // The resource text is used as a format string filled with a single argument, the
                // start address.
                string strDefault = BACNetManager.Instance.GetXMLResource(
                    "BACNET_OCCUPIED_DEVICE_ADDRESS_0", "");
                if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    string value = string.Format(strDefault, strStartNV4);
                    labelXBBMDHostNameOccupied.Text = value;
                }
                else
                {
                    string value = string.Format(strDefault, strHeadFormatted);
                    labelXBBMDHostNameOccupied.Text = value;
                }

                return;
            }

            // The end is the start moved forward by size minus one, so the range is inclusive at
            // both ends: with a size of 4 and a start at offset 100, the end is offset 103.
            string strEndFormatted = BACNetManager.Instance.IncreaseDeviceAddress(
                strHeadFormatted,
                BACNetManager.SizeOfBBMDHostNameDevice - 1,
                true, //  Don't allow overflow device address (byte and word device)
                false //  Don't allow boolean device type
            );
            // An empty end means the block could not be counted forward, so no range is shown.
            if (string.IsNullOrEmpty(strEndFormatted))
            {
                labelXBBMDHostNameOccupied.Text = "( - )";
                return;
            }

            // The display depends on machine and start type: NV4 notation for both ends on HGxG-V
            // types, a control-device form for NV4 starts, or the formatted addresses as they are.
            if (CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                string strEndNV4 = BACNetManager.Instance.ConvertAllocationNumberToNV4(strEndFormatted);
                labelXBBMDHostNameOccupied.Text = String.Format("({0} - {1})", strStartNV4, strEndNV4);
            }
            else
            {
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    // For NV4 starts only internal and control word devices get a range; any other
                    // device shows the placeholder.
                    if (BACNetManager.Instance.NVDeviceCheck(strHeadFormatted,
                            NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord, true))
                    {
                        // Only the start goes through GetDisplayControlDevice; the end stays in
                        // the formatted allocation form.
                        labelXBBMDHostNameOccupied.Text =
                            String.Format("({0} - {1})",
                                BACNetManager.Instance.GetDisplayControlDevice(strHeadFormatted),
                                strEndFormatted);
                    }
                    else
                    {
                        labelXBBMDHostNameOccupied.Text = "( - )";
                    }
                }
                else
                {
                    labelXBBMDHostNameOccupied.Text = String.Format("({0} - {1})", strHeadFormatted, strEndFormatted);
                }
            }
        }

        /// <summary>
        /// Like the fixed IP, the fixed host name is stored only when focus leaves the box.
        /// </summary>
        private void textBoxBBMDHostName_Leave(object sender, EventArgs e)
        {
            bacnetIPBaseData.BBMDHostNameData.FixedValue = textBoxBBMDHostName.Text;
        }
    } // class

} // namespace
