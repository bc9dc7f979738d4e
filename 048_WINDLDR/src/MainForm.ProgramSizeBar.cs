#region General Description
// File Name:   MainForm.cs
// Description: This class is responsible to create the MainForm of the Application.
#endregion General Description

using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Constants;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonInterfaces.ScreenManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ScreenEntityManager;
using ScreenEntityManager = WindLDR.ScreenEntityManager.ScreenEntityManager;
using TCE;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using CommonClasses.WindLDRAccessPLCSetting.ProjectFacilityEntity;
using WindLDR.Globals.Enums;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO.Ports;

namespace WINDLDR
{
    using Timer = System.Timers.Timer;
    using System.ServiceModel;
    using CommunicationManager.TCE;
    using WLRNV4CommonLibraries.EDS;
    using WindLDR.Globals.UpgradeCheck;
    using WindLDR.Globals.ResourceManagement;
    using DevComponents.DotNetBar;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.Search;
    using WindLDR.CrossReference;
    using WLRNV4CommonLibraries.CrossReference;
    using WLRNV4CommonLibraries.Search;

    /// <summary>
    /// Main form of the WindLDR Application.
    /// </summary>
    public partial class MainForm :
        Office2007RibbonForm,
        WindOINV4.WCFNetNamedPipeService.IWindLDRServerToNV,
        WindLDR.CommonInterfaces.IWindLDRServerToWindLDR,
        WindOINV4.WCFNetNamedPipeService.IWindLDRServerToSimulator
    {
        #region Methods

        #region Public Methods
        /// <summary>
        /// Enabling and Disabling of control buttons.
        /// </summary>
        public void EnableDisableControls()
        {
            // Controls are set by the active document type first and then by the editor mode. In
            // any mode other than the ones tested in a branch, that branch changes nothing, so
            // those controls keep their previous state. The two checks at the end run after every
            // branch and can only disable buttons.
            if (GetActiveDocument() is RecipeEditor)
            {
                // A recipe editor has no ladder content to edit, so the instruction, line,
                // editing, bookmark, find and clipboard groups are all turned off whatever the
                // mode.
                EnableDisableRibbonControls(this.RibInstruction, false);
                EnableDisableRibbonControls(this.RibLine, false);
                EnableDisableRibbonControls(this.RibEditing, false);
                EnableDisableRibbonControls(this.RibBookmark, false);
                EnableDisableRibbonControls(this.RibFind, false);
                EnableDisableRibbonControls(this.RibClipboard, false);
                // In the recipe editor the subroutine group is enabled only in VIEW mode. For
                // example, in CROSSREFERENCE mode it is disabled.
                bool enable = false;
                if (GlobalFunctions.EditorMode == EnumEditorMode.VIEW)
                {
                    enable = true;
                }

                EnableDisableRibbonControls(this.RibSubroutine, enable);
                // The user-defined macro buttons need both a PLC type that supports user-defined
                // macros and VIEW mode. A supporting PLC outside VIEW still gets false through
                // enable.
                if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                {
                    this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled
                        = this.userSubR.btnSubMenuImportUserDefinedMacro.Enabled = false;
                }
                else
                {
                    this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled
                        = this.userSubR.btnSubMenuImportUserDefinedMacro.Enabled = enable;
                }
            }
            else if (GetActiveDocument() is ExpansionModuleEditor)
            {
                // In VIEW mode the expansion module editor allows selecting coils, copying,
                // pasting and deleting, but it blocks structural edits such as rungs, columns,
                // lines and instruction insertion.
                if (GlobalFunctions.EditorMode == EnumEditorMode.VIEW)
                {
                    ButtonSelectCoilMain.Enabled = true;
                    ButtonSelectCoil.Enabled = true;
                    ButtonSelectRung.Enabled = false;
                    ButtonSelectAll.Enabled = false;
                    ButtonBasicInstructions.Enabled = false;
                    ButtonAdvancedInstructions.Enabled = false;
                    ButtonMacroInstructions.Enabled = false;

                    EnableDisableRibbonControls(RibLine, false);
                    EnableDisableRibbonControls(RibBookmark, false);
                    EnableDisableRibbonControls(RibFind, false);
                    ButtonPasteMain.Enabled = true;
                    ButtonCopy.Enabled = true;
                    ButtonIncrementalPaste.Enabled = false;
                    ButtonCut.Enabled = false;
                    // The whole editing group is enabled before the individual buttons below are
                    // disabled. The later assignments override the group setting, so they must
                    // stay after this call.
                    EnableDisableRibbonControls(RibEditing, true);
                    ButtonEditCoil.Enabled
                        = ButtonIncrementCoil.Enabled
                        = ButtonDecrementCoil.Enabled
                        = ButtonSwitchCoil.Enabled
                        = ButtonEditRungComment.Enabled
                        = ButtonSplitRung.Enabled
                        = ButtonJoinRung.Enabled
                        = ButtonEnableDisableRung.Enabled
                        = ButtonInsert.Enabled
                        = ButtonInsertColumn.Enabled
                        = ButtonInsertLadderLine.Enabled
                        = ButtonInsertRung.Enabled
                        = ButtonAppend.Enabled
                        = ButtonAppendLadderLine.Enabled
                        = ButtonAppendColumn.Enabled
                        = ButtonAppendRung.Enabled = false;

                    ButtonDeleteColumn.Enabled
                        = ButtonDeleteLadderLine.Enabled
                        = ButtonDeleteRung.Enabled = false;

                    ButtonDelete.Enabled = ButtonDeleteSelection.Enabled = true;

                    // Keyboard shortcuts are turned off as well, so the structural edits disabled
                    // above cannot be reached through keys.
                    TCEManager.Instance.EnableDisableShorCuts(false);
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.CROSSREFERENCE
                    || GlobalFunctions.EditorMode == EnumEditorMode.Search)
                {
                    // In cross reference or search mode the expansion module editor loses delete,
                    // paste, copy, rung selection and bookmarks. Coil selection is not touched
                    // here.
                    ButtonDelete.Enabled = ButtonDeleteSelection.Enabled = false;
                    ButtonPaste.Enabled
                        = ButtonPasteMain.Enabled
                        = ButtonCopy.Enabled = false;
                    ButtonSelectRung.Enabled = false;
                    ButtonSelectAll.Enabled = false;
                    EnableDisableRibbonControls(RibBookmark, false);
                }
            }
            else
            {
                // Other documents, such as the ladder editor, get every ribbon group back in VIEW
                // mode, plus the view and layout buttons and their hosted controls.
                if (GlobalFunctions.EditorMode == EnumEditorMode.VIEW)
                {
                    EnableDisableRibbonControls(this.RibInstruction, true);
                    EnableDisableRibbonControls(this.RibLine, true);
                    EnableDisableRibbonControls(this.RibEditing, true);
                    EnableDisableRibbonControls(this.RibBookmark, true);
                    EnableDisableRibbonControls(this.RibFind, true);
                    EnableDisableRibbonControls(this.RibClipboard, true);
                    EnableDisableRibbonControls(this.RibSubroutine, true);
                    if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                    {
                        this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled
                            = this.userSubR.btnSubMenuImportUserDefinedMacro.Enabled = false;
                    }
                    else
                    {
                        this.userSubR.btnSubMenuNewUserDefinedMacro.Enabled
                            = this.userSubR.btnSubMenuImportUserDefinedMacro.Enabled = true;
                    }
                    ButtonPropertySheet.Enabled = true;
                    ButtonToolBox.Enabled = true;
                    ButtonZoom.Enabled = true;
                    ButtonZoomRungWidth.Enabled = true;
                    ButtonNoOfColumns.Enabled = true;
                    ButtonLineWidth.Enabled = true;
                    ButtonCommentLines.Enabled = true;
                    ButtonIncrementalPaste.Enabled = true;
                    this.NumberOfColumnsControlContainer.Control.Enabled = true;
                    this.LineWidthControlContainer.Control.Enabled = true;
                    this.CommentLinesControlContainer.Control.Enabled = true;
                    // This runs last in the branch so that it can adjust the column buttons after
                    // the blanket enabling above.
                    EnabledisableColumnButton();
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.CROSSREFERENCE
                    || GlobalFunctions.EditorMode == EnumEditorMode.Search)
                {
                    // Cross reference and search modes are read-only. Selection, bookmarks and
                    // find stay usable, and every button that changes the program is turned off.
                    ButtonSelectCoilMain.Enabled
                        = ButtonSelectCoil.Enabled
                        = ButtonSelectRung.Enabled
                        = ButtonSelectAll.Enabled = true;
                    EnableDisableRibbonControls(RibBookmark, true);
                    EnableDisableRibbonControls(RibFind, true);
                    ButtonFind.Enabled
                        = ButtonFindInstruction.Enabled
                        = ButtonFindMain.Enabled
                        = ButtonGoto.Enabled = true;
                    ButtonReplace.Enabled = ButtonReplaceMain.Enabled = false;
                    ButtonInvertNONC.Enabled = false;
                    ButtonDeleteColumn.Enabled
                        = ButtonDeleteLadderLine.Enabled
                        = ButtonDeleteRung.Enabled = false;
                    ButtonDelete.Enabled = ButtonDeleteSelection.Enabled = false;
                    ButtonPaste.Enabled
                        = ButtonPasteMain.Enabled
                        = ButtonIncrementalPaste.Enabled = false;
                }
            }

            // When the simulator invoked the application, new and close stay disabled in VIEW
            // mode. This applies whatever the active document is.
            if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.NewV4Simulator
                && GlobalFunctions.EditorMode == EnumEditorMode.VIEW)
            {
                this.btnNew.Enabled = false;
                this.btnClose.Enabled = false;
            }

            // During association simulation the simulation setup button stays disabled. This check
            // runs after every branch above so that none of them can re-enable the button.
            if (GlobalFunctions.IsAssociationSimulation)
            {
                this.ButtonSimulationSetup.Enabled = false;
            }
        }

