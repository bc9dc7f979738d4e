/*
 * Builds and updates the PLC-related menus and the status bar of the main form, which is a
 * DotNetBar status bar. LoadPLCList fills the PLC selection drop-down from the PLC list. Each
 * model is kept only if the application ini marks it as supported for the invoking application,
 * and old models go into a nested group. SetPLCInfoStatusBar later reads that same drop-down to
 * move the check mark to the current PLC, to enable or disable the model entries, and to show or
 * hide status bar items for the editor mode. The lookups by name depend on each entry's Name being
 * the internal PLC name while its Text may be a display name, so LoadPLCList must run before the
 * other methods find anything.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WINDLDR
{
    /// <summary>
    /// ToolBarService relate functionality
    /// </summary>
    public partial class ToolBarService
    {
        /// <summary>
        /// Creates bookmarks to the jump to menu in context and tool bar menu
        /// </summary>
        public void AddDefaultbookmarkListforJumpTo()
        {
            // The Keys converter parses shortcut strings such as "Shift+D3" into key values. These
            // are then cast to the DotNetBar shortcut enum.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));
            for (int i = 0; i < 10; i++)
            {
                // The loop makes ten entries, indexes 0 through 9. For example, i = 3 gives the
                // name "btnJumpToBookmark3", the text "& Bookmark 3" and the shortcut Shift+D3.
                ButtonItem item = new ButtonItem("btnJumpToBookmark" + i.ToString(), "& Bookmark " + i.ToString());
                // The bookmark index is stored as the id part of the tag, so an entry carries its
                // own number rather than relying on its position in the menu.
                item.Tag = GlobalFunctions.SetTextPart(item.Tag.ToString(), i.ToString(), TextPart.id);
                String mnuShortCut = "Shift+D" + i.ToString();
                // The conversion goes string, then Keys, then eShortcut, so the string must be a
                // key name the Keys converter accepts.
                item.Shortcuts.Add((eShortcut)converter.ConvertFromInvariantString(mnuShortCut));
                item.Click += JumptoBookmark_OnClick;
                mainForm.ButtonJumpToBookmark.SubItems.Add(item);
                // A clone of each entry goes into the context menu under the sub-menu keyed "Jump
                // to the Bookmarks". That key must already exist in the context menu, or the
                // indexer finds no parent.
                mainForm.MainContextMenu.SubItems["Jump to the Bookmarks"].SubItems.Add(item.Clone() as ButtonItem);
            }
        }

        /// <summary>
        /// Sets or clears the check mark on the selection entry whose Name is plcName. Names found
        /// in neither the top level nor the old-model group are silently ignored, because the
        /// lookup then returns an empty list.
        /// </summary>
        public void SetCheckedForButtonItemPLCType(String plcName, Boolean checkedFlag)
        {
            this.GetButtonItemFromPLCName(plcName).ForEach((ButtonItem btnItem) =>
            {
                btnItem.Checked = checkedFlag;
            });
        }

        /// <summary>
        /// Enables or disables the selection entry with this internal name. As with the check mark,
        /// a name that isn't found changes nothing.
        /// </summary>
        protected void SetEnabledForButtonItemPLCType(String plcName, Boolean enabledFlag)
        {
            this.GetButtonItemFromPLCName(plcName).ForEach((ButtonItem btnItem) =>
            {
                btnItem.Enabled = enabledFlag;
            });
        }

        /// <summary>
        /// Returns a list with zero or one entry, so callers can iterate without checking for null.
        /// The top level of the drop-down is searched first, then the old-model group one level
        /// down. Matching is on the item Name, which is the internal PLC name and not the display
        /// text.
        /// </summary>
        protected internal List<ButtonItem> GetButtonItemFromPLCName(String plcName)
        {
            var result = new List<ButtonItem>();
            var itemPLCSelection = this.mainForm.MainStatusBar.Items[PLCSelectionMain];
            // A model is placed either at the top level or inside the old-model group, never in
            // both, so the first match found is the only one.
            if (itemPLCSelection.SubItems.Contains(plcName))
            {
                result.Add(itemPLCSelection.SubItems[plcName] as ButtonItem);
            }
            else if (itemPLCSelection.SubItems.Contains(PLCObsoluteType) && itemPLCSelection.SubItems[PLCObsoluteType].SubItems.Contains(plcName))
            {
                // The old-model group is only created when at least one supported old model
                // exists, so the Contains check above guards this nested lookup.
                result.Add(itemPLCSelection.SubItems[PLCObsoluteType].SubItems[plcName] as ButtonItem);
            }
            // An empty list means plcName is not listed in the drop-down at all.
            return result;
        }

        /// <summary>
        /// Matches each entry's Name against PLCName, so only entries whose
        /// Name equals a PLCName are returned. Old models come after current ones.
        /// </summary>
        protected internal List<String> GetPLCListFromPLCSelectionMenu()
        {
            // Names are collected in menu order: top-level entries first, then the contents of the
            // old-model group.
            List<String> resultList = new List<string>();
            // The PLC list is copied to a List so that Exists can be used for each menu entry. The
            // cost is linear in the list size for each entry.
            var listPLCInfoList = this.plcList.PLCInfo.ToList();

            var itemPLCSelection = this.mainForm.MainStatusBar.Items[PLCSelectionMain];
            // This top-level pass also visits the old-model group and the PLC Selection entry;
            // they are kept only if their name equals some PLCName.
            for (int i = 0; i < itemPLCSelection.SubItems.Count; i++)
            {
                var plcName = (itemPLCSelection.SubItems[i] as ButtonItem).Name;
                if (listPLCInfoList.Exists((PLCListPLCInfo item) => { return item.PLCName == plcName; }))
                {
                    resultList.Add(plcName);
                }
            }

            // The second pass is needed because the top-level pass only sees the old-model group
            // entry itself, not the models inside it.
            if (itemPLCSelection.SubItems.Contains(PLCObsoluteType))
            {
                var obsoleteTypesPLCSelection = itemPLCSelection.SubItems[PLCObsoluteType];
                for (int j = 0; j < obsoleteTypesPLCSelection.SubItems.Count; j++)
                {
                    // Each child of the old-model group is a model entry created by LoadPLCList,
                    // so its Name is a PLC name.
                    var plcName = (obsoleteTypesPLCSelection.SubItems[j] as ButtonItem).Name;
                    if (listPLCInfoList.Exists((PLCListPLCInfo item) => { return item.PLCName == plcName; }))
                    {
                        resultList.Add(plcName);
                    }
                }
            }
            // The result can be empty if the drop-down has not been loaded yet. Callers then
            // simply enable or disable nothing.
            return resultList;
        }

        /// <summary>
        /// Updates the information in the PLC information status bar
        /// </summary>
        public void SetPLCInfoStatusBar(EnumEditorMode applicationEditorMode)
        {
            // The status bar text still shows the previously selected PLC, possibly as a display
            // name. It is read before being overwritten so that the old entry's check can be
            // cleared.
            String selectedPLC = this.mainForm.MainStatusBar.Items[PLCSelectionMain].Text;
            String strModeName = applicationEditorMode.ToString();

            // Any mode not listed here keeps the enum's own name as its label text.
            switch (applicationEditorMode)
            {
                case EnumEditorMode.Edit:
                    strModeName = this.xmlResourceManager.GetMLString("EDIT_0");
                    break;
                case EnumEditorMode.Monitor:
                    strModeName = this.xmlResourceManager.GetMLString("MONITOR_0");
                    break;
                case EnumEditorMode.OnlineEdit:
                    strModeName = xmlResourceManager.GetMLString("IDS_ONLINE_EDIT");
                    break;
                case EnumEditorMode.Simulation:
                    strModeName = this.xmlResourceManager.GetMLString("SIMULATION_0");
                    break;
            }

            // uncheck, configure, set text and checked the current plc
            if (selectedPLC == PLCNames.GetDifferentDisplayNames("FT2A Touch"))
            {
                // Two models show a display name that differs from their internal name. The text
                // is mapped back here because entries are looked up by internal Name, and without
                // this step the old entry would stay checked.
                selectedPLC = "FT2A Touch";
            }
            else if (selectedPLC == PLCNames.GetDifferentDisplayNames("FT1J"))
            {
                selectedPLC = "FT1J";
            }
            // Clearing first and checking afterwards leaves exactly one model checked, even when
            // the current PLC has changed since the last call.
            SetCheckedForButtonItemPLCType(selectedPLC, false);
            // The caption is set to the internal name and then replaced by the display name for
            // the two models that have one. LoadPLCList does the same conversion.
            mainForm.MainStatusBar.Items[PLCSelectionMain].Text = GlobalFunctions.CurrentPLC;
            if (mainForm.MainStatusBar.Items[PLCSelectionMain].Text == "FT2A Touch")
            {
                mainForm.MainStatusBar.Items[PLCSelectionMain].Text = PLCNames.GetDifferentDisplayNames("FT2A Touch");
            }
            else if (mainForm.MainStatusBar.Items[PLCSelectionMain].Text == "FT1J")
            {
                mainForm.MainStatusBar.Items[PLCSelectionMain].Text = PLCNames.GetDifferentDisplayNames("FT1J");
            }

            // The check goes to the current PLC by its internal name, so no display-name
            // conversion is needed here.
            SetCheckedForButtonItemPLCType(GlobalFunctions.CurrentPLC, true);
            // This keeps the Ladder/FBD check marks under each model in step with the current
            // program type.
            this.ChangeProgrammingModeOption(GlobalFunctions.ProgramType);


            // The selection dialog entry is re-labelled from resources each time. It is shown only
            // if the current PLC type supports the selection dialog.
            this.mainForm.MainStatusBar.Items[PLCSelectionMain].SubItems[PLCSelection].Text = this.xmlResourceManager.GetMLString("PLC_SELECTION_0", "PLC Selection");
            // The entry is hidden rather than removed, so the drop-down layout from LoadPLCList
            // stays the same.
            this.mainForm.MainStatusBar.Items[PLCSelectionMain].SubItems[PLCSelection].Visible = PLCTypeDependentFunctionality.Instance.SupportsPLCSelectionDialog();


            // The mode label is built as " <Mode word> <mode name>", with leading spaces between
            // the parts.
            mainForm.MainStatusBar.Items[applicationMode].Text = " " + this.xmlResourceManager.GetMLString("IDS_Mode") + " " + strModeName;

            // These items are switched on for every mode. The mode branches below may then turn
            // the cursor position items back off.
            mainForm.ConfigureStatusBar(PLCSelectionMain, true);
            mainForm.ConfigureStatusBar(applicationMode, true);
            mainForm.ConfigureStatusBar(cursorRungPosition, true);
            mainForm.ConfigureStatusBar(cursorLinePosition, true);
            mainForm.ConfigureStatusBar(cursorColumnPosition, true);
            // Grid, snap and page-boundary controls apply only to FBD programs, so their
            // visibility follows the program type.
            if (GlobalFunctions.IsFBDProgram())
            {
                mainForm.ConfigureStatusBar(SnapToGrid, true);
                mainForm.ConfigureStatusBar(GridSettings, true);
                mainForm.ConfigureStatusBar(DisplayPageBoundries, true);
            }
            else
            {
                mainForm.ConfigureStatusBar(SnapToGrid, false);
                mainForm.ConfigureStatusBar(GridSettings, false);
                mainForm.ConfigureStatusBar(DisplayPageBoundries, false);
            }

            // Zoom controls are shown in every mode.
            mainForm.ConfigureStatusBar(zoom, true);
            mainForm.ConfigureStatusBar(zoomSlider, true);

            // Now configure the status bar according to the mode
            if (applicationEditorMode == EnumEditorMode.Edit)
            {
                // In Edit mode the network settings item follows the PLC type's capability. Online
                // monitoring items and all LED indicators are hidden.
                mainForm.ConfigureStatusBar(communicationSettings, true);
                // Whether the network settings item is shown depends on whether the current PLC
                // type supports network settings.
                mainForm.ConfigureStatusBar(networkSettings, PLCTypeDependentFunctionality.Instance.SupportsPLCNetworkSetting());

                mainForm.ConfigureStatusBar(monitorNotation, false);
                mainForm.ConfigureStatusBar(runStopStatus, false);
                mainForm.ConfigureStatusBar(timerCounterChangeStatus, false);
                mainForm.ConfigureStatusBar(PLCGeneralError, false);
                mainForm.ConfigureStatusBar(powerLED, false);
                mainForm.ConfigureStatusBar(PLCRunLED, false);
                mainForm.ConfigureStatusBar(PLCErrLED, false);
                mainForm.ConfigureStatusBar(PLCStatLED, false);
                mainForm.ConfigureStatusBar(PLCSDLED, false);
                mainForm.ConfigureStatusBar(PLCBATLED, false);
                mainForm.ConfigureStatusBar(forceIO, false);

                // In Edit mode the cursor row, line and column readouts are shown only for ladder
                // programs. For FBD they are hidden.
                if (GlobalFunctions.IsFBDProgram())
                {
                    mainForm.ConfigureStatusBar(cursorRungPosition, false);
                    mainForm.ConfigureStatusBar(cursorLinePosition, false);
                    mainForm.ConfigureStatusBar(cursorColumnPosition, false);
                }
                else
                {
                    mainForm.ConfigureStatusBar(cursorRungPosition, true);
                    mainForm.ConfigureStatusBar(cursorLinePosition, true);
                    mainForm.ConfigureStatusBar(cursorColumnPosition, true);
                }

                // The program size label is shown only in Edit mode; the other modes hide it.
                mainForm.ConfigureStatusBar("lblStbrProgramSize", true);
                // The progress bar copies the label's visibility, so it appears and disappears
                // together with the size label.
                this.mainForm.progressBarSize.Visible = this.mainForm.lblStbrProgramSize.Visible;

                // Editing is the only mode where PLC changes are allowed, so every listed model
                // entry is enabled again.
                GetPLCListFromPLCSelectionMenu().ForEach((String plcName) =>
                {
                    this.SetEnabledForButtonItemPLCType(plcName, true);
                });
            }
            else if (applicationEditorMode == EnumEditorMode.Monitor)
            {
                // In Monitor mode the model entries are enabled, but the whole selection item is
                // disabled further below, so the entries cannot be reached.
                GetPLCListFromPLCSelectionMenu().ForEach((String plcName) =>
                {
                    this.SetEnabledForButtonItemPLCType(plcName, true);
                });
                mainForm.ConfigureStatusBar(communicationSettings, true);
                mainForm.ConfigureStatusBar(networkSettings, PLCTypeDependentFunctionality.Instance.SupportsPLCNetworkSetting());

                mainForm.ConfigureStatusBar(monitorNotation, true);
                mainForm.ConfigureStatusBar(runStopStatus, true);
                mainForm.ConfigureStatusBar(timerCounterChangeStatus, true);
                mainForm.ConfigureStatusBar(PLCGeneralError, true);
                mainForm.ConfigureStatusBar(powerLED, false);
                mainForm.ConfigureStatusBar(PLCRunLED, false);
                mainForm.ConfigureStatusBar(PLCErrLED, false);
                mainForm.ConfigureStatusBar(PLCStatLED, false);
                mainForm.ConfigureStatusBar(forceIO, true);

                if (GlobalFunctions.IsFBDProgram())
                {
                    mainForm.ConfigureStatusBar(cursorRungPosition, false);
                    mainForm.ConfigureStatusBar(cursorLinePosition, false);
                    mainForm.ConfigureStatusBar(cursorColumnPosition, false);
                }

                mainForm.ConfigureStatusBar("lblStbrProgramSize", false);
                this.mainForm.progressBarSize.Visible = this.mainForm.lblStbrProgramSize.Visible;
            }
            else if (applicationEditorMode == EnumEditorMode.Simulation)
            {
                // Simulation disables every model entry, so the PLC type cannot change while the
                // simulation runs.
                GetPLCListFromPLCSelectionMenu().ForEach((String plcName) =>
                {
                    this.SetEnabledForButtonItemPLCType(plcName, false);
                });
                mainForm.ConfigureStatusBar(communicationSettings, false);
                mainForm.ConfigureStatusBar(networkSettings, false);

                mainForm.ConfigureStatusBar(monitorNotation, true);
                mainForm.ConfigureStatusBar(runStopStatus, false);
                mainForm.ConfigureStatusBar(timerCounterChangeStatus, true);
                mainForm.ConfigureStatusBar(PLCGeneralError, true);
                // The power LED is shown only if the PLC type supports it in simulation. Its color
                // is still set to green either way.
                mainForm.ConfigureStatusBar(powerLED, PLCTypeDependentFunctionality.Instance.SupportsPWRLEDOfStatusBarForSimulationMode());
                (mainForm.MainStatusBar.Items[powerLED] as LabelItem).BackColor = System.Drawing.Color.LawnGreen;
                mainForm.ConfigureStatusBar(PLCRunLED, true);
                (mainForm.MainStatusBar.Items[PLCRunLED] as LabelItem).BackColor = System.Drawing.Color.LawnGreen;
                mainForm.ConfigureStatusBar(PLCErrLED, true);
                mainForm.ConfigureStatusBar(PLCStatLED, PLCTypeDependentFunctionality.Instance.SupportsSTATLEDOfStatusBarForSimulationMode());
                mainForm.ConfigureStatusBar(forceIO, false);

                // The SD and battery LEDs are shown in simulation only for PLC types that pass the
                // IsFC6A check.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    mainForm.ConfigureStatusBar(PLCSDLED, true);
                    mainForm.ConfigureStatusBar(PLCBATLED, true);
                }
                else
                {
                    mainForm.ConfigureStatusBar(PLCSDLED, false);
                    mainForm.ConfigureStatusBar(PLCBATLED, false);
                }

                if (GlobalFunctions.IsFBDProgram())
                {
                    mainForm.ConfigureStatusBar(cursorRungPosition, false);
                    mainForm.ConfigureStatusBar(cursorLinePosition, false);
                    mainForm.ConfigureStatusBar(cursorColumnPosition, false);
                }

                mainForm.ConfigureStatusBar("lblStbrProgramSize", false);
                this.mainForm.progressBarSize.Visible = this.mainForm.lblStbrProgramSize.Visible;
            }
            else if (applicationEditorMode == EnumEditorMode.OnlineEdit)
            {
                // Online edit disables model changes but keeps the communication and network
                // settings visible.
                GetPLCListFromPLCSelectionMenu().ForEach((String plcName) =>
                {
                    this.SetEnabledForButtonItemPLCType(plcName, false);
                });
                // Unlike Edit and Monitor, this mode shows the network settings item without
                // checking whether the PLC type supports it.
                mainForm.ConfigureStatusBar(communicationSettings, true);
                mainForm.ConfigureStatusBar(networkSettings, true);

                mainForm.ConfigureStatusBar(monitorNotation, true);
                mainForm.ConfigureStatusBar(runStopStatus, true);
                mainForm.ConfigureStatusBar(timerCounterChangeStatus, true);
                mainForm.ConfigureStatusBar(PLCGeneralError, true);
                mainForm.ConfigureStatusBar(powerLED, false);
                mainForm.ConfigureStatusBar(PLCRunLED, false);
                mainForm.ConfigureStatusBar(PLCErrLED, false);
                mainForm.ConfigureStatusBar(PLCStatLED, false);
                mainForm.ConfigureStatusBar(PLCSDLED, false);
                mainForm.ConfigureStatusBar(PLCBATLED, false);
                mainForm.ConfigureStatusBar(forceIO, true);

                mainForm.ConfigureStatusBar("lblStbrProgramSize", false);
                this.mainForm.progressBarSize.Visible = this.mainForm.lblStbrProgramSize.Visible;
            }
            
            // Only Edit mode leaves the selection, communication and network items clickable.
            // Every other mode disables them, whatever their visibility.
            if(applicationEditorMode == EnumEditorMode.Edit)
            {
                // Enable the Menu, PLC communicaiton settings and PLC Network service
                mainForm.MainStatusBar.Items[PLCSelectionMain].Enabled = true;
                mainForm.MainStatusBar.Items[communicationSettings].Enabled = true;
                mainForm.MainStatusBar.Items[networkSettings].Enabled = true;
            }
            else
            {
                // Desabled the Menu, PLC communicaiton settings and PLC Network service
                mainForm.MainStatusBar.Items[PLCSelectionMain].Enabled = false;
                mainForm.MainStatusBar.Items[communicationSettings].Enabled = false;
                mainForm.MainStatusBar.Items[networkSettings].Enabled = false;
            }

            // One refresh at the end redraws the status bar once after all the item changes.
            mainForm.MainStatusBar.Refresh();
        }

        /// <summary>
        /// Load the PLC list from PLC PLCList.XML
        /// and relevent information to the status bar
        /// </summary>
        public void LoadPLCList()
        {
            // itemPLC is reused for each model entry and again at the end for the selection dialog
            // entry.
            ButtonItem itemPLC = null;
            ButtonItem itemLadderFBD;
            // The old-model group is created lazily, only when the first supported old model is
            // met, so an empty group never appears.
            ButtonItem itemObsolete = null;

            // Initialization
            this.mainForm.MainStatusBar.Items[PLCSelectionMain].SubItems.Clear();

            // Pass 0 adds current models at the top level and pass 1 adds old models. This order
            // places the old-model group after every current model.
            for (int typeIndex = 0; typeIndex < 2; typeIndex++)
            {
                // typeIndex is captured by the lambda, but Where runs lazily within the same
                // iteration, so each pass filters on its own index.
                var typPLCInfoList = plcList.PLCInfo.Where((PLCListPLCInfo item) => { return item.isObsoletePLCType == (typeIndex == 1); });
                var isSupported = false;
                foreach (var typPLCInfo in typPLCInfoList)
                {
                    // One model name is reserved for one invoking application: other applications
                    // skip it, and that application lists nothing else.
                    if (GlobalFunctions.ApplicationInvoker != TALVINIAApplications.WNV3 && typPLCInfo.PLCName == "FT1A Touch")
                    {
                        continue;
                    }

                    if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WNV3 && typPLCInfo.PLCName != "FT1A Touch")
                    {
                        continue;
                    }

                    // Each invoker reads its own ini section. A missing section or any exception
                    // shows the error, asks the application to exit and stops loading the list.
                    try
                    {
                        // The flag is reset for each model so an earlier model's support value is
                        // not carried over.
                        isSupported = false;
                        if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WNV3)
                        {
                            if (GlobalFunctions.WindLDRApplicationIni.Sections.ContainsKey("SupportedPLCTypeForWNV3"))
                            {
                                isSupported = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV3", typPLCInfo.PLCName, true);
                            }
                            else
                            {
                                // A missing section for the invoking application ends loading at
                                // once. Entries added so far stay in the drop-down and the
                                // selection dialog entry is never added.
                                ShowErrorMessageForCorruptedAppInfoFile();
                                return;
                            }
                        }
                        else if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NV4)
                        {
                            if (GlobalFunctions.WindLDRApplicationIni.Sections.ContainsKey("SupportedPLCTypeForWNV4"))
                            {
                                isSupported = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV4", typPLCInfo.PLCName, true);
                            }
                            else
                            {
                                ShowErrorMessageForCorruptedAppInfoFile();
                                return;
                            }
                        }
                        else if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.FT2J)
                        {
                            if (GlobalFunctions.WindLDRApplicationIni.Sections.ContainsKey("SupportedPLCTypeForFT2J"))
                            {
                                isSupported = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForFT2J", typPLCInfo.PLCName, true);
                            }
                            else
                            {
                                ShowErrorMessageForCorruptedAppInfoFile();
                                return;
                            }
                        }
                        else if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.FT1J)
                        {
                            if (GlobalFunctions.WindLDRApplicationIni.Sections.ContainsKey("SupportedPLCTypeForFT1J"))
                            {
                                isSupported = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForFT1J", typPLCInfo.PLCName, true);
                            }
                            else
                            {
                                ShowErrorMessageForCorruptedAppInfoFile();
                                return;
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.WindLDRApplicationIni.Sections.ContainsKey("SupportedPLCTypeForWLR"))
                            {
                                isSupported = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWLR", typPLCInfo.PLCName, true);
                            }
                            else
                            {
                                ShowErrorMessageForCorruptedAppInfoFile();
                                return;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception while reading the ini gets the same handling as a missing
                        // section: the error message, an exit request and an early return.
                        ShowErrorMessageForCorruptedAppInfoFile();
                        return;
                    }

                    // Models that the invoking application's section doesn't mark as supported get
                    // no menu entry at all.
                    if (isSupported)
                    {
                        // The entry's Name is the internal PLC name used by every lookup, while
                        // its Text may be a different display name.
                        String PLCDisplayName = typPLCInfo.PLCName;
                        if (typPLCInfo.PLCName == "FT2A Touch")
                        {
                            PLCDisplayName = PLCNames.GetDifferentDisplayNames("FT2A Touch");
                        }
                        else if (typPLCInfo.PLCName == "FT1J")
                        {
                            PLCDisplayName = PLCNames.GetDifferentDisplayNames("FT1J");
                        }

                        // Both the model entry and its Ladder/FBD children use PLCChanged_Event,
                        // so that handler receives either kind of item.
                        itemPLC = new ButtonItem(typPLCInfo.PLCName, PLCDisplayName);
                        // The PLC ID is stored as the tag's id part, next to the name held in the
                        // entry's Name.
                        itemPLC.Tag = GlobalFunctions.SetTextPart(itemPLC.Tag.ToString(), typPLCInfo.PLCID.ToString(), TextPart.id);
                        itemPLC.Click += PLCChanged_Event;

                        // Ladder and FBD child entries are added only for models whose name starts
                        // with this prefix. Other models have no children, so
                        // ChangeProgrammingModeOption skips them.
                        if (itemPLC.Name.StartsWith("FT1A")) // To avoid add ladder/FBD for only FT1A models
                        {
                            // Now add the ladder/FBD options
                            itemLadderFBD = new ButtonItem(Ladder, XMLResourceManager.Default.GetMLString("LADDER_0"));
                            // Exactly one of the two child entries starts out checked, based on
                            // whether the current program is FBD.
                            itemLadderFBD.Checked = !GlobalFunctions.IsFBDProgram();
                            itemLadderFBD.Tag = GlobalFunctions.SetTextPart(itemLadderFBD.Tag.ToString(), XMLResourceManager.Default.GetMLString("LADDER_0"), TextPart.id);
                            itemPLC.SubItems.Add(itemLadderFBD);
                            itemLadderFBD.Click += PLCChanged_Event;

                            itemLadderFBD = new ButtonItem(FBD, XMLResourceManager.Default.GetMLString("FBD_0"));
                            itemLadderFBD.Checked = GlobalFunctions.IsFBDProgram() ? true : false;
                            itemLadderFBD.Tag = GlobalFunctions.SetTextPart(itemLadderFBD.Tag.ToString(), XMLResourceManager.Default.GetMLString("FBD_0"), TextPart.id);
                            itemPLC.SubItems.Add(itemLadderFBD);
                            itemLadderFBD.Click += PLCChanged_Event;
                        }

                        // Old models go into the nested group. Current models are appended
                        // directly after the entries already at the top level.
                        if (typeIndex == 1)
                        {
                            // The group is added to the top level the first time an old model is
                            // supported, which happens after all current models.
                            if (itemObsolete == null)
                            {
                                itemObsolete = new ButtonItem(PLCObsoluteType, this.xmlResourceManager.GetMLString("IDS_OLD_MODEL", "Old model"));
                                this.mainForm.MainStatusBar.Items[PLCSelectionMain].SubItems.Add(itemObsolete);
                            }
                            // Adding to the group, not the top level, is why the lookup methods
                            // have to search one level deeper for old models.
                            itemObsolete.SubItems.Add(itemPLC);
                        }
                        else
                        {
                            this.mainForm.MainStatusBar.Items[PLCSelectionMain].SubItems.Add(itemPLC);
                        }
                    }
                }
            }

            // The caption gets the same display-name conversion for the two models with a separate
            // display name as in SetPLCInfoStatusBar.
            mainForm.MainStatusBar.Items[PLCSelectionMain].Text = GlobalFunctions.CurrentPLC;
            if (mainForm.MainStatusBar.Items[PLCSelectionMain].Text == "FT2A Touch")
            {
                mainForm.MainStatusBar.Items[PLCSelectionMain].Text = PLCNames.GetDifferentDisplayNames("FT2A Touch");
            }
            else if (mainForm.MainStatusBar.Items[PLCSelectionMain].Text == "FT1J")
            {
                mainForm.MainStatusBar.Items[PLCSelectionMain].Text = PLCNames.GetDifferentDisplayNames("FT1J");
            }
            // The current PLC is checked by internal name. If it was filtered out above, nothing
            // is checked.
            SetCheckedForButtonItemPLCType(GlobalFunctions.CurrentPLC, true);

            // The selection dialog entry is added last and starts a new group, so it appears below
            // all models and the old-model group.
            itemPLC = new ButtonItem(PLCSelection, this.xmlResourceManager.GetMLString("PLC_SELECTION_0", "PLC Selection"));
            itemPLC.BeginGroup = true;
            // Its Click is wired to the handler named for double-click, so a single click on this
            // entry opens the selection dialog.
            itemPLC.Click += PLCSelection_DoubleClick;
            this.mainForm.MainStatusBar.Items[PLCSelectionMain].SubItems.Add(itemPLC);
        }

        /// <summary>
        /// Shows the error for the application info file, then requests that the application exit.
        /// Application.Exit doesn't end the calling method, so every caller returns right after
        /// calling it.
        /// </summary>
        private static void ShowErrorMessageForCorruptedAppInfoFile()
        {
            // The message is filled with the current application info file name. The resource text
            // falls back to the given default if the key is missing.
            String message = String.Format(XMLResourceManager.Default.GetMLString("ERROR_MSG_FILE_IS_NOT_FOUND_0", "{0} is corrupted or does not exist. Please contact to TALVINIA for support."), GlobalFunctions.CurrentWindLDRAppliInfoFileName);
            String caption = GlobalFunctions.GetMessageBoxTitle();
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Exit takes effect through the message loop, so code after this call still runs until
            // the caller returns.
            Application.Exit();
        }

        /// <summary>
        /// Changes the programming type. This affects the PLC selection, opening of
        /// new and existing files.
        /// </summary>
        /// <param name="programmingType"></param>
        private void ChangeProgrammingModeOption(FT1AProgramType programmingType)
        {
            // Sets the Ladder/FBD checks on one model entry. Entries without both children, such
            // as other models or the selection dialog entry, are left as they are.
            Action<ButtonItem> setLadderFBDChecked = (ButtonItem plcItem) =>
            {
                if (plcItem.SubItems.Count > 0 && plcItem.SubItems.Contains(ToolBarService.Ladder)
                    && plcItem.SubItems.Contains(ToolBarService.FBD))
                {
                    switch (programmingType)
                    {
                        case FT1AProgramType.LadderDiagram:
                            (plcItem.SubItems[ToolBarService.Ladder] as ButtonItem).Checked = true;
                            (plcItem.SubItems[ToolBarService.FBD] as ButtonItem).Checked = false;
                            break;
                        case FT1AProgramType.FunctionBlockDiagram:
                            (plcItem.SubItems[ToolBarService.FBD] as ButtonItem).Checked = true;
                            (plcItem.SubItems[ToolBarService.Ladder] as ButtonItem).Checked = false;
                            break;
                    }
                }
            };

            // Only the top level and the old-model group are walked, which matches the two levels
            // where LoadPLCList places models.
            var itemPLCs = this.mainForm.MainStatusBar.Items[PLCSelectionMain].SubItems;
            foreach(ButtonItem obsoleteItemPLC in itemPLCs)
            {
                // The old-model group has no Ladder/FBD children of its own, so its models are
                // handled one level down instead of the group itself.
                if (obsoleteItemPLC.Name == PLCObsoluteType)
                {
                    foreach (ButtonItem itemPLC in obsoleteItemPLC.SubItems)
                    {
                        setLadderFBDChecked(itemPLC);
                    }
                }
                else
                {
                    setLadderFBDChecked(obsoleteItemPLC);
                }
            }
        }
    }
}
