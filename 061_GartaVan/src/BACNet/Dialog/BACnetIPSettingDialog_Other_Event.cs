/*
 * Hooks up the BACnet/IP settings dialog's COV tag picker and switches the dialog when the
 * selected BACnet protocol revision changes. When the revision becomes PR14, the change handler
 * does three things in turn. It hides the multi-state and Network entries in the object tree and
 * toolbar, fills listViewCheckResult with an entry for each affected setting, and then rewrites
 * the device, analog, base and multi-state data so it fits that revision. The listing step reads
 * the same data lists the handler later changes, and it only runs once bFormLoaded is set. Dispose
 * releases the designer components.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using GartaVan.BACNet.DataClasses;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        #region //Event
        /// <summary>
        /// Opens the shared tag editor for the Enable COV text box and writes the picked tag back
        /// into it.
        /// </summary>
        private void btnEnableCOV_Click(object sender, EventArgs e)
        {
            string value = string.Empty;
            // When the manager reports a control device for NV4, the editor is offered internal
            // and control bits; otherwise it is offered internal bits only.
            Constants.NVDeviceTypeOfUniversalComProtocol deviceType = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? Constants.NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : Constants.NVDeviceTypeOfUniversalComProtocol.InternalBit;
            // The text box content is converted by the manager into the value handed to the
            // editor, so this replaces the empty start value before the call.
            value = BACNetManager.Instance.GetTCEDialogDevice(this.textBoxEnableCOV.Text);
            // The editor gets the form as owner, the RENDATEC tag manager and this dialog's symbol
            // table ID, and returns its result through the same ref variable.
            BACNetManager.Instance.ToShowTagEditor(this, BACNetManager.Instance.TagManagerRENDATEC, this.symbolTableID, deviceType, ref value);
            // An empty result, such as when nothing is picked, leaves the existing text untouched
            // rather than clearing it.
            if (!string.IsNullOrEmpty(value))
            {
                this.textBoxEnableCOV.Text = value;
            }
            // Focus goes back to the text box whether or not the value changed.
            this.textBoxEnableCOV.Focus();
        }
        
        /// <summary>
        /// Keeps the picker button's visibility tied to the text box, so hiding the text box also
        /// hides its button.
        /// </summary>
        private void textBoxEnableCOV_VisibleChanged(object sender, EventArgs e)
        {
            btnEnableCOV.Visible = textBoxEnableCOV.Visible;
        }

        /// <summary>
        /// Mirrors the text box's enabled state onto the picker button, so the tag editor can't be
        /// opened for a disabled field.
        /// </summary>
        private void textBoxEnableCOV_EnabledChanged(object sender, EventArgs e)
        {
            btnEnableCOV.Enabled = textBoxEnableCOV.Enabled;
        }
        #endregion

        #region //Method
        /// <summary>
        /// Shows or hides the Network and multi-state object entries under the second root node of
        /// the object tree. They are hidden for PR14 and shown for any other revision; every other
        /// node is left as it is.
        /// </summary>
        private void UpdateVisibleSettingForMultiStateObjectNode(PROTOCOLREVISION type)
        {
            // With fewer than two root nodes there is no Nodes[1], so the method returns instead
            // of throwing.
            if (this.advTreeBACnetObj.Nodes.Count < 2) return;

            // Only the direct children of the second root are visited; deeper nodes are not
            // changed.
            foreach (Node node in this.advTreeBACnetObj.Nodes[1].Nodes)
            {
                // Nodes whose Tag is missing or is not a BACnet_TreeInfo give null here and fall
                // through every branch unchanged.
                Constants.BACnet_TreeInfo info = node.Tag as Constants.BACnet_TreeInfo;
                if (info != null && info.datType == Constants.BACnet_DataType.Network)
                {
                    // Each of the four matching data types uses the same rule, for example PR14
                    // gives Visible = false and any other revision gives true.
                    node.Visible = (type != PROTOCOLREVISION.PR14);
                }
                else if (info != null && info.datType == Constants.BACnet_DataType.MultiStateInput)
                {
                    node.Visible = (type != PROTOCOLREVISION.PR14);
                }
                else if (info != null && info.datType == Constants.BACnet_DataType.MultiStateOutput)
                {
                    node.Visible = (type != PROTOCOLREVISION.PR14);
                }
                else if (info != null && info.datType == Constants.BACnet_DataType.MultiStateValue)
                {
                    node.Visible = (type != PROTOCOLREVISION.PR14);
                }
            }
        }
        //CQM-I-4 V3.0	
        private void BACnetIPBaseControl1_ChangeBACNetStandard(PROTOCOLREVISION type)//V3.8.2 Change BACnet Standard
        {
            // Handles a protocol revision change from the base control. The UI visibility is
            // updated first, and the old check results are cleared for every revision. For PR14
            // only, the change list is shown, data is forced into PR14-compatible values and
            // multi-state objects are removed. The unit lists of the three analog controls are
            // reloaded after the data is changed, for every revision.
            this.UpdateVisibleSettingForMultiStateObjectNode(type);
            this.btnItemMULTISTATEINPUT.Visible = (type != PROTOCOLREVISION.PR14);
            this.btnItemMULTISTATEOUTPUT.Visible = (type != PROTOCOLREVISION.PR14);
            this.btnItemMULTISTATEVALUE.Visible = (type != PROTOCOLREVISION.PR14);
            // The list is cleared on every change, so switching to a revision other than PR14
            // leaves it empty.
            listViewCheckResult.Items.Clear();
            //If protocol revision is 12, user should set Units property again for Analog_Input, Analog_Output, Analog_Value instances.
            //If protocol revison is lower than 12, Min_Pres_Value, Max_Pres_Value property for Analog_Input, Analog_Output, Analog_Vlaue instances
            //should be support in user interface.
            if (type == PROTOCOLREVISION.PR14)//show message to notify the hardware vendor to modify setting for some data
            {
                // Runs before the data below is rewritten, so the listed objects are the analog
                // and binary objects as they stand at the moment of the switch.
                this.ShowMessageForChangeBACnetStandardInformation();
            }

            //If protocol revision is 12, user should set Max_APDU_Length_Accepted to 1476
            if (type == PROTOCOLREVISION.PR14)
            {
                // The three analog loops below dereference their lists with foreach, so those
                // lists must be non-null here, unlike the multi-state lists, which are
                // null-checked further down.
                this.bacnetIPDeviceData.Max_APDU_Length_Accepted = 1476;
                foreach (BACnetIPAnalogInputData analogInputData in this.bacnetIPAnalogInputDataList)
                {
                    // A unit that GetUnitsUseR14 rejects is replaced with 95; a unit it accepts is
                    // kept.
                    if (!Constants.BACnet_UnitInfo.GetUnitsUseR14(analogInputData.Units))
                    {
                        analogInputData.Units = 95;
                    }
                    // The presentation limits are widened to the full float range on every analog
                    // input, whatever they were before.
                    analogInputData.Min_Pres_Value = float.MinValue;
                    analogInputData.Max_Pres_Value = float.MaxValue;
                }
                foreach (BACnetIPAnalogOutputData analogOutputData in this.bacnetIPAnalogOutputDataList)
                {
                    if (!Constants.BACnet_UnitInfo.GetUnitsUseR14(analogOutputData.Units))
                    {
                        analogOutputData.Units = 95;
                    }
                    analogOutputData.Min_Pres_Value = float.MinValue;
                    analogOutputData.Max_Pres_Value = float.MaxValue;
                }
                foreach (BACnetIPAnalogValueData analogValueData in this.bacnetIPAnalogValueDataList)
                {
                    if (!Constants.BACnet_UnitInfo.GetUnitsUseR14(analogValueData.Units))
                    {
                        analogValueData.Units = 95;
                    }
                    analogValueData.Min_Pres_Value = float.MinValue;
                    analogValueData.Max_Pres_Value = float.MaxValue;
                }
            }
            // Called after the units are rewritten, so each control rebuilds its unit choices for
            // the new revision and shows the replaced values.
            this.BACnetIPAnalogInputControl1.Units_ReloadSubItems(type);
            this.BACnetIPAnalogOutputControl1.Units_ReloadSubItems(type);
            this.BACnetIPAnalogValueControl1.Units_ReloadSubItems(type);
            if (type == PROTOCOLREVISION.PR14)
            {
                //Not support Time Sync and Foreign device in R12.
                this.bacnetIPBaseData.EnableTimeSync = false;
                // Only a LifetimeType of 1 is reset; the type goes to 0 and LifetimeDevice is
                // cleared with it, while any other type is left alone.
                if (this.bacnetIPBaseData.LifetimeType == 1u)
                {
                    this.bacnetIPBaseData.LifetimeType = 0u;
                    this.bacnetIPBaseData.LifetimeDevice = string.Empty;
                }
                //Multi-state are not support in R12.
                this.DeleteAll3rdObject(Constants.BACnet_DataType.MultiStateInput);
                // The tree objects are deleted first, and then the backing list is cleared when it
                // exists, so the tree and the data list both end up with no multi-state inputs.
                if (this.bacnetIPMultiStateInputDataList != null)
                {
                    this.bacnetIPMultiStateInputDataList.Clear();
                }
                this.DeleteAll3rdObject(Constants.BACnet_DataType.MultiStateOutput);
                if (this.bacnetIPMultiStateOutputDataList != null)
                {
                    this.bacnetIPMultiStateOutputDataList.Clear();
                }
                this.DeleteAll3rdObject(Constants.BACnet_DataType.MultiStateValue);
                if (this.bacnetIPMultiStateValueDataList != null)
                {
                    this.bacnetIPMultiStateValueDataList.Clear();
                }
            }
        }

        /// <summary>
        /// Fills listViewCheckResult with one line for each setting, property or object that the
        /// switch to PR14 removes or changes. Most lines get a ListViewErrorInfo Tag naming the
        /// data type, object index and property. The same entries are added for every object in the
        /// lists, whatever their current values.
        /// </summary>
        private void ShowMessageForChangeBACnetStandardInformation()
        {
            // Returns before the form has finished loading, so a revision set during load adds
            // nothing to the list.
            if (!this.bFormLoaded) return;

            string multiLanguageKey;
            // Each lookup passes a resource key and an English default text. In the format,
            // doubled braces give a literal brace, so formatting it with "BACnet/IP Settings",
            // "Basic Settings:", "Network Number" and "Parameter has been removed." gives
            // "{Information} BACnet/IP Settings, Basic Settings:, Network Number, Parameter has
            // been removed."
            string multiLanguageKeyFormat0 = BACNetManager.Instance.GetXMLResource("BACNET_CHANGE_STANDARD_INFORMATION_FORMAT_0", "{{Information}} {0}, {1}, {2}, {3}");
            string multiLanguageKeyFormat1 = BACNetManager.Instance.GetXMLResource("BACNET_CHANGE_STANDARD_INFORMATION_FORMAT_1", "{{Information}} {0}, {1}");
            string multiLanguageKeyProtocol12_ParameterRemoved = BACNetManager.Instance.GetXMLResource("BACNET_CHANGE_STANDARD_INFORMATION_0", "Parameter has been removed.");
            string multiLanguageKeyProtocol12_PropertyRemoved = BACNetManager.Instance.GetXMLResource("BACNET_CHANGE_STANDARD_INFORMATION_1", "Property has been removed.");
            string multiLanguageKeyProtocol12_ObjectRemoved = BACNetManager.Instance.GetXMLResource("BACNET_CHANGE_STANDARD_INFORMATION_2", "Object has been removed.");
            string multiLanguageKeyProtocol12_ValueChanged = BACNetManager.Instance.GetXMLResource("BACNET_CHANGE_STANDARD_INFORMATION_3", "Value has been changed.");
            string multiLanguageKeyBACnetIPSetting = BACNetManager.Instance.GetXMLResource("BACNET_BACNET_IP_SETTING_0", "BACnet/IP Settings");
            string multiLanguageKeyBasicSetting = BACNetManager.Instance.GetXMLResource("BACNET_BASIC_SETTINGS_0", "Basic Settings:");
            string multiLanguageKeyFDSetting = BACNetManager.Instance.GetXMLResource("BACNET_FD_SETTINGS_0", "Foreign Device Settings:");
            //Network number is not support in R12.
            multiLanguageKey = BACNetManager.Instance.GetXMLResource("BACNET_NETWORK_NUMBER_1", "Network Number");
            // multiLanguageKey is reused for each entry, and the same text is both shown in the
            // line and stored as the property name in the Tag.
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, multiLanguageKeyBACnetIPSetting, multiLanguageKeyBasicSetting, multiLanguageKey, multiLanguageKeyProtocol12_ParameterRemoved));
            // Items[Count - 1] is the item just added, so the Tag must be set straight after each
            // Add. For base settings there is no object, so the type is None and the index is 0.
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.None, 0, multiLanguageKey);
            //EnableTimeSync is not support in R12.
            multiLanguageKey = BACNetManager.Instance.GetXMLResource("BACNET_ENABLE_TIMESYNC_0", "Enable TimeSynchronization");
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, multiLanguageKeyBACnetIPSetting, multiLanguageKeyBasicSetting, multiLanguageKey, multiLanguageKeyProtocol12_ParameterRemoved));
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.None, 0, multiLanguageKey);
            //Foreign device is not support in R12.
            multiLanguageKey = BACNetManager.Instance.GetXMLResource("BACNET_LIFETIME_FD_0", "Lifetime (sec):");
            // Unlike the two entries above, the lifetime entry is grouped under the foreign device
            // heading and reported as a changed value, because the handler resets the lifetime
            // type rather than dropping it.
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, multiLanguageKeyBACnetIPSetting, multiLanguageKeyFDSetting, multiLanguageKey, multiLanguageKeyProtocol12_ValueChanged));
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.None, 0, multiLanguageKey);

            //Device
            //Max_APDU_Length_Accepted: need to change to 1476 for protocol revision 12.
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, "Device", this.bacnetIPDeviceData.Object_Name, "Max_APDU_Length_Accepted", multiLanguageKeyProtocol12_ValueChanged));
            // Device entries use the literal "Device" and the device's Object_Name as their first
            // two fields, and tag the line with the Device type and index 0.
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Max_APDU_Length_Accepted");
            //Max_Segments_Accepted: not support in protocol revision 12
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, "Device", this.bacnetIPDeviceData.Object_Name, "Max_Segments_Accepted", multiLanguageKeyProtocol12_PropertyRemoved));
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Max_Segments_Accepted");
            //APDU_Segment_Timeout: not support in protocol revision 12
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, "Device", this.bacnetIPDeviceData.Object_Name, "APDU_Segment_Timeout", multiLanguageKeyProtocol12_PropertyRemoved));
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "APDU_Segment_Timeout");
            //APDU_Timeout: range is changed in protocol revision 12
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, "Device", this.bacnetIPDeviceData.Object_Name, "APDU_Timeout", multiLanguageKeyProtocol12_ValueChanged));
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "APDU_Timeout");
            //Number_of_APDU_Retries: range is changed in protocol revision 12
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, "Device", this.bacnetIPDeviceData.Object_Name, "Number_of_APDU_Retries", multiLanguageKeyProtocol12_ValueChanged));
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Number_of_APDU_Retries");
            //Active_COV_Subscriptions: not support in protocol revision 12
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, "Device", this.bacnetIPDeviceData.Object_Name, "Active_COV_Subscriptions", multiLanguageKeyProtocol12_PropertyRemoved));
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Active_COV_Subscriptions");
            //Profile_Name: not support in protocol revision 12
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, "Device", this.bacnetIPDeviceData.Object_Name, "Profile_Name", multiLanguageKeyProtocol12_PropertyRemoved));
            this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.Device, 0, "Profile_Name");

            //Network Port
            //Network Port object: not support in protocol revision 12
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat1, this.bacnetIPNetworkPortData.Object_Name, multiLanguageKeyProtocol12_ObjectRemoved));
            // index is shared by all the loops below and is overwritten by each TryParse.
            int index;
            //Analog Inputs: range is changed in protocol revision 12
            foreach (BACnetIPAnalogInputData analogInputData in this.bacnetIPAnalogInputDataList)
            {
                // Everything after the first three characters of the identifier is taken as the
                // instance number; an identifier shorter than three characters throws
                // ArgumentOutOfRangeException.
                string strIndex = analogInputData.Object_Identifier.Substring(3);
                // The parse result is ignored, so text that is not a number, such as an identifier
                // of exactly three characters, leaves index at 0. An identifier such as "ABC12"
                // gives "12" and index 12.
                int.TryParse(strIndex, out index);

                // Each analog input gets three lines, Units as changed and the two presentation
                // limits as removed, all tagged with the same type and index.
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogInputData.Object_Identifier, analogInputData.Object_Name, "Units", multiLanguageKeyProtocol12_ValueChanged));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)index, "Units");
                //Min_Pres_Value: not support in protocol revision 12
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogInputData.Object_Identifier, analogInputData.Object_Name, "Min_Pres_Value", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)index, "Min_Pres_Value");
                //Max_Pres_Value: not support in protocol revision 12
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogInputData.Object_Identifier, analogInputData.Object_Name, "Max_Pres_Value", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogInput, (uint)index, "Max_Pres_Value");
            }
            //Analog Outputs: range is changed in protocol revision 12
            foreach (BACnetIPAnalogOutputData analogOutputData in this.bacnetIPAnalogOutputDataList)
            {
                string strIndex = analogOutputData.Object_Identifier.Substring(3);
                int.TryParse(strIndex, out index);

                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogOutputData.Object_Identifier, analogOutputData.Object_Name, "Units", multiLanguageKeyProtocol12_ValueChanged));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogOutput, (uint)index, "Units");
                //Min_Pres_Value: not support in protocol revision 12
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogOutputData.Object_Identifier, analogOutputData.Object_Name, "Min_Pres_Value", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogOutput, (uint)index, "Min_Pres_Value");
                //Max_Pres_Value: not support in protocol revision 12
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogOutputData.Object_Identifier, analogOutputData.Object_Name, "Max_Pres_Value", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogOutput, (uint)index, "Max_Pres_Value");
                //Current_Command_Priority: not support in protocol revision 12
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogOutputData.Object_Identifier, analogOutputData.Object_Name, "Current_Command_Priority", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogOutput, (uint)index, "Current_Command_Priority");
            }
            //Analog Values: range is changed in protocol revision 12
            foreach (BACnetIPAnalogValueData analogValueData in this.bacnetIPAnalogValueDataList)
            {
                string strIndex = analogValueData.Object_Identifier.Substring(3);
                int.TryParse(strIndex, out index);
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogValueData.Object_Identifier, analogValueData.Object_Name, "Units", multiLanguageKeyProtocol12_ValueChanged));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)index, "Units");
                //Min_Pres_Value: not support in protocol revision 12
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogValueData.Object_Identifier, analogValueData.Object_Name, "Min_Pres_Value", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)index, "Min_Pres_Value");
                //Max_Pres_Value: not support in protocol revision 12
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogValueData.Object_Identifier, analogValueData.Object_Name, "Max_Pres_Value", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)index, "Max_Pres_Value");
                //Current_Command_Priority: not support in protocol revision 12
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, analogValueData.Object_Identifier, analogValueData.Object_Name, "Current_Command_Priority", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.AnalogValue, (uint)index, "Current_Command_Priority");
            }
            //Binary Outputs: range is changed in protocol revision 12
            foreach (BACnetIPBinaryOutputData binaryOutputData in this.bacnetIPBinaryOutputDataList)
            {
                string strIndex = binaryOutputData.Object_Identifier.Substring(3);
                int.TryParse(strIndex, out index);
                // Binary outputs and values report only Current_Command_Priority, the one property
                // listed for them.
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, binaryOutputData.Object_Identifier, binaryOutputData.Object_Name, "Current_Command_Priority", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.BinaryOutput, (uint)index, "Current_Command_Priority");
            }
            //Binary Values: range is changed in protocol revision 12
            foreach (BACnetIPBinaryValueData binaryValueData in this.bacnetIPBinaryValueDataList)
            {
                string strIndex = binaryValueData.Object_Identifier.Substring(3);
                int.TryParse(strIndex, out index);
                this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat0, binaryValueData.Object_Identifier, binaryValueData.Object_Name, "Current_Command_Priority", multiLanguageKeyProtocol12_PropertyRemoved));
                this.listViewCheckResult.Items[this.listViewCheckResult.Items.Count - 1].Tag = new ListViewErrorInfo(Constants.BACnet_DataType.BinaryValue, (uint)index, "Current_Command_Priority");
            }
            //Not support special object:
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat1, Constants.BACnet_TreeInfo.arrayTreeObj[8, 3], multiLanguageKeyProtocol12_ObjectRemoved));
            // Entries 8, 9 and 10 of column 3 in arrayTreeObj give the names of three more
            // objects, each listed with the removed-object text and no Tag.
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat1, Constants.BACnet_TreeInfo.arrayTreeObj[9, 3], multiLanguageKeyProtocol12_ObjectRemoved));
            this.listViewCheckResult.Items.Add(string.Format(multiLanguageKeyFormat1, Constants.BACnet_TreeInfo.arrayTreeObj[10, 3], multiLanguageKeyProtocol12_ObjectRemoved));
        }

        /// <summary>
        /// Standard form disposal, where designer components are released only when called from
        /// Dispose() and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer created no components, so it is checked
            // before use.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal runs in both cases, so the window handle and its child
            // controls are released even when there are no components.
            base.Dispose(disposing);
        }
        #endregion
    }
}
