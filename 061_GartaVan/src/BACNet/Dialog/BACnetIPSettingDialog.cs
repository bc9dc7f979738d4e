/*
 * The dialog holds one BACnet/IP setup: a base record, a device record, a network port record and
 * one list per analog, binary and multi-state input, output and value kind. Each of these is read
 * and replaced through a paired property, while the FAS address settings can only be pushed in
 * through set-only properties. Unless it is in design mode, the constructor applies language text,
 * initializes the base control and the per-kind object editors, and only then hooks their
 * RefreshEvent to this dialog's handlers. FindObjectIDFromTree matches each third-level tree node,
 * by its position, against the entry at that position in the list for its data kind, then selects
 * the node and calls SelectChangeTab to bring the matching tab forward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using System.Runtime.InteropServices;

namespace GartaVan.BACNet.Dialog
{
    public partial class BACnetIPSettingDialog : Form
    {
        /// <summary>
        /// Each group of three pairs bounds of 1 and 32 with a sentinel of 0 that lies below the
        /// lowest bound, so 0 cannot be taken for an in-range value.
        /// </summary>
        private const UInt16 PRESENT_VALUE_FOR_INTEGER_INPUT_MIN = 1;
        private const UInt16 PRESENT_VALUE_FOR_INTEGER_INPUT_MAX = 32;
        private const UInt16 PRESENT_VALUE_FOR_INTEGER_INPUT_INVALID_VALUE = 0;
        private const UInt16 RELINQUISH_DEFAULT_FOR_INTEGER_INPUT_MIN = 1;
        private const UInt16 RELINQUISH_DEFAULT_FOR_INTEGER_INPUT_MAX = 32;
        private const UInt16 RELINQUISH_DEFAULT_FOR_INTEGER_INPUT_INVALID_VALUE = 0;
        private const UInt16 NUMBER_OF_STATES_MIN = 1;
        private const UInt16 NUMBER_OF_STATES_MAX = 32;
        private const UInt16 NUMBER_OF_STATES_INVALID_VALUE = 0;

        /// <summary>
        /// The system's active ANSI code page number, the code page of Encoding.Default (the
        /// kernel32 call of that name is not there outside Windows).
        /// </summary>
        public static int GetACP()
        {
            // Nothing is cached, so each call reads Encoding.Default again and returns its
            // CodePage.
            return System.Text.Encoding.Default.CodePage;
        }

        private int symbolTableID = -1;
        /// <summary>
        /// The FAS values below are written only through the set-only properties further down, and
        /// no getter in this class hands them back.
        /// </summary>
        private UInt16 fasipType;
        private string fasIPAddress;
        private string fasSubnetmask;
        private string fasDefaultGateway;
        private UInt16 fasDNSType;
        private string fasDNSIPAddress;
        private bool bFormLoaded;
        private DevComponents.AdvTree.Node BeforeSelectedNode;
        private const string regexErrorIPAddress = "^\\d+\\.\\d+\\.\\d+\\.(0|255)$";

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        /// <summary>
        /// FindObjectIDFromTree searches this tree, reading only nodes three levels down whose Tag
        /// is a BACnet_TreeInfo of object type Data.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTreeBACnetObj;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.TabControl tabControlObjInfo;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel8;
        private BACnetIPBinaryValueControl BACnetIPBinaryValueControl1;
        private DevComponents.DotNetBar.TabItem tabItem8;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel7;
        private BACnetIPBinaryOutputControl BACnetIPBinaryOutputControl1;
        private DevComponents.DotNetBar.TabItem tabItem7;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private BACnetIPBinaryInputControl BACnetIPBinaryInputControl1;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private BACnetIPAnalogValueControl BACnetIPAnalogValueControl1;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private BACnetIPAnalogOutputControl BACnetIPAnalogOutputControl1;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private BACnetIPAnalogInputControl BACnetIPAnalogInputControl1;
        private BACnetIPBaseControl BACnetIPBaseControl1;
        private BACnetIPListControl BACnetIPListControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel12;
        private BACnetIPDeviceObjectControl BACnetIPDeviceObjectControl;
        private DevComponents.DotNetBar.TabItem tabItem12;
        private DevComponents.DotNetBar.ButtonX btnSaveCURSetting;
        private DevComponents.DotNetBar.ButtonX btnNew;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private System.Windows.Forms.ListView listViewCheckResult;
        private DevComponents.DotNetBar.LabelX labelEnableCOV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combEnableCOV;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonItem btnItemANALOGINPUT;
        private DevComponents.DotNetBar.ButtonItem btnItemANALOGOUTPUT;
        private DevComponents.DotNetBar.ButtonItem btnItemANALOGVALUE;
        private DevComponents.DotNetBar.ButtonItem btnItemBINARYINPUT;
        private DevComponents.DotNetBar.ButtonItem btnItemBINARYOUTPUT;
        private DevComponents.DotNetBar.ButtonItem btnItemBINARYVALUE;
        private DevComponents.DotNetBar.ButtonX btnImport;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem contextMenuObjList;
        private DevComponents.DotNetBar.ButtonItem toolStripItemDeletAll;
        private DevComponents.DotNetBar.ButtonItem contextMenuDeviceList;
        private DevComponents.DotNetBar.ButtonItem toolStripItemNew;
        private DevComponents.DotNetBar.ButtonItem toolStripItemDelete;
        private DevComponents.DotNetBar.ButtonItem contextMenuObject;
        private DevComponents.DotNetBar.ButtonItem toolStripItemDeleteObj;
        private DevComponents.DotNetBar.ButtonItem btnItemALL;
        private DevComponents.DotNetBar.ButtonX btnEnableCOV;
        private GartaVan.Controls.TagControlLib.TagTextBox textBoxEnableCOV;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel9;
        private BACnetIPMultiStateInputControl BACnetIPMultiStateInputControl1;
        private DevComponents.DotNetBar.TabItem tabItem9;
        private DevComponents.DotNetBar.ButtonItem btnItemMULTISTATEINPUT;
        private DevComponents.DotNetBar.ButtonItem btnItemMULTISTATEOUTPUT;
        private DevComponents.DotNetBar.ButtonItem btnItemMULTISTATEVALUE;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel10;
        private DevComponents.DotNetBar.TabItem tabItem10;
        private BACnetIPNetworkPortObject BACnetIPNetowrkPortObjectControl;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel11;
        private BACnetIPMultiStateOutputControl BACnetIPMultiStateOutputControl;
        private DevComponents.DotNetBar.TabItem tabItem11;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel13;
        private BACnetIPMultiStateValueControl BACnetIPMultiStateValueControl;
        private DevComponents.DotNetBar.TabItem tabItem13;

        /// <summary>
        /// Every record and list starts as a fresh empty instance, so the getters return a usable
        /// object until a caller assigns null.
        /// </summary>
        private BACnetIPBaseData bacnetIPBaseData = new BACnetIPBaseData();
        private BACnetIPDeviceData bacnetIPDeviceData = new BACnetIPDeviceData();
        private BACnetIPNetworkPortData bacnetIPNetworkPortData = new BACnetIPNetworkPortData();
        private List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataList = new List<BACnetIPAnalogInputData>();
        private List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataList = new List<BACnetIPAnalogOutputData>();
        private List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataList = new List<BACnetIPAnalogValueData>();
        private List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataList = new List<BACnetIPBinaryInputData>();
        private List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataList = new List<BACnetIPBinaryOutputData>();
        private List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataList = new List<BACnetIPBinaryValueData>();
        private List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataList = new List<BACnetIPMultiStateInputData>();
        private List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataList = new List<BACnetIPMultiStateOutputData>();
        private List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataList = new List<BACnetIPMultiStateValueData>();

        /// <summary>
        /// The setter keeps whatever the caller passes, so the caller and the dialog then refer to
        /// the same record.
        /// </summary>
        public BACnetIPBaseData BACnetIPBaseData
        {
            set
            {
                this.bacnetIPBaseData = value;
            }

            get
            {
                return this.bacnetIPBaseData;
            }
        }

        public BACnetIPDeviceData BACnetIPDeviceData
        {
            get
            {
                return this.bacnetIPDeviceData;
            }
            set
            {
                this.bacnetIPDeviceData = value;
            }
        }

        /// <summary>
        /// This is the only way in or out for the network port record; use the property name as it
        /// stands.
        /// </summary>
        public BACnetIPNetworkPortData BACnetIPIPNetworkPortData
        {
            get
            {
                return this.bacnetIPNetworkPortData;
            }
            set
            {
                this.bacnetIPNetworkPortData = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's list itself rather than a copy, so adds and removes made
        /// by either side show in both; FindObjectIDFromTree indexes this list by a node's position
        /// among its siblings.
        /// </summary>
        public List<BACnetIPAnalogInputData> BACnetIPAnalogInputDataList
        {
            set
            {
                this.bacnetIPAnalogInputDataList = value;
            }

            get
            {
                return this.bacnetIPAnalogInputDataList;
            }
        }

        /// <summary>
        /// Like the other list properties, this stores the caller's list as is;
        /// FindObjectIDFromTree reads it for nodes tagged AnalogOutput.
        /// </summary>
        public List<BACnetIPAnalogOutputData> BACnetIPAnalogOutputDataList
        {
            set
            {
                this.bacnetIPAnalogOutputDataList = value;
            }

            get
            {
                return this.bacnetIPAnalogOutputDataList;
            }
        }

        public List<BACnetIPAnalogValueData> BACnetIPAnalogValueDataList
        {
            set
            {
                this.bacnetIPAnalogValueDataList = value;
            }

            get
            {
                return this.bacnetIPAnalogValueDataList;
            }
        }

        /// <summary>
        /// The binary lists follow the same rule: the k-th data node of a kind under a parent is
        /// checked against entry k of that kind's list.
        /// </summary>
        public List<BACnetIPBinaryInputData> BACnetIPBinaryInputDataList
        {
            set
            {
                this.bacnetIPBinaryInputDataList = value;
            }

            get
            {
                return this.bacnetIPBinaryInputDataList;
            }
        }

        public List<BACnetIPBinaryOutputData> BACnetIPBinaryOutputDataList
        {
            set
            {
                this.bacnetIPBinaryOutputDataList = value;
            }

            get
            {
                return this.bacnetIPBinaryOutputDataList;
            }
        }

        public List<BACnetIPBinaryValueData> BACnetIPBinaryValueDataList
        {
            set
            {
                this.bacnetIPBinaryValueDataList = value;
            }

            get
            {
                return this.bacnetIPBinaryValueDataList;
            }
        }

        /// <summary>
        /// Multi-state lists are searched the same way, for nodes tagged MultiStateInput,
        /// MultiStateOutput or MultiStateValue.
        /// </summary>
        public List<BACnetIPMultiStateInputData> BACnetIPMultiStateInputDataList
        {
            set
            {
                this.bacnetIPMultiStateInputDataList = value;
            }

            get
            {
                return this.bacnetIPMultiStateInputDataList;
            }
        }

        public List<BACnetIPMultiStateOutputData> BACnetIPMultiStateOutputDataList
        {
            set
            {
                this.bacnetIPMultiStateOutputDataList = value;
            }

            get
            {
                return this.bacnetIPMultiStateOutputDataList;
            }
        }

        public List<BACnetIPMultiStateValueData> BACnetIPMultiStateValueDataList
        {
            set
            {
                this.bacnetIPMultiStateValueDataList = value;
            }

            get
            {
                return this.bacnetIPMultiStateValueDataList;
            }
        }

        /// <summary>
        /// The FAS properties are write-only, so a value set here cannot be read back through the
        /// dialog's public surface.
        /// </summary>
        public ushort FASIPType
        {
            set
            {
                this.fasipType = value;
            }
        }

        public string FASIPAddress
        {
            set
            {
                this.fasIPAddress = value;
            }
        }

        public string FASSubnetmask
        {
            set
            {
                this.fasSubnetmask = value;
            }
        }

        public string FASDefaultGateway
        {
            set
            {
                this.fasDefaultGateway = value;
            }
        }

        /// <summary>
        /// Like FASIPType, this stores a ushort into its field with no range check.
        /// </summary>
        public ushort FASDNSType
        {
            set
            {
                this.fasDNSType = value;
            }
        }

        public string FASDNSIPAddress
        {
            set
            {
                this.fasDNSIPAddress = value;
            }
        }

        public BACnetIPSettingDialog()
        {
            // InitializeComponent must run first, because every control used below is created
            // there.
            InitializeComponent();

            // When the designer hosts the form, everything below is skipped, so no manager,
            // resource or event wiring runs there.
            if (this.DesignMode == true)
            {
                return;
            }

            // The dialog itself is passed to textBoxEnableCOV's SetCtrlAutoCompListAdd.
            this.textBoxEnableCOV.SetCtrlAutoCompListAdd(this);

            // The shared BACNetManager instance applies its language handling to this form after
            // the designer text is in place.
            BACNetManager.Instance.UpdateMultiLanguage(this);

            // All editors are initialized before any RefreshEvent is hooked, so a refresh raised
            // inside Initialize reaches no handler of this dialog.
            BACnetIPBaseControl1.Initialize();
            BACnetIPAnalogInputControl1.Initialize();
            BACnetIPAnalogOutputControl1.Initialize();
            BACnetIPAnalogValueControl1.Initialize();
            BACnetIPBinaryInputControl1.Initialize();
            BACnetIPBinaryOutputControl1.Initialize();
            BACnetIPBinaryValueControl1.Initialize();
            BACnetIPMultiStateInputControl1.Initialize();
            this.BACnetIPMultiStateOutputControl.Initialize();
            this.BACnetIPMultiStateValueControl.Initialize();

            // Each editor's RefreshEvent is hooked with a lambda that forwards to the matching
            // handler method; an anonymous lambda cannot later be removed with -=, so these stay
            // hooked for the controls' lifetime.
            BACnetIPListControl1.RefreshEvent += new BACnetIPListControl.RefreshEventHandler(
                (sender, e) => BACnetIPListControl_RefreshEvent(sender, e));
            BACnetIPAnalogInputControl1.RefreshEvent += new BACnetIPAnalogInputControl.RefreshEventHandler(
                (sender, e) => BACnetIPAnalogInputControl_RefreshEvent(sender, e));
            BACnetIPAnalogOutputControl1.RefreshEvent += new BACnetIPAnalogOutputControl.RefreshEventHandler(
                (sender, e) => BACnetIPAnalogOutputControl_RefreshEvent(sender, e));
            BACnetIPAnalogValueControl1.RefreshEvent += new BACnetIPAnalogValueControl.RefreshEventHandler(
                (sender, e) => BACnetIPAnalogValueControl_RefreshEvent(sender, e));
            BACnetIPBinaryInputControl1.RefreshEvent += new BACnetIPBinaryInputControl.RefreshEventHandler(
                (sender, e) => BACnetIPBinaryInputControl_RefreshEvent(sender, e));
            BACnetIPBinaryOutputControl1.RefreshEvent += new BACnetIPBinaryOutputControl.RefreshEventHandler(
                (sender, e) => BACnetIPBinaryOutputControl_RefreshEvent(sender, e));
            BACnetIPBinaryValueControl1.RefreshEvent += new BACnetIPBinaryValueControl.RefreshEventHandler(
                (sender, e) => BACnetIPBinaryValueControl_RefreshEvent(sender, e));
            BACnetIPMultiStateInputControl1.RefreshEvent += new BACnetIPMultiStateInputControl.RefreshEventHandler(
                (sender, e) => BACnetIPMultiStateInputControl_RefreshEvent(sender, e));
            // The multi-state output and value editors are reached through fields that carry the
            // same names as their types, hence the this. prefix.
            this.BACnetIPMultiStateOutputControl.RefreshEvent += new BACnetIPMultiStateOutputControl.RefreshEventHandler(
                (sender, e) => BACnetIPMultiStateOutputControl_RefreshEvent(sender, e));
            this.BACnetIPMultiStateValueControl.RefreshEvent += new BACnetIPMultiStateValueControl.RefreshEventHandler(
                (sender, e) => BACnetIPMultiStateValueControl_RefreshEvent(sender, e));

            // The export-all item takes its caption from the manager's XML resources under the key
            // "EXPORT_ALL_OBJECTS_0", replacing the designer text.
            btnItemALL.Text = BACNetManager.Instance.GetXMLResource("EXPORT_ALL_OBJECTS_0", "");

            // Unlike the lambdas above, this hooks a method group directly, so changes of standard
            // in the base control call BACnetIPBaseControl1_ChangeBACNetStandard.
            BACnetIPBaseControl1.ChangeBACNetStandard += new BACnetIPBaseControl.ChangeBACNetStandardEventHandler(BACnetIPBaseControl1_ChangeBACNetStandard);
        }

        /// <summary>
        /// Finds the first third-level data node, in tree order, whose matching list entry has an
        /// Object_Identifier equal to objID, selects it and refreshes the tab. With no match,
        /// nothing changes and the current selection stays.
        /// </summary>
        private void FindObjectIDFromTree(string objID)
        {
            DevComponents.AdvTree.Node item = null;
            // A break only leaves the innermost loop, so this flag carries a match out through the
            // j and i loops.
            bool isFind = false;

            // Tree levels are walked by index i, j and k; only level k nodes are compared, and a
            // node at any other depth is never matched.
            int count0 = this.advTreeBACnetObj.Nodes.Count;
            for (int i = 0; i < count0; i++)
            {
                int count1 = this.advTreeBACnetObj.Nodes[i].Nodes.Count;
                for (int j = 0; j < count1; j++)
                {
                    int count2 = this.advTreeBACnetObj.Nodes[i].Nodes[j].Nodes.Count;
                    for (int k = 0; k < count2; k++)
                    {
                        // Example: the node at Nodes[0].Nodes[2].Nodes[1], tagged AnalogOutput, is
                        // compared with bacnetIPAnalogOutputDataList[1].
                        DevComponents.AdvTree.Node node = this.advTreeBACnetObj.Nodes[i].Nodes[j].Nodes[k];

                        BACnet_TreeInfo tag = node.Tag as BACnet_TreeInfo;
                        // Nodes with no BACnet_TreeInfo tag, or whose object type is not Data, are
                        // skipped without touching any list.
                        if (tag != null && tag.objectType == BACnet_ObjType.Data)
                        {
                            // The data type in the tag picks the list; k, the node's position
                            // among its siblings, is used as the list index, so a list with fewer
                            // entries than that position throws ArgumentOutOfRangeException.
                            if (tag.datType == BACnet_DataType.AnalogInput)
                            {
                                // On an equal Object_Identifier the node is kept and the k loop
                                // ends; any later node with the same identifier is never reached.
                                if (this.bacnetIPAnalogInputDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                            else if (tag.datType == BACnet_DataType.AnalogOutput)
                            {
                                if (this.bacnetIPAnalogOutputDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                            else if (tag.datType == BACnet_DataType.AnalogValue)
                            {
                                if (this.bacnetIPAnalogValueDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                            else if (tag.datType == BACnet_DataType.BinaryInput)
                            {
                                if (this.bacnetIPBinaryInputDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                            else if (tag.datType == BACnet_DataType.BinaryOutput)
                            {
                                if (this.bacnetIPBinaryOutputDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                            else if (tag.datType == BACnet_DataType.BinaryValue)
                            {
                                if (this.bacnetIPBinaryValueDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                            else if (tag.datType == BACnet_DataType.MultiStateInput)
                            {
                                if (this.bacnetIPMultiStateInputDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                            else if (tag.datType == BACnet_DataType.MultiStateOutput)
                            {
                                if (this.bacnetIPMultiStateOutputDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                            else if (tag.datType == BACnet_DataType.MultiStateValue)
                            {
                                if (this.bacnetIPMultiStateValueDataList[k].Object_Identifier == objID)
                                {
                                    item = node;
                                    isFind = true;
                                    break;
                                }
                            }
                        }
                    }
                    // This stops the j loop once the inner loop has found a match.
                    if (isFind == true)
                    {
                        break;
                    }
                }
                // This stops the i loop as well, so the first match in tree order is the one that
                // gets selected.
                if (isFind == true)
                {
                    break;
                }
            }

            // No node matched objID, so the selection and the visible tab are left as they were.
            if (item == null)
            {
                return;
            }

            // The tree selection is set before SelectChangeTab is called, so the tab it brings
            // forward follows the newly selected node.
            this.advTreeBACnetObj.SelectedNode = item;
            this.SelectChangeTab();
        }
    }
}
