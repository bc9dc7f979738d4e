/*
 * Implements a drag-and-drop editor for the expansion modules and plug-in cartridges of a PLC
 * project. The configuration is held in listOfConfiguredModules (one inner list per module line)
 * and listOfConfiguredCartriges (one entry per cartridge slot, null when empty). Cartridge
 * settings live as byte arrays in objFAS and are stored with WriteFC6AAnalogCartridgeToFASData.
 * After most edits the code redraws through UpdateModuleConfigurationDisplay or
 * UpdateCartridgeConfigurationDisplay, then calls delUpdateProjectWindow. Outside edit mode,
 * selecting a cartridge registers data registers for monitoring and builds a parameter table in
 * panelEx7. The help topic and the context menu both depend on whether a module column or a
 * cartridge slot (selectedSlot) is selected.
 */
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
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MonitorSimulationManager;
using WindLDR.ScreenEntityManager;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Interfaces;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        protected bool isInitializeHeight;

        private const int UPDATE_ALL = -1;

        private WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager;
        private int numberOfInputsToMonitor;
        private int numberOfOutputsToMonitor;

        /// <summary>
        /// Zero-based cartridge index, set to selectedSlot - 1 whenever cartridge parameters are
        /// shown; it offsets the monitored register numbers.
        /// </summary>
        protected int slotIndex;
        /// <summary>
        /// Typed data set of known modules: its first table is queried by the ModuleTypeNo column
        /// to find a type code's category string (ModuleType).
        /// </summary>
        protected FC6AExpansionModuleList FC6AExpansionModuleList;
        /// <summary>
        /// Assigned XMLResourceManager.Default by the ladder constructor; every GetMLString call
        /// passes a key plus fallback text, so menus and messages still have English text when a
        /// key is missing.
        /// </summary>
        protected XMLResourceManager resourceManager;

        private Node draggedNode;
        private bool cancelDragging;

        private const bool notAddListOfConfiguredModules = false;
        private List<List<IFC6AExpansionModule>> cloneListOfConfiguredModules;

        /// <summary>
        /// One panel per module line, indexed by module line number (a table row is converted with
        /// ConversionFromRowNumToModuleLine before indexing); ConfPanelLineCPU is the line that
        /// holds the HMI and CPU entries.
        /// </summary>
        protected ConfigurationPanel[] configurationPanel;
        /// <summary>
        /// Source of the PLC and its function area settings, and of
        /// FC6AExpansionModulesInfo.FC6AAnalogCartridgeList, which the slot double-click and the
        /// parameter display read by slotNo - 1.
        /// </summary>
        protected ILadder ladder;
        /// <summary>
        /// Function area settings seen through the expansion-module interface; it holds
        /// AnalogCartridgesSettings1..3 for slots 1..3 and the Bluetooth settings per slot, and
        /// changes to them are followed by WriteFC6AAnalogCartridgeToFASData.
        /// </summary>
        protected IFASforExpansionModule objFAS;
        /// <summary>
        /// Bound in the ladder constructor to MainController's project-window refresh for expansion
        /// modules; it is called after each successful cartridge drop and at the end of every
        /// module redraw.
        /// </summary>
        private DelegateUpdateProjectWindow delUpdateProjectWindow;

        /// <summary>
        /// Set from monitor data; when true while no HMI (or no cartridge base module, for the next
        /// flag) is configured, the redraw inserts a dummy column so the display matches what the
        /// PLC reports.
        /// </summary>
        private bool IsHMIExistFromMonitorMode;
        private bool IsCartridgeBaseModuleExistFromMonitorMode;

        private const int dummyColumnWidth = 60;
        private const int separatorColumnWidth = 5;
        private const int HMIModuleColumnWidth = 250;
        private const int CPUColumnWidth = 350;
        private const int ModuleColumnWidth = 105;
        private const int rowSmallHeight = 50;
        /// <summary>
        /// Column names of the module table; ModuleTypeNoDataCol holds the type code that matches a
        /// tree node's Name and a module's FC6AExpansionModuleType.
        /// </summary>
        public const string ModuleTypeDataCol = "ModuleType";
        public const string ModuleTypeNoDataCol = "ModuleTypeNo";
        public const string ModuleSubTypeDataCol = "ModuleSubType";
        /// <summary>
        /// Category strings: a tree node's Tag holds one of them, the module table's ModuleType
        /// column holds them, and several are also passed as fallback menu text.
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
        /// Input type numbers; InputType0_20MA (16) also sizes the byte buffers handed to the
        /// analog cartridge dialog and used by the parameter table.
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
        /// Positions of the top-level items in the menu built by InitializeModuleContextMenu, which
        /// adds Configure, Remove, Change Type, Update System Software, Copy, Paste and Help in
        /// this order.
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
        /// Length, 33, of each of the five arrComm byte arrays, which Enumerable.Repeat fills with
        /// a fixed starting value.
        /// </summary>
        private const int COMPORT_NUM = 33;
        List<DeviceInfo> crwData;
        private IProtocol protocol = null;
        private Timer monitorTimer;

        private Rectangle? dropModuleFrame = null;

        /// <summary>
        /// Widest line width found during the last redraw, in zoomed pixels; it decides the width
        /// of _multipleLinesPanel and of every configuration panel.
        /// </summary>
        private int modulesWidth;

        private System.ComponentModel.IContainer components;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelDigitalIOModuleIOMixed;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelHMIModule;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelExpansionModule;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelAnalogCartridge;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelCommCartridge;
        protected DevComponents.DotNetBar.ExpandablePanel exPanelAnalogIOModule;
        private ModuleSelectionListPanel panelEx1;
        /// <summary>
        /// Category trees shown in the selection list; their top-level nodes also supply the
        /// entries of the Change Type submenus, with node.Text as the item text.
        /// </summary>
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

        /// <summary>
        /// Operands to be monitored, filled with two data registers each time a cartridge's
        /// parameters are shown outside design mode and registered afterwards by
        /// RegisterMonitoredDeviceList.
        /// </summary>
        protected Dictionary<IMonitorOperand, bool> readDeviceList = new Dictionary<IMonitorOperand, bool>();
        private List<DevComponents.DotNetBar.PanelEx> currentValuePanels = new List<DevComponents.DotNetBar.PanelEx>();
        private List<System.Windows.Forms.Label> currentValueLabels = new List<System.Windows.Forms.Label>();
        /// <summary>
        /// Category string of the cartridge currently shown outside design mode (Bluetooth or
        /// analog cartridge), set while its parameters are displayed.
        /// </summary>
        protected string monitoredModule = string.Empty;
        /// <summary>
        /// Outer index is the module line. On the CPU line, index 0 has an empty type when no HMI
        /// module is configured; slot 3 display and the monitor-mode dummy column both test that
        /// entry.
        /// </summary>
        protected List<List<IFC6AExpansionModule>> listOfConfiguredModules = new List<List<IFC6AExpansionModule>>();
        private int clone_mlp_moduleLineNum = 1;
        /// <summary>
        /// Three entries for cartridge slots 1..3, addressed by slot number minus one; null marks
        /// an empty slot and is what DeleteCartridgeData leaves behind.
        /// </summary>
        protected List<IFC6AExpansionModule> listOfConfiguredCartriges = new List<IFC6AExpansionModule>();
        /// <summary>
        /// Instance queried during drops and redraws for whether a cartridge base module is
        /// configured (which also enables slots 1 and 2) and which columns are booster modules.
        /// </summary>
        protected FC6AExpansionModulesInfo fc6aExpansionModulesInfo = new FC6AExpansionModulesInfo();
        protected int backupMonitorSelectedCellIndex = ConfigurationPanel.NON_SELECT_INDEX;
        protected int backupMonitorLineIndex = NON_SELECTED;
        protected int backupMonitorSelectedSlot = NON_SELECTED;
        /// <summary>
        /// Number of module lines shown; it sets the panel height and bounds the loop that clears
        /// selection outside edit mode.
        /// </summary>
        protected int _mlp_moduleLineNum = 1;
        /// <summary>
        /// Table holding the module lines; its odd rows carry a margin panel in column 0 and a
        /// glyph panel in column 1, which ExpandLineMarginArea stretches.
        /// </summary>
        protected TableLayoutPanel _multipleLinesPanel = new TableLayoutPanel();
        /// <summary>
        /// Table row of the current selection, not a module line; it is converted before it is used
        /// as an index into configurationPanel.
        /// </summary>
        protected int _mlp_selectRow = MULTILINEPANEL_CPUROW;
        private int _dragLineIndex = NON_SELECTED;
        private int _dragPanelIndex = ConfigurationPanel.NON_SELECT_INDEX;
        /// <summary>
        /// Module counts per line reported in monitor mode; the redraw adds a dummy column for each
        /// reported module beyond the configured ones.
        /// </summary>
        private List<int> ModuleNumFromMonitorMode = new List<int>();
        private int SlaveModuleMax = 10;
        protected string MsgBoxTitleName = XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
        /// <summary>
        /// The three slot panels are placed on panelEx4 with the CPU line; a redraw of only the CPU
        /// line removes them from panelEx4 first.
        /// </summary>
        protected CartridgeSlotPanel cartridgeSlot1Panel = new CartridgeSlotPanel();
        protected CartridgeSlotPanel cartridgeSlot2Panel = new CartridgeSlotPanel();
        protected CartridgeSlotPanel cartridgeSlot3Panel = new CartridgeSlotPanel();
        /// <summary>
        /// 1, 2 or 3 when a cartridge slot is selected, -1 when selection is on a module column;
        /// Remove, Change Type, help and the parameter display all branch on it.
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
        /// Builds only the designer controls; ladder, objFAS, resourceManager and
        /// delUpdateProjectWindow stay null, so the editing paths need the ladder constructor.
        /// </summary>
        public ExpansionModuleEditor()
        {
            InitializeComponent();
        }

        public ExpansionModuleEditor(ILadder ladder)
        {
            this.DiagramID = -2;
            // ResizeRedraw repaints the whole control on resize, and UserPaint with
            // AllPaintingInWmPaint and OptimizedDoubleBuffer makes painting go through an
            // off-screen buffer, avoiding flicker when many module images are redrawn.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // ladder and objFAS are assigned before InitializeModuleConfigurationList and before
            // the validation control receives objFAS.
            this.ladder = ladder;
            // The cast throws InvalidCastException if the PLC's settings object does not implement
            // IFASforExpansionModule.
            this.objFAS = (IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings();
            this.resourceManager = XMLResourceManager.Default;
            InitializeModuleConfigurationList();

            // The validation control is only initialised for PLC types that support it; otherwise
            // it is hidden and never receives objFAS.
            if (PLCTypeDependentFunctionality.Instance.SupportsConfigurationValidationOfExpansionModules())
                uctrlConfigurationValidationOfExpansionModules.InitializeControl(objFAS);
            else
                uctrlConfigurationValidationOfExpansionModules.Visible = false;
            delUpdateProjectWindow = new DelegateUpdateProjectWindow(MainController.Instance.UpdateProjectWindowForFC6AExpansionModule);
        }       

        private void cartridgeSlotPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only a tree Node that IsDropModule allows at the current screen cursor
            // position; Copy leaves the node in its source tree.
            if (e.Data.GetDataPresent(typeof(Node)) && IsDropModule((Panel)sender, System.Windows.Forms.Cursor.Position, ((Node)e.Data.GetData(typeof(Node))).Name))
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

            // Slot number that received the drop, or -1; it is restored into selectedSlot after
            // the redraw below.
            int nSelected = -1;
            // Drops are ignored outside edit mode, so monitoring never changes the configuration.
            if (e.Data.GetDataPresent(typeof(Node)) && MainController.mainForm.EditorMode == EnumEditorMode.MODE_EDIT)
            {
                Node node = (Node)e.Data.GetData(typeof(Node));
                // The node's Tag carries the category string and its Name carries the type code,
                // which becomes the module type and selects the default settings.
                string moduleTypeNo = node.Tag.ToString();

                bool isChangedFromDefault = false;
                CartridgeSlotPanel csp = (CartridgeSlotPanel)sender;

                // Only the four cartridge categories are handled; any other node dropped on a slot
                // changes nothing.
                if (moduleTypeNo == ExpansionModuleEditor.AnalogCartridge
                    || moduleTypeNo == ExpansionModuleEditor.DigitalCartridge
                    || moduleTypeNo == ExpansionModuleEditor.CommunicationCartridge
                    || moduleTypeNo == ExpansionModuleEditor.BluetoothCartridge)
                {
                    // Slot 1 accepts a cartridge when the PLC type has that slot or a cartridge
                    // base module is configured; slot 2 has the same rule with its own PLC check.
                    if (FC6AExpansionModulesInfo.IsCartridgeSlotSupported(GlobalFunctions.PLCType) ||
                        fc6aExpansionModulesInfo.IsExistCartridgeBaseModule())
                    {
                        if (csp.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo1)
                        {
                            // Empty slot: store the new cartridge, reset the slot's settings bytes
                            // to the defaults for its type code, and mark the slot for refresh.
                            if (listOfConfiguredCartriges[0] == null)
                            {
                                listOfConfiguredCartriges[0] = new FC6AAnalogCartridgeModule(node.Name);
                                objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(node.Name);
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 1;
                            }
                            else if (listOfConfiguredCartriges[0].FC6AExpansionModuleType == node.Name)
                            { /* no replcement occured*/ }
                            else
                            {
                                // Different type: only a Yes answer replaces the module and its
                                // settings; with No the old cartridge stays, yet the slot is still
                                // selected and refreshed.
                                if (DialogResult.Yes == MessageBox.Show(
                                    resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIRM_REPLACE_0", "Existing modules are replaced and the settings will be lost. OK to continue?"),
                                    MsgBoxTitleName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    listOfConfiguredCartriges[0] = new FC6AAnalogCartridgeModule(node.Name);
                                    objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(node.Name);
                                }
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 1;
                            }
                        }
                    }
                    // Slot 2 follows the same three cases as slot 1, storing its settings in
                    // AnalogCartridgesSettings2.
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
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 2;
                            }
                        }
                    }
                    // Slot 3 exists only for PLCs that support the HMI module, and it adds a check
                    // on which cartridge kinds it accepts.
                    if (FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC())
                    {
                        if (csp.CartridgeSlotNo == CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3)
                        {
                            // && binds tighter than ||, so this reads (communication not allowed
                            // and node is a communication cartridge) or (Bluetooth not allowed and
                            // node is a Bluetooth cartridge); dropping an analog cartridge never
                            // matches.
                            if (!DroppableOnHMICartridgeSlot(CartridgeSlotPanel.CartridgeTypeEnum.CommunicationCartridge)
                                        && (node.Tag.ToString() == CommunicationCartridge)
                                        || !DroppableOnHMICartridgeSlot(CartridgeSlotPanel.CartridgeTypeEnum.BluetoothCartridge)
                                        && (node.Tag.ToString() == BluetoothCartridge))
                            {
                                MessageBox.Show(
                                    resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_03", "Communication cartridge cannot  be attached on HMI module."),
                                    MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // After the error nothing is stored in slot 3, but the slot is
                                // still selected and the refresh below runs.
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
                                isChangedFromDefault = true;
                                nSelected = selectedSlot = 3;
                            }
                        }
                    }
                }

                // isChangedFromDefault is only set together with nSelected, so inside this block
                // the drop target is slot 1, 2 or 3.
                if (isChangedFromDefault)
                {
                    // Settings are written to FAS data before the redraw, so the displays below
                    // read the new values.
                    objFAS.WriteFC6AAnalogCartridgeToFASData();

                    // Redraws just the CPU line, which also rebuilds the cartridge slot panels;
                    // that redraw can set selectedSlot to -1, so the drop target is restored right
                    // after.
                    UpdateModuleConfigurationDisplay(ExpansionModuleEditor.ConfPanelLineCPU);
                    selectedSlot = nSelected;
                    if (selectedSlot != -1)
                    {
                        // Clears the module column selection so that only the slot appears
                        // selected.
                        SetConfigurationPanelAllNonSelected();
                    }
                    UpdateCartridgeConfigurationDisplay(true, true);
                    // Needs selectedSlot in 1..3 because it indexes the cartridge list with
                    // selectedSlot - 1.
                    ShowParameterDataForSelectedCartridge();
                    UpdateCurrentConsumedInfo();

                    delUpdateProjectWindow();
                    SetIsModifiedForExpansionModuleEditor();
                }
            }
        }

        private void cartridgeSlotPanel_DragOver(object sender, DragEventArgs e)
        {
            // Highlights any cartridge being dragged over a slot, whether or not DragEnter allowed
            // the drop.
            if (e.Data.GetDataPresent(typeof(Node)) && FC6AExpansionModulesInfo.IsCartridge(((Node)e.Data.GetData(typeof(Node))).Name))
            {
                // Border width scales with the editor zoom but never goes below one pixel: zoom
                // 0.25 gives (int)0.75 = 0, which is raised to 1; zoom 2 gives 6.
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

        /// <summary>
        /// Only the border type is reset; width and colour keep their drag values until the next
        /// DragOver sets them again.
        /// </summary>
        private void cartridgeSlotPanel_DragLeave(object sender, EventArgs e)
        {
            ((CartridgeSlotPanel)sender).Style.Border = DevComponents.DotNetBar.eBorderType.None;
        }

        private void cartridgeSlotPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Maps the slot panel to slot number 1..3; any other enum value clears the slot
            // selection.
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
            // With a slot chosen, module columns are deselected and the slot's parameters are
            // shown; otherwise the parameter area panelEx7 is released.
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
        /// Selects the slot like a single click, then, in edit mode, opens the settings dialog that
        /// matches the cartridge category.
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
                // Reads the cartridge from the ladder's list rather than from
                // listOfConfiguredCartriges, indexed by slot number minus one.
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
                            // Communication cartridges are edited on the communication tab of the
                            // function area settings dialog.
                            MainController.Instance.ShowFASDialog(FASTab.FASCommunication);
						}    
                        else if (moduleType == ExpansionModuleEditor.BluetoothCartridge)
                        {
                            // The Bluetooth settings dialog takes the zero-based slot index.
                            MainController.Instance.ShowBluetoothCommunicationCartridgeSettings(selectedSlot - 1);
                        }
                        else if (moduleType == ExpansionModuleEditor.DigitalCartridge)
                        {
                            // The TCE view is positioned at the slot's digital I/O start address
                            // before the dialog opens; settings are written to FAS data only on
                            // OK.
                            MainController.mainForm.ShowTCEFromFC6AExpansionEditor(GetStartAddressForDigitalIOCartridge(selectedSlot));
                            DialogResult dr = ShowDIOCartridgesSettingsDialog(selectedSlot, this.ladder);
                            if (dr == DialogResult.OK)
                            {
                                objFAS.WriteFC6AAnalogCartridgeToFASData();
                            }
                        }
                        else
                        {
                            // Any other category is treated as an analog cartridge; the dialog
                            // receives a 16-byte buffer (InputType0_20MA) along with the ladder,
                            // type code and slot.
                            byte[] tinArr = new byte[ExpansionModuleEditor.InputType0_20MA];

                            FC6AAnalogCartridgeConfigurationDialog dlg = new FC6AAnalogCartridgeConfigurationDialog(ladder, expansionModule.FC6AExpansionModuleType, selectedSlot, tinArr);
                            DialogResult dr = dlg.ShowDialog(this);
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here once the result has been read.
                            dlg.Dispose();

                            if (dr == DialogResult.OK)
                            {
                                objFAS.WriteFC6AAnalogCartridgeToFASData();
                            }
                            else
                            {
                                // Cancel leaves the parameter display as it was; the other
                                // branches fall through and refresh it.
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
        /// Hit-tests a screen point against slots 1, 2 and 3 in that order; the first slot under
        /// the point decides, and dropping a slot back onto itself is refused.
        /// </summary>
        private void GetDragDropInfoForCartridge(CartridgeSlotPanel cartridge, Point mousePoint, out bool isDropOK, out CartridgeSlotPanel.CartridgeSlotNoEnum dropSlotNo)
        {
            // Both outputs are assigned before any test, so a point outside every slot returns
            // false with the unknown slot value.
            isDropOK = false;
            dropSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.UnknownSlog;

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
                // Slot 3 also requires that the dragged cartridge's type be droppable on the HMI
                // slot.
                if (!object.Equals(cartridge, this.cartridgeSlot3Panel) && DroppableOnHMICartridgeSlot(cartridge.CartridgeType))
                {
                    isDropOK = true;
                    dropSlotNo = CartridgeSlotPanel.CartridgeSlotNoEnum.SlotNo3;
                }
            }
        }
    }
}

