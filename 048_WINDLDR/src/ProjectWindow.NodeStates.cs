/*
 * Drives the project tree of the ProjectWindow control: key handling, colours, which nodes are
 * enabled or visible for the current PLC type and editor mode, the function area settings nodes,
 * and the expansion module subtree. ChangeEditorMode computes an edit flag from the mode and hands
 * it to the EnableDisable helpers, each of which walks one node field's children.
 * UpdateExpansionModuleNode rebuilds the module subtree from the main program's module lists. It
 * encodes each entry's slot number in the node name and its list position in the node tag, and
 * ExpansionModuleNode_Click parses these back to find the module and open its configuration. The
 * methods share the node fields, m_MainForm and xmlResourceManager, and read PLC capabilities
 * through GlobalFunctions and PLCTypeDependentFunctionality.Instance.
 */
namespace WINDLDR
{
   #region USING_DIRECTIVES

   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using DevComponents.AdvTree;
   using DevComponents.DotNetBar;
   using DevComponents.Editors;
   using WindLDR.CommonInterfaces;
   using WindLDR.CommonInterfaces.RungManagement;
   using WindLDR.DataClasses;
   using WindLDR.DataClasses.ExpansionModules;
   using WindLDR.DialogManager;
   using WindLDR.Globals;
   using WindLDR.Globals.Enums;
   using WindLDR.Globals.Functions;
   using WindLDR.Globals.Objects;
   using WindLDR.Globals.PLCTypeDependentFunctionalities;
   using WindLDR.Globals.ResourceManagement;
   using CommonClasses;

   #endregion

   /// <summary>
   /// Project window
   /// </summary>
   public partial class ProjectWindow : UserControl
   {
      #region METHODS

