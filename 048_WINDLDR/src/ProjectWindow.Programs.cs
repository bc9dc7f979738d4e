/*
 * Builds and maintains the Programs branch of the project tree: it sets localized labels on the
 * context-menu items, creates the folder nodes, and reconciles their children with the main ladder
 * program's subroutines and user-defined macros. Each program node stores its program ID as an int
 * in Tag and its display text in both Name and Text, and the lookup, ordering and selection
 * methods all depend on that. UpdateAllProgramNodes removes nodes whose ID has disappeared,
 * refreshes the rest, adds missing ones in ascending ID order through AddProgramNode and
 * AddUserDefineMacroNode, and then reselects a node by Name. InitializeProgramsNode must run
 * first, because it assigns the programsNode, subroutinesNode and userDefineMacroNode fields that
 * the other methods read. Most menu handlers pass the selected node's Tag to MainController, and
 * most PopupOpen handlers enable editing items only in RUN or OfflineRUN editor mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;

namespace WINDLDR
{
    public partial class ProjectWindow
    {
        /// <summary>
        /// Fills in menu texts, then adds the Programs folder under rootNode with Main Program and
        /// Subroutines children. A User-defined Macro folder is added only when the PLC type
        /// supports macros. When it is not added, userDefineMacroNode stays unassigned, so every
        /// later use of it sits behind the same IsEnableUserDefinedMacro check.
        /// </summary>
        private void InitializeProgramsNode(DevComponents.AdvTree.Node rootNode)
        {
            // These folder captions are kept in fields because they are assigned as node Text
            // further down.
            programsNodeText = xmlResourceManager.GetMLString("PROGRAMS_0", "Programs");
            mainProgramNodeText = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            subroutineNodeText = xmlResourceManager.GetMLString("SUBROUTINES_0", "Subroutines");
            // The chained assignment labels both help items at once and keeps the string so the
            // other help items below can reuse it.
            string helpString = helpOnPrograms.Text = helpOnSubroutines.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");

            //programs node context menu
            editProgram.Text = editMainProgram.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");

            //help
            helpOnPrograms.Text = helpString;

            //subroutines node context menu
            newProgram.Text = xmlResourceManager.GetMLString("NEW_0", "&New");

            // Each GetMLString call takes a resource key and a fallback text; the ampersand marks
            // the menu accelerator letter.
            deleteAllPrograms.Text = xmlResourceManager.GetMLString("DELETE_ALL", "&Delete All");

            //program folder
            deleteProgram.Text = xmlResourceManager.GetMLString("DELETE_1", "&Delete");

            importProgram.Text = xmlResourceManager.GetMLString("IMPORT_1", "&Import");

            exportProgram.Text = xmlResourceManager.GetMLString("EXPORT_0", "&Export");

            //context menu for a subroutine
            programProperty.Text = xmlResourceManager.GetMLString("PROPERTY_0", "&Property");

            //help
            helpOnSubroutine.Text = helpOnSubroutines.Text = helpString;

            //bookmark context menu
            setProgramBookmark.Text = xmlResourceManager.GetMLString("SET_1", "&Set");

            resetBookmark.Text = xmlResourceManager.GetMLString("RESET_1", "&Reset");

            jumpToBookmark.Text = xmlResourceManager.GetMLString("JUMP_TO_2", "&Jump to");

            renameBookmark.Text = xmlResourceManager.GetMLString("RENAME_1", "R&amp;ename");

            //help on bookmarks
            helpOnBookmarks.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");

            // Remote Host List
            editRemoteHostList.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");

            // E-mail
            editEmailAddressBook.Text = editEmailEditor.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");
            helpEmailAddressBook.Text = xmlResourceManager.GetMLString("HELP_1", "&Help");

            // Expansion Module
            editExpansionModule.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");

            // User-defined Macro
            userDefinedMacroNodeText = xmlResourceManager.GetMLString("PROJECTWINDOW_USER_DEFINED_MACRO_0", "User-defined Macro");

            // User-defined Macro
            udefMacroEdit.Text = xmlResourceManager.GetMLString("EDIT_1", "&Edit");

            // User-defined Macro
            udefMacroDelete.Text = xmlResourceManager.GetMLString("DELETE_1", "&Delete");

            // User-defined Macro
            udefMacroProperty.Text = xmlResourceManager.GetMLString("PROJECTWINDOW_USER_DEFINED_MACRO_EDIT_0", "Edit &Arguments");

            // User-defined Macro
            udefMacroArgListWindow.Text = xmlResourceManager.GetMLString("PROJECTWINDOW_USER_DEFINED_MACRO_OPEN_ARGUMENTS_LIST_WINDOW_0", "&Open User-defined Macro Allocation of Arguments List Window");

            //============================================
            // ProjectWindow root node
            //============================================

            //programs folder
            DevComponents.AdvTree.Node node = CreateNewNode();
            // Name is the key that Find-based lookups use, while Text is the localized caption
            // shown to the user.
            node.Name = "Programs";
            // The folder gets Tag -1 instead of a program ID.
            node.Tag = -1;
            node.Text = programsNodeText;
            node.ContextMenu = this.ContextMenuProgram;
            // The import item on the Programs folder menu is made visible when the folder is
            // built.
            this.ProgramImport.Visible = true;
            rootNode.Nodes.Add(node);
            programsNode = node;

            //main program node
            node = CreateNewNode();
            // The fixed Name "MainProgram" is what SelectNode falls back to when the requested
            // node cannot be found.
            node.Name = "MainProgram";
            node.Text = mainProgramNodeText;
            node.ContextMenu = this.contextMenuMainProgram;
            // The icon is looked up by key in the window's shared image list.
            node.Image = m_imageList.Images["MainProgram"];
            programsNode.Nodes.Add(node);
            mainProgramNode = node;

            //subroutines folder
            node = CreateNewNode();
            node.Name = "Subroutines";
            node.Text = subroutineNodeText;
            // The Subroutines folder has its own context menu. Its children get
            // contextMenuSubroutine when they are added or refreshed.
            node.ContextMenu = this.ProgramSubroutine;
            programsNode.Nodes.Add(node);
            subroutinesNode = node;

            // The macro folder is created only for PLC types that allow user-defined macros.
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                //user-defined macros folder
                node = CreateNewNode();
                node.Name = "User-defined Macro";
                node.Tag = -1;
                node.Text = userDefinedMacroNodeText;
                node.ContextMenu = this.contextMenuMainUserDefinedMacros;
                programsNode.Nodes.Add(node);
                userDefineMacroNode = node;
            }
        }

        /// <summary>
        /// Rebuilds the children of emailEditorNode, adding one node for each configured e-mail
        /// slot. Tag holds the zero-based slot number and the caption shows it one-based. For
        /// example, if only slots 0 and 2 are configured, the result is "E-mail 1" with Tag 0 and
        /// "E-mail 3" with Tag 2. The counter i advances only on insertion, so the nodes stay
        /// contiguous in slot order.
        /// </summary>
        public void UpdateEmailEditorNode()
        {
            // The `as` cast yields null when the main program is not a ladder program, and then
            // the method stops.
            ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram() as ILadder;
            string emailName = xmlResourceManager.GetMLString("EMAIL", "E-mail");

            // Returning here leaves any existing e-mail nodes untouched rather than cleared.
            if (null == mainProgram)
                return;

            emailEditorNode.Nodes.Clear();

            int i = 0;

            // IsConfigured is indexed in parallel with EmailList, so it must have an entry for
            // every position in EmailList.
            for (int emailNumber = 0; emailNumber < mainProgram.Emails.EmailList.Count; emailNumber++)
            {
                if (!mainProgram.Emails.IsConfigured[emailNumber])
                    continue;

                DevComponents.AdvTree.Node newNode = CreateNewNode();
                newNode.Image = m_imageList.Images["E_mail16"];
                // Name and Text are set to the same caption, which keeps the node findable by
                // Name.
                newNode.Text = newNode.Name = emailName + " " + (emailNumber + 1).ToString();
                newNode.Tag = emailNumber;
                newNode.ContextMenu = this.contextMenuEmail;
                emailEditorNode.Nodes.Insert(i++, newNode);
            }
        }

        /// <summary>
        /// Reconciles the subroutine and macro nodes with the main ladder program. The order is:
        /// refresh or remove existing nodes, add missing ones, strip argument nodes, then reselect.
        /// The method does nothing for FBD programs or when no ladder main program is present.
        /// displayText starts as the current selection's Name. A deletion overwrites it with the
        /// parent folder's Name, and an addition overwrites it with the new program's display text,
        /// so the last change wins.
        /// </summary>
        public void UpdateAllProgramNodes()
        {
            if (GlobalFunctions.IsFBDProgram())
                return;

            // The selection is remembered by Name because clearing and re-adding child nodes can
            // drop the selected node object.
            string displayText = (trvProjectWindow.SelectedNode != null) ? trvProjectWindow.SelectedNode.Name : string.Empty;
            ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram() as ILadder;

            if (null == mainProgram)
                return;

            // Update the main program.
            mainProgramNode.Nodes.Clear();
            // The main program's children are cleared before UpdateBookmarks is called for it, in
            // the same way each subroutine node is cleared below before its own call.
            UpdateBookmarks(mainProgram);

            // Update the subroutines.
            for (int i = 0; i < subroutinesNode.Nodes.Count; i++)
            {
                // Tag holds the program ID that AddProgramNode stored.
                int programID = Convert.ToInt32(subroutinesNode.Nodes[i].Tag);

                // A node whose ID is no longer a key in SubroutineInfoList is removed, and i--
                // keeps the following node from being skipped. For example, with IDs 3, 5 and 7
                // where 5 is gone: at i=1 the node is removed, i drops to 0, the loop moves back
                // to 1, and 7 is checked next.
                if (false == mainProgram.SubroutineInfoList.Keys.Contains(programID))
                {
                    // The parent is subroutinesNode, so its Name "Subroutines" becomes the
                    // selection target when the deleted node was the one shown.
                    displayText = subroutinesNode.Nodes[i].Parent.Name;    // Save the parent node Name to select before deleting
                    DeleteNodeSubroutine(programID);
                    i--;
                }
                else
                {
                    subroutinesNode.Nodes[i].Nodes.Clear();
                    // The ID is a key in SubroutineInfoList, so the program is expected to cast to
                    // ISubroutine.
                    IProgram program = m_MainForm.ScreenManager.GetProgram(programID);
                    ISubroutine subroutine = program as ISubroutine;

                    // Name is refreshed along with Text so that a renamed subroutine is still
                    // found by FindSubroutineNode and SelectNode.
                    subroutinesNode.Nodes[i].Name = subroutinesNode.Nodes[i].Text = subroutine.DisplayText;
                    subroutinesNode.Nodes[i].Tag = (int)subroutine.ID;
                    subroutinesNode.Nodes[i].ContextMenu = this.contextMenuSubroutine;


                    // Icon priority is protected first, then modified, then new. AddProgramNode
                    // uses the same order.
                    if (subroutine.IsProtected)
                    {
                        subroutinesNode.Nodes[i].Image = m_imageList.Images["Subroutine_Protected"];
                    }
                    else if (m_MainForm.ScreenManager.GetModifiedFlag(subroutine.ID))
                    {
                        subroutinesNode.Nodes[i].Image = m_imageList.Images["Subroutine_Modified"];
                    }
                    else
                    {
                        subroutinesNode.Nodes[i].Image = m_imageList.Images["Subroutine_New"];
                    }

                    UpdateBookmarks(program);
                }
            }

            // The macro folder repeats the subroutine steps and runs only when the PLC type allows
            // macros, because userDefineMacroNode exists only then.
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                // Update the User-defined Macros.
                for (int i = 0; i < userDefineMacroNode.Nodes.Count; i++)
                {
                    int programID = Convert.ToInt32(userDefineMacroNode.Nodes[i].Tag);

                    // Removal works as for subroutines: the node goes away and i-- rechecks the
                    // slot the next node shifts into.
                    if (!mainProgram.UserDefineMacroInfoList.Keys.Contains(programID))
                    {
                        displayText = userDefineMacroNode.Nodes[i].Parent.Name;    // Save the parent node Name to select before deleting
                        DeleteNodeUserDefineMacro(programID);
                        i--;
                    }
                    else
                    {
                        userDefineMacroNode.Nodes[i].Nodes.Clear();
                        IProgram program = m_MainForm.ScreenManager.GetProgram(programID);
                        IUserDefineMacro userDefine = program as IUserDefineMacro;

                        // Name and Text are kept equal so that FindUserDefineMacroNode keeps
                        // matching after a rename.
                        userDefineMacroNode.Nodes[i].Name = userDefineMacroNode.Nodes[i].Text = userDefine.DisplayText;
                        userDefineMacroNode.Nodes[i].Tag = (int)userDefine.ID;
                        userDefineMacroNode.Nodes[i].ContextMenu = this.contextMenuUserDefinedMacro;

                        if (userDefine.IsProtected)
                        {
                            userDefineMacroNode.Nodes[i].Image = m_imageList.Images["UserDefinedMacro_Protected"];
                        }
                        else if (m_MainForm.ScreenManager.GetModifiedFlag(userDefine.ID))
                        {
                            userDefineMacroNode.Nodes[i].Image = m_imageList.Images["UserDefinedMacro_Modified"];
                        }
                        else
                        {
                            userDefineMacroNode.Nodes[i].Image = m_imageList.Images["UserDefinedMacro_New"];
                        }

                        UpdateBookmarks(program);
                    }
                }
            }

            // Add subroutine nodes that are missing.
            foreach (ISubroutine subroutine in mainProgram.Subroutines)
            {
                // If we can't find a node with the proper text, assume that a new subroutine has been added.
                if (FindSubroutineNode(subroutine.DisplayText) == null)
                {
                    // The program passed in is the one fetched from ScreenManager by ID, not the
                    // enumerated subroutine itself.
                    AddProgramNode(m_MainForm.ScreenManager.GetProgram(subroutine.ID));
                    displayText = subroutine.DisplayText;   // Synchronize highlight of new program to select.
                }
            }

            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                // Add User-defined Macro nodes that are missing.
                foreach (IUserDefineMacro userDefineMacro in mainProgram.UserDefineMacros)
                {
                    // If we can't find a node with the proper text, assume that a new user-defined macro has been added.
                    if (FindUserDefineMacroNode(userDefineMacro.DisplayText) == null)
                    {
                        AddUserDefineMacroNode(userDefineMacro);
                        displayText = userDefineMacro.DisplayText;   // Synchronize highlight of new program to select.
                    }
                }

                // Clear tagArgumentNode
                for (int i = 0; i < userDefineMacroNode.Nodes.Count; i++)
                {
                    NodeCollection nodeCollection = userDefineMacroNode.Nodes[i].Nodes;
                    for (int j = 0; j < nodeCollection.Count; j++)
                    {
                        if (nodeCollection[j].Tag.Equals("tagArgumentNode"))
                        {
                            nodeCollection.RemoveAt(j);
                            j--;
                        }
                    }
                }

                // After the tree is reconciled, the macro sheet's argument settings are refreshed.
                m_MainForm.UserDefinedMacroSheet.UpdateUserDefinedMacroArgumentSettings();
            }

            // Use DisplayText to re-select node.
            SelectNode(displayText);
        }

        /// <summary>
        /// Inserts a subroutine node so that siblings stay in ascending ID order. If the last
        /// node's ID is smaller than the new ID, the node is appended. Otherwise the first node
        /// with a larger ID gives the insertion point. For example, with IDs 2, 4 and 9, ID 6 goes
        /// in at index 2 and ID 10 at index 3. With an empty folder the index stays 0.
        /// </summary>
        private void AddProgramNode(IProgram program)
        {
            int index = 0;

            int subCount = subroutinesNode.Nodes.Count;

            if (subCount > 0 && (Convert.ToInt32(subroutinesNode.Nodes[subCount - 1].Tag) < program.ID))
            {
                index = subroutinesNode.Nodes.Count;
            }
            else
            {
                for (int i = 0; i < subroutinesNode.Nodes.Count; i++)
                {
                    if (program.ID < Convert.ToInt32(subroutinesNode.Nodes[i].Tag))
                    {
                        index = i;
                        break;
                    }
                }
            }

            // The program is expected to be a subroutine; its DisplayText, ID and IsProtected
            // build the node.
            ISubroutine subroutine = program as ISubroutine;

            DevComponents.AdvTree.Node node = CreateNewNode();
            node.Name = node.Text = subroutine.DisplayText;
            // The ID is stored as an int, which the (int) unboxing in the click handlers and the
            // Convert calls here rely on.
            node.Tag = (int)subroutine.ID;
            node.ContextMenu = this.contextMenuSubroutine;

            if (subroutine.IsProtected)
            {
                node.Image = m_imageList.Images["Subroutine_Protected"];
            }
            else if (m_MainForm.ScreenManager.GetModifiedFlag(subroutine.ID))
            {
                node.Image = m_imageList.Images["Subroutine_Modified"];
            }
            else
            {
                node.Image = m_imageList.Images["Subroutine_New"];
            }

            // Insert new subroutine in proper location.
            subroutinesNode.Nodes.Insert(index, node);
            // Bookmarks are updated once the node is in the tree.
            UpdateBookmarks(program);
        }

        /// <summary>
        /// Removes the first child of the Subroutines folder whose Tag equals programID. If there
        /// is no match, nothing happens.
        /// </summary>
        private void DeleteNodeSubroutine(int programID)
        {
            for (int i = 0; i < subroutinesNode.Nodes.Count; i++)
            {
                if (programID.Equals(Convert.ToInt32(subroutinesNode.Nodes[i].Tag)))
                {
                    subroutinesNode.Nodes.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Searches the whole tree recursively by Name and selects the first match. If nothing
        /// matches, it selects the "MainProgram" node. If neither is found, the current selection
        /// is left as it is.
        /// </summary>
        public void SelectNode(string displayText)
        {
            DevComponents.AdvTree.Node[] nodes = trvProjectWindow.Nodes.Find(displayText, true);
            if (nodes.Length > 0)
                trvProjectWindow.SelectedNode = nodes[0];
            else
            {
                nodes = trvProjectWindow.Nodes.Find("MainProgram", true);
                if (nodes.Length > 0)
                    trvProjectWindow.SelectedNode = nodes[0];
            }
        }

        /// <summary>
        /// Searches only the direct children of the Subroutines folder, by Name, and returns the
        /// first match or null.
        /// </summary>
        private DevComponents.AdvTree.Node FindSubroutineNode(string displayText)
        {
            DevComponents.AdvTree.Node[] nodes = subroutinesNode.Nodes.Find(displayText, false);
            if (nodes != null && nodes.Length > 0)
            {
                return nodes[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Works like AddProgramNode for the macro folder: it appends when the new ID exceeds the
        /// last node's ID, and otherwise inserts before the first node with a larger ID. For
        /// example, with IDs 1 and 5, ID 3 goes in at index 1.
        /// </summary>
        private void AddUserDefineMacroNode(IUserDefineMacro userDefineMacro)
        {
            int index = 0;

            int userDefineMacroCount = userDefineMacroNode.Nodes.Count;

            if (userDefineMacroCount > 0 && (Convert.ToInt32(userDefineMacroNode.Nodes[userDefineMacroCount - 1].Tag) < userDefineMacro.ID))
            {
                index = userDefineMacroNode.Nodes.Count;
            }
            else
            {
                for (int i = 0; i < userDefineMacroNode.Nodes.Count; i++)
                {
                    if (userDefineMacro.ID < Convert.ToInt32(userDefineMacroNode.Nodes[i].Tag))
                    {
                        index = i;
                        break;
                    }
                }
            }

            DevComponents.AdvTree.Node node = CreateNewNode();
            node.Name = node.Text = userDefineMacro.DisplayText;
            // Click handlers later read this Tag back with an (int) cast and pass it to
            // ConvertToExternalNo.
            node.Tag = userDefineMacro.ID;
            node.ContextMenu = this.contextMenuUserDefinedMacro;

            if (userDefineMacro.IsProtected)
            {
                node.Image = m_imageList.Images["UserDefinedMacro_Protected"];
            }
            else if (m_MainForm.ScreenManager.GetModifiedFlag(userDefineMacro.ID))
            {
                node.Image = m_imageList.Images["UserDefinedMacro_Modified"];
            }
            else
            {
                node.Image = m_imageList.Images["UserDefinedMacro_New"];
            }

            // Insert new user define macro in proper location.
            userDefineMacroNode.Nodes.Insert(index, node);
            // Bookmarks are updated for the macro once it is in the tree.
            UpdateBookmarks(userDefineMacro);
        }

        /// <summary>
        /// Removes the first macro node whose Tag equals programID. If there is no match, nothing
        /// happens.
        /// </summary>
        private void DeleteNodeUserDefineMacro(int programID)
        {
            for (int i = 0; i < userDefineMacroNode.Nodes.Count; i++)
            {
                if (programID.Equals(Convert.ToInt32(userDefineMacroNode.Nodes[i].Tag)))
                {
                    userDefineMacroNode.Nodes.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Searches only the direct children of the macro folder, by Name, and returns the first
        /// match or null.
        /// </summary>
        private DevComponents.AdvTree.Node FindUserDefineMacroNode(string displayText)
        {
            DevComponents.AdvTree.Node[] nodes = userDefineMacroNode.Nodes.Find(displayText, false);

            if (nodes != null && nodes.Length > 0)
            {
                return nodes[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The selected node is compared by reference with mainProgramNode. Any other node is
        /// treated as a subroutine, so its Tag must hold an int ID.
        /// </summary>
        private void EditProgram_Click(object sender, EventArgs e)
        {
            if (trvProjectWindow.SelectedNode.Equals(mainProgramNode))
            {
                MainController.Instance.ShowMainProgramPage();
            }
            else
            {
                MainController.Instance.ShowSubroutinePage((int)trvProjectWindow.SelectedNode.Tag, false);
            }
        }

        private void ProgramImport_Click(object sender, EventArgs e)
        {
            // The Programs folder import runs the CSV import for a sub program.
            MainController.Instance.ExcuteFileMenuCommand(FileMenuCommandID.ImportCSVSubProgram);
        }

        private void ProgMainImport_Click(object sender, EventArgs e)
        {
            // This import runs the CSV import for the main program.
            MainController.Instance.ExcuteFileMenuCommand(FileMenuCommandID.ImportCSVProgram);
        }

        private void ProgSubNew_Click(object sender, EventArgs e)
        {
            // Creating a subroutine goes through the same command path as the File menu.
            MainController.Instance.ExcuteFileMenuCommand(FileMenuCommandID.NewSubprogram);
        }

        private void ProgSubDeleteAll_Click(object sender, EventArgs e)
        {
            // The tree is not changed here; removing the nodes is left to the controller.
            MainController.Instance.DeleteAllSubroutines();
        }

        private void ProgSubImport_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand(FileMenuCommandID.ImportDataSubroutine);
        }

        /// <summary>
        /// The selected node's Tag must be a boxed int subroutine ID, or the cast throws.
        /// </summary>
        private void DeleteProgram_Click(object sender, EventArgs e)
        {
            int programID = (int)this.trvProjectWindow.SelectedNode.Tag;
            MainController.Instance.DeleteSubroutine(programID);
        }

        private void exportProgram_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the rename dialog for the selected subroutine's ID.
        /// </summary>
        private void ProgramProperty_Click(object sender, EventArgs e)
        {
            MainController.Instance.ShowRenameSubroutineDialog((int)this.trvProjectWindow.SelectedNode.Tag);
        }

        private void ExportProgram_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With no active control the top page of Help opens. Otherwise the topic depends on the
        /// selected node.
        /// </summary>
        private void helpOnPrograms_Click(object sender, EventArgs e)
        {
            if (this.ActiveControl == null)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.Manual, (int)XCL_Help_en_file_main.File); // Displays the top page of Help contents
            }
            else
            {
                ShowHelpForSelectdNode();
            }
        }

        /// <summary>
        /// The subroutine help item uses the same logic as the programs help item.
        /// </summary>
        private void helpOnSubroutines_Click(object sender, EventArgs e)
        {
            if (this.ActiveControl == null)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.Manual, (int)XCL_Help_en_file_main.File); // Displays the top page of Help contents
            }
            else
            {
                ShowHelpForSelectdNode();
            }
        }

        #region User-defined Macro Event Handler

        /// <summary>
        /// Select main user defined macro folder
        /// </summary>
        private void contextMenuMainUserDefinedMacros_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Editing items are enabled only in RUN or OfflineRUN editor mode. This handler does
            // not null-check mainProgram, so a ladder main program must exist whenever the menu
            // opens.
            bool enabled = (m_MainForm.EditorMode == EnumEditorMode.RUN || m_MainForm.EditorMode == EnumEditorMode.OfflineRUN);
            ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram() as ILadder;

            // New stays disabled once the macro count reaches the maximum, whatever the mode. For
            // example, with a maximum of 10 and 10 macros, it is disabled even in RUN.
            if (mainProgram.UserDefineMacros.Count >= mainProgram.MaximumSupportedUserDefineMacros)
            {
                udefMacroNew.Enabled = false;
            }
            else
            {
                udefMacroNew.Enabled = enabled;
            }

            udefMacroImport.Enabled = enabled;
            udefMacroAllDelete.Enabled = enabled;
            
        }

        /// <summary>
        /// Select user defined macro sub folder
        /// </summary>
        private void contextMenuUserDefinedMacro_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // The same mode rule governs Delete and Edit Arguments on a single macro's menu.
            bool enabled = (m_MainForm.EditorMode == EnumEditorMode.RUN || m_MainForm.EditorMode == EnumEditorMode.OfflineRUN);

            udefMacroDelete.Enabled = enabled;
            udefMacroProperty.Enabled = enabled;
        }


        /// <summary>
        /// User defined macro new click
        /// </summary>
        private void udefMacroNew_Click(Object sender, EventArgs args)
        {
            MainController.Instance.ExcuteFileMenuCommand(FileMenuCommandID.NewUserDefinedMacro);
        }

        /// <summary>
        /// User defined macro import click
        /// </summary>
        private void udefMacroImport_Click(Object sender, EventArgs args)
        {
            // Importing a macro uses the File menu command path.
            MainController.Instance.ExcuteFileMenuCommand(FileMenuCommandID.ImportDataUserDefinedMacro);
        }

        /// <summary>
        /// User defined macro all delete click
        /// </summary>
        private void udefMacroAllDelete_Click(Object sender, EventArgs args)
        {
            // Deleting all macros goes through a File menu command.
            MainController.Instance.ExcuteFileMenuCommand(FileMenuCommandID.AllDeleteUserDefinedMacro);
        }

        /// <summary>
        /// Help on userdefined macro click
        /// </summary>
        private void udefMacroHelp_Click(Object sender, EventArgs args)
        {
            // This follows the same help logic as the Programs and Subroutines help items.
            if (this.ActiveControl == null)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.Manual, (int)XCL_Help_en_file_main.File); // Displays the top page of Help contents
            }
            else
            {
                ShowHelpForSelectdNode();
            }
        }

        /// <summary>
        /// User defined macro edit click
        /// </summary>
        private void udefMacroEdit_Click(object sender, EventArgs args)
        {
            // The selected node's Tag, an int ID, identifies the macro to open.
            MainController.Instance.ShowUserDefineMacroPage((int)this.trvProjectWindow.SelectedNode.Tag, false, true);
        }

        /// <summary>
        /// User defined delete click
        /// </summary>
        private void udefMacroDelete_Click(object sender, EventArgs e)
        {
            // The selected node's Tag must be a boxed int macro ID.
            int programID = (int)this.trvProjectWindow.SelectedNode.Tag;
            MainController.Instance.DeleteUserDefinedMacro(programID);
        }

        /// <summary>
        /// User defined macro rename
        /// </summary>
        private void udefMacroProperty_Click(object sender, EventArgs e)
        {
            // Converts the selected node's Tag with ConvertToExternalNo and opens the arguments
            // dialog for an existing macro. The port flag is passed as true and the
            // external-signal flag as false. The prgId output is not used afterwards.
            bool newNumberPortFrag = true;
            bool newExSignalSelectFrag = true;
            int prgId;


            // Set user defined macro argument
            int externalNo = UserDefineMacro.ConvertToExternalNo((int)this.trvProjectWindow.SelectedNode.Tag);

            //Existing user-defined macro 
            newNumberPortFrag = true;
            newExSignalSelectFrag = false;

            MainController.Instance.ShowExistArgumentsUserDefineMacroDialog(externalNo, out prgId, newNumberPortFrag, newExSignalSelectFrag);
        }

        /// <summary>
        /// Open UserDefinedMacroSheet
        /// </summary>
        private void udefMacroArgListWindow_Click(object sender, EventArgs e)
        {
            // The Tag is converted to the external number here and back to the internal number
            // below for the sheet.
            int externalNo = UserDefineMacro.ConvertToExternalNo((int)this.trvProjectWindow.SelectedNode.Tag);

            // The sheet toolbar is shown and brought to front before its list number is set.
            MainController.mainForm.ShowHideToolbar(Toolbars.UserDefinedMacroSheet, true);
            MainController.mainForm.BringToolbarToFront(Toolbars.UserDefinedMacroSheet);

            MainController.mainForm.UserDefinedMacroSheet.SetUserDefinedMacroListNo(UserDefineMacro.ConvertToInternalNo(externalNo));
        }

        #endregion

        /// <summary>
        /// Maps the selected node's Name to a help topic. Names starting with "bookmark" in any
        /// case become "Bookmarks". Names containing "Subroutine" become "Subroutine", and this
        /// check is case-sensitive, so the "Subroutines" folder qualifies. The bookmark check runs
        /// first. SelectedNode must not be null.
        /// </summary>
        private void ShowHelpForSelectdNode()
        {
            string selectedNode = string.Empty;
            selectedNode = trvProjectWindow.SelectedNode.Name;
            if (selectedNode.ToLowerInvariant().StartsWith("bookmark"))
            {
                selectedNode = "Bookmarks";
            }

            // For example, "Subroutines" contains "Subroutine" and so opens the subroutine
            // operation topic.
            if (selectedNode.Contains("Subroutine"))
            {
                selectedNode = "Subroutine";
            }

            switch (selectedNode)
            {
                case "Custom Monitor":
                    GlobalFunctions.ShowHelp(this, HelpFileType.Manual, (int)XCL_Help_en_file_sys.CustomMonitor); // User action: Monitor Status
                    break;

                case "Bookmarks":
                    GlobalFunctions.ShowHelp(this, HelpFileType.Manual, (int)XCL_Help_en_file_sys.BookmarkFunction); // Bookmarks
                    break;

                case "Operand Data":
                    GlobalFunctions.ShowHelp(this, HelpFileType.Manual, (int)XCL_Help_en_file_sys.OperandData);
                    break;

                case "Subroutine":
                    GlobalFunctions.ShowHelp(this, HelpFileType.Manual, (int)XCL_Help_en_file_sys.SubroutineOperation);
                    break;

                // Only the macro topic opens from the System help file; the other cases use the
                // Manual.
                case "User-defined Macro":
                    GlobalFunctions.ShowHelp(this, HelpFileType.System, (int)XCL_Help_en_file_sys.PRG_User_defind_marco);
                    break;

                // Any Name that matches none of the cases opens the top page of Help.
                default:
                    GlobalFunctions.ShowHelp(this, HelpFileType.Manual, (int)XCL_Help_en_file_main.File); // Displays the top page of Help contents
                    break;
            }
        }

        //Main subroutines context menu
        private void contextMenuMainSubroutines_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // New, Delete All and Import on the Subroutines folder menu are enabled only in RUN or
            // OfflineRUN mode.
            bool enabled = (m_MainForm.EditorMode == EnumEditorMode.RUN || m_MainForm.EditorMode == EnumEditorMode.OfflineRUN);

            newProgram.Enabled = enabled;
            deleteAllPrograms.Enabled = enabled;
            importProgram.Enabled = enabled;
        }

        //subroutine context menu
        private void contextMenuSubroutine_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Delete and Property on a single subroutine follow the same mode rule.
            bool enabled = (m_MainForm.EditorMode == EnumEditorMode.RUN || m_MainForm.EditorMode == EnumEditorMode.OfflineRUN);

            deleteProgram.Enabled = enabled;
            programProperty.Enabled = enabled;
        }

        //bookmark sub-folder context menu
        private void SetNewBookmark_Click(Object sender, EventArgs args)
        {
            // Opens the bookmark dialog for the program whose ID is LadderDiagramID. If the dialog
            // returns true, the whole Programs branch is rebuilt and the active document is
            // repainted so the new bookmark appears.
            IDialogManager dialog = new WindLDR.DialogManager.dialogManager();
            IProgram program = m_MainForm.ScreenManager.GetProgram(LadderDiagramID);
            if (dialog.ShowEditBookmarkDialog(m_MainForm, program))
            {
                UpdateAllProgramNodes();
                m_MainForm.GetActiveDocument().Invalidate();
            }
        }

        //Remote Host List
        private void EditRemoteHostList_Click(Object sender, EventArgs args)
        {
            // Runs only when the selected node is enabled and has a Tag.
            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                IProgramEditor m_iEditor = null;

                // The editor handed to the dialog comes from the FBD manager for FBD projects and
                // from the ladder screen manager otherwise.
                if (GlobalFunctions.IsFBDProgram())
                {
                    m_iEditor = m_MainForm.FBDScreenManager.GetMainCircuitDaigram();
                }
                else
                {
                    m_iEditor = m_MainForm.ScreenManager.GetMainProgram();
                }

                if (null == m_iEditor)
                    return;

                using (WindLDR.DialogManager.RemoteHostListDialog dialog = new WindLDR.DialogManager.RemoteHostListDialog(m_iEditor, m_MainForm.TagManager, -1))
                {
                    dialog.ShowDialog();

                    if (dialog.IsModified)
                    {
                        // A change made in the dialog marks the project modified, with -1 passed
                        // as the program ID.
                        MainController.Instance.SetModifiedFlag(-1, true);
                    }
                }
            }
        }

        //Text Manager
        private void EditTextManager_Click(Object sender, EventArgs args)
        {
            ShowTextManagerDialog();
        }

        /// <summary>
        /// Opens the text manager on the FBD or ladder main editor, whichever matches the project
        /// type. When the dialog reports changes, the project is marked modified and the fixed
        /// instruction list shown is passed to SetIsModifiedBySpecificInstructions.
        /// </summary>
        private void ShowTextManagerDialog()
        {
            IProgramEditor m_iEditor;

            if (!GlobalFunctions.IsFBDProgram())
            {
                m_iEditor = m_MainForm.ScreenManager.GetMainProgram();
            }
            else
            {
                m_iEditor = m_MainForm.FBDScreenManager.GetMainCircuitDaigram();
            }

            using (WindLDR.DialogManager.TextManagerDialog dialogManager = new WindLDR.DialogManager.TextManagerDialog(true, m_iEditor))
            {
                dialogManager.ShowDialog();
                if (dialogManager.IsModified)
                {
                    MainController.Instance.SetModifiedFlag(-1, true);
                    MainController.Instance.SetIsModifiedBySpecificInstructions(new List<int> { 1366 });
                }
            }
        }


        private void HelpTextManager_Click(Object sender, EventArgs args)
        {
            // Opens the Text Manager topic in the Text Manager help file.
            GlobalFunctions.ShowHelp(this, HelpFileType.TextManager, (int)XCL_Help_en_file_main.TextManager); // Text manager
        }

        #region Event Handlers

        private void contextMenuEmailAddressBook_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Unlike the other menus, the address book editor is enabled only in RUN mode, not in
            // OfflineRUN.
            bool enabled = m_MainForm.EditorMode == EnumEditorMode.RUN;

            editEmailAddressBook.Enabled = enabled;
        }

        /// <summary>
        /// Requires an enabled, tagged selection and a ladder main program. It opens the address
        /// book dialog on the program's address book and e-mail settings.
        /// </summary>
        private void EditEmailAddressBook_Click(object sender, EventArgs e)
        {
            if (trvProjectWindow.SelectedNode.Enabled && trvProjectWindow.SelectedNode.Tag != null)
            {
                ILadder mainProgram = m_MainForm.ScreenManager.GetMainProgram() as ILadder;

                if (null == mainProgram)
                    return;

                ITagProvider tagProvider = m_MainForm.TagManager;

                using (WindLDR.DialogManager.EmailAddressBookDialog dialog = new WindLDR.DialogManager.EmailAddressBookDialog(mainProgram.EmailAddressBook, mainProgram.Emails, tagProvider))
                {
                    // The handler is subscribed before ShowDialog, so it is in place for the OK
                    // button.
                    dialog.OnOkButtonClick += new EventHandler<WindLDR.DialogManager.AddressBookEvent>(dialog_OnOkButtonClick);

                    // Only an OK result rebuilds the e-mail nodes and marks the project modified.
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        UpdateEmailEditorNode();
                        MainController.Instance.SetModifiedFlag(-1, true);
                    }
                }
            }
        }

        #endregion
    }
}