namespace WINDLDR
{
    // Members that only 048_WINDLDR/src/ExpansionModuleEditor.ModuleDisplay.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    partial class ExpansionModuleEditor
    {
		public void ShowHelp()
		{
			// 9999 means no specific topic; the end of the method then opens the default help file
			// instead of the module help file.
			int HELP_ID_WHOLE_NP1c_HELPFILE = 9999;
			try
			{
				// A selected module column picks a topic by module category; a selected slot with
				// no column picks one by cartridge category. Example: slot 2 holding an analog
				// cartridge on a PLC that is neither FT2ATouch nor FT1J gives topic 911 in the
				// module help file.
				int selectedRow = ConversionFromRowNumToModuleLine(_mlp_selectRow);
				if (selectedRow != NON_SELECTED)
				{
					int selectedColumn = configurationPanel[selectedRow].GetModuleSelectIndex();

					if (selectedColumn == NON_SELECTED && selectedSlot != NON_SELECTED)
					{
						// When slot is selected
						if (listOfConfiguredCartriges[selectedSlot - 1] != null)
						{
							string selectedModuleTypeName = listOfConfiguredCartriges[selectedSlot - 1].FC6AExpansionModuleType;
							if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsDigitalIOCartridge(selectedModuleTypeName))
							{
								// FT2ATouch and FT1J have no cartridge topics, so they open the
								// module hierarchy help at 9999 and return at once.
								if (WindLDR.Globals.Functions.GlobalFunctions.IsFT2ATouch(WindLDR.Globals.Functions.GlobalFunctions.PLCType) || WindLDR.Globals.Functions.GlobalFunctions.IsFT1J(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
								{
									// This PLC have no topic for Digital IO cartridge module default show the FC6A_Module.chm and topic Module Configuration Editor.
									WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_Hierarchy_FC6A_Module, HELP_ID_WHOLE_NP1c_HELPFILE);
									return ;
								}
								HELP_ID_WHOLE_NP1c_HELPFILE = 910;
							}
							else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsAnalogCartridge(selectedModuleTypeName))
							{
								if (WindLDR.Globals.Functions.GlobalFunctions.IsFT2ATouch(WindLDR.Globals.Functions.GlobalFunctions.PLCType) || WindLDR.Globals.Functions.GlobalFunctions.IsFT1J(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
								{
									// This PLC have no topic for Analog cartridge module default show the FC6A_Module.chm and topic Module Configuration Editor.
									WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_Hierarchy_FC6A_Module, HELP_ID_WHOLE_NP1c_HELPFILE);
									return;
								}
								HELP_ID_WHOLE_NP1c_HELPFILE = 911;

							}
							else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationCartridge(selectedModuleTypeName))
							{
								// Communication and Bluetooth cartridges share one topic.
								HELP_ID_WHOLE_NP1c_HELPFILE = 912;
							}
							else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(selectedModuleTypeName))
							{
								HELP_ID_WHOLE_NP1c_HELPFILE = 912;
							}
						}
					}
					else
					{
						string selectedModuleTypeName = configurationPanel[selectedRow].GetTagName(selectedColumn);
						// Only names for which GetEnumPLCTypeFromPLCName returns FC6ADLR reach the
						// module-type checks; any other name takes a topic from the current PLC
						// family, staying at 9999 when no family matches.
						if (WindLDR.Globals.Enums.EnumPLCTypes.FC6ADLR != WindLDR.Globals.Functions.GlobalFunctions.GetEnumPLCTypeFromPLCName(selectedModuleTypeName))
						{
							if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6ABrick(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
							{
								HELP_ID_WHOLE_NP1c_HELPFILE = 901;
							}
							else if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6ABook(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
							{
								HELP_ID_WHOLE_NP1c_HELPFILE = 902;
							}
							else if (WindLDR.Globals.Functions.GlobalFunctions.IsFT2ATouch(WindLDR.Globals.Functions.GlobalFunctions.PLCType) || WindLDR.Globals.Functions.GlobalFunctions.IsFT1J(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
							{
								// This PLC have no CPU topic default show the FC6A_Module.chm and topic Module Configuration Editor.
								WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_Hierarchy_FC6A_Module, HELP_ID_WHOLE_NP1c_HELPFILE);
								return;
							}
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsDigitalIOModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 903;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsPIDModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 905;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsAnalogIOModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 904;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 906;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsExpansionBoosterModule(selectedModuleTypeName))
						{
							// Booster, master and slave expansion modules share one topic.
							HELP_ID_WHOLE_NP1c_HELPFILE = 907;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsExpansionMasterModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 907;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsExpansionSlaveModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 907;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsHMIModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 908;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeBaseModule(selectedModuleTypeName))
						{
							HELP_ID_WHOLE_NP1c_HELPFILE = 909;
						}
						else if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsSafetyRelayModule(selectedModuleTypeName))
						{
							// This module have no topic default show the FC6A_Module.chm and topic Module Configuration Editor.
							WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_Hierarchy_FC6A_Module_Safety_Relay, HELP_ID_WHOLE_NP1c_HELPFILE);
							return;
						}
					}
				}
			}
			catch (Exception ee)
			{
				// An exception is logged and help still opens with whatever topic was chosen
				// before it.
				CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ee.Message, ee.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
			}
			// 9999 opens the default help file; any chosen topic opens the module help file.
			if (9999 == HELP_ID_WHOLE_NP1c_HELPFILE)
			{
				WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Default, HELP_ID_WHOLE_NP1c_HELPFILE);
			}
			else
			{
				WindLDR.Globals.Functions.GlobalFunctions.ShowHelp(this, WindLDR.Globals.Enums.HelpFileType.Help_FC6A_Module, HELP_ID_WHOLE_NP1c_HELPFILE);
			}
		}

		/// <summary>
		/// Control Moudules Configuration Menu.
		/// </summary>
		protected virtual System.Windows.Forms.ContextMenu InitializeModuleContextMenu()
		{
			// A new menu is built on every call, so its entries follow the current selection and
			// the available tree nodes.
			System.Windows.Forms.ContextMenu conText = new System.Windows.Forms.ContextMenu();
			conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_CONFIGURE_1", "Configure"), new System.EventHandler(btnConfigure_Click), System.Windows.Forms.Shortcut.CtrlF));
			// The Remove item is wired to module removal when a column is selected and to
			// cartridge removal when a slot is selected.
			if (-1 == selectedSlot)
			{
				conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_REMOVE_0", "Remove"), new System.EventHandler(btnRemoveModule_Click), System.Windows.Forms.Shortcut.Del));
			}
			else
			{
				conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_REMOVE_0", "Remove"), new System.EventHandler(btnRemoveCartridge_Click), System.Windows.Forms.Shortcut.Del));
			}

			System.Windows.Forms.MenuItem conSubText = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_CHANGE_TYPE_0", "Change Type"), null, System.Windows.Forms.Shortcut.CtrlT);
			//Module Type Change.
			if (-1 == selectedSlot)
			{
				// Adds one item per top-level node of the tree, all wired to the same module type
				// handler, and hangs the filled submenu under Change Type.
				Action<DevComponents.AdvTree.AdvTree,System.Windows.Forms.MenuItem> createSubMenu = (advTree, subMenu) =>
				{
					foreach (DevComponents.AdvTree.Node node in advTree.Nodes)
					{
						System.Windows.Forms.MenuItem subConText = new System.Windows.Forms.MenuItem(node.Text, new System.EventHandler(btnChangeModuleType_Click));
						subMenu.MenuItems.Add(subConText);
					}
					conSubText.MenuItems.Add(subMenu);
				};
				string selectedModuleTypeName = String.Empty;
				// With no selected row the type name stays empty; otherwise the panel column is
				// converted to an index into the line's module list.
				int selectedRow = ConversionFromRowNumToModuleLine(_mlp_selectRow);
				if (selectedRow != NON_SELECTED)
				{
					int selectedColumn = configurationPanel[selectedRow].GetModuleSelectIndex();
					int listIndex = ConvertPanelIndexToModuleIndex(selectedRow, selectedColumn);
					selectedModuleTypeName = this.listOfConfiguredModules[selectedRow][listIndex].FC6AExpansionModuleType;
				}
				// Only the categories listed here receive change-type submenus; otherwise Change
				// Type is added with no sub-items.
				if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsAnalogIOModule(selectedModuleTypeName) ||
					WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsPIDModule(selectedModuleTypeName) ||
					WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsDigitalIOModule(selectedModuleTypeName) ||
					WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(selectedModuleTypeName) ||
					WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsSafetyRelayModule(selectedModuleTypeName))
				{
					createSubMenu(advTreeDIOInputOnly, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_INPUT_MODULE_0", "Digital Input Module")));
					createSubMenu(advTreeDIOOutputOnly, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_OUTPUT_MODULE_0", "Digital Output Module")));
					createSubMenu(advTreeDIO, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_MIXED_IO_MODULE_0", "Digital Mixed I/O Module")));
					createSubMenu(advTreeAIO, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_IO_MODULE_0", "Analog I/O Module")));
					// Outside HGxG_V PLCs, a communication module gets the communication submenu
					// and the other categories get the PID submenu.
					if (!WindLDR.Globals.Functions.GlobalFunctions.IsHGxG_V(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
					{
						// Extention moudle does not need PID and Count modules. 
						if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(selectedModuleTypeName))
						{
							createSubMenu(advTreeCommunicationModule, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_COMMUNICATION_MODULE_0", "Communication Module")));
						}
						else
						{
							createSubMenu(advTreeTemperatureModule, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("TEMP_MODULE", "PID Module")));
						}
					}
					// The safety relay submenu is offered only when the PLC supports it and the
					// selection is a communication or safety relay module.
					if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsSafetyRelayModule()
					&& (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCommunicationModule(selectedModuleTypeName) || WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsSafetyRelayModule(selectedModuleTypeName)))
					{
						createSubMenu(advTreeSafetyRelayModule, new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_SAFETY_RELAY_MODULE_0", SafetyRelayModule)));
					}
				}
			}
			else
			{
				// For a selected slot the submenus list digital, analog and communication
				// cartridges, each wired to the cartridge type handler.
				System.Windows.Forms.MenuItem subConTextDCart = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_DIGITAL_IO_CARTRIDGE_0", DigitalCartridge));
				foreach (DevComponents.AdvTree.Node node in advTreeDCart.Nodes)
				{
					System.Windows.Forms.MenuItem subConText = new System.Windows.Forms.MenuItem(node.Text, new System.EventHandler(btnChangeCartridgeType_Click));
					subConTextDCart.MenuItems.Add(subConText);
				}
				conSubText.MenuItems.Add(subConTextDCart);

				System.Windows.Forms.MenuItem subConTextACart = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_ANALOG_CARTRIDGE_0", AnalogCartridge));
				foreach (DevComponents.AdvTree.Node node in advTreeACart.Nodes)
				{
					System.Windows.Forms.MenuItem subConText = new System.Windows.Forms.MenuItem(node.Text, new System.EventHandler(btnChangeCartridgeType_Click));
					subConTextACart.MenuItems.Add(subConText);
				}
				conSubText.MenuItems.Add(subConTextACart);

				System.Windows.Forms.MenuItem subConTextCCart = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_COMM_CARTRIDGE_0", CommunicationCartridge));
				foreach (DevComponents.AdvTree.Node node in advTreeCCart.Nodes)
				{
					System.Windows.Forms.MenuItem subConText = new System.Windows.Forms.MenuItem(node.Text, new System.EventHandler(btnChangeCartridgeType_Click));
					subConTextCCart.MenuItems.Add(subConText);
				}
				conSubText.MenuItems.Add(subConTextCCart);
			}
			conText.MenuItems.Add(conSubText);

			// create new "Update System Software" menu item.
			System.Windows.Forms.MenuItem menuItemUpdateSystemSoft = new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_UPDATE_SYSTEM_0", "Update System Software"), new System.EventHandler(btnUpdateSystemSoftware), System.Windows.Forms.Shortcut.CtrlU);
			// The item is always added but disabled when system software download is not enabled.
			menuItemUpdateSystemSoft.Enabled = WindLDR.Globals.Functions.GlobalFunctions.IsSystemSoftwareDownloadEnabled();
			conText.MenuItems.Add(menuItemUpdateSystemSoft);

			conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("EXPANSION_MODULE_COPY", "Copy"), new System.EventHandler(btnCopy), System.Windows.Forms.Shortcut.CtrlC));
			conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("EXPANSION_MODULE_PASTE", "Paste"), new System.EventHandler(btnPaste), System.Windows.Forms.Shortcut.CtrlV));
			conText.MenuItems.Add(new System.Windows.Forms.MenuItem(resourceManager.GetMLString("MODULE_CONFIGURATION_HELP_0", "Help"), new System.EventHandler(btnHelp), System.Windows.Forms.Shortcut.F1));
			return conText;
		}

		/// <summary>
		/// Module Configuration Information Redraw
		/// </summary>
		private void UpdateModuleConfigurationDisplay(int updateIndex)
		{
			// A valid line index redraws only that line; a negative or too large index (UPDATE_ALL
			// is -1) falls back to a full rebuild.
			if (updateIndex < 0 || (configurationPanel.Length <= updateIndex))
			{
				updateIndex = NON_SELECTED;
			}

			// The current selection is saved before the panels are rebuilt and reapplied
			// afterwards.
			int selectedColumn = ConfigurationPanel.NON_SELECT_INDEX;
			int selectedRow = NON_SELECTED;
			if (this.configurationPanel != null)
			{
				selectedRow = ConversionFromRowNumToModuleLine(_mlp_selectRow);
				if (selectedRow != NON_SELECTED)
				{
					selectedColumn = this.configurationPanel[selectedRow].GetModuleSelectIndex();
				}
			}

            //Monitor mode with Error Module
            List<List<bool>> ModuleIsMonitorError = new List<List<bool>>(); ;
            // Outside edit mode the monitor error flags of every module are saved, because
            // rebuilding the columns would lose them; they are reapplied per line further down.
            if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit && configurationPanel != null)
            {
                for (int line = 0; line < configurationPanel.Length; line++)
                {
                    List<bool> IsMonitorErrorList = new List<bool>();
                    for (int module = 0; module < configurationPanel[line].GetModuleNum(); module++)
                    {
                        IsMonitorErrorList.Add(this.configurationPanel[line].GetModuleIsMonitorError(module));
                    }
                    ModuleIsMonitorError.Add(IsMonitorErrorList);
                }
            }

			// The scroll position is saved so the view does not jump back to the top after the
			// rebuild.
			Point oldAutoScrollPosition = this.panelEx4.AutoScrollPosition;

			if (updateIndex == NON_SELECTED)
			{
				InitializeModuleConfigurationArea();
			}

			System.Windows.Forms.Padding imagePadding = new System.Windows.Forms.Padding();
			// Image padding is one pixel per side scaled by zoom; zoom below 1 gives (int) 0
			// padding.
			imagePadding.Bottom = (int)(1f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
			imagePadding.Left = (int)(1f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
			imagePadding.Right = (int)(1f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
			imagePadding.Top = (int)(1f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);

			modulesWidth = 0;

			int max = 0;
			// Full redraw covers every line; a single-line redraw uses the range [updateIndex,
			// updateIndex + 1).
			int startIndex = 0;
			int endIndex = configurationPanel.Length;

			if (updateIndex != NON_SELECTED)
			{
				startIndex = updateIndex;
				endIndex = updateIndex + 1;

				if (updateIndex == ConfPanelLineCPU)
				{
					// The slot panels belong to the CPU line's area, so they are removed before
					// that line alone is rebuilt.
					panelEx4.Controls.Remove(cartridgeSlot1Panel);
					panelEx4.Controls.Remove(cartridgeSlot2Panel);
					panelEx4.Controls.Remove(cartridgeSlot3Panel);
				}
			}

			for (int i = startIndex; i < endIndex; i++)
			{
				// max is the running width of the line: it starts at 50 times zoom and each
				// Add...Column call receives it and returns it widened.
				max = (int)(50f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
				bool isBoosterModule = false;

				#region In Monitor Mode, when Line 0 don't exist HMI module and there is Dummy module, add Dummy module support
				// In monitor modes, when no HMI is configured but the PLC reports one, a dummy
				// column takes the HMI position.
				if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit && i == ConfPanelLineCPU
					&& this.listOfConfiguredModules[i][0].FC6AExpansionModuleType == String.Empty && this.IsHMIExistFromMonitorMode == true)
				{
					max = AddDummyColumn(i, max, true);
				}
				#endregion

				if (i < configurationPanel.Length)
				{
					configurationPanel[i].SuspendLayout();

					if (updateIndex != NON_SELECTED)
					{
						// A single-line redraw clears that panel's controls here; a full redraw
						// instead starts from InitializeModuleConfigurationArea.
						this.configurationPanel[i].Controls.Clear();
					}
				}

				for (int j = 0; j < this.listOfConfiguredModules[i].Count; j++)
				{
					// On the CPU line the column kind follows the entry's runtime type: HMI, CPU,
					// or an ordinary module.
					if (i == ConfPanelLineCPU)
					{
						if (this.listOfConfiguredModules[i][j] is WindLDR.DataClasses.ExpansionModules.FC6AHMIModule)
						{
							max = AddHMIColumn(i, imagePadding, max);
						}
						else if (this.listOfConfiguredModules[i][j] is WindLDR.DataClasses.ExpansionModules.FC6ACPUModule)
						{
							max = AddCPUColumn(i, imagePadding, max);
						}
						else
						{
							if (this.fc6aExpansionModulesInfo.IsBoosterModule(j, i))
							{
								// isBoosterModule is reset only per line, so once a booster is
								// found every later module on the same line is drawn with the flag
								// set.
								isBoosterModule = true;
							}
							max = AddModuleColumn(i, imagePadding, max, j, isBoosterModule);
						}

						#region In Monitor Mode, when Line 0 don't exist Cartridge Base module and there is Dummy module, add Dummy module support
						// After the first entry of the CPU line, a dummy column stands in for a
						// cartridge base module that the PLC reports but the configuration lacks.
						if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit && j == 0)
						{
							if (listOfConfiguredModules[i].Exists(item => WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeBaseModule(item.FC6AExpansionModuleType)) == false
							&& this.IsCartridgeBaseModuleExistFromMonitorMode == true)
							{
								max = AddDummyColumn(i, max, false);
							}
						}
						#endregion
					}
					else
					{
						// Every other line starts with a separator column, so its first module
						// sits at panel index 1.
						if (j == 0)
						{
							max = AddSeparatorColumn(i, max, false);
						}

						if (this.fc6aExpansionModulesInfo.IsBoosterModule(j, i))
						{
							isBoosterModule = true;
						}
						max = AddModuleColumn(i, imagePadding, max, j, isBoosterModule);
					}
				}

				if (i < configurationPanel.Length)
				{
					configurationPanel[i].ResumeLayout();
				}

				// Visible lines get the full row height; hidden lines collapse to the small height
				// set by DisableLineModule.
				if (this.configurationPanel[i].lineVisible)
				{
					this.configurationPanel[i].Height = (int)(this.rowHeight * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
				}
				else
				{
					DisableLineModule(i, imagePadding);
				}

				if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit)
				{
					if (i < ModuleNumFromMonitorMode.Count)
					{
						int subModuleNum;
						int moduleNumFromMonitorMode = 0;
						if (i < ModuleNumFromMonitorMode.Count)
						{
							moduleNumFromMonitorMode = ModuleNumFromMonitorMode[i];
						}
						if (i == 0)
						{
							int CartridgeBaseModuleCount = 0;
							if (IsCartridgeBaseModuleExistFromMonitorMode == true || listOfConfiguredModules[ConfPanelLineCPU].Exists(item => WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeBaseModule(item.FC6AExpansionModuleType)))
							{
								CartridgeBaseModuleCount = 1;
							}
							subModuleNum = moduleNumFromMonitorMode - (listOfConfiguredModules[i].Count - (2 + CartridgeBaseModuleCount));
						}
						else
						{
							subModuleNum = moduleNumFromMonitorMode - listOfConfiguredModules[i].Count;
						}

						if (subModuleNum > 0)
						{
							for (int j = 0; j < subModuleNum; j++)
							{
								max = AddDummyColumn(i, max, false);
							}
						}
					}

					if (i < ModuleIsMonitorError.Count)
					{
						for (int j = 0; j < ModuleIsMonitorError[i].Count; j++)
						{
							configurationPanel[i].SetModuleIsMonitorError(j, ModuleIsMonitorError[i][j]);
						}
					}
				}

				// Adds two tenths of the width with integer division: max 537 gives 537/10 = 53,
				// times 2 = 106, so 643.
				max = max + (max/10)*2; //The back-end of the panel column is distorted
				modulesWidth = modulesWidth < max ? max : modulesWidth;
			}

			// Outside edit mode no module column stays selected.
			if (MainController.mainForm.EditorMode != WindLDR.Globals.Enums.EnumEditorMode.Edit)
			{
				for (int i = 0; i < _mlp_moduleLineNum; i++)
				{
					for (int j = 0; j < listOfConfiguredModules[i].Count; j++)
					{
						configurationPanel[i].SetSelectModule(NON_SELECTED);
					}
				}
			}

			// A full rebuild sets the width to the wider of the modules and the visible area minus
			// a vertical scrollbar; a single-line redraw only lets the width grow.
			if (updateIndex == NON_SELECTED)
			{
				this._multipleLinesPanel.Width = modulesWidth > this.panelEx4.ClientSize.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth ?
											   modulesWidth : this.panelEx4.ClientSize.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
			}
			else
			{
				this._multipleLinesPanel.Width = modulesWidth > this._multipleLinesPanel.Width ? modulesWidth : this._multipleLinesPanel.Width;
				modulesWidth = this._multipleLinesPanel.Width;
			}

            foreach (ConfigurationPanel configPanel in configurationPanel)
			{
				configPanel.Width = this._multipleLinesPanel.Width;
			}
			ExpandLineMarginArea();

			// The saved selection is reapplied: a row that no longer exists falls back to the CPU
			// column and clears the slot selection.
			if (selectedRow != NON_SELECTED && selectedColumn != ConfigurationPanel.NON_SELECT_INDEX)
			{
				if (selectedRow >= configurationPanel.Length)
				{
					selectedRow = ConfPanelLineCPU;
					configurationPanel[selectedRow].SetSelectModule(GetCPUPanelIndex());
					selectedSlot = NON_SELECTED;
					_mlp_selectRow = 0;
				}
				else if (selectedColumn < configurationPanel[selectedRow].GetModuleNum())
				{
					this.configurationPanel[selectedRow].SetSelectModule(selectedColumn);
				}
				else
				{
					// When the saved column is gone, the first module of the line is selected:
					// index 0 on the CPU line, index 1 elsewhere because index 0 there is the
					// separator.
					if (selectedRow == ConfPanelLineCPU)
					{
						this.configurationPanel[selectedRow].SetSelectModule(0);//Select top as default when deleting selected panel.
					}
					else
					{
						this.configurationPanel[selectedRow].SetSelectModule(1);//Select top as default when deleting selected panel.
					}
				}
			}
			else if (selectedSlot != NON_SELECTED)
			{
				SetConfigurationPanelAllNonSelected();
			}
			else
			{
				configurationPanel[ConfPanelLineCPU].SetSelectModule(GetCPUPanelIndex());
				selectedSlot = -1;
			}

			// Height is (scaled row height + LINE_MARGIN_HEIGHT) per line plus 120; for example a
			// scaled row of 80, margin 10 and 3 lines give 90 * 3 + 120 = 390.
			this._multipleLinesPanel.Height = ((int)(this.rowHeight * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor) + LINE_MARGIN_HEIGHT) * this._mlp_moduleLineNum
										 + 120;

			// AutoScrollPosition reads back as negative offsets but is set with positive ones,
			// hence Math.Abs.
			panelEx4.AutoScrollPosition = (new Point(Math.Abs(oldAutoScrollPosition.X), Math.Abs(oldAutoScrollPosition.Y)));

			// Slots are redrawn without selection and shown only when the CPU line is visible;
			// every redraw then updates consumed current, writes module data to FAS and refreshes
			// the project window.
			UpdateCartridgeConfigurationDisplay(false, (configurationPanel[ConfPanelLineCPU].lineVisible) ? true : false);
			this._multipleLinesPanel.Invalidate();
			UpdateCurrentConsumedInfo();
			this.UpdateExpanstionModuleDataToFAS();
			this.delUpdateProjectWindow();
		}

		/// <summary>
		/// Expand line margin area
		/// </summary>
		private void ExpandLineMarginArea()
		{
			// Only odd rows hold the margin/glyph pair; the glyph panel is stretched to the panel
			// width minus the margin, e.g. 900 - 40 = 860.
			for (int row = 0; row < this._multipleLinesPanel.RowCount; row++)
			{
				if (row % 2 != 0)
				{
					System.Windows.Forms.Panel marginPanel = this._multipleLinesPanel.GetControlFromPosition(0, row) as System.Windows.Forms.Panel;
					System.Windows.Forms.Panel panelGlyph = this._multipleLinesPanel.GetControlFromPosition(1, row) as System.Windows.Forms.Panel;
					if (marginPanel != null && panelGlyph != null)
					{
						panelGlyph.Width = this._multipleLinesPanel.Width - marginPanel.Width;
					}
				}
			}
		}

		/// <summary>
		/// Disable module panel for toggle hide
		/// </summary>
		private void DisableLineModule(int lineIndex, System.Windows.Forms.Padding imagePadding)
		{
			// A hidden line is drawn at 50 times zoom; entries with an empty tag name are left at
			// their size.
			int height = (int)(50f * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor);
			for (int i = 0; i < configurationPanel[lineIndex].GetModuleNum(); i++)
			{
				if (!String.IsNullOrEmpty(configurationPanel[lineIndex].GetTagName(i)))
				{
					configurationPanel[lineIndex].SetModuleHeight(i, height, imagePadding, (int)(MARGINGSIZE_SELECTMOD * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor));
				}
			}
			configurationPanel[lineIndex].Height = height;
		}

		/// <summary>
		/// Update Cartridge configuration info slot.
		/// </summary>
		protected virtual void UpdateCartridgeConfigurationDisplay(bool isSlotSelected, bool isSlotDisplayed = true)
		{
			// Bluetooth settings of any slot that does not hold a Bluetooth cartridge, empty slots
			// included, are reset on every cartridge redraw.
			for (int i = 0; i < listOfConfiguredCartriges.Count; i++)
			{
				if (listOfConfiguredCartriges[i] == null || !WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsBluetoothCartridge(listOfConfiguredCartriges[i].FC6AExpansionModuleType))
				{
					DeleteBluetoothData(i);
				}

				switch (i)
				{
					case 0:
						// Slots 1 and 2 are shown when the PLC type has them or a cartridge base
						// module is configured; when unavailable, their cartridge and settings are
						// deleted.
						if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeSlotSupported(WindLDR.Globals.Functions.GlobalFunctions.PLCType) ||
								  fc6aExpansionModulesInfo.IsExistCartridgeBaseModule())
						{
							if (listOfConfiguredCartriges[i] == null)
							{
								AddCartridgeSlot1(String.Empty, isSlotSelected);
							}
							else
							{
								AddCartridgeSlot1(listOfConfiguredCartriges[i].FC6AExpansionModuleType, isSlotSelected);
							}
						}
						else
						{
							DeleteCartridgeData(0);
						}
						break;
					case 1:
						if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsCartridgeSlot2Supported(WindLDR.Globals.Functions.GlobalFunctions.PLCType) ||
								  fc6aExpansionModulesInfo.IsExistCartridgeBaseModule())
						{
							if (listOfConfiguredCartriges[i] == null)
							{
								AddCartridgeSlot2(String.Empty, isSlotSelected);
							}
							else
							{
								AddCartridgeSlot2(listOfConfiguredCartriges[i].FC6AExpansionModuleType, isSlotSelected);
							}
						}
						else
						{
							DeleteCartridgeData(1);
						}
						break;
					case 2:
						// Slot 3 needs HMI support and a configured HMI module, tested through the
						// non-empty type at index 0 of the CPU line.
						if (WindLDR.DataClasses.ExpansionModules.FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC() && listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType != String.Empty)
						{
							if (listOfConfiguredCartriges[i] == null)
							{
								AddCartridgeSlot3(String.Empty, isSlotSelected);
							}
							else
							{
								AddCartridgeSlot3(listOfConfiguredCartriges[i].FC6AExpansionModuleType, isSlotSelected);
							}
						}
						else
						{
							DeleteCartridgeData(2);
						}
						break;

				}
			}

			// All three slot panels share the same visibility.
			cartridgeSlot2Panel.Visible = cartridgeSlot3Panel.Visible = cartridgeSlot1Panel.Visible = isSlotDisplayed;
		}

		/// <summary>
		/// Delete cartridge configuration info and data.
		/// </summary>
		private void DeleteCartridgeData(int slotno)
		{
			// Slot indexes outside 0..2 are ignored, and an already empty slot is left alone, so
			// repeated calls do not rewrite FAS data.
			if (slotno < 0 || 2 < slotno)
			{
				return;
			}

			if (listOfConfiguredCartriges[slotno] != null)
			{
				switch (slotno)
				{
					case 0:
						objFAS.AnalogCartridgesSettings1 = objFAS.InitialiseDefaultCartridgeValues(string.Empty);
						break;
					case 1:
						objFAS.AnalogCartridgesSettings2 = objFAS.InitialiseDefaultCartridgeValues(string.Empty);
						break;
					// After the range check, default handles index 2.
					default:
						objFAS.AnalogCartridgesSettings3 = objFAS.InitialiseDefaultCartridgeValues(string.Empty);
						break;
				}

				// "FC6A-PC4" is the type code that the parameter display treats as the Bluetooth
				// cartridge, so its Bluetooth settings go with it.
				if (listOfConfiguredCartriges[slotno].FC6AExpansionModuleType == "FC6A-PC4")
				{
					DeleteBluetoothData(slotno);
				}

				// Settings are written to FAS data before the entry is cleared.
				objFAS.WriteFC6AAnalogCartridgeToFASData();
				listOfConfiguredCartriges[slotno] = null;
			}
		}

		/// <summary>
		/// Delete Bluetooth information displayed on paired device dialog.
		/// </summary>
		private void DeleteBluetoothData(int slotno)
		{
			// A freshly built settings object replaces the slot's Bluetooth settings and is copied
			// into FAS data at once.
			WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A.BluetoothSettings setting = new WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A.BluetoothSettings();
			objFAS.SetBluetoothSettings(slotno, setting);
			objFAS.DataMemberToFASBluetoothSettings(slotno);
		}
    }
}

