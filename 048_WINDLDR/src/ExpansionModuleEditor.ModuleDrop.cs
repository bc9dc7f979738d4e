/*
 * Handles mouse and button interaction on the expansion module configuration panels. It opens
 * right-click menus suited to the module kind and editor mode, moves or Ctrl-copies modules and
 * whole lines by drag and drop, draws a preview frame while dragging, and handles the remove,
 * change-type, configure and verify buttons. A drag starts in configurationPanel_OnModuleDrag,
 * which stores the source line and panel index in _dragLineIndex and _dragPanelIndex.
 * configurationPanel_OnModuleMove then updates the preview and marking, and
 * configurationPanel_OnModuleDrop reads those fields to finish the operation. Multi-line panel
 * rows are counted so that even rows map to module lines and odd rows are the multi-line positions
 * between them. Communication data in objFAS is read before an edit and written back after it
 * succeeds.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Data;


using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces;

using DevComponents.AdvTree;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : CommonClasses.LDRDocument
    {
        #region CONFIGURATION_PANEL_SEQ

        /// <summary>
        /// Left or right click first selects the clicked module and shows its parameters. A menu
        /// opens only for the right button, when isContextMenuIsVisible is clear and the pointer is
        /// over the selected module. Every other click clears isContextMenuIsVisible, so the flag
        /// only ever suppresses the single next right-click.
        /// </summary>
        protected virtual void configurationPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Events from other controls are ignored, and the casts below depend on this check.
            if (!(sender is ConfigurationPanel)){ return; }
            ConfigurationPanel clickedPanel = (ConfigurationPanel)sender;
            // Maps the panel's row on the multi-line panel to a module line index. NON_SELECTED
            // means the panel is not a module line, so nothing happens.
            int lineIndex = ConversionFromRowNumToModuleLine(GetConfigurationPanelRow((ConfigurationPanel)clickedPanel));
            if (lineIndex == NON_SELECTED){ return; }
            int selectedPanelIndex = configurationPanel[lineIndex].GetModuleSelectIndex();
            selectedSlot = -1;
            ShowParameterDataForSelectedModule(lineIndex, selectedPanelIndex);
            if (e.Button == MouseButtons.Right
                && !isContextMenuIsVisible
                && configurationPanel[lineIndex].IsMouseOverForSelectModule(Cursor.Position, selectedPanelIndex))
            {
                // ContextMenu.Show positions the menu relative to the control it is given, so the
                // screen cursor is converted to this panel's client coordinates.
                Point relativePoint = configurationPanel[lineIndex].PointToClient(Cursor.Position);
                // An empty tag name means the selected entry holds no module. Only Change Module
                // Type, in editing mode, and Property are offered then.
                if (string.IsNullOrEmpty(configurationPanel[lineIndex].GetTagName(selectedPanelIndex)))
                {
                    ContextMenu cMenu = InitializeModuleContextMenu();
                    cMenu.MenuItems[0].Visible = false; // Cut menu
                    cMenu.MenuItems[1].Visible = false; // Copy menu
                    cMenu.MenuItems[2].Visible = false; // Paste menu
                    cMenu.MenuItems[3].Visible = false; // Duplicate Menu
                    cMenu.MenuItems[4].Visible = false; // Delete menu
                    cMenu.MenuItems[5].Visible = (MainController.mainForm.EditorMode == EnumEditorMode.EDITING); // Change Module Type menu
                    cMenu.MenuItems[6].Visible = true; // Property menu
                    cMenu.Show((Control)configurationPanel[lineIndex], new Point(relativePoint.X, relativePoint.Y), LeftRightAlignment.Right);
                }
                else
                {
                    // Panel indices and indices into listOfConfiguredModules are separate
                    // numberings, so the panel index is converted before the module list is
                    // indexed.
                    int moduleIndex = ConvertPanelIndexToModuleIndex(lineIndex, selectedPanelIndex);
                    ContextMenu cMenu = InitializeModuleContextMenu();
                    // For analog, digital and PID modules the flag is set while the menu is still
                    // shown. The next right-click then takes the final else branch, which only
                    // clears the flag and opens no menu.
                    if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6AAnalogIOModule
                        || listOfConfiguredModules[lineIndex][moduleIndex] is FC6ADigitalModule
                        || listOfConfiguredModules[lineIndex][moduleIndex] is FC6APIDModule)
                    {
                        // Although Change Module Type menu is existence but it is not allowed
                        // because these type modules are difference model each other though they look similar    
                        // So only display
                        isContextMenuIsVisible = true;
                    }
                    // The CPU module uses its own menu and returns here, so the editor-mode
                    // handling at the end of this method does not apply to it. Its first three
                    // items are hidden outside editing mode instead.
                    if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6ACPUModule)
                    {
                        ContextMenu fc6aCPUModuleMenu = InitializeCPUContextMenu();
                        if (MainController.mainForm.EditorMode != EnumEditorMode.EDITING)
                        {
                            fc6aCPUModuleMenu.MenuItems[0].Visible = false;
                            fc6aCPUModuleMenu.MenuItems[1].Visible = false;
                            fc6aCPUModuleMenu.MenuItems[2].Visible = false;
                        }
                        fc6aCPUModuleMenu.Show((Control)configurationPanel[lineIndex], new Point(relativePoint.X, relativePoint.Y), LeftRightAlignment.Right);
                        return;
                    }
                    else if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6AHMIModule)
                    {
                        cMenu.MenuItems[2].Visible = false; // Paste menu
                        cMenu.MenuItems[4].Visible = false; // Module Unregister Menu
                        cMenu.MenuItems[5].Visible = false; // Module Register Menu
                    }
                    else if (lineIndex > 0 && listOfConfiguredModules[lineIndex][moduleIndex] is FC6ADigitalModule)
                    {
                        cMenu.MenuItems[3].Enabled = false;
                    }
                    else if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6ABoosterModule)
                    {
                        cMenu.MenuItems[0].Visible = false; // Cut menu
                        cMenu.MenuItems[2].Visible = false; // Paste menu
                        cMenu.MenuItems[3].Visible = false; // Duplicate Menu
                        cMenu.MenuItems[4].Visible = false; // Module Unregister Menu
                        cMenu.MenuItems[5].Visible = false; // Module Register Menu
                        cMenu.MenuItems[6].Visible = true; // Property menu
                    }
                    else if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6ACommunicationModule)
                    {
                        cMenu.MenuItems[0].Visible = true; // Cut menu
                        cMenu.MenuItems[2].Visible = true; // Paste menu
                        cMenu.MenuItems[3].Visible = true; // Duplicate Menu
                        cMenu.MenuItems[4].Visible = true; // Module Unregister Menu
                        cMenu.MenuItems[5].Visible = true; // Module Register Menu
                        cMenu.MenuItems[6].Visible = true; // Property menu
                    }
                    else if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6AConnectionModule)
                    {
                        cMenu.MenuItems[0].Visible = false; // Cut menu
                        cMenu.MenuItems[2].Visible = false; // Paste menu
                        cMenu.MenuItems[3].Visible = true; // Duplicate Menu
                        cMenu.MenuItems[4].Visible = false; // Module Unregister Menu
                        cMenu.MenuItems[5].Visible = false; // Module Register Menu
                        cMenu.MenuItems[6].Visible = true; // Property menu
                    }
                    else if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6ACartridgeBaseModule)
                    {
                        cMenu.MenuItems[0].Visible = false; // Cut menu
                        cMenu.MenuItems[2].Visible = false; // Paste menu
                        cMenu.MenuItems[3].Visible = false; // Duplicate Menu
                        cMenu.MenuItems[4].Visible = false; // Module Unregister Menu
                        cMenu.MenuItems[5].Visible = false; // Module Register Menu
                        cMenu.MenuItems[6].Visible = true; // Property menu
                    }
                    else if (listOfConfiguredModules[lineIndex][moduleIndex] is FC6ASafetyRelayModule)
                    {
                        cMenu.MenuItems[0].Visible = false; // Cut menu
                        cMenu.MenuItems[2].Visible = true; // Paste menu
                        cMenu.MenuItems[3].Visible = false; // Duplicate Menu
                        cMenu.MenuItems[4].Visible = true; // Module Unregister Menu
                        cMenu.MenuItems[5].Visible = true; // Module Register Menu
                        cMenu.MenuItems[6].Visible = true; // Property menu
                    }

                    // Outside editing mode, items 0 to 5 are hidden whatever the module branch set
                    // above. Item 6 keeps the visibility a branch gave it.
                    if (MainController.mainForm.EditorMode != EnumEditorMode.EDITING)
                    {
                        cMenu.MenuItems[0].Visible = false; // Cut menu
                        cMenu.MenuItems[1].Visible = false; // Copy menu
                        cMenu.MenuItems[2].Visible = false; // Paste menu
                        cMenu.MenuItems[3].Visible = false; // Duplicate Menu
                        cMenu.MenuItems[4].Visible = false; // Module Unregister Menu
                        cMenu.MenuItems[5].Visible = false; // Module Register Menu
                        cMenu.Show((Control)configurationPanel[lineIndex], new Point(relativePoint.X, relativePoint.Y), LeftRightAlignment.Right);
                    }
                    else
                    {
                        cMenu.Show((Control)configurationPanel[lineIndex], new Point(relativePoint.X, relativePoint.Y), LeftRightAlignment.Right);
                    }
                }
            }
            else
            {
                // Reached for a left click, a flagged menu, or a pointer that is off the selected
                // module.
                isContextMenuIsVisible = false;
            }
        }
        #endregion

        #region MODCONF_DRAG_AND_DROP_FUNCTION

        /// <summary>
        /// Both drag fields are reset first. If the sender is not a mapped module line or no panel
        /// index was given, _dragLineIndex stays NON_SELECTED and the drop handler returns early.
        /// </summary>
        protected void configurationPanel_OnModuleDrag(object sender, MouseEventArgs e, int dragPanelIndex)
        {
            _dragLineIndex = NON_SELECTED;
            _dragPanelIndex = ConfigurationPanel.NON_SELECT_INDEX;

            if (sender is ConfigurationPanel)
            {
                int row = ConversionFromRowNumToModuleLine(GetConfigurationPanelRow((ConfigurationPanel)sender));
                if (row != NON_SELECTED && dragPanelIndex != ConfigurationPanel.NON_SELECT_INDEX)
                {
                    _dragLineIndex = row;
                    _dragPanelIndex = dragPanelIndex;
                }
            }
        }
        /// <summary>
        /// Resolves the drop line and index from the pointer and rejects master modules dropped off
        /// the CPU line. It then tries the change on a cloned module list and validates it. Only
        /// after that does it perform the real slave-line move or copy, or the module copy and
        /// remove, and refresh the display and selection.
        /// </summary>
        protected void configurationPanel_OnModuleDrop(object sender, MouseEventArgs e, bool isPressCtrlKey, int dragIndex, int dropIndex)
        {
            // The preview frame is cleared on every drop, including drops rejected below.
            DisplayDropModuleFrame(-1, string.Empty);

            if (!(sender is ConfigurationPanel)) { return; }

            int mouseMultiLinePanelRow = GetMultiLinePanelRow(Cursor.Position);
            if (mouseMultiLinePanelRow == -1)
            {
                return;
            }
            // Odd rows, the positions between lines, are rounded up to the next even row, so row 3
            // targets the line at row 4 and row 4 stays 4.
            int dropLineIndex = ConversionFromRowNumToModuleLine(mouseMultiLinePanelRow % 2 == 0 ? mouseMultiLinePanelRow : (mouseMultiLinePanelRow + 1));
            if (dropLineIndex == NON_SELECTED)
            {
                return;
            }

            if (_dragLineIndex == NON_SELECTED)
            {
                return;
            }

            // When the panel reported no drop index on a line row, every panel is tested in order.
            // A module under the pointer wins; otherwise a pointer in a panel's add area maps to
            // its last module, so a panel with 4 modules gives index 3.
            if (dropIndex == ConfigurationPanel.NON_SELECT_INDEX && mouseMultiLinePanelRow % 2 == 0)
            {
                Point dragPoint = Cursor.Position;
                foreach (ConfigurationPanel panel in configurationPanel)
                {
                    dropIndex = panel.GetModuleIndexForMousePointer(dragPoint);
                    if (dropIndex != ConfigurationPanel.NON_SELECT_INDEX)
                    {
                        break;
                    }

                    // When Dropping the moudle in the CPU to the right of a rack is last, it is displayed in the middle of a rack.
                    // Then new module be added in right rack though module is dropped in last module.
                    // Because "dragPoint" is not display in moudle frame.
                    // Then if not display in moudle frame, check module add area.
                    // Because when dropping the module on the module add area, it is last position of module.
                    if (panel.IsPresentInModuleAddArea(dragPoint) && panel.GetModuleNum() > 0)
                    {
                        // The add area counts only when the panel already holds modules, so
                        // GetModuleNum() - 1 is never below zero here.
                        dropIndex = panel.GetModuleNum() - 1;  // Last Module Index
                        break;
                    }
                }
                if (dropIndex == -1)
                {
                    return;
                }
            }

            // Stored before the edit so that a changed master module index can force a multi-line
            // panel redraw afterwards.
            int expansionModuleIndex = fc6aExpansionModulesInfo.GetExpansionMasterModuleIndex();
            // An expansion master module may only be dropped onto the CPU line. Any other target
            // aborts with no change.
            if (FC6AExpansionModulesInfo.IsExpansionMasterModule(configurationPanel[_dragLineIndex].GetTagName(dragIndex)))
            {
                if (dropLineIndex != ConfPanelLineCPU)
                {
                    return;
                }
            }

            configurationPanel[_dragLineIndex].GetModuleName(dragIndex);
            int startPanelIndexForEmptySlot = GetStartPanelIndexToInsert(dropLineIndex);
            bool dragSuccess = false;
            int selectedPanelIndex = dropIndex;
            bool isRemoveSelection = false;
            // Reapplies the current selection on the drop line, clamped to the last panel when
            // dropLineIndex is past the array end. It also clears both drag fields so a later drop
            // cannot reuse this drag's source.
            Action restoreSelection = () =>
            {
                int targetLine = dropLineIndex;
                if (dropLineIndex >= configurationPanel.Length)
                {
                    targetLine = configurationPanel.Length - 1;
                }
                configurationPanel[targetLine].SetSelectModule(configurationPanel[targetLine].GetModuleSelectIndex());
                _dragLineIndex = NON_SELECTED;
                _dragPanelIndex = ConfigurationPanel.NON_SELECT_INDEX;
            };

            // The move is first tried on the list. MoveOrCopyListOfConfiguredModules applies it
            // and CheckListOfConfiguredModules validates it, with message boxes enabled.
            // RestoreListOfConfiguredModules is called on both failure paths and on success,
            // before the real edit below.
            ClonelistOfConfiguredModules();
            int dragModuleListIndex = ConvertPanelIndexToModuleIndex(_dragLineIndex, dragIndex);
            int selectedModuleListIndex = ConvertPanelIndexToModuleIndex(dropLineIndex, dropIndex);
            IFC6AExpansionModule dragTarget = listOfConfiguredModules[_dragLineIndex][dragModuleListIndex];
            string dragTargetName = dragTarget.FC6AExpansionModuleType;

            string selectedTargetModuleName = string.Empty;
            IFC6AExpansionModule selectedModule = null;
            bool selectResult = false;
            // A drop target is recorded only when the drop index names a panel entry with a module
            // name. Otherwise selectedModule stays null and selectResult stays false.
            if ((dropIndex != NON_SELECTED)
                && (configurationPanel[dropLineIndex].GetModuleName(dropIndex) != string.Empty))
            {
                selectedModule = listOfConfiguredModules[dropLineIndex][selectedModuleListIndex];
                selectedTargetModuleName = listOfConfiguredModules[dropLineIndex][selectedModuleListIndex].FC6AExpansionModuleType;
                selectResult = true;
            }

            bool isMultiLineDrag = false;
            // An odd row means the pointer is on a multi-line position, not on a line.
            if (mouseMultiLinePanelRow % 2 != 0)
            {
                // Multi-line module
                isMultiLineDrag = true;
            }

            string resultErrMsg;
            if (!MoveOrCopyListOfConfiguredModules(dragTargetName
                                                  , _dragLineIndex
                                                  , dragModuleListIndex
                                                  , dragTarget
                                                  , selectedTargetModuleName
                                                  , dropLineIndex
                                                  , selectedModuleListIndex
                                                  , selectedModule
                                                  , selectResult
                                                  , isPressCtrlKey
                                                  , isMultiLineDrag
                                                  , out resultErrMsg))
            {
                RestoreListOfConfiguredModules();
                restoreSelection();
                return;
            }

            if (!CheckListOfConfiguredModules(ENABLE_SHOW_MSG_BOX, out resultErrMsg))
            {
                RestoreListOfConfiguredModules();
                restoreSelection();
                return;
            }
            RestoreListOfConfiguredModules();

            // The ladder's Modbus communication data is read into objFAS before editing. It is
            // written back at the end only when the drag succeeds.
            objFAS.CommunicationModuleGetFromFAS(((CommonInterfaces.IProgramEditor)ladder).GetModbusInfo());

            // Expansion slave modules move whole lines. A Ctrl-drop onto another line inserts new
            // slave configuration data at the drop line and clears the selection. A plain drop
            // reorders the lines, and a drop onto the same line does nothing.
            if (FC6AExpansionModulesInfo.IsExpansionSlaveModule(dragTargetName))
            {
                if (_dragLineIndex != dropLineIndex)
                {
                    if (isPressCtrlKey)
                    {
                        AddInsertSlaveModuleConfigData(dropLineIndex, false, dragTargetName);
                        dragSuccess = true;
                        isRemoveSelection = true;
                    }
                    else
                    {
                        // Shifts lineVisible flags so each flag stays with its line. The target is
                        // one less when dropping below, because removing the dragged line moves
                        // later lines up. For example, with flags A B C D E, a drag from 1 to drop
                        // 3 gives target 2. The first loop yields A C D E E, the second yields A C
                        // D D E, and storing B gives A C B D E.
                        bool lineVisibleBak = configurationPanel[_dragLineIndex].lineVisible;

                        int toConfPanelLine;
                        if (dropLineIndex < _dragLineIndex)
                        {
                            toConfPanelLine = dropLineIndex;
                        }
                        else
                        {
                            toConfPanelLine = dropLineIndex - 1;
                        }
                        for (int confPanelLine = _dragLineIndex; confPanelLine < configurationPanel.Length - 1; confPanelLine++)
                        {
                            configurationPanel[confPanelLine].lineVisible = configurationPanel[confPanelLine + 1].lineVisible;
                        }
                        for (int confPanelLine = configurationPanel.Length - 1 - 1; confPanelLine >= toConfPanelLine; confPanelLine--)
                        {
                            configurationPanel[confPanelLine + 1].lineVisible = configurationPanel[confPanelLine].lineVisible;
                        }
                        configurationPanel[toConfPanelLine].lineVisible = lineVisibleBak;

                        // After a line move, the selection goes to the connection module column of
                        // the moved line.
                        selectedPanelIndex = CONNECTION_MODULE_COLUMNINDEX;
                        dragSuccess = true;
                    }
                }
            }
            else
            {
                // Falls back to the panel index recorded when the drag began when the panel passed
                // none.
                if (dragIndex == ConfigurationPanel.NON_SELECT_INDEX)
                {
                    dragIndex = _dragPanelIndex;
                }

                // A module dropped onto its own position only has its highlight restored.
                if ((_dragLineIndex == dropLineIndex) && (dragIndex == dropIndex))
                {
                    restoreSelection(); // Highlight panel
                    return;
                }

                bool requireShift = false;

                // Ctrl copies the module; otherwise the module is moved by copying it to the
                // target and then removing the source.
                if (isPressCtrlKey)
                {
                    ModuleCopyForDragDrop(dragTarget, _dragLineIndex, dropLineIndex, dragIndex, dropIndex, true, out dragSuccess, out selectedPanelIndex, out requireShift);
                }
                else
                {
                    try
                    {
                        // The flag is set for the whole copy and remove, and the finally block
                        // clears it even if either call throws.
                        objFAS.IsPendingReflectionToFAS = true;
                        ModuleCopyForDragDrop(dragTarget, _dragLineIndex, dropLineIndex, dragIndex, dropIndex, false, out dragSuccess, out selectedPanelIndex, out requireShift);
                        if (dragSuccess)
                        {
                            // When no shift is needed and the copy lands left of the source on the
                            // same line, the source has moved two panel indices right. For
                            // example, a drag from index 6 to drop 2 removes index 8.
                            int removeIndex = dragIndex;
                            if (requireShift == false && _dragLineIndex == dropLineIndex)
                            {
                                if (dropIndex < dragIndex)
                                {
                                    removeIndex += 2;
                                }
                            }
                            ModuleRemoveForDragDrop(_dragLineIndex, removeIndex, requireShift);
                            // A copy placed right of the source on the same line moves two indices
                            // left once the source is removed. For example, a drag from 2 to 6
                            // that reported index 6 selects index 4.
                            selectedPanelIndex = _dragLineIndex == dropLineIndex && dropIndex > dragIndex ? selectedPanelIndex - 2 : selectedPanelIndex;
                        }
                    }
                    finally
                    {
                        objFAS.IsPendingReflectionToFAS = false;
                    }
                }
            }

            if (dragSuccess)
            {
                objFAS.CommunicationModuleSetToFAS(((CommonInterfaces.IProgramEditor)ladder).GetModbusInfo());
                SetIsModifiedForExpansionModuleEditor();
                // A Ctrl-copied slave line redraws with -1 and leaves nothing selected. Otherwise
                // the drop line is redrawn, and the source line too when it differs.
                if (isRemoveSelection)
                {
                    UpdateModuleConfigurationDisplay(-1);
                }
                else
                {
                    UpdateModuleConfigurationDisplay(dropLineIndex);
                    if (_dragLineIndex != dropLineIndex)
                    {
                        UpdateModuleConfigurationDisplay(_dragLineIndex);
                    }
                }

                if (expansionModuleIndex != fc6aExpansionModulesInfo.GetExpansionMasterModuleIndex())
                {
                    //Force Redraw multiline panel
                    _multipleLinesPanel.Invalidate();
                }

                // The selection goes to dropLineIndex, or to one line earlier when the drop line
                // is after the drag line. This matches the line shift used for slave-line moves.
                int selectedLine;
                if (dropLineIndex <= _dragLineIndex)
                {
                    selectedLine = dropLineIndex;
                }
                else
                {
                    selectedLine = dropLineIndex - 1;
                }
                ShowParameterDataForSelectedModule(selectedLine, selectedPanelIndex);
                SetConfigurationPanelSelected(selectedLine, selectedPanelIndex);
            }
            else
            {
                // A failed copy or move puts the list back and rehighlights the current module,
                // leaving the display unchanged.
                RestoreListOfConfiguredModules();
                restoreSelection(); // Highlight panel
            }
        }

        /// <summary>
        /// Runs while a module is dragged. It keeps the preview frame in step with the pointer and
        /// marks the module under the pointer on the target panel. Pointers outside the panels or
        /// on odd, between-line rows clear the frame.
        /// </summary>
        protected void configurationPanel_OnModuleMove(object sender, MouseEventArgs e)
        {
            int mouseMultiLinePanelRow = GetMultiLinePanelRow(Cursor.Position);
            if (mouseMultiLinePanelRow == -1 || mouseMultiLinePanelRow % 2 == 1)
            {
                // The mouse pointer in the out of range of DummyPanel or Multi-LinePanel
                // If module name be nothing.
                DisplayDropModuleFrame(mouseMultiLinePanelRow, string.Empty);
                return;
            }

            if (mouseMultiLinePanelRow != 0)
            {
                // Even rows are halved to a panel index, so row 4 uses configurationPanel[2].
                mouseMultiLinePanelRow /= 2;
            }
            ConfigurationPanel dragPanel = (ConfigurationPanel)sender;
            DisplayDropModuleFrame(mouseMultiLinePanelRow, dragPanel.GetTagName(dragPanel.GetModuleSelectIndex()));

            // The panel the drag started from gets no marking.
            if (configurationPanel[mouseMultiLinePanelRow].Equals(dragPanel))
            {
                return;
            }
            configurationPanel[mouseMultiLinePanelRow].SetMarkingModule(configurationPanel[mouseMultiLinePanelRow].GetModuleIndexForMousePointer(Cursor.Position));
        }

        /// <summary>
        /// Draws a preview frame just right of a row's last module. No frame is drawn for HMI,
        /// cartridge base, expansion slave or master modules, for rows outside the panels, or when
        /// the pointer is left of the last module. panelEx4 is refreshed only when the frame
        /// actually changes, not on every mouse move.
        /// </summary>
        private void DisplayDropModuleFrame(int mouseRow, string moduleName)
        {
            if (mouseRow == -1
                || string.IsNullOrEmpty(moduleName)
                || FC6AExpansionModulesInfo.IsHMIModule(moduleName)
                || FC6AExpansionModulesInfo.IsCartridgeBaseModule(moduleName)
                || FC6AExpansionModulesInfo.IsExpansionSlaveModule(moduleName)
                || FC6AExpansionModulesInfo.IsExpansionMasterModule(moduleName))
            {
                if (dropModuleFrame.HasValue)
                {
                    dropModuleFrame = null;
                    panelEx4.Refresh();
                }
                return;
            }
            // Uses the row's last module. The pointer must be at or past its left edge, measured
            // in the panel's client coordinates.
            int affectedModuleIndex = configurationPanel[mouseRow].GetModuleNum() - 1;
            Point affectedLp = configurationPanel[mouseRow].GetLocationRelative(affectedModuleIndex);

            Point mouseRelativePosition = configurationPanel[mouseRow].PointToClient(Cursor.Position);
            if (mouseRelativePosition.X < affectedLp.X)
            {
                if (dropModuleFrame.HasValue)
                {
                    dropModuleFrame = null;
                    panelEx4.Refresh();
                }
                return;
            }

            // Adds the panel's Location to place the point in the coordinates of the panel's
            // parent. It then moves the point past the last module's width plus a 3-pixel gap.
            affectedLp.Offset(configurationPanel[mouseRow].Location);
            Size affectedModuleSize = configurationPanel[mouseRow].GetModuleSize(affectedModuleIndex);
            affectedLp.Offset(affectedModuleSize.Width + 3, 0);

            Image img = ExpansionModuleResources.GetModuleImageToDisplay(moduleName);

            if (img != null)
            {
                // Height comes from the full or small row height, chosen by lineVisible, and width
                // from the module image. Both are reduced by 3 and scaled by the zoom factor, so a
                // 60-pixel image at zoom 1.5 gives (57 * 1.5) = 85 after truncation.
                int affectedModuleHeight = 0;
                if (configurationPanel[mouseRow].lineVisible)
                {
                    affectedModuleHeight = rowHeight;
                }
                else
                {
                    affectedModuleHeight = rowSmallHeight;
                }
                Rectangle dropWillSlotRect = new Rectangle(
                    affectedLp.X,
                    affectedLp.Y,
                    (int)((float)(img.Width - 3) * WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor),
                    (int)((float)(affectedModuleHeight - 3) * WindLDROptionsData.LadderPreferences.ZoomFactorModConfEditor)
                    );
                // A null dropModuleFrame boxes to null and compares unequal, so the first frame is
                // always stored and drawn.
                if (!dropWillSlotRect.Equals(dropModuleFrame))
                {
                    dropModuleFrame = dropWillSlotRect;
                    panelEx4.Refresh();
                }
            }
        }
        #endregion

        #region MODCONF_EVENTS
        /// <summary>
        /// After a keyboard selection change, shows parameters for the panel's selected module.
        /// This happens only when no slot is selected and a multi-line row is selected whose row
        /// maps to a module line.
        /// </summary>
        protected void configurationPanel_OnChangeForSelectedModuleWithKey(object sender)
        {
            // in this context _mlp_selectRow == -1 equals configurationPanel select multiline module
            if ((selectedSlot == NON_SELECTED) && (_mlp_selectRow != NON_SELECTED))
            {
                int confPanelLine = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                if (confPanelLine != NON_SELECTED)
                {
                    ShowParameterDataForSelectedModule(confPanelLine, configurationPanel[confPanelLine].GetModuleSelectIndex());
                }
            }
        }

        private void btnRemoveModule_Click(object sender, EventArgs e)
        {
            DeleteSelection();
        }
        /// <summary>
        /// The new CPU type is parsed from the clicked menu item's text and written to objFAS. The
        /// CPU parameters and the CPU line are then redrawn.
        /// </summary>
        private void btnChangeCPUType_Click(object sender, EventArgs e)
        {
            int newCpuModuleType = FC6AExpansionModulesInfo.GetCPUModuleTypeFromString(((MenuItem)sender).Text);
            objFAS.WriteCPUModuleType(newCpuModuleType);
            ShowParameterDataForSelectedModule(ConversionFromRowNumToModuleLine(MULTILINEPANEL_CPUROW), GetCPUPanelIndex());
            UpdateModuleConfigurationDisplay(ConfPanelLineCPU);
        }

        private void btnChangeModuleType_Click(object sender, EventArgs e)
        {
            // A selected row that is not a module line ends the handler with no change.
            int selectedConfPanelLine = ConversionFromRowNumToModuleLine(_mlp_selectRow);
            if (selectedConfPanelLine == NON_SELECTED)
                return;
            int selectedPanelIndex = configurationPanel[selectedConfPanelLine].GetModuleSelectIndex();
            int selectedModuleListIndex = ConvertPanelIndexToModuleIndex(selectedConfPanelLine, selectedPanelIndex);
            // Finds the module kind by matching ModuleTypeNo against the menu text. If no row
            // matches, moduleType stays empty and the final else branch treats the module as
            // digital.
            DataRow[] rows = this.FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + ((MenuItem)sender).Text + "'");
            string moduleType = string.Empty;
            if (rows.Length != 0)
                moduleType = ((FC6AExpansionModuleList.ModuleRow)rows[0]).ModuleType;

            // The temporary node carries the chosen type name and module kind into the Replace
            // methods.
            Node tmpNode = new Node();
            tmpNode.Name = ((MenuItem)sender).Text;
            tmpNode.Tag = moduleType;

            objFAS.CommunicationModuleGetFromFAS(((CommonInterfaces.IProgramEditor)ladder).GetModbusInfo());

            // A zero-filled 128-byte register block is created. Byte 0 receives the expansion
            // module type code for every kind, and digital modules also set byte 4.
            byte[] configRegs = new byte[128];
            if (moduleType == AnalogIOModule)
            {
                FC6AExpansionModuleType etype = FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(tmpNode.Name);
                configRegs[0] = Convert.ToByte(etype);
                ReplaceWithAnalogModuleConfigData(selectedConfPanelLine, selectedModuleListIndex, tmpNode, configRegs);
            }
            else if (moduleType == CommunicationModule)
            {
                configRegs[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForCommunicationModule(tmpNode.Name));
                ReplaceWithCommunicationModuleConfigData(selectedConfPanelLine, selectedModuleListIndex, tmpNode, configRegs, null, null);
            }
            else if (moduleType == SafetyRelayModule)
            {
                configRegs[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForSafetyRelayModule(tmpNode.Name));
                ReplaceWithSafetyRelayModuleConfigData(selectedConfPanelLine, selectedModuleListIndex, tmpNode, configRegs);
            }
            else
            {
                configRegs[0] = Convert.ToByte(FC6AExpansionModulesInfo.GetExpansionModuleTypeForDigitalModule(tmpNode.Name));
                configRegs[4] = Convert.ToByte(FC6AExpansionModulesInfo.GetDigitalModuleTypeData(tmpNode.Name));
                ReplaceWithDigitalModuleConfigData(selectedConfPanelLine, selectedModuleListIndex, tmpNode, configRegs);
            }

            // Writes communication data back after the replace; it was read from the ladder just
            // before.
            objFAS.CommunicationModuleSetToFAS(((CommonInterfaces.IProgramEditor)ladder).GetModbusInfo());

            UpdateModuleConfigurationDisplay(selectedConfPanelLine);

            // Reselects the same panel index, so the replaced module stays selected and its new
            // parameters are shown.
            configurationPanel[selectedConfPanelLine].SetSelectModule(selectedPanelIndex);
            ShowParameterDataForSelectedModule(selectedConfPanelLine, selectedPanelIndex);

            SetIsModifiedForExpansionModuleEditor();
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            ShowConfigurationDialog();
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure with one error message
        /// box. Success shows nothing.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            bool boosterModuleSupport = FC6AExpansionModulesInfo.IsBoosterModuleSupportedForCurrentPLC();

            int allowableCurrent = 0;
            int totalCurrentB12 = 0;
            int allowableCurrent_5V = 0;
            int totalCurrent_5V = 0;
            // CalculateConsumableCurrent fills all four values through its ref parameters. Only
            // the two allowable values are compared here.
            CalculateConsumableCurrent(ref allowableCurrent, ref totalCurrentB12, ref allowableCurrent_5V, ref totalCurrent_5V);
            if (allowableCurrent < allowableCurrent_5V)
            {
                MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_12", "The total current (5V) of configured modules exceeds the allowable current for 5V."),
                        MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            bool hmiModuleSupport = FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC();
            // A non-empty module type in entry 0 of the CPU line counts as a connected HMI module.
            // It is rejected when the current PLC does not support HMI modules.
            if (listOfConfiguredModules[ConfPanelLineCPU][0].FC6AExpansionModuleType != string.Empty
                && hmiModuleSupport == false)
            {
                MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_10", "HMI module cannot be connected to the selected CPU module."),
                        MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Checks each module line in turn. The first line that breaks a rule ends
            // verification.
            for (int i = 0; i < _mlp_moduleLineNum; i++)
            {
                // An expansion interface module on any line is an error when booster modules are
                // unsupported for the current PLC.
                if (boosterModuleSupport == false && fc6aExpansionModulesInfo.GetExpansionInterfaceModuleIndex(i) >= 0)
                {
                    MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_11", "No expansion modules can be connected to the selected CPU module."),
                        MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A line holding modules on a PLC whose limit without a booster is zero is
                // rejected.
                if ((fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(i) == 0 && fc6aExpansionModulesInfo.GetModuleCount(i) > 0))
                {
                    MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_11", "No expansion modules can be connected to the selected CPU module."),
                        MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A result of -1 reports the limit without a booster. The cut-down brick and book
                // types get a shorter message. A result of -2 reports the limit to the right of
                // the expansion interface module, using the fixed count 8.
                int maximumNumberWithoutBooster = CheckLimitedNumber(i);
                if (maximumNumberWithoutBooster == -1)
                {
                    if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                    {
                        MessageBox.Show(string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_081100_16", "The maximum number of expansion modules is {0}."), fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(i)), MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_14", "The maximum number of expansion modules can be connected without Expansion Interface Module is {0}.  To connect more than {0} expansion modules, add Expansion Interface Module"), fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(i)), MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                if (maximumNumberWithoutBooster == -2)
                {
                    MessageBox.Show(string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_13", "The maximum number of expansion modules that can be connected to the right side of Expansion Interface Module is {0}."), 8), MsgBoxTitleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        #endregion
    }
}
