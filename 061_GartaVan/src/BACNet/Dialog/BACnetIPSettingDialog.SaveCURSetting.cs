/*
 * Saves the property values of the selected BACnet data object into an INI file as the defaults
 * for that object's type. The click handler reads the selected node of advTreeBACnetObj and takes
 * the BACnet_TreeInfo from its Tag. It stops unless that node is a data object. It then looks up a
 * display name for the type in BACnet_TreeInfo.arrayTreeObj and asks the user to confirm. After
 * confirmation it writes one key per property into a section named after the type. Values come
 * from the dialog's per-type data lists at the node's Index, and the INI path and each write go
 * through delegates on the BACNetManager singleton.
 */
namespace GartaVan.BACNet.Dialog
{
    using System;
    using System.Windows.Forms;
    using DevComponents.AdvTree;
    using GartaVan.Constants;

    public partial class BACnetIPSettingDialog : Form
    {
        //"저장" 버튼 클릭시.
        private void btnSaveCURSetting_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to save, so the handler returns before any prompt
            // or write and the click has no visible effect.
            Node node = this.advTreeBACnetObj.SelectedNode;
            if (node == null)
                return;

            // The Tag holds the tree data for this node. objectType separates data nodes from
            // other nodes, and datType chooses the data list, the display name and the INI section
            // used below.
            BACnet_TreeInfo sp = node.Tag as BACnet_TreeInfo;
            // Only nodes of objectType Data carry property values. Any other node ends the handler
            // here with no prompt and no change to the file.
            if (sp.objectType != BACnet_ObjType.Data)
                return;

            // datatype is used only to fill the {0} in the confirmation text. It starts empty and
            // keeps that value for any datType the chain below does not match.
            string datatype = "";
            // Every lookup below reads this same column, 3, of arrayTreeObj, so only the row
            // number tells the nine types apart.
            int MaxIndex = 3;

            // Rows 2 to 10 of arrayTreeObj line up with the nine datTypes in the order of this
            // chain. For example, MultiStateOutput reads arrayTreeObj[9, 3]. If the row layout of
            // arrayTreeObj changes, these row numbers have to change with it.
            if (sp.datType == BACnet_DataType.AnalogInput)
                datatype = BACnet_TreeInfo.arrayTreeObj[2, MaxIndex];
            else if (sp.datType == BACnet_DataType.AnalogOutput)
                datatype = BACnet_TreeInfo.arrayTreeObj[3, MaxIndex];
            else if (sp.datType == BACnet_DataType.AnalogValue)
                datatype = BACnet_TreeInfo.arrayTreeObj[4, MaxIndex];
            else if (sp.datType == BACnet_DataType.BinaryInput)
                datatype = BACnet_TreeInfo.arrayTreeObj[5, MaxIndex];
            else if (sp.datType == BACnet_DataType.BinaryOutput)
                datatype = BACnet_TreeInfo.arrayTreeObj[6, MaxIndex];
            else if (sp.datType == BACnet_DataType.BinaryValue)
                datatype = BACnet_TreeInfo.arrayTreeObj[7, MaxIndex];
            else if (sp.datType == BACnet_DataType.MultiStateInput)
                datatype = BACnet_TreeInfo.arrayTreeObj[8, MaxIndex];
            else if (sp.datType == BACnet_DataType.MultiStateOutput)
                datatype = BACnet_TreeInfo.arrayTreeObj[9, MaxIndex];
            else if (sp.datType == BACnet_DataType.MultiStateValue)
                datatype = BACnet_TreeInfo.arrayTreeObj[10, MaxIndex];