namespace WINDLDR
{
    // Members that only 048_WINDLDR/src/ExpansionModuleEditor.CartridgeParameters.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using CommonClasses;
    using DevComponents.DotNetBar;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.DataClasses.ExpansionModules;
    using WindLDR.DataClasses.Online;
    using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.Globals.ResourceManagement;

    partial class ExpansionModuleEditor
    {
        private void ShowParameterDataForSelectedCartridge()
        {
            // The parameter area and slot label are cleared first, so an empty or unknown slot
            // shows nothing.
            ReleaseResouceForPanelEX(panelEx7);
            lblSlotInfo.Text = string.Empty;
                if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
                {
                    // Outside design mode the monitored list is cleared and two registers are
                    // added for the slot: slot 1 (index 0) gives D8122 and D8123, slot 3 (index 2)
                    // gives D8126 and D8127. Dictionary.Add throws if an equal operand is already
                    // a key.
                    ClearMonitoredDeviceList();
                    lblModuleStatus.Visible = (MainController.mainForm.EditorMode == EnumEditorMode.TestMode) || (MainController.mainForm.EditorMode == EnumEditorMode.Monitor);
                    lblSystemSWVersion.Visible = false;
                    slotIndex = selectedSlot - 1;
                    var readDevice1 = new MonitorOperand("D" + (8122 + (slotIndex * 2)).ToString(), InputTypeJPT100);
                    readDeviceList.Add(readDevice1, false);
                    var readDevice2 = new MonitorOperand("D" + (8123 + (slotIndex * 2)).ToString(), InputTypeJPT100);
                    readDeviceList.Add(readDevice2, false);
                }             
          


            string dataType1 = string.Empty;
            string signalType1 = string.Empty;
            string dataType2 = string.Empty;
            string signalType2 = string.Empty;

            // The slot panel's text decides whether Configure is enabled, and it is enabled only
            // in design mode.
            string cartridgeType = selectedSlot == 1 ? cartridgeSlot1Panel.Text :
                (selectedSlot == 2 ? cartridgeSlot2Panel.Text :
                (selectedSlot == 3 ? cartridgeSlot3Panel.Text : string.Empty));
            lblSlotInfo.Text = cartridgeType;

            if (cartridgeType == string.Empty)
            {
                btnConfigure.Enabled = false;
            }
            else
            {
                btnConfigure.Enabled = MainController.mainForm.EditorMode == EnumEditorMode.DesignMode;
            }


            // Requires selectedSlot in 1..3, since the ladder's cartridge list is indexed with
            // selectedSlot - 1.
            IFC6AExpansionModule selectedModule = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[selectedSlot - 1];
            if (selectedModule != null)
            {
                // The type code chooses the display: PC1 and PC3 the communication view, PC4 no
                // table (outside design mode only the version label), the five digital codes the
                // digital view, and anything else the analog table.
                if (selectedModule.FC6AExpansionModuleType == "FC6A-PC1" ||
                    selectedModule.FC6AExpansionModuleType == "FC6A-PC3")
                {
                    ShowParameterDataForSelectedCommunicationCartridge(selectedModule, selectedSlot);
                }
                else if (selectedModule.FC6AExpansionModuleType == "FC6A-PC4")
                {
                    if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
                    {
                        monitoredModule = BluetoothCartridge;
                        lblSystemSWVersion.Visible = true;
                    }
                }
                else if (selectedModule.FC6AExpansionModuleType == "FC6A-PN4" ||
                         selectedModule.FC6AExpansionModuleType == "FC6A-PMS4" ||
                         selectedModule.FC6AExpansionModuleType == "FC6A-PMK4" ||
                         selectedModule.FC6AExpansionModuleType == "FC6A-PTS4" ||
                         selectedModule.FC6AExpansionModuleType == "FC6A-PTK4")
                {
                    ShowParameterDataForSelectedDigitalCartridge(selectedSlot);
                }
                else
                {
                    ShowParameterDataForAnalogCartridge(dataType1, signalType1, dataType2, signalType2, selectedModule);
                }
            }
            else
            {
                // An empty slot hides the status and version labels.
                if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
                {
                    lblModuleStatus.Visible = false;
                    lblSystemSWVersion.Visible = false;
                }
            }
            // Monitoring is registered last, after the operands and monitoredModule have been set.
            if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
            {                
                RegisterMonitoredDeviceList();
            }
        }