        /// <summary>
        /// This function sets the progress bar based on the current program size and error status.
        /// </summary>
        /// <param name="curProgramSize">Current Program Size</param>
        /// <param name="errorStatus">Program Size Error Status</param>
        public void SetBarProgramSize(long curProgramSize, PROGRAM_SIZE_STATUS errorStatus)
        {
            // FBD and ladder programs get their maximum size in different ways. Both routes end in
            // SetBarProgramSizeDisp, except FBD PLC types that are not FT1A, which leave the bar
            // unchanged.
            if (GlobalFunctions.IsFBDProgram())
            {
                SetBarProgramSizeFBD(curProgramSize, errorStatus);
            }
            else
            {
                SetBarProgramSizeLadder(curProgramSize, errorStatus);
            }
        }

        /// <summary>
        /// This function displays the program size according to the current progress.
        /// </summary>
        /// <param name="curProgramSize">Current Program Size</param>
        /// <param name="maxProgramSize">Maximum Program Size,total program size</param>
        /// <param name="errorStatus">Program Size Error Status</param>
        private void SetBarProgramSizeDisp(long curProgramSize, long maxProgramSize, PROGRAM_SIZE_STATUS errorStatus)
        {
            var resourceManager = XMLResourceManager.Default;
            // The Initial status shows zero on the bar and in the text whatever curProgramSize
            // holds. Only the maximum is shown as a real value, in the tooltip.
            if (errorStatus == PROGRAM_SIZE_STATUS.Initial)
            {
                progressBarSize.Value = 0;
                progressBarSize.ColorTable = eProgressBarItemColor.Normal;
                progressBarSize.Text
                    = string.Format(resourceManager.GetMLString("STATUS_BAR_PROGRAM_SIZE_0"), 0);
                progressBarSize.Tooltip
                    = string.Format(resourceManager.GetMLString("STATUS_BAR_PROGRAM_SIZE_ON_TOOLTIP_0"),
                        0,
                        maxProgramSize);

                return;
            }

            // Only SizeOverError paints the bar in the error colour. OtherError and every other
            // status use the normal colour.
            switch (errorStatus)
            {
                case PROGRAM_SIZE_STATUS.SizeOverError:
                    progressBarSize.ColorTable = eProgressBarItemColor.Error;
                    break;
                case PROGRAM_SIZE_STATUS.OtherError:
                    progressBarSize.ColorTable = eProgressBarItemColor.Normal;
                    break;
                default:
                    progressBarSize.ColorTable = eProgressBarItemColor.Normal;
                    break;
            }

            // The percentage is computed in floating point and truncated. For example, 19000 of
            // 38000 gives 50, and 12345 of 38000 gives 32.48, shown as 32.
            int barPercent = (int)(curProgramSize * 100.0 / maxProgramSize);

            // The percentage may exceed one hundred for an oversized program.
            if (barPercent > 100)
            {
                // For example, 45000 of 38000 gives 118, which is clamped to 100. The text and
                // tooltip still show the real size of 45000.
                barPercent = 100;
            }

            progressBarSize.Value = barPercent;
            progressBarSize.Text = 
                string.Format(resourceManager.GetMLString("STATUS_BAR_PROGRAM_SIZE_0"),
                curProgramSize);
            progressBarSize.Tooltip =
                string.Format(resourceManager.GetMLString("STATUS_BAR_PROGRAM_SIZE_ON_TOOLTIP_0"),
                curProgramSize,
                maxProgramSize);
        }

