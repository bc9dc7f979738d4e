/*
 * Builds and maintains the project window tree: a root named after the project, folders for base,
 * popup and (when enabled) password input screens, fixed setting and manager nodes, and a web page
 * editor branch of file nodes. Three sorted lists keyed by screen number are rebuilt from the
 * global screen list and kept in step with the screen folders, so a node's position maps back to
 * its screen. Construction loads the localized captions, registers icons, builds the nodes and
 * then subscribes to tree, context-menu and screen-manager events. Node kinds are recognized by
 * comparing node or parent text with those captions. A right click picks a context menu per kind;
 * a left click starts a timer so that a lone click on an already selected screen opens an overlay
 * rename box, while a double click opens the item instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Text.RegularExpressions;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Controls;
using WindOINV3.Global;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.ProjectDB;
using WindOINV3.PictureManager.Handlers;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.IconReader;
using WindLDR.Globals.Objects;
using WindOINV4.WebPageEditor;


namespace WindOINV3.Windows
{
    /// <summary>
    /// Responsible for managing the Project Window Tree functionality.
    /// </summary>
    public class ProjectWindowTreeManager
    {
        /// <summary>
        /// Kinds of node that GetNodeType derives from a node's caption and its parent's caption;
        /// the right-click, double-click, selection and key handlers switch on these values to
        /// decide menus and actions.
        /// </summary>
        private enum NodeType
        {
            /// <summary>
            /// Returned for a null node, and the starting value of currentNodeType before any
            /// selection has been classified.
            /// </summary>
            Invalid = 0,
            /// <summary>
            /// The root node, recognized only by having no parent.
            /// </summary>
            Project = 1,
            /// <summary>
            /// One of the screen folder nodes themselves, as opposed to a screen inside a folder.
            /// </summary>
            Screens = 2,
            BaseScreen = 3,
            PopupScreen = 4,
            /// <summary>
            /// Fallback for any node under the root whose caption matches no other rule, so the
            /// log, e-mail, recipe and other setting nodes all land here.
            /// </summary>
            Setting = 5,
            /// <summary>
            /// Picture, text, script, e-mail address, FTP server manager and tag editor nodes,
            /// which open through btnOpen_Click.
            /// </summary>
            Manager = 6,
            WebPageEditor = 7,
            /// <summary>
            /// Image, Switch, Video and Lamp are the four folder nodes directly under the web page
            /// editor node.
            /// </summary>
            Image = 8,
            Switch = 9,
            Video = 10,
            Lamp = 11,
            /// <summary>
            /// Not produced by GetNodeType; page nodes are classified as NodeForPage.
            /// </summary>
            Page = 12,
            /// <summary>
            /// The NodeFor values mark file nodes inside one of the four web page editor folders;
            /// their Tag holds the file's full path.
            /// </summary>
            NodeForImge = 13,
            NodeForSwitch = 14,
            NodeForVideo = 15,
            NodeForLamp = 16,
            /// <summary>
            /// Any direct child of the web page editor node other than the four folders, which in
            /// practice is a page file node.
            /// </summary>
            NodeForPage = 17,
            NodeForAlarmLogSettings = 18,
            PasswordInputScreen = 19,
            /// <summary>
            /// Matched by either the pending caption used to build the node or a second resource
            /// string checked in GetNodeType.
            /// </summary>
            ControlFunction = 20
        }

        #region Constants
        /// <summary>
        /// Width and height in pixels of every image in the tree's image list; SetTextBox reads the
        /// same width back through the node's ImageList to offset the rename box past the icon.
        /// </summary>
        private const int ICON_SIZE = 16;
        #endregion

        #region Private
        // Node related
        private WNVProjectWindow wnvProjectWindow;
        /// <summary>
        /// The tree control owned by the project window; every node and tree event handled here
        /// lives on it.
        /// </summary>
        private AdvTree projectWindowTree;
        /// <summary>
        /// The application's single main form, used here to enable or disable ribbon buttons that
        /// mirror the tree's state.
        /// </summary>
        private WINDLDR.MainForm mainForm;
        /// <summary>
        /// Supplies the icon objects that InitImageList registers by resource name.
        /// </summary>
        private ResourceManager resourceManager;
        /// <summary>
        /// Base screens keyed by screen number; SortedList keeps keys ascending, and GetScreen
        /// assumes the child at index i of baseScreensNode is Values[i], so node order must stay
        /// ascending by number.
        /// </summary>
        private SortedList<int, IDrawScreen> baseScreenList;
        /// <summary>
        /// Normal popup screens keyed by number, paired with popupScreensNode by position in the
        /// same way.
        /// </summary>
        private SortedList<int, IDrawScreen> popupScreenList;
        /// <summary>
        /// Password input screens keyed by number, paired with passwordInputScreensNode by
        /// position; only filled when the customised password input screen option is on.
        /// </summary>
        private SortedList<int, IDrawScreen> passwordInputScreenList;
        /// <summary>
        /// Screen whose name the overlay text box is editing; set just before SetTextBox and passed
        /// to EditScreen by UpdateScreenName.
        /// </summary>
        private DrawScreen selectedScreen; // the screen which the user had clicked
        /// <summary>
        /// Folder node whose children are the base screens; RefreshScreenNodes keeps its children
        /// sorted by screen number.
        /// </summary>
        private Node baseScreensNode;
        private Node popupScreensNode;
        /// <summary>
        /// Stays null until InitialPasswordInputTreeNode creates the folder and is reset to null
        /// when the folder is removed, so callers test it before use.
        /// </summary>
        private Node passwordInputScreensNode;

        /// <summary>
        /// Enabled only while security functions are in use; see ResetSecurityGroup.
        /// </summary>
        private Node securityGroupNode;
        /// <summary>
        /// Setting and manager nodes are kept in fields so UpdateNodeImageForError,
        /// UpdateAllNodeIconsToDefault and the missing-file checks can swap their icon and text
        /// colour without searching the tree.
        /// </summary>
        private Node projectSettingNode;
        private Node alarmLogSettingNode;
        private Node dataLogSettingNode;
        private Node operationLogSettingNode;
        private Node preventiveMaintenanceSettingNode;
        private Node emailSettingNode;
        private Node snsSettingNode;
        private Node recipeSettingNode;
        private Node multimediaSettingsNode;
        private Node globalScriptNode;
        private Node soundSettingsNode;
        private Node userAccountsNode;
        private Node scriptManagerNode;
        private Node pictureManagerNode;
        private Node textManagerNode;
        private Node emailAddressNode;
        private Node ftpFileTransferNode;
        private Node dataCopyNode;
        private Node ftpServerManagerNode;
        /// <summary>
        /// Parent of the four resource folders and, after them, the page file nodes;
        /// UpdateWebPageEditorNodesToDefault re-adds the folders first so they always occupy
        /// indexes 0 to 3.
        /// </summary>
        private Node webPageEditorNode;
        /// <summary>
        /// The four resource folders are created once and reattached, not recreated, whenever the
        /// web page editor branch is reset.
        /// </summary>
        private Node webPageEditorImageNode;
        private Node webPageEditorVideoNode;
        private Node webPageEditorSwitchNode;
        private Node webPageEditorLampNode;


        /// <summary>
        /// Public so other code can show or enable it; created hidden and disabled.
        /// </summary>
        public Node controlFunctionNode;
        /// <summary>
        /// Type of the selected node as last classified by EnableDisableDuplicateScreen or
        /// SelectionChanged; btnDuplicateScreensQAT_Click reads it to choose which duplicate action
        /// to run.
        /// </summary>
        private NodeType currentNodeType = NodeType.Invalid;
        /// <summary>
        /// Cleared on every mouse down and set by SelectedIndexChanged; SingleClick opens the
        /// rename box only while it is still false, so a click that changes the selection does not
        /// start a rename.
        /// </summary>
        private bool isSelectedChanged;

        /// <summary>
        /// Icon width plus boderSizeofIcon, computed in SetTextBox and used by CalculateTextSize as
        /// the gap between a node's left edge and its text; with 16-pixel icons it is 16 + 4 = 20.
        /// </summary>
        int imageandboderSize = 0;
        int boderSizeofIcon = 4;
        /// <summary>
        /// Text of the node when renaming began; restored on Escape and when EditScreen rejects the
        /// new name.
        /// </summary>
        string oldScreenName = string.Empty;

        /// <summary>
        /// Separates a single click from a double click: a left mouse down starts it with the event
        /// arguments in Tag, a double click stops it, and if it ticks SingleClick runs with the
        /// stored arguments.
        /// </summary>
        private System.Windows.Forms.Timer myClick = new System.Windows.Forms.Timer();

        #region Multi-Language Strings
        /// <summary>
        /// Localized captions loaded once by LoadMultiLanguageConstants; they serve both as node
        /// text and as the keys GetNodeType compares against, so they must be loaded before any
        /// node is built or classified.
        /// </summary>
        string nodeBaseScreen = string.Empty;
        string nodePopupScreen = string.Empty;
        string nodePasswordInputScreen = string.Empty;
        string nodeProjectSettings = string.Empty;
        string nodeAlarmLogSettings = string.Empty;
        string nodeDataLogSettings = string.Empty;
        string nodeOperationLogSettings = string.Empty;
        string nodeDataStorageAreaManagement = string.Empty;
        string nodePreventiveMaintenanceSettings = string.Empty;
        string nodeEmailSettings = string.Empty;
        string nodeSNSSettings = string.Empty;
        string nodeRecipeSettings = string.Empty;
        string nodeGlobalScript = string.Empty;
        string nodeSoundSettings = string.Empty;
        string nodeMultiMediaSettings = string.Empty;
        string nodeUserAccounts = string.Empty;
        string nodeSecurityGroupSettings = string.Empty;
        string nodePictureManager = string.Empty;
        string nodeTextManager = string.Empty;
        string nodeScriptManager = string.Empty;
        string nodeEMailAddress = string.Empty;
        string nodeFTPFileTransfer = string.Empty;
        string nodeDataCopy = string.Empty;
        string nodeFTPServerManager = string.Empty;

        /// <summary>
        /// Captions of the web page editor node and its four resource folders, also matched by
        /// GetNodeType and by the Find calls that locate folders by name.
        /// </summary>
        string nodeWebPageEditor = string.Empty;
        string nodeWebPageEditorImage = string.Empty;
        string nodeWebPageEditorVideo = string.Empty;
        string nodeWebPageEditorSwitch = string.Empty;
        string nodeWebPageEditorLamp = string.Empty;
        /// <summary>
        /// Built from the pending resource key; GetNodeType and btnOpen_Click also recognize the
        /// node by a second key.
        /// </summary>
        string nodeControlFunction = string.Empty;
        string nodeTagEditor = string.Empty;
        #endregion

        /// <summary>
        /// Set on a mouse down whose click count is DOUBLE_CLICK_COUNT and consumed by
        /// CancelDoubleClickOnWebPageEditorNode, which cancels one expand or collapse of the web
        /// page editor node.
        /// </summary>
        private bool isNodeDoubleClicked = false; //used for designation of Double_Click_On..
        #region Double_Click_On..
        /// <summary>
        /// Value of MouseEventArgs.Clicks that marks the second press of a double click.
        /// </summary>
        private const int DOUBLE_CLICK_COUNT = 2;
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Exposes the tree so other code can read its selection and nodes, as
        /// btnReuseScreens_Click does through WNVManager.
        /// </summary>
        public AdvTree ProjectWindowTree 
        {
            get { return projectWindowTree; }
        }
        /// <summary>
        /// The project window hosting the tree, its overlay text box and its context-menu buttons.
        /// </summary>
        public WNVProjectWindow WNVProjectWindow
        {
            get { return wnvProjectWindow; }
        }
        #endregion

        #region Instantiate

        #region contacts local variables
        /// <summary>
        /// Caption for message boxes raised while pasting screens and while validating a project
        /// name typed into the tree.
        /// </summary>
        private string errorMessageTitle = string.Empty;                // Resource Message - It is displayed on the title of the messagebox 

        #endregion

        WNVTextBoxControl encodingTextBox = new WNVTextBoxControl();

        /// <summary>
        /// Passed to PasteScreensFromClipboard for its error message box.
        /// </summary>
        private string errorMessageCannotCopyScreens = string.Empty;    //It will shown while cannot find the items of base or popup screens
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ProjectWindowTreeManager class.
        /// </summary>
        public ProjectWindowTreeManager(WNVProjectWindow projectWindow)
        {
            // Order matters: the lists and resource manager must exist before icons and nodes are
            // built, captions must be loaded before nodes are created and classified, and the tree
            // must be complete before SubscribeEvents attaches handlers. Any exception is logged
            // and swallowed, which leaves a partly built manager.
            try
            {
                // UI Initialization
                this.baseScreenList = new SortedList<int, IDrawScreen>();
                this.popupScreenList = new SortedList<int, IDrawScreen>();
                this.passwordInputScreenList = new SortedList<int, IDrawScreen>();
                this.selectedScreen = new DrawScreen();
                // Icons are looked up in this resource set by the same string names later used as
                // ImageKey values.
                this.resourceManager = new ResourceManager("WINDLDR.Properties.Resources", typeof(WINDLDR.Properties.Resources).Assembly);
                mainForm = WINDLDR.MainForm.Instance;

                this.wnvProjectWindow = projectWindow;
                this.projectWindowTree = projectWindow.treeProjectWindow;
                // Allows any node kind to join a multi-selection at the control level;
                // BeforeNodeSelect and AfterNodeSelect toggle MultiSelect so only screen nodes
                // actually extend a selection.
                this.projectWindowTree.MultiSelectRule = eMultiSelectRule.AnyNode;
                // Cell editing is on for the control, but each node's Editable flag decides;
                // screen names are edited through the overlay text box rather than the tree's own
                // editor.
                this.projectWindowTree.CellEdit = true;

                LoadMultiLanguageConstants();
                InitImageList();
                InitTreeNodes();
                SubscribeEvents();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #endregion

        #region LoadMultiLanguageConstants
        /// <summary>
        /// Reads every node caption and message in the current UI language from XMLResourceManager;
        /// the stored strings are later compared by exact equality, so a node's text must be built
        /// from these same fields.
        /// </summary>
        private void LoadMultiLanguageConstants()
        {
            nodeBaseScreen = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_BASE_SCREENS_50").ToString();
            nodePopupScreen = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_POPUP_SCREENS_50").ToString();
            nodePasswordInputScreen = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_PASSWORD_INPUT_SCREENS_50").ToString();
            nodeProjectSettings = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50").ToString();
            nodeAlarmLogSettings = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50").ToString();
            nodeDataLogSettings = XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_SETTINGS_50").ToString();
            nodeOperationLogSettings = XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50").ToString();
            nodeDataStorageAreaManagement = XMLResourceManager.Default.GetMLString("WNV_DATA_STORAGE_AREA_MGMT_50").ToString();
            // Trimmed rather than only converted, so surrounding whitespace from the resource is
            // dropped; the node is built from this trimmed field, which keeps the caption
            // comparison consistent.
            nodePreventiveMaintenanceSettings = XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50").Trim();
            nodeEmailSettings = XMLResourceManager.Default.GetMLString("WNV_EMAIL_SETTING_DIALOG_50").ToString();
            nodeSNSSettings = XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG").ToString();
            nodeFTPFileTransfer = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_TITLE_50").ToString();
            nodeDataCopy = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE").ToString();
            nodeRecipeSettings = XMLResourceManager.Default.GetMLString("WNV_RECEIPE_SETTING_DIALOG_50").ToString();
            nodeGlobalScript = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50").ToString();
            nodeSoundSettings = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_SOUND_SETTINGS_50").ToString();
            nodeUserAccounts = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_USER_ACCOUNTS_50").ToString();
            nodeMultiMediaSettings = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_DIALOG_50").ToString();
            nodeSecurityGroupSettings = XMLResourceManager.Default.GetMLString("WNV_SECURITY_GROUP_TITLE_50").ToString();
            nodePictureManager = XMLResourceManager.Default.GetMLString("WNV_PM_TITLE_50").ToString();
            nodeTextManager = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_TEXT_MANAGER_50").ToString();
            nodeScriptManager = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_MGR_50").ToString();
            nodeEMailAddress = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_EMAIL_ADDRESS_50").ToString();
            nodeFTPServerManager = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TITLE_50").ToString();
            nodeWebPageEditor = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_50").ToString();
            nodeWebPageEditorImage = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_IMAGE_50").ToString();
            nodeWebPageEditorVideo = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_VIDEO_50").ToString();
            nodeWebPageEditorSwitch = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_SWITCH_50").ToString();
            nodeWebPageEditorLamp = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_LAMP_50").ToString();
            nodeControlFunction = XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_SETTING_PENDING").ToString();
            nodeTagEditor = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_TAG_EDITOR_50").ToString();

            // Message strings used when pasting screens fails and when a project name typed into
            // the tree is rejected.
            errorMessageTitle = XMLResourceManager.Default.GetMLString("WNV_SCREEN_LIST_ERROR_MESSAGE_TITLE");
            errorMessageCannotCopyScreens = XMLResourceManager.Default.GetMLString("WNV_SCREEN_LIST_CAN_NOT_COPY_SCREENS_0");
        }
        #endregion

        /// <summary>
        /// Replaces the tree's image list with a 16 by 16 list and registers each icon under its
        /// resource name; every ImageKey string used elsewhere in this class must match one of
        /// these names exactly.
        /// </summary>
        private void InitImageList()
        {
            this.projectWindowTree.ImageList = new ImageList();
            this.projectWindowTree.ImageList.ImageSize = new Size(ICON_SIZE, ICON_SIZE);

            AddIconToImageList("FolderOpen");
            AddIconToImageList("FolderClosed");
            AddIconToImageList("BaseScreenIcon");
            AddIconToImageList("PopupScreenIcon");
            AddIconToImageList("ProjectSettings");
            AddIconToImageList("AlarmLog16");
            AddIconToImageList("DataLog16");
            AddIconToImageList("OperationLog16");
            AddIconToImageList("DataStorageArea16");
            AddIconToImageList("PreMaintenance16");
            AddIconToImageList("EmailSettings16");
            AddIconToImageList("SNSSettings16");
            AddIconToImageList("FileTransfer16");
            AddIconToImageList("DataCopy16");
            AddIconToImageList("RecipeData16");
            AddIconToImageList("GrobalScript16");
            AddIconToImageList("Security16");
            AddIconToImageList("SecurityGroup16");
            AddIconToImageList("Sound16");
            AddIconToImageList("PictureManager");
            AddIconToImageList("TextManager16");
            AddIconToImageList("EmailAddressBook16");
            AddIconToImageList("FTPServerManager16");
            AddIconToImageList("WebPageEditor16"); // WebPageEditor icon
            AddIconToImageList("Script16");
            AddIconToImageList("TagEditor16");
            AddIconToImageList("Multimedia16");
            AddIconToImageList("Error2D_32bits_16");
            AddIconToImageList("Exclamation2D_32bits_16");
            AddIconToImageList("PasswordInputScreenIcon");
            AddIconToImageList("PasswordInputScreen_Error");
            AddIconToImageList("ControlFunction16");
        }

        /// <summary>
        /// Registers one resource under its name, using the Icon overload when the resource is an
        /// Icon and otherwise treating it as an Image.
        /// </summary>
        private void AddIconToImageList(string iconName)
        {
            object imageObject = resourceManager.GetObject(iconName);

            if (imageObject is Icon)
            {
                projectWindowTree.ImageList.Images.Add(iconName, imageObject as Icon);
            }
            else
            {
                projectWindowTree.ImageList.Images.Add(iconName, imageObject as Image);
            }
        }

        /// <summary>
        /// Initializes the Project Window Tree's nodes. 
        /// </summary>
        private void InitTreeNodes()
        {
            // Builds the fixed nodes first because RefreshScreenList fills the screen folder nodes
            // they create; the expand and collapse handlers are attached here rather than in
            // SubscribeEvents.
            InitProjectNodes();
            RefreshScreenList();

            // add tree events
            this.projectWindowTree.AfterExpand += new AdvTreeNodeEventHandler(ProjectWindowTree_AfterExpand);
            this.projectWindowTree.AfterCollapse += new AdvTreeNodeEventHandler(ProjectWindowTree_AfterCollapse);
            this.projectWindowTree.Refresh();
        }

        /// <summary>
        /// Creates the root and its children in display order and keeps references to the nodes
        /// whose icons or state change later. Nodes with no field, such as data storage and tag
        /// editor, are recognized by caption alone.
        /// </summary>
        private void InitProjectNodes()
        {
            //Initial project's name and icon
            Node root = CreateParentNode(WNVManager.Default.ProjectName, "FolderOpen", true, true);

            // InitialNode returns null for an empty caption, so an empty project name stops the
            // build here and leaves the node fields null.
            if (root == null)
            {
                return;
            }

            // The screen folders are neither expanded nor editable; the password input folder is
            // added later at index 2, right after these two.
            baseScreensNode = CreateParentNode(this.nodeBaseScreen, "FolderOpen", false, false, root);
            popupScreensNode = CreateParentNode(this.nodePopupScreen, "FolderOpen", false, false, root);
            // should be not editable
            projectSettingNode = CreateChildNode(this.nodeProjectSettings, "ProjectSettings", false, root);
            alarmLogSettingNode = CreateChildNode(this.nodeAlarmLogSettings, "AlarmLog16", false, root);
            dataLogSettingNode = CreateChildNode(this.nodeDataLogSettings, "DataLog16", false, root);
            operationLogSettingNode = CreateChildNode(this.nodeOperationLogSettings, "OperationLog16", false, root);
            //Data Storage Area Management
            CreateChildNode(this.nodeDataStorageAreaManagement, "DataStorageArea16", false, root);
            recipeSettingNode = CreateChildNode(this.nodeRecipeSettings, "RecipeData16", false, root);
            //DataCopy
            dataCopyNode = CreateChildNode(this.nodeDataCopy, "DataCopy16", false, root);


            //Preventive Maintenance
            preventiveMaintenanceSettingNode = CreateChildNode(this.nodePreventiveMaintenanceSettings, "PreMaintenance16", false, root);
            emailSettingNode = CreateChildNode(this.nodeEmailSettings, "EmailSettings16", false, root);
            emailAddressNode = CreateChildNode(this.nodeEMailAddress, "EmailAddressBook16", false, root);
            snsSettingNode = CreateChildNode(this.nodeSNSSettings, "SNSSettings16", false, root);

            ftpFileTransferNode = CreateChildNode(this.nodeFTPFileTransfer, "FileTransfer16", false, root);
            ftpServerManagerNode = CreateChildNode(this.nodeFTPServerManager, "FTPServerManager16", false, root);
            soundSettingsNode = CreateChildNode(this.nodeSoundSettings, "Sound16", false, root);
            multimediaSettingsNode = CreateChildNode(this.nodeMultiMediaSettings, "Multimedia16", false, root);
            userAccountsNode = CreateChildNode(this.nodeUserAccounts, "Security16", false, root);
            securityGroupNode = CreateChildNode(this.nodeSecurityGroupSettings, "SecurityGroup16", false, root); // security group settings
            // Must run after securityGroupNode is assigned because it reads the node's Enabled
            // state.
            ResetSecurityGroup();
            globalScriptNode = CreateChildNode(this.nodeGlobalScript, "GrobalScript16", false, root);
            scriptManagerNode = CreateChildNode(this.nodeScriptManager, "Script16", false, root);
            pictureManagerNode = CreateChildNode(this.nodePictureManager, "PictureManager", false, root);
            textManagerNode = CreateChildNode(this.nodeTextManager, "TextManager16", false, root);
            // Kept only by caption; GetNodeType classifies it as a manager node.
            CreateChildNode(this.nodeTagEditor, "TagEditor16", false, root);
            webPageEditorNode = CreateChildNode(this.nodeWebPageEditor, "WebPageEditor16", false, root);
            // The four resource folders start with the closed-folder icon;
            // ProjectWindowTree_AfterExpand and AfterCollapse swap it as they are toggled.
            webPageEditorImageNode = CreateChildNode(this.nodeWebPageEditorImage, "FolderClosed", false, webPageEditorNode);
            webPageEditorVideoNode = CreateChildNode(this.nodeWebPageEditorVideo, "FolderClosed", false, webPageEditorNode);
            webPageEditorSwitchNode = CreateChildNode(this.nodeWebPageEditorSwitch, "FolderClosed", false, webPageEditorNode);
            webPageEditorLampNode = CreateChildNode(this.nodeWebPageEditorLamp, "FolderClosed", false, webPageEditorNode);

            //Control Function Node
            controlFunctionNode = CreateChildNode(this.nodeControlFunction, "ControlFunction16", false, root);
            // A disabled node cannot be selected (BeforeNodeSelect cancels it) and the mouse
            // handlers ignore it, so this node stays inert until other code enables it.
            controlFunctionNode.Visible = false;
            controlFunctionNode.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the three screen lists from the global screen list and reconciles the folder
        /// nodes with them. Lists are cleared first so removed screens drop out; for a repeated
        /// number only the first screen is kept in the base and popup lists.
        /// </summary>
        public void RefreshScreenList()
        {
            this.baseScreenList.Clear();
            this.popupScreenList.Clear();
            this.passwordInputScreenList.Clear();

            foreach (IDrawScreen drawScreen in WNVScreenEntityManager.Default.ScreenList.List)
            {
                // Base screens count only when numbered below 3001; a base screen numbered 3001 or
                // higher appears in neither list.
                if (string.Equals(drawScreen.GetComponent().Type, "Base Screen") && drawScreen.GetComponent().Number < 3001 &&
                    !this.baseScreenList.ContainsKey(drawScreen.GetComponent().Number)) 
                {
                    this.baseScreenList.Add(drawScreen.GetComponent().Number, drawScreen);
                }
                else if (Helper.IsNormalPopupScreen(drawScreen.GetComponent()) && !this.popupScreenList.ContainsKey(drawScreen.GetComponent().Number))
                {
                    this.popupScreenList.Add(drawScreen.GetComponent().Number, drawScreen);
                }
            }

            InitScreenNodes();

            // Password input screens are handled only when the customised password input screen
            // option is on; otherwise that list is left empty.
            if (Helper.IsUseCustomizePasswordInputScreen())
            {
                RefreshPasswordInputScreens();
            }
        }
        #region UpdateWebPageEditorNodesToDefault
        /// <summary>
        /// Resets the web page editor branch to its empty state: clears every file and page node,
        /// reattaches the four resource folders in the order image, video, switch, lamp so they sit
        /// at indexes 0 to 3, restores the default icon and colour, and collapses everything.
        /// </summary>
        public void UpdateWebPageEditorNodesToDefault()
        {
            webPageEditorNode.ImageKey = "WebPageEditor16";
            webPageEditorNode.Style.TextColor = Color.Black;
            webPageEditorNode.Nodes.Clear();
            webPageEditorImageNode.Nodes.Clear();
            webPageEditorVideoNode.Nodes.Clear();
            webPageEditorSwitchNode.Nodes.Clear();
            webPageEditorLampNode.Nodes.Clear();

            webPageEditorNode.Nodes.Add(webPageEditorImageNode);
            webPageEditorNode.Nodes.Add(webPageEditorVideoNode);
            webPageEditorNode.Nodes.Add(webPageEditorSwitchNode);
            webPageEditorNode.Nodes.Add(webPageEditorLampNode);

            webPageEditorImageNode.Collapse();
            webPageEditorVideoNode.Collapse();
            webPageEditorSwitchNode.Collapse();
            webPageEditorLampNode.Collapse();
            webPageEditorNode.Collapse();
        }
        #endregion
        #region AddNodesToWebPageEditor
        /// <summary>
        /// Walks a folder tree recursively, adding a node for each file before descending into
        /// subfolders; each file is placed by its parent directory's name in
        /// AddNodeToWebPageEditorNode. A missing folder adds nothing.
        /// </summary>
        public void AddNodesToWebPageEditor(string rootFolder)
        {
            var rootDir = new DirectoryInfo(rootFolder);
            if (rootDir.Exists)
            {
                var fileList = rootDir.GetFiles();
                foreach (var file in fileList)
                {
                    AddNodeToWebPageEditorNode(file.FullName);
                }

                var childrenDir = rootDir.GetDirectories();
                foreach (var child in childrenDir)
                {
                    AddNodesToWebPageEditor(child.FullName);
                }
            }

        }
        #endregion



        /// <summary>
        /// Lets a double click on the web page editor node launch the editor without also expanding
        /// it.
        /// </summary>
        private void projectWindowTree_BeforeExpand(object sender, AdvTreeNodeCancelEventArgs e)
        {
            try
            {
                CancelDoubleClickOnWebPageEditorNode(e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #region SetTextBox
        /// <summary>
        /// Shows the overlay text box over a screen node's text for renaming. Its X position is the
        /// node's left edge plus the icon width plus 4, clamped at 0; with a node at X 30 and a
        /// 16-pixel icon the box starts at 50.
        /// </summary>
        private void SetTextBox(Node selectedNode)
        {
            Rectangle rect = selectedNode.Bounds;

            int textBoxXLocation = 0;
            int textBoxYLocation = 0;

            wnvProjectWindow.textbox.Text = string.Empty;
            this.imageandboderSize = selectedNode.ImageList.ImageSize.Width + this.boderSizeofIcon;
            int XLocation = rect.Location.X + (imageandboderSize);

            textBoxXLocation = XLocation < 0 ? (0) : (XLocation);
            textBoxYLocation = rect.Location.Y;

            wnvProjectWindow.textbox.Location = new Point(textBoxXLocation, textBoxYLocation);

            wnvProjectWindow.textbox.Size = CalculateTextSize(selectedNode.CellsBounds);

            wnvProjectWindow.textbox.Visible = true;
            wnvProjectWindow.textbox.BringToFront();


            // The text is assigned before TextChanged is subscribed, so this initial fill does not
            // get mirrored back into the node.
            wnvProjectWindow.textbox.Text = selectedNode.Text;

            this.wnvProjectWindow.textbox.TextChanged += new EventHandler(textbox_TextChanged);

            // Screen item text starts with the number and a space, so selection begins after the
            // first space: for "12 Main" the index is 3 and only "Main" is selected. Without a
            // space IndexOf gives -1, the index becomes 0 and the whole text is selected.
            int index = wnvProjectWindow.textbox.Text.IndexOf(' ') + 1;     //Index starts from 0,                       

            wnvProjectWindow.textbox.Focus();

            wnvProjectWindow.textbox.Select(index, (wnvProjectWindow.textbox.Text.Length - index));

            // Captured after the box is filled, so Escape and a rejected rename restore exactly
            // what was shown.
            this.oldScreenName = wnvProjectWindow.textbox.Text;

            // These handlers, and the scroll and resize handlers below, are added on every rename
            // and removed together in UpdateScreenName.
            this.wnvProjectWindow.textbox.KeyDown += new KeyEventHandler(textbox_KeyDown);
            this.wnvProjectWindow.textbox.Leave += new EventHandler(textbox_Leave);

            this.ProjectWindowTree.Scroll += new ScrollEventHandler(projectWindowTree_Scroll);
            this.ProjectWindowTree.SizeChanged += new EventHandler(projectWindowTree_SizeChanged);

        }
        #endregion

        #region CalculateTextSize
        /// <summary>
        /// Computes the overlay box width from the node's cell rectangle and the visible client
        /// width, which is the tree width minus any vertical scrollbar; the height is always the
        /// cell height.
        /// </summary>
        private Size CalculateTextSize(Rectangle selectedCell)
        {
            Size textSize = new Size();
            int textBoxSize = 0;
            int backScreenSize = 0;

            //Math.Abs make the negative value to positive
            int subtractedValue = Math.Abs((selectedCell.X));

            // With no vertical scrollbar nothing is subtracted from the tree width.
            int vScrollbarWidth = wnvProjectWindow.treeProjectWindow.VScrollBar == null ? 0 : wnvProjectWindow.treeProjectWindow.VScrollBar.Width;
            int totalClientSize = wnvProjectWindow.treeProjectWindow.Width - vScrollbarWidth;

            #region this screen cut check the x value of the user clicked node cell and do brief calcualtion
            // A negative X means the cell starts left of the visible area after horizontal
            // scrolling, so only the part right of the edge can hold the box.
            if (selectedCell.X < 0)
            {
                // length from WNVScreen title to right
                backScreenSize = selectedCell.Width - subtractedValue;

                // if the selected cell is totaller than remaining area
                if (subtractedValue < this.imageandboderSize)
                {
                    // If Screen name is not exceed the length.
                    if (backScreenSize <= totalClientSize)
                    {
                        // Example: X -10, width 100, icon offset 20, client width 150: 10 is below
                        // 20 and 90 fits, so the box is 100 - 20 = 80 wide.
                        textBoxSize = selectedCell.Width - this.imageandboderSize;
                    }
                    // If Screen name is exceed the length.
                    else
                    {
                        textBoxSize = totalClientSize - this.imageandboderSize;
                    }
                }

                //if the selected cell is shorter than remaining area
                else if (backScreenSize <= totalClientSize)
                {
                    // Example: X -30, width 100, icon offset 20, client width 150: the icon is
                    // scrolled away, so the box spans the visible 70 pixels.
                    textBoxSize = backScreenSize;
                }
                else
                {
                    textBoxSize = totalClientSize;
                }
            }
            else
            {
                // For a visible cell, X plus width is how far the text reaches to the right.
                backScreenSize = selectedCell.Width + subtractedValue;

                if (backScreenSize <= totalClientSize)
                {
                    // Example: X 30, width 100, icon offset 20, client width 150: 130 fits, so the
                    // box is 100 - 20 = 80 wide.
                    textBoxSize = selectedCell.Width - this.imageandboderSize;
                }
                else
                {
                    // Example: X 30, width 140, icon offset 20, client width 150: 170 does not
                    // fit, so the box is 150 - 30 - 20 = 100 wide and ends at the client edge.
                    textBoxSize = totalClientSize - subtractedValue - this.imageandboderSize;
                }
            }   
            #endregion

            textSize.Width = textBoxSize;
            textSize.Height = selectedCell.Height;

            return textSize;
        }
        #endregion

        /// <summary>
        /// Mirrors the text being typed into the selected node while keeping the node's own first
        /// word, its screen number. Spaces are ignored when deciding whether anything changed.
        /// </summary>
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string changedText = wnvProjectWindow.textbox.Text.Replace(" ","");
                string twoLines = projectWindowTree.SelectedNode.Text.Replace(" ","");
                bool isChanged = (changedText == twoLines) ? false : true;
                string[] stringSplit = wnvProjectWindow.textbox.Text.Split(" ".ToCharArray());
                // Applies only when the box holds at least two space-separated words. Example:
                // node "5 Old" and box "9 New Name" give node text "5 New Name", so an edited
                // number is never copied.
                if (stringSplit.Length >= 2 & isChanged)
                {
                    string[] twoLineSplit = projectWindowTree.SelectedNode.Text.Split(" ".ToCharArray());
                    projectWindowTree.SelectedNode.Text = twoLineSplit[0];
                    for (int i = 1; i < stringSplit.Length; i++)
                    {
                        projectWindowTree.SelectedNode.Text += " " + stringSplit[i];
                    }
                }
                // Resizes the box to the node's new bounds so it follows the text as it grows or
                // shrinks.
                wnvProjectWindow.textbox.Size = CalculateTextSize(projectWindowTree.SelectedNode.Bounds);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Commits the rename only while the box is still visible; once Return, Escape, a scroll, a
        /// resize or a new screen selection has hidden it, leaving it does not call
        /// UpdateScreenName.
        /// </summary>
        private void textbox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.wnvProjectWindow.textbox.Visible)
                {
                    UpdateScreenName();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return only hides the box; Escape first puts back the original text so the old
                // name is what remains.
                if (e.KeyCode == Keys.Return)
                {
                    wnvProjectWindow.textbox.Visible = false;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    wnvProjectWindow.textbox.Text = this.oldScreenName;
                    wnvProjectWindow.textbox.Visible = false;
                }
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Asks the screen manager to rename selectedScreen to the box's text, passing whether it
        /// is a password input screen. On rejection the node text reverts to oldScreenName. It then
        /// hides the box, removes every handler SetTextBox added and stops the click timer.
        /// </summary>
        private void UpdateScreenName()
        {
            if (!WNVScreenEntityManager.Default.WorkSpaceScreenList.EditScreen(selectedScreen, wnvProjectWindow.textbox.Text, Helper.IsPasswordInputScreen(selectedScreen.GetComponent())))
            {
                projectWindowTree.SelectedNode.Text = this.oldScreenName;
            }

            // Removing a new delegate instance works because delegates compare equal when they
            // share the target and method.
            wnvProjectWindow.textbox.TextChanged -= new EventHandler(textbox_TextChanged);
            wnvProjectWindow.textbox.Visible = false;
            this.wnvProjectWindow.textbox.KeyDown -= new KeyEventHandler(textbox_KeyDown);
            this.wnvProjectWindow.textbox.Leave -= new EventHandler(textbox_Leave);
            this.ProjectWindowTree.Scroll -= new ScrollEventHandler(projectWindowTree_Scroll);
            this.ProjectWindowTree.SizeChanged -= new EventHandler(projectWindowTree_SizeChanged);
            myClick.Stop();
        }

        /// <summary>
        /// The box's position is computed once from the node's bounds, so after a resize or scroll
        /// it would no longer sit over the node and is hidden instead.
        /// </summary>
        private void projectWindowTree_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                wnvProjectWindow.textbox.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }


        }

        private void projectWindowTree_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                wnvProjectWindow.textbox.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Runs only when no second click arrived before the interval elapsed, since
        /// NodeDoubleClick stops the timer first. The stored mouse arguments then go to
        /// SingleClick.
        /// </summary>
        private void MyTime_Tick(object sender, EventArgs e)
        {
            try
            {
                myClick.Stop();
                wnvProjectWindow.textbox.TextChanged -= new EventHandler(textbox_TextChanged);
                this.SingleClick((MouseEventArgs)myClick.Tag);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #region SingleClick
        /// <summary>
        /// Opens the rename box for a lone left click on a screen node that was already the single
        /// selected node. The screen must not take its name from the text manager, and the click
        /// must not have changed the selection.
        /// </summary>
        private void SingleClick(MouseEventArgs e)
        {
            myClick.Stop();
            Cell selectedCell = this.projectWindowTree.GetCellAt(e.X, e.Y);
            NodeType typeOfParent = (selectedCell == null) ? (NodeType.Invalid) : this.GetNodeType(selectedCell.Parent);

            if (typeOfParent == NodeType.BaseScreen || typeOfParent == NodeType.PopupScreen || typeOfParent == NodeType.PasswordInputScreen)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left &&  this.projectWindowTree.SelectedNodes.Count == 1) 
                {
                    IScreen screen = this.GetScreen(selectedCell.Parent).GetComponent();
                    // Keeps the tree's built-in cell editor from starting, since renaming goes
                    // through the overlay box.
                    selectedCell.Parent.Editable = false;

                    if (selectedCell.Parent.IsSelected && !isSelectedChanged && !screen.UseTextManager)
                    {
                        selectedScreen = this.GetScreen(selectedCell.Parent);
                        SetTextBox(selectedCell.Parent);
                    }
                }
            }
        }
        #endregion

        private void projectWindowTree_BeforeCollapse(object sender, AdvTreeNodeCancelEventArgs e)
        {
            try
            {
                CancelDoubleClickOnWebPageEditorNode(e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        // Avoid double clicking on WebPageEditor tree node to collapse & expand sub-node
        private void CancelDoubleClickOnWebPageEditorNode(AdvTreeNodeCancelEventArgs e)
        {
            if (e.Node == webPageEditorNode)
            {
                if (isNodeDoubleClicked) //double clicked, cancel
                {
                    e.Cancel = true;
                    isNodeDoubleClicked = false;
                }
            }
        }

        #region Screen Nodes

        /// <summary>
        /// Reconciles only the base and popup folders; the password input folder is refreshed by
        /// RefreshPasswordInputScreens.
        /// </summary>
        private void InitScreenNodes()
        {
            RefreshScreenNodes(this.baseScreensNode, this.baseScreenList, "BaseScreenIcon");
            RefreshScreenNodes(this.popupScreensNode, this.popupScreenList, "PopupScreenIcon");
        }

        /// <summary>
        /// Brings a folder's children in line with a screen list without rebuilding it. Each node's
        /// text must start with its screen number and a space, because the number is parsed from
        /// that first word. An empty list clears the folder.
        /// </summary>
        private void RefreshScreenNodes(Node screensNode, SortedList<int, IDrawScreen> screenList, string iconName)
        {
            int screenNum = 0;
            bool exist = false;
            string nodeName = string.Empty;

            if (screenList.Keys.Count == 0)
            {
                screensNode.Nodes.Clear();
                return;
            }

            // When the list is no longer than the node count, a screen may have been removed: the
            // first node whose number is not in the list is deleted, and at most one node is
            // removed per call.
            if (screenList.Keys.Count <= screensNode.Nodes.Count)
            {
                for (int index = 0; index < screensNode.Nodes.Count; index++)
                {
                    screenNum = Convert.ToInt32(screensNode.Nodes[index].Text.Split(" ".ToCharArray())[0].Trim());

                    if (!screenList.Keys.Contains(screenNum))
                    {
                        // The removed node's icon replaces iconName, so nodes inserted later in
                        // this call reuse that icon key.
                        iconName = screensNode.Nodes[index].ImageKey;
                        // AfterCellEdit is detached around the removal and then reattached.
                        projectWindowTree.AfterCellEdit -= new CellEditEventHandler(projectWindowTree_AfterCellEdit);
                        screensNode.Nodes.Remove(screensNode.Nodes[index]);
                        projectWindowTree.AfterCellEdit += new CellEditEventHandler(projectWindowTree_AfterCellEdit);
                        break;
                    }
                }
            }

            // For each number in ascending order, an existing node gets its text refreshed if it
            // changed; a missing one is inserted so the folder stays sorted.
            for (int iIndex = 0; iIndex < screenList.Keys.Count; iIndex++)
            {
                exist = false;
                nodeName = WNVScreenEntityManager.Default.GetScreenItemText(screenList[screenList.Keys[iIndex]].GetComponent());

                foreach (Node node in screensNode.Nodes)
                {
                    screenNum = Convert.ToInt32(node.Text.Split(" ".ToCharArray())[0].Trim());
                    if (screenList.Keys[iIndex] == screenNum)
                    {
                        if (node.Text != nodeName)
                        {
                            node.Text = nodeName;
                        }
                        exist = true;
                        break;
                    }
                }

                if (!exist)
                {
                    nodeName = WNVScreenEntityManager.Default.GetScreenItemText(screenList[screenList.Keys[iIndex]].GetComponent());
                    if (screensNode.Nodes.Count != 0)
                    {
                        // Scans from the last node backward and inserts after the first node with
                        // a smaller number. Example: nodes 1, 3, 7 and new 5: node 7 is skipped, 5
                        // > 3 stops at index 1, and 5 goes in at index 2. If all nodes are larger
                        // the index reaches -1 and the node goes first.
                        int index = screensNode.Nodes.Count - 1;
                        foreach (Node node in screensNode.Nodes)
                        {
                            screenNum = Convert.ToInt32(screensNode.Nodes[index].Text.Split(" ".ToCharArray())[0].Trim());
                            if (screenList.Keys[iIndex] > screenNum)
                            {
                                break;
                            }
                            index--;
                        }
                        screensNode.Nodes.Insert(index + 1, CreateNode(nodeName, iconName, true));
                    }
                    else
                    {
                       // An empty folder simply gets the new node appended.
                       CreateChildNode(nodeName, iconName, true, screensNode);
                    }

                }
            }
        }
        #endregion
        #region Nodes creation

        /// <summary>
        /// Builds a node through InitialNode and adds it either as a top-level node or under the
        /// given parent.
        /// </summary>
        private Node CreateParentNode(string nodeName, string iconName, bool expanded, bool editable, Node parentNode = null)
        {
            Node node = InitialNode(nodeName, iconName, expanded, editable);

            if (parentNode == null)
            {
                projectWindowTree.Nodes.Add(node);
            }
            else
            {
                parentNode.Nodes.Add(node);
            }

            return node;
        }

        /// <summary>
        /// Returns null without building anything when the caption is empty; otherwise sets the
        /// optional icon, expansion and edit flags and turns drag and drop off.
        /// </summary>
        private Node InitialNode(string nodeName, string iconName, bool expanded, bool editable)
        {
            Node node = null;

            if (!string.IsNullOrEmpty(nodeName))
            {
                node = new Node(nodeName);

                if (!string.IsNullOrEmpty(iconName))
                {
                    node.ImageKey = iconName;
                }

                node.Expanded = expanded;
                node.Editable = editable;
                node.DragDropEnabled = false;
            }

            return node;
        }

        /// <summary>
        /// Builds and attaches a node, using the caption as its Name so Nodes.Find can locate it by
        /// caption; an empty icon name returns null without adding anything.
        /// </summary>
        private Node CreateChildNode(string nodeName, string iconName, bool editable, Node parentNode)
        {
            if (string.IsNullOrEmpty(iconName))
            {
                return null;
            }

            Node node = new Node(nodeName);
            node.ImageKey = iconName;
            node.Name = nodeName;
            node.Editable = editable;
            node.DragDropEnabled = false;
            // Each node gets its own ElementStyle, so changing one node's TextColor does not
            // affect the others.
            node.Style = new DevComponents.DotNetBar.ElementStyle();
            parentNode.Nodes.Add(node);

            return node;
        }

        /// <summary>
        /// Same setup as CreateChildNode but not attached, so the caller can insert it at a chosen
        /// index; the icon is optional here.
        /// </summary>
        private Node CreateNode(string nodeName, string iconName, bool editable)
        {
            Node node = new Node(nodeName);
            if (!string.IsNullOrEmpty(iconName))
            {
                node.ImageKey = iconName;
            }
            node.Name = nodeName;
            node.Editable = editable;
            node.DragDropEnabled = false;
            node.Style = new DevComponents.DotNetBar.ElementStyle();

            return node;
        }
        #endregion

        /// <summary>
        /// The root is always the first top-level node; with an empty tree nothing happens.
        /// </summary>
        public void ResetProjectName()
        {
            if (this.ProjectWindowTree.Nodes.Count > 0)
            {
                this.ProjectWindowTree.Nodes[0].Text = WNVManager.Default.ProjectName;
            }
        }
        public void ResetProjectName(string projectName)
        {
            if (this.ProjectWindowTree.Nodes.Count > 0)
            {
                this.ProjectWindowTree.Nodes[0].Text = projectName;
            }
        }
        /// <summary>
        /// Enables the security group node and the ribbon's security group button together from
        /// whether security functions are in use.
        /// </summary>
        public void ResetSecurityGroup()
        {
            securityGroupNode.Enabled = UserManagerCDC.Instance.UseSecurityFunctions;
            mainForm.nvOption.btnSecurityGrpSetting.Enabled = securityGroupNode.Enabled;
        }
        #region Event handlers

        /// <summary>
        /// Each handler is removed before it is added, so calling this more than once still leaves
        /// a single subscription per event. All three events lead to RefreshScreenList.
        /// </summary>
        public void AddEventHandlers()
        {
            WNVScreenEntityManager.Default.ScreenList.ListChanged -= (new EventHandler(ScreenList_ListChanged));
            WNVScreenEntityManager.Default.OnScreenPropertyChanged -= (new EventHandler(OnScreenPropertyChanged));
            WNVScreenEntityManager.Default.OnTextManagerTextChanged -= (new EventHandler(OnTextManagerTextChanged));

            WNVScreenEntityManager.Default.ScreenList.ListChanged += (new EventHandler(ScreenList_ListChanged));
            WNVScreenEntityManager.Default.OnScreenPropertyChanged += (new EventHandler(OnScreenPropertyChanged));
            WNVScreenEntityManager.Default.OnTextManagerTextChanged += (new EventHandler(OnTextManagerTextChanged));
        }

        /// <summary>
        /// Detaches the three screen-manager handlers; the tree and context-menu handlers stay
        /// attached.
        /// </summary>
        public void ReleaseEventHandlers()
        {
            WNVScreenEntityManager.Default.ScreenList.ListChanged -= (new EventHandler(ScreenList_ListChanged));
            WNVScreenEntityManager.Default.OnScreenPropertyChanged -= (new EventHandler(OnScreenPropertyChanged));
            WNVScreenEntityManager.Default.OnTextManagerTextChanged -= (new EventHandler(OnTextManagerTextChanged));
        }

        /// <summary>
        /// Attaches the screen-manager, tree and context-menu handlers. Some buttons share
        /// handlers: both reuse buttons call btnReuseScreens_Click, and the page export and delete
        /// buttons reuse the file node handlers.
        /// </summary>
        private void SubscribeEvents()
        {
            AddEventHandlers();
            this.projectWindowTree.MouseDown += new MouseEventHandler(projectWindowTree_MouseDown);
            this.projectWindowTree.NodeDoubleClick += new TreeNodeMouseEventHandler(projectWindowTree_NodeDoubleClick);
            this.projectWindowTree.AfterCellEdit += new CellEditEventHandler(projectWindowTree_AfterCellEdit);
            this.projectWindowTree.BeforeNodeSelect += new AdvTreeNodeCancelEventHandler(projectWindowTree_BeforeNodeSelect);
            this.projectWindowTree.AfterNodeSelect += new AdvTreeNodeEventHandler(projectWindowTree_AfterNodeSelect);
            this.projectWindowTree.KeyDown += new KeyEventHandler(projectWindowTree_KeyDown);
            this.projectWindowTree.SelectedIndexChanged += new EventHandler(projectWindowTree_SelectedIndexChanged);
            this.projectWindowTree.SelectionChanged += new EventHandler(projectWindowTree_SelectionChanged);

            this.projectWindowTree.BeforeExpand += new AdvTreeNodeCancelEventHandler(projectWindowTree_BeforeExpand);
            this.projectWindowTree.BeforeCollapse += new AdvTreeNodeCancelEventHandler(projectWindowTree_BeforeCollapse);

            //Events on Context Menu items
            this.wnvProjectWindow.btnSaveProject.Click += new EventHandler(btnSaveProject_Click);
            this.wnvProjectWindow.btnSaveProjectAs.Click += new EventHandler(btnSaveProjectAs_Click);
            this.wnvProjectWindow.btnRenameProject.Click += new EventHandler(btnRenameProject_Click);

            this.wnvProjectWindow.btnProperty.Click += new EventHandler(btnProperty_Click);
            this.wnvProjectWindow.btnPropertyForAlarmLogSettings.Click += new EventHandler(btnPropertyForAlarmLogSettings_Click);
            this.wnvProjectWindow.btnOpen.Click += new EventHandler(btnOpen_Click);
            this.wnvProjectWindow.btnNewScreen.Click += new EventHandler(btnNewScreen_Click);
            this.wnvProjectWindow.btnOpenScreen.Click += new EventHandler(btnOpenScreen_Click);
            this.wnvProjectWindow.btnCloseScreen.Click += new EventHandler(btnCloseScreen_Click);
            this.wnvProjectWindow.btnDuplicateScreen.Click += new EventHandler(btnDuplicateScreen_Click);
            this.wnvProjectWindow.btnDeleteScreen.Click += new EventHandler(btnDeleteScreen_Click);
            this.wnvProjectWindow.btnReuseScreen.Click += new EventHandler(btnReuseScreens_Click);
            this.wnvProjectWindow.btnOpenScreens.Click += new EventHandler(btnOpenScreens_Click);
            this.wnvProjectWindow.btnDuplicateScreens.Click += new EventHandler(btnDuplicateScreens_Click);
            this.wnvProjectWindow.btnDeleteScreens.Click += new EventHandler(btnDeleteScreens_Click);
            this.wnvProjectWindow.btnReuseScreens.Click += new EventHandler(btnReuseScreens_Click);
            this.wnvProjectWindow.btnCopy.Click += new EventHandler(btnCopy_Click);
            this.wnvProjectWindow.btnPaste.Click += new EventHandler(btnPaste_Click);
            this.wnvProjectWindow.btnProperties.Click += new EventHandler(btnProperties_Click);
            this.wnvProjectWindow.btnChangeSecurityGroup.Click += new EventHandler(btnChangeSecurityGroup_Click);
            this.wnvProjectWindow.btnShowScreenDiagram.Click += new EventHandler(btnShowScreenDiagram_Click);

            this.wnvProjectWindow.btnOpenWebPageEditor.Click += new EventHandler(btnOpenWebPageEditor_Click);
            this.wnvProjectWindow.btnExportAllFiles.Click += new EventHandler(btnExportAllFiles_Click);
            this.wnvProjectWindow.btnDeleteAllFiles.Click += new EventHandler(btnDeleteAllFiles_Click);
            this.wnvProjectWindow.btnImportFilesOnImage.Click += new EventHandler(btnImportFilesOnImage_Click);
            this.wnvProjectWindow.btnSymbolFactoryOnImage.Click += new EventHandler(btnSymbolFactoryOnImage_Click);
            this.wnvProjectWindow.btnDeleteAllOnImage.Click += new EventHandler(btnDeleteAllOnImage_Click);
            this.wnvProjectWindow.btnImportFilesOnVideo.Click += new EventHandler(btnImportFilesOnVideo_Click);
            this.wnvProjectWindow.btnDeleteAllOnVideo.Click += new EventHandler(btnDeleteAllOnVideo_Click);
            this.wnvProjectWindow.btnImportFilesOnSwitch.Click += new EventHandler(btnImportFilesOnSwitch_Click);
            this.wnvProjectWindow.btnSymbolFactoryOnSwitch.Click += new EventHandler(btnSymbolFactoryOnSwitch_Click);
            this.wnvProjectWindow.btnDeleteAllOnSwitch.Click += new EventHandler(btnDeleteAllOnSwitch_Click);
            this.wnvProjectWindow.btnImportFilesOnLamp.Click += new EventHandler(btnImportFilesOnLamp_Click);
            this.wnvProjectWindow.btnSymbolFactoryOnLamp.Click += new EventHandler(btnSymbolFactoryOnLamp_Click);
            this.wnvProjectWindow.btnDeleteAllOnLamp.Click += new EventHandler(btnDeleteAllOnLamp_Click);
            this.wnvProjectWindow.btnViewOnNode.Click += new EventHandler(btnViewOnNode_Click);
            this.wnvProjectWindow.btnExportOnNode.Click += new EventHandler(btnExportOnNode_Click);
            this.wnvProjectWindow.btnDeleteOnNode.Click += new EventHandler(btnDeleteOnNode_Click);
            this.wnvProjectWindow.btnEditOnPage.Click += new EventHandler(btnEditOnPage_Click);
            this.wnvProjectWindow.btnExportOnPage.Click += new EventHandler(btnExportOnNode_Click);
            this.wnvProjectWindow.btnDeleteAllOnPage.Click += new EventHandler(btnDeleteOnNode_Click);
            this.wnvProjectWindow.btnImportAlarmLogSettings.Click += new EventHandler(btnImportAlarmLogSettings_Click);
            this.wnvProjectWindow.btnExportAlarmLogSettings.Click += new EventHandler(btnExportAlarmLogSettings_Click);

            //Event for multi editing
            myClick.Interval = SystemInformation.DoubleClickTime - 1;
            myClick.Tick += new EventHandler(MyTime_Tick);
        }
        #endregion

        /// <summary>
        /// Determines the NodeType of a AdvTree node.
        /// </summary>
        /// <param name="node"> The node to determine the type of.</param>
        /// <returns>The nodes type as and enum.</returns>
        private NodeType GetNodeType(Node node)
        {
            // Checks run in a fixed order: parent captions first, so any child of a screen folder
            // is a screen; then the node's own caption; anything left under the root is Setting. A
            // node without a parent is the project root, and null gives Invalid.
            NodeType type = NodeType.Invalid;

            if (node == null)
            {
                type = NodeType.Invalid;
            }
            else if (node.Parent != null)
            {
                if (string.Equals(node.Parent.Text, this.nodeBaseScreen))
                {
                    type = NodeType.BaseScreen;
                }
                else if (string.Equals(node.Parent.Text, this.nodePopupScreen))
                {
                    type = NodeType.PopupScreen;
                }
                else if (string.Equals(node.Parent.Text, this.nodePasswordInputScreen))
                {
                    type = NodeType.PasswordInputScreen;
                }
                else if (string.Equals(node.Text, this.nodeBaseScreen) || string.Equals(node.Text, this.nodePopupScreen)
                    || string.Equals(node.Text, this.nodePasswordInputScreen))
                {
                    type = NodeType.Screens;
                }
                else if (string.Equals(node.Text, this.nodePictureManager) || string.Equals(node.Text, this.nodeTextManager) 
                    || string.Equals(node.Text, this.nodeScriptManager) || string.Equals(node.Text, this.nodeEMailAddress) || string.Equals(node.Text, this.nodeFTPServerManager) || string.Equals(node.Text, this.nodeTagEditor))
                {
                    type = NodeType.Manager;
                }
                else if (string.Equals(node.Text, this.nodeWebPageEditor))
                {
                    type = NodeType.WebPageEditor;
                }
                else if (string.Equals(node.Parent.Text, this.nodeWebPageEditor))
                {
                    if (string.Equals(node.Text, this.nodeWebPageEditorImage))
                    {
                        type = NodeType.Image; // first node for image
                    }
                    else if (string.Equals(node.Text, this.nodeWebPageEditorSwitch))
                    {
                        type = NodeType.Switch; // first node for switch
                    }
                    else if (string.Equals(node.Text, this.nodeWebPageEditorLamp))
                    {
                        type = NodeType.Lamp; // first node for lamp
                    }
                    else if (string.Equals(node.Text, this.nodeWebPageEditorVideo))
                    {
                        type = NodeType.Video; // first node for video
                    }
                    else
                    {
                        type = NodeType.NodeForPage;
                    }
                }
                else if (string.Equals(node.Parent.Text, this.nodeWebPageEditorImage))
                {
                    type = NodeType.NodeForImge;
                }
                else if (string.Equals(node.Parent.Text, this.nodeWebPageEditorSwitch))
                {
                    type = NodeType.NodeForSwitch;
                }
                else if (string.Equals(node.Parent.Text, this.nodeWebPageEditorLamp))
                {
                    type = NodeType.NodeForLamp;
                }
                else if (string.Equals(node.Parent.Text, this.nodeWebPageEditorVideo))
                {
                    type = NodeType.NodeForVideo;
                }
                else if (string.Equals(node.Text, this.nodeAlarmLogSettings))
                {
                    type = NodeType.NodeForAlarmLogSettings;
                }
                else if (string.Equals(node.Text, this.nodeControlFunction) || string.Equals(node.Text, XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_SETTING")))
                {
                    type = NodeType.ControlFunction;
                }
                else
                {
                    type = NodeType.Setting;
                }
            }
            else
            {
                type = NodeType.Project;
            }

            return type;
        }

        /// <summary>
        /// Determines the screen from the node by checking if the index matches.
        /// The DrawScreen from the list to use.
        /// </summary>
        /// <param name="node">The node to get a screen for.</param>
        /// <returns>The screen for the node or null if there is no matching screen.</returns>
        private DrawScreen GetScreen(Node node)
        {
            // Maps a screen node to its screen by position: the node's index in its folder indexes
            // the matching sorted list's Values. This depends on RefreshScreenNodes keeping nodes
            // in ascending number order. Non-screen nodes return null.
            DrawScreen drawScreen = null;
            NodeType type = GetNodeType(node);
            int index;

            switch (type)
            {
                case NodeType.BaseScreen:
                    index = baseScreensNode.Nodes.IndexOf(node);
                    drawScreen = baseScreenList.Values[index] as DrawScreen;
                    break;
                case NodeType.PopupScreen:
                    index = popupScreensNode.Nodes.IndexOf(node);
                    drawScreen = popupScreenList.Values[index] as DrawScreen;
                    break;
                case NodeType.PasswordInputScreen:
                    index = passwordInputScreensNode.Nodes.IndexOf(node);
                    drawScreen = passwordInputScreenList.Values[index] as DrawScreen;
                    break;
            }

            return drawScreen;
        }

        /// <summary>
        /// Enable or disable DuplicateScreen button  
        /// </summary>
        public void EnableDisableDuplicateScreen()
        {
            // Sets the ribbon's duplicate button: enabled for exactly one selected base or popup
            // screen or screen folder, and for one password input screen only while that list does
            // not hold 8 screens; disabled otherwise. Records the selected node's type as a side
            // effect.
            this.currentNodeType = GetNodeType(projectWindowTree.SelectedNode);

            if (projectWindowTree.SelectedNodes.Count == 1)
            {
                if (currentNodeType == NodeType.BaseScreen || currentNodeType == NodeType.PopupScreen
                    || currentNodeType == NodeType.Screens)
                {
                    mainForm.nvOption.btnDuplicateScreen.Enabled = true;
                }
                else if (currentNodeType == NodeType.PasswordInputScreen)
                {
                    mainForm.nvOption.btnDuplicateScreen.Enabled = (this.passwordInputScreenList.Count == 8) || projectWindowTree.SelectedNodes.Count != 1 ? false : true;
                }
                else // other nodes
                {
                    mainForm.nvOption.btnDuplicateScreen.Enabled = false;
                }
            }
            else
            {
                mainForm.nvOption.btnDuplicateScreen.Enabled = false;
            }
        }

        /// <summary>
        /// Enable or disable ContextMenuStrip's items of the Screens Node.
        /// </summary>
        /// <param name="selectedNode">Selected ScreensNode.</param>
        private void EnableDisableScreenContextMenu(Node selectedNode)
        {
            // Prepares the single-screen context menu. If the right-clicked node's caption matches
            // no selected node, the selection is cleared first. With several nodes selected,
            // Properties is enabled only when all screens share a type, and single-screen actions
            // are disabled.
            wnvProjectWindow.btnChangeSecurityGroup.Enabled = (UserManagerCDC.Instance.UseSecurityFunctions) ;

            bool isSameType = false;
            if (projectWindowTree.SelectedNodes.Count > 0)
            {
                foreach (Node node in projectWindowTree.SelectedNodes)
                {
                    if (node.Text == selectedNode.Text)
                    {
                        isSameType = true;
                        break;
                    }
                }
            }
            if (!isSameType)
            {
                projectWindowTree.SelectedNodes.Clear();
            }
            if (this.projectWindowTree.SelectedNodes.Count > 1)
            {
                wnvProjectWindow.btnProperties.Enabled = IsSameScreenType();
                wnvProjectWindow.btnShowScreenDiagram.Enabled = false;

                foreach (Node node in this.projectWindowTree.SelectedNodes)
                {
                    // One password input screen anywhere in the selection is enough to disable
                    // changing the security group.
                    if (this.IsPasswordInputScreenNode(node))
                    {
                        SetPasswordInputControlEnableDisable();
                        break;
                    }
                }

                this.wnvProjectWindow.btnDuplicateScreens.Enabled = false;
            }
            else
            {
                this.wnvProjectWindow.btnDuplicateScreens.Enabled = true;

                if (this.IsPasswordInputScreenNode(selectedNode))
                {
                    SetPasswordInputControlEnableDisable();
                }

                wnvProjectWindow.btnProperties.Enabled = true;
                wnvProjectWindow.btnShowScreenDiagram.Enabled = true;
            }
            // Paste is offered only while the clipboard holds data in the format btnCopy_Click
            // writes.
            wnvProjectWindow.btnPaste.Enabled = Clipboard.ContainsData("SCREEN_FORMAT");
        }

        /// <summary>
        /// Password input screens cannot change security group, and new or duplicate stays off once
        /// the maximum count is reached.
        /// </summary>
        private void SetPasswordInputControlEnableDisable()
        {
            wnvProjectWindow.btnChangeSecurityGroup.Enabled = false;
            EnableDisablePasswordInputScreenNewAndDuplicateButton();
        }

        /// <summary>
        /// Enable or disable ContextMenuStrip's items (Open/Close/Duplicate/Delete) of the Screen Node.
        /// </summary>
        /// <param name="node">Selected BaseScreen or PopupScreen Node.</param>
        private void EnableDisableScreensContextMenu(Node node)
        {
            // Prepares the screen folder's context menu by scanning the global screen list for
            // screens of the folder's type. Open is enabled if any such screen is closed and Close
            // if any is open; the scan stops once both are known.
            string screenTypeAsSelectedNode = this.GetScreenTypeBySelectedNode(node);

            bool hasScreensInScreenList = false;
            bool hasScreensToOpenScreenList = false;

            for (int i = 0; i < WNVScreenEntityManager.Default.ScreenList.Count; i++)
            {
                if (string.Equals(WNVScreenEntityManager.Default.ScreenList[i].GetComponent().Type, screenTypeAsSelectedNode))
                {
                    // Popup screens are split further: the password input folder counts only
                    // password input screens, and the popup folder counts only normal popups.
                    if (this.GetScreenTypeBySelectedNode(node) == "Popup Screen")
                    {
                        if (IsPasswordInputScreenNode(node))
                        {
                            if (Helper.IsPasswordInputScreen(WNVScreenEntityManager.Default.ScreenList[i].GetComponent()))
                            {
                                if (WNVScreenEntityManager.Default.IsScreenOpen(i))
                                {
                                    hasScreensInScreenList = true;
                                }
                                else
                                {
                                    hasScreensToOpenScreenList = true;
                                }
                            }
                        }
                        else if (Helper.IsNormalPopupScreen(WNVScreenEntityManager.Default.ScreenList[i].GetComponent()))
                        {
                            if (WNVScreenEntityManager.Default.IsScreenOpen(i))
                            {
                                hasScreensInScreenList = true;
                            }
                            else
                            {
                                hasScreensToOpenScreenList = true;
                            }
                        }
                    }
                    else if (WNVScreenEntityManager.Default.IsScreenOpen(i))
                    {
                        hasScreensInScreenList = true;
                    }
                    else
                    {
                        hasScreensToOpenScreenList = true;
                    }

                    if (hasScreensInScreenList && hasScreensToOpenScreenList)
                    {
                        break;
                    }
                }
            }

            this.wnvProjectWindow.btnOpenScreen.Enabled = hasScreensToOpenScreenList;
            this.wnvProjectWindow.btnCloseScreen.Enabled = hasScreensInScreenList;

            // Duplicate and Delete depend only on whether any screen exists at all, regardless of
            // type.
            this.wnvProjectWindow.btnDuplicateScreen.Enabled = (WNVScreenEntityManager.Default.ScreenList.Count > 0);
            if (this.IsPasswordInputScreenNode(node))
            {
                EnableDisablePasswordInputScreenNewAndDuplicateButton();
            }
            else
            {
                this.wnvProjectWindow.btnNewScreen.Enabled = true;
            }
            this.wnvProjectWindow.btnDeleteScreen.Enabled = (WNVScreenEntityManager.Default.ScreenList.Count > 0);
        }

        /// <summary>
        /// Turns off New and both Duplicate buttons once the password input screen count reaches
        /// its maximum.
        /// </summary>
        public void EnableDisablePasswordInputScreenNewAndDuplicateButton()
        {
            bool isPasswordInputScreenCountMax = IsPasswordInputScreenCountMax();

            this.wnvProjectWindow.btnNewScreen.Enabled = !isPasswordInputScreenCountMax;
            this.wnvProjectWindow.btnDuplicateScreens.Enabled = !isPasswordInputScreenCountMax;
            this.wnvProjectWindow.btnDuplicateScreen.Enabled = !isPasswordInputScreenCountMax;
        }

        /// <summary>
        /// Compares every selected screen with the first one; for popups the password input flag
        /// must also agree. One mismatch makes the result false.
        /// </summary>
        private bool IsSameScreenType()
        {
            bool isSameType = true;
            IScreen firstScreen = GetScreen(this.projectWindowTree.SelectedNodes[0]).GetComponent();
            for (int i = 1; i <= this.projectWindowTree.SelectedNodes.Count - 1; i++)
            {
                IScreen otherScreen = GetScreen(this.projectWindowTree.SelectedNodes[i]).GetComponent();
                if (!string.Equals(firstScreen.Type, otherScreen.Type))
                {
                    isSameType = false;
                }
                else if (firstScreen.Type == "Popup Screen")
                {
                    if (Helper.IsPasswordInputScreen(firstScreen) && !Helper.IsPasswordInputScreen(otherScreen) ||
                        !Helper.IsPasswordInputScreen(firstScreen) && Helper.IsPasswordInputScreen(otherScreen))
                    {
                        isSameType = false;
                    }
                }
            }

            return isSameType;
        }
        #region GetScreenTypeBySelectedNode
        /// <summary>
        /// Returns "Popup Screen" only when the node's own caption is the popup or password input
        /// folder caption; any other node yields "Base Screen".
        /// </summary>
        private string GetScreenTypeBySelectedNode(Node node)
        {
            string screenTypeAsSelectedNode = "Base Screen";
            if (string.Equals(node.Text, this.nodePopupScreen) || string.Equals(node.Text, this.nodePasswordInputScreen))
            {
                screenTypeAsSelectedNode = "Popup Screen";
            }
            return screenTypeAsSelectedNode;
        }
        #endregion

        /// <summary>
        /// Event handler for the Screen ListChanged events.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event arguments.</param>
        private void ScreenList_ListChanged(object sender, EventArgs e)
        {
            // Any change to the global screen list rebuilds the lists and reconciles the nodes.
            try
            {
                RefreshScreenList();
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void OnScreenPropertyChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshScreenList();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        private void OnTextManagerTextChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshScreenList();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void ProjectWindowTree_AfterExpand(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                // Only nodes with children swap folder icons, and the web page editor node keeps
                // its own icon.
                if (e.Node.HasChildNodes && (e.Node != webPageEditorNode))
                {
                    e.Node.ImageKey = "FolderOpen";
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void ProjectWindowTree_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                if (e.Node.HasChildNodes && (e.Node != webPageEditorNode))
                {
                    e.Node.ImageKey = "FolderClosed";
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #region projectWindowTree_BeforeNodeSelect
        /// <summary>
        /// Runs before a node is selected. With nothing selected, multi-select is switched off.
        /// With multi-select on and Shift or Ctrl held, clicks on the root or its direct children
        /// are cancelled so only screens extend the selection; a plain click switches multi-select
        /// off and refuses disabled nodes.
        /// </summary>
        private void projectWindowTree_BeforeNodeSelect(object sender, AdvTreeNodeCancelEventArgs e)
        {
            try
            {
                if (e.Node != null)
                {
                    if (this.projectWindowTree.SelectedNodes.Count == 0)
                    {
                        projectWindowTree.MultiSelect = false;
                    }

                    if (this.projectWindowTree.MultiSelect &&
                        ((Control.ModifierKeys & Keys.Shift) == Keys.Shift || (Control.ModifierKeys & Keys.Control) == Keys.Control))
                    {
                        // prevent the operation to select other screen type node
                        if (e.Node.Parent == null || string.Equals(e.Node.Parent.Text, WNVManager.Default.ProjectName))
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        projectWindowTree.MultiSelect = false;
                        e.Cancel = !e.Node.Enabled;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        } 
        #endregion

        private void projectWindowTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                // Multi-select is switched on only after a screen node is selected, so Ctrl and
                // Shift can extend a selection only from a screen.
                NodeType type = GetNodeType(e.Node);
                if (type == NodeType.BaseScreen || type == NodeType.PopupScreen || type == NodeType.PasswordInputScreen)
                {
                    projectWindowTree.MultiSelect = true;
                }
                else 
                {
                    projectWindowTree.MultiSelect = false;

                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void projectWindowTree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region Ctrl + C
                // Keyboard shortcuts reuse the context-menu handlers: Ctrl+C copies, Ctrl+V
                // pastes, Delete deletes the selected screens and Ctrl+N creates a screen.
                if (e.KeyCode == Keys.C && e.Control == true)
                {
                    btnCopy_Click(sender, e);
                }
                #endregion
                #region Ctrl + V
                else if (e.KeyCode == Keys.V && e.Control == true)
                {
                    btnPaste_Click(sender, e);
                }
                #endregion
                #region Del
                else if (e.KeyCode == Keys.Delete)
                {
                    btnDeleteScreens_Click(sender, e);
                }
                #endregion
                #region Ctrl + O
                else if (e.KeyCode == Keys.O && e.Control == true)
                {
                    // Ctrl+O with several nodes opens each selected screen. With one screen folder
                    // it refreshes the menu state and shows the open dialog only if a closed
                    // screen exists; with one screen node it opens that screen.
                    if (this.projectWindowTree.SelectedNodes.Count > 1)
                    {
                        btnOpenScreens_Click(sender, e);
                    }
                    else if (this.projectWindowTree.SelectedNodes.Count == 1)
                    {
                        Node selectedNode = this.projectWindowTree.SelectedNode;

                        if (string.Equals(selectedNode.Text, this.nodeBaseScreen) || string.Equals(selectedNode.Text, this.nodePopupScreen))
                        {
                            this.EnableDisableScreensContextMenu(selectedNode);

                            if (this.wnvProjectWindow.btnOpenScreen.Enabled)
                            {
                                btnOpenScreen_Click(sender, e);
                            }
                        }
                        else if (selectedNode.Parent != null && (string.Equals(selectedNode.Parent.Text, this.nodeBaseScreen) || string.Equals(selectedNode.Parent.Text, this.nodePopupScreen)))
                        {
                            btnOpenScreens_Click(sender, e);
                        }
                    }
                }
                #endregion
                #region Ctrl + N
                else if (e.KeyCode == Keys.N && e.Control == true)
                {
                    btnNewScreen_Click(sender, e);
                }
                #endregion
                #region F2
                else if (e.KeyCode == Keys.F2)
                {
                    // F2 starts the same overlay rename as a single click, except for screens that
                    // take their name from the text manager.
                    Node selectedNode = ((AdvTree)sender).SelectedNode.SelectedCell.Parent;
                    NodeType selectedNodeType = GetNodeType(((AdvTree)sender).SelectedNode.SelectedCell.Parent);

                    if (selectedNodeType == NodeType.PopupScreen || selectedNodeType == NodeType.BaseScreen || selectedNodeType == NodeType.PasswordInputScreen)
                    {
                        IDrawScreen screen = this.GetScreen(((AdvTree)sender).SelectedNode.SelectedCell.Parent);
                        if (!screen.GetComponent().UseTextManager)
                        {
                            selectedScreen = this.GetScreen(((AdvTree)sender).SelectedNode.SelectedCell.Parent);

                            ((AdvTree)sender).SelectedNode.SelectedCell.Editable = false;
                            SetTextBox(selectedNode);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #region projectWindowTree_MouseDown
        /// <summary>
        /// Handles the first part of every click. It resets isSelectedChanged, records whether this
        /// press is the second of a double click, and then either prepares a context menu or arms
        /// the single-click timer.
        /// </summary>
        private void projectWindowTree_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                isSelectedChanged = false;

                if(e.Clicks == DOUBLE_CLICK_COUNT)  //Double_Click_On..
                    isNodeDoubleClicked = true;
                else
                    isNodeDoubleClicked = false;

                #region Right click
                if (e.Button == MouseButtons.Right)
                {
                    // A right click cancels any pending single-click rename.
                    if (myClick.Enabled == true)
                        myClick.Stop();

                    Cell selectedCell = this.projectWindowTree.GetCellAt(e.X, e.Y);

                    // Clicks on empty space or on a disabled node clear the context menu instead
                    // of choosing one.
                    if (selectedCell != null && selectedCell.Parent.Enabled)
                    {
                        switch (GetNodeType(selectedCell.Parent))
                        {
                            case NodeType.Project:
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnProjectContextMenu);
                                break;
                            case NodeType.Screens:
                                this.EnableDisableScreensContextMenu(selectedCell.Parent);
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnScreensContextMenu);
                                break;
                            case NodeType.BaseScreen:
                            case NodeType.PopupScreen:
                            case NodeType.PasswordInputScreen:
                                this.EnableDisableScreenContextMenu(selectedCell.Parent);
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnScreenContextMenu);
                                break;
                            case NodeType.Setting:
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnPropertyContextMenu);
                                break;
                            case NodeType.Manager:
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnOpenContextMenu);
                                break;
                            case NodeType.WebPageEditor:
                                InitWebPageEditorContextMenu();
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnWebPageEditorContextMenu);
                                break;
                            case NodeType.Image:
                                InitImageContextMenu();
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnImageContextMenu);
                                break;
                            case NodeType.Video:
                                InitVideoContextMenu();
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnVideoContextMenu);
                                break;
                            case NodeType.Switch:
                                InitSwitchContextMenu();
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnSwitchContextMenu);
                                break;
                            case NodeType.Lamp:
                                InitLampContextMenu();
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnLampContextMenu);
                                break;
                            case NodeType.NodeForImge:
                                // The file node's Tag holds its full path; the menu hides Delete
                                // for files in the initial resource list.
                                InitContextMenuOnImageAndVideo(selectedCell.Parent.Tag.ToString(),NV4WebPageEditor.InitFilesOfImage);
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnContextMenuOnImageAndVideo);
                                break;
                            case NodeType.NodeForVideo:
                                InitContextMenuOnImageAndVideo(selectedCell.Parent.Tag.ToString(), NV4WebPageEditor.InitFilesOfVideo);
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnContextMenuOnImageAndVideo);
                                break;
                            case NodeType.NodeForSwitch:
                                InitContextMenuOnImageAndVideo(selectedCell.Parent.Tag.ToString(), NV4WebPageEditor.InitFilesOfSwitch);
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnContextMenuOnImageAndVideo);
                                break;
                            case NodeType.NodeForLamp:
                                InitContextMenuOnImageAndVideo(selectedCell.Parent.Tag.ToString(),NV4WebPageEditor.InitFilesOfLamp);
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnContextMenuOnImageAndVideo);
                                break;
                            case NodeType.NodeForPage:
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnPageContextMenu);
                                break;
                            case NodeType.NodeForAlarmLogSettings:
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnAlarmLogSettingsContextMenu);
                                break;
                            case NodeType.ControlFunction:
                                // Until startup is complete no menu is assigned on this click.
                                if (!WNVManager.Default.IsWindLDRStartingComplete) { break; }
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, this.wnvProjectWindow.btnOpenContextMenu);
                                break;
                            default:
                                this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, null);
                                break;
                        }
                    }
                    else
                    {
                        this.wnvProjectWindow.contextMenu.SetContextMenuEx(this.projectWindowTree, null);
                    }
                }
                #endregion
                #region Left click
                else if (e.Button == MouseButtons.Left)
                {
                    // The arguments are stored so the timer tick can hand them to SingleClick.
                    myClick.Start();
                    myClick.Tag = e;
                    Cell selectedCell = this.projectWindowTree.GetCellAt(e.X, e.Y);

                    if (selectedCell != null && selectedCell.Parent.Enabled)
                    {
                        NodeType typeOfParent = GetNodeType(selectedCell.Parent);
                        // Screen nodes are made non-editable on every left click, so the tree's
                        // own cell editor never starts; renaming goes through the overlay box.
                        if (typeOfParent == NodeType.BaseScreen || typeOfParent == NodeType.PopupScreen || typeOfParent == NodeType.PasswordInputScreen)
                        {
                            IScreen screen = this.GetScreen(selectedCell.Parent).GetComponent();
                            if (screen.Type == "Popup Screen" && screen.UseTextManager)
                            {
                                selectedCell.Parent.Editable = false;
                            }
                            else
                            {
                                selectedCell.Parent.Editable = false;
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        private void InitImageContextMenu()
        {
            // Delete All is enabled only when the image folder holds at least one file not in the
            // initial image list; the video, switch and lamp variants below follow the same rule.
            if (IsEnableDeleteButton(WNVManager.Default.GetWebPageImageFolderPath(), NV4WebPageEditor.InitFilesOfImage))
            {
                wnvProjectWindow.btnDeleteAllOnImage.Enabled = true;
            }
            else
            {
                wnvProjectWindow.btnDeleteAllOnImage.Enabled = false;
            }
        }
        private void InitVideoContextMenu()
        {
            if (IsEnableDeleteButton(WNVManager.Default.GetWebPageVideoFolderPath(), NV4WebPageEditor.InitFilesOfVideo))
            {
                wnvProjectWindow.btnDeleteAllOnVideo.Enabled = true;
            }
            else
            {
                wnvProjectWindow.btnDeleteAllOnVideo.Enabled = false;
            }
        }

        private void InitSwitchContextMenu()
        {
            if (IsEnableDeleteButton(WNVManager.Default.GetWebPageSwitchFolderPath(), NV4WebPageEditor.InitFilesOfSwitch))
            {
                wnvProjectWindow.btnDeleteAllOnSwitch.Enabled = true;
            }
            else
            {
                wnvProjectWindow.btnDeleteAllOnSwitch.Enabled = false;
            }
        }

        private void InitLampContextMenu()
        {
            if (IsEnableDeleteButton(WNVManager.Default.GetWebPageLampFolderPath(), NV4WebPageEditor.InitFilesOfLamp))
            {
                wnvProjectWindow.btnDeleteAllOnLamp.Enabled = true;
            }
            else
            {
                wnvProjectWindow.btnDeleteAllOnLamp.Enabled = false;
            }
        }

        private void InitWebPageEditorContextMenu()
        {
            // Delete All Files is enabled if any of the five folders holds a deletable file; for
            // the setting folder every file counts, since no initial list is passed.
            if (IsEnableDeleteButton(WNVManager.Default.GetWebPageSettingFolderPath(), null) ||
                IsEnableDeleteButton(WNVManager.Default.GetWebPageImageFolderPath(), NV4WebPageEditor.InitFilesOfImage) ||
                IsEnableDeleteButton(WNVManager.Default.GetWebPageVideoFolderPath(), NV4WebPageEditor.InitFilesOfVideo) ||
                IsEnableDeleteButton(WNVManager.Default.GetWebPageSwitchFolderPath(), NV4WebPageEditor.InitFilesOfSwitch) ||
                IsEnableDeleteButton(WNVManager.Default.GetWebPageLampFolderPath(), NV4WebPageEditor.InitFilesOfLamp)
                )
            {
                wnvProjectWindow.btnDeleteAllFiles.Enabled = true;
            }
            else
            {
                wnvProjectWindow.btnDeleteAllFiles.Enabled = false;
            }
        }

        private void InitContextMenuOnImageAndVideo(string fileName, List<string> initFileNames)
        {
            // Initial resource files cannot be deleted from their node, so Delete is hidden for
            // them; switch and lamp file nodes use the same method.
            if (Helper.IsInitalResourceFile(fileName, initFileNames))
            {
                wnvProjectWindow.btnDeleteOnNode.Visible = false;
            }
            else
            {
                wnvProjectWindow.btnDeleteOnNode.Visible = true;
            }
        }

        bool IsEnableDeleteButton(string destinationFolder, List<string> initFileNames)
        {
            // Returns true at the first file not in the initial list; a missing folder or one
            // holding only initial files gives false, and a null list makes every file count.
            bool isEnableDeleteButton = false;
            DirectoryInfo destination = new DirectoryInfo(destinationFolder);
            if (destination.Exists)
            {
                FileInfo[] files = destination.GetFiles();
                foreach (var file in files)
                {
                    if (initFileNames != null && Helper.IsInitalResourceFile(file.FullName, initFileNames))
                    {
                        continue;
                    }
                    isEnableDeleteButton = true;
                    break;
                }
            }
            return isEnableDeleteButton;
        }
        #endregion

        #region projectWindowTree_SelectionChanged
        private void projectWindowTree_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // When the selection moves to a screen node the rename box is hidden without being
                // committed.
                this.currentNodeType = GetNodeType(projectWindowTree.SelectedNode);

                if (this.currentNodeType == NodeType.BaseScreen || this.currentNodeType == NodeType.PopupScreen || this.currentNodeType == NodeType.PasswordInputScreen)
                {
                    this.wnvProjectWindow.textbox.Visible = false;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        } 
        #endregion

        private void projectWindowTree_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tells SingleClick that this click changed the selection, so it does not open the
                // rename box.
                isSelectedChanged = true;

                this.EnableDisableDuplicateScreen();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #region Context Menu Items Events
        private void btnSaveProject_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving and Save As are delegated to the main form.
                WNVManager.Default.mainForm.SaveAllProject(false);
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnSaveProjectAs_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.mainForm.SaveWNVProjectAs(null);
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnRenameProject_Click(object sender, EventArgs e)
        {
            try
            {
                // The root node is editable, so this starts the tree's own editor; the typed name
                // is handled in projectWindowTree_AfterCellEdit.
                this.projectWindowTree.Nodes[0].BeginEdit();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnProperty_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the settings dialog that matches the single selected node's caption; with
                // several nodes selected nothing opens. Each branch hands off to a dialog handler
                // or a WNVManager method.
                if (projectWindowTree.SelectedNodes.Count == 1)
                {
                    Node selectedNode = projectWindowTree.SelectedNodes[0];
                    if (string.Equals(selectedNode.Text, this.nodeProjectSettings))
                    {
                        WNVManager.Default.OpenProjectSetting(false, 0, false, false);
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeDataLogSettings))
                    {
                        new DataLogSettingDlgHandler(WNVManager.Default.ChannelDataSettingsCDC);

                    }
                    else if (string.Equals(selectedNode.Text, this.nodeOperationLogSettings))
                    {
                        WNVManager.Default.OpenOperationLogSettings();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeDataStorageAreaManagement))
                    {
                        new DataStorageAreaManagementDlgHandler(WNVManager.Default.projectCDC, true);
                    }
                    else if (string.Equals(selectedNode.Text, this.nodePreventiveMaintenanceSettings))
                    {
                        WNVManager.Default.OpenPreventiveMaintenanceSettings();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeEmailSettings))
                    {
                        new EmailSNSSettingsDlgHandler(EmailOrSNS.EmailSetting);
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeSNSSettings))
                    {
                        new EmailSNSSettingsDlgHandler(EmailOrSNS.SNSSetting);
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeFTPFileTransfer))
                    {
                        new FTPFileTransferSettingDlgHandler();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeDataCopy))
                    {
                        new DataCopyDlgHandler();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeRecipeSettings))
                    {
                        // The recipe settings take the alarm log monitor period before their
                        // dialog handler is built.
                        WNVManager.Default.recipeSettingsCDC.MonitorPeriod = WNVManager.Default.alarmlogSettingsCDC.MonitorPeriod;
                        new ReceipeSettingDlgHandler(new RecipeDataSettingCDC(WNVManager.Default.recipeSettingsCDC));
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeGlobalScript))
                    {
                        WNVManager.Default.OpenGlobalScript();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeSoundSettings))
                    {
                        WNVManager.Default.OpenSoundSettings();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeMultiMediaSettings))
                    {
                        WNVManager.Default.MultimediaCDC.DialogLaunchFrom = DialogLaunchFrom.ProjectWindow;
                        new MultimediaSettingsDlgHandler();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeUserAccounts))
                    {
                        WNVManager.Default.OpenUserAccounts();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeSecurityGroupSettings))
                    {
                        ShowSecurityGroupSettingDialog();
                    }
                }

                // Focus goes to the status bar and then back to the tree.
                mainForm.mainWNVStatusBar.Focus();
                projectWindowTree.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,ex.StackTrace),null);
            }
        }

        private void btnPropertyForAlarmLogSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs only for a single selection, the alarm log settings node.
                if (projectWindowTree.SelectedNodes.Count == 1)
                {
                    new AlarmLogSettingDlgHandler(new AlarmLogSettingsCDC(WNVManager.Default.alarmlogSettingsCDC));
                }
                mainForm.mainWNVStatusBar.Focus();
                projectWindowTree.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Initial and Show SecurityGroupSetting dialog
        /// </summary>
        public void ShowSecurityGroupSettingDialog()
        {
            // The dialog is opened with index -1 and a default group password record whose group
            // ID is 0.
            WindOINV3.Common.CDC.GroupPasswordCDC defaultGroupPasswordCDC = new WindOINV3.Common.CDC.GroupPasswordCDC();
            defaultGroupPasswordCDC.GroupID = 0;
            
            new NewSecurityGroupDialogHandler(-1, UserManagerCDC.Instance.AllSecurityGroupsArry, false, defaultGroupPasswordCDC, true);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the manager tool matching the single selected node's caption.
                if (projectWindowTree.SelectedNodes.Count == 1)
                {
                    Node selectedNode = projectWindowTree.SelectedNodes[0];
                    if (string.Equals(selectedNode.Text, this.nodePictureManager))
                    {
                        // When a screen is active, its type and number are handed to the picture
                        // manager before the dialog opens.
                        if (WNVManager.Default.ActiveScreen != null)
                        {
                            PictureManager.PictureManager.Default.ActiveScreenType = WNVManager.Default.ActiveScreen.GetComponent().Type; // for JogDial Trigger Condition edit from PictureManager
                            PictureManager.PictureManager.Default.ActiveScreenNumber = WNVManager.Default.ActiveScreen.GetComponent().Number; // for JogDial Trigger Condition edit from PictureManager
                        }
                        PictureManager.PictureManager.Default.InvokePictureManagerDlg();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeTextManager))
                    {
                        new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC);

                    }
                    else if (string.Equals(selectedNode.Text, this.nodeScriptManager))
                    {
                        ShowScriptManagerDialog(-1, false, true);
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeEMailAddress))
                    {
                        new EMailAddressBookDlgHandler(null, null);
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeFTPFileTransfer))
                    {
                        new FTPFileTransferSettingDlgHandler();
                    }
                    else if (string.Equals(selectedNode.Text, this.nodeFTPServerManager))
                    {
                        new FTPServerManagerDlgHandler(0, false);
                    }                    

                    else if (string.Equals(selectedNode.Text, this.nodeTagEditor))
                    {
                        // Shows the tag editor by checking its ribbon button and showing its
                        // toolbar.
                        mainForm.nvWorkSpace.ButtonWNVShowTCE.Checked = true;
                        mainForm.ShowHideToolbar(WINDLDR.Toolbars.TagCommentEditor, true);
                    }
                    else if (string.Equals(selectedNode.Text, XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_SETTING")))
                    {
                        WNVManager.Default.ShowWindLDRWindow();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }


        }

        #region btnNewScreen_Click
        private void btnNewScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // The screen type comes from the selected folder, and the password input flag from
                // whether the node belongs to that folder.
                WNVScreenEntityManager.Default.CreateNewScreen(GetScreenTypeBySelectedNode(projectWindowTree.SelectedNode), "", IsPasswordInputScreenNode(projectWindowTree.SelectedNode));
                WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        private void btnOpenScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // The open, close, duplicate and delete handlers each build the shared screen
                // dialog for the selected folder's type with a different dialog mode, then refresh
                // the next and previous screen buttons.
                OpenCloseDeleteScreenDlgHandler openScreenDialogHandler = new OpenCloseDeleteScreenDlgHandler(GetScreenTypeBySelectedNode(projectWindowTree.SelectedNode), eScreenDialogType.OpenScreen, false, null, false, IsPasswordInputScreenNode(projectWindowTree.SelectedNode), false);
                WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnCloseScreen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenCloseDeleteScreenDlgHandler closeScreenDialogHandler = new OpenCloseDeleteScreenDlgHandler(GetScreenTypeBySelectedNode(projectWindowTree.SelectedNode), eScreenDialogType.CloseScreen, false, null, false, IsPasswordInputScreenNode(projectWindowTree.SelectedNode), false);
                WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnDuplicateScreen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenCloseDeleteScreenDlgHandler duplicateScreenDlg = new OpenCloseDeleteScreenDlgHandler(GetScreenTypeBySelectedNode(projectWindowTree.SelectedNode), eScreenDialogType.DuplicateScreen, false, null, false, IsPasswordInputScreenNode(projectWindowTree.SelectedNode), false); 
                WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #region btnDeleteScreen_Click
        private void btnDeleteScreen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenCloseDeleteScreenDlgHandler deleteScreenDialogHandler = new OpenCloseDeleteScreenDlgHandler(GetScreenTypeBySelectedNode(projectWindowTree.SelectedNode), eScreenDialogType.DeleteScreen, false, null, false, IsPasswordInputScreenNode(projectWindowTree.SelectedNode), false);
                WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        #region btnOpenWebPageEditor_Click
        private void btnOpenWebPageEditor_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.LaunchWebPageEditor();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        } 
        #endregion

        #region Menu item for WebPageEditor's sub-node

        private void btnDeleteAllOnImage_Click(object sender, EventArgs e)
        {
            try
            {
                // The string names which web page resource folder to empty; the video, switch and
                // lamp handlers pass their own folder name.
                WNVManager.Default.DeleteAllFiles("image");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnImportFilesOnImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Switch and lamp imports below also use the image file type filter.
                WNVManager.Default.OpenImportDialog("image", XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_IMAGE_TYPE_50"));
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnSymbolFactoryOnImage_Click(object sender, EventArgs e)
        {
            try
            {
                ImportImageFromSymbolFactory(WNVManager.Default.GetWebPageImageFolderPath());
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// The global import flag is raised only while the symbol dialog runs, with the target
        /// folder set on the handler first.
        /// </summary>
        private void ImportImageFromSymbolFactory(string folderPath)
        {
            GlobalFunctions.IsImportFromWebPageEditor = true;

            var handler = new PictureManagerDlgHandler(new PictureBrowserCDC());
            handler.FolderPathForWebPageImportFromSymbolFactory = folderPath;
            handler.ShowSymbolFactoryDialog();

            GlobalFunctions.IsImportFromWebPageEditor = false;            
        }

        private void btnImportFilesOnVideo_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.OpenImportDialog("video", XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_VIDEO_TYPE_50"));
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnDeleteAllOnVideo_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.DeleteAllFiles("video");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnImportFilesOnSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.OpenImportDialog("switch", XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_IMAGE_TYPE_50"));
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnSymbolFactoryOnSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                ImportImageFromSymbolFactory(WNVManager.Default.GetWebPageSwitchFolderPath());
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnDeleteAllOnSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.DeleteAllFiles("switch");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnImportFilesOnLamp_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.OpenImportDialog("lamp", XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_IMAGE_TYPE_50"));
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnSymbolFactoryOnLamp_Click(object sender, EventArgs e)
        {
            try
            {
                ImportImageFromSymbolFactory(WNVManager.Default.GetWebPageLampFolderPath());
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnDeleteAllOnLamp_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.DeleteAllFiles("lamp");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnViewOnNode_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected file node's Tag holds the file's full path.
                WNVManager.Default.ViewCustomHTMLFile(projectWindowTree.SelectedNode.Tag.ToString());
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnExportOnNode_Click(object sender, EventArgs e)
        {
            string exportedFilePath = String.Empty;
            try
            {
                FolderBrowserDialog browserDialog = new FolderBrowserDialog();
                browserDialog.ShowNewFolderButton = true;
                // The destination is the chosen folder plus a separator plus the source file name;
                // choosing "C:\out" for a node tagged ".../image/a.png" exports to "C:\out\a.png".
                if (browserDialog.ShowDialog() == DialogResult.OK)
                {
                    exportedFilePath = GlobalFunctions.AppendDirectorySeparator(browserDialog.SelectedPath)
                            + Path.GetFileName(projectWindowTree.SelectedNode.Tag.ToString());
                    WNVManager.Default.ExportFile(exportedFilePath, projectWindowTree.SelectedNode.Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnDeleteOnNode_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first. If the file is still on disk only the file is deleted
            // here; if it is already gone, its node is removed directly. Either way the default
            // showing page name is updated with the file name.
            string confirmDeleteFileMessage = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_QUESTION_MESSAGE_DELETE_FILE_50");
            string deletedFilePath = projectWindowTree.SelectedNode.Tag.ToString();
            string fileName;
            try
            {
                DialogResult dialogResult = MessageBox.Show(confirmDeleteFileMessage, "WindO/I-NV4", MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                if (dialogResult == DialogResult.OK)
                {
                    if (File.Exists(deletedFilePath))
                    {
                        File.Delete(deletedFilePath);
                    }
                    else
                    {
                        DeleteNodeFromWebPageEditorNode(deletedFilePath);
                    }
                    fileName = Path.GetFileName(deletedFilePath);
                    WNVManager.Default.UpdateDefaultShowingPageName(fileName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnEditOnPage_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.OpenPage(projectWindowTree.SelectedNode.Tag.ToString());
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        } 
        #endregion

        private void btnExportAllFiles_Click(object sender, EventArgs e)
        {
            string exportedFolder = String.Empty;
            try
            {
                FolderBrowserDialog browserDialog = new FolderBrowserDialog();
                browserDialog.ShowNewFolderButton = true;
                // Export goes into a WEBPAGE folder under the configured access folder inside the
                // chosen folder, each part ending in a separator, so the result is
                // chosen\access\WEBPAGE\.
                if (browserDialog.ShowDialog() == DialogResult.OK)
                {
                    exportedFolder = GlobalFunctions.AppendDirectorySeparator(browserDialog.SelectedPath) +
                                GlobalFunctions.AppendDirectorySeparator(WNVManager.Default.projectSettingCDC.CFAccessFolder) + 
                                GlobalFunctions.AppendDirectorySeparator("WEBPAGE");

                    WNVManager.Default.ExportAllFiles(exportedFolder);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnDeleteAllFiles_Click(object sender, EventArgs e)
        {
            try
            {
                WNVManager.Default.DeleteAllWebPageEditorFiles();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        #region btnOpenScreens_Click
        private void btnOpenScreens_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens every selected screen in ascending number order; the sort uses only the
                // number, so base and popup screens are interleaved by number.
                if (projectWindowTree.SelectedNodes.Count > 0)
                {
                    List<IScreen> screenList = new List<IScreen>();
                    foreach (Node node in projectWindowTree.SelectedNodes)
                    {
                        screenList.Add(GetScreen(node).GetComponent());
                    }
                    //sort by screen number
                    screenList = screenList.OrderBy(screen => screen.Number).ToList();
                    foreach (var screen in screenList)
                    {
                        WNVScreenEntityManager.Default.OpenOrShowScreen(screen.Number, screen.Type);
                    }
                    
                    WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        #region btnDuplicateScreens_Click
        private void btnDuplicateScreens_Click(object sender, EventArgs e)
        {
            try
            {
                // Works only for a single selection; the node's text is handed to the dialog as
                // the selected screen before it is shown.
                if (projectWindowTree.SelectedNodes.Count == 1)
                {
                    string selectedScreen = this.projectWindowTree.SelectedNodes[0].ToString();
                    DrawScreen drawScreen = GetScreen(this.projectWindowTree.SelectedNodes[0]);

                    var duplicateScreenDialog = new OpenCloseDeleteScreenDlgHandler(drawScreen, eScreenDialogType.DuplicateScreen, false, Helper.IsPasswordInputScreen(drawScreen.GetComponent()));
                    duplicateScreenDialog.SetSelectedScreens(selectedScreen);
                    duplicateScreenDialog.ShowDialog();

                    WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        public void btnDuplicateScreensQAT_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the node type recorded at the last selection: a screen node duplicates that
                // screen, and any other node falls back to the folder-level duplicate dialog.
                if (this.currentNodeType == NodeType.BaseScreen || this.currentNodeType == NodeType.PopupScreen || this.currentNodeType == NodeType.PasswordInputScreen)
                {
                    btnDuplicateScreens_Click(sender, e);
                }
                else
                {
                    btnDuplicateScreen_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        #region btnDeleteScreens_Click
        private void btnDeleteScreens_Click(object sender, EventArgs e)
        {
            try
            {
                List<System.Collections.ArrayList> deletedScreenAndTypeList = new List<System.Collections.ArrayList>();

                #region screenAndTypeStr
                // Each selected node becomes a pair: the text before the first space, which is the
                // screen number, and the type taken from its parent folder. Password input screens
                // are sent as "Popup Screen".
                if (projectWindowTree.SelectedNodes.Count > 0)
                {
                    foreach (Node node in projectWindowTree.SelectedNodes)
                    {
                        System.Collections.ArrayList lstScreenAndType = new System.Collections.ArrayList();
                        lstScreenAndType.Add(node.Text.Substring(0, node.Text.IndexOf(" ")));
                        if (node.Parent != null && string.Equals(node.Parent.Text, this.nodeBaseScreen))
                        {
                            lstScreenAndType.Add("Base Screen");
                        }
                        else if ((node.Parent != null && string.Equals(node.Parent.Text, this.nodePopupScreen))
                            || (node.Parent != null && string.Equals(node.Parent.Text, this.nodePasswordInputScreen)))
                        {
                            lstScreenAndType.Add("Popup Screen");
                        }
                        deletedScreenAndTypeList.Add(lstScreenAndType);
                    }

                    WNVScreenEntityManager.Default.DeleteSelectedScreens(deletedScreenAndTypeList);
                    WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
                }
                #endregion

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        } 
        #endregion

        #region btnReuseScreens_Click

        private void btnReuseScreens_Click(object sender, EventArgs e)
        {
            try
            {
                #region Role in Tuple for reuse screen
                /*
                    * Item1: Flag to indicate the screen is password
                    * Item2: Screen type
                    * Item3: Flag to indicate using customize password input screen or not
                    */
                #endregion
                WNVManager.Default.ReusedInScreenTreeOrScreenListInfo = new Tuple<bool, string, bool>(this.IsPasswordInputScreenNode(WNVManager.Default.ProjectWindowTreeManager.ProjectWindowTree.SelectedNode),
                    WNVManager.Default.GetScreenTypeAsSelectedNode(WNVManager.Default.ProjectWindowTreeManager.ProjectWindowTree.SelectedNode),
                    Helper.IsUseCustomizePasswordInputScreen());
                mainForm.btnWNVReuse_Click(sender, e);
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        } 
        #endregion

        #region btnCopy_Click
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects the selected screens, stamps the current process ID on each of their
                // components and on a DataForClipboard record, writes that record to the
                // copy-paste file, and puts the screens on the clipboard.
                if (projectWindowTree.SelectedNodes.Count > 0)
                {
                    List<ScreenPropertyComponent> copyingScreenList = new List<ScreenPropertyComponent>();
                    ScreenPropertyComponent spc;
                    DrawScreen drawScreen;

                    #region Add Process ID
                    int currentProcessID = Process.GetCurrentProcess().Id;
                    DataForClipboard data = new DataForClipboard();
                    data.ProcessID = currentProcessID;
                    #endregion

                    foreach (Node node in projectWindowTree.SelectedNodes)
                    {
                        
                            drawScreen = GetScreen(node);

                            // Nodes that are not screens give null and are skipped.
                            if (drawScreen != null)
                            {
                                spc = drawScreen.GetComponent() as ScreenPropertyComponent;
                                #region Add Process ID
                                foreach (IComponent component in spc.ComponentsCollection)
                                {
                                    component.ProcessID = currentProcessID;
                                }
                                #endregion
                                copyingScreenList.Add(spc);
                            }
                        
                    }

                    #region Serialize Data
                    // The process ID record is written even when no screen was collected.
                    Helper.BinarySerializer<DataForClipboard>(data, Helper.GetCopyPasteFullPathWithoutCDC());
                    #endregion
                    // The clipboard is replaced only when at least one screen was copied.
                    if (copyingScreenList.Count > 0)
                    {
                        Clipboard.Clear();
                        Clipboard.SetData("SCREEN_FORMAT", copyingScreenList);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            bool isScreensCopied = false;
            try
            {
                // The list-changed handler is detached while pasting so the tree is not refreshed
                // mid-paste; it is reattached in finally even if pasting throws, and one refresh
                // follows a successful paste.
                WNVScreenEntityManager.Default.ScreenList.ListChanged -= new EventHandler(ScreenList_ListChanged);

                List<ScreenPropertyComponent> copiedScreenList = null;
                isScreensCopied = WNVScreenEntityManager.Default.PasteScreensFromClipboard(errorMessageCannotCopyScreens, errorMessageTitle, ref copiedScreenList);
                 
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
            finally
            {
                WNVScreenEntityManager.Default.ScreenList.ListChanged += new EventHandler(ScreenList_ListChanged);
            }

            if (isScreensCopied)
            {
                RefreshScreenList();
            }
            
        }
        #endregion

        #region btnProperties_Click
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                // The screen is fetched again from the screen manager by number and type, and it
                // is saved only when the property dialog reports a change.
                if (projectWindowTree.SelectedNodes.Count == 1)
                {
                    IScreen screen = GetScreen(projectWindowTree.SelectedNodes[0]).GetComponent();
                    DrawScreen drawScreen = WNVScreenEntityManager.Default.GetScreen(screen.Number, screen.Type);
                    if (WNVScreenEntityManager.Default.OpenScreenPropertyDialog(drawScreen))
                    {
                        WNVScreenEntityManager.Default.SaveOrUpdateScreen(drawScreen.GetComponent());
                    }
                }
                else if (projectWindowTree.SelectedNodes.Count > 1)
                {
                    // For several nodes, one dialog edits all of them and every screen is saved if
                    // it returns true.
                    List<DrawScreen> drawScreenList = new List<DrawScreen>();
                    foreach (Node node in projectWindowTree.SelectedNodes)
                    {
                        IScreen screen = GetScreen(node).GetComponent();
                        drawScreenList.Add(WNVScreenEntityManager.Default.GetScreen(screen.Number, screen.Type));
                    }
                    if (WNVScreenEntityManager.Default.OpenScreenPropertyDialog(drawScreenList))
                    {
                        foreach (var drawScreen in drawScreenList)
                        {
                            WNVScreenEntityManager.Default.SaveOrUpdateScreen(drawScreen.GetComponent());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        } 
        #endregion

        #region btnChangeSecurityGroup_Click
        private void btnChangeSecurityGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (projectWindowTree.SelectedNodes.Count > 0)
                {
                    List<ScreenPropertyComponent> screenComponentList = new List<ScreenPropertyComponent>();
                    foreach (Node node in projectWindowTree.SelectedNodes)
                    {
                        IScreen tmpScreen = GetScreen(node).GetComponent();
                        screenComponentList.Add((WNVScreenEntityManager.Default.GetScreen(tmpScreen.Number, tmpScreen.Type).GetComponent()) as ScreenPropertyComponent);

                    }
                    // The dialog's result is read after the handler is built; only on OK are the
                    // selected screens saved.
                    ChangeSecurityGroupDialogHandler changeSecurityGroup = new ChangeSecurityGroupDialogHandler(screenComponentList);
                    
                    //only the selected screens need to save. 
                    if (changeSecurityGroup.changeSecurityGroupDlg.DialogResult == DialogResult.OK)
                    {
                        foreach(var tempScreenComponent in screenComponentList){
                            WNVScreenEntityManager.Default.SaveOrUpdateScreen(tempScreenComponent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        #region btnShowScreenDiagram_Click
        private void btnShowScreenDiagram_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the screen diagram only for a single selection.
                if (projectWindowTree.SelectedNodes.Count == 1)
                {
                    IScreen screen = GetScreen(projectWindowTree.SelectedNodes[0]).GetComponent();
                    DrawScreen drawScreen = WNVScreenEntityManager.Default.GetScreen(screen.Number,screen.Type);
                    
                    WNVScreenEntityManager.Default.MainForm.ShowScreenDiagram(drawScreen);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }
        #endregion

        #region Alarm Log Settings

        private void btnImportAlarmLogSettings_Click(object sender, EventArgs e)
        {
            string fileName = string.Empty;
            string message = string.Empty;
            byte stringType = 0;
            byte convertType = 0;
            byte unicodeType = 0;
            byte fileType = 0;
            bool containObsoleteDevice = false;
            bool isDevicesValid = false;
            string version = string.Empty;

            // Imports alarm log settings from a user-chosen file. The first three header bytes
            // must read 0, 0 and 6 and the fourth must be 1; any other header shows an
            // invalid-file message.
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.InitialDirectory = string.Empty;
                openFileDialog.Filter = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTINGS_FILTER_50");
                openFileDialog.Title = XMLResourceManager.Default.GetMLString("WNV_IMPORT_OPEN_TITLE_50");
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                    using (FileStream fileStream = File.Open(fileName, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        try
                        {
                            using (WindOINV3.Common.HelperClasses.BinaryReaderEx reader = new WindOINV3.Common.HelperClasses.BinaryReaderEx(fileStream))
                            {
                                stringType = reader.ReadByte();
                                convertType = reader.ReadByte();
                                unicodeType = reader.ReadByte();
                                version = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "VERSION_NUMBER", "Version", string.Empty);

                                fileType = reader.ReadByte();
                                if (reader.BaseStream.Length > 0 && stringType == 0 && convertType == 0 && unicodeType == 6)
                                {
                                    //this version setting is included file
                                    if (Helper.CompareVersion(version, "1.10.0") == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsBigger
                                        || Helper.CompareVersion(version, "1.10.0") == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsSame
                                        || Helper.CompareVersion(version, "1.10.0") == WindOINV3.Common.Enums.WNVManagerConstants.VersionCompareResult.IsLess)
                                    {
                                        //this file is alarm log setting
                                        if (fileType == 1)
                                        {
                                            // The user must confirm before the current settings
                                            // are replaced; Cancel leaves them untouched.
                                            message = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTINGS_PROCEED_IMPORT_50");
                                            if (DialogResult.OK != MessageBox.Show(message,
                                                       XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                                       MessageBoxButtons.OKCancel,
                                                       MessageBoxIcon.Question))
                                            {
                                                return;
                                            }

                                            // The file is read into a new settings object, which
                                            // replaces the current one only after reading
                                            // succeeds.
                                            AlarmLogSettingsCDC tempAlarmSettingCDC = new AlarmLogSettingsCDC(128, 16);
                                            WindOINV3.Serialization.SerializationManager.Default.ReadAlarmLogSettingsData(tempAlarmSettingCDC, fileStream, reader, ref containObsoleteDevice);
                                            // Assign the latest loaded data
                                            WNVManager.Default.alarmlogSettingsCDC = tempAlarmSettingCDC;

                                            // Devices are validated after the new settings are in
                                            // place, and the settings are flagged as modified.
                                            isDevicesValid = WINDLDR.MainController.mainForm.ValidateAlarmLogSettingDevices(true);

                                            // Added to check whether there is any modifications to the device settings
                                            WNVManager.Default.alarmlogSettingsCDC.IsModified = true;

                                            WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.alarmlogSettingsCDC);

                                            #region Show error dialog
                                            // Obsolete or invalid devices produce a warning, but
                                            // the imported settings stay in place.
                                            if (containObsoleteDevice || !isDevicesValid)
                                            {
                                                message = string.Format(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTINGS_BLANK_DEVICE_ERROR_50"), fileName);
                                                MessageBox.Show(message,
                                                    XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation);
                                            }
                                            #endregion
                                            return;
                                        }
                                    }
                                }
                                //not alarm log setting file
                                message = string.Format(XMLResourceManager.Default.GetMLString("WNV_VERSION_INVALID_FILE_50"), fileName);
                                // Reached when the header checks fail.
                                MessageBox.Show(message,
                                           XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
                            }
                        }
                        catch
                        {
                            // Any exception while reading reports the file as invalid instead of
                            // passing the exception to the outer handler.
                            message = string.Format(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTINGS_INVALID_ALS_FILE_ERROR_50"), fileName);
                            MessageBox.Show(message,
                                       XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Error);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }

        }

        private void btnExportAlarmLogSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is disposed before saving; the file is written only when the user
                // confirmed with OK.
                DialogResult dialogResult = DialogResult.Cancel;
                string savedFilePath = string.Empty;
        
                    using (SaveFileDialog saveAsDialog = new SaveFileDialog())
                    {
                        saveAsDialog.FileName = WNVManager.Default.ProjectName;
                        saveAsDialog.DefaultExt = ConfigurationDataBase.Default.ProjectData.QueryAlarmLogSettingsDataFileExtn();
                        saveAsDialog.Filter = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTINGS_FILTER_50");
                        saveAsDialog.Title = XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50");
                        saveAsDialog.InitialDirectory = string.Empty;
                        dialogResult = saveAsDialog.ShowDialog();
                        savedFilePath = saveAsDialog.FileName;

                    }
                    if (DialogResult.OK == dialogResult)
                    {
                        WNVManager.Default.SaveAlarmLogSettings(savedFilePath);
                    }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }

        }

        #endregion

        #endregion

        private void projectWindowTree_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                // Stopping the timer keeps the pending single click from opening the rename box.
                myClick.Stop();
                  this.wnvProjectWindow.textbox.TextChanged -= new EventHandler(textbox_TextChanged);  // when editing, selected screen not changed
                // Opens whatever the double-clicked node stands for: screens open, setting and
                // manager nodes reuse their menu handlers, and file and page nodes are viewed or
                // opened by the path in their Tag.
                if (e.Button == MouseButtons.Left && e.Node.Enabled)
                {
                    NodeType type = GetNodeType(e.Node);
                    switch (type)
                    {
                        case NodeType.BaseScreen:
                        case NodeType.PopupScreen:
                        case NodeType.PasswordInputScreen:
                            {
                                IDrawScreen screen = GetScreen(e.Node);
                                WNVScreenEntityManager.Default.OpenOrShowScreen(screen.GetComponent().Number, screen.GetComponent().Type);
                            }
                            break;
                        case NodeType.Setting:
                            btnProperty_Click(sender, e);
                            break;
                        case NodeType.Manager:
                            btnOpen_Click(sender, e);
                            break;
                        case NodeType.WebPageEditor:
                            WNVManager.Default.LaunchWebPageEditor();
                            break;
                        case NodeType.NodeForImge:
                        case NodeType.NodeForSwitch:
                        case NodeType.NodeForVideo:
                        case NodeType.NodeForLamp:
                            WNVManager.Default.ViewCustomHTMLFile(e.Node.Tag.ToString());
                            break;
                        case NodeType.NodeForPage:
                            WNVManager.Default.OpenPage(e.Node.Tag.ToString());
                            break;
                        case NodeType.NodeForAlarmLogSettings:
                            btnPropertyForAlarmLogSettings_Click(sender, e);
                            break;
                        case NodeType.ControlFunction:
                            WNVManager.Default.ShowWindLDRWindow();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,ex.StackTrace),null);
            }
        }

        // when user edits, reflect the project name.
        private void projectWindowTree_AfterCellEdit(object sender, CellEditEventArgs e)
        {
            // if user changed Project name from tree rather than prop sheet
            try
            {
                // Only edits of the project root are handled. EditProjectName validates the typed
                // name and renames the project, and the edit is always cancelled so the tree does
                // not write the typed text into the node itself.
                if (e.Cell != null)
                {
                    if (GetNodeType(e.Cell.Parent) == NodeType.Project)
                    {
                        EditProjectName(e.NewText, errorMessageTitle);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        public int ShowScriptManagerDialog(int selectedIndex, bool isSelectButtonEnable, bool isDeleteReduceButtonEnable = false)
        {
            // Prepares the script list, sets the breakpoint file path under the temporary folder's
            // DEBUGGER\SCRIPT, shows the dialog, and refreshes device holder settings from the
            // edited list. Returns the index the dialog reports.
            var scriptList = PrepareShowScriptManagerDialog();

            WindLDR.ScriptManager.ScriptHandler.Instance.SaveBPFilePath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "DEBUGGER\\SCRIPT";

            int primaryIndex = mainForm.ScriptService.ShowScriptManagerDialog(ref scriptList, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, selectedIndex, WINDLDR.MainForm.Instance, isSelectButtonEnable, isDeleteReduceButtonEnable: isDeleteReduceButtonEnable);

            WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(scriptList);

            return primaryIndex;
        }

        private SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> PrepareShowScriptManagerDialog()
        {
            // The script service is created on first use from the ladder INI setting, and usage
            // counts are recomputed before the list is returned.
            mainForm.ScreenManager.GetMainProgram();      // load main program first before calling initialize dialog, otherwise main program number = 1.
            SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> scriptList = WNVManager.Default.ScriptListWNV;

            if (mainForm.ScriptService == null)
            {
                WindLDR.Globals.INIFileHandler.INIFile ini = WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath);
                mainForm.ScriptService = WINDLDR.ScriptService.Instance;
                mainForm.ScriptService.PrepareScriptManager(ini.ReadValue("Display", "ScriptFunctionList", true));
            }

            UpdateScriptUseCount();
            return scriptList;
        }

        public List<int> ShowScriptManagerDialogForMonitor(int selectedIndex, CustomMonitorDialog customMonitorDialog, bool isSelectButtonEnable)
        {           
            // Same preparation as ShowScriptManagerDialog, but the monitor variant returns the
            // list of scripts chosen in the dialog.
            var scriptList = PrepareShowScriptManagerDialog();

            WindLDR.ScriptManager.ScriptHandler.Instance.SaveBPFilePath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "DEBUGGER\\SCRIPT";

            List<int> listScript = ScriptManager.ScriptHelper.Default.ShowScriptManagerDialogForMonitor(ref scriptList, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, selectedIndex, customMonitorDialog, isSelectButtonEnable, false,
                                                                                                        WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay,
                                                                                                        new ScriptManager.ScriptHelper.RegisterDelegates(mainForm.ScriptService.RegisterDelegates));

            WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(scriptList);

            return listScript;
        }

        #region UpdateScriptUseCount

        /// <summary>
        /// Recounts, for every script, how many places refer to it: components on every screen
        /// (searched recursively), the 16 project script slots, and the project setting script when
        /// OptionSettings is 1. Example: a script used by two buttons and one project slot ends
        /// with 3.
        /// </summary>
        public void UpdateScriptUseCount()
        {
            foreach (var script in WNVManager.Default.ScriptListWNV.Values)
            {
                // Counts start from zero on each call, so repeated calls do not accumulate.
                script.NoOfTimesUsed = 0;

                #region Screens
                for (int index = 0; index < WNVScreenEntityManager.Default.ScreenList.Count; index++)
                {
                    ScreenPropertyComponent screenPropertyComponent = (ScreenPropertyComponent)WNVScreenEntityManager.Default.ScreenList[index].GetComponent();

                    this.SetScriptUseCount(screenPropertyComponent.ComponentList, script);
                }
                #endregion

                #region Project Script
                for (int index = 0; index < 16; index++)
                {
                    ProjectScriptCDC projectScriptCDC = WNVManager.Default.MultipleProjectScriptCDC[index];
                    if (script.ScriptId == (int)projectScriptCDC.ScriptID)
                    {
                        script.NoOfTimesUsed++;
                    }
                }
                if (script.ScriptId == WNVManager.Default.projectSettingCDC.ScriptID && WNVManager.Default.projectSettingCDC.OptionSettings == 1)
                {
                    script.NoOfTimesUsed++;
                }
                #endregion
            }
            
        }

        /// <summary>
        /// Walks a component list recursively through groups. Multi-function keys and lamps count
        /// each command that refers to the script; other parts count their single script ID. An ID
        /// of 0 never counts, and components of other kinds are ignored.
        /// </summary>
        private void SetScriptUseCount(List<IComponent> componentList, WindLDR.ScriptManager.Interfaces.IScript script)
        {
            for (int i = 0; i < componentList.Count; i++)
            {
                IComponent component = componentList[i];

                if (component is GroupComponent)
                {
                    GroupComponent grpComponent = (GroupComponent)component;
                    SetScriptUseCount(grpComponent.ComponentList, script);
                }
                else if (component is PartObjectComponent)
                {
                    PartObjectComponent poc = (PartObjectComponent)component;

                    if (poc.partDataCDC.EntityType == eEntityType.KeyMF || poc.partDataCDC.EntityType == eEntityType.LampMF)
                    {
                        if (((MultiFunctionButtonCDC)poc.partDataCDC).LstCommandType.Count > 0)
                        {
                            foreach (var partDataCDC in ((MultiFunctionButtonCDC)poc.partDataCDC).LstCommandType)
                            {
                                if (partDataCDC.ScriptID != 0 && script.ScriptId == (int)partDataCDC.ScriptID)
                                {
                                    script.NoOfTimesUsed++;
                                }                                
                            }
                        }
                    }
                    else
                    {
                        if (poc.partDataCDC.ScriptID != 0 && script.ScriptId == (int)poc.partDataCDC.ScriptID)
                        {
                            script.NoOfTimesUsed++;
                        }
                    }
                    
                }
            }
        }

        #endregion

        /// <summary>
        /// update error state for project window item
        /// </summary>
        /// <param name="nodeName">resource key of the item</param>
        /// <param name="isError">true if the item is in error state</param>
        public void UpdateNodeImageForError(string nodeName, bool isError)
        {
            // Switches a setting node between its error look (error icon, red text) and its normal
            // look (default icon, black text). The node is chosen by its resource key; any
            // unmatched key falls to the default branch, which changes only the security group
            // icon.
            string imageKey = String.Empty;

            switch (nodeName)
            {
                case "WNV_PROJECT_SETTINGS_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("ProjectSettings");
                    this.projectSettingNode.ImageKey = imageKey;
                    this.projectSettingNode.Style.TextColor =(isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_ALARM_LOG_SETTING_DIALOG_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("AlarmLog16");
                    this.alarmLogSettingNode.ImageKey = imageKey;
                    this.alarmLogSettingNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_DATA_LOG_SETTINGS_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("DataLog16");
                    this.dataLogSettingNode.ImageKey = imageKey;
                    this.dataLogSettingNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_OPLOG_SETTINGS_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("OperationLog16");
                    this.operationLogSettingNode.ImageKey = imageKey;
                    this.operationLogSettingNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_PREVENTIVE_MAIN_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("PreMaintenance16");
                    this.preventiveMaintenanceSettingNode.ImageKey = imageKey;
                    this.preventiveMaintenanceSettingNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_EMAIL_SETTING_DIALOG_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("EmailSettings16");
                    this.emailSettingNode.ImageKey = imageKey;
                    this.emailSettingNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_SNS_SETTING_DIALOG":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("SNSSettings16");
                    this.snsSettingNode.ImageKey = imageKey;
                    this.snsSettingNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_FTP_FILE_TRANSFER_TITLE_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("FileTransfer16");
                    this.ftpFileTransferNode.ImageKey = imageKey;
                    this.ftpFileTransferNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_DATA_COPY_TITLE":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("DataCopy16");
                    this.dataCopyNode.ImageKey = imageKey;
                    this.dataCopyNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_RECEIPE_SETTING_DIALOG_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("RecipeData16");
                    this.recipeSettingNode.ImageKey = imageKey;
                    this.recipeSettingNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_MULTIMEDIA_SETTING_DIALOG_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("Multimedia16");
                    this.multimediaSettingsNode.ImageKey = imageKey;
                    this.multimediaSettingsNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_USER_ACCOUNTS_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("Security16");
                    this.userAccountsNode.ImageKey = imageKey;
                    this.userAccountsNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_GLOBAL_SCRIPT_DLG_TITLE_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("GrobalScript16");
                    this.globalScriptNode.ImageKey = imageKey;
                    this.globalScriptNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;


                case "WNV_PROJECT_WINDOW_TEXT_SOUND_SETTINGS_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("Sound16");
                    this.soundSettingsNode.ImageKey = imageKey;
                    this.soundSettingsNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_SCRIPT_MGR_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("Script16");
                    this.scriptManagerNode.ImageKey = imageKey;
                    this.scriptManagerNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_TXT_MGR_TEXT_MANAGER_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("TextManager16");
                    this.textManagerNode.ImageKey = imageKey;
                    this.textManagerNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_TXT_MGR_EMAIL_ADDRESS_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("EmailAddressBook16");
                    this.emailAddressNode.ImageKey = imageKey;
                    this.emailAddressNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_FTP_SERVER_MANAGER_TITLE_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("FTPServerManager16");
                    this.ftpServerManagerNode.ImageKey = imageKey;
                    this.ftpServerManagerNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_WEB_PAGE_EDITOR_50":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("WebPageEditor16");
                    this.webPageEditorNode.ImageKey = imageKey;
                    this.webPageEditorNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;

                case "WNV_CONTROL_FUNCTION_SETTING":
                case "WNV_CONTROL_FUNCTION_SETTING_PENDING":
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("ControlFunction16");
                    this.controlFunctionNode.ImageKey = imageKey;
                    this.controlFunctionNode.Style.TextColor = (isError == true) ? Color.Red : Color.Black;
                    break;


                default:
                    imageKey = (isError == true) ? ("Error2D_32bits_16") : ("SecurityGroup16");
                    this.securityGroupNode.ImageKey = imageKey;
                    break;
            }
        }

        #region Update Screen Node Image
        /// <summary>
        /// Update error state for Screen Nodes.
        /// </summary>
        /// 
        public void UpdateScreenImage()
        {
            // Recomputes the error icon and colour of every screen node in the three folders.
            UpdateImageAccordingToScreenType(baseScreenList, baseScreensNode);
            UpdateImageAccordingToScreenType(popupScreenList, popupScreensNode);
            UpdateImageAccordingToScreenType(passwordInputScreenList, passwordInputScreensNode);
        }

        /// <summary>
        /// Collects the paths of invalid file names from the resource folders into fileNamelst and
        /// from the page nodes into pageFileNamelst. The web page editor node is read from index 4
        /// to skip its four folder nodes. Both lists are appended to, not cleared.
        /// </summary>
        public void UpdateChildWebPageNodeImage(ref List<string> fileNamelst, ref List<string> pageFileNamelst)
        {
            GetInvalidFileNames(webPageEditorImageNode, 0, ref fileNamelst);
            GetInvalidFileNames(webPageEditorVideoNode, 0, ref fileNamelst);
            GetInvalidFileNames(webPageEditorSwitchNode, 0, ref fileNamelst);
            GetInvalidFileNames(webPageEditorLampNode, 0, ref fileNamelst);
            GetInvalidFileNames(webPageEditorNode, 4, ref pageFileNamelst);
        }
        #region GetInvalidFileNames
        private void GetInvalidFileNames(Node webPageNode, int startNodeIndex, ref List<string> fileNamelst)
        {
            // Checks each child's file name with Helper.IsInvalidLinuxFileName. Invalid names get
            // the error icon, red text and their Tag path added to the list; valid names get the
            // system file icon and black text.
            for (int iIndex = startNodeIndex; iIndex < webPageNode.Nodes.Count; iIndex++)
            {
                string fileName = webPageNode.Nodes[iIndex].Text;
                
                    Icon iconForExistFile = IconReader.GetFileIcon(fileName, IconReader.IconSize.Large, false);
                    // check file validity at linux
                    
                    if (Helper.IsInvalidLinuxFileName(fileName, false))
                    {
                        webPageNode.Nodes[iIndex].Image = null;
                        webPageNode.Nodes[iIndex].ImageKey = "Error2D_32bits_16";
                        webPageNode.Nodes[iIndex].Style.TextColor = Color.Red;
                        fileNamelst.Add(webPageNode.Nodes[iIndex].Tag.ToString());
                    }
                    else
                    {
                        // ImageKey is cleared so the node shows the bitmap set in Image instead of
                        // an image list entry.
                        webPageNode.Nodes[iIndex].ImageKey = null;
                        webPageNode.Nodes[iIndex].Image = iconForExistFile.ToBitmap();
                        webPageNode.Nodes[iIndex].Style.TextColor = Color.Black;
                    }

            }
        } 
        #endregion
        #region UpdateImageAccordingToScreenType
        private void UpdateImageAccordingToScreenType(SortedList<int, IDrawScreen> screenList, Node screenNode)
        {
            // For each screen in the list, finds the node whose text equals the screen's item text
            // among the first Count nodes and sets its icon by type, password input flag and error
            // state, with red text when the screen has an error.
            for (int iIndex = 0; iIndex < screenList.Keys.Count; iIndex++)
            {
                IDrawScreen screen = screenList[screenList.Keys[iIndex]];

                string nodeName = WNVScreenEntityManager.Default.GetScreenItemText(screen.GetComponent());
                for (int index = 0; index < screenList.Keys.Count; index++)
                {
                    if (nodeName == screenNode.Nodes[index].Text)
                    {
                        if (screen.GetComponent().Type == "Base Screen")
                        {
                            screenNode.Nodes[index].ImageKey = (screen.GetComponent().ErrorInScreen) ? ("Error2D_32bits_16") : ("BaseScreenIcon");
                        }
                        else if (screen.GetComponent().Type == "Popup Screen")
                        {
                            if (Helper.IsPasswordInputScreen(screen.GetComponent()))
                            {
                                screenNode.Nodes[index].ImageKey = (screen.GetComponent().ErrorInScreen) ? ("PasswordInputScreen_Error") : ("PasswordInputScreenIcon");
                            }
                            else
                            {
                                screenNode.Nodes[index].ImageKey = (screen.GetComponent().ErrorInScreen) ? ("Error2D_32bits_16") : ("PopupScreenIcon");
                            }
                        }
                        screenNode.Nodes[index].Style.TextColor = (screen.GetComponent().ErrorInScreen) ? (Color.Red) : (Color.Black);

                        break;
                    }
                }
            }
        } 
        #endregion
        #endregion


        public void UpdateAllNodeIconsToDefault()
        {
            // Puts every setting and manager node back to its normal icon and black text; the
            // security group node gets only its icon. The web page editor reset at the end also
            // removes all file and page nodes.
            this.projectSettingNode.ImageKey = "ProjectSettings";
            this.projectSettingNode.Style.TextColor = Color.Black;

            this.alarmLogSettingNode.ImageKey = "AlarmLog16";
            this.alarmLogSettingNode.Style.TextColor = Color.Black;

            this.dataLogSettingNode.ImageKey = "DataLog16";
            this.dataLogSettingNode.Style.TextColor = Color.Black;

            this.operationLogSettingNode.ImageKey = "OperationLog16";
            this.operationLogSettingNode.Style.TextColor = Color.Black;

            this.preventiveMaintenanceSettingNode.ImageKey = "PreMaintenance16";
            this.preventiveMaintenanceSettingNode.Style.TextColor = Color.Black;

            this.emailSettingNode.ImageKey = "EmailSettings16";
            this.emailSettingNode.Style.TextColor = Color.Black;

            this.snsSettingNode.ImageKey = "SNSSettings16";
            this.snsSettingNode.Style.TextColor = Color.Black;

            this.recipeSettingNode.ImageKey = "RecipeData16";
            this.recipeSettingNode.Style.TextColor = Color.Black;

            this.userAccountsNode.ImageKey = "Security16";
            this.userAccountsNode.Style.TextColor = Color.Black;

            this.securityGroupNode.ImageKey = "SecurityGroup16";

            this.globalScriptNode.ImageKey = "GrobalScript16";
            this.globalScriptNode.Style.TextColor = Color.Black;

            this.soundSettingsNode.ImageKey = "Sound16";
            this.soundSettingsNode.Style.TextColor = Color.Black;

            this.scriptManagerNode.ImageKey = "Script16";
            this.scriptManagerNode.Style.TextColor = Color.Black;

            this.pictureManagerNode.ImageKey = "PictureManager";
            this.pictureManagerNode.Style.TextColor = Color.Black;

            this.textManagerNode.ImageKey = "TextManager16";
            this.textManagerNode.Style.TextColor = Color.Black;

            this.emailAddressNode.ImageKey = "EmailAddressBook16";
            this.emailAddressNode.Style.TextColor = Color.Black;

            this.ftpFileTransferNode.ImageKey = "FileTransfer16";
            this.ftpFileTransferNode.Style.TextColor = Color.Black;

            this.dataCopyNode.ImageKey = "DataCopy16";
            this.dataCopyNode.Style.TextColor = Color.Black;

            this.ftpServerManagerNode.ImageKey = "FTPServerManager16";
            this.ftpServerManagerNode.Style.TextColor = Color.Black;

            this.multimediaSettingsNode.ImageKey = "Multimedia16";
            this.multimediaSettingsNode.Style.TextColor = Color.Black;

            this.controlFunctionNode.ImageKey = "ControlFunction16";
            this.controlFunctionNode.Style.TextColor = Color.Black;

            // webPageEditor node And its subNode
            UpdateWebPageEditorNodesToDefault();
        }

        /// <summary>
        /// Edit project name
        /// </summary>
        /// <param name="newProjectName">new project name</param>
        /// <returns>true:edit success,false:validate error</returns>
        public static bool EditProjectName(string newProjectName, string errorMessageTitle,bool isSamePath = true)
        {
            //validate project name
            bool ret = ValidateProjectName(newProjectName, errorMessageTitle);
            // Validates the name and renames the project through WNVManager only when it passes; a
            // rejected name has already shown its error message.
            if (ret)
            {
                //update project name
                WNVManager.Default.RenameProject(newProjectName, isSamePath);
            }
            return ret;
        }

        public static bool ValidateProjectName(string newProjectName, string errorMessageTitle)
        {
            // Checks in order, stopping at the first failure with its own message: the encoded
            // name must not be empty, must avoid / : ; * ? \ " < > | and fit in 50 bytes of the
            // default encoding, and for a saved project the resulting full path must not exceed
            // 260 characters.
            bool valid = true;
            string errorMessage;

            errorMessage = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_ERROR_PROJECT_NAME_EMPTY_50");
            string invalidFileName = XMLResourceManager.Default.GetMLString("WNV_INVALIDFILE_50");
            string fileNameTooLong = XMLResourceManager.Default.GetMLString("WNV_FILETOOLONG_50");

            // The name is passed through the text box's encoding conversion first, so the later
            // checks test the converted text.
            newProjectName = WNVTextBoxControl.GetEncodingText(newProjectName, System.Text.Encoding.Default, true, 0);

            if (string.IsNullOrEmpty(newProjectName))
            {
                MessageBox.Show(errorMessage, errorMessageTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                valid = false;
            }

            if (valid)
            {
                if (Regex.IsMatch(newProjectName, @"[/:;*?\\""<>|]+") ||
                                System.Text.Encoding.Default.GetByteCount(newProjectName) > 50)
                {
                    MessageBox.Show(invalidFileName, errorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    valid = false;
                }
            }

            if (valid && !WNVManager.Default.IsFileNewForNV && !string.IsNullOrEmpty(WNVManager.Default.CurrentProjectFileName))
            {
                string projectFullName = WNVManager.Default.CurrentProjectFileName;
                // The new path keeps the current file's folder and extension; renaming
                // "C:\p\Old.ext" to "New" checks the length of "C:\p\New.ext".
                projectFullName = Directory.GetParent(projectFullName).FullName + Path.DirectorySeparatorChar + newProjectName + Path.GetExtension(projectFullName);

                if (projectFullName.Length > 260)
                {
                    MessageBox.Show(fileNameTooLong, errorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Add new file or page to webPageEditorNode
        /// </summary>
        /// <param name="file">New set file.</param>
        public void AddNodeToWebPageEditorNode(string file)
        {
            // Places a file by the name of its containing directory: video, image, lamp and switch
            // files go under the matching resource folder, and .page files in the setting folder
            // become page nodes. Matching is case-sensitive, and files elsewhere are ignored.
            string allocatedNode = string.Empty;
            switch (new DirectoryInfo(file).Parent.Name)
            {
                case "video":
                    allocatedNode = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_VIDEO_50");
                    UpdateWebPageResourceNode(file, allocatedNode);
                    break;
                case "image":
                    allocatedNode = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_IMAGE_50");
                    UpdateWebPageResourceNode(file, allocatedNode);
                    break;
                case "lamp":
                    allocatedNode = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_LAMP_50");
                    UpdateWebPageResourceNode(file, allocatedNode);
                    break;
                case "switch":
                    allocatedNode = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_SWITCH_50");
                    UpdateWebPageResourceNode(file, allocatedNode);
                    break;
                case "setting":
                    if (Path.GetExtension(file) == ".page")
                    {
                        UpdatePageFileNode(file);
                    }
                    break;
                default:
                    break;
            }
        }

        public void DeleteNodeFromWebPageEditorNode(string file)
        {
            // Finds the resource folder by its localized caption, which Nodes.Find can match
            // because CreateChildNode set each folder's Name to its caption. The file node is then
            // found by file name and removed, and a .page file also drops its first matching
            // WebPageCDC entry.
            Node allocatedNode = null;
            var dir = Directory.GetParent(file);
            string fileName = Path.GetFileName(file);
            switch (dir.Name)
            {
                case "video":
                    if (webPageEditorNode.Nodes.Find(XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_VIDEO_50"), true).Length != 0)
                    {
                        allocatedNode =
                            webPageEditorNode.Nodes.Find(
                                XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_VIDEO_50"), true)[0];
                    }
                    break;
                case "image":
                    if (webPageEditorNode.Nodes.Find(XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_IMAGE_50"), true).Length != 0)
                    {
                        allocatedNode =
                            webPageEditorNode.Nodes.Find(
                                XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_IMAGE_50"), true)[0];
                    }
                    break;
                case "lamp":
                    if (webPageEditorNode.Nodes.Find(XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_LAMP_50"), true).Length != 0)
                    {
                        allocatedNode =
                            webPageEditorNode.Nodes.Find(
                                XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_LAMP_50"), true)[0];
                    }
                    break;
                case "switch":
                    if (webPageEditorNode.Nodes.Find(XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_SWITCH_50"), true).Length != 0)
                    {
                        allocatedNode =
                            webPageEditorNode.Nodes.Find(
                                XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_SWITCH_50"), true)[0];
                    }
                    break;
                case "setting":
                    if (Path.GetExtension(file) == ".page")
                    {
                        allocatedNode = webPageEditorNode;
                    }
                    break;
            }
            if (allocatedNode != null)
            {
                var foundNodes = allocatedNode.Nodes.Find(fileName, true);
                if (foundNodes != null && foundNodes.Count() > 0)
                {
                    foundNodes[0].Remove();

                    if (Path.GetExtension(file) == ".page")
                    {
                        WNVManager.Default.projectCDC.WebPageCDCList.Remove(WNVManager.Default.projectCDC.WebPageCDCList.Find(webPage => webPage.FileName == fileName));
                    }
                }
            }
        }

        public void UpdatePictureManagerNode()
        {
            // The node turns red with a warning icon as soon as one registered picture file is
            // missing on disk; otherwise it shows its normal icon.
            bool bMissing = false;
            if (PictureManager.PictureManager.Default.PictureBrowserCDC.PicNameToPicture != null)
            {
                foreach (var pair in PictureManager.PictureManager.Default.PictureBrowserCDC.PicNameToPicture)
                {
                    if (!File.Exists(pair.Value.PictureFilePath))
                    {
                        bMissing = true;
                        break;
                    }
                }  
            }
            if (bMissing == true)
            {
                this.pictureManagerNode.ImageKey = "Exclamation2D_32bits_16";
                this.pictureManagerNode.Style.TextColor = Color.Red;
            }
            else
            {
                this.pictureManagerNode.ImageKey = "PictureManager";
                this.pictureManagerNode.Style.TextColor = Color.Black;
            }
        }

        public void UpdateSoundSettingsNode()
        {
            // Each sound with a file name is looked up under the temporary folder's SLIB
            // directory; entries with an empty name are skipped, and one missing file is enough
            // for the warning look.
            bool bMissing = false;
            string soundPath = string.Empty;

            foreach (var soundSetting in WNVManager.Default.projectCDC.SoundSettingsCDC.SoundSettingsList)
            {
                if (!String.IsNullOrEmpty(soundSetting.FileName))
                {
                    soundPath = WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "SLIB" + Path.DirectorySeparatorChar + soundSetting.FileName;
                    if (!File.Exists(soundPath))
                    {
                        bMissing = true;
                        break;
                    }
                }
            }

            if (bMissing == true)
            {
                this.soundSettingsNode.ImageKey = "Exclamation2D_32bits_16";
                this.soundSettingsNode.Style.TextColor = Color.Red;
            }
            else
            {
                this.soundSettingsNode.ImageKey = "Sound16";
                this.soundSettingsNode.Style.TextColor = Color.Black;
            }
        }

        public void UpdatePageFileNode(string file)
        {
            // Adds a node for a .page file if none exists, registering a WebPageCDC for it when
            // the project has none. An existing node only has its text colour reset to black.
            var index = 0;
            Node newNode = null;
            var fileName = Path.GetFileName(file);
            var nodeExists = webPageEditorNode.Nodes.Find(fileName, true);
            var arrayPageName = WNVManager.Default.projectCDC.WebPageCDCList.Where(webPage => webPage.FileName == Path.GetFileName(file)).Select(webPage => webPage.FileName).ToList();
            if (nodeExists.Length == 0)
            {
                if (arrayPageName == null || arrayPageName.Count == 0)
                {
                    var webPageCDC = new WebPageCDC();
                    webPageCDC.FileName = fileName;
                    webPageCDC.FileFullPath = WNVManager.Default.GetWebPageSettingFolderPath() + fileName;
                    // Permission sets every bit from 1 up to the number of security groups and
                    // leaves bit 0 clear: with 3 groups it is 2^4 - 2 = 14, binary 1110.
                    webPageCDC.Permission = (int)Math.Pow(2, (UserManagerCDC.Instance.AllSecurityGroupsArry.Count() + 1)) - 2;
                    WNVManager.Default.projectCDC.WebPageCDCList.Add(webPageCDC);
                }      
            }
            if (nodeExists.Length != 0)
            {
                // The colour change is marshalled to the tree's UI thread through Invoke.
                projectWindowTree.Invoke((Action)(() => { nodeExists[0].Style.TextColor = Color.Black; }));
            }
            else
            {
                foreach (Node item in webPageEditorNode.Nodes)
                {
                    // Page nodes are kept in case-insensitive ordinal order; the folder nodes have
                    // no Tag, so they are counted in the index but never compared, placing pages
                    // after them.
                    if (item.Tag != null && Path.GetExtension(item.Tag.ToString()) == ".page" && String.CompareOrdinal(item.Name.ToLowerInvariant(), fileName.ToLowerInvariant()) > 0)
                    {
                        break;
                    }
                    index++;
                }

                newNode = CreateNewNode();
                newNode.Name = fileName;
                newNode.Text = newNode.Name;
                newNode.Tag = WNVManager.Default.GetWebPageSettingFolderPath() + fileName;

                var iconForExistFile = IconReader.GetFileIcon(newNode.Name, IconReader.IconSize.Large, false);
                // A page whose file is missing is shown with the warning icon and red text.
                if (!File.Exists(newNode.Tag.ToString()))
                {
                    newNode.ImageKey = "Exclamation2D_32bits_16";
                    newNode.Style.TextColor = Color.Red;
                }
                else
                {
                    newNode.Image = iconForExistFile.ToBitmap();
                    newNode.Style.TextColor = Color.Black;
                }

                webPageEditorNode.Nodes.Insert(index, newNode);
            }
        }

        /// <summary>
        /// Add new resource file to the given webPageEditorNode sub-node
        /// </summary>
        /// <param name="file">New set file.</param>
        /// <param name="updatedNode">Text of the sub-node to add the file to.</param>
        private void UpdateWebPageResourceNode(string file, string updatedNode)
        {
            // Adds a file node under the folder whose text equals updatedNode, unless a node with
            // the same file name already exists anywhere below that folder. The node is inserted
            // before the first child whose name sorts after it case-insensitively: with a.png and
            // c.png present, b.png goes in at index 1, and a file sorting last is appended.
            var index = 0;
            var newNode = CreateNewNode();
            newNode.Name = Path.GetFileName(file);
            newNode.Text = newNode.Name;
            newNode.Tag = file;
            var iconForExistFile = IconReader.GetFileIcon(newNode.Name, IconReader.IconSize.Large, false);
            newNode.Image = iconForExistFile.ToBitmap();

            string name = string.Empty;
            for (int iIndex = 0; iIndex < webPageEditorNode.Nodes.Count; iIndex++)
            {
                if (webPageEditorNode.Nodes[iIndex].ToString() == updatedNode)
                {
                    name = Path.GetFileName(file);
                    if (webPageEditorNode.Nodes[iIndex].Nodes.Find(name, true).Length != 0)
                    {
                        break;
                    }
                    else
                    {
                        index = webPageEditorNode.Nodes[iIndex].Nodes.Count;
                        for (int iChildIndex = 0; iChildIndex < webPageEditorNode.Nodes[iIndex].Nodes.Count; iChildIndex++)
                        {
                            if (String.CompareOrdinal(webPageEditorNode.Nodes[iIndex].Nodes[iChildIndex].Name.ToLowerInvariant(), name.ToLowerInvariant()) > 0)
                            {
                                index = iChildIndex;
                                break;
                            }
                        }
                        webPageEditorNode.Nodes[iIndex].Nodes.Insert(index, newNode);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Base for file and page nodes: its own style using the global text colour, not editable
        /// and no drag and drop.
        /// </summary>
        private Node CreateNewNode()
        {
            Node newNode = new Node();
            newNode.Style = new ElementStyle();
            newNode.Style.TextColor = GlobalObjects.TextColor;
            newNode.DragDropEnabled = false;
            newNode.Editable = false;
            return newNode;
        }

        #region Password Input Screen
        /// <summary>
        /// Creates the password input folder only once and inserts it at index 2 under the root,
        /// right after the base and popup folders, then fills it. With no root, the node is created
        /// but neither inserted nor filled.
        /// </summary>
        public void InitialPasswordInputTreeNode()
        {
            if (this.passwordInputScreensNode == null)
            {
                passwordInputScreensNode = InitialNode(nodePasswordInputScreen, "FolderOpen", true, false);
                passwordInputScreensNode.Name = nodePasswordInputScreen;
                if (this.ProjectWindowTree.Nodes.Count > 0)
                {
                    this.ProjectWindowTree.Nodes[0].Nodes.Insert(2, passwordInputScreensNode);
                    RefreshPasswordInputScreens();
                }
            }
        }

        private void RefreshPasswordInputScreens()
        {
            // Fills the password input list from the global screen list, then reconciles the
            // folder, or creates it when missing. InitialPasswordInputTreeNode sets the field
            // before calling back here, so that second call reconciles instead of creating again.
            if (this.passwordInputScreenList != null)
            {
                this.passwordInputScreenList.Clear();
                foreach (var drawScreen in WNVScreenEntityManager.Default.ScreenList.List)
                {
                    if (Helper.IsPasswordInputScreen(drawScreen.GetComponent()))
                    {
                        this.passwordInputScreenList.Add(drawScreen.GetComponent().Number, drawScreen);
                    }
                }

                if (this.passwordInputScreensNode != null)
                {
                    RefreshScreenNodes(passwordInputScreensNode, this.passwordInputScreenList, "PasswordInputScreenIcon");
                }
                else
                {
                    InitialPasswordInputTreeNode();
                }
            }
        }
        public void RemoveCustomizePasswordInputScreensFolder()
        {
            // Removes the folder only if it is still in the tree, then clears the field so
            // InitialPasswordInputTreeNode can create it again later.
            if (this.ProjectWindowTree.Nodes.Count > 0 && this.passwordInputScreensNode != null)
            {
                if (this.ProjectWindowTree.Nodes.Find(nodePasswordInputScreen, true).Length != 0)
                {
                    this.ProjectWindowTree.Nodes[0].Nodes.Remove(this.passwordInputScreensNode);
                    this.passwordInputScreensNode = null;
                }
            }
        }

        public bool IsPasswordInputScreenNode(Node node)
        {
            // True for the password input folder itself and for any screen directly inside it.
            return string.Equals(node.Text, nodePasswordInputScreen) || (node.Parent != null && string.Equals(node.Parent.Text, nodePasswordInputScreen));
        }

        public bool IsPasswordInputScreenCountMax()
        {
            // Counts password input screens across the whole screen list; the limit is reached at
            // exactly 8.
            return WNVScreenEntityManager.Default.ScreenList.List.Where(screen => Helper.IsPasswordInputScreen(screen.GetComponent())).Count() == 8;
        }

        public void UpdatePasswordInputScreensNode()
        {
            // With the option on, the folder is created if the tree lacks it; with it off,
            // WNVManager removes the customised password input screens.
            if (Helper.IsUseCustomizePasswordInputScreen())
            {
                if (this.projectWindowTree.Nodes.Find(nodePasswordInputScreen, true).Length == 0)
                {
                    InitialPasswordInputTreeNode();
                }
            }
            else
            {
                WNVManager.Default.RemoveCustomizePasswordInputScreens();
            }
        }

        public bool IsPasswordInputNodeSelected()
        {
            bool isSelected = false;
            // Checked only while the option is on; true as soon as any selected node is the
            // password input folder or one of its screens.
            if (Helper.IsUseCustomizePasswordInputScreen() && this.projectWindowTree.SelectedNodes.Count > 0)
            {
                foreach (Node projectWindowNode in this.projectWindowTree.SelectedNodes)
                {
                    if (IsPasswordInputScreenNode(projectWindowNode))
                    {
                        isSelected = true;
                        break;
                    }
                }
            }
            return isSelected;
        }
        #endregion
    }
}