        /// <summary>
        /// Show Parameter Data For Analog Cartridge
        /// </summary>
        ///<param name="selectedModule">The expansion module model for the cartridge</param>
        private void ShowParameterDataForAnalogCartridge(string dataType1, string signalType1, string dataType2,
            string signalType2, IFC6AExpansionModule selectedModule)
        {
            // Builds a bordered table with header row 0 and one row per channel: column 0 address,
            // 1 filter, 2 signal type, 3 data format, 4 min, 5 max, and outside design mode 6 data
            // and 7 status.
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.Location = new System.Drawing.Point(panel.Location.X + 10, panel.Location.Y + 10);
            panel.AutoScroll = true;
            panel.AutoSize = true;
            panel.VerticalScroll.Visible = true;
            panel.HorizontalScroll.Visible = true;
            panel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            // Layout stays suspended while cells are added and resumes only after the table is
            // placed in panelEx7.
            panel.SuspendLayout();
            // GrowStyle is set again to AddRows further down, and that later value is the one
            // kept.
            panel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            RowStyle rowStyle = new RowStyle();
            rowStyle.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.RowStyles.Add(rowStyle);
            panel.ColumnStyles.Clear();
            ColumnStyle columnStyle = new ColumnStyle();
            columnStyle.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle);
            ColumnStyle columnStyle2 = new ColumnStyle();
            columnStyle2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle2);
            ColumnStyle columnStyle3 = new ColumnStyle();
            columnStyle3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle3);
            ColumnStyle columnStyle4 = new ColumnStyle();
            columnStyle4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle4);
            ColumnStyle columnStyle5 = new ColumnStyle();
            columnStyle5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle5);
            ColumnStyle columnStyle6 = new ColumnStyle();
            columnStyle6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            panel.ColumnStyles.Add(columnStyle6);
            // Six columns in design mode, eight otherwise, matching the columns filled below.
            panel.ColumnCount = 6;
            if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
            {
                ColumnStyle columnStyle7 = new ColumnStyle();
                columnStyle7.SizeType = System.Windows.Forms.SizeType.AutoSize;
                panel.ColumnStyles.Add(columnStyle7);
                ColumnStyle columnStyle8 = new ColumnStyle();
                columnStyle8.SizeType = System.Windows.Forms.SizeType.AutoSize;
                panel.ColumnStyles.Add(columnStyle8);
                panel.ColumnCount = 8;
            }

            panel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            panel.BackColor = System.Drawing.Color.White;
            // 16-byte buffer, replaced below by the selected slot's settings array.
            byte[] data = new byte[InputType0_20MA];
            byte[] data2 = new byte[InputType0_20MA];
            string cartridgeType1 = string.Empty;
            string cartridgeType2 = string.Empty;

            if (selectedSlot != -1)
            {
                if (selectedSlot == 1)
                {
                    data = this.objFAS.AnalogCartridgesSettings1;
                }
                else if (selectedSlot == 2)
                {
                    data = this.objFAS.AnalogCartridgesSettings2;
                }
                else if (selectedSlot == 3)
                {
                    data = this.objFAS.AnalogCartridgesSettings3;
                }

                // When the slot's first settings byte is 0xFF, defaults for the cartridge's type
                // code are shown instead; they are not written back to FAS data.
                if (selectedSlot == 1 && data[0] == 0xFF)
                {
                    data = this.objFAS.InitialiseDefaultCartridgeValues(selectedModule.FC6AExpansionModuleType);
                }
                else if (selectedSlot == 2 && data[0] == 0xFF)
                {
                    data = this.objFAS.InitialiseDefaultCartridgeValues(selectedModule.FC6AExpansionModuleType);
                }
                else if (selectedSlot == 3 && data[0] == 0xFF)
                {
                    data = this.objFAS.InitialiseDefaultCartridgeValues(selectedModule.FC6AExpansionModuleType);
                }


                Label label = new Label();
                label.Text = XMLResourceManager.Default.GetMLString("CHANNEL_0");
                label.AutoSize = true;
                label.Margin = new System.Windows.Forms.Padding(0);
                label.BackColor = System.Drawing.Color.LightGray;
                label.Dock = System.Windows.Forms.DockStyle.Fill;
                panel.Controls.Add(label, 0, 0);
                Label label2 = new Label();
                Label label3 = new Label();
                // Address labels use the Cartridge1 address type for PJ2A/PJ2CP and Cartridge0 for
                // PK2AV/PK2AW; channels are (slot - 1) * 2 and the next one, so slot 2 gives 2 and
                // 3. Other type codes leave both address labels empty.
                switch (selectedModule.FC6AExpansionModuleType)
                {
                    case "FC6A-PJ2A":
                    case "FC6A-PJ2CP":
                        label2.Text = FC6AExpansionModulesInfo.GetAnalogCartridgeAddress(EnumAnalogType.Cartridge1, (selectedSlot - 1) * 2);
                        label3.Text = FC6AExpansionModulesInfo.GetAnalogCartridgeAddress(EnumAnalogType.Cartridge1, ((selectedSlot - 1) * 2) + 1);
                        break;
                    case "FC6A-PK2AV":
                    case "FC6A-PK2AW":
                        label2.Text = FC6AExpansionModulesInfo.GetAnalogCartridgeAddress(EnumAnalogType.Cartridge0, (selectedSlot - 1) * 2);
                        label3.Text = FC6AExpansionModulesInfo.GetAnalogCartridgeAddress(EnumAnalogType.Cartridge0, ((selectedSlot - 1) * 2) + 1);
                        break;
                }
                label2.AutoSize = true;
                panel.Controls.Add(label2, 0, 1);
                label3.AutoSize = true;
                panel.Controls.Add(label3, 0, 2);


                Label labelHeader1 = new Label();
                labelHeader1.Margin = new System.Windows.Forms.Padding(0);
                labelHeader1.BackColor = System.Drawing.Color.LightGray;
                labelHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader1.AutoSize = true;
                labelHeader1.Text = XMLResourceManager.Default.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
                panel.Controls.Add(labelHeader1, 3, 0);
                Label dataFormat1 = new Label();
                dataFormat1.AutoSize = true;
                Label dataFormat2 = new Label();
                dataFormat2.AutoSize = true;
                panel.Controls.Add(dataFormat1, 3, 1);
                panel.Controls.Add(dataFormat2, 3, 2);

                Label labelHeader2 = new Label();
                labelHeader2.Margin = new System.Windows.Forms.Padding(0);
                labelHeader2.BackColor = System.Drawing.Color.LightGray;
                labelHeader2.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader2.AutoSize = true;
                labelHeader2.Text = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_0");
                panel.Controls.Add(labelHeader2, 2, 0);
                Label signalFormat1 = new Label();
                signalFormat1.AutoSize = true;
                Label signalFormat2 = new Label();
                signalFormat2.AutoSize = true;
                panel.Controls.Add(signalFormat1, 2, 1);
                panel.Controls.Add(signalFormat2, 2, 2);

                Label labelHeader3 = new Label();
                labelHeader3.Margin = new System.Windows.Forms.Padding(0);
                labelHeader3.BackColor = System.Drawing.Color.LightGray;
                labelHeader3.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader3.AutoSize = true;
                labelHeader3.Text = XMLResourceManager.Default.GetMLString("MIN_0");
                panel.Controls.Add(labelHeader3, 4, 0);
                Label minValue1 = new Label();
                minValue1.AutoSize = true;
                Label minValue2 = new Label();
                minValue2.AutoSize = true;
                panel.Controls.Add(minValue1, 4, 1);
                panel.Controls.Add(minValue2, 4, 2);

                Label labelHeader4 = new Label();
                labelHeader4.Margin = new System.Windows.Forms.Padding(0);
                labelHeader4.BackColor = System.Drawing.Color.LightGray;
                labelHeader4.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader4.AutoSize = true;
                labelHeader4.Text = XMLResourceManager.Default.GetMLString("MAX_0");
                panel.Controls.Add(labelHeader4, 5, 0);
                Label maxValue1 = new Label();
                maxValue1.AutoSize = true;
                Label maxValue2 = new Label();
                maxValue2.AutoSize = true;
                panel.Controls.Add(maxValue1, 5, 1);
                panel.Controls.Add(maxValue2, 5, 2);


                Label labelHeader5 = new Label();
                labelHeader5.Margin = new System.Windows.Forms.Padding(0);
                labelHeader5.BackColor = System.Drawing.Color.LightGray;
                labelHeader5.Dock = System.Windows.Forms.DockStyle.Fill;
                labelHeader5.AutoSize = true;
                labelHeader5.Text = XMLResourceManager.Default.GetMLString("INPUT_SETTING_FILTER_1");
                panel.Controls.Add(labelHeader5, 1, 0);
                Label filterWeighting1 = new Label();
                filterWeighting1.AutoSize = true;
                Label filterWeighting2 = new Label();
                filterWeighting2.AutoSize = true;
                panel.Controls.Add(filterWeighting1, 1, 1);
                panel.Controls.Add(filterWeighting2, 1, 2);
                Label Label91 = new Label();
                Label Label92 = new Label();

                Label statusLabel1 = new Label();
                Label statusLabel2 = new Label();

                // Data and status columns exist only outside design mode; the Label91/92 and
                // status labels are still passed to SetCHSettings in design mode without being
                // placed in the table.
                if (MainController.mainForm.EditorMode != EnumEditorMode.DesignMode)
                {
                    monitoredModule = AnalogCartridge;

                    Label labelHeader91 = new Label();
                    labelHeader91.Margin = new System.Windows.Forms.Padding(0);
                    labelHeader91.BackColor = System.Drawing.Color.LightGray;
                    labelHeader91.Dock = System.Windows.Forms.DockStyle.Fill;
                    labelHeader91.AutoSize = true;
                    labelHeader91.Text = resourceManager.GetMLString("DATA_0", "Data");
                    panel.Controls.Add(labelHeader91, 6, 0);
                    Label91.AutoSize = true;
                    panel.Controls.Add(Label91, 6, 1);
                    Label92.AutoSize = true;
                    panel.Controls.Add(Label92, 6, 2);


                    var list = new List<string>();
                    // Slot 1 and 2 ask for their own register list; default covers slot 3.
                    switch (selectedSlot)
                    {
                        case 1:
                            list = PLCTypeDependentFunctionality.Instance.GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo.Cartridge1);
                            break;
                        case 2:
                            list = PLCTypeDependentFunctionality.Instance.GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo.Cartridge2);
                            break;
                        default:
                            list = PLCTypeDependentFunctionality.Instance.GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo.Cartridge3);
                            break;
                    }

                    // The first two registers of the list feed the two channels; with fewer
                    // entries the missing ones stay empty strings.
                    if (list.Count > 0)
                    {
                        cartridgeType1 = list[0];
                    }

                    if (list.Count > 1)
                    {
                        cartridgeType2 = list[1];
                    }

                    Label labelHeader92 = new Label();
                    labelHeader92.Margin = new System.Windows.Forms.Padding(0);
                    labelHeader92.BackColor = System.Drawing.Color.LightGray;
                    labelHeader92.Dock = System.Windows.Forms.DockStyle.Fill;
                    labelHeader92.AutoSize = true;
                    labelHeader92.Text = resourceManager.GetMLString("FORCE_GRID_STATUS", "Status"); ;
                    panel.Controls.Add(labelHeader92, 7, 0);
                    statusLabel1.AutoSize = true;
                    panel.Controls.Add(statusLabel1, 7, 1);
                    statusLabel2.AutoSize = true;
                    panel.Controls.Add(statusLabel2, 7, 2);
                }
                // The two channel rows are filled from the same settings buffer, the first with
                // the labels of row 1 and the second with those of row 2.
                SetCHSettings(2, dataType1, signalType1, data, dataFormat1, signalFormat1, minValue1, maxValue1,filterWeighting1, Label91, statusLabel1, cartridgeType1);
                SetCHSettings(3, dataType2, signalType2, data, dataFormat2, signalFormat2, minValue2, maxValue2, filterWeighting2, Label92, statusLabel2, cartridgeType2);
                this.panelEx7.Controls.Add(panel);
                panel.ResumeLayout();
                // The table is double buffered after layout resumes, to reduce flicker when its
                // labels change.
                SetDoubleBuffered(panel);
            }


        }
    }
}
