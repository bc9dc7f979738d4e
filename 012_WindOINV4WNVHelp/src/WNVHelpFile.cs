/*
 * Static helpers for dialogs that open help content and edit security settings for screens and
 * parts. The help side picks a help file, PDF name or web address for the selected language from
 * fixed tables, builds local paths from the executable's directory and hands them to the help
 * viewer or the shell. The security side reads and writes a grid with the group number in column
 * 0, display permission in column 2 and optional input permission in column 3, and turns it into
 * sixteen-bit masks on parts. Other routines walk screens and nested groups down to part
 * components to update groups or collect the ones in use. GetSelectedCells must run before
 * SetSelectedCells because both share the static selectedCells snapshot.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;

namespace WindOINV4.WNVHelp
{
    public static partial class WNVHelpFile
    {
        #region Field

        /// <summary>
        /// Maps each Languages name to the compiled help file for that language; lookups use
        /// WindLDROptionsData.Instance.SelectedLanguage as the key, so a selected language outside
        /// these three names makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> HelpFileName = new Dictionary<string, string>()
        {
            {Languages.English.ToString(), "WINDOINV4E.chm"},
            {Languages.Japanese.ToString(), "WINDOINV4J.chm"},
            {Languages.Chinese.ToString(), "WINDOINV4C.chm"}
        };

        /// <summary>
        /// Network manual PDF per language, opened by ShowHelperFilesOrWebSites from the same help
        /// folder that Show uses for the compiled help.
        /// </summary>
        private static Dictionary<string, string> NetworkUsersManualFileName = new Dictionary<string, string>()
        {
            {Languages.English.ToString(), "NetworkE.pdf"},
            {Languages.Japanese.ToString(), "NetworkJ.pdf"},
            {Languages.Chinese.ToString(), "NetworkC.pdf"}
        };

        /// <summary>
        /// PDF names per language, resolved against the executable's directory by
        /// OpenFileOrWebSite; the same language-key rule as HelpFileName applies to this table and
        /// the next two.
        /// </summary>
        private static Dictionary<string, string> HowToInstallUSBDriverFileName = new Dictionary<string, string>()
        {
            {Languages.English.ToString(), "HowToInstallUSBDriver_E.pdf"},
            {Languages.Japanese.ToString(), "HowToInstallUSBDriver_J.pdf"},
            {Languages.Chinese.ToString(), "HowToInstallUSBDriver_C.pdf"}
        };

        private static Dictionary<string, string> ReadmeFileName = new Dictionary<string, string>()
        {
            {Languages.English.ToString(), "Readme_EN.pdf"},
            {Languages.Japanese.ToString(), "Readme_JA.pdf"},
            {Languages.Chinese.ToString(), "Readme_ZH.pdf"}
        };

        private static Dictionary<string, string> RevisionHistoryFileName = new Dictionary<string, string>()
        {
            {Languages.English.ToString(), "NV4_Revision_EN.pdf"},
            {Languages.Japanese.ToString(), "NV4_Revision_JA.pdf"},
            {Languages.Chinese.ToString(), "NV4_Revision_ZH.pdf"}
        };

        private static Dictionary<string, string> VersionInformationsFileName = new Dictionary<string, string>()
        {
            {Languages.English.ToString(), "AO_RevisionTable_EN.pdf"},
            {Languages.Japanese.ToString(), "AO_RevisionTable_JA.pdf"},
            {Languages.Chinese.ToString(), "AO_RevisionTable_ZH.pdf"}
        };

        /// <summary>
        /// Registration page addresses per language; they go straight to the shell with no
        /// existence check, because OpenFileOrWebSite is called with isWebSite set.
        /// </summary>
        private static Dictionary<string, string> SoftwareRegistrationWebSite = new Dictionary<string, string>()
        {
            {Languages.English.ToString(), "http://us.vendor.example/ProductSupport/SoftwareRegistration.aspx"},
            {Languages.Japanese.ToString(), "http://jp.vendor.example/ja/support/softregister"},
            {Languages.Chinese.ToString(), "http://www.vendor.example/cnzhs/"}
        };

        /// <summary>
        /// Unlike the registration table, this address and the next are the same for every
        /// language.
        /// </summary>
        private static string DownloadCenterWebSite = "http://www.vendor.example/language/";

        private static string ContactQAWebSite = "http://www.vendor.example/language/support.html";

        /// <summary>
        /// Snapshot of which grid cells were selected, filled by GetSelectedCells and read by
        /// SetSelectedCells; it has fifteen rows and one column per grid column, and it stays null
        /// until GetSelectedCells first runs.
        /// </summary>
        private static bool[,] selectedCells;
        #endregion

        #region UI Creator, A/R Creator

        public static Type DialogType = null;

        #endregion

        #region Event delegation
        /// <summary>
        /// Help button Clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HelpButtonClicked(object sender, System.EventArgs e)
        {
            // Any exception from showing help is written to the error log and swallowed, so this
            // event handler never rethrows.
            try
            {
                WNVHelpFile.Show(sender);
                // When the event carries CancelEventArgs, as a form's help-button event does,
                // setting Cancel stops the default handling of the event after help has been
                // opened.
                System.ComponentModel.CancelEventArgs cancelData = e as System.ComponentModel.CancelEventArgs;
                if (cancelData != null)
                {
                    cancelData.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region help Show
        /// <summary>
        /// This function is used to show the help searching for a specified topic. If topic is "0", it will only show the top level of the help.
        /// </summary>
        /// <param name="obj">The object which is clicked</param>
        public static void Show(object obj)
        {
            // GetTopic maps the clicked object to a topic number; zero selects the top level of
            // the help in the overload below.
            int id = GetTopic(obj);
            // String.Concat inserts no separators, so the executable's directory, a separator,
            // ConfigurationData, the localized help-folder resource string and the language's file
            // name are joined exactly as given.
            string[] pathArray = new string[] { Path.GetDirectoryName(Application.ExecutablePath), Path.DirectorySeparatorChar.ToString(), "ConfigurationData",
                                                XMLResourceManager.Default.GetMLString("IDS_HELP_FOLDER"), HelpFileName[WindLDROptionsData.Instance.SelectedLanguage]};
            string filePath = String.Concat(pathArray);
            Show(filePath, id);
        }

        /// <summary>
        /// This function is used to show the help searching for a specified topic. If topic is "0", it will only show the top level of the help.
        /// </summary>
        /// <param name="filePath">The file path of help</param>
        /// <param name="topicID">The id of the help file topic</param>
        private static void Show(string filePath, int topicID)
        {
            // If no topic was specified, just pop up the top level of the Help.
            if (topicID == 0)
            {
                // No parent control is passed, so the help window is not owned by any form.
                Help.ShowHelp(null, filePath);
            }
            else
            {
                // HelpNavigator.TopicId takes the topic as a string; for example topic 120 is
                // passed as "120".
                Help.ShowHelp(null, filePath, HelpNavigator.TopicId, topicID.ToString());
            }
        }

        #endregion

        #region Common method for help
        /// <summary>
        /// Update the Security Group data when saving
        /// </summary>
        /// <param name="partDataCDC">PartDataCDC</param>
        /// <param name="dgvSecurityGroup">Dotnetbar Grid</param>
        /// <param name="hasInputSecurity">has Input Security</param>
        public static void UpdateSecurityDataInComponent(PartDataCDC partDataCDC, DataGridViewX dgvSecurityGroup, bool hasInputSecurity)
        {
            // Both masks start with all sixteen bits set, and each row can only clear its group's
            // bit or copy the bit already stored on the part, so groups that have no row in the
            // grid stay set.
            int permitted = 0xffff;
            int prohibited = 0xffff;

            // When security functions are off, the part keeps its existing masks untouched.
            if (UserManagerCDC.Instance.UseSecurityFunctions)
            {
                for (int i = 0; i < dgvSecurityGroup.Rows.Count; i++)
                {
                    // Column 0 holds the group number, which is used directly as the bit position
                    // in both masks.
                    int securityGroup = (int)dgvSecurityGroup.Rows[i].Cells[0].Value;

                    // A Prohibited display cell clears the group's bit, an empty cell keeps the
                    // part's current bit, and any other value leaves the bit set; for example,
                    // prohibiting group 3 clears only bit 3 and leaves the other fifteen set.
                    if (dgvSecurityGroup.Rows[i].Cells[2].Value == SecuritySettings.Prohibited)
                    {
                        BitOperations.SetBitAtPosition(ref permitted, securityGroup, false);
                    }
                    else if (dgvSecurityGroup.Rows[i].Cells[2].Value == string.Empty)
                    {
                        // Copying the bit from DisplaySecurity leaves this group's saved value the
                        // same as before the dialog.
                        BitOperations.SetBitAtPosition(ref permitted, securityGroup, BitOperations.GetBitAtPosition(partDataCDC.DisplaySecurity, securityGroup));
                    }

                    // Column 3 is read only when the part has input security, the same case in
                    // which IsShowInputColumn adds that column to the grid.
                    if (hasInputSecurity)
                    {
                        if (dgvSecurityGroup.Rows[i].Cells[3].Value == SecuritySettings.Prohibited)
                        {
                            BitOperations.SetBitAtPosition(ref prohibited, securityGroup, false);
                        }
                        else if (dgvSecurityGroup.Rows[i].Cells[3].Value == string.Empty)
                        {
                            // An empty input cell likewise keeps the part's current InputSecurity
                            // bit for this group.
                            BitOperations.SetBitAtPosition(ref prohibited, securityGroup, BitOperations.GetBitAtPosition(partDataCDC.InputSecurity, securityGroup));
                        }
                    }


                }
                // Both properties are written together only after every row has been processed.
                partDataCDC.DisplaySecurity = permitted;
                partDataCDC.InputSecurity = prohibited;
            }
        }

        /// <summary>
        /// Get selected cells information in Security Setting.
        /// </summary>
        /// <param name="dgvSecurityGroup">Dotnetbar Grid</param>
        /// <param name="isShowInputColumn">whether show input column or not</param>
        public static void GetSelectedCells(DataGridViewX dgvSecurityGroup, bool isShowInputColumn)
        {
            // The snapshot has a fixed first dimension of fifteen rows; it records the state that
            // SetSelectedCells restores after the grid's rows are rebuilt.
            selectedCells = new bool[15, dgvSecurityGroup.Columns.Count];

            for (int rowIndex = 0; rowIndex < dgvSecurityGroup.Rows.Count; rowIndex++)
            {
                selectedCells[rowIndex, 0] = dgvSecurityGroup.Rows[rowIndex].Cells[0].Selected;
                selectedCells[rowIndex, 1] = dgvSecurityGroup.Rows[rowIndex].Cells[1].Selected;
                selectedCells[rowIndex, 2] = dgvSecurityGroup.Rows[rowIndex].Cells[2].Selected;
                // Column 3 exists only when the input column is shown, so its selection is
                // recorded only then; otherwise that slot stays false.
                if (isShowInputColumn)
                {
                    selectedCells[rowIndex, 3] = dgvSecurityGroup.Rows[rowIndex].Cells[3].Selected;
                }
            }
        }

        /// <summary>
        /// Set selected cells information in Security Setting.
        /// </summary>
        /// <param name="dgvSecurityGroup">Dotnetbar Grid</param>
        /// <param name="isShowInputColumn">whether show input column or not</param>
        /// <param name="rowCount">row Count</param>
        public static void SetSelectedCells(DataGridViewX dgvSecurityGroup, bool isShowInputColumn, int rowCount)
        {
            // Index of the snapshot row whose selection the current grid row takes back.
            int cellIndex = 0;

            for (int rowIndex = 0; rowIndex < dgvSecurityGroup.Rows.Count; rowIndex++)
            {
                // When the grid now has fewer rows than the snapshot, the last row may take the
                // selection of the snapshot row after it: with five snapshot rows and four grid
                // rows, if any cell of snapshot row 4 was selected, grid row 3 reads snapshot row
                // 4, otherwise its own row 3.
                if (rowIndex == dgvSecurityGroup.Rows.Count - 1 && rowCount > dgvSecurityGroup.Rows.Count)
                {
                    if (selectedCells[rowCount - 1, 0] || selectedCells[rowCount - 1, 1] || selectedCells[rowCount - 1, 2]
                        || (isShowInputColumn && selectedCells[rowCount - 1, 3]))
                    {
                        cellIndex = rowIndex + 1;
                    }
                    else
                    {
                        cellIndex = rowIndex;
                    }
                }
                else
                {
                    cellIndex = rowIndex;
                }

                // Every restored cell is written, so cells that were not selected in the snapshot
                // are explicitly deselected.
                dgvSecurityGroup.Rows[rowIndex].Cells[0].Selected = selectedCells[cellIndex, 0];
                dgvSecurityGroup.Rows[rowIndex].Cells[1].Selected = selectedCells[cellIndex, 1];
                dgvSecurityGroup.Rows[rowIndex].Cells[2].Selected = selectedCells[cellIndex, 2];
                // Same column rule as GetSelectedCells: column 3 is left alone when the input
                // column is hidden.
                if (isShowInputColumn)
                {
                    dgvSecurityGroup.Rows[rowIndex].Cells[3].Selected = selectedCells[cellIndex, 3];
                }
            }
        }

        /// <summary>
        /// Judging whether the part setting dialog should contains Input Security Columns.
        /// </summary>
        /// <param name="partLabelCDC">Part Label CDC</param>
        /// <returns>Judging Tag</returns>
        public static bool IsShowInputColumn(PartLabelCDC partLabelCDC)
        {
            // True for the light, change and user-display kinds listed first, and for the second
            // group of kinds only when the part is a complex component.
            bool isShowInput = false;

            // Because && binds tighter than ||, IsComplexComponent only qualifies the kinds in
            // parentheses; USERDSP_LIB appears in both lists, so it qualifies whether or not the
            // part is complex.
            if (partLabelCDC.EntityType == eEntityType.N0LIGHT
                    || partLabelCDC.EntityType == eEntityType.USERLIGHT
                    || partLabelCDC.EntityType == eEntityType.USERLIGHTBIT
                    || partLabelCDC.EntityType == eEntityType.SELECTORLAMPLIGHT
                    || partLabelCDC.EntityType == eEntityType.IMAGELIGHT
                    || partLabelCDC.EntityType == eEntityType.FILLBARLIGHT
                    || partLabelCDC.EntityType == eEntityType.VALUE_CHANGE_LIB
                    || partLabelCDC.EntityType == eEntityType.SEG7_CHANGE_LIB
                    || partLabelCDC.EntityType == eEntityType.MOMENT_CHANGE_LIB
                    || partLabelCDC.EntityType == eEntityType.AUTO_CHANGE_LIB
                    || partLabelCDC.EntityType == eEntityType.USERDSP_LIB
                    || partLabelCDC.IsComplexComponent && (partLabelCDC.EntityType == eEntityType.VALUE_16BIT
                    || partLabelCDC.EntityType == eEntityType.DIPLAMP_LIB
                    || partLabelCDC.EntityType == eEntityType.BIT_EDIT_BOX
                    || partLabelCDC.EntityType == eEntityType.MULTISTATE_LIB
                    || partLabelCDC.EntityType == eEntityType.USERDSP_LIB
                    || partLabelCDC.EntityType == eEntityType.CIRCLE))
            {
                isShowInput = true;
            }

            return isShowInput;
        }

        /// <summary>
        /// Display context menu when right mouse click
        /// </summary>
        /// <param name="dgvSecurityGroup">Dotnetbar Grid</param>
        /// <param name="e">Data grid cell mouse event argument</param>
        /// <param name="vaildColumn">Start mark of vaild cell</param>
        /// <param name="contextMenu">Dotnetbar context menu</param>
        /// <param name="buttonItem">Dotnetbar button item</param>
        public static void DisplayContextMenu(DataGridViewX dgvSecurityGroup, DataGridViewCellMouseEventArgs e, int vaildColumn,
                                              ContextMenuBar contextMenu, ButtonItem buttonItem)
        {
            // Only right-button clicks change the context menu; other buttons leave it as it was.
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // show the Dotnetbar context menu
                    if (e.RowIndex >= 0 && e.ColumnIndex > vaildColumn)
                    {
                        // With a single selected cell the selection moves to the clicked cell, so
                        // the menu acts on the cell that was right-clicked; with several cells
                        // selected the existing selection is kept and the menu applies to all of
                        // them.
                        if (dgvSecurityGroup.SelectedCells.Count == 1)
                        {
                            dgvSecurityGroup.ClearSelection();
                            dgvSecurityGroup[e.ColumnIndex, e.RowIndex].Selected = true;
                        }
                        // The menu is attached or cleared on each right-click, so what it shows
                        // follows the position of the latest click; header clicks have row index
                        // -1 and fall to the else branch.
                        contextMenu.SetContextMenuEx(dgvSecurityGroup, buttonItem);
                    }
                    else
                    {
                        //Empty contextMenu when the right clicking is not in the vaild position
                        contextMenu.SetContextMenuEx(dgvSecurityGroup, null);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed, as in HelpButtonClicked.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                }
            }
        }

        /// <summary>
        /// Security Cell DoubleClick.
        /// </summary>
        /// <param name="dgvSecurityGroup">Dotnetbar Grid</param>
        /// <param name="e">Data grid cell event argument</param>
        public static void SecurityCellDoubleClick(DataGridViewX dgvSecurityGroup, DataGridViewCellEventArgs e)
        {
            //Double click only have effect in display column or input column.
            if (e.RowIndex >= 0 && e.ColumnIndex > 1)
            {
                // Double-click toggles: a Permitted cell becomes Prohibited with a gray
                // background, and any other value, including empty, becomes Permitted with white,
                // the same colors the two menu setters below use.
                if (dgvSecurityGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == SecuritySettings.Permitted)
                {
                    dgvSecurityGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = SecuritySettings.Prohibited;
                    dgvSecurityGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = System.Drawing.Color.Gray;
                }
                else
                {
                    dgvSecurityGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = SecuritySettings.Permitted;
                    dgvSecurityGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Set "permitted" to selected cells.
        /// </summary>
        /// <param name="dgvSecurityGroup">Dotnetbar Grid</param>
        /// <param name="vaildColumn">Start mark of vaild cell</param>
        public static void SecurityPermittedOnGridClick(DataGridViewX dgvSecurityGroup, int vaildColumn)
        {
            // Only selected cells to the right of vaildColumn are set, so a selection that spans
            // the group-number columns changes only the permission cells.
            for (int i = 0; i < dgvSecurityGroup.SelectedCells.Count; i++)
            {
                //Context menu only have effect in display column or input column.
                if (dgvSecurityGroup.SelectedCells[i].ColumnIndex > vaildColumn)
                {
                    dgvSecurityGroup.SelectedCells[i].Value = SecuritySettings.Permitted;
                    dgvSecurityGroup.SelectedCells[i].Style.BackColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Set "prohibited" to selected cells.
        /// </summary>
        /// <param name="dgvSecurityGroup">Dotnetbar Grid</param>
        /// <param name="vaildColumn">Start mark of vaild cell</param>
        public static void SecurityProhibitedOnGroupClick(DataGridViewX dgvSecurityGroup, int vaildColumn)
        {
            // Mirror of SecurityPermittedOnGridClick, using the Prohibited value and a gray
            // background.
            for (int i = 0; i < dgvSecurityGroup.SelectedCells.Count; i++)
            {
                //Context menu only have effect in display column or input column.
                if (dgvSecurityGroup.SelectedCells[i].ColumnIndex > vaildColumn)
                {
                    dgvSecurityGroup.SelectedCells[i].Value = SecuritySettings.Prohibited;
                    dgvSecurityGroup.SelectedCells[i].Style.BackColor = System.Drawing.Color.Gray;
                }
            }
        }

        /// <summary>
        /// Update Screen Property For Security
        /// </summary>
        /// <param name="selectedScreen">selected Screen</param>
        /// <param name="currentProperty">current Screen Property</param>
        /// <param name="isSameDisplaySecurity">the group id of same display group</param>
        public static void UpadateScreenPropertyForSecurity(ScreenPropertyComponent selectedScreen, ScreenPropertyComponent currentProperty, ref int isSameDisplaySecurity)
        {
            // isSameDisplaySecurity is a running mask of groups on which the compared screens
            // agree; equal whole masks skip the bit loop, and bits are only ever cleared, so the
            // caller starts it with the bits to consider set and calls this once per screen.
            if (selectedScreen.DisplaySecurity != currentProperty.DisplaySecurity)
            {
                // Positions 0 through 15 inclusive cover all sixteen bits; for example, if one
                // screen has bit 2 set and the other has it clear, bit 2 of the running mask is
                // cleared and stays cleared on later calls.
                for (int i = 0; i <= 15; i++)
                {
                    if (BitOperations.GetBitAtPosition(isSameDisplaySecurity, i) && (BitOperations.GetBitAtPosition(selectedScreen.DisplaySecurity, i) != BitOperations.GetBitAtPosition(currentProperty.DisplaySecurity, i)))
                    {
                        BitOperations.SetBitAtPosition(ref isSameDisplaySecurity, i, false);
                    }
                }
            }
        }

        /// <summary>
        /// Update all security Groups In Screens
        /// </summary>
        /// <param name="securityGroup">Security Group</param>
        /// <param name="screenList">Screen List</param>
        public static void UpdateAllSecurityGroupInScreens(int securityGroup, DrawList<IDrawScreen> screenList)
        {
            // Only each screen's top-level components are passed on; nested groups are walked by
            // ForeachSecurityGroupOfAllComponents.
            foreach (IDrawScreen item in screenList.List)
            {
                DrawScreen currentScreen = item as DrawScreen;

                foreach (IDrawComponent drawObject in currentScreen.Components.List)
                {
                    ForeachSecurityGroupOfAllComponents(drawObject.GetComponent(), securityGroup);
                }

                // Each screen is flagged as modified whether or not any of its parts changed.
                currentScreen.GetComponent().IsModified = true;
            }

        }

        /// <summary>
        /// Foreach Security Group Of All Components, update security of group.
        /// </summary>
        /// <param name="component">Component</param>
        /// <param name="securityGroup">Security Group</param>
        public static void ForeachSecurityGroupOfAllComponents(IComponent component, int securityGroup)
        {
            // Recursion descends through nested groups to any depth, each part component found is
            // passed to UpdateSecurityGroupOfPartsObject, and components that are neither groups
            // nor parts are skipped.
            if (component is GroupComponent)
            {
                foreach (IComponent subComponent in (component as GroupComponent).ComponentList)
                {
                    if (subComponent is PartObjectComponent)
                    {
                        UpdateSecurityGroupOfPartsObject(subComponent, securityGroup);
                    }
                    else if (subComponent is GroupComponent)
                    {
                        ForeachSecurityGroupOfAllComponents(subComponent, securityGroup);
                    }
                }
            }
            else if (component is PartObjectComponent)
            {
                UpdateSecurityGroupOfPartsObject(component, securityGroup);
            }
        }

        #region Removing the security group of unconfigured on the screen, parts. AutoCorrect

        /// <summary>
        /// Get used security group from screens.
        /// </summary>
        /// <param name="screenList">Screen List</param>
        /// <returns>used security Group</returns>
        public static int GetUsedSecurityGroupFromScreens(DrawList<IDrawScreen> screenList)
        {
            // The result is a mask of group IDs that are both defined in the user manager and
            // referred to by a part, a screen's display security or a user's password entries.
            int usedSecurityGroup = 0;
            int allSecurityGroup = 0;
            //Initiali Security Group from IDworks;
            for (int i = 0; i < UserManagerCDC.Instance.AllSecurityGroupsArry.Count; i++)
            {
                // Each defined group's ID becomes a bit position in allSecurityGroup.
                BitOperations.SetBitAtPosition(ref allSecurityGroup, UserManagerCDC.Instance.AllSecurityGroupsArry[i].GroupID, true);
            }
            //Get used Security Group from screens.
            foreach (IDrawScreen item in screenList.List)
            {
                DrawScreen currentScreen = item as DrawScreen;

                foreach (IDrawComponent drawObject in currentScreen.Components.List)
                {
                    // Parts inside nested groups are found recursively and add their groups to
                    // usedSecurityGroup.
                    FindUsedSecurityGroupInComponent(drawObject.GetComponent(), ref usedSecurityGroup);
                }
                // The complement of the value Helper.GetSecurityGroup returns for the screen's
                // display security is ORed in, so every bit that value leaves clear counts as
                // used.
                usedSecurityGroup |= ~Helper.GetSecurityGroup((item.GetComponent() as ScreenPropertyComponent).DisplaySecurity, (ushort)0);

            }
            //User Setting
            foreach (UserPasswordCDC item in UserManagerCDC.Instance.UserPasswordCDCArry)
            {
                // Any group a user has a password entry for counts as used, even if no screen or
                // part refers to it.
                foreach (GroupPasswordCDC groupItem in item.GroupPassword)
                {
                    BitOperations.SetBitAtPosition(ref usedSecurityGroup, groupItem.GroupID, true);
                }
            }
            // The final AND drops groups that are referred to but not defined: for example,
            // defined groups 1 and 2 with used groups 2 and 5 give only group 2.
            return usedSecurityGroup & allSecurityGroup;
        }

        /// <summary>
        /// Find used security group in component contain parts or group
        /// </summary>
        /// <param name="component">Component</param>
        /// <param name="usedSecurityGroup">used security Group</param>
        public static void FindUsedSecurityGroupInComponent(IComponent component, ref int usedSecurityGroup)
        {
            // Same traversal as ForeachSecurityGroupOfAllComponents, but it collects groups
            // through UpdateUsedSecurityGroup and does not change the parts.
            if (component is GroupComponent)
            {
                foreach (IComponent subComponent in (component as GroupComponent).ComponentList)
                {
                    if (subComponent is PartObjectComponent)
                    {
                        UpdateUsedSecurityGroup(subComponent, ref usedSecurityGroup);
                    }
                    else if (subComponent is GroupComponent)
                    {
                        FindUsedSecurityGroupInComponent(subComponent, ref usedSecurityGroup);
                    }
                }
            }
            else if (component is PartObjectComponent)
            {
                UpdateUsedSecurityGroup(component, ref usedSecurityGroup);
            }

        }
        #endregion
        #endregion

        #region Helper Documents

        /// <summary>
        /// Show helper files or websites.
        /// </summary>
        /// <param name="type">The type of helper document</param>
        public static void ShowHelperFilesOrWebSites(HelperDocumentType type)
        {
            string fileName = HelpFileName[WindLDROptionsData.Instance.SelectedLanguage];
            string helpFilePath = string.Empty;

            // File names come from the language tables, whose indexers throw for a language they
            // do not list; document types without a case fall to default and open nothing.
            switch (type)
            {
                case HelperDocumentType.HowToInstallUSBDriverPDF:
                    helpFilePath = HowToInstallUSBDriverFileName[WindLDROptionsData.Instance.SelectedLanguage];
                    OpenFileOrWebSite(helpFilePath);
                    break;
                case HelperDocumentType.OpenSourceLibReleaseNote:
                    helpFilePath = ReadmeFileName[WindLDROptionsData.Instance.SelectedLanguage];
                    OpenFileOrWebSite(helpFilePath);
                    break;
                case HelperDocumentType.OpenSourceLibReleaseRevisionHistory:
                    helpFilePath = RevisionHistoryFileName[WindLDROptionsData.Instance.SelectedLanguage];
                    OpenFileOrWebSite(helpFilePath);
                    break;
                case HelperDocumentType.OpenSourceLibReleaseVersion:
                    helpFilePath = VersionInformationsFileName[WindLDROptionsData.Instance.SelectedLanguage];
                    OpenFileOrWebSite(helpFilePath);
                    break;
                case HelperDocumentType.RegisterSoftWare:
                    helpFilePath = SoftwareRegistrationWebSite[WindLDROptionsData.Instance.SelectedLanguage];
                    // The true argument skips the file-existence check and passes the address
                    // straight to the shell.
                    OpenFileOrWebSite(helpFilePath, true);
                    break;
                case HelperDocumentType.DownloadCenter:
                    OpenFileOrWebSite(DownloadCenterWebSite, true);
                    break;
                case HelperDocumentType.ContactQA:
                    OpenFileOrWebSite(ContactQAWebSite, true);
                    break;
                case HelperDocumentType.NetworkUserManual:
                    helpFilePath = NetworkUsersManualFileName[WindLDROptionsData.Instance.SelectedLanguage];
                    // Unlike the other PDFs, the network manual is looked up under
                    // ConfigurationData and the localized help folder, the location Show builds
                    // for the compiled help; the pieces are joined without added separators.
                    OpenFileOrWebSite(@"ConfigurationData" + XMLResourceManager.Default.GetMLString("IDS_HELP_FOLDER") + helpFilePath);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Open file or website.
        /// </summary>
        /// <param name="name">The file or website name</param>
        /// <param name="isWebSite">The flag of website</param>
        private static void OpenFileOrWebSite(string name, bool isWebSite = false)
        {
            // Files are resolved against the executable's directory, not the current working
            // directory; addresses are used exactly as given.
            string helpFileFullPath = !isWebSite ? Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + name : name;
            // A local file that does not exist is silently ignored, while an address is always
            // started, so the shell opens it with its default handler.
            if (isWebSite || File.Exists(helpFileFullPath))
            {
                System.Diagnostics.Process.Start(helpFileFullPath);
            }
        }
        #endregion

        #region error log
        /// <summary>
        /// Set the flag of error
        /// </summary>
        /// <param name="fatalErrorFlag">The flag of fatal error</param>
        public static void SetFatalErrorFlag(bool fatalErrorFlag)
        {
            // Both error-log handlers get the same value, and it is stored in HasNotFatalErrorFlag
            // as given, so passing true marks the state as having no fatal error.
            ErrorLogHandler.Instance.HasNotFatalErrorFlag = fatalErrorFlag;
            TALVINIA.TCE.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.HasNotFatalErrorFlag = fatalErrorFlag;
        }

        /// <summary>
        /// Is save succeed or not by the flag of fatal error.
        /// </summary>
        /// <returns>The judging tag</returns>
        public static bool SaveSucceed()
        {
            // A save counts as successful only when both handlers report no fatal error, so a
            // fatal error flagged in either one makes this false.
            return ErrorLogHandler.Instance.HasNotFatalErrorFlag && TALVINIA.TCE.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.HasNotFatalErrorFlag;
        }

        #endregion
    }
}
