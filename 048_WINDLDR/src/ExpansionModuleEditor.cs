using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using TCE;
using TCE.ICore.Data;
using WindLDR.CommonClasses;
using WindLDR.CommonDialogs;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.FBCommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManagement;
using WindLDR.Communication.WCFClientDataReceivedEventArgs;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.PLCs.Monitor;
using WindLDR.DataClasses.Serialization;
using WindLDR.DataClasses.Tags;
using WindLDR.DialogManager;
using WindLDR.EDS;
using WindLDR.EDSCatalog;
using WindLDR.Globals;
using WindLDR.Globals.dictionary;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Languages;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MonitorSimulationManager;
using WindLDR.Properties;
using WindLDR.PropertySheetManager;
using WindLDR.ScreenEntityManager;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.WebPageEditor;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        protected bool isInitializeHeight;

        private const int UPDATE_ALL = -1;

        private WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager;
        private int numberOfInputsToMonitor;
        private int numberOfOutputsToMonitor;

        protected int slotIndex;
        protected FC6AExpansionModuleList FC6AExpansionModuleList;
        protected XMLResourceManager resourceManager;

        private Node draggedNode;
        private bool cancelDragging;

        private const bool notAddListOfConfiguredModules = false;
        private List<List<IFC6AExpansionModule>> cloneListOfConfiguredModules;

        protected ConfigurationPanel[] configurationPanel;
        protected ILadder ladder;
        protected IFASforExpansionModule objFAS;
        private DelegateUpdateProjectWindow delUpdateProjectWindow;

        private bool IsHMIExistFromMonitorMode;
        private bool IsCartridgeBaseModuleExistFromMonitorMode;

        private const int dummyColumnWidth = 60;
        private const int separatorColumnWidth = 5;
        private const int HMIModuleColumnWidth = 250;
        private const int CPUColumnWidth = 350;
        private const int ModuleColumnWidth = 105;
        private const int rowSmallHeight = 50;
        /// <summary>
        /// Column names in the module list table. ModuleTypeNo holds a module's type name and
        /// ModuleType its category.
        /// </summary>
        public const string ModuleTypeDataCol = "ModuleType";
        public const string ModuleTypeNoDataCol = "ModuleTypeNo";
        public const string ModuleSubTypeDataCol = "ModuleSubType";
        /// <summary>
        /// Category strings, matched against a dragged node's Tag and against the ModuleType
        /// column.
        /// </summary>
        public const string DigitalIOModule = "Digital I/O module";
        public const string DIOInputOnly = "Input only";
        public const string DIOOutputOnly = "Output only";
        public const string DIOInputOutputMixed = "Input/Output mixed";
        public const string AnalogIOModule = "Analog I/O module";
        public const string HMIModule = "HMI module";
        public const string ConnectionModule = "Connection module";
        public const string BoosterModule = "Expansion Interface Module";
        public const string AnalogCartridge = "Analog I/O cartridge";
        public const string DigitalCartridge = "Digital I/O cartridge";
        public const string CommunicationCartridge = "Communication cartridge";
        public const string BluetoothCartridge = "Bluetooth cartridge";
        public const string CPUModule = "CPU module";
        public const string PidModule = "PID module";
        public const string CartridgeBaseModule = "Cartridge base module";
        public const string CommunicationModule = "Communication module";
        public const string TemperatureModule = "Temperature module";
        public const string SafetyRelayModule = "Safety Relay Module";

        protected bool isContextMenuIsVisible;

        private int inputSignalType;

        protected bool isCartridge1HasError;
        protected bool isCartridge2HasError;
        protected bool isCartridge3HasError;

        /// <summary>
        /// Input type codes used for cartridge inputs. Their values are fixed and are used as sizes
        /// as well as codes.
        /// </summary>
        private const int InputTypeK        = 0;
        private const int InputTypeKDecimal = 1;
        private const int InputTypeJ        = 2;
        private const int InputTypeR        = 3;
        private const int InputTypeS        = 4;
        private const int InputTypeB        = 5;
        private const int InputTypeE        = 6;
        private const int InputTypeTDecimal = 7;
        private const int InputTypeN        = 8;
        private const int InputTypePLII     = 9;
        private const int InputTypeCWRE526  = 10;
        private const int InputTypePT100Decimal = 11;
        private const int InputTypeJPT100Decimal = 12;
        private const int InputTypePT100     = 13;
        private const int InputTypeJPT100    = 14;
        private const int InputType4_20MA   = 15;
        private const int InputType0_20MA   = 16;
        private const int InputType0_1V     = 17;
        private const int InputType0_5V     = 18;
        private const int InputType1_5V     = 19;
        private const int InputType0_10V    = 20;

        /// <summary>
        /// Indices of the top-level context menu items, followed by indices of the items under the
        /// change-type submenu.
        /// </summary>
        protected const int CONTEXT_MENU_1_CONFIGURE = 0;
        protected const int CONTEXT_MENU_2_REMOVE = 1;
        protected const int CONTEXT_MENU_3_CHANGE_TYPE = 2;
        protected const int CONTEXT_MENU_4_SYSTEM = 3;
        protected const int CONTEXT_MENU_5_COPY = 4;
        protected const int CONTEXT_MENU_6_PASTE = 5;
        protected const int CONTEXT_MENU_7_HELP = 6;
        protected const int CONTEXT_MENU_3_CHANGE_TYPE_DIGITAL_IO = 0;
        protected const int CONTEXT_MENU_3_CHANGE_TYPE_ANALOG_IO = 1;
        protected const int CONTEXT_MENU_3_CHANGE_TYPE_COMMUNICATION = 2;

        private const int OFFSETNUM_CPU_AND_HMI = 2; // added HMI

        /// <summary>
        /// Length of each arrCommXxx array below. Each element starts at the default value shown in
        /// its initialiser.
        /// </summary>
        private const int COMPORT_NUM = 33;
        List<DeviceInfo> crwData;
        private IProtocol protocol = null;
        private Timer monitorTimer;

        private Rectangle? dropModuleFrame = null;

        private int modulesWidth;

        private System.ComponentModel.IContainer components;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelDigitalIOModuleIOMixed;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelHMIModule;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelExpansionModule;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelAnalogCartridge;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelCommCartridge;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelAnalogIOModule;
        private ModuleSelectionListPanel panelEx1;
        private DevComponents.AdvTree.AdvTree advTreeDIO;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.AdvTree advTreeAIO;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.AdvTree.AdvTree advTreeHMI;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.AdvTree.AdvTree advTreeBooster;
        private DevComponents.AdvTree.NodeConnector nodeConnector4;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.AdvTree.AdvTree advTreeACart;
        private DevComponents.AdvTree.NodeConnector nodeConnector5;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.AdvTree.AdvTree advTreeCCart;
        private DevComponents.AdvTree.NodeConnector nodeConnector6;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.DotNetBar.LabelX lblModuleInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        protected ModuleConfigurationPanel panelEx4;
        protected DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        protected DevComponents.DotNetBar.ButtonX btnReadModuleConn;
        protected DevComponents.DotNetBar.ButtonX btnVerify;
        protected DevComponents.DotNetBar.LabelX lblAllowableCurr24;
        protected DevComponents.DotNetBar.LabelX lblAllowableCurr5;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        protected DevComponents.DotNetBar.LabelX lblSlotInfo;
        protected DevComponents.DotNetBar.ButtonX btnConfigure;
        protected DevComponents.DotNetBar.PanelEx panelEx7;
        private DevComponents.DotNetBar.SuperTooltip supertooltip1;
        protected DevComponents.DotNetBar.LabelX lblSystemSWVersion;
        protected DevComponents.DotNetBar.LabelX lblModuleStatus;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelDigitalCartridge;
        private DevComponents.AdvTree.AdvTree advTreeDCart;
        private DevComponents.AdvTree.NodeConnector nodeConnector7;
        private DevComponents.DotNetBar.ElementStyle elementStyle7;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelCartridgeBaseModule;
        private DevComponents.AdvTree.AdvTree advTreeCartridgeBase;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelCommunicationModule;
        private DevComponents.AdvTree.AdvTree advTreeCommunicationModule;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelTemperatureModule;
        private DevComponents.AdvTree.AdvTree advTreeTemperatureModule;
        protected DevComponents.DotNetBar.ButtonX btnPreview;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelDigitalIOModuleOutputOnly;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelDigitalIOModuleInputOnly;
        private DevComponents.AdvTree.AdvTree advTreeDIOOutputOnly;
        private DevComponents.AdvTree.NodeConnector nodeConnector9;
        private DevComponents.DotNetBar.ElementStyle elementStyle9;
        private DevComponents.AdvTree.AdvTree advTreeDIOInputOnly;
        private DevComponents.AdvTree.NodeConnector nodeConnector8;
        private DevComponents.DotNetBar.ElementStyle elementStyle8;
        protected DevComponents.DotNetBar.LabelX lblLateralDimension;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitterVertical;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitterHorizontal2;
        private System.Windows.Forms.FlowLayoutPanel panelModuleInfo;
        private UctrlConfigurationValidationOfExpansionModules uctrlConfigurationValidationOfExpansionModules;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelSafetyRelayModule;
        private DevComponents.AdvTree.AdvTree advTreeSafetyRelayModule;
        private DevComponents.AdvTree.NodeConnector nodeConnector10;
        private DevComponents.DotNetBar.ElementStyle elementStyle10;

        private readonly bool DISABLE_SHOW_MSG_BOX;

        protected Dictionary<IMonitorOperand, bool> readDeviceList = new Dictionary<IMonitorOperand, bool>();
        private List<DevComponents.DotNetBar.PanelEx> currentValuePanels = new List<DevComponents.DotNetBar.PanelEx>();
        private List<System.Windows.Forms.Label> currentValueLabels = new List<System.Windows.Forms.Label>();
        protected string monitoredModule = string.Empty;
        protected List<List<IFC6AExpansionModule>> listOfConfiguredModules = new List<List<IFC6AExpansionModule>>();
        private int clone_mlp_moduleLineNum = 1;
        /// <summary>
        /// One entry per cartridge slot, indexed by slot number minus one, with null for an empty
        /// slot.
        /// </summary>
        protected List<IFC6AExpansionModule> listOfConfiguredCartriges = new List<IFC6AExpansionModule>();
        protected FC6AExpansionModulesInfo fc6aExpansionModulesInfo = new FC6AExpansionModulesInfo();
        protected int backupMonitorSelectedCellIndex = ConfigurationPanel.NON_SELECT_INDEX;
        protected int backupMonitorLineIndex = NON_SELECTED;
        protected int backupMonitorSelectedSlot = NON_SELECTED;
        protected int _mlp_moduleLineNum = 1;
        protected TableLayoutPanel _multipleLinesPanel = new TableLayoutPanel();
        protected int _mlp_selectRow = MULTILINEPANEL_CPUROW;
        private int _dragLineIndex = NON_SELECTED;
        private int _dragPanelIndex = ConfigurationPanel.NON_SELECT_INDEX;
        private List<int> ModuleNumFromMonitorMode = new List<int>();
        private int SlaveModuleMax = 10;
        protected string MsgBoxTitleName = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
        protected CartridgeSlotPanel cartridgeSlot1Panel = new CartridgeSlotPanel();
        protected CartridgeSlotPanel cartridgeSlot2Panel = new CartridgeSlotPanel();
        protected CartridgeSlotPanel cartridgeSlot3Panel = new CartridgeSlotPanel();
        /// <summary>
        /// 1, 2 or 3 for the selected cartridge slot, -1 when no slot is selected.
        /// </summary>
        protected int selectedSlot = -1;
        private byte[] arrCommSelectInput = Enumerable.Repeat<byte>(0, COMPORT_NUM).ToArray();
        private byte[] arrCommTimeOver = Enumerable.Repeat<byte>(50, COMPORT_NUM).ToArray();
        private byte[] arrCommFormat = Enumerable.Repeat<byte>(23, COMPORT_NUM).ToArray();
        private byte[] arrCommMode = Enumerable.Repeat<byte>(0, COMPORT_NUM).ToArray();
        private byte[] arrCommDevice = Enumerable.Repeat<byte>(0, COMPORT_NUM).ToArray();
        private List<List<PLCSlotInfo>> slotInfoFromPLC = new List<List<PLCSlotInfo>>();
        private List<PLCSlotInfo> ifInfoFromPLC = new List<PLCSlotInfo>();
        private List<PLCSlotInfo> cartridgeInfoFromPLC = new List<PLCSlotInfo>();
        private PLCSlotInfo hmiInfoFromPLC = new PLCSlotInfo();
        private readonly string NON_MESSAGE = string.Empty;
        private readonly int MAX_NUMBER_OF_EXPANSION_MODULE = 63;
        private readonly bool ENABLE_SHOW_MSG_BOX = true;

        /// <summary>
        /// Only builds the controls. ladder, objFAS and resourceManager stay unset, so the ladder
        /// constructor is the one that gives a working editor.
        /// </summary>
        public ExpansionModuleEditor()
        {
            InitializeComponent();
        }

        public ExpansionModuleEditor(ILadder ladder)
        {
            this.DiagramID = -2;
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together give
            // double-buffered painting. ResizeRedraw repaints the whole control on resize.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            this.ladder = ladder;
            // The function area settings of the PLC must implement IFASforExpansionModule,
            // otherwise this cast throws.
            this.objFAS = (IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings();
            this.resourceManager = XMLResourceManager.Default;
            InitializeModuleConfigurationList();

            // The validation control is initialised only for PLC types that support it and is
            // hidden otherwise.
            if (PLCTypeDependentFunctionality.Instance.SupportsConfigurationValidationOfExpansionModules())
                uctrlConfigurationValidationOfExpansionModules.InitializeControl(objFAS);
            else
                uctrlConfigurationValidationOfExpansionModules.Visible = false;
            // Bound once here and invoked after each change, to update the project window.
            delUpdateProjectWindow = new DelegateUpdateProjectWindow(MainController.Instance.UpdateProjectWindowForFC6AExpansionModule);
        }       

        private void cartridgeSlotPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Copy lets the drop through to DragDrop. None refuses it, so DragDrop is not raised
            // for this panel.
            if (IsDropModule((Panel)sender, System.Windows.Forms.Cursor.Position, ((Node)e.Data.GetData(typeof(Node))).Name))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void cartridgeSlotPanel_DragDrop(object sender, DragEventArgs e)
        {
            this.Cursor = Cursors.Default;

            int nSelected = -1;
            // Drops are applied only in edit mode. In other modes the drop is ignored apart from
            // resetting the cursor.
            if (e.Data.GetDataPresent(typeof(Node)) && MainController.mainForm.EditorMode == EnumEditorMode.MODE_EDIT)
            {
                Node node = (Node)e.Data.GetData(typeof(Node));
                // Tag holds the category string compared with the cartridge constants, while Name
                // holds the concrete module type stored in the cartridge and its default settings.
                string moduleTypeNo = node.Tag.ToString();

                bool isChangedFromDefault = false;
                CartridgeSlotPanel csp = (CartridgeSlotPanel)sender;

                if (moduleTypeNo == ExpansionModuleEditor.AnalogCartridge
                    || moduleTypeNo == ExpansionModuleEditor.DigitalCartridge
                    || moduleTypeNo == ExpansionModuleEditor.CommunicationCartridge
                    || moduleTypeNo == ExpansionModuleEditor.BluetoothCartridge)
                {
                    // Slot 1 accepts a drop when the PLC type has the slot built in or when a
                    // cartridge base module is configured.
                    if (FC6AExpansionModulesInfo.IsCartridgeSlotSupported(GlobalFunctions.PLCType) ||
                        fc6aExpansionModulesInfo.IsExistCartridgeBaseModule())
                    {
                        if (csp.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1)
                        {
                            // listOfConfiguredCartriges is indexed by slot number minus one (slot
                            // 1 is index 0), so it must already hold three entries; null means the
                            // slot is empty.
                            if (listOfConfiguredCartriges[0] == null)
                            {
                                // Every cartridge kind, digital, communication and Bluetooth
                                // included, is stored as FC6AAnalogCartridgeModule. The kind is
                                // told apart later by looking up its type name in the module list
                                // table.
                                listOfConfiguredCartriges[0] = new FC6AAnalogCartridgeModule(node.Name);
                                objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(node.Name);
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 1;
                            }
                            else if (listOfConfiguredCartriges[0].FC6AExpansionModuleType == node.Name)
                            { /* no replcement occured*/ }
                            else
                            {
                                if (DialogResult.Yes == MessageBox.Show(
                                    resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"),
                                    MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    listOfConfiguredCartriges[0] = new FC6AAnalogCartridgeModule(node.Name);
                                    objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(node.Name);
                                }
                                // Set whether or not the user answered Yes, so declining still
                                // selects slot 1 and runs the refresh below with the old cartridge
                                // kept.
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 1;
                            }
                        }
                    }
                    if (FC6AExpansionModulesInfo.IsCartridgeSlot2Supported(GlobalFunctions.PLCType) ||
                        fc6aExpansionModulesInfo.IsExistCartridgeBaseModule())
                    {
                        if (csp.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2)
                        {
                            if (listOfConfiguredCartriges[1] == null)
                            {
                                listOfConfiguredCartriges[1] = new FC6AAnalogCartridgeModule(node.Name);
                                objFAS.AnalogCartridgesSettings2 = objFAS.InitialiseDefaultCartridgeValues(node.Name);
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 2;
                            }
                            else if (listOfConfiguredCartriges[1].FC6AExpansionModuleType == node.Name)
                            { /* no replcement occured*/ }
                            else
                            {
                                if (DialogResult.Yes == MessageBox.Show(
                                    resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"),
                                    MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    listOfConfiguredCartriges[1] = new FC6AAnalogCartridgeModule(node.Name);
                                    objFAS.AnalogCartridgesSettings2 = objFAS.InitialiseDefaultCartridgeValues(node.Name);
                                }
                                // Same as slot 1: set on Yes or No, so declining still selects
                                // slot 2 and refreshes.
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 2;
                            }
                        }
                    }
                    // Slot 3 belongs to the HMI module, so it is gated on HMI support rather than
                    // on the cartridge base module.
                    if (FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC())
                    {
                        if (csp.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3)
                        {
                            // && binds tighter than ||, so this reads as (communication cartridge
                            // not droppable on the HMI slot and this is a communication cartridge)
                            // or (Bluetooth cartridge not droppable and this is a Bluetooth
                            // cartridge). Other cartridge kinds never reach the error branch.
                            if (!DroppableOnHMICartridgeSlot(CartridgeSlotPanel.CartridgeTypeEnum.CommunicationCartridge)
                                        && (node.Tag.ToString() == CommunicationCartridge)
                                        || !DroppableOnHMICartridgeSlot(CartridgeSlotPanel.CartridgeTypeEnum.BluetoothCartridge)
                                        && (node.Tag.ToString() == BluetoothCartridge))
                            {
                                MessageBox.Show(
                                    resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_03", "Communication cartridge cannot  be attached on HMI module."),
                                    MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Set even though nothing was placed, so slot 3 still becomes
                                // selected and the refresh below runs with the existing cartridge
                                // unchanged.
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 3;
                            }
                            else if (listOfConfiguredCartriges[2] == null)
                            {
                                listOfConfiguredCartriges[2] = new FC6AAnalogCartridgeModule(node.Name);
                                objFAS.AnalogCartridgesSettings3 = objFAS.InitialiseDefaultCartridgeValues(node.Name);
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 3;
                            }
                            else if (listOfConfiguredCartriges[2].FC6AExpansionModuleType == node.Name)
                            { /* no replcement occured*/ }
                            else
                            {
                                if (DialogResult.Yes == MessageBox.Show(
                                    resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"),
                                    MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    listOfConfiguredCartriges[2] = new FC6AAnalogCartridgeModule(node.Name);
                                    objFAS.AnalogCartridgesSettings3 = objFAS.InitialiseDefaultCartridgeValues(node.Name);
                                }
                                // Same as slots 1 and 2: set on Yes or No, so declining still
                                // selects slot 3 and refreshes.
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 3;
                            }
                        }
                    }
                }

                if (isChangedFromDefault)
                {
                    // Runs once for whichever slot changed, writing the cartridge list and
                    // settings set above into the function area data before the views are rebuilt.
                    objFAS.WriteFC6AAnalogCartridgeToFASData();

                    UpdateModuleConfigurationDisplay(ExpansionModuleEditor.ConfPanelLineCPU);
                    // Reassigned after the layout refresh so the slot that received the drop is
                    // the selected one for the calls that follow.
                    selectedSlot = nSelected;
                    if (selectedSlot != -1)
                    {
                        // Module panels are deselected so that only the cartridge slot shows as
                        // selected.
                        SetConfigurationPanelAllNonSelected();
                    }
                    UpdateCartridgeConfigurationDisplay(true, true);
                    ShowParameterDataForSelectedCartridge();
                    UpdateCurrentConsumedInfo();

                    // Updates the project tree, then marks the project as changed.
                    delUpdateProjectWindow();
                    SetIsModifiedForExpansionModuleEditor();
                }
            }
        }

        private void cartridgeSlotPanel_DragOver(object sender, DragEventArgs e)
        {
            // Only cartridges get the highlight. DragLeave resets the border type, but not its
            // width or colour.
            if (FC6AExpansionModulesInfo.IsCartridge(((Node)e.Data.GetData(typeof(Node))).Name))
            {
                // The highlight border scales with the editor zoom. At zoom 2.0 the width is 6. At
                // zoom 0.3 it is 0.9, which truncates to 0 and is raised to 1 so the border stays
                // visible.
                int borderSize = (int)(3f * WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
                if (borderSize < 1)
                {
                    borderSize = 1;
                }
                ((CartridgeSlotPanel)sender).Style.BorderWidth = borderSize;
                ((CartridgeSlotPanel)sender).Style.Border = DevComponents.DotNetBar.eBorderType.Raised;
                ((CartridgeSlotPanel)sender).Style.BorderColor.Color = Color.Aqua;
            }
        }

        private void cartridgeSlotPanel_DragLeave(object sender, EventArgs e)
        {
            ((CartridgeSlotPanel)sender).Style.Border = DevComponents.DotNetBar.eBorderType.None;
        }

        /// <summary>
        /// Maps the panel to a 1-based slot number, with -1 for an unknown slot. Without a slot,
        /// the parameter panel is cleared instead of filled.
        /// </summary>
        private void cartridgeSlotPanel_MouseDown(object sender, MouseEventArgs e)
        {
            switch (((CartridgeSlotPanel)sender).CartridgeSlotNo)
            {
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1:
                    selectedSlot = 1;
                    break;
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2:
                    selectedSlot = 2;
                    break;
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3:
                    selectedSlot = 3;
                    break;
                default:
                    selectedSlot = -1;
                    break;
            }
            SelectCartridgeSlot();
            if (selectedSlot != -1)
            {
                this.SetConfigurationPanelAllNonSelected();
                ShowParameterDataForSelectedCartridge();
            }
            else
            {
                ReleaseResouceForPanelEX(panelEx7);
            }
        }

        /// <summary>
        /// Selects the slot like MouseDown, then opens the settings for the cartridge in it, in
        /// edit mode only. An empty slot just stays selected.
        /// </summary>
        private void cartridgeSlotPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (((CartridgeSlotPanel)sender).CartridgeSlotNo)
            {
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1:
                    selectedSlot = 1;
                    break;
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2:
                    selectedSlot = 2;
                    break;
                case CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3:
                    selectedSlot = 3;
                    break;
                default:
                    selectedSlot = -1;
                    break;
            }
            SelectCartridgeSlot();
            if (selectedSlot != -1)
            {
                this.SetConfigurationPanelAllNonSelected();
                // selectedSlot is 1-based here (1 to 3), so subtract one to get the list index.
                IFC6AExpansionModule expansionModule = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[selectedSlot - 1];
                if (expansionModule != null && MainController.mainForm.EditorMode == EnumEditorMode.MODE_EDIT)
                {
                    // Find the datarow for the relevant module.
                    DataRow[] rows = FC6AExpansionModuleList.Tables[0].Select(
                            String.Format("{0} Like '{1}'", ExpansionModuleEditor.ModuleTypeNoDataCol,
                                expansionModule.FC6AExpansionModuleType));
                    string moduleType = string.Empty;
                    if (rows.Length > 0)
                    {
                        moduleType = ((FC6AExpansionModuleList.ModuleRow)rows[0]).ModuleType;
                    }
                    if (moduleType != string.Empty)
                    {
                        if (moduleType == ExpansionModuleEditor.CommunicationCartridge)
                        {
                            // A communication cartridge is configured on the communication tab of
                            // the function area settings, not in a per-slot dialog.
                            MainController.Instance.ShowFASDialog(FASTab.FASCommunication);
						}    
                        else if (moduleType == ExpansionModuleEditor.BluetoothCartridge)
                        {
                            MainController.Instance.ShowBluetoothCommunicationCartridgeSettings(selectedSlot - 1);
                        }
                        else if (moduleType == ExpansionModuleEditor.DigitalCartridge)
                        {
                            // Shows the tag editor at the cartridge's start address before the
                            // modal settings dialog opens.
                            MainController.mainForm.ShowTCEFromFC6AExpansionEditor(GetStartAddressForDigitalIOCartridge(selectedSlot));
                            DialogResult dr = this.ShowDIOCartridgesSettingsDialog(selectedSlot, this.ladder);
                            if (dr == DialogResult.OK)
                            {
                                // Settings are written back only on OK.
                                objFAS.WriteFC6AAnalogCartridgeToFASData();
                            }
                        }
                        else
                        {
                            // Sized by InputType0_20MA, giving 16 zero-filled bytes handed to the
                            // dialog.
                            byte[] tinArr = new byte[ExpansionModuleEditor.InputType0_20MA];

                            FC6AAnalogCartridgeConfigurationDialog dlg = new FC6AAnalogCartridgeConfigurationDialog(ladder, expansionModule.FC6AExpansionModuleType, selectedSlot, tinArr);
                            DialogResult dr = dlg.ShowDialog(this);

                            if (dr == DialogResult.OK)
                            {
                                objFAS.WriteFC6AAnalogCartridgeToFASData();
                            }
                            else
                            {
                                // A cancelled analog dialog returns without refreshing the
                                // parameter panel. The other branches fall through to the refresh
                                // whatever their dialog returned.
                                return;
                            }
                        }

                        ShowParameterDataForSelectedCartridge();
                    }
                }
            }
            else
            {
                ReleaseResouceForPanelEX(panelEx7);
            }
        }

        /// <summary>
        /// Hit-tests a screen point against slots 1, 2 and 3 in that order, and the first slot
        /// containing it decides. Dropping a cartridge back onto its own panel is refused. Slot 3
        /// also requires the cartridge type to be allowed on the HMI module. When no slot is hit,
        /// the result is false with UnknownSlog.
        /// </summary>
        private void GetDragDropInfoForCartridge(CartridgeSlotPanel cartridge, Point mousePoint, out bool isDropOK, out CartridgeSlotPanel.CartridgeSlotNoEnum dropSlotNo)
        {
            isDropOK = false;
            dropSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.UnknownSlog;

            // PointToClient converts from screen coordinates, so mousePoint must be in screen
            // coordinates, such as Cursor.Position.
            if (this.cartridgeSlot1Panel.ClientRectangle.Contains(this.cartridgeSlot1Panel.PointToClient(mousePoint)))
            {
                if (!object.Equals(cartridge, this.cartridgeSlot1Panel))
                {
                    isDropOK = true;
                    dropSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1;
                }
            }
            else if (this.cartridgeSlot2Panel.ClientRectangle.Contains(this.cartridgeSlot2Panel.PointToClient(mousePoint)))
            {
                if (!object.Equals(cartridge, this.cartridgeSlot2Panel))
                {
                    isDropOK = true;
                    dropSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo2;
                }
            }
            else if (this.cartridgeSlot3Panel.ClientRectangle.Contains(this.cartridgeSlot3Panel.PointToClient(mousePoint)))
            {
                if (!object.Equals(cartridge, this.cartridgeSlot3Panel) && DroppableOnHMICartridgeSlot(cartridge.CartridgeType))
                {
                    isDropOK = true;
                    dropSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3;
                }
            }
        }
    }
}