            // GetXMLResource returns the text stored under BACNET_QUESTION_MESSAGE_1, with the
            // English sentence passed as the second argument, and String.Format puts datatype into
            // {0}. Any result other than OK, including Cancel or closing the box, returns here.
            // Nothing reaches the INI file unless the user confirms.
            if (MessageBox.Show(String.Format(BACNetManager.Instance.GetXMLResource("BACNET_QUESTION_MESSAGE_1", "The displayed parameters are saved as default value of '{0}' object. OK to continue?"), datatype), BACNetManager.Instance.GetMessageBoxTitle.Invoke(), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                return;

            // The INI path is fetched once through the manager's delegate. It is then passed
            // unchanged, typed as object, to every write below, and this handler never opens the
            // file itself.
            Object iniPath = BACNetManager.Instance.GetWindLDRINIFile.Invoke();
            // Each branch below sets section to a fixed name that contains no object index. All
            // objects of one type therefore share one section, and saving another object of the
            // same type overwrites the same keys.
            string section = string.Empty;

            if (sp.datType == BACnet_DataType.AnalogInput)
            {
                //Analog Input
                section = "BACnet_AnalogInput";
                // Each write takes (path, section, key, value). The row comes from
                // bacnetIPAnalogInputDataList at node.Index, so that list must keep the same order
                // as the analog input nodes in the tree. An index past the end of the list throws
                // before even this first key is written.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPAnalogInputDataList[node.Index].Present_Value_usedevice.ToString());
                // Analog input stores Present_Value itself. The analog output and analog value
                // branches leave this key out.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value", bacnetIPAnalogInputDataList[node.Index].Present_Value.ToString());
                // Present_Value_Device_ConvType on the next line is written only in the three
                // analog sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPAnalogInputDataList[node.Index].Present_Value_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device_ConvType", bacnetIPAnalogInputDataList[node.Index].Present_Value_Device_ConvType.ToString());
                // Status_Flags, Reliability and Out_Of_Service each go out as a group of three
                // keys: the _usedevice entry, the plain value, then the _Device entry. Every
                // branch keeps that same order.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPAnalogInputDataList[node.Index].Status_Flags_usedevice.ToString());
                // Each call writes a single key on its own. If a call throws partway through, the
                // keys before it are already in the file and the keys after it are not written.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPAnalogInputDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPAnalogInputDataList[node.Index].Status_Flags_Device);
                // Event_State is written in every section, placed between the Status_Flags group
                // and the Reliability group.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPAnalogInputDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPAnalogInputDataList[node.Index].Reliability_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPAnalogInputDataList[node.Index].Reliability.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPAnalogInputDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPAnalogInputDataList[node.Index].Out_Of_Service_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPAnalogInputDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPAnalogInputDataList[node.Index].Out_Of_Service_Device);
                // Units, Min_Pres_Value, Max_Pres_Value and Resolution appear only in the three
                // analog sections. No binary or multi-state branch writes them.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Units", bacnetIPAnalogInputDataList[node.Index].Units.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Min_Pres_Value", bacnetIPAnalogInputDataList[node.Index].Min_Pres_Value.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Max_Pres_Value", bacnetIPAnalogInputDataList[node.Index].Max_Pres_Value.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Resolution", bacnetIPAnalogInputDataList[node.Index].Resolution.ToString());
                // COV_Increment is another key written only by the analog branches.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "COV_Increment", bacnetIPAnalogInputDataList[node.Index].COV_Increment.ToString());
                // Unsubscribed_COV and Unsubscribed_COV_Device are written in every one of the
                // nine sections, always as the last pair before any coefficient keys.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPAnalogInputDataList[node.Index].Unsubscribed_COV.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPAnalogInputDataList[node.Index].Unsubscribed_COV_Device);
                // The key names here differ from the field names. Present_Value_UseCoefficient
                // comes from UseCoefficient, and Present_Value_Coefficient_Value comes from
                // Coefficient_Value. Anything that reads these defaults back must use the key
                // spelling, and the same two keys close each analog section.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_UseCoefficient", bacnetIPAnalogInputDataList[node.Index].UseCoefficient.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Coefficient_Value", bacnetIPAnalogInputDataList[node.Index].Coefficient_Value.ToString());
            }

            else if (sp.datType == BACnet_DataType.AnalogOutput)
            {
                //Analog Output
                section = "BACnet_AnalogOutput";
                // Analog output reads bacnetIPAnalogOutputDataList at node.Index and writes under
                // BACnet_AnalogOutput. It has no Present_Value write, so any such key already in
                // this section is left untouched.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPAnalogOutputDataList[node.Index].Present_Value_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPAnalogOutputDataList[node.Index].Present_Value_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device_ConvType", bacnetIPAnalogOutputDataList[node.Index].Present_Value_Device_ConvType.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPAnalogOutputDataList[node.Index].Status_Flags_usedevice.ToString());
                // Status_Flags and the _Device entries are passed to the write without ToString,
                // while the fields around them are converted first. A new key therefore has to
                // match whatever type its neighbours use.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPAnalogOutputDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPAnalogOutputDataList[node.Index].Status_Flags_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPAnalogOutputDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPAnalogOutputDataList[node.Index].Reliability_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPAnalogOutputDataList[node.Index].Reliability.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPAnalogOutputDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPAnalogOutputDataList[node.Index].Out_Of_Service_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPAnalogOutputDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPAnalogOutputDataList[node.Index].Out_Of_Service_Device);
                // The analog output section repeats the analog input's unit, range and resolution
                // keys in the same order.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Units", bacnetIPAnalogOutputDataList[node.Index].Units.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Min_Pres_Value", bacnetIPAnalogOutputDataList[node.Index].Min_Pres_Value.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Max_Pres_Value", bacnetIPAnalogOutputDataList[node.Index].Max_Pres_Value.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Resolution", bacnetIPAnalogOutputDataList[node.Index].Resolution.ToString());
                // Relinquish_Default is written for the output and value types of all three
                // families: analog, binary and multi-state. No input branch writes it.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Relinquish_Default", bacnetIPAnalogOutputDataList[node.Index].Relinquish_Default.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "COV_Increment", bacnetIPAnalogOutputDataList[node.Index].COV_Increment.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPAnalogOutputDataList[node.Index].Unsubscribed_COV.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPAnalogOutputDataList[node.Index].Unsubscribed_COV_Device);
                // The coefficient keys appear here as well, just as they do in the other two
                // analog sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_UseCoefficient", bacnetIPAnalogOutputDataList[node.Index].UseCoefficient.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Coefficient_Value", bacnetIPAnalogOutputDataList[node.Index].Coefficient_Value.ToString());
            }

            else if (sp.datType == BACnet_DataType.AnalogValue)
            {
                //Analog Value
                section = "BACnet_AnalogValue";
                // Analog value reads bacnetIPAnalogValueDataList at node.Index. Like the output
                // branch, it skips Present_Value.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPAnalogValueDataList[node.Index].Present_Value_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPAnalogValueDataList[node.Index].Present_Value_Device);
                // Present_Value_TopDevice is written only by the three value branches, for the
                // analog, binary and multi-state value sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_TopDevice", bacnetIPAnalogValueDataList[node.Index].Present_Value_TopDevice);
                // ConvType follows TopDevice here, while the two other analog branches write it
                // straight after Present_Value_Device.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device_ConvType", bacnetIPAnalogValueDataList[node.Index].Present_Value_Device_ConvType.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPAnalogValueDataList[node.Index].Status_Flags_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPAnalogValueDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPAnalogValueDataList[node.Index].Status_Flags_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPAnalogValueDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPAnalogValueDataList[node.Index].Reliability_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPAnalogValueDataList[node.Index].Reliability.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPAnalogValueDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPAnalogValueDataList[node.Index].Out_Of_Service_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPAnalogValueDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPAnalogValueDataList[node.Index].Out_Of_Service_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Units", bacnetIPAnalogValueDataList[node.Index].Units.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Min_Pres_Value", bacnetIPAnalogValueDataList[node.Index].Min_Pres_Value.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Max_Pres_Value", bacnetIPAnalogValueDataList[node.Index].Max_Pres_Value.ToString());
                // From Resolution on, this branch matches the analog output key for key:
                // Relinquish_Default, then COV_Increment, the COV pair and the coefficient keys.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Resolution", bacnetIPAnalogValueDataList[node.Index].Resolution.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Relinquish_Default", bacnetIPAnalogValueDataList[node.Index].Relinquish_Default.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "COV_Increment", bacnetIPAnalogValueDataList[node.Index].COV_Increment.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPAnalogValueDataList[node.Index].Unsubscribed_COV.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPAnalogValueDataList[node.Index].Unsubscribed_COV_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_UseCoefficient", bacnetIPAnalogValueDataList[node.Index].UseCoefficient.ToString());
                // This is the last analog key. The binary and multi-state branches below have no
                // coefficient keys.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Coefficient_Value", bacnetIPAnalogValueDataList[node.Index].Coefficient_Value.ToString());
            }

            else if (sp.datType == BACnet_DataType.BinaryInput)
            {
                //Binay Input
                section = "BACnet_BinaryInput";
                // Binary input reads bacnetIPBinaryInputDataList at node.Index under
                // BACnet_BinaryInput. It has no unit, range, resolution or COV_Increment keys,
                // adds Polarity instead, and stores Present_Value as the analog input does.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPBinaryInputDataList[node.Index].Present_Value_usedevice.ToString());
                // Only the three input branches write a Present_Value key. Analog input, binary
                // input and multi-state input are the whole set.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value", bacnetIPBinaryInputDataList[node.Index].Present_Value.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPBinaryInputDataList[node.Index].Present_Value_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPBinaryInputDataList[node.Index].Status_Flags_usedevice.ToString());
                // The Status_Flags group here has the same three keys as in the analog sections,
                // so key names stay the same across all sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPBinaryInputDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPBinaryInputDataList[node.Index].Status_Flags_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPBinaryInputDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPBinaryInputDataList[node.Index].Reliability_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPBinaryInputDataList[node.Index].Reliability.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPBinaryInputDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPBinaryInputDataList[node.Index].Out_Of_Service_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPBinaryInputDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPBinaryInputDataList[node.Index].Out_Of_Service_Device);
                // Polarity appears only in the binary input and binary output sections. The binary
                // value branch does not write it.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Polarity", bacnetIPBinaryInputDataList[node.Index].Polarity.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPBinaryInputDataList[node.Index].Unsubscribed_COV.ToString());
                // Unsubscribed_COV_Device closes the binary input section.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPBinaryInputDataList[node.Index].Unsubscribed_COV_Device);
            }

            else if (sp.datType == BACnet_DataType.BinaryOutput)
            {
                //Binay Output
                section = "BACnet_BinaryOutput";
                // Binary output reads bacnetIPBinaryOutputDataList at node.Index. It leaves out
                // Present_Value but stores both Relinquish_Default and Polarity.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPBinaryOutputDataList[node.Index].Present_Value_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPBinaryOutputDataList[node.Index].Present_Value_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPBinaryOutputDataList[node.Index].Status_Flags_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPBinaryOutputDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPBinaryOutputDataList[node.Index].Status_Flags_Device);
                // Event_State again sits between the flag group and the reliability group, the
                // same place it takes in every other section.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPBinaryOutputDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPBinaryOutputDataList[node.Index].Reliability_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPBinaryOutputDataList[node.Index].Reliability.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPBinaryOutputDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPBinaryOutputDataList[node.Index].Out_Of_Service_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPBinaryOutputDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPBinaryOutputDataList[node.Index].Out_Of_Service_Device);
                // In this branch Relinquish_Default comes before Polarity.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Relinquish_Default", bacnetIPBinaryOutputDataList[node.Index].Relinquish_Default.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Polarity", bacnetIPBinaryOutputDataList[node.Index].Polarity.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPBinaryOutputDataList[node.Index].Unsubscribed_COV.ToString());
                // Binary output ends with the same COV pair as the other sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPBinaryOutputDataList[node.Index].Unsubscribed_COV_Device);
            }

            else if (sp.datType == BACnet_DataType.BinaryValue)
            {
                //Binay Value
                section = "BACnet_BinaryValue";
                // Binary value reads bacnetIPBinaryValueDataList at node.Index. It stores
                // Present_Value_TopDevice and Relinquish_Default but has no Polarity key.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPBinaryValueDataList[node.Index].Present_Value_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPBinaryValueDataList[node.Index].Present_Value_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_TopDevice", bacnetIPBinaryValueDataList[node.Index].Present_Value_TopDevice);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPBinaryValueDataList[node.Index].Status_Flags_usedevice.ToString());
                // The Status_Flags group is written here with the same three key names as in every
                // other section.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPBinaryValueDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPBinaryValueDataList[node.Index].Status_Flags_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPBinaryValueDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPBinaryValueDataList[node.Index].Reliability_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPBinaryValueDataList[node.Index].Reliability.ToString());
                // The Reliability group here matches the one in each other section.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPBinaryValueDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPBinaryValueDataList[node.Index].Out_Of_Service_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPBinaryValueDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPBinaryValueDataList[node.Index].Out_Of_Service_Device);
                // Relinquish_Default is followed directly by the COV pair, because this type has
                // no Polarity to write.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Relinquish_Default", bacnetIPBinaryValueDataList[node.Index].Relinquish_Default.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPBinaryValueDataList[node.Index].Unsubscribed_COV.ToString());
                // Unsubscribed_COV_Device is the last key of the binary value section.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPBinaryValueDataList[node.Index].Unsubscribed_COV_Device);
            }

            else if (sp.datType == BACnet_DataType.MultiStateInput)
            {
                //Multi Input
                section = "BACnet_MultiStateInput";
                // Multi-state input reads bacnetIPMultiStateInputDataList at node.Index. It is the
                // third and last branch that stores Present_Value.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPMultiStateInputDataList[node.Index].Present_Value_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value", bacnetIPMultiStateInputDataList[node.Index].Present_Value.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPMultiStateInputDataList[node.Index].Present_Value_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPMultiStateInputDataList[node.Index].Status_Flags_usedevice.ToString());
                // The flag group has the same layout as in the analog and binary sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPMultiStateInputDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPMultiStateInputDataList[node.Index].Status_Flags_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPMultiStateInputDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPMultiStateInputDataList[node.Index].Reliability_usedevice.ToString());
                // The Reliability group is written with the same three key names used everywhere
                // else.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPMultiStateInputDataList[node.Index].Reliability.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPMultiStateInputDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPMultiStateInputDataList[node.Index].Out_Of_Service_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPMultiStateInputDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPMultiStateInputDataList[node.Index].Out_Of_Service_Device);
                // This key is spelled "Number Of States" with spaces, while the field is
                // Number_Of_States. The same spaced key is used in all three multi-state sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Number Of States", bacnetIPMultiStateInputDataList[node.Index].Number_Of_States.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPMultiStateInputDataList[node.Index].Unsubscribed_COV.ToString());
                // Unsubscribed_COV_Device closes the multi-state input section.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPMultiStateInputDataList[node.Index].Unsubscribed_COV_Device);
            }

            else if (sp.datType == BACnet_DataType.MultiStateOutput)
            {
                //Multi Output
                section = "BACnet_MultiStateOutput";
                // Multi-state output reads bacnetIPMultiStateOutputDataList at node.Index. It
                // skips Present_Value and adds Relinquish_Default before the number-of-states key.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPMultiStateOutputDataList[node.Index].Present_Value_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPMultiStateOutputDataList[node.Index].Present_Value_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPMultiStateOutputDataList[node.Index].Status_Flags_usedevice.ToString());
                // Status_Flags is passed without ToString here, as it is in every other branch.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPMultiStateOutputDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPMultiStateOutputDataList[node.Index].Status_Flags_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPMultiStateOutputDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPMultiStateOutputDataList[node.Index].Reliability_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPMultiStateOutputDataList[node.Index].Reliability.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPMultiStateOutputDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPMultiStateOutputDataList[node.Index].Out_Of_Service_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPMultiStateOutputDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPMultiStateOutputDataList[node.Index].Out_Of_Service_Device);
                // Relinquish_Default comes before "Number Of States" here, the same order the
                // multi-state value branch uses.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Relinquish_Default", bacnetIPMultiStateOutputDataList[node.Index].Relinquish_Default.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Number Of States", bacnetIPMultiStateOutputDataList[node.Index].Number_Of_States.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPMultiStateOutputDataList[node.Index].Unsubscribed_COV.ToString());
                // Unsubscribed_COV_Device closes the multi-state output section.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPMultiStateOutputDataList[node.Index].Unsubscribed_COV_Device);
            }

            else if (sp.datType == BACnet_DataType.MultiStateValue)
            {
                //Multi Value
                section = "BACnet_MultiStateValue";
                // Multi-state value reads bacnetIPMultiStateValueDataList at node.Index. It writes
                // TopDevice, Relinquish_Default and "Number Of States" but no Present_Value.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_usedevice", bacnetIPMultiStateValueDataList[node.Index].Present_Value_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_Device", bacnetIPMultiStateValueDataList[node.Index].Present_Value_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Present_Value_TopDevice", bacnetIPMultiStateValueDataList[node.Index].Present_Value_TopDevice);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_usedevice", bacnetIPMultiStateValueDataList[node.Index].Status_Flags_usedevice.ToString());
                // The same three-key flag group is written here as in the other eight sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags", bacnetIPMultiStateValueDataList[node.Index].Status_Flags);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Status_Flags_Device", bacnetIPMultiStateValueDataList[node.Index].Status_Flags_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Event_State", bacnetIPMultiStateValueDataList[node.Index].Event_State.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_usedevice", bacnetIPMultiStateValueDataList[node.Index].Reliability_usedevice.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability", bacnetIPMultiStateValueDataList[node.Index].Reliability.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Reliability_Device", bacnetIPMultiStateValueDataList[node.Index].Reliability_Device.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_usedevice", bacnetIPMultiStateValueDataList[node.Index].Out_Of_Service_usedevice.ToString());
                // The Out_Of_Service group keeps the _usedevice, value, _Device order used
                // throughout.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service", bacnetIPMultiStateValueDataList[node.Index].Out_Of_Service.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Out_Of_Service_Device", bacnetIPMultiStateValueDataList[node.Index].Out_Of_Service_Device);
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Relinquish_Default", bacnetIPMultiStateValueDataList[node.Index].Relinquish_Default.ToString());
                // This uses the same spaced "Number Of States" key as the other multi-state
                // sections.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Number Of States", bacnetIPMultiStateValueDataList[node.Index].Number_Of_States.ToString());
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV", bacnetIPMultiStateValueDataList[node.Index].Unsubscribed_COV.ToString());
                // This is the last write of the handler. After it the method simply ends, with no
                // message or other feedback after a successful save.
                BACNetManager.Instance.WriteWindLDRINIFile.Invoke(iniPath, section, "Unsubscribed_COV_Device", bacnetIPMultiStateValueDataList[node.Index].Unsubscribed_COV_Device);
            }
        }
    }
}