        /// <summary>
        /// This function displays the each fbd program program size
        /// according to the current progress by program size category.
        /// </summary>
        /// <param name="curProgramSize">Current Program Size</param>
        /// <param name="errorStatus">Program Size Error Status</param>
        private void SetBarProgramSizeFBD(long curProgramSize, PROGRAM_SIZE_STATUS errorStatus)
        {
            // The starting value of -1 is never passed on, because the only path without an
            // assignment returns early.
            long totalSize = -1;
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                // Display and non-12 FT1A types share a total of 38000. FT1A_X12 uses 10000, so
                // the same program fills the bar almost four times faster on it.
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                {
                    // FT1A Display
                    totalSize = 38000;
                }
                else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12)
                {
                    // FT1A 12
                    totalSize = 10000;
                }
                else
                {
                    // Other FT1A types
                    totalSize = 38000;
                }
            }
            else
            {
                // program size for other FBD type
                return;
            }
            SetBarProgramSizeDisp(curProgramSize, totalSize, errorStatus);
        }

        /// <summary>
        /// The limit comes from the PLC type logic, which takes the 128kb setting of the given
        /// function area settings. In Word address units the limit is doubled, for example 16000
        /// becomes 32000.
        /// </summary>
        public static long GetMaxProgramSize(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings ifas)
        {
            long totalSize = PLCTypeDependentFunctionality.Instance.GetMaxUserProgramSize(ifas.Is128kbEnabled);

            if (EnumMnemonicsAddressUnit.Word == PLCTypeDependentFunctionality.Instance.GetMnemonicsAddressUnit())
            {
                totalSize *= 2;
            }

            return totalSize;
        }

        /// <summary>
        /// Ladder version of SetBarProgramSize.
        /// </summary>
        /// <param name="curProgramSize"></param>
        /// <param name="errorStatus"></param>
        private void SetBarProgramSizeLadder(long curProgramSize, PROGRAM_SIZE_STATUS errorStatus)
        {
            try
            {
                // GetMaxProgramSize already doubles the limit in Word units. The current size is
                // doubled below under the same condition, so both values reach the display in the
                // same unit.
                long totalSize = GetMaxProgramSize(screenEntityManager.GetMainProgram().GetPlc().GetFunctionAreaSettings());

                if (EnumMnemonicsAddressUnit.Word == PLCTypeDependentFunctionality.Instance.GetMnemonicsAddressUnit())
                {
                    // For example, 4000 doubles to 8000 against a doubled limit of 32000, which
                    // shows 25%. This is the same ratio as 4000 of 16000, but the text shows the
                    // doubled number.
                    curProgramSize *= 2;
                }

                SetBarProgramSizeDisp(curProgramSize, totalSize, errorStatus);
            }
            catch
            {
                // Do nothing even if there is an error, lest the main form does not launch.
            }
        }

        /// <summary>
        /// Get the Application Info by merging ApplicationInfo.xml and ApplicationInfo.xml on temp folder.
        /// </summary>
        /// <param name="WindLDRApplicationInfoFileName">The file name of Application Info.</param>
        /// <param name="WindLDRApplicationInfoFileNameOnTempFolder">The file name of Application Info on temp folder.</param>
        /// <returns>The ApplicationInfo object.</returns>
        private INIFile GetApplicationInfo(string WindLDRApplicationInfoFileName, string WindLDRApplicationInfoFileNameOnTempFolder)
        {
            // The main application info is loaded first and is the object returned. Only its two
            // supported-PLC sections can be changed by the file in the temp folder.
            var iniFile = INICollection.Instance.GetINIFile(WindLDRApplicationInfoFileName);

            // Without a temp-folder file the main file is returned as loaded.
            if (File.Exists(WindLDRApplicationInfoFileNameOnTempFolder))
            {
                var iniFileNameOnTempFolder = INICollection.Instance.GetINIFile(WindLDRApplicationInfoFileNameOnTempFolder);
                // The rebuilt sections are collected into a list first and written back only after
                // the loop. This way the section collection is not changed while this loop
                // enumerates it.
                var sectionOnTempFolderList = new List<Section>();

                //Convert Name into a new format.
                foreach (var sectionOnTempFolderKeyValuePair in iniFileNameOnTempFolder.Sections)
                {
                    var section = new Section(sectionOnTempFolderKeyValuePair.Key);

                    var keyValueDictionary = sectionOnTempFolderKeyValuePair.Value.KeyValuePair;

                    for (int valueDicPos = 0; valueDicPos < keyValueDictionary.Count; valueDicPos++)
                    {
                        // Each key is passed through ConvertPLCNameToV818FromBeforeV817 before it
                        // is added, so that the temp file's PLC names match the naming used in the
                        // main file.
                        var key = GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(keyValueDictionary.ToList()[valueDicPos].Key);
                        section.AddKeyValuePair(key, keyValueDictionary.ToList()[valueDicPos].Value);
                    }

                    sectionOnTempFolderList.Add(section);
                }

                //Update Section by ApplicationInfo.xml on temp folder.
                foreach (var sectionOnTempFolder in sectionOnTempFolderList)
                {
                    // Each converted section replaces the section of the same name in the temp
                    // file's collection.
                    iniFileNameOnTempFolder.Sections[sectionOnTempFolder.SectionName] = sectionOnTempFolder;
                }

                // These sections are read from the main file before the merge, so the main file
                // must contain both of them.
                var supportedPLCTypeForWLRSection = iniFile.Sections["SupportedPLCTypeForWLR"];
                var supportedPLCTypeForWNV3Section = iniFile.Sections["SupportedPLCTypeForWNV3"];

                //Update KeyValuePair by ApplicationInfo.xml on temp folder.
                foreach (var iniSection in iniFileNameOnTempFolder.Sections.Keys)
                {
                    var keyValueDictionary = iniFileNameOnTempFolder.Sections[iniSection].KeyValuePair;

                    // Only the two supported-PLC sections are merged. Every other section in the
                    // temp file is ignored.
                    if (iniSection == "SupportedPLCTypeForWLR")
                    {
                        for (int keyValueDicPos = 0; keyValueDicPos < keyValueDictionary.Count; keyValueDicPos++)
                        {
                            string key = keyValueDictionary.ToList()[keyValueDicPos].Key;

                            // A value is copied only for a key that already exists in the main
                            // section. Keys that exist only in the temp file are dropped, so the
                            // merge can change values but never adds PLC types.
                            if(supportedPLCTypeForWLRSection.KeyValuePair.ContainsKey(key))
                            {
                                supportedPLCTypeForWLRSection.KeyValuePair[key] = keyValueDictionary.ToList()[keyValueDicPos].Value;
                            }
                        }
                    }
                    else if(iniSection == "SupportedPLCTypeForWNV3")
                    {
                        for (int keyValueDicPos = 0; keyValueDicPos < keyValueDictionary.Count; keyValueDicPos++)
                        {
                            string key = keyValueDictionary.ToList()[keyValueDicPos].Key;

                            if (supportedPLCTypeForWNV3Section.KeyValuePair.ContainsKey(key))
                            {
                                supportedPLCTypeForWNV3Section.KeyValuePair[key] = keyValueDictionary.ToList()[keyValueDicPos].Value;
                            }
                        }
                    }
                }
                // The updated sections are assigned back to the main file under their original
                // names before it is returned.
                iniFile.Sections["SupportedPLCTypeForWLR"] = supportedPLCTypeForWLRSection;
                iniFile.Sections["SupportedPLCTypeForWNV3"] = supportedPLCTypeForWNV3Section;
            }

            return iniFile;
        }

        /// <summary>
        /// Gets the Instance of the Program
        /// </summary>
        /// <returns>Program instance.</returns>
        public WindLDR.CommonInterfaces.RungManagement.IProgram DelegateCurrentProgram()
        {
            // The active document's DiagramID selects which program inside the main program is
            // returned.
            CommonClasses.LDRDocument doc = GetActiveDocument();

            return this.ScreenManager.GetMainProgram().GetCurrentProgram(doc.DiagramID);
        }
        #endregion

        #region Private Methods

        private void btnUSBDriverInstall_Click(object sender, EventArgs e)
        {
            // Call USBDriverInstallation dialog box
            MainController.Instance.ExcuteFileMenuCommand(10030);
        }

        private void btnReadme_Click(object sender, EventArgs e)
        {
            //Call ReadMe dialog box
            MainController.Instance.ExcuteFileMenuCommand(10031);
        }

        private void btnRevHist_Click(object sender, EventArgs e)
        {
            // This button passes a named ribbon constant rather than a literal command number to
            // the file menu dispatcher.
            MainController.Instance.ExcuteFileMenuCommand((int)RibbonControlConstants.FILE_MENU_REVISION_HISTORY_STRIP_BUTTON);
        }

        private void btnVerInfo_Click(object sender, EventArgs e)
        {
            //Call Version Information dialog box
            MainController.Instance.ExcuteFileMenuCommand(10032);
        }

        private void btnSoftReg_Click(object sender, EventArgs e)
        {
            //Call Software Registration dialog box
            MainController.Instance.ExcuteFileMenuCommand(10033);
        }

        private void btnDownloadCenter_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand(10034);
        }

        private void btnContactUS_Click(object sender, EventArgs e)
        {
            //Call Contact US dialog box
            MainController.Instance.ExcuteFileMenuCommand(10035);
        }

        private void btnUpdateSetting_Click(object sender, EventArgs e)
        {
            // This opens the upgrade check with the two flags shown. Their meaning is set by
            // LaunchUpgradeCheck.
            GlobalFunctions.LaunchUpgradeCheck(false, true);
        }

        private void btnProperty_Click(object sender, EventArgs e)
        {
            MainController.Instance.ExcuteFileMenuCommand((int)RibbonControlConstants.FILE_MENU_PROPERTY_STRIP_BUTTON);
        }

        /// <summary>
        /// Get Tag Information From Tag Manager.
        /// </summary>
        /// <param name="o">Object of Run.</param>
        private void GetTagInfo(object o)
        {
            // This callback runs every 100 ms from the threading timer, but it does work only when
            // the flag has been armed by MainForm_Activated. It clears the flag at the end, so
            // each arming gives one query.
            if (!execGetTagInfoTimer)
            {
                return;
            }

            // Removing the handler before adding it keeps exactly one subscription, even though
            // this method runs on every activation. Removing a handler that is not attached has no
            // effect.
            tagManager.ChangeCurrentCell -= new EventHandler<TagEventArgs>(TagManage_ChangeCurrentcell);
            tagManager.ChangeCurrentCell += new EventHandler<TagEventArgs>(TagManage_ChangeCurrentcell);

            int row = -1;
            int column = -1;
            // The grid reports the column first and the row second, both by reference. The values
            // stay -1 if the grid does not set them.
            TCEManager.Instance.TCEMain.GetCurrentCell(ref column, ref row);

            // Any cell edit in progress is cancelled before the tag query is sent, so the query
            // works on committed grid content.
            TCEManager.Instance.TCEMain.CancelEditTCEGridView();

            NV4Communicator.Instance.GetTagInfo((Form)this, tagManager, column, row);

            // The flag is cleared only after the request is sent. If a call above throws, the flag
            // stays set and the next tick tries again.
            execGetTagInfoTimer = false;
        }

        /// <summary>
        /// When is in foreground on the window manager.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs</param>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if (timerGetTagInfo == null)
            {
                // The timer is created only once, on the first activation. It first fires after
                // 100 ms and then every 100 ms, and GetTagInfo returns at once while the flag is
                // off.
                timerGetTagInfo = new System.Threading.Timer(GetTagInfo, null, 100, 100);
            }

            // A query is armed only when the form is visible (Opacity not zero), the PLC type
            // logic exists and requires the query, and showMainFormFlg is false.
            if (this.Opacity != 0
                && PLCTypeDependentFunctionality.Instance != null
                && PLCTypeDependentFunctionality.Instance.MustExecuteGetTagInfoInNV4()
                && !showMainFormFlg)
            {
                execGetTagInfoTimer = true;
            }

            // This runs on every activation, whether or not a query was armed.
            WindLDR.DialogManager.dialogManager.ActivateFileNameConfigurationDialogs((Form)this);
        }

        /// <summary>
        /// When is in background on the window manager.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">EventArgs</param>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            // The same visibility and PLC type conditions as in activation apply here. Leaving the
            // window cancels any open grid edit, and showMainFormFlg is not checked.
            if (this.Opacity != 0
                && PLCTypeDependentFunctionality.Instance != null
                && PLCTypeDependentFunctionality.Instance.MustExecuteGetTagInfoInNV4())
            {
                TCEManager.Instance.TCEMain.CancelEditTCEGridView();
            }
        }

        /// <summary>
        /// Event trigger by TagManager when cell of the cell has changed.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="args">TagEventArgs.</param>
        private void TagManage_ChangeCurrentcell(object sender, TagEventArgs args)
        {
            if (args == null)
            {
                return;
            }
            // The setter takes the row first and then the column, which is the reverse of the
            // order GetCurrentCell reports them in.
            TCEManager.Instance.TCEMain.SetCurrentCell(args.RowIndex, args.ColumnIndex);
        }


        private void tabStrip1_MouseUp(object sender, MouseEventArgs e)
        {
            // The tab state is synchronized after every mouse release on the tab strip, whether or
            // not the selected tab changed.
            SyncronizeTab();
        }

        #region EDSManager

        private static void InitializeEDSManager()
        {
            // A lambda is passed rather than a string, so the EDS manager reads the project
            // temporary folder path at each call and sees any later change.
            EDSManager.Instance.FuncProjectTemporaryFolderPath
                = () => { return GlobalFunctions.ProjectTemporaryFolderPath; };

            // The relative folder path begins and ends with the directory separator, so callers
            // can join it between two other path parts.
            EDSManager.Instance.FolderPath = Path.DirectorySeparatorChar + "Talvinia"
                + Path.DirectorySeparatorChar + "WindLDR.NET.V703" + Path.DirectorySeparatorChar;

            // EDS errors are routed into the application's error log through AddErrorLog below.
            EDSManager.Instance.ActAddErrorLog = AddErrorLog;

            EDSManager.Instance.FuncGlobalParseValue = GlobalFunctions.ParseValueGenericObject;
        }

        private static void AddErrorLog(string errMsg, string errStackTrace)
        {
            // Every message passed in is logged as an Exception type, whatever its source.
            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(errMsg, errStackTrace, ErrorType.Exception));
        }

        #endregion

        #endregion

        #region
        /// <summary>
        /// Start the timer for Association Simulation.
        /// </summary>
        public void StartAssociationTimer()
        {
            if (this.associationTimer == null)
            {
                // The 30 000 ms timer and its handler are created only once. Later calls just
                // re-enable it, so the Elapsed handler is never attached twice. With the default
                // AutoReset, the check repeats every 30 seconds.
                this.associationTimer = new Timer(30000);
                this.associationTimer.Elapsed += new System.Timers.ElapsedEventHandler(AssociationTimer_Tick);
            }
            this.associationTimer.Enabled = true;
        }

        /// <summary>
        /// Stop the timer for Association Simulation.
        /// </summary>
        public void StopAssociationTimer()
        {
            if (this.associationTimer != null)
            {
                // The timer is only disabled and not disposed, so StartAssociationTimer can resume
                // it without building a new one.
                this.associationTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Tick event for timer in Association Simulation.
        /// </summary>
        /// <param name="sender">reference to the calling objects</param>
        /// <param name="e">event parameters</param>
        private void AssociationTimer_Tick(object sender, EventArgs e)
        {
            // shutdown starts as true, so the simulation is stopped unless the simulator process
            // is positively found. This covers a zero handle and a process id that is not
            // positive.
            bool shutdown = true;
            try
            {
                // PLC COMM Check
                if (GlobalFunctions.IsSimulationPLCError)
                {
                    // Returning here still runs the finally block. With shutdown still true, a PLC
                    // communication error both stops the simulation and shows the error message.
                    return;
                }

                if (SimulatorCommunicator.Instance.SimulatorHandler > 0)
                {
                    int processId;
                    // The simulator's window handle is turned into its owning process id, which is
                    // then used to check that the process still exists.
                    MainController.GetWindowThreadProcessId(
                       (IntPtr)SimulatorCommunicator.Instance.SimulatorHandler, out processId);

                    if (processId > 0)
                    {
                        shutdown = Process.GetProcessById(processId) == null;
                    }
                }
            }
            catch (Exception ex)
            {
                // If looking up the process or the window throws, for example because the process
                // has exited, the failure is treated as a shutdown and logged.
                shutdown = true;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (shutdown)
                {
                    // Elapsed is raised on a thread pool thread because the timer has no
                    // synchronizing object. BeginInvoke therefore posts the stop onto the form's
                    // UI thread.
                    this.BeginInvoke(new Action(StopAssociationSimulation));
                }
                if (GlobalFunctions.IsSimulationPLCError)
                {
                    // The error message box is also posted to the UI thread and owned by mainForm,
                    // so it appears over the main window.
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(mainForm, XMLResourceManager.Default.GetMLString("ERROR_MSG_PLC_COMMUNICATION_ERROR"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
            }
        }
        #endregion
        #endregion
    }
}
