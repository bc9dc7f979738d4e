/*
 * Handles the context menus and clicks for the project tree's editor nodes: the e-mail address
 * book and editor, cartridge and expansion modules, the script, text and FTP managers, recipes,
 * and custom HTML files. Each popup handler enables its menu items from the main form's editor
 * mode. Each click handler reads what the selected or clicked node carries in its Tag (an index, a
 * block number, a path or a command id). It then fetches the main ladder program from the screen
 * manager and either opens a modal dialog or hands the work to MainController. Afterwards it
 * rebuilds the affected tree nodes, reselects a node by name and sets the project's modified flag.
 * The recipe and custom HTML subtrees are rebuilt from scratch on each update, from the program's
 * recipe list and from the project's CustomHTML/user folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.IconReader;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;


namespace WINDLDR
{
    public partial class ProjectWindow : UserControl
    {
        /// <summary>
        /// Opens help topic 850 from the FC6A manual when the current PLC is an FC6A, and from the
        /// general instruction help otherwise.
        /// </summary>
        private void HelpEmailAddressBook_Click(object sender, EventArgs e)
        {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.MainUMV1ENP6A, 850);
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.Instruction, 850);
            }
        }

        /// <summary>
        /// Runs when the address book dialog confirms. It copies both the address book and the
        /// e-mail collection from the event into the main program, then flags e-mail related
        /// instructions as modified. With no main program it does nothing, and it does not set the
        /// project-wide modified flag itself.
        /// </summary>
        private void dialog_OnOkButtonClick(object sender, AddressBookEvent e)
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
            if (mainProgram == null)
                return;

            mainProgram.EmailAddressBook = e.addressBook;
            mainProgram.Emails = e.emails;
            mainProgram.SetIsModifiedForEmailRelatedInstructions();
        }

        private void EditEmailEditor_Click(object sender, EventArgs e)
        {
            OpenEmailEditorDialogBox(0); //Index = 0 means All EMAILs                                                                                          
        }

        /// <summary>
        /// Opens the modal e-mail editor at startEmail, but only when the selected node is enabled
        /// and has a Tag. The two callers pass 0 from the editor node or an e-mail's own index.
        /// </summary>
        private void OpenEmailEditorDialogBox(int startEmail)
        {
            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
                if (mainProgram == null)
                    return;

                WindLDR.CommonInterfaces.TagManager.ITagProvider tagProvider = m_MainForm.TagManager;
                using (EmailEditorDialog EmailEditorDialog = new EmailEditorDialog(mainProgram, startEmail, tagProvider))//Index = 0 means All EMAILs
                {
                    // On OK the editor node is refreshed and the project is marked modified. On
                    // cancel the method returns early, so the tree selection is left as it was.
                    if (DialogResult.OK == EmailEditorDialog.ShowDialog())
                    {
                        UpdateEmailEditorNode();
                        MainController.Instance.SetModifiedFlag(-1, true);
                    }
                    else
                    {
                        return;
                    }
                }
                // Reached only after OK, so the e-mail editor node is reselected after
                // UpdateEmailEditorNode has run.
                SelectNode("EmailEditor");
            }

        }

        /// <summary>
        /// Asks for confirmation, then clears every e-mail slot flagged IsConfigured. Slots that
        /// were never configured are skipped rather than cleared.
        /// </summary>
        private void DeleteAllEmailEditor_Click(object sender, EventArgs e)
        {
            string caption = xmlResourceManager.GetMLString("EMAIL", "E-mail");
            if(MessageBox.Show(xmlResourceManager.GetMLString("ALL_EMAIL_DELETE_CONFIRMATION", "All e-mails in the project will be deleted. OK to continue?"), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
            {
                WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
                if (mainProgram == null)
                    return;

                // IsConfigured is indexed with the same i as EmailList, so the two must be the
                // same length.
                for (int i = 0; i < mainProgram.Emails.EmailList.Count; i++)
                {
                    if(mainProgram.Emails.IsConfigured[i])
                    {
                        mainProgram.Emails.ClearEmailData(i); //Clear all EMAIL
                    }
                }
                // Refreshes the tree first, then flags e-mail instructions and the project as
                // modified; this runs even if no slot was configured.
                UpdateEmailEditorNode();
                mainProgram.SetIsModifiedForEmailRelatedInstructions();

                MainController.Instance.SetModifiedFlag(-1, true);
            }
        }

        /// <summary>
        /// Custom HTML menus count as writable in both primary and secondary write modes, unlike
        /// the e-mail, script and recipe menus, which need AnyWritePrimary.
        /// </summary>
        private void cmnuCustomHTML_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary || m_MainForm.EditorMode == EnumEditorMode.AnyWriteSecondary);

            // importFile, viewFile and deleteAllFiles also appear in the files popup, so their
            // enabled state is recomputed by whichever of the two menus opens.
            importFile.Enabled = enable;
            importFolder.Enabled = enable;
            newFolderInNode.Enabled = enable;
            exportUserHtmlFolder.Enabled = enable;
            viewFile.Enabled = enable;
            deleteAllFiles.Enabled = enable;

            // Help here follows the write flag, whereas the script manager and recipe menus always
            // enable help.
            helpOnCustomHTML.Enabled = enable;
        }

        private void cmnuCustomHTMLFiles_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary || m_MainForm.EditorMode == EnumEditorMode.AnyWriteSecondary);

            importFile.Enabled = enable;
            importFileInSubFolder.Enabled = enable;
            deleteFile.Enabled = enable;
            viewFile.Enabled = enable;
            deleteAllFiles.Enabled = enable;

            helpOnFiles.Enabled = enable;
        }

        /// <summary>
        /// Folder nodes get their own menu; its items act on the folder path held in the node's
        /// Tag.
        /// </summary>
        private void cmnuCustomHTMLFolders_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary || m_MainForm.EditorMode == EnumEditorMode.AnyWriteSecondary);

            importFileInSubFolder.Enabled = enable;
            importFolderInSubFolder.Enabled = enable;
            newFolderInSubNode.Enabled = enable;
            renameFolderInSubNode.Enabled = enable;
            deleteFolder.Enabled = enable;
        }

        /// <summary>
        /// Same help-file choice as the address book help, but for topic 851.
        /// </summary>
        private void HelpEmailEditor_Click(object sender, EventArgs e)
        {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.MainUMV1ENP6A, 851);
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.Instruction, 851);
            }
        }

        /// <summary>
        /// E-mail editing needs AnyWritePrimary; a secondary write mode leaves these items
        /// disabled.
        /// </summary>
        private void contextMenuEmail_PopupOpen(object sender, EventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary);

            editEmail.Enabled = enable;
            deleteEmail.Enabled = enable;
        }

        private void contextMenuEmailEditor_PopupOpen(object sender, EventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary);

            editEmailEditor.Enabled = enable;
            deleteAllEmailEditor.Enabled = enable;
        }

        /// <summary>
        /// An e-mail node's Tag holds its zero-based index, read through ToString and int.Parse,
        /// which becomes the editor's start position.
        /// </summary>
        private void EditEmail_Click(object sender, EventArgs e)
        {
            int items = int.Parse(trvProjectWindow.SelectedNode.Tag.ToString());
            OpenEmailEditorDialogBox(items);
        }

        /// <summary>
        /// Deletes one e-mail after a confirmation whose text shows the index plus one, so the node
        /// tagged 0 is presented as e-mail 1.
        /// </summary>
        private void DeleteEmail_Click(object sender, EventArgs e)
        {
            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                string caption = xmlResourceManager.GetMLString("EMAIL", "E-mail");
                int startEmail = int.Parse(trvProjectWindow.SelectedNode.Tag.ToString());
                if(MessageBox.Show(String.Format(xmlResourceManager.GetMLString("EMAIL_DELETE_CONFIRMATION", "The e-mail {0} will be deleted. OK to continue?"),(startEmail + 1).ToString()), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
                {
                    WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
                    if (mainProgram == null)
                        return;

                    // ClearEmailData reports whether anything was cleared; the tree is refreshed
                    // only then. The editor node is still reselected and the modified flags still
                    // set either way.
                    if(mainProgram.Emails.ClearEmailData(startEmail))
                    {
                        UpdateEmailEditorNode();
                    }
                    SelectNode("EmailEditor");
                    mainProgram.SetIsModifiedForEmailRelatedInstructions();

                    MainController.Instance.SetModifiedFlag(-1, true);
                }
            }
        }

        /// <summary>
        /// Opens the expansion module page only when all three analog cartridge slots, list indexes
        /// 0 to 2, are empty.
        /// </summary>
        private void EditCartridgeConfiguration_Click(object sender, EventArgs e)
        {
            ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();

            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                if (mainProgram.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0] == null && mainProgram.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[1] == null && mainProgram.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[2] == null)
                {
                    MainController.Instance.ShowFC6AExpansionModulePage();
                }
            }
        }

        /// <summary>
        /// Routes a cartridge node to its settings UI by module type: pulse-width modulation
        /// settings, the DIO cartridge dialog, or the analog configuration dialog.
        /// </summary>
        private void EditCartridgeModule_Click(object sender, EventArgs e)
        {
            m_MainForm.ScreenManager.GetMainProgram();

            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
                if (mainProgram == null)
                    return;

                FC6AAnalogCartridgeConfigurationDialog configDialog = null;

                // The slot comes from the clicked node (sender), not the selected node, and is
                // one-based: slot 1 reads FC6AAnalogCartridgeList[0].
                int slot_index = Convert.ToInt32(((Node)sender).Tag);
                IFC6AExpansionModule module = mainProgram.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[slot_index - 1];
                // These two module types have no dialog of their own; they open the function area
                // settings on the pulse-width modulation tab and stop.
                if (module.FC6AExpansionModuleType == "FC6A-PC1" || module.FC6AExpansionModuleType == "FC6A-PC3")
                {
                    MainController.Instance.ShowFASDialog(FASTab.PulseWidthModulation);
                    return;
                }

                // TCE & DIO Cartridges
                if (module.FC6AExpansionModuleType == FC6APN4 ||
                    module.FC6AExpansionModuleType == FC6APMS4 ||
                    module.FC6AExpansionModuleType == FC6APMK4 ||
                     module.FC6AExpansionModuleType == FC6APTS4 ||
                      module.FC6AExpansionModuleType == FC6APTK4)
                {
                    // The editor view is first shown at the start address for this slot, then the
                    // DIO settings dialog opens modally.
                    m_MainForm.ShowTCEFromFC6AExpansionEditor(ExpansionModuleEditor.GetStartAddressForDigitalIOCartridge(slot_index));

                    if (DialogResult.OK == ExpansionModuleEditor.ShowDIOCartridgesSettingsDialog(slot_index, mainProgram))
                    {
                        WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings funcAreaSettings = mainProgram.GetPlc().GetFunctionAreaSettings();

                        // The cartridge data is written into the function area settings only when
                        // they implement IFASforExpansionModule; otherwise an OK changes nothing
                        // here.
                        if ((funcAreaSettings as IFASforExpansionModule) != null)
                        {
                            (funcAreaSettings as IFASforExpansionModule).WriteFC6AAnalogCartridgeToFASData();
                        }
                    }
                }

                else
                {
                    // A zeroed 16-byte buffer is handed to the analog configuration dialog along
                    // with the module type and slot.
                    byte[] config_data = new byte[16];
                    using (configDialog = new FC6AAnalogCartridgeConfigurationDialog(mainProgram, module.FC6AExpansionModuleType, slot_index, config_data))
                    {
                        if (DialogResult.OK == configDialog.ShowDialog(this))
                        {
                            WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings funcAreaSettings = mainProgram.GetPlc().GetFunctionAreaSettings();

                            if ((funcAreaSettings as IFASforExpansionModule) != null)
                            {
                                (funcAreaSettings as IFASforExpansionModule).WriteFC6AAnalogCartridgeToFASData();
                                // Unlike the DIO path, this path also marks the expansion module
                                // editor and the project as modified after writing the data.
                                mainProgram.SetIsModifiedForExpansionModuleEditor();
                                MainController.Instance.SetModifiedFlag(-1, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PLCs that support expansion modules go to the expansion module page. Other PLCs use the
        /// modal expansion module dialog, which edits the info passed by ref.
        /// </summary>
        private void EditExpansionModule_Click(object sender, EventArgs e)
        {
            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
                if (mainProgram == null)
                    return;

                if (PLCTypeDependentFunctionality.Instance.SupportsExpansionModules())
                {
                    MainController.Instance.ShowFC6AExpansionModulePage();
                }
                else
                {
                    using (ExpansionModulesMainDialog expansionModuleDlg = new ExpansionModulesMainDialog())
                    {
                        WindLDR.CommonInterfaces.IExpansionModulesInfo info = mainProgram.ExpansionModulesInfo;
                        if (expansionModuleDlg.OpenDialog(ref info, m_MainForm.TagManager))
                        {
                            MainController.Instance.SetModifiedFlag(-1, true);
                        }
                        // The info is written back whether or not the dialog returned true, since
                        // the ref argument may now refer to a different object. Only a true result
                        // sets the modified flag.
                        mainProgram.ExpansionModulesInfo = info;
                    }
                }
            }
        }

        /// <summary>
        /// The node's Tag is unboxed straight to int as a file-menu command id, so it must hold a
        /// boxed int for this cast to succeed.
        /// </summary>
        private void HMIModule_Click(object sender, EventArgs e)
        {
            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                MainController.Instance.ExcuteFileMenuCommand((int)trvProjectWindow.SelectedNode.Tag);
            }
        }

        private void EditScriptManager_Click(object sender, EventArgs e)
        {
            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                MainController.Instance.ExcuteFileMenuCommand((int)(trvProjectWindow.SelectedNode.Tag));
            }
        }

        /// <summary>
        /// A Wingo ECL RTC gets script API help topic 204604. Otherwise topic 887 is taken from the
        /// FC6A script manual or from the general script help.
        /// </summary>
        private void HelpScriptManager_Click(object sender, EventArgs e)
        {
            if (GlobalFunctions.PLCType == EnumPLCTypes.PLC_WingoECLRTC)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.ScriptAPIInstruction, 204604);
            }
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.ScriptMainUMV1ENP6A, 887);
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.ScriptInstruction, 887);
            }
        }

        /// <summary>
        /// Editing needs AnyWritePrimary; help stays available in every mode.
        /// </summary>
        private void contextMenuScriptManager_PopupOpen(object sender, EventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary);

            editScriptManager.Enabled = enable;
            helpScriptManager.Enabled = true;
        }

        /// <summary>
        /// Here help is disabled along with edit whenever the mode is not AnyWritePrimary.
        /// </summary>
        private void contextMenuTextManager_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary);

            helpTextManager.Enabled = enable;
            editTextManager.Enabled = enable;
        }

        /// <summary>
        /// The whole FTP server manager menu is enabled or disabled as one unit.
        /// </summary>
        private void contextMenuFtpServerManager_PopupOpen(object sender, EventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary);
            contextMenuftpServerManager.Enabled = enable;
        }

        /// <summary>
        /// Add is disabled once the recipe count equals the PLC's maximum. For example, with a
        /// maximum of 5 and 5 recipes, add is off even in write mode. Delete-all needs both write
        /// mode and at least one recipe.
        /// </summary>
        private void ContextMenuRecipe_PopupOpen(object sender, EventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary);
            WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();

            addRecipe.Enabled = enable;
            int maximumRecipeCount = PLC.GetMaxSupportedRecipes(GlobalFunctions.PLCType);
            addRecipe.Enabled = mainProgram.Recipies.Count == maximumRecipeCount ? false : addRecipe.Enabled;

            if (mainProgram.Recipies.Count > 0)
            {
                deleteAllRecipe.Enabled = enable;
            }
            else
            {
                deleteAllRecipe.Enabled = false;
            }

            helpRecipe.Enabled = true;
        }

        private void AddRecipe_Click(object sender, EventArgs e)
        {
            AddRecipe();
        }

        /// <summary>
        /// The next block number is read before the limit check. The check uses the program's own
        /// MaximumRecipeSupported with &gt;=, so a count at or above the limit shows an error and
        /// creates nothing.
        /// </summary>
        private void AddRecipe()
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
            int blockNumber = mainProgram.NextRecipeNumber;

            if (mainProgram.Recipies.Count >= mainProgram.MaximumRecipeSupported)
            {
                string message = xmlResourceManager.GetMLString("", "The number of recipes exceeds the maximum.");
                string caption = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The controller creates the block; the recipe subtree is then rebuilt so the new
            // block appears.
            MainController.Instance.CreateRecipe(blockNumber);

            UpdateRecipeNodes();
        }

        /// <summary>
        /// When the PLC supports recipes, the recipe children are cleared and rebuilt, one node per
        /// block. The children are cleared even if no main program exists, leaving the subtree
        /// empty.
        /// </summary>
        public void UpdateRecipeNodes()
        {
            if (GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType))
            {
                recipeNode.Nodes.Clear();
                WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
                if (mainProgram != null)
                {
                    foreach (IRecipeBlock block in mainProgram.Recipies)
                    {
                        Node node = CreateNewNode();
                        // Name and Text both read number, space, name; block 3 named Mix becomes
                        // "3 Mix". The Tag keeps the numeric block number for the delete and edit
                        // handlers.
                        node.Text = node.Name = block.BlockNumber.ToString() + " " + block.BlockName;
                        node.Tag = block.BlockNumber;
                        node.ContextMenu = contextMenuRecipeBlock;
                        node.Image = Properties.Resources.Subroutine;
                        recipeNode.Nodes.Add(node);
                    }

                    // Selects the last block in list order, which after AddRecipe is normally the
                    // block just created.
                    if (recipeNode.LastNode != null)
                    {
                        SelectNode(recipeNode.LastNode.Text);
                    }

                    bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary);

                    EnableDisableRecipeNodes(enable);
                }
            }
        }

        private void DeleteAllRecipe_Click(object sender, EventArgs e)
        {
            MainController.Instance.DeleteAllRecipe();
        }

        private void HelpRecipe_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.RecipeFunctionInstruction, 898);
        }

        private void contextMenuRecipeBlock_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary);

            editRecipe.Enabled = enable;
            deleteRecipe.Enabled = enable;
        }

        /// <summary>
        /// The selected node's Tag is the block number set in UpdateRecipeNodes. After deletion the
        /// parent node named "Recipe" is selected.
        /// </summary>
        private void DeleteRecipe_Click(object sender, EventArgs e)
        {
            int items = int.Parse(trvProjectWindow.SelectedNode.Tag.ToString());
            MainController.Instance.DeleteRecipeBlock(items);

            SelectNode("Recipe");
        }

        /// <summary>
        /// Opens the recipe page for the selected block number from the node's Tag.
        /// </summary>
        private void EditRecipe_Click(object sender, EventArgs e)
        {
            int items = int.Parse(trvProjectWindow.SelectedNode.Tag.ToString());
            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                MainController.Instance.ShowRecipePage(items, false, string.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the custom HTML subtree from the folder beside the project file. For a project
        /// file in folder P it reads P/CustomHTML/user. If that folder is missing the node stays
        /// visible but empty. The node is hidden when there is no program or the PLC lacks custom
        /// HTML support.
        /// </summary>
        public void UpdateCustomHTMLNode()
        {
            if (customHTMLNode != null)
            {
                bool enable = (m_MainForm.EditorMode == EnumEditorMode.AnyWritePrimary || m_MainForm.EditorMode == EnumEditorMode.AnyWriteSecondary);

                WindLDR.CommonInterfaces.RungManagement.ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram();
                if (mainProgram != null && GlobalFunctions.IsPLCSupportsCustomHTML(GlobalFunctions.PLCType))
                {
                    customHTMLNode.Visible = true;
                    customHTMLNode.Nodes.Clear();
                    // Path.GetDirectoryName drops the file name, so the path is relative to the
                    // project's folder, not to the working directory.
                    string userHtmlDir = Path.GetDirectoryName(mainProgram.FileName);
                    userHtmlDir += Path.DirectorySeparatorChar + "CustomHTML";
                    userHtmlDir = GlobalFunctions.AppendDirectorySeparator(userHtmlDir) + "user";
                    if (Directory.Exists(userHtmlDir))
                    {
                        PopulateCustomHTMLTree(userHtmlDir, customHTMLNode);
                    }

                    EnableDisableCustomHTMLNodes(customHTMLNode, enable);
                }
                else
                {
                    customHTMLNode.Visible = false;
                }
            }
        }

        /// <summary>
        /// Walks dir recursively and adds each subfolder before any file. Each folder is filled
        /// depth-first before it is attached to its parent. Every node's Tag holds its full path,
        /// which the menu handlers pass to MainController.
        /// </summary>
        public void PopulateCustomHTMLTree(string dir, Node node)
        {
            IconReader iconReader = new IconReader();

            DirectoryInfo directory = new DirectoryInfo(dir);

            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                Node dirNode = CreateNewNode();
                dirNode.Name = dirNode.Text = subDirectory.Name;
                PopulateCustomHTMLTree(subDirectory.FullName, dirNode); // add folders prior to files

                // add folder icon and right click menu
                Icon icon = IconReader.GetFolderIcon(IconReader.IconSize.Small, IconReader.FolderType.Closed);
                // ToBitmap makes a separate bitmap, so the icon can be disposed at once without
                // affecting the node image.
                dirNode.Image = icon.ToBitmap();
                icon.Dispose();
                dirNode.ContextMenu = cmnuCustomHTMLFolders; // set popup menu
                dirNode.Tag = subDirectory.FullName;

                node.Nodes.Add(dirNode);
            }

            foreach (FileInfo file in directory.GetFiles())
            {
                Node fileNode = CreateNewNode();
                fileNode.Name = fileNode.Text = file.Name;
                fileNode.Tag = file.FullName;

                // add file icon and right click menu
                Icon icon = IconReader.GetFileIcon(fileNode.Name, IconReader.IconSize.Small, false);
                fileNode.Image = icon.ToBitmap();
                icon.Dispose();
                fileNode.ContextMenu = cmnuCustomHTMLFiles; // set popup menu
                // Double-clicking a file opens the same viewer as the menu item; ViewFile_Click
                // reads the path from the tree's selected node, not from the sender.
                fileNode.NodeDoubleClick += new EventHandler(ViewFile_Click);
                node.Nodes.Add(fileNode);
            }
        }

        /// <summary>
        /// Removes the custom HTML children without touching the node's visibility.
        /// </summary>
        public void ClearCustomHTMLTree()
        {
            if (customHTMLNode != null)
            {
                customHTMLNode.Nodes.Clear();
            }
        }

        /// <summary>
        /// Renaming and creating a folder share one controller call, told apart by the boolean. The
        /// returned string is used to select the resulting folder node.
        /// </summary>
        private void RenameFolderInSubNode_Click(object sender, EventArgs e)
        {
            string userHtmlSubDir = MainController.Instance.CreateNewFolderInCustomHTML(trvProjectWindow.SelectedNode.Tag, true);
            SelectNode(userHtmlSubDir);
        }

        private void NewFolder_Click(object sender, EventArgs e)
        {
            string userHtmlSubDir = MainController.Instance.CreateNewFolderInCustomHTML(trvProjectWindow.SelectedNode.Tag, false);
            SelectNode(userHtmlSubDir);
        }

        private void ImportFile_Click(object sender, EventArgs e)
        {
            MainController.Instance.ImportCustomHTMLFile(trvProjectWindow.SelectedNode.Tag);
        }

        private void ImportFolder_Click(object sender, EventArgs e)
        {
            MainController.Instance.ImportCustomHTMLFolder(trvProjectWindow.SelectedNode.Tag);
        }

        private void ExportUserHtmlFolder_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExportUserHtmlFolder();
        }

        private void DeleteAllFiles_Click(object sender, EventArgs e)
        {
            MainController.Instance.DeleteAllCustomHTMLFiles(trvProjectWindow.SelectedNode.Tag);
        }

        private void HelpOnCustomHTML_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.Instruction, 853);
        }

        /// <summary>
        /// The parent is read before the delete so the containing folder can be reselected and
        /// expanded afterwards.
        /// </summary>
        private void DeleteFile_Click(object sender, EventArgs e)
        {
            Node nodeParent = trvProjectWindow.SelectedNode.Parent;
            // File nodes hold their full path as a string Tag, as set in PopulateCustomHTMLTree.
            string filePath = (string)trvProjectWindow.SelectedNode.Tag;
            MainController.Instance.DeleteSelectedCustomHTMLFile(filePath);
            SelectNode(nodeParent.Name);
            trvProjectWindow.SelectedNode.Expand(eTreeAction.Expand);
        }

        /// <summary>
        /// Opening files is blocked in the edit-only and view-only primary modes, including from a
        /// double-click, whose handler has no popup to disable it.
        /// </summary>
        private void ViewFile_Click(object sender, EventArgs e)
        {
            if (m_MainForm.EditorMode == EnumEditorMode.AnyEditOnlyPrimary || m_MainForm.EditorMode == EnumEditorMode.AnyViewOnlyPrimary)
            {
                return;
            }
            string filePath = (string)trvProjectWindow.SelectedNode.Tag;
            MainController.Instance.ViewCustomHTMLFile(filePath);
        }

        private void HelpOnFiles_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.Instruction, 853);
        }

        /// <summary>
        /// Returns unless in AnyWritePrimary. On OK the project is marked modified; the dialog is
        /// given the tag manager and main program to work on.
        /// </summary>
        private void FTPServerManager_Click(object sender, EventArgs e)
        {
            if (m_MainForm.EditorMode != EnumEditorMode.AnyWritePrimary)
                return;

            using (WindLDR.DialogManager.FTPServerManager dialog = new FTPServerManager(m_MainForm.TagManager, m_MainForm.ScreenManager.GetMainProgram()))
            {
                dialog.ShowDialog();
                if(dialog.DialogResult == DialogResult.OK)
                    MainController.Instance.SetModifiedFlag(-1, true);
            }
        }

        /// <summary>
        /// Loads the localized captions. For FBD programs it adds a "Circuit Diagrams" node with
        /// Tag -1 and the program menu under rootNode, with a "Main Diagram" child, and hides the
        /// program import item. Name stays English while Text is localized, so lookups by Name work
        /// in every language.
        /// </summary>
        private void InitializeFunctionalBlockNode(Node rootNode)
        {
            circuitDiagramNodeText = xmlResourceManager.GetMLString("CIRCUIT_DIAGRAM_0", "Circuit Diagrams");
            mainDiagramNodeText = xmlResourceManager.GetMLString("MAIN_DIAGRAM_0", "Main Diagram");

            helpOnSubroutine.Text = helpOnSubroutines.Text = helpOnPrograms.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");

            if (GlobalFunctions.IsFBDProgram())
            {
                Node circuitDiagram = CreateNewNode();
                circuitDiagram.Name = "Circuit Diagrams";
                circuitDiagram.Tag = -1;
                circuitDiagram.Text = circuitDiagramNodeText;
                circuitDiagram.ContextMenu = ContextMenuProgram;
                ProgramImport.Visible = false;
                rootNode.Nodes.Add(circuitDiagram);
                // The created nodes are kept in fields for later code to reach them directly
                // rather than searching the tree.
                circuitDiagramNode = circuitDiagram;

                Node mainDiagram = CreateNewNode();
                mainDiagram.Name = "Main Diagram";
                mainDiagram.Text = mainDiagramNodeText;
                mainDiagram.Image = m_imageList.Images["MainProgram"];
                circuitDiagramNode.Nodes.Add(mainDiagram);
                mainDiagramNode = mainDiagram;
            }
        }

        /// <summary>
        /// Returns true only for the four PLC types listed.
        /// </summary>
        private bool CanAddFunctionalBlockNode()
        {
            EnumPLCTypes plcType = GlobalFunctions.PLCType;
            return plcType == EnumPLCTypes.PLC_FC6AT14CA || plcType == EnumPLCTypes.PLC_FC6AT08KC || plcType == EnumPLCTypes.PLC_FC6AT08KCA || plcType == EnumPLCTypes.PLC_FC6AT14KC;
        }
    }
}
