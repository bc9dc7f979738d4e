/*
 * Adds one BACnet object through a modal dialog and keeps the form's data lists and object tree in
 * step. The object type is preselected from the tree selection and the ID is proposed by
 * GetMinimumObjID. The dialog gets the base data and the nine typed lists so it can check the
 * user's choice against them. After OK, the code finds the tree branch for the chosen type and
 * builds the object from that type's section of the settings file. It then inserts the object into
 * the matching list, adds a child node, rebuilds that branch with CreateBACnetObjTree and
 * reselects the new entry by name before calling SelectChangeTab.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using GartaVan.BACNet.DataClasses;

using GartaVan.Constants;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Asks the user for a new object, then builds its data from defaults in the settings file.
        /// It inserts the data into the list for its type, adds a child under the matching tree
        /// branch, and selects that child. Only an OK result changes anything.
        /// </summary>
        private void CreateNewObject()
        {
            // AnalogInput is used when no node is selected or the selected node's type is None.
            BACnet_DataType dt = BACnet_DataType.AnalogInput; //預設為AnalogInput
            // GetMinimumObjID replaces this 0 before the value is read.
            int OID = 0;
            //判斷目前選取的節點類型
            Node node = advTreeBACnetObj.SelectedNode;
            if (node != null)
            {
                // The as cast gives null both for a node with no tag and for a tag of any other
                // class. The null test below then keeps the AnalogInput default in either case.
                BACnet_TreeInfo bacnet_info = node.Tag as GartaVan.Constants.BACnet_TreeInfo;
                // A selected node of type None leaves the AnalogInput default in place. Any other
                // type preselects that type in the dialog.
                if (bacnet_info != null && bacnet_info.datType != BACnet_DataType.None)
                {
                    // Both branch nodes and object entries carry a datType. Entries created by
                    // this method copy dlg.ObjType into their tag further down, so selecting an
                    // existing object and adding again preselects that object's type.
                    dt = bacnet_info.datType;
                }
            }
            // This ID is only offered to the dialog. The value actually used later is dlg.ObjID,
            // which the user may have changed.
            OID = GetMinimumObjID();
            // The dialog only receives the proposed type and ID here. Everything this method uses
            // afterwards comes back through dlg.ObjType and dlg.ObjID, which are read only after
            // ShowDialog returns OK.
            BACnetIPAddObject dlg = new BACnetIPAddObject(dt, OID, false);
            // This must run before ShowDialog so the dialog opens with the base data and all nine
            // current lists. Those lists are the same objects that receive the insert below.
            dlg.Property(bacnetIPBaseData,
                bacnetIPAnalogInputDataList,
                bacnetIPAnalogOutputDataList,
                bacnetIPAnalogValueDataList,
                bacnetIPBinaryInputDataList,
                bacnetIPBinaryOutputDataList,
                bacnetIPBinaryValueDataList,
                bacnetIPMultiStateInputDataList,
                bacnetIPMultiStateOutputDataList,
                bacnetIPMultiStateValueDataList);
            // Any result other than OK disposes the dialog and returns without touching the lists
            // or the tree.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                #region BACnet Object Create

                // The file object is fetched once and passed to every read below.
                var dbBACnetMSTP = BACNetManager.Instance.GetWindLDRINIFile();

                // Only the second tree level is searched. The new object goes into the first
                // branch whose tag has the dialog's type, and both loops stop there. If no branch
                // has that type, nothing is added to any list or to the tree, because the data
                // insert also happens inside this loop.
                for (int i = 0; i < advTreeBACnetObj.Nodes.Count; i++)
                {
                    // Reset for each top-level node i. It becomes true only after a branch has
                    // received the new object, and the test after the inner loop then ends the
                    // outer loop too.
                    bool breakLoop = false;
                    // i walks the top-level nodes and j walks their direct children. Only these
                    // second-level nodes are treated as type branches. Deeper nodes, including
                    // existing object entries, are never compared here.
                    for (int j = 0; j < advTreeBACnetObj.Nodes[i].Nodes.Count; j++)
                    {
                        // Child nodes whose tag is not a BACnet_TreeInfo are skipped.
                        BACnet_TreeInfo bacnet_info = advTreeBACnetObj.Nodes[i].Nodes[j].Tag as BACnet_TreeInfo;
                        if (bacnet_info == null)
                            continue;
                        // Branches of any other type are passed over, so only a branch of the
                        // dialog's type receives the new child.
                        if (bacnet_info.datType != dlg.ObjType)
                            continue;
                        // These scratch values are shared by every read below. A failed TryParse
                        // writes the type's default into them (0, false or 0.0), not the fallback
                        // text passed to the reader. So a key that is present but malformed gives
                        // 0 or false. For example, Coefficient_Value "abc" becomes 0, not 1.0, and
                        // Number Of States "x" becomes 0, not 1.
                        int intValue = 0;
                        // A fresh set of these variables is declared for each branch that passes
                        // the type checks. intValue serves the int keys, uShortValue the
                        // multi-state counts and values, and floatValue the analog values.
                        // boolValue serves every True/False key.
                        UInt16 uShortValue = 0;
                        float floatValue = 0;
                        bool boolValue = false;
                        // Stays empty unless one of the nine type branches below sets it. The
                        // child node text and the final lookup both use this value, so both see
                        // the same text.
                        string string_Object_Name = "";
                        string strValue = "";
                        // Set from the matching GetInsertObjIndex method, which receives dlg.ObjID
                        // and the list that is about to grow. The value is a list position, not an
                        // object ID.
                        int insertObjID = 0;
                        string ini_Section = "";
                        // Exactly one of these branches fills the data and the name for the chosen
                        // type. Each branch reads its own settings section and inserts into its
                        // own list.
                        if (dlg.ObjType == BACnet_DataType.AnalogInput)
                        {
                            // Every key in this branch is looked up in this section. The
                            // exceptions are the Units, Present_Value_Device and
                            // Unsubscribed_COV_Device reads, which name the same text as a
                            // literal.
                            ini_Section = "BACnet_AnalogInput";
                            // Any property this branch does not assign keeps the value the
                            // constructor gives it.
                            BACnetIPAnalogInputData analogInputData = new BACnetIPAnalogInputData();
                            // The identifier and name are both built from the ID chosen in the
                            // dialog, not from OID. For example, ObjID 7 gives "AI_7" and "Analog
                            // Input 7". The name later drives the tree lookup, so it must stay in
                            // step with the text CreateBACnetObjTree writes.
                            analogInputData.Object_Identifier = "AI_" + dlg.ObjID.ToString();
                            string_Object_Name = analogInputData.Object_Name = "Analog Input " + dlg.ObjID.ToString();

                            // bool.TryParse ignores case and surrounding white space, so "true", "
                            // TRUE " and "True" all give true. "1", "yes" or any other text gives
                            // false.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_usedevice", "False");
                            // An unreadable flag becomes false, the same as the "False" fallback.
                            bool.TryParse(strValue, out boolValue);
                            analogInputData.Present_Value_usedevice = boolValue;
                            // Present_Value fallback is "0.0". An unparseable value also ends as
                            // 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value", "0.0");
                            // float.TryParse uses float style with thousands separators allowed
                            // and the current culture. Under a culture with a dot decimal point,
                            // "12.5" gives 12.5 and "1,200" gives 1200.
                            float.TryParse(strValue, out floatValue);
                            analogInputData.Present_Value = floatValue;

                            // This reads from a literal section name, which has the same text as
                            // ini_Section. Renaming the section means changing both.
                            analogInputData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, "BACnet_AnalogInput", "Present_Value_Device", "");
                            // The conversion type is stored as a plain int. The file text "3"
                            // gives 3, while "3.0" or "abc" give 0, the same as the fallback.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device_ConvType", "0");
                            int.TryParse(strValue, out intValue);
                            analogInputData.Present_Value_Device_ConvType = intValue;

                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogInputData.Status_Flags_usedevice = boolValue;
                            // Status_Flags is stored as the text read, unparsed. The fallback has
                            // four comma-separated letters.
                            analogInputData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            // Device address fields are stored exactly as the file text. Neither
                            // ConvertDeviceAddressToWindLDR nor ConvertDeviceAddressToNV4 is
                            // applied to them here.
                            analogInputData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            // Event_State, Reliability and Unsubscribed_COV are plain ints. A
                            // value outside the int range or not a number becomes 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            // int.TryParse allows a leading sign and surrounding white space, so "
                            // -2 " gives -2. A decimal point or any letter makes the parse fail
                            // and gives 0.
                            int.TryParse(strValue, out intValue);
                            analogInputData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogInputData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            analogInputData.Reliability = intValue;
                            // Reliability_Device is one of the five address fields that the device
                            // address conversion rewrites for every input and output object.
                            analogInputData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogInputData.Out_Of_Service_usedevice = boolValue;
                            // Out_Of_Service and its usedevice flag are separate keys, both read
                            // as bools with a "False" fallback.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogInputData.Out_Of_Service = boolValue;
                            analogInputData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // The unit read from the file must be valid for
                            // bacnetIPBaseData.ProtocolRevision. Any value that revision does not
                            // support is replaced by 95. The result therefore depends on the
                            // revision set in the base data when the object is added.
                            analogInputData.Units = BACNetManager.Instance.ReadIntWindLDRINIFile(dbBACnetMSTP, "BACnet_AnalogInput", "Units", 95);
                            // The check runs against the ProtocolRevision stored in the base data
                            // at this moment. The same file value can therefore be kept on one
                            // revision and replaced by 95 on another.
                            if (!BACnet_UnitInfo.SupportsUnitsValue(bacnetIPBaseData.ProtocolRevision, analogInputData.Units))
                            {
                                analogInputData.Units = 95; //預設設定為no_unit 95
                            }
                            // Two fallbacks differ here. An empty or missing value gives
                            // 0.000001F, but a non-empty value that fails to parse gives 0 through
                            // TryParse. For example, "" gives 0.000001 and "abc" gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Resolution", "");
                            if(string.IsNullOrEmpty(strValue))
                                analogInputData.Resolution = 0.000001F;
                            else
                            {
                                float.TryParse(strValue, out floatValue);
                                analogInputData.Resolution = floatValue;
                            }

                            // Same rule as Resolution: empty gives 0.000001F, while non-empty but
                            // unparseable gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "COV_Increment", string.Empty);
                            if(string.IsNullOrEmpty(strValue))
                                analogInputData.COV_Increment = 0.000001F;
                            else
                            {
                                float.TryParse(strValue, out floatValue);
                                analogInputData.COV_Increment = floatValue;
                            }
                            // Unsubscribed_COV is read as an int, and the address that goes with
                            // it is read as text just below.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            analogInputData.Unsubscribed_COV = intValue;
                            // This is also a literal section name, equal to ini_Section here.
                            analogInputData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, "BACnet_AnalogInput", "Unsubscribed_COV_Device", "");

                            // The key is Present_Value_UseCoefficient, but the value lands in the
                            // property UseCoefficient. Renaming either side means changing this
                            // read.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_UseCoefficient", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogInputData.UseCoefficient = boolValue;
                            // float.TryParse here follows the current culture's number rules. Both
                            // the file's values and the "1.0" fallback are read with that
                            // culture's decimal separator.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Coefficient_Value", "1.0");
                            float.TryParse(strValue, out floatValue);
                            analogInputData.Coefficient_Value = floatValue;

                            // Here the parse result decides, not emptiness, so an empty or
                            // unparseable value both give float.MinValue. Together with
                            // float.MaxValue below, the default range spans the whole float range.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Min_Pres_Value", string.Empty);
                            if (float.TryParse(strValue, out floatValue))
                            {
                                // A value from the file is kept as it is. With Min_Pres_Value
                                // "100" and Max_Pres_Value "50", the object gets minimum 100 and
                                // maximum 50, because no comparison between the two is made here.
                                analogInputData.Min_Pres_Value = floatValue;
                            }
                            else
                            {
                                analogInputData.Min_Pres_Value = float.MinValue;
                            }

                            // An empty or unparseable maximum gives float.MaxValue.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Max_Pres_Value", string.Empty);
                            if (float.TryParse(strValue, out floatValue))
                            {
                                analogInputData.Max_Pres_Value = floatValue;
                            }
                            else
                            {
                                analogInputData.Max_Pres_Value = float.MaxValue;
                            }

                            // The position comes from the chosen ID and the current list.
                            // List.Insert throws ArgumentOutOfRangeException unless the index is
                            // between 0 and Count inclusive.
                            insertObjID = GetInsertObjIndexAnalogInput(dlg.ObjID, bacnetIPAnalogInputDataList);
                            // The new object takes the position insertObjID, and the item that was
                            // there, with all items after it, moves up by one.
                            bacnetIPAnalogInputDataList.Insert(insertObjID, analogInputData);
                        }
                        else if (dlg.ObjType == BACnet_DataType.AnalogOutput)
                        {
                            // Analog outputs share the analog input key set, minus Present_Value
                            // and Present_Value_usedevice, plus Relinquish_Default.
                            ini_Section = "BACnet_AnalogOutput";
                            BACnetIPAnalogOutputData analogOutputData = new BACnetIPAnalogOutputData();
                            analogOutputData.Object_Identifier = "AO_" + dlg.ObjID.ToString();
                            string_Object_Name = analogOutputData.Object_Name = "Analog Output " + dlg.ObjID.ToString();

                            // Analog outputs read no Present_Value or Present_Value_usedevice
                            // keys. Only the device link and its conversion type are taken.
                            analogOutputData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device", "");
                            // As for analog inputs, "5" gives conversion type 5 and any
                            // unparseable text gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device_ConvType", "0");
                            int.TryParse(strValue, out intValue);
                            analogOutputData.Present_Value_Device_ConvType = intValue;

                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogOutputData.Status_Flags_usedevice = boolValue;
                            // Stored as text without parsing, with the same four-letter fallback
                            // used by every type in this method.
                            analogOutputData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            analogOutputData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            int.TryParse(strValue, out intValue);
                            analogOutputData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogOutputData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            analogOutputData.Reliability = intValue;
                            analogOutputData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogOutputData.Out_Of_Service_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogOutputData.Out_Of_Service = boolValue;
                            analogOutputData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // This is a literal section name equal to ini_Section. Any unit not
                            // supported by the protocol revision is replaced by 95 below.
                            analogOutputData.Units = BACNetManager.Instance.ReadIntWindLDRINIFile(dbBACnetMSTP, "BACnet_AnalogOutput", "Units", 95);
                            if (!BACnet_UnitInfo.SupportsUnitsValue(bacnetIPBaseData.ProtocolRevision, analogOutputData.Units))
                            {
                                analogOutputData.Units = 95; //預設設定為no_unit 95
                            }
                            // An empty Resolution gives 0.000001F and a non-empty value that fails
                            // to parse gives 0, the same split as for analog inputs.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Resolution", "");
                            if(string.IsNullOrEmpty( strValue))
                                analogOutputData.Resolution = 0.000001F;
                            else
                            {
                                float.TryParse(strValue, out floatValue);
                                analogOutputData.Resolution = floatValue;
                            }

                            // An empty Relinquish_Default gives 0.0f. A non-empty value that fails
                            // to parse also gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Relinquish_Default", "");
                            if(string.IsNullOrEmpty(strValue))
                                analogOutputData.Relinquish_Default = 0.0f;
                            else
                            {
                                float.TryParse(strValue, out floatValue);
                                analogOutputData.Relinquish_Default = floatValue;
                            }

                            // Empty gives 0.000001F; unparseable text gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "COV_Increment", "");
                            if(string.IsNullOrEmpty(strValue))
                                analogOutputData.COV_Increment = 0.000001F;
                            else
                            {
                                float.TryParse(strValue, out floatValue);
                                analogOutputData.COV_Increment = floatValue;
                            }
                            // An empty value, a value out of int range or non-numeric text all end
                            // as 0 through int.TryParse.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            analogOutputData.Unsubscribed_COV = intValue;
                            analogOutputData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV_Device", "");

                            // The value goes into UseCoefficient although the key has the
                            // Present_Value_ prefix, the same as for the other analog types.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_UseCoefficient", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogOutputData.UseCoefficient = boolValue;
                            // A missing key yields "1.0", which parses to 1 under a culture with a
                            // dot decimal point. Non-numeric text gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Coefficient_Value", "1.0");
                            float.TryParse(strValue, out floatValue);
                            analogOutputData.Coefficient_Value = floatValue;

                            // Unparseable or empty gives float.MinValue, and the maximum below
                            // gives float.MaxValue.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Min_Pres_Value", string.Empty);
                            if (float.TryParse(strValue, out floatValue))
                            {
                                analogOutputData.Min_Pres_Value = floatValue;
                            }
                            else
                            {
                                analogOutputData.Min_Pres_Value = float.MinValue;
                            }

                            // float.TryParse fails on the empty fallback, so a missing key takes
                            // the else branch.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Max_Pres_Value", string.Empty);
                            if (float.TryParse(strValue, out floatValue))
                            {
                                analogOutputData.Max_Pres_Value = floatValue;
                            }
                            else
                            {
                                analogOutputData.Max_Pres_Value = float.MaxValue;
                            }

                            // The index comes from the output list, so it is independent of the
                            // positions in the other eight lists.
                            insertObjID = GetInsertObjIndexAnalogOutput(dlg.ObjID, bacnetIPAnalogOutputDataList);
                            bacnetIPAnalogOutputDataList.Insert(insertObjID, analogOutputData);
                        }
                        else if (dlg.ObjType == BACnet_DataType.AnalogValue)
                        {
                            // Analog values read the largest analog key set: the analog output
                            // keys plus Present_Value_TopDevice. Like outputs, they read no
                            // Present_Value or Present_Value_usedevice.
                            ini_Section = "BACnet_AnalogValue";
                            BACnetIPAnalogValueData analogValueData = new BACnetIPAnalogValueData();
                            analogValueData.Object_Identifier = "AV_" + dlg.ObjID.ToString();
                            string_Object_Name = analogValueData.Object_Name = "Analog Value " + dlg.ObjID.ToString();

                            analogValueData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device", "");
                            // Analog values also read a Present_Value_TopDevice link, which the
                            // other analog types do not.
                            analogValueData.Present_Value_TopDevice = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_TopDevice", "");
                            // Only the three analog types read Present_Value_Device_ConvType. The
                            // binary and multi-state branches never set it.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device_ConvType", "0");
                            int.TryParse(strValue, out intValue);
                            analogValueData.Present_Value_Device_ConvType = intValue;

                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogValueData.Status_Flags_usedevice = boolValue;
                            analogValueData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            analogValueData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            int.TryParse(strValue, out intValue);
                            analogValueData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogValueData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            analogValueData.Reliability = intValue;
                            analogValueData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogValueData.Out_Of_Service_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogValueData.Out_Of_Service = boolValue;
                            analogValueData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // Any unit not supported by the protocol revision is replaced by 95
                            // below.
                            analogValueData.Units = BACNetManager.Instance.ReadIntWindLDRINIFile(dbBACnetMSTP, "BACnet_AnalogValue", "Units", 95);
                            if (!BACnet_UnitInfo.SupportsUnitsValue(bacnetIPBaseData.ProtocolRevision, analogValueData.Units))
                            {
                                analogValueData.Units = 95; //預設設定為no_unit 95
                            }
                            // Empty gives 0.000001F; unparseable text gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Resolution", string.Empty);
                            if(string.IsNullOrEmpty(strValue))
                                analogValueData.Resolution = 0.000001F;
                            else
                            {
                                float.TryParse(strValue, out floatValue);
                                analogValueData.Resolution = floatValue;
                            }

                            // Empty gives 0.0f; unparseable text also gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Relinquish_Default", string.Empty);
                            if(string.IsNullOrEmpty(strValue))
                                analogValueData.Relinquish_Default = 0.0f;
                            else
                            {
                                float.TryParse(strValue, out floatValue);
                                analogValueData.Relinquish_Default = floatValue;
                            }

                            // Empty gives 0.000001F; unparseable text gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "COV_Increment", string.Empty);
                            if(string.IsNullOrEmpty(strValue))
                                analogValueData.COV_Increment = 0.000001F;
                            else
                            {
                                float.TryParse(strValue, out floatValue);
                                analogValueData.COV_Increment = floatValue;
                            }
                            // "12" gives 12, while "12.0" fails to parse and gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            analogValueData.Unsubscribed_COV = intValue;
                            analogValueData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV_Device", "");

                            // Read from the Present_Value_UseCoefficient key, with "False" as the
                            // fallback.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_UseCoefficient", "False");
                            bool.TryParse(strValue, out boolValue);
                            analogValueData.UseCoefficient = boolValue;
                            // With the "1.0" fallback and a dot-decimal culture, a missing key
                            // gives a coefficient of 1.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Coefficient_Value", "1.0");
                            float.TryParse(strValue, out floatValue);
                            analogValueData.Coefficient_Value = floatValue;

                            // An empty or unparseable minimum gives float.MinValue, and the
                            // maximum below gives float.MaxValue.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Min_Pres_Value", string.Empty);
                            if (float.TryParse(strValue, out floatValue))
                            {
                                analogValueData.Min_Pres_Value = floatValue;
                            }
                            else
                            {
                                analogValueData.Min_Pres_Value = float.MinValue;
                            }

                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Max_Pres_Value", string.Empty);
                            if (float.TryParse(strValue, out floatValue))
                            {
                                analogValueData.Max_Pres_Value = floatValue;
                            }
                            else
                            {
                                analogValueData.Max_Pres_Value = float.MaxValue;
                            }

                            // The index is computed from the analog value list before the insert,
                            // so it refers to positions in the list as it was before the object is
                            // added.
                            insertObjID = GetInsertObjIndexAnalogValue(dlg.ObjID, bacnetIPAnalogValueDataList);
                            bacnetIPAnalogValueDataList.Insert(insertObjID, analogValueData);
                        }
                        else if (dlg.ObjType == BACnet_DataType.BinaryInput)
                        {
                            // Binary inputs read none of the analog keys for units, resolution,
                            // COV increment, coefficient or value range. They read a bool
                            // Present_Value and Polarity instead.
                            ini_Section = "BACnet_BinaryInput";
                            BACnetIPBinaryInputData binaryInputData = new BACnetIPBinaryInputData();
                            binaryInputData.Object_Identifier = "BI_" + dlg.ObjID.ToString();
                            string_Object_Name = binaryInputData.Object_Name = "Binary Input " + dlg.ObjID.ToString();

                            // Present_Value_usedevice is read only by the three input branches.
                            // Output and value objects never set it here.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryInputData.Present_Value_usedevice = boolValue;
                            // Binary Present_Value is a bool, so any text other than a form of
                            // true or false becomes false.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryInputData.Present_Value = boolValue;

                            // Binary objects take only the device address for Present_Value, with
                            // no conversion type key.
                            binaryInputData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryInputData.Status_Flags_usedevice = boolValue;
                            binaryInputData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            binaryInputData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            int.TryParse(strValue, out intValue);
                            binaryInputData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryInputData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            binaryInputData.Reliability = intValue;
                            binaryInputData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryInputData.Out_Of_Service_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryInputData.Out_Of_Service = boolValue;
                            binaryInputData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // Polarity is read as a bool; unreadable text gives false.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Polarity", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryInputData.Polarity = boolValue;
                            // Unsubscribed_COV follows the int rule used everywhere in this
                            // method: non-numeric text gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            binaryInputData.Unsubscribed_COV = intValue;
                            binaryInputData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV_Device", "");

                            // The index is computed by the binary input helper from this list
                            // alone.
                            insertObjID = GetInsertObjIndexBinaryInput(dlg.ObjID, bacnetIPBinaryInputDataList);
                            bacnetIPBinaryInputDataList.Insert(insertObjID, binaryInputData);
                        }
                        else if (dlg.ObjType == BACnet_DataType.BinaryOutput)
                        {
                            // Binary outputs read the binary input keys minus Present_Value and
                            // its usedevice flag, plus a bool Relinquish_Default.
                            ini_Section = "BACnet_BinaryOutput";
                            BACnetIPBinaryOutputData binaryOutputData = new BACnetIPBinaryOutputData();
                            binaryOutputData.Object_Identifier = "BO_" + dlg.ObjID.ToString();
                            string_Object_Name = binaryOutputData.Object_Name = "Binary Output " + dlg.ObjID.ToString();

                            // The only Present_Value key read for binary outputs is this device
                            // address.
                            binaryOutputData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryOutputData.Status_Flags_usedevice = boolValue;
                            binaryOutputData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            binaryOutputData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            int.TryParse(strValue, out intValue);
                            binaryOutputData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryOutputData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            binaryOutputData.Reliability = intValue;
                            binaryOutputData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryOutputData.Out_Of_Service_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryOutputData.Out_Of_Service = boolValue;
                            binaryOutputData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // Binary outputs keep Relinquish_Default as a bool, unlike the float
                            // of the analog types and the UInt16 of the multi-state types.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Relinquish_Default", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryOutputData.Relinquish_Default = boolValue;
                            // Polarity is read for binary inputs and outputs but not for binary
                            // values.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Polarity", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryOutputData.Polarity = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            binaryOutputData.Unsubscribed_COV = intValue;
                            binaryOutputData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV_Device", "");

                            // The object is placed in the binary output list at the helper's
                            // index.
                            insertObjID = GetInsertObjIndexBinaryOutput(dlg.ObjID, bacnetIPBinaryOutputDataList);
                            bacnetIPBinaryOutputDataList.Insert(insertObjID, binaryOutputData);
                        }
                        else if (dlg.ObjType == BACnet_DataType.BinaryValue)
                        {
                            // Binary values read Present_Value_TopDevice and a bool
                            // Relinquish_Default, but no Polarity and no Present_Value.
                            ini_Section = "BACnet_BinaryValue";
                            BACnetIPBinaryValueData binaryValueData = new BACnetIPBinaryValueData();
                            binaryValueData.Object_Identifier = "BV_" + dlg.ObjID.ToString();
                            string_Object_Name = binaryValueData.Object_Name = "Binary Value " + dlg.ObjID.ToString();

                            binaryValueData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device", "");
                            // Binary values also read Present_Value_TopDevice, as analog values
                            // do.
                            binaryValueData.Present_Value_TopDevice = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_TopDevice", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryValueData.Status_Flags_usedevice = boolValue;
                            binaryValueData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            binaryValueData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            int.TryParse(strValue, out intValue);
                            binaryValueData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryValueData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            binaryValueData.Reliability = intValue;
                            binaryValueData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryValueData.Out_Of_Service_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryValueData.Out_Of_Service = boolValue;
                            binaryValueData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // Relinquish_Default is a bool for binary values; unreadable text
                            // gives false.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Relinquish_Default", "False");
                            bool.TryParse(strValue, out boolValue);
                            binaryValueData.Relinquish_Default = boolValue;
                            // The int rule applies again: unparseable text gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            binaryValueData.Unsubscribed_COV = intValue;
                            binaryValueData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV_Device", "");

                            // The index comes from the binary value list as it stands before the
                            // insert.
                            insertObjID = GetInsertObjIndexBinaryValue(dlg.ObjID, bacnetIPBinaryValueDataList);
                            bacnetIPBinaryValueDataList.Insert(insertObjID, binaryValueData);
                        }
                        else if (dlg.ObjType == BACnet_DataType.MultiStateInput)
                        {
                            // Multi-state inputs read a UInt16 Present_Value and a state count,
                            // but no Relinquish_Default.
                            ini_Section = "BACnet_MultiStateInput";
                            BACnetIPMultiStateInputData multiStateInputData = new BACnetIPMultiStateInputData();
                            multiStateInputData.Object_Identifier = "MI_" + dlg.ObjID.ToString();
                            string_Object_Name = multiStateInputData.Object_Name = "Multi-state Input " + dlg.ObjID.ToString();

                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateInputData.Present_Value_usedevice = boolValue;
                            // Multi-state values parse as UInt16. Negative text, text above 65535
                            // or non-numeric text gives 0, not the "1" fallback.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value", "1");
                            // UInt16.TryParse allows surrounding white space, so " 3 " gives 3.
                            // "3.0" fails and gives 0.
                            UInt16.TryParse(strValue, out uShortValue);
                            multiStateInputData.Present_Value = uShortValue;

                            // As with the binary types, only the address is read for
                            // Present_Value_Device, without a conversion type.
                            multiStateInputData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateInputData.Status_Flags_usedevice = boolValue;
                            multiStateInputData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            multiStateInputData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateInputData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateInputData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateInputData.Reliability = intValue;
                            multiStateInputData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateInputData.Out_Of_Service_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateInputData.Out_Of_Service = boolValue;
                            multiStateInputData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // This key is spelled with spaces, unlike the underscore keys around
                            // it, and must match the file exactly. A bad value gives 0 states.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Number Of States", "1");
                            UInt16.TryParse(strValue, out uShortValue);
                            multiStateInputData.Number_Of_States = uShortValue;
                            // A missing key falls back to "0", which gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateInputData.Unsubscribed_COV = intValue;
                            multiStateInputData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV_Device", "");

                            // The multi-state input helper gets the chosen ID and this list.
                            insertObjID = GetInsertObjIndexMultiStateInput(dlg.ObjID, bacnetIPMultiStateInputDataList);
                            bacnetIPMultiStateInputDataList.Insert(insertObjID, multiStateInputData);
                        }
                        else if (dlg.ObjType == BACnet_DataType.MultiStateOutput)
                        {
                            // Multi-state outputs read the multi-state input keys minus
                            // Present_Value and its usedevice flag, plus a UInt16
                            // Relinquish_Default.
                            ini_Section = "BACnet_MultiStateOutput";
                            BACnetIPMultiStateOutputData multiStateOutputData = new BACnetIPMultiStateOutputData();
                            multiStateOutputData.Object_Identifier = "MO_" + dlg.ObjID.ToString();
                            string_Object_Name = multiStateOutputData.Object_Name = "Multi-state Output " + dlg.ObjID.ToString();

                            // The only Present_Value key for multi-state outputs is this device
                            // address.
                            multiStateOutputData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateOutputData.Status_Flags_usedevice = boolValue;
                            multiStateOutputData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            multiStateOutputData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateOutputData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateOutputData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateOutputData.Reliability = intValue;
                            multiStateOutputData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateOutputData.Out_Of_Service_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateOutputData.Out_Of_Service = boolValue;
                            multiStateOutputData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // A UInt16 with fallback "1". An unparseable or out-of-range value
                            // gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Relinquish_Default", "1");
                            UInt16.TryParse(strValue, out uShortValue);
                            multiStateOutputData.Relinquish_Default = uShortValue;
                            // The key is spelled with spaces; a bad value gives 0 states.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Number Of States", "1");
                            // A missing key gives 1 state through the "1" fallback, while "0" in
                            // the file gives 0 states.
                            UInt16.TryParse(strValue, out uShortValue);
                            multiStateOutputData.Number_Of_States = uShortValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateOutputData.Unsubscribed_COV = intValue;
                            multiStateOutputData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV_Device", "");

                            // The multi-state output list receives the object at the helper's
                            // index.
                            insertObjID = GetInsertObjIndexMultiStateOutput(dlg.ObjID, bacnetIPMultiStateOutputDataList);
                            bacnetIPMultiStateOutputDataList.Insert(insertObjID, multiStateOutputData);
                        }
                        else if (dlg.ObjType == BACnet_DataType.MultiStateValue)
                        {
                            // Multi-state values read Present_Value_TopDevice, a UInt16
                            // Relinquish_Default and the state count, but no Present_Value.
                            ini_Section = "BACnet_MultiStateValue";
                            BACnetIPMultiStateValueData multiStateValueData = new BACnetIPMultiStateValueData();
                            multiStateValueData.Object_Identifier = "MV_" + dlg.ObjID.ToString();
                            string_Object_Name = multiStateValueData.Object_Name = "Multi-state Value " + dlg.ObjID.ToString();

                            // Present_Value_Device and the TopDevice link read next are both
                            // address texts, and both are among the fields the address conversion
                            // rewrites for value objects.
                            multiStateValueData.Present_Value_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_Device", "");
                            // Multi-state values also read Present_Value_TopDevice, as the other
                            // value types do.
                            multiStateValueData.Present_Value_TopDevice = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Present_Value_TopDevice", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateValueData.Status_Flags_usedevice = boolValue;
                            multiStateValueData.Status_Flags = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags", "F,F,F,F");
                            multiStateValueData.Status_Flags_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Status_Flags_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Event_State", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateValueData.Event_State = intValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateValueData.Reliability_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateValueData.Reliability = intValue;
                            multiStateValueData.Reliability_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Reliability_Device", "");
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_usedevice", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateValueData.Out_Of_Service_usedevice = boolValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service", "False");
                            bool.TryParse(strValue, out boolValue);
                            multiStateValueData.Out_Of_Service = boolValue;
                            multiStateValueData.Out_Of_Service_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Out_Of_Service_Device", "");
                            // A UInt16 with fallback "1"; unparseable text gives 0.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Relinquish_Default", "1");
                            UInt16.TryParse(strValue, out uShortValue);
                            multiStateValueData.Relinquish_Default = uShortValue;
                            // The key is spelled with spaces; a bad value gives 0 states.
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Number Of States", "1");
                            // The "Number Of States" key with spaces is read here too, and the
                            // same UInt16 rules apply.
                            UInt16.TryParse(strValue, out uShortValue);
                            multiStateValueData.Number_Of_States = uShortValue;
                            strValue = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV", "0");
                            int.TryParse(strValue, out intValue);
                            multiStateValueData.Unsubscribed_COV = intValue;
                            multiStateValueData.Unsubscribed_COV_Device = BACNetManager.Instance.ReadStringWindLDRINIFile(dbBACnetMSTP, ini_Section, "Unsubscribed_COV_Device", "");

                            // The multi-state value helper computes the position from this list
                            // before the insert.
                            insertObjID = GetInsertObjIndexMultiStateValue(dlg.ObjID, bacnetIPMultiStateValueDataList);
                            bacnetIPMultiStateValueDataList.Insert(insertObjID, multiStateValueData);
                        }

                        // The child node is built only after the matching list has received the
                        // object, so the list and the tree hold the new entry before the branch is
                        // rebuilt.
                        Node childNode = new Node();
                        // The node text is the same string as Object_Name. The lookup after the
                        // rebuild finds the entry through this text.
                        childNode.Text = string_Object_Name;
                        // No separate image is set for the expanded state of this entry.
                        childNode.ImageExpanded = null;
                        // The tag marks the node as a data entry of the chosen type. This lets the
                        // type checks at the top and in the search loop recognise it.
                        BACnet_TreeInfo treeinfo = new BACnet_TreeInfo();
                        // Data marks the node as an object entry rather than a type branch. The
                        // checks in this method compare only datType, so this value is not tested
                        // here.
                        treeinfo.objectType = BACnet_ObjType.Data;
                        // Copying the chosen type into the tag is what lets a later add, started
                        // from this node, preselect the same type.
                        treeinfo.datType = dlg.ObjType;
                        childNode.Tag = treeinfo;
                        // Object entries share this context menu. Editable is false, so the text
                        // the lookup below relies on cannot be changed in place.
                        childNode.ContextMenu = contextMenuObject;
                        childNode.Editable = false;
                        // The child is added to the branch found by the search, before the branch
                        // is rebuilt. Its text is the same name that the lookup after the rebuild
                        // compares against.
                        advTreeBACnetObj.Nodes[i].Nodes[j].Nodes.Add(childNode);

                        // The branch for the chosen type is rebuilt after both the list insert and
                        // the child add. The lookup below depends on that rebuilt branch.
                        if (dlg.ObjType == BACnet_DataType.AnalogInput)
                        {
                            // Each case passes the same value as dlg.ObjType. The chain covers the
                            // nine types built above, so a type outside them rebuilds nothing.
                            CreateBACnetObjTree(BACnet_DataType.AnalogInput); //重新整理Tree
                        }
                        else if (dlg.ObjType == BACnet_DataType.AnalogOutput)
                        {
                            CreateBACnetObjTree(BACnet_DataType.AnalogOutput); //重新整理Tree
                        }
                        else if (dlg.ObjType == BACnet_DataType.AnalogValue)
                        {
                            CreateBACnetObjTree(BACnet_DataType.AnalogValue); //重新整理Tree
                        }
                        else if (dlg.ObjType == BACnet_DataType.BinaryInput)
                        {
                            CreateBACnetObjTree(BACnet_DataType.BinaryInput); //重新整理Tree
                        }
                        else if (dlg.ObjType == BACnet_DataType.BinaryOutput)
                        {
                            CreateBACnetObjTree(BACnet_DataType.BinaryOutput); //重新整理Tree
                        }
                        else if (dlg.ObjType == BACnet_DataType.BinaryValue)
                        {
                            CreateBACnetObjTree(BACnet_DataType.BinaryValue); //重新整理Tree
                        }
                        else if (dlg.ObjType == BACnet_DataType.MultiStateInput)
                        {
                            CreateBACnetObjTree(BACnet_DataType.MultiStateInput); //重新整理Tree
                        }
                        else if (dlg.ObjType == BACnet_DataType.MultiStateOutput)
                        {
                            CreateBACnetObjTree(BACnet_DataType.MultiStateOutput); //重新整理Tree
                        }
                        else if (dlg.ObjType == BACnet_DataType.MultiStateValue)
                        {
                            CreateBACnetObjTree(BACnet_DataType.MultiStateValue); //重新整理Tree
                        }

                        // This looks the new entry up again by its text, after CreateBACnetObjTree
                        // has run, rather than selecting childNode. It assumes the rebuild keeps
                        // the branch at the same positions i and j, and that the name is unique
                        // within it. The first matching text wins. If nothing matches,
                        // SelectedNode is not set here.
                        for (int k = 0; k < advTreeBACnetObj.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            // The names are compared as exact, case-sensitive strings. "Analog
                            // Input 7" does not match "Analog Input 70", so only a node whose
                            // whole text equals the new name is selected.
                            if (string_Object_Name == advTreeBACnetObj.Nodes[i].Nodes[j].Nodes[k].Text)
                            {
                                // Setting SelectedNode moves the tree selection to the found
                                // entry, which SelectChangeTab then reads.
                                advTreeBACnetObj.SelectedNode = advTreeBACnetObj.Nodes[i].Nodes[j].Nodes[k];
                                break;
                            }
                        }

                        // This runs after SelectedNode is set, so it sees the new entry when one
                        // was found.
                        SelectChangeTab();
                        // The flag carries the stop out to the outer loop, so only one branch ever
                        // receives the object.
                        breakLoop = true;
                        // Leaves the inner loop as soon as one branch has taken the object, so a
                        // second branch of the same type further down is not used.
                        break;
                    }
                    // Checked after the inner loop finishes. It is true only when a branch
                    // received the object, so the outer loop keeps searching the next top-level
                    // node otherwise.
                    if (breakLoop)
                    {
                        break;
                    }
                }

                #endregion BACnet Object Create
            }
            else
            {
                // A form shown with ShowDialog is not disposed when it closes, so each exit path
                // disposes it.
                dlg.Dispose();
                // Leaving here means the Dispose after the if and else runs only on the OK path,
                // so each path disposes the dialog exactly once.
                return;
            }
            // The OK path disposes here, after all values have been read from the dialog.
            dlg.Dispose();
        }
    }
}
