/*
 * Builds and drives the project window's tree. InitiateTreeView clears the tree and rebuilds a
 * root node labelled with the file name, then adds child nodes for settings, modules, monitors,
 * programs, editors, recipes and the FTP server. Some of those children are added only when the
 * current PLC type supports them. Each child is also stored in a field, and the Update methods
 * that run afterwards fill those nodes in. CreateNewNode styles every node and looks images up in
 * m_imageList, so LoadImageList must fill that list first. The double-click handler opens an
 * editor or page by checking the clicked node's Name, then its parent's Name, then its
 * grandparent's Name; MouseDown records double-clicks in a flag that the expand and collapse
 * handlers use.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
//Dot Net Bar 2.0
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
//WindLDR Files
using WINDLDR.Properties;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR;

namespace WINDLDR
{
	public partial class ProjectWindow : UserControl
	{
        #region PUBLIC FUNCTIONS

        #region INITIAL TREE VIEW STRUCTURES
        /// <summary>
        /// Rebuilds the whole tree on every call, so each node field assigned below ends up
        /// pointing into the new tree. The Name given to each node is the key that
        /// trvProjectWindow_NodeDoubleClick switches on, so renaming a node means changing the
        /// matching case label as well.
        /// </summary>
        public void InitiateTreeView(string fileName)
        {
            // The resource manager is fetched here, before any of the GetMLString calls below,
            // rather than relying on Prepare having set it.
            xmlResourceManager = XMLResourceManager.Default;
            MultiLanguage.Default.UpdateControlText(this);

            trvProjectWindow.BackColor = GlobalObjects.BackgroundColor;
            trvProjectWindow.NodesConnector = new DevComponents.AdvTree.NodeConnector();
            trvProjectWindow.NodesConnector.LineColor = GlobalObjects.TextColor;
            trvProjectWindow.ForeColor = GlobalObjects.TextColor;

            // The localized labels are read once per rebuild and kept in fields, so a change of
            // language shows up only after the tree is built again.
            BookmarksNodeText = xmlResourceManager.GetMLString("BOOKMARKS_0", "Bookmarks");
            CustomMonitorsNodeText = xmlResourceManager.GetMLString("IDS_COSTOM_MONITORS", "Custom Monitor");
            operandDataText = xmlResourceManager.GetMLString("OPERAND_DATA_0", "Device Data");
            FunctionAreaSettingText = xmlResourceManager.GetMLString("FUNCTION_AREA_0", "Function Area Settings");

            customHTMLText = xmlResourceManager.GetMLString("CUSTOM_HTML_0", "Custom HTML");

            programsNodeText = xmlResourceManager.GetMLString("PROGRAMS_0", "Programs");
            subroutineNodeText = xmlResourceManager.GetMLString("SUBROUTINES_0", "Subroutines");
            mainProgramNodeText = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");

            userDefinedMacroNodeText = xmlResourceManager.GetMLString("PROJECTWINDOW_USER_DEFINED_MACRO_0", "User-defined Macro");
            hmiModuleNodeText = xmlResourceManager.GetMLString("PROJECT_WINDOW_HMI_MODULE", "HMI Module");
            recipeNodeText = xmlResourceManager.GetMLString("RECIPE_0", "Recipe");
            ftpServerManagerText = xmlResourceManager.GetMLString("FTP_SERVER_MANAGER_TITLE_0", "FTP Server Manager");


            // Holds back tree layout while nodes are added; EndUpdate near the end of the method
            // releases it once the root and all its children are in place.
            trvProjectWindow.BeginUpdate();
            //Check if treeview is disposed.
            //if true, then return and do not proceed.
            if (trvProjectWindow.IsDisposed)
            {
                return;
            }
            // Clearing removes every node from any earlier build, so nodes from the previous
            // project cannot survive next to the new ones.
            trvProjectWindow.Nodes.Clear();

            // The root is added first, so it is Nodes[0]; SetFileName and the Expand call after
            // EndUpdate both depend on that. It has no parent, which is why the double-click
            // handler ignores it.
            Node root = CreateNewNode();
            root.Text = fileName;
            // The root gets the export menu from GetExportProjectMenuStrip, while each child below
            // is given its own context menu.
            root.ContextMenu = GetExportProjectMenuStrip();
            trvProjectWindow.Nodes.Add(root);

            //-----------------------------FAS-----------------------------
            Node fas = CreateNewNode();
            fas.Name = "FunctionAreaSettings";
            fas.Text = FunctionAreaSettingText;
            fas.Image = m_imageList.Images["FunctionAreaSettings"];
            fas.Tag = 6002;
            fas.ContextMenu = ContextMenuEditFAS;

            root.Nodes.Add(fas);
            // InitializeFunctionAreaSettings runs after the tree is built and works through this
            // field, so the field must be set before that call.
            functionAreaSettingsNode = fas;
            //-----------------------------FAS-----------------------------

            //-----------------------Expansion Module-----------------------
            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
            {
                // This branch and the configuration branch both use the Name "ExpansionModule", so
                // a double-click on either node goes to EditExpansionModule_Click. Only the
                // configuration variant gets a context menu.
                Node expansionNode = CreateNewNode();
                expansionNode.Tag = 10011;
                expansionNode.Name = "ExpansionModule";
                expansionNode.Image = m_imageList.Images["ExpansionModule"];
                expansionNode.Text = xmlResourceManager.GetMLString("PROJECT_WINDOW_EXPANSION_MODULE", "Expansion Modules");
                root.Nodes.Add(expansionNode);
                expansionModuleNode = expansionNode;
            }
            else if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModuleConfiguration())
            {
                Node expansionConfig = CreateNewNode();
                expansionConfig.Tag = 10011;
                expansionConfig.Name = "ExpansionModule";
                expansionConfig.Image = m_imageList.Images["ExpansionModule"];
                expansionConfig.Text = xmlResourceManager.GetMLString("EX_MODULES_CONFIG_LONG");
                expansionConfig.ContextMenu = contextMenuExpansionModule;
                root.Nodes.Add(expansionConfig);
                expansionModuleNode = expansionConfig;
            }
            else
            {
                // When the PLC supports neither kind of expansion, no node is added and the field
                // is null, so any code that uses expansionModuleNode must check it for null first.
                expansionModuleNode = null;
            }
            //--------------Cartridges Configuration and Settings------------
            Node cartridgeConfiguration = CreateNewNode();
            // The cartridge node is always added; only its context menu depends on the PLC type,
            // so on other models the node is shown with no right-click menu.
            cartridgeConfiguration.Text = xmlResourceManager.GetMLString("PROJECT_WINDOW_CARTRIDGE", "Cartridges");
            cartridgeConfiguration.Tag = 6013;
            cartridgeConfiguration.Name = "CartridgesConfiguration";
            // The cartridge node reuses the expansion-module image key.
            cartridgeConfiguration.Image = m_imageList.Images["ExpansionModule"]; ;
            //Restriction/s for latest PLCs
            if (PLCTypeDependentFunctionality.Instance.SupportsCartridgeNodeOnProjectWindow())
            {
                cartridgeConfiguration.ContextMenu = contextCartridgeConfiguration;
            }
            root.Nodes.Add(cartridgeConfiguration);
            cartridgeConfigurationNode = cartridgeConfiguration;
            //--------------Cartridges Configuration and Settings------------
            //-----------------------Expansion Module-----------------------

            //-----------------------Graphics Configuration-----------------------

            Node HMIModule = CreateNewNode();
            // The HMI module node is always added, and double-clicking it calls HMIModule_Click
            // because of its Name "HMIModule".
            HMIModule.Text = hmiModuleNodeText;
            HMIModule.Tag = 10025;
            HMIModule.Name = "HMIModule";
            HMIModule.Image = m_imageList.Images["LCDSettings"];
            root.Nodes.Add(HMIModule);
            HMIModuleNode = HMIModule;

            //-----------------------CUSTOM MONITORS-----------------------
            Node cMon = CreateNewNode();
            // The Name contains a space and must match the "Custom Monitor" case labels in the
            // double-click handler, both for this node and for its children.
            cMon.Name = "Custom Monitor";
            cMon.Text = CustomMonitorsNodeText;
            cMon.ContextMenu = ContextMenuCustomMonitror;

            root.Nodes.Add(cMon);
            customMonitorsNode = cMon;

            //-----------------------CUSTOM MONITORS-----------------------



            //------------------------OPERAND DATA-------------------------
            if (PLCTypeDependentFunctionality.Instance.SupportsDeviceData())
            {
                // Added only when device data is supported. The UpdateOperandDataNode call after
                // EndUpdate is guarded by the same check, so it never runs against a node that was
                // not built in this pass.
                Node operand = CreateNewNode();
                operand.Name = "Operand Data";
                operand.Text = operandDataText;
                operand.ContextMenu = ContextMenuDeviceData;

                root.Nodes.Add(operand);
                operandDataNode = operand;
            }
            //------------------------OPERAND DATA-------------------------

            #region Program
            if (GlobalFunctions.ProgramType == FT1AProgramType.LadderDiagram)
            {
                // The Programs subtree is built only for ladder-diagram projects; for any other
                // program type no program node is added here.
                InitializeProgramsNode(root);
            }
            #endregion

            #region Custom Html
            // Before the Custom HTML node is built, this block sets the text of the context-menu
            // items used by the HTML, e-mail address book and e-mail editor menus.
            if (GlobalFunctions.IsPLCSupportsCustomHTML(GlobalFunctions.PLCType))
            {
                customHTMLText = xmlResourceManager.GetMLString("CUSTOM_HTML_0", "Custom HTML");
                // Chained assignment: a single lookup sets the text of both menu items; the same
                // pattern is used for the import, folder and delete items below.
                helpOnCustomHTML.Text =
                    helpOnFiles.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");
                importFileInSubFolder.Text =
                    importFile.Text = xmlResourceManager.GetMLString("IMPORT_FILES", "&Import Files");
                importFolderInSubFolder.Text =
                    importFolder.Text = xmlResourceManager.GetMLString("IMPORT_FOLDER", "I&mport Directory");
                newFolderInSubNode.Text =
                    newFolderInNode.Text = xmlResourceManager.GetMLString("NEW_FOLDER", "&New Folder");
                renameFolderInSubNode.Text = xmlResourceManager.GetMLString("RENAME_0", "Rename");
                deleteAllFiles.Text = xmlResourceManager.GetMLString("DELETE_ALL", "&Delete All");
                deleteFolder.Text = deleteFile.Text = xmlResourceManager.GetMLString("DELETE_1", "&Delete");
                viewFile.Text = xmlResourceManager.GetMLString("VIEW_0", "&View");
                exportUserHtmlFolder.Text = xmlResourceManager.GetMLString("EXPORT_0", "&Export");
                editEmailAddressBook.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");
                helpEmailAddressBook.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");

                editEmailEditor.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");
                deleteAllEmailEditor.Text = xmlResourceManager.GetMLString("DELETE_ALL", "&Delete All");
                helpEmailEditor.Text =
                    helpOnFiles.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");
                editEmail.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");
                deleteEmail.Text = xmlResourceManager.GetMLString("DELETE_1", "&Delete");

                Node customHTML = CreateNewNode();
                customHTML.Name = "Custom HTML";
                customHTML.Text = customHTMLText;
                customHTML.Image = m_imageList.Images["Web16"];
                customHTML.ContextMenu = cmnuCustomHTML;
                root.Nodes.Add(customHTML);
                customHTMLNode = customHTML;
            }
            #endregion

            // Called for every PLC type, after Custom HTML and before the Web Page Editor node, so
            // whatever it adds to the root sits at that position.
            InitializeFunctionalBlockNode(root);

            //-----------------------WEB PAGE EDITOR-----------------------

            Node cWebPageEditor = CreateNewNode();
            // Double-clicking this node launches the web page editor with an empty argument, and
            // the expand and collapse handlers stop the same double-click from also toggling the
            // node.
            cWebPageEditor.Text = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_0");
            cWebPageEditor.Tag = 10026;
            cWebPageEditor.Name = "WebPageEditor16";
            cWebPageEditor.Image = m_imageList.Images["WebPageEditor16"];
            cWebPageEditor.ContextMenu = contextMenuWebPageEditor;

            root.Nodes.Add(cWebPageEditor);
            webPageEditorNode = cWebPageEditor;

            //-----------------------TAG EDITOR-----------------------

            Node cTagEditor = CreateNewNode();
            cTagEditor.Text = xmlResourceManager.GetMLString("TAG_COMMENT_EDITOR");
            cTagEditor.Tag = 10004;
            cTagEditor.Name = "TagEditor";
            cTagEditor.Image = m_imageList.Images["TagEditor"];
            cTagEditor.ContextMenu = TagEditor;

            root.Nodes.Add(cTagEditor);
            tagEditorNode = cTagEditor;

            //-----------------------REMOTE HOST LIST-----------------------
            if (GlobalFunctions.IsEnableRemoteHost(GlobalFunctions.PLCType))
            {
                // Added only for PLC types that have remote hosts. Its Tag is 10008 and its Name
                // is "RemoteHostList", the key the double-click handler switches on.
                Node cRHostList = CreateNewNode();
                cRHostList.Text = xmlResourceManager.GetMLString("REMOTE_HOST_LIST");
                cRHostList.Tag = 10008;
                cRHostList.Name = "RemoteHostList";
                cRHostList.Image = m_imageList.Images["RemoteHost16"];
                cRHostList.ContextMenu = contextMenuRemoteHostList;
                // Starts hidden; this method does not make it visible again.
                cRHostList.Visible = false;

                root.Nodes.Add(cRHostList);
                remoteHostListNode = cRHostList;
            }
            //-----------------------EMAIL ADDRESS BOOK-----------------------
            Node cEmailAddressBook = CreateNewNode();
            cEmailAddressBook.Text = xmlResourceManager.GetMLString("EMAIL_ADDRESS_BOOK");
            cEmailAddressBook.Tag = 10009;
            cEmailAddressBook.Name = "EmailAddressBook";
            cEmailAddressBook.Image = m_imageList.Images["EmailAddressBook"];
            cEmailAddressBook.ContextMenu = contextMenuEmailAddressBook;
            // Like the remote host list, the address book node is added hidden, and it is opened
            // by Name through EditEmailAddressBook_Click.
            cEmailAddressBook.Visible = false;
            root.Nodes.Add(cEmailAddressBook);
            emailAddressBookNode = cEmailAddressBook;

            //-----------------------EMAIL EDITOR-----------------------
            Node cEmailEditor = CreateNewNode();
            cEmailEditor.Text = xmlResourceManager.GetMLString("EMAIL_EDITOR");
            cEmailEditor.Tag = 10010;
            cEmailEditor.Name = "EmailEditor";
            cEmailEditor.Image = m_imageList.Images["EmailEditor"];
            cEmailEditor.ContextMenu = contextMenuEmailEditor;
            // The e-mail editor node starts hidden, and UpdateEmailEditorNode is called for it
            // after EndUpdate. A double-click on one of its children parses that child's Tag as an
            // integer id.
            cEmailEditor.Visible = false;
            root.Nodes.Add(cEmailEditor);
            emailEditorNode = cEmailEditor;

            //-----------------------SCRIPT MANAGER-----------------------
            if (PLCTypeDependentFunctionality.Instance.SupportsScript())
            {
                // The script menu texts are set only for PLC types that support scripts, just
                // before InitializeScriptNode builds the node that uses that menu.
                editScriptManager.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");
                helpScriptManager.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");
                InitializeScriptNode(root);
            }

            //-----------------------HMI Function Setting-----------------------
            if (PLCTypeDependentFunctionality.Instance.SupportsHMIFunction())
            {
                // This node is not stored in any field; it is reached only through its Name
                // "HMIfunction", which the double-click handler uses to bring the NV4 window to
                // the front.
                Node node = CreateNewNode();
                node.Text = xmlResourceManager.GetMLString("HMI_FUNCTION_SETTINGS_0", "HMI Function Settings");
                node.Name = "HMIfunction";
                node.ContextMenu = contextMenuHMIFunction;
                node.Image = m_imageList.Images["HMIfunction"];
                root.Nodes.Add(node);
            }

            //-----------------------TEXT MANAGER-----------------------
            Node cTextMngr = CreateNewNode();
            cTextMngr.Text = xmlResourceManager.GetMLString("TEXT_MANAGER");
            cTextMngr.Tag = 10014;
            cTextMngr.Name = "TextManager16";
            cTextMngr.Image = m_imageList.Images["TextManager16"];
            cTextMngr.ContextMenu = contextMenuTextManager;
            // The Text Manager node is also added hidden; it is stored in TextManagerNode and
            // opened by Name through ShowTextManagerDialog.
            cTextMngr.Visible = false;

            root.Nodes.Add(cTextMngr);
            TextManagerNode = cTextMngr;

            #region Recipe

            // The recipe menu texts are set on every build because the Recipe node is always
            // added.
            addRecipe.Text = xmlResourceManager.GetMLString("ADD_0", "&Add");
            deleteAllRecipe.Text = xmlResourceManager.GetMLString("DELETE_ALL", "&Delete All");
            helpRecipe.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");

            Node recipe = CreateNewNode();
            recipe.Name = "Recipe";
            recipe.Text = recipeNodeText;
            recipe.ContextMenu = contextMenuRecipe;
            // Recipe and FTP Server Manager take their images straight from Resources rather than
            // from m_imageList.
            recipe.Image = Resources.RecipeData16;
            root.Nodes.Add(recipe);
            recipeNode = recipe;

            #endregion

            #region FTP Server

            Node ftpServer = CreateNewNode();
            ftpServer.Name = "FTPServerManager";
            ftpServer.Text = ftpServerManagerText;
            ftpServer.ContextMenu = contextMenuftpServerManager;
            ftpServer.Image = Resources.FTPServerManager16;
            root.Nodes.Add(ftpServer);
            FtpServerManagerNode = ftpServer;

            #endregion

            // Ends the batch update started before the tree was cleared, then expands the root
            // (Nodes[0]) so its children are visible.
            trvProjectWindow.EndUpdate();
            trvProjectWindow.Nodes[0].Expand();

            // The Update calls come after the tree is finished because each one fills in one of
            // the node fields assigned above.
            InitializeFunctionAreaSettings();
            if (PLCTypeDependentFunctionality.Instance.SupportsDeviceData())
            {
                UpdateOperandDataNode();
            }

            UpdateCustomMonitorData();
            UpdateAllProgramNodes();

            UpdateEmailEditorNode();

            UpdateCustomHTMLNode();

            UpdateRecipeNode();
            UpdateWebPageEditor();
            UpdateCartridgeConfigurationNode();
        }
        /// <summary>
        /// Adds a hidden Script Manager node to the given root and stores it in scriptManagerNode.
        /// Its Name "Script Manager" is both its image-list key and its double-click case label.
        /// </summary>
        private void InitializeScriptNode(DevComponents.AdvTree.Node rootNode)
        {
            Node scriptNode = CreateNewNode();

            scriptNode = CreateNewNode();
            scriptNode.Text = xmlResourceManager.GetMLString("SCRIPT_MANAGER");
            scriptNode.Tag = 10012;
            scriptNode.Name = "Script Manager";
            scriptNode.Image = m_imageList.Images["Script Manager"];
            scriptNode.ContextMenu = contextMenuScriptManager;
            scriptNode.Visible = false;
            rootNode.Nodes.Add(scriptNode);

            scriptManagerNode = scriptNode;
        }
        /// <summary>
        /// Every tree node is created here, so they all share the global text colour, a fresh
        /// ElementStyle and disabled drag and drop. The "ClosedFolder" image is only a default, and
        /// callers that set Image replace it.
        /// </summary>
        private Node CreateNewNode()
        {
            Node newNode = new Node();
            newNode.Style = new ElementStyle();
            newNode.Style.TextColor = GlobalObjects.TextColor;
            // ImageList.Images[key] returns null for a key that is not present, so if
            // LoadImageList failed before adding "ClosedFolder" the node simply has no image.
            newNode.Image = m_imageList.Images["ClosedFolder"];
            newNode.DragDropEnabled = false;
            return newNode;
        }
        private void LoadImageList()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();

            //Load imagelist images for "bookmarks" node.
            m_imageList.Images.Add("0", Resources.Bookmark0);
            // The bookmark images are keyed by the strings "0" to "9", added outside the try
            // block, so they are registered even if a later image fails to load.
            m_imageList.Images.Add("1", Resources.Bookmark1);
            m_imageList.Images.Add("2", Resources.Bookmark2);
            m_imageList.Images.Add("3", Resources.Bookmark3);
            m_imageList.Images.Add("4", Resources.Bookmark4);
            m_imageList.Images.Add("5", Resources.Bookmark5);
            m_imageList.Images.Add("6", Resources.Bookmark6);
            m_imageList.Images.Add("7", Resources.Bookmark7);
            m_imageList.Images.Add("8", Resources.Bookmark8);
            m_imageList.Images.Add("9", Resources.Bookmark9);
            // Key "10" is added with a flag image instead of one of the numbered bookmark images.
            m_imageList.Images.Add("10", Resources.Flag_5_16);

            //Load imagelist images for the rest of nodes.
            try
            {
                // If any Add in this block throws, the remaining images are skipped and only a
                // console message is written. Keys added before the failure stay, and later
                // lookups of the missing keys return null.
                m_imageList.Images.Add("FunctionAreaSettings", Resources.FAS32);
                m_imageList.Images.Add("RunStopControl", Resources.RunStopControl32);
                m_imageList.Images.Add("MemoryBackup", Resources.MemoryBackup32);
                m_imageList.Images.Add("InputConfiguration", Resources.InputConfiguration32);
                m_imageList.Images.Add("CommunicationPorts", Resources.CommPorts32);
                m_imageList.Images.Add("KeyMatrix", Resources.KeyMatrix32);
                m_imageList.Images.Add("CartridgesModules", Resources.CartridgesModules32);
                m_imageList.Images.Add("LCDSettings", Resources.LCD32);
                m_imageList.Images.Add("DeviceSettings", Resources.DeviceSettings32);
                m_imageList.Images.Add("ProgramProtection", Resources.ProgramProtection32);
                m_imageList.Images.Add("SelfDiagnostic", Resources.SelfDiagnostic32);
                m_imageList.Images.Add("CalendarClock", Resources.CalendarClock32);
                m_imageList.Images.Add("NetworkSettings", Resources.NetworkSettings32);
                m_imageList.Images.Add("EmailSettings", Resources.EmailSettings32);
                m_imageList.Images.Add("Management", Resources.NetworkManagement32);
                m_imageList.Images.Add("Connections", Resources.ConnectionSettings32);
                m_imageList.Images.Add("WebServer", Resources.WebServer32);
                m_imageList.Images.Add("ExpansionDataRegister", Resources.ExpansionDataRegister32);
                m_imageList.Images.Add("EthernetPort1", Resources.EthernetPort1_32);
                m_imageList.Images.Add("EthernetPort2", Resources.EthernetPort2_32);
                m_imageList.Images.Add("AccessControlSettings", Resources.buttonUserAccount_Icon1);
                m_imageList.Images.Add("TagEditor", Resources.TagEditor32);
                m_imageList.Images.Add("RemoteHost16", Resources.RemoteHost16);
                m_imageList.Images.Add("EmailAddressBook", Resources.EmailAddressBook16);
                m_imageList.Images.Add("EmailEditor", Resources.EmailEditor16);
                // The "ExpansionModule" key is shared by the expansion module node and the
                // cartridge node.
                m_imageList.Images.Add("ExpansionModule", Resources.AsiMasterConfiguration32);
                m_imageList.Images.Add("CustomMonitor16", Resources.CustomMonitor16);

                m_imageList.Images.Add("ClosedFolder", Resources.Folder32);
                m_imageList.Images.Add("Subroutine_New", Resources.Subroutine_New);
                m_imageList.Images.Add("MainProgram", Resources.MainProgram);
                m_imageList.Images.Add("Subroutine", Resources.Subroutine);
                m_imageList.Images.Add("Subroutine_Modified", Resources.Subroutine_Modified);
                m_imageList.Images.Add("Web16", Resources.Web16);
                m_imageList.Images.Add("E_mail16", Resources.E_mail16);
                m_imageList.Images.Add("Script Manager", Resources.Script16);
                m_imageList.Images.Add("Subroutine_Protected", Resources.ProtectedSubroutine16);

                m_imageList.Images.Add("TextManager16", Resources.TextManager16);
                m_imageList.Images.Add("WebPageEditor16", Resources.WebPageEditor16);


                m_imageList.Images.Add("File", Resources.File);
                m_imageList.Images.Add("UserDefinedMacro_New", Resources.UserDefinedMacro_New);
                m_imageList.Images.Add("UserDefinedMacro_Modified", Resources.UserDefinedMacro_Modified);
                m_imageList.Images.Add("UserDefinedMacro_Protected", Resources.ProtectedUserDefinedMacro);
                m_imageList.Images.Add("User-defined Macro", Resources.UserDefinedMacro);
                // The HMIfunction entry is built from the NV4 icon resource at the image list's
                // own ImageSize, so the Icon constructor picks the icon image closest to that
                // size.
                m_imageList.Images.Add("HMIfunction", new Icon(Resources.NV4, m_imageList.ImageSize));
            }
            catch
            {
                Console.WriteLine("Error in loading icons for nodes.");
            }
        }
        /// <summary>
        /// Puts only the file-name part of the path on the root node, for example
        /// "C:\Projects\Line1.pjw" becomes "Line1.pjw". Nothing happens when the tree has no nodes
        /// yet.
        /// </summary>
        public void SetFileName(string fileName)
        {
            if (trvProjectWindow.Nodes.Count > 0)
            {
                trvProjectWindow.Nodes[0].Text = Path.GetFileName(fileName);
            }
        }
        #endregion

        #endregion

        #region USER INTERFACE EVENTS
        /// <summary>
        /// Copies the image of the event's node onto the current selection, and only when something
        /// is selected.
        /// </summary>
        private void trvProjectWindow_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            if (trvProjectWindow.SelectedNode != null)
            {
                trvProjectWindow.SelectedNode.Image = e.Node.Image;
            }
        }
        /// <summary>
        /// On a right click, selects the node under the pointer so that actions reading
        /// SelectedNode work on the clicked node. GetNodeAt may find no node, in which case the
        /// selection is cleared.
        /// </summary>
        private void trvProjectWindow_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point clickPoint = new Point(e.X, e.Y);
                trvProjectWindow.SelectedNode = trvProjectWindow.GetNodeAt(clickPoint);
            }
        }
        /// <summary>
        /// Tries three levels in order. The first switch, on the clicked node's own Name, returns
        /// whenever it matches. Otherwise the node is matched by its parent's Name, and after that,
        /// for most parent cases, by its grandparent's Name, which covers bookmarks nested under a
        /// subroutine or macro.
        /// </summary>
        private void trvProjectWindow_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            // The root node has no parent and is ignored, which also guarantees that e.Node.Parent
            // is non-null in the second switch.
            if (!(e.Node.Parent != null))
            {
                return;
            }
            switch (e.Node.Name)
            {
                case "FunctionAreaSettings":
                    {
                        // Double-clicking the Function Area Settings node itself opens the editor
                        // only for NV3_FIRST_MODEL; for other models its children open the
                        // settings instead.
                        if (GlobalFunctions.PLCType == EnumPLCTypes.NV3_FIRST_MODEL)
                        {
                            EditFAS_Click(sender, e);
                        }

                        return;
                    }
                case "TagEditor":
                    {
                        //This node simple doesn't have anything to open. As it is handled in the Function Area Setttings dialog a user opens.
                        EditFAS_Click(sender, e);
                        return;
                    }
                case "RemoteHostList":
                    {
                        EditRemoteHostList_Click(sender, e);
                        return;
                    }
                case "EmailAddressBook":
                    {
                        EditEmailAddressBook_Click(sender, e);
                        return;
                    }
                case "EmailEditor":
                    {
                        EditEmailEditor_Click(sender, e);
                        return;
                    }
                case "ExpansionModule":
                    {
                        EditExpansionModule_Click(sender, e);
                        return;
                    }
                case "CartridgesConfiguration":
                    {
                        EditCartridgeConfiguration_Click(sender, e);
                        return;
                    }
                case "HMIModule":
                    {
                        HMIModule_Click(sender, e);
                        return;
                    }

                case "Custom Monitor":
                    {
                        // The custom monitor dialog is opened by the SelectedNode's text and not
                        // while in reading_PLC mode. m_MainForm must have been set by Prepare.
                        if (m_MainForm.EditorMode != EnumEditorMode.reading_PLC)
                        {
                            m_MainForm.OpenCustomMonitorDialog(trvProjectWindow.SelectedNode.Text);
                        }

                        return;
                    }
                case "Operand Data":
                    {
                        // This is the reverse of the custom monitor rule: the device data form
                        // opens only in reading_PLC mode.
                        if (m_MainForm.EditorMode == EnumEditorMode.reading_PLC)
                        {
                            ShowOperandDataEditForm();
                        }

                        return;
                    }
                case "Recipe":
                    {
                        // A disabled Recipe node ignores double-clicks entirely.
                        if (!trvProjectWindow.SelectedNode.Enabled)
                        {
                            return;
                        }

                        // If recipes exist, the first child recipe's Tag selects the page, and it
                        // opens only in reading_PLC mode. If there are none, AddRecipe runs
                        // whatever the editor mode.
                        if (m_MainForm.ScreenManager.GetMainProgram().Recipies.Count > 0)
                        {
                            if (m_MainForm.EditorMode == EnumEditorMode.reading_PLC)
                            {
                                MainController.Instance.ShowRecipePage(Convert.ToInt32(recipeNode.Nodes[0].Tag), false, string.Empty);
                            }
                        }
                        else
                        {
                            this.AddRecipe();
                        }
                        return;
                    }
                case "MainProgram":
                    {
                        MainController.Instance.ShowMainProgramPage();
                        return;
                    }
                case "Main Diagram":
                    {
                        MainController.Instance.ShowMainCircuitDiagram();
                        return;
                    }
                case "Script Manager":
                    {
                        EditScriptManager_Click(sender, e);
                        return;
                    }
                case "TextManager16":
                    {
                        ShowTextManagerDialog();
                        return;
                    }
                case "WebPageEditor16":
                    {
                        MainController.Instance.LaunchWebPageEditor(string.Empty);
                        return;
                    }
                case "FTPServerManager":
                    {
                        FTPServerManager_Click(sender, e);
                        return;
                    }
                case "HMIfunction":
                    {
                        MainController.Instance.SetForegroundNV4Window();
                        return;
                    }
                // The Subroutines folder itself has no page to open, so it returns before the
                // parent-name checks run.
                case "Subroutines":
                    {
                        return;
                    }
            }
            // Reached only when the node's own Name matched no case above; from here on the node
            // is treated as a child item of the folder it sits in.
            switch (e.Node.Parent.Name)
            {
                case "FunctionAreaSettings":
                    {
                        //Can Edit?
                        if (e.Node.ContextMenu != null)
                        {
                            EditFAS_Click(sender, e);
                        }

                        break;
                    }
                case "TagEditor":
                    {
                        EditFAS_Click(sender, e);
                        break;
                    }
                case "Subroutines":
                    {
                        // The Tag must hold integer text, or int.Parse throws. The same applies to
                        // the macro, recipe and e-mail editor children below.
                        int sub = int.Parse((e.Node.Tag).ToString());
                        MainController.Instance.ShowSubroutinePage(sub, false);
                        break;
                    }
                case "User-defined Macro":
                    {
                        int macro = int.Parse((e.Node.Tag).ToString());
                        MainController.Instance.ShowUserDefineMacroPage(macro, false, true);
                        break;
                    }
                case "Recipe":
                    {
                        int recipeTag = int.Parse((e.Node.Tag).ToString());
                        if (m_MainForm.EditorMode == EnumEditorMode.reading_PLC)
                        {
                            MainController.Instance.ShowRecipePage(recipeTag, false, string.Empty);
                        }
                        break;
                    }
                case "MainProgram": //Bookmarks in Main Program
                    {
                        // Bookmark step numbers are parsed as ushort, so a Tag above 65535 throws
                        // OverflowException. The value is then widened to uint. Main-program
                        // bookmarks pass -1 as the second argument, where subroutine and macro
                        // bookmarks pass the owning node's Tag.
                        uint stepNoBM = ushort.Parse(e.Node.Tag.ToString());
                        MainController.Instance.ShowMainProgramPage();
                        MainController.Instance.JumpToBookmark(stepNoBM, -1);
                        break;
                    }
                case "Custom Monitor":
                    {
                        if (m_MainForm.EditorMode != EnumEditorMode.reading_PLC)
                        {
                            m_MainForm.OpenCustomMonitorDialog(trvProjectWindow.SelectedNode.Text);
                        }

                        break;
                    }
                case "EmailEditor":
                    {
                        int id = int.Parse((e.Node.Tag).ToString());
                        OpenEmailEditorDialogBox(id);
                        // Returns instead of breaking, so e-mail editor children never reach the
                        // grandparent check.
                        return;
                    }
                case "Operand Data":
                    {
                        if (m_MainForm.EditorMode == EnumEditorMode.reading_PLC)
                        {
                            ShowOperandDataEditForm();
                        }
                        break;
                    }
            }
            // Bookmark nodes hang under a subroutine or macro node, which in turn hangs under its
            // folder. The folder's Name identifies the kind, and the parent's Tag gives the
            // subroutine or macro number.
            if (e.Node.Parent != null && e.Node.Parent.Parent != null)
            {
                switch (e.Node.Parent.Parent.Name)
                {
                    case "Subroutines": //Bookmarks in Subroutine
                        {
                            uint stepNoBmSub = ushort.Parse(e.Node.Tag.ToString());
                            // The cast (int)e.Node.Parent.Tag unboxes, so it throws
                            // InvalidCastException unless the parent's Tag holds a boxed int.
                            MainController.Instance.ShowSubroutinePage((int)e.Node.Parent.Tag, false);
                            MainController.Instance.JumpToBookmark(stepNoBmSub, (int)e.Node.Parent.Tag);
                            break;
                        }
                    case "User-defined Macro": //Bookmarks in PLC User Macro
                        {
                            // The macro page opens before the Tag is parsed, so a bookmark Tag
                            // that is not numeric still opens the page and only skips the jump.
                            MainController.Instance.ShowUserDefineMacroPage((int)e.Node.Parent.Tag, false, true);

                            uint stepNoBmMacro;

                            if (UInt32.TryParse(e.Node.Tag.ToString(), out stepNoBmMacro))
                            {
                                MainController.Instance.JumpToBookmark(stepNoBmMacro, (int)e.Node.Parent.Tag);
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Records whether this press is the second click of a double-click. The expand and
        /// collapse handlers below read the flag.
        /// </summary>
        private void trvProjectWindow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 2)
            {
                nodeDoubleClicked = true;
            }
            else
            {
                nodeDoubleClicked = false;
            }
        }
        /// <summary>
        /// A double-click on the Web Page Editor node launches the editor, so this cancels the
        /// expand that the same double-click would cause. The flag is cleared so that only that one
        /// toggle is blocked.
        /// </summary>
        private void trvProjectWindow_BeforeExpand(object sender, AdvTreeNodeCancelEventArgs e)
        {
            if (e.Node.Name == "WebPageEditor16" && nodeDoubleClicked)
            {
                e.Cancel = true;
                nodeDoubleClicked = false;
            }
        }

        /// <summary>
        /// This is the collapse twin of the expand handler above, so the Web Page Editor node keeps
        /// its expanded state when it is double-clicked.
        /// </summary>
        private void trvProjectWindow_BeforeCollapse(object sender, AdvTreeNodeCancelEventArgs e)
        {
            if (e.Node.Name == "WebPageEditor16" && nodeDoubleClicked)
            {
                e.Cancel = true;
                nodeDoubleClicked = false;
            }
        }

        private void ExportProject_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExportProject();
        }
        #endregion

        #region USER METHODS

        /// <summary>
        /// Stores the main form that the double-click and Enter handlers use for EditorMode,
        /// ScreenManager and the active document, so this must run before those events fire. The
        /// resource manager is skipped in design mode.
        /// </summary>
        internal void Prepare(MainForm mainform)
        {
            m_MainForm = mainform;
            if (!this.DesignMode)
            {
                xmlResourceManager = XMLResourceManager.Default;
            }
        }

        #endregion

        /// <summary>
        /// Registers UpdateOperandDataNode as a global callback, so code outside this control can
        /// refresh the device data node.
        /// </summary>
        private void ProjectWindow_Load(object sender, EventArgs e)
        {
            GlobalFunctions.RefreshOperandDataFromProjectWindow = UpdateOperandDataNode;
        }

        /// <summary>
        /// When a main form and an active document both exist, records that document's DiagramID.
        /// StateChanged is set on every entry, whether or not the ID was updated.
        /// </summary>
        private void ProjectWindow_Enter(object sender, EventArgs e)
        {
            if (m_MainForm != null && m_MainForm.GetActiveDocument() != null)
            {
                LadderDiagramID = m_MainForm.GetActiveDocument().DiagramID;
            }

            StateChanged = true;
        }
    }
}