      /// <summary>
      /// Process Dialog Key.
      /// </summary>
      /// <param name="msg">Message.</param>
      /// <param name="keyData">Key Data.</param>
      protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
      {
         // F1 shows a help topic chosen from the selected node. Every other key is first offered
         // to the active ladder editor page, if one is open, before the navigation filter below.
         if (keyData == Keys.F1)
         {
            string selected = string.Empty;
            // The parent's name is tried first, so every child under a named group such as
            // Bookmarks maps to the same topic as the group node itself.
            DevComponents.AdvTree.Node parentNode = this.trvProjectWindow.SelectedNode.Parent;
            selected = parentNode != null ? parentNode.Name : string.Empty;

            if (selected == string.Empty || selected == null)
            {
               // A top-level node has no parent, so its own name is used. Selecting the Bookmarks
               // root therefore gives the same topic as selecting one of its bookmarks.
               selected = this.trvProjectWindow.SelectedNode.Name;
            }

            // Names are compared exactly and are case sensitive. Any node outside these three
            // groups, including groups renamed elsewhere, falls through to the default topic.
            switch (selected)
            {
               case "Custom Monitor":
                  {
                     GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 826);//826
                     break;
                  }
               case "Bookmarks":
                  {
                     GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 830);//830
                     break;
                  }
               case "Operand Data":
                  {
                     GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 844);  //844
                     break;
                  }
               default:
                  {
                     GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 9999);
                     break;
                  }

            }
         }
         else if (this.m_MainForm.GetActiveDocument() != null && this.m_MainForm.GetActiveDocument() is LadderEditorPage)
         {
            (this.m_MainForm.GetActiveDocument() as LadderEditorPage).DummyProcessCmdKey(ref msg, keyData);
         }

         // This runs after either branch above, so F1 and forwarded keys still end up here. Arrow,
         // paging, Home and End keys are reported as handled and never reach the base processing,
         // while every other key, F1 included, goes to the base implementation.
         switch (keyData)
         {
            case Keys.Left:
            case Keys.Right:
            case Keys.Up:
            case Keys.Down:
            case Keys.PageUp:
            case Keys.PageDown:
            case Keys.Home:
            case Keys.End:
               return true;
            default:
               return base.ProcessCmdKey(ref msg, keyData);
         }
      }

      /// <summary>
      /// Changes the context to the combination of the backround color of the active
      /// ladder and the font.
      /// </summary>
      public void ApplyColorScheme()
      {

         // The tree takes its colours from GlobalObjects, so this must be called again whenever
         // those globals change for the colours to follow.
         this.trvProjectWindow.BackColor = GlobalObjects.BackgroundColor;
         this.trvProjectWindow.ForeColor = GlobalObjects.TextColor;
         this.trvProjectWindow.NodesConnector.LineColor = GlobalObjects.TextColor;

         if (null != this.trvProjectWindow.Nodes[0])
         {
            // The walk starts at the first root node and visits the others through the
            // visible-node chain.
            this.UpdateEachNode(this.trvProjectWindow.Nodes[0] as DevComponents.AdvTree.Node);
         }
      }

      /// <summary>
      /// Updates the backcolor and forecolor for each node present in the tree.
      /// </summary>
      private void UpdateEachNode(DevComponents.AdvTree.Node node)
      {
         // Only the text colour is set per node. The background comes from the tree's BackColor
         // set above.
         node.Style.TextColor = GlobalObjects.TextColor;

         // Recursion follows NextVisibleNode, so nodes inside collapsed branches are not visited
         // and keep their previous text colour until the method runs again while they are visible.
         // Each visible node adds one level of recursion.
         if (null != node.NextVisibleNode)
         {
            this.UpdateEachNode(node.NextVisibleNode as DevComponents.AdvTree.Node);
         }
      }

      /// <summary>
      /// Chage editor mode, when the run mode or edit mode changed
      /// </summary>
      /// <param name="editorMode"></param>
      public void ChangeEditorMode(EnumEditorMode editorMode)
      {
         // canEdit is reassigned several times below, and each later block sees the most recent
         // value. It starts as Edit only, widens to Edit or Simulation for the tag editor, and,
         // for the PLC types in the long check further down, is narrowed back to Edit only. That
         // narrowed value then also drives the email, script, text manager and recipe children.
         bool canEdit = (editorMode == EnumEditorMode.Edit);
         LDRDocument ldrDocument = this.m_MainForm.GetActiveDocument();

         // Function Area Settings
         if (this.functionAreaSettingsNode != null)
         {
            // Each child of the function area settings node gets the same state as the node
            // itself, so no child stays clickable when the group is disabled.
            foreach (DevComponents.AdvTree.Node childNode in this.functionAreaSettingsNode.Nodes)
            {
               childNode.Enabled = canEdit;
               this.EditFASModule.Enabled = canEdit;
            }
         }

         this.functionAreaSettingsNode.Enabled = canEdit;

         if (this.functionAreaSettingsNode.ContextMenu != null)
         {
            this.EditFASModule.Enabled = canEdit;
         }

         // HMI Module
         if (this.HMIModuleNode != null)
         {
            this.HMIModuleNode.Enabled = canEdit;
         }

         //I am allowing Tag Editor in simulation, because we need to check watch modify select which is used to modify the PLC Memory.

         canEdit = (editorMode == EnumEditorMode.Edit || editorMode == EnumEditorMode.Simulation);

         // Tag Editor
         this.tagEditorNode.Enabled = canEdit;
         // The tag editor node and its edit command stay usable in Simulation as well as Edit. The
         // existing note explains why: watch and modify must keep working.
         this.TagEditorEdit.Enabled = canEdit;
         ///We donot need to disable cartridges & modules, since we have to do monitor or modify the MCData.
         ///Simultion like monitor, we need to support only read of NVM, but of now
         ///we support r/w of NVM with help of the port. So there is no issue.
         this.EditFASModule.Enabled = canEdit;

         // With no active document, operand data follows canEdit, which is true in Edit or
         // Simulation here. Once any document is open, operand data is always enabled whatever the
         // mode.
         if (PLCTypeDependentFunctionality.Instance.SupportsDeviceData())
         {
            //Defect fix- NVM Backup and Clear memory was not disabled/enabled for FC6A EThernet and CAN PLCs depending onto the mode.
            if (ldrDocument == null)
            {
               this.OperandDataEnableDisable(canEdit);
            }
            else
            {
               this.OperandDataEnableDisable(true);
            }
         }

         // For these PLC types canEdit is reset to Edit only. This affects the remote host list
         // here and every later block that uses canEdit. Example: in Simulation on an FC6A brick
         // standard PLC, canEdit becomes false, so the script and recipe children below are
         // disabled. On a PLC type outside this list, canEdit stays true in Simulation.
         if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12 ||
            GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12 ||
            GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12 ||
            GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12 ||
            GlobalFunctions.PLCType == EnumPLCTypes.TYPE_FT1A14SA12SIM_EA1 ||
            GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected ||
            GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
            GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) ||
            GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
         {
            canEdit = (editorMode == EnumEditorMode.Edit);

            // Remote Host List
            if (this.remoteHostListNode != null)
            {
               // The first context menu item is the only one toggled, and the cast assumes the
               // remote host node's context menu is a ButtonItem.
               this.remoteHostListNode.Enabled = canEdit;
               ((ButtonItem)this.remoteHostListNode.ContextMenu).SubItems[0].Enabled = canEdit;
            }
         }

         // The address book and email editor nodes are Edit only, while their edit and delete-all
         // commands are also allowed in Simulation. The email editor's children follow whatever
         // canEdit holds at this point.
         if (GlobalFunctions.IsEnableEmail(GlobalFunctions.PLCType))
         {
            bool canEditEmail = (editorMode == EnumEditorMode.Edit || editorMode == EnumEditorMode.Simulation);
            this.emailAddressBookNode.Enabled = editorMode == EnumEditorMode.Edit;
            this.emailEditorNode.Enabled = editorMode == EnumEditorMode.Edit;
            this.editEmailEditor.Enabled = canEditEmail;
            this.deleteAllEmailEditor.Enabled = canEditEmail;
            this.EnableDisableEmailNodes(canEdit);
         }

         // This block runs only for PLC types for which IsPLCSupportsCustomHTML returns false. The
         // node is enabled in Edit or Simulation, and the recursive overload copies that state to
         // every descendant.
         if (this.customHTMLNode != null && !GlobalFunctions.IsPLCSupportsCustomHTML(GlobalFunctions.PLCType))
         {
            this.customHTMLNode.Enabled = (editorMode == EnumEditorMode.Edit || editorMode == EnumEditorMode.Simulation);
            this.EnableDisableCustomHTMLNodes(this.customHTMLNode, customHTMLNode.Enabled);
         }

         if (PLCTypeDependentFunctionality.Instance.SupportsScript())
         {
            if (this.scriptManagerNode != null)
            {
               this.scriptManagerNode.Enabled = true;       // This has to be enabled by default. It has to be possible to read a recent log from sim erros
               // The script manager node itself was just forced on, but its children follow
               // canEdit, so in Simulation on the narrowed PLC types they are disabled while the
               // node stays enabled.
               this.EnableDisableScriptNodes(canEdit);
            }

            // Cut-down brick and book variants skip the text manager entirely, so its nodes keep
            // whatever state they had.
            if (!GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
               if (this.TextManagerNode != null)
               {
                  this.TextManagerNode.Enabled = (editorMode == EnumEditorMode.Edit);
                  // The text manager node is Edit only, while its children use canEdit and can
                  // stay enabled in Simulation on PLC types that were not narrowed.
                  this.EnableDisableTextManagerNodes(canEdit);
               }
            }
         }

         if (GlobalFunctions.IsEnableFTP(GlobalFunctions.PLCType))
         {
            // The FTP server manager node is made editable on every call, while being enabled only
            // in Edit mode.
            this.FtpServerManagerNode.Editable = true;
            this.FtpServerManagerNode.Enabled = editorMode == EnumEditorMode.Edit;
         }

         if (this.expansionModuleNode != null)
         {
            // Only Edit mode enables the expansion module node. For recipe-capable PLCs, the call
            // further down with canEdit runs afterwards and overrides this state for the node and
            // its children.
            this.expansionModuleNode.Enabled = (editorMode == EnumEditorMode.Edit);
            if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModuleConfiguration())
            {
               ((ButtonItem)this.expansionModuleNode.ContextMenu).SubItems[0].Enabled = editorMode == EnumEditorMode.Edit;
            }
         }

         // The recipe node itself is Edit only, but its first three context menu items and its
         // child nodes follow canEdit. The casts assume the context menu is a ButtonItem with at
         // least three sub items.
         if (PLCTypeDependentFunctionality.Instance.SupportsRecipe())
         {
            this.recipeNode.Enabled = (editorMode == EnumEditorMode.Edit);
            ((ButtonItem)this.recipeNode.ContextMenu).SubItems[0].Enabled = canEdit;
            ((ButtonItem)this.recipeNode.ContextMenu).SubItems[1].Enabled = canEdit;
            ((ButtonItem)this.recipeNode.ContextMenu).SubItems[2].Enabled = canEdit;
            this.EnableDisableRecipeNodes(canEdit);
            // Because this runs last, its canEdit value decides the final state of the expansion
            // module and cartridge configuration nodes for recipe-capable PLCs.
            this.EnableDisableExpansionModuleNodes(canEdit);
         }
      }

      /// <summary>
      /// Enable/Disable Expansion Module Nodes
      /// </summary>
      /// <param name="enable">True - Enabled else false - Disable</param>
      private void EnableDisableExpansionModuleNodes(bool enable)
      {
         // Both the expansion module node and the cartridge configuration node get the same state,
         // and so do their direct children. Grandchildren, such as modules grouped under a Node n
         // entry, are not touched here. A null field is simply skipped.
         if (this.expansionModuleNode != null)
         {
            foreach (DevComponents.AdvTree.Node currentNode in this.expansionModuleNode.Nodes)
            {
               currentNode.Enabled = enable;
            }

            this.expansionModuleNode.Enabled = enable;
         }
         if (this.cartridgeConfigurationNode != null)
         {
            foreach (DevComponents.AdvTree.Node currentNode in cartridgeConfigurationNode.Nodes)
            {
               currentNode.Enabled = enable;
            }
            cartridgeConfigurationNode.Enabled = enable;
         }
      }


      /// <summary>
      /// Only the direct children are changed. The recipe node's own state is set by the caller.
      /// </summary>
      private void EnableDisableRecipeNodes(bool enable)
      {
         foreach (DevComponents.AdvTree.Node currentNode in this.recipeNode.Nodes)
         {
            currentNode.Enabled = enable;
         }
      }

      /// <summary>
      /// Enable / Disable Email Nodes
      /// </summary>
      private void EnableDisableEmailNodes(bool isEnable)
      {
         // Only the direct children of the email editor node are changed. The node itself and the
         // address book are left to the caller.
         foreach (DevComponents.AdvTree.Node childNode in this.emailEditorNode.Nodes)
         {
            childNode.Enabled = isEnable;
         }
      }

      /// <summary>
      /// In CutDown PLCs, Custom HTML, Web Page Editor nodes are visible,
      /// but need to be disabled while program running (simulation) with LDR, because HTML don't work in simulation.
      /// </summary>
      /// <param name="node"></param>
      /// <param name="isEnable"></param>
      public void EnableDisableCustomHTMLNodes(DevComponents.AdvTree.Node node, bool isEnable)
      {
         // Depth first over every descendant of the given node, each set to the same state. The
         // node passed in is not changed, so the caller sets it first.
         foreach (DevComponents.AdvTree.Node childNode in node.Nodes)
         {
            childNode.Enabled = isEnable;

            //Recursively disable
            EnableDisableCustomHTMLNodes(childNode, isEnable);
         }
      }

      /// <summary>
      /// Unlike the recursive overload, this one changes only the direct children of the custom
      /// HTML node and does nothing when that field is null.
      /// </summary>
      public void EnableDisableCustomHTMLNodes(bool isEnable)
      {
         if (this.customHTMLNode != null)
         {
            foreach (DevComponents.AdvTree.Node currentNode in this.customHTMLNode.Nodes)
            {
               currentNode.Enabled = isEnable;
            }
         }
      }

      /// <summary>
      /// Enable/Disable Script
      /// </summary>
      /// <param name="isEnable"></param>
      private void EnableDisableScriptNodes(bool isEnable)
      {
         // Only the direct children change. The caller keeps the script manager node itself
         // enabled.
         foreach (DevComponents.AdvTree.Node childNode in this.scriptManagerNode.Nodes)
         {
            childNode.Enabled = isEnable;
         }
      }

      /// <summary>
      /// Text Manager child node's enable/disable
      /// </summary>
      /// <param name="isEnable"></param>
      private void EnableDisableTextManagerNodes(bool isEnable)
      {
         // Direct children only. The caller sets the text manager node's own state separately.
         foreach (DevComponents.AdvTree.Node childNode in this.TextManagerNode.Nodes)
         {
            childNode.Enabled = isEnable;
         }
      }

      /// <summary>
      /// The Ladder ID
      /// </summary>
      [DefaultValueAttribute(0),
      BrowsableAttribute(false),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public int LadderDiagramID
      {
         get { return this.m_iLadderDiagramID; }
         set { this.m_iLadderDiagramID = value; }
      }

      /// <summary>
      /// To chk state chanded or not.
      /// </summary>
      [DefaultValueAttribute(false),
      BrowsableAttribute(false),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool StateChanged
      {
         get { return this.m_bstateChaned; }
         set { this.m_bstateChaned = value; }
      }

      /// <summary>
      /// To initialize node's collection.
      /// </summary>
      private void InitializeFunctionAreaSettings()
      {
         // The collection is emptied first, so calling this again rebuilds it from scratch instead
         // of adding the same names a second time.
         this.fasNodeCollection.Clear();

         // CreateFASNode sets the node Name to the key it was given, so each entry is stored under
         // the same key that picks its text, tag and image.
         DevComponents.AdvTree.Node childNode = this.CreateFASNode("RunStopControl");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("MemoryBackup");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("InputConfiguration");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("CommunicationPorts");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("KeyMatrix");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("CartridgesModules");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("LCDSettings");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("DeviceSettings");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("ProgramProtection");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("SelfDiagnostic");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("CalendarClock");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("NetworkSettings");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("EmailSettings");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("Management");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("Connections");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("WebServer");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("ExpansionDataRegister");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("EthernetPort1");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("EthernetPort2");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         childNode = this.CreateFASNode("AccessControlSettings");
         this.fasNodeCollection.Add(childNode.Name, childNode);

         // UpdateFASNodes runs only after all twenty nodes are in the collection, so whatever it
         // does with them can find every key.
         this.UpdateFASNodes();
      }

      private string GetCartridgesModulesNodeText()
      {
         string cartridgesModulesText;
         // External memory support takes precedence. In that case the cartridge and module support
         // type is not consulted at all.
         if (PLCTypeDependentFunctionality.Instance.SupportsExternalMemoryDevices())
         {
            cartridgesModulesText = xmlResourceManager.GetMLString("EXTERNAL_MEMORY_DEVICES_0", "External Memory Devices");
         }
         else
         {
            EnumModulesCartridgesSupportedTypes TypesOfCartridgesAndModulesSupportedAccordingToPlatform = PLCTypeDependentFunctionality.Instance.GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings();
            switch (TypesOfCartridgesAndModulesSupportedAccordingToPlatform)
            {
               case EnumModulesCartridgesSupportedTypes.CartridgesSupported:
                  cartridgesModulesText = xmlResourceManager.GetMLString("CARTRIDGES_MODULES_2", "Cartridges");
                  break;
               case EnumModulesCartridgesSupportedTypes.CartridgesAndModulesSupported:
                  cartridgesModulesText = xmlResourceManager.GetMLString("CARTRIDGES_MODULES_1", "Cartridges &amp; Modules");
                  break;
               // Any other support type yields empty text, which leaves the node with no label.
               default:
                  cartridgesModulesText = string.Empty;
                  break;
            }
         }
         return cartridgesModulesText;

      }

      /// <summary>
      /// Create function area settings node based on key word given <see cref="DevComponents.AdvTree.Node"/>
      /// </summary>
      /// <param name="nodeKey">Node key from FAS</param>
      /// <returns>Advanced tree node</returns>
      private DevComponents.AdvTree.Node CreateFASNode(string nodeKey)
      {
         // Every function area settings node shares the same edit context menu, and its image is
         // looked up in the image list under the same key string.
         DevComponents.AdvTree.Node node = this.CreateNewNode();

         node.Name = nodeKey;
         node.ContextMenu = this.ContextMenuEditFAS;
         node.Image = this.m_imageList.Images[nodeKey];

         // A key not listed here keeps the Text and Tag that CreateNewNode gave it. Each listed
         // key sets a fixed numeric tag that other code reads back from the node.
         switch (nodeKey)
         {
            case "RunStopControl":
               node.Text = this.xmlResourceManager.GetMLString("RUN_STOP_CONTROL_0");
               node.Tag = 6012;
               break;
            case "MemoryBackup":
               node.Text = this.xmlResourceManager.GetMLString("MEMORY_ BACKUP_0");
               node.Tag = 6007;
               break;
            case "InputConfiguration":

               // The input configuration label is not fixed. Its resource id is chosen per PLC
               // type in the long-text form, and then looked up like the others.
               String resourceIDForFASIOConfigurationName = PLCTypeDependentFunctionality.Instance.GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType.LongText);

               node.Text = this.xmlResourceManager.GetMLString(resourceIDForFASIOConfigurationName);

               node.Tag = 6006;
               break;
            case "CommunicationPorts":
               node.Text = this.xmlResourceManager.GetMLString("COMMUNICATION_PORTS_1");
               node.Tag = 6008;
               break;
            case "KeyMatrix":
               node.Text = this.xmlResourceManager.GetMLString("KEY_MATRIX_0");
               node.Tag = 6009;
               break;
            case "CartridgesModules":
               // The cartridges and modules label depends on PLC capabilities and can be empty.
               node.Text = GetCartridgesModulesNodeText();
               node.Tag = 6013;
               break;
            case "DeviceSettings":
               node.Text = this.xmlResourceManager.GetMLString("DEVICE_SETTING_0");
               node.Tag = 6014;
               break;
            case "ProgramProtection":
               node.Text = this.xmlResourceManager.GetMLString("PROGRAM_PROETCTION_0");
               node.Tag = 6010;
               break;
            case "SelfDiagnostic":
               node.Text = this.xmlResourceManager.GetMLString("SELF_DIAGNOSTIC_0");
               node.Tag = 6011;
               break;
            case "CalendarClock":
               node.Text = this.xmlResourceManager.GetMLString("CALENDAR_CLOCK_1");
               node.Tag = 6020;
               break;
            case "NetworkSettings":
               node.Text = this.xmlResourceManager.GetMLString("NETWORK_SETTINGS_0");
               node.Tag = 6015;
               break;
            case "EmailSettings":
               node.Text = this.xmlResourceManager.GetMLString("EMAIL_SETTINGS_0");
               node.Tag = 6016;
               break;
            case "Management":
               node.Text = this.xmlResourceManager.GetMLString("NETWORK_MANAGEMENT_0");
               node.Tag = 6017;
               break;
            case "Connections":
               node.Text = this.xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_0");
               node.Tag = 6019;
               break;
            case "WebServer":
               node.Text = this.xmlResourceManager.GetMLString("WEB_SERVER");
               node.Tag = 6018;
               break;
            case "ExpansionDataRegister":
               node.Text = this.xmlResourceManager.GetMLString("EX_DATA_REGISTERS_0");
               node.Tag = 6005;
               break;
            case "LCDSettings":
               node.Text = this.xmlResourceManager.GetMLString("LCD_SETTINGS_0");
               node.Tag = 6021;
               break;
            case "EthernetPort1":
               node.Text = this.xmlResourceManager.GetMLString("ETHERNET_PORT_1_SETTINGS_0");
               node.Tag = 6022;
               break;
            case "EthernetPort2":
               node.Text = this.xmlResourceManager.GetMLString("ETHERNET_PORT_2_SETTINGS_0");
               node.Tag = 6023;
               break;
            case "AccessControlSettings":
               node.Text = this.xmlResourceManager.GetMLString("ACCESS_CONTROL_SETTINGS_0");
               node.Tag = 6024;
               break;
         }

         return node;
      }


      /// <summary>
      /// Updates the remote host list node when the user changes the PLC type through project properties. By default, remote host list will not be added.
      /// </summary>
      public void UpdateRemoteHostListNode()
      {
         // This only shows or hides an existing node and never creates one, so it has no effect
         // while the remote host node field is null.
         if (GlobalFunctions.IsEnableRemoteHost(GlobalFunctions.PLCType))
         {
            if (remoteHostListNode != null)
            {
               this.remoteHostListNode.Visible = true;
            }
         }
         else if (remoteHostListNode != null)
         {
            this.remoteHostListNode.Visible = false;
         }
      }

      /// <summary>
      /// Update Email Nodes
      /// </summary>
      public void UpdateEmailNodes()
      {
         // Both email nodes share one visibility flag, derived from the current PLC type.
         bool isSupported = GlobalFunctions.IsEnableEmail(GlobalFunctions.PLCType);
         this.emailAddressBookNode.Visible = isSupported;
         this.emailEditorNode.Visible = isSupported;
      }

      /// <summary>
      /// Updates FTP Server Manager Nodes
      /// </summary>
      public void UpdateFTPServerManagerNodes()
      {
         // Visibility follows the FTP capability check each time the method is called.
         this.FtpServerManagerNode.Visible = GlobalFunctions.IsEnableFTP(GlobalFunctions.PLCType);
      }

      /// <summary>
      /// Update Script Manager Node Visibility
      /// </summary>
      public void UpdateScriptManagerNodeVisibility()
      {
         // This can only make the script manager node visible. It never hides it when the PLC
         // lacks script support.
         if (PLCTypeDependentFunctionality.Instance.SupportsScript())
         {
            if (this.scriptManagerNode != null)
            {
               this.scriptManagerNode.Visible = true;
            }
         }
      }

      /// <summary>
      /// Update Text Manager Nodes
      /// </summary>
      public void UpdateTextManagerNodes()
      {
         // The text manager node is visible for FT1A controllers and for FC6A brick standard,
         // brick CAN and book standard types, and hidden for all others.
         this.TextManagerNode.Visible = GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) ||
            GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
            GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) ||
            GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType);

         this.TextManagerNode.Visible = GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) ||
            GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
            GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) ||
            GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType);
      }

      /// <summary>
      /// Updates the expansion module node according to the FC6A expansion module types and slots.
      /// </summary>
      public void UpdateExpansionModuleNode()
      {
         // Rebuilds the whole expansion module subtree from the main program's module lists. Each
         // inner list is one group, and each recognised module becomes a clickable node.
         if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
         {
            ILadder currentActiveRung = m_MainForm.ScreenManager.GetMainProgram();

            // Returning here also skips the cartridges update and the enable step at the end,
            // which otherwise run even for PLCs without expansion modules.
            if (currentActiveRung == null)
            {
               return;
            }

            // Old module nodes are removed first, so their double-click handlers go with them and
            // the rebuild never duplicates entries.
            this.expansionModuleNode.Nodes.Clear();

            int iNodeCount = 0;
            // The group count decides the layout. With more than one list, modules sit under Node
            // n entries. With exactly one list, they hang directly under the top node.
            int iTotalCount = currentActiveRung.FC6AExpansionModulesInfo.FC6AExpansionModuleList.Count;

            foreach (List<IFC6AExpansionModule> list in currentActiveRung.FC6AExpansionModulesInfo.FC6AExpansionModuleList)
            {
               Node node = CreateNewNode();
               // Name and Text are the same localised string, and Tag holds the group number,
               // which the click handler reads from a module node's parent.
               node.Name = node.Text = String.Format(xmlResourceManager.GetMLString("PROJECT_WINDOW_NODE_0", "Node {0}"), iNodeCount);
               node.Tag = iNodeCount;

               // slotNumber restarts at 1 in every group. index counts every list entry, including
               // skipped ones, so a node's Tag always equals its position in the list.
               int slotNumber = 1;
               int index = 0;

               foreach (IFC6AExpansionModule iFC6AExpansionModule in list)
               {
                  // Entries with an empty type, or a type that none of these checks recognises,
                  // get no tree node but still advance index.
                  if (!string.IsNullOrEmpty(iFC6AExpansionModule.FC6AExpansionModuleType)
                     && (FC6AExpansionModulesInfo.IsAnalogIOModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     || FC6AExpansionModulesInfo.IsDigitalIOModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     || FC6AExpansionModulesInfo.IsCommunicationModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     || FC6AExpansionModulesInfo.IsCartridgeBaseModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     || FC6AExpansionModulesInfo.IsExpansionInterfaceModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     || FC6AExpansionModulesInfo.IsExpansionSlaveModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     || FC6AExpansionModulesInfo.IsExpansionMasterModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     || FC6AExpansionModulesInfo.IsPIDModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     || FC6AExpansionModulesInfo.IsSafetyRelayModule(iFC6AExpansionModule.FC6AExpansionModuleType)
                     ))
                  {
                     Node expansionModuleNode = CreateNewNode();
                     // Booster and connection modules are labelled as an interface module, and
                     // cartridge base modules get their own label. Neither label contains the slot
                     // word, so the click handler ignores them.
                     if (currentActiveRung.FC6AExpansionModulesInfo.IsBoosterModule(index, iNodeCount)
                        || currentActiveRung.FC6AExpansionModulesInfo.IsConnectionModule(index, iNodeCount))
                     {
                        expansionModuleNode.Name = expansionModuleNode.Text = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_EXPANSION_IF_MODULE_0")
                         + " (" + iFC6AExpansionModule.FC6AExpansionModuleType + ")";
                     }
                     else if (currentActiveRung.FC6AExpansionModulesInfo.IsCartridgeBaseModule(index,iNodeCount))
                     {
                        expansionModuleNode.Name = expansionModuleNode.Text = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_CARTRIDGE_BASE_MODULE_0")
+ " (" + iFC6AExpansionModule.FC6AExpansionModuleType + ")";
                     }
                     else
                     {
                        string slotMLString = xmlResourceManager.GetMLString("PROJECT_WINDOW_SLOT_0", "Slot {0} ({1})");
                        // Example: if a group is [connection module, digital module, analog
                        // module], entry 0 gets the interface label with Tag 0 and does not
                        // advance the slot. Entry 1 becomes Slot 1 (its type) with Tag 1, and
                        // entry 2 becomes Slot 2 (its type) with Tag 2.
                        expansionModuleNode.Name = expansionModuleNode.Text = string.Format(slotMLString, slotNumber, iFC6AExpansionModule.FC6AExpansionModuleType);
                     }
                     expansionModuleNode.Tag = index;
                     // The handler is attached to every module node, including interface and
                     // cartridge base ones, and it filters them itself by name.
                     expansionModuleNode.NodeDoubleClick += new EventHandler(this.ExpansionModuleNode_Click);

                     // With a single group there is no Node n level, so the module node is added
                     // straight under the top expansion module node.
                     if (iTotalCount > 1)
                     {
                        node.Nodes.Add(expansionModuleNode);
                     }
                     else
                     {
                        this.expansionModuleNode.Nodes.Add(expansionModuleNode);
                     }

                     if (!currentActiveRung.FC6AExpansionModulesInfo.IsConnectionModule(index, iNodeCount)
                        && !currentActiveRung.FC6AExpansionModulesInfo.IsCartridgeBaseModule(index, iNodeCount)
                        && !currentActiveRung.FC6AExpansionModulesInfo.IsBoosterModule(index, iNodeCount))
                     {
                        slotNumber++;       // slot number will be incremented, if modules are communication or I/O module or expansion inetrface or expansion slave otherwise slot no will not be incremented.
                     }
                  }
                  index++;
               }

               // Group nodes are added only when there is more than one group, and each is
               // expanded so its slots show at once.
               if (iTotalCount > 1)
               {
                  node.Expanded = true;
                  this.expansionModuleNode.Nodes.Add(node);
               }
               iNodeCount++;
            }

            this.expansionModuleNode.Expanded = true;
         }
         // This runs whether or not the PLC supports expansion modules, so the cartridge nodes are
         // refreshed on every call.
         UpdateInCartridgesNode();

         bool canEdit = (this.m_MainForm.EditorMode == EnumEditorMode.Edit);
         // Rebuilt nodes are created enabled, so their state is re-applied from the main form's
         // current mode, which is Edit only here.
         this.EnableDisableExpansionModuleNodes(canEdit);
      }

      /// <summary>
      /// Shows the configuration dialog according to the type of module for that slot.
      /// </summary>
      private void ExpansionModuleNode_Click(object sender, EventArgs e)
      {
         if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
         {
            ILadder mainProgramRung = m_MainForm.ScreenManager.GetMainProgram(); //ILadder object creation is in syn with the older implementation.
            // The check uses the tree's selected node, while the rest of the method reads the node
            // that raised the event.
            if (!this.trvProjectWindow.SelectedNode.Enabled || this.trvProjectWindow.SelectedNode.Tag == null)
            {
               return;
            }

            ILadder currentActiveRung = m_MainForm.ScreenManager.GetMainProgram();
            if (currentActiveRung == null)
            {
               return;
            }

            // Only the first word of the localized slot format is kept.
            // Interface, cartridge base and grouping entries lack this word and are ignored.
            string slotMLString = xmlResourceManager.GetMLString("PROJECT_WINDOW_SLOT_0", "Slot {0} ({1})");
            slotMLString = slotMLString.Substring(0, slotMLString.IndexOf(' '));

            if (!((Node)sender).Name.Contains(slotMLString))
            {
               return;
            }

            // The slot is taken from the second space-separated word of the name, so "Slot 2
            // (type)" gives 2. A localised format that does not put a number there makes
            // Convert.ToInt32 throw.
            int moduleSlot = Convert.ToInt32(((Node)sender).Name.Split(' ')[1]);
            // Tag holds the module's position in its list, set when the tree was built, not its
            // slot number.
            int moduleIndex = Convert.ToInt32(((Node)sender).Tag);
            int strucutreListIndex = 0;
            // For grouped layouts the parent's Tag is the group number. When modules hang directly
            // under the top node, a null parent Tag converts to 0 and any out-of-range value also
            // leads to group 0.
            if (Convert.ToInt32(((Node)sender).Parent.Tag) < currentActiveRung.FC6AExpansionModulesInfo.FC6AExpansionModuleList.Count)
            {
               strucutreListIndex = Convert.ToInt32(((Node)sender).Parent.Tag);
            }
            IFC6AExpansionModule fc6AExpModule = currentActiveRung.FC6AExpansionModulesInfo.FC6AExpansionModuleList[strucutreListIndex][moduleIndex];

            if (fc6AExpModule != null)
            {
               if (fc6AExpModule is FC6AAnalogIOModule)
               {
                  bool isConfigured = ((FC6AAnalogIOModule)fc6AExpModule).IsAnalogModuleConfigured;
                  using (FC6AAnalogModuleConfigurationDialog cfgDialog = new FC6AAnalogModuleConfigurationDialog(currentActiveRung, fc6AExpModule.FC6AExpansionModuleType, moduleSlot, m_MainForm.TagManager, isConfigured, strucutreListIndex))
                  {
                     // If the dialog is cancelled, nothing is marked, so the module's configured
                     // flag and the project's modified state stay as they were.
                     if (DialogResult.OK != cfgDialog.ShowDialog(this))
                     {
                        return;
                     }
                     ((FC6AAnalogIOModule)fc6AExpModule).IsAnalogModuleConfigured = true;
                     ((CommonInterfaces.IProgramEditor)currentActiveRung).SetIsModifiedForExpansionModuleEditor();
                     // Only after OK is the analog module flagged as configured and both the
                     // program editor and the controller marked as modified.
                     MainController.Instance.SetModifiedFlag(-1, true);
                  }
               }
               else if (fc6AExpModule is FC6APIDModule)
               {
                  string pidModelNo = fc6AExpModule.FC6AExpansionModuleType;
                  // The lookup returns null unless the document found is an ExpansionModuleEditor.
                  // In that case a PID module click does nothing.
                  ExpansionModuleEditor expansionModuleEditorForm = this.m_MainForm.FindDocument(-2) as ExpansionModuleEditor;

                  if (expansionModuleEditorForm != null)
                  {
                     // The dialog may change pidModelNo through the ref argument. The project is
                     // marked modified only when the dialog reports a change.
                     if (expansionModuleEditorForm.OpenPIDModuleDialog(strucutreListIndex, moduleSlot, ref pidModelNo))
                     {
                        ((CommonInterfaces.IProgramEditor)currentActiveRung).SetIsModifiedForExpansionModuleEditor();
                        MainController.Instance.SetModifiedFlag(-1, true);
                     }

                     // The possibly changed model number is written back whatever the dialog
                     // returned. The subtree is then rebuilt so the slot label shows the current
                     // type.
                     fc6AExpModule.FC6AExpansionModuleType = pidModelNo;
                     currentActiveRung.FC6AExpansionModulesInfo.FC6AExpansionModuleList[strucutreListIndex][moduleIndex] = fc6AExpModule;
                     this.UpdateExpansionModuleNode();

                     // After the rebuild, the editor shows parameters for the same group and slot.
                     expansionModuleEditorForm.ShowParameterDataForSelectedNodeAndSlot(strucutreListIndex, moduleSlot);
                     return;
                  }
               }
               else if (fc6AExpModule is FC6ADigitalModule || fc6AExpModule is FC6ASafetyRelayModule)
               {
                  ExpansionModuleEditor expansionModuleEditorForm = this.m_MainForm.FindDocument(-2) as ExpansionModuleEditor;
                  // As for a PID module, nothing happens unless the expansion module editor
                  // document is open.
                  if (expansionModuleEditorForm != null)
                  {
                     // The start address comes from the open expansion module editor for this slot
                     // and group, and it is passed to the main form to show.
                     this.m_MainForm.ShowTCEFromFC6AExpansionEditor(expansionModuleEditorForm.GetStartAddressForDigitalOrSafetyRelayModule(moduleSlot, strucutreListIndex));
                  }
               }
               else if (fc6AExpModule is FC6ACommunicationModule)
               {
                  // Communication modules need no open editor. They open the function area
                  // settings dialog on its expansion modules tab.
                  MainController.Instance.ShowFASDialog(FASTab.ExpansionModules);
               }
            }
         }
      }

      #endregion METHODS
   }
}
