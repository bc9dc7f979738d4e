/*
 * Sets the enabled and checked state of ribbon buttons and loads a saved screen into the screen
 * list. The button states come from the active screen's selection count, the project's screen
 * list, a communication value read from an INI file, and the monitor mode.
 * EnableDisableHomeTabControl is the main entry point; it finishes by calling
 * EnableDisableOnButtonONRibbone, CheckOverLayScreenNo and EnableDisableProject in that order.
 * GetSavedScreenUsingFilePath builds a ScreenPropertyComponent, either by deserializing the file
 * or by taking the matching entry from ReuseScreenList. In reuse mode it first pushes pictures,
 * texts and scripts into their managers, then refreshes security groups and popup flags for each
 * component and writes the result back into ScreenList at the given index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TCE;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Serialization;
using WindOINV3.ProjectDB;
using WindOINV4.MonitorManager;
using WindLDR.Globals.Functions;

namespace WindOINV3
{
    /// <summary>
    /// WNV screen entity manager class to manage WNV screens.
    /// </summary>
    public partial class WNVScreenEntityManager
    {
        #region Enable Disable the Menu Items on opening a Project

        /// <summary>
        /// This function is used to enable or disable the  menu items drawn on screen when the screens are of same size.
        /// </summary>
        public void EnableDisableHomeTabControl()
        {
            // Everything below sits inside this check, so with no active screen no button changes
            // at all, including the project buttons set by EnableDisableProject.
            if (WNVManager.Default.ActiveScreen != null)
            {
                // One selection test, true for one or more selected components, drives most of the
                // buttons below.
                var selectedComponents = WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 0;
                // Edit tab activation for Arrange 
                MainForm.NVEditing.BtnArrange.Enabled = selectedComponents;

                //Clipboard
                MainForm.NVClipBoard.ButtonWNVPaste.Enabled = EnablePasteMenuitem();
                // Copy, cut and duplicate need at least one selected component, while paste
                // depends only on EnablePasteMenuitem and ignores the selection.
                MainForm.NVClipBoard.ButtonWNVCopy.Enabled = selectedComponents;
                MainForm.NVClipBoard.ButtonWNVCut.Enabled = selectedComponents;
                MainForm.NVClipBoard.ButtonWNVDuplicate.Enabled = selectedComponents;

                //Format Tab Activation for menu items Align Left,Center,Right,Top,Middle and Bottom
                MainForm.NVEditing.BtnAlign.Enabled = selectedComponents;
                // Each align action has a twin button in NvFormatArrange and in NVEditing, and
                // both are set from the same value so they stay in step.
                MainForm.NvFormatArrange.btnAlignLeft.Enabled = selectedComponents;
                MainForm.NVEditing.BtnAlignLeft.Enabled = selectedComponents;
                MainForm.NvFormatArrange.btnAlignCenter.Enabled = selectedComponents;
                MainForm.NVEditing.BtnAlignCenter.Enabled = selectedComponents;
                MainForm.NvFormatArrange.btnAlignRight.Enabled = selectedComponents;
                MainForm.NVEditing.BtnAlignRight.Enabled = selectedComponents;
                MainForm.NvFormatArrange.btnAlignTop.Enabled = selectedComponents;
                MainForm.NVEditing.BtnAlignTop.Enabled = selectedComponents;
                MainForm.NvFormatArrange.btnAlignMiddle.Enabled = selectedComponents;
                MainForm.NVEditing.BtnAlignMiddle.Enabled = selectedComponents;
                MainForm.NvFormatArrange.btnAlignBottom.Enabled = selectedComponents;
                MainForm.NVEditing.BtnAlignBottom.Enabled = selectedComponents;

                //Enable Disable horizontal spacing and vertical spacing controls
                var selectedConditionHs = WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 0 && WNVManager.Default.ActiveScreen.SelectedComponents.List.Count != 2;
                // selectedConditionHs excludes exactly two selected items: 0 selected gives false,
                // 1 gives true, 2 gives false and 3 or more give true.
                MainForm.NVEditing.BtnHorizontalSpacing.Enabled = selectedConditionHs;
                MainForm.NvFormatArrange.btnMakeHorizontalSpacingEqual.Enabled = selectedConditionHs;
                MainForm.NVEditing.BtnVerticalSpacing.Enabled = selectedConditionHs;
                MainForm.NvFormatArrange.btnMakeVerticalSpacingEqual.Enabled = selectedConditionHs;

                // Send To Back Control Button
                var condition = WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 0;
                // This holds the same test as selectedComponents, a count above zero, and is
                // shared by the send-to-back and bring-to-front twins.
                MainForm.NvFormatArrange.btnSendToBack.Enabled = condition;
                MainForm.NVEditing.BtnSendToBack.Enabled = condition;

                // Bring To Front Contol Button
                MainForm.NvFormatArrange.btnBringToFront.Enabled = condition;
                MainForm.NVEditing.BtnBringToFront.Enabled = condition;

                // The variable is reused here, and rotate and flip now need both the draw-object
                // context-menu check with both arguments false and at least one selected
                // component.
                condition = CheckConditionToLauchDrawObjectContextMenu(false, false) && WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 0;
                MainForm.NVEditing.BtnRotate.Enabled = condition;
                MainForm.NvFormatArrange.btnRotateRight90.Enabled = condition;
                MainForm.NVEditing.BtnRotateRight.Enabled = condition;
                MainForm.NvFormatArrange.btnRotateLeft90.Enabled = condition;
                MainForm.NVEditing.BtnRotateLeft.Enabled = condition;
                MainForm.NvFormatArrange.btnFlipHorizontal.Enabled = condition;
                MainForm.NVEditing.BtnFlipHorizontal.Enabled = condition;
                MainForm.NvFormatArrange.btnFlipVertical.Enabled = condition;
                MainForm.NVEditing.BtnFlipVertical.Enabled = condition;

                //Enable or Disable UnGroup and Group MenuItem
                var enableUnGroup = EnableDisableUnGroupMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
                // Ungroup and group are each decided by a helper over the whole selection list,
                // and each result goes to both twin buttons.
                MainForm.NVEditing.BtnUnGroup.Enabled = enableUnGroup;
                MainForm.NvFormatArrange.btnUnGroup.Enabled = enableUnGroup;

                var enableGroup = EnableDisableGroupMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
                MainForm.NVEditing.BtnGroup.Enabled = enableGroup;
                MainForm.NvFormatArrange.btnGroup.Enabled = enableGroup;
            
                // With no screens in the project, all three open-screen buttons are disabled.
                if (Default.ScreenList.Count == 0)
                {
                    mainForm.NVHomeScreens.ButtonWNVOpenBaseScreen.Enabled = false;
                    mainForm.NVHomeScreens.ButtonWNVOpenPopupScreen.Enabled = false;
                    mainForm.NVHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = false;
                }
                else
                {
                    // The base screen button is enabled exactly when some screen's component Type
                    // equals "Base Screen".
                    if (IsScreenTypeExist("Base Screen"))
                    {
                        mainForm.NVHomeScreens.ButtonWNVOpenBaseScreen.Enabled = true;
                    }
                    else
                    {
                        mainForm.NVHomeScreens.ButtonWNVOpenBaseScreen.Enabled = false;
                    }
                    // Both buttons are reset to disabled first so that the checks below only need
                    // to switch them on.
                    mainForm.NVHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = false;
                    mainForm.NVHomeScreens.ButtonWNVOpenPopupScreen.Enabled = false;

                    // The password input button can only be enabled when a popup screen exists,
                    // the customized password input screen setting is on and at least one screen
                    // passes IsPasswordInputScreen.
                    if (IsScreenTypeExist("Popup Screen"))
                    {
                        if (Helper.IsUseCustomizePasswordInputScreen())
                        {
                            if (Default.ScreenList.List.Any(screen => Helper.IsPasswordInputScreen(screen.GetComponent())))
                            {
                                mainForm.NVHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = true;
                                mainForm.NVShowHide.ButtonOverlayScreens.Enabled = !(selectedConditionHs);
                            }

                        }
                        // The popup open button depends only on some screen passing
                        // IsNormalPopupScreen, whatever the password setting.
                        if (Default.ScreenList.List.Any(screen => Helper.IsNormalPopupScreen(screen.GetComponent())))
                        {
                            mainForm.NVHomeScreens.ButtonWNVOpenPopupScreen.Enabled = true;
                            mainForm.NVShowHide.ButtonOverlayScreens.Enabled = !(selectedConditionHs);
                        }
                    }
                }
                EnableDisableOnButtonONRibbone();

                // This sets the overlay screens button from the active screen's overlay list.
                CheckOverLayScreenNo();

                // The communication buttons are set last, after all the editing buttons.
                EnableDisableProject();

            }
        }

        /// <summary>
        /// Every entry in the screen list must be a DrawScreen for this cast, and the Type match is
        /// an exact, case-sensitive string comparison.
        /// </summary>
        private bool IsScreenTypeExist(string checkType)
        {
            return Default.ScreenList.List.Any(screen => checkType == ((DrawScreen)screen).GetComponent().Type);
        }

        /// <summary>
        /// This function is used to enable or disable the  project communication menu items
        /// </summary>
        public void EnableDisableProject()
        {
            bool enable = false;
            // The communication buttons are enabled only when the "Communicate With" key of
            // COMMUNICATIONSETTINGS in NV4PREFERENCES.INI reads exactly "0"; any other value
            // disables them.
            enable = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", String.Empty) == "0";

            mainForm.nvProjects.ButtonWNV3UploadMemoryCard.Enabled = enable;
            mainForm.nvProjects.ButtonDownloadMemoryCard.Enabled = enable;
            mainForm.nvProjects.ButtonDownloadMemoryCardRunning.Enabled = enable;
            mainForm.nvProjects.ButtonTargetInformation.Enabled = enable;
            // Expansion module download also needs the current OI type to report its analog module
            // as enabled.
            mainForm.nvProjects.ButtonDownloadExpansionModule.Enabled = enable && CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled();

            mainForm.nvTransfer.ButtonWNV3OnlineUploadMemoryCard.Enabled = enable;
            mainForm.nvTransfer.ButtonOnlineDownloadMemoryCard.Enabled = enable;
            mainForm.nvTransfer.ButtonOnlineDownloadMemoryCardRunning.Enabled = enable;
            mainForm.nvTransfer.ButtonDownloadExpansionModule.Enabled = enable && CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled();
            mainForm.nvTouchScreen.ButtonOnlineTarget.Enabled = enable;
            mainForm.nvTouchScreen.ButtonOnlineClear.Enabled = enable;
            
            // When IsNV4Closed is set, the online clear button is forced off even if enable is
            // true.
            if (WNVManager.Default.IsNV4Closed)
            {
                mainForm.nvTouchScreen.ButtonOnlineClear.Enabled = false;
            }
            // The button's final enabled state is handed on to EnableDisableSubItem.
            EnableDisableSubItem(mainForm.nvTouchScreen.ButtonOnlineClear, mainForm.nvTouchScreen.ButtonOnlineClear.Enabled);

            // In RUN or SIMULATE monitor mode the transfer buttons are forced off whatever enable
            // says. ButtonDownloadExpansionModule and ButtonOnlineClear are not touched in this
            // branch and keep the values set above.
            if (WNVMonitorManager.Instance.MonitorMode == MonitorMode.RUN || WNVMonitorManager.Instance.MonitorMode == MonitorMode.SIMULATE)
            {
                mainForm.nvProjects.ButtonWNV3UploadMemoryCard.Enabled = false;
                mainForm.nvProjects.ButtonDownloadMemoryCard.Enabled = false;
                mainForm.nvProjects.ButtonDownloadMemoryCardRunning.Enabled = false;
                mainForm.nvProjects.ButtonTargetInformation.Enabled = false;

                mainForm.nvTransfer.ButtonWNV3OnlineUploadMemoryCard.Enabled = false;
                mainForm.nvTransfer.ButtonOnlineDownloadMemoryCard.Enabled = false;
                mainForm.nvTransfer.ButtonOnlineDownloadMemoryCardRunning.Enabled = false;

                mainForm.nvTouchScreen.ButtonFormatMemoryCard.Enabled = false;
                mainForm.nvTouchScreen.ButtonOnlineTarget.Enabled = false;
            }
            else
            {
                // Outside RUN and SIMULATE the values set above are applied again.
                mainForm.nvProjects.ButtonWNV3UploadMemoryCard.Enabled = enable;
                mainForm.nvProjects.ButtonDownloadMemoryCard.Enabled = enable;
                mainForm.nvProjects.ButtonDownloadMemoryCardRunning.Enabled = enable;
                mainForm.nvProjects.ButtonTargetInformation.Enabled = enable;
                mainForm.nvProjects.ButtonDownloadExpansionModule.Enabled = enable && CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled();

                mainForm.nvTransfer.ButtonWNV3OnlineUploadMemoryCard.Enabled = enable;
                mainForm.nvTransfer.ButtonOnlineDownloadMemoryCard.Enabled = enable;
                mainForm.nvTransfer.ButtonOnlineDownloadMemoryCardRunning.Enabled = enable;
                mainForm.nvTransfer.ButtonDownloadExpansionModule.Enabled = enable && CurrentOITypeHelper.Instance.CurrentOIType.IsAnalogModuleEnabled();
                
                // ButtonFormatMemoryCard is set only in these two branches. Here it also needs
                // isProjectClosed to be false.
                mainForm.nvTouchScreen.ButtonFormatMemoryCard.Enabled = enable
					&& !DeviceCommunication.DeviceCommunicationManager.Default.isProjectClosed;

                mainForm.nvTouchScreen.ButtonOnlineTarget.Enabled = enable;
            }
        }

        /// <summary>
        /// This function is used to enable or disable the menu items in the ribbon bar Format Tab.
        /// </summary>
        public void EnableDisableRibbonFormatTabControls()
        {
            // Five MainForm refreshers run in this fixed order to update the Format tab.
            MainForm.SelectRibbonShapeStyleControls();
            MainForm.EnableDisableRibbonFormatTextStyleControls();
            MainForm.UpdateRibbonFormatArrangeCoordinates();
            MainForm.UpdateRibbonFormatSizeWidthHeight();
            MainForm.EnableDisableMakeSameWidthHeight();
        }

        /// <summary>
        /// This function is used to enable ur disable the show or hide button in the ribbon bar
        /// </summary>
        public void ShowHideDisplayInputControl()
        {
            // With no MainRACCDC object, nothing in this method changes.
            if (WNVManager.Default.MainRACCDC != null)
            {
                // The Display and Input checkboxes mirror the ShowSecurityGrpDisplay and
                // ShowSecurityGrpInput flags of MainRACCDC.
                if (WNVManager.Default.MainRACCDC.ShowSecurityGrpDisplay)
                {
                    //Show
                    MainForm.NVShowHide.CheckBoxDisplay.Checked = true;
                }
                else
                {
                    //Hide
                    MainForm.NVShowHide.CheckBoxDisplay.Checked = false;
                }
                if (WNVManager.Default.MainRACCDC.ShowSecurityGrpInput)
                {
                    //Show
                    MainForm.NVShowHide.CheckBoxInput.Checked = true;
                }
                else
                {
                    //Hide
                    MainForm.NVShowHide.CheckBoxInput.Checked = false;
                }

                if (WNVManager.Default.ActiveScreen != null)
                {
                    // These controls follow UseSecurityFunctions only when a screen is active;
                    // otherwise they keep their previous enabled state.
                    MainForm.NVShowHide.CheckBoxInput.Enabled = UserManagerCDC.Instance.UseSecurityFunctions;
                    MainForm.NVShowHide.CheckBoxDisplay.Enabled = UserManagerCDC.Instance.UseSecurityFunctions;
                }

                if (WNVManager.Default.ActiveScreen != null)
                {
                    mainForm.NVRibbonScreens.ComboBoxActiveUser.Enabled = UserManagerCDC.Instance.UseSecurityFunctions;
                }
            }
        }

        /// <summary>
        /// This function is used to check whether overlay screen number exist or not 
        /// </summary>
        public void CheckOverLayScreenNo()
        {

            // ActiveScreen must be non-null and its component must be a ScreenPropertyComponent.
            // EnableDisableHomeTabControl calls this method only inside its own null check.
            if (((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).OverlayScreenList.Count > 0)
            {
                for (int i = 0; i < ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).OverlayScreenList.Count; i++)
                {
                    MainForm.NVShowHide.ButtonOverlayScreens.Enabled = true;
                }
            }
            else
            {
                // An empty overlay list always disables the overlay screens button.
                MainForm.NVShowHide.ButtonOverlayScreens.Enabled = false;
            }
        }

        /// <summary>
        /// This function is used to get the grid lines status whether its visible or not
        /// </summary>
        /// <returns></returns>
        private bool WNVScreenEntityManager_getGridSettingsStatus()
        {
            // The value returned is the snap-to-grid setting of the grid settings.
            return Default.GridSettings.SnapToGrid;
        }

        #endregion

        #region Get Saved screen using screen file path.

        /// <summary>
        /// GetSavedScreenUsingFilePath
        /// </summary>
        /// <param name="screenPath"></param>
        /// <param name="screenIndex"></param>
        public void GetSavedScreenUsingFilePath(string screenPath, int screenIndex)
        {
            // Update Security Group
            if (GlobalFunctions.IsReuseScreen)
            {
                // In reuse mode the security group array is refreshed from the reuse array before
                // any screen data is read.
                UpdataSecurityGroupArray(UserManagerCDC.Instance.AllSecurityGroupArryForReuse);
            }
            var tempfolder = string.Empty;
            // A normal load reads from the temporary folder itself, while a reuse load reads from
            // its TempFolder\WNV3 subfolder.
            if (!GlobalFunctions.IsReuseScreen)
            {
                tempfolder = WNVManager.Default.TemporaryFolderPath;
            }
            else
            {
                tempfolder = WNVManager.Default.TemporaryFolderPath + @"\TempFolder\WNV3";
            }
            // Only a file whose listed path equals screenPath exactly (case-sensitive) is loaded;
            // if nothing matches, ScreenList is left unchanged.
            var screenFiles = WNVManager.Default.GetScreenFiles(tempfolder);
            foreach (var screenFile in screenFiles)
            {
                if (screenPath.Equals(screenFile))
                {
                    // The screen type is taken from the file name alone, for example the type that
                    // GetScreenTypeFromFileName reports for the last path segment.
                    var component = new ScreenPropertyComponent
                    {
                        FilePath = screenPath,
                        Type = WNVManager.Default.GetScreenTypeFromFileName(System.IO.Path.GetFileName(screenPath)),
                    };
                    List<IComponent> componentList;
                    if (!GlobalFunctions.IsReuseScreen)
                    {
                        // LoadScreen takes the component by ref and fills it from the file.
                        // Number, Height and Width are then copied from the existing ScreenList
                        // entry, so the entry's values win over the file's.
                        SerializationManager.Default.LoadScreen(ref component);
                        component.Number = ScreenList[screenIndex].GetComponent().Number;
                        component.Height = ScreenList[screenIndex].GetComponent().Height;
                        component.Width = ScreenList[screenIndex].GetComponent().Width;
                    }
                    else
                    {
                        // In reuse mode the first ReuseScreenList entry with the same FilePath
                        // replaces the component. If none matches, the component keeps only the
                        // FilePath and Type set above.
                        for (var i = 0; i < ReuseScreenList.Count; i++)
                        {
                            if (screenPath == ReuseScreenList[i].GetComponent().FilePath)
                            {
                                component = (ScreenPropertyComponent)ReuseScreenList[i].GetComponent();
                                break;
                            }
                        }
                    }
                    if (GlobalFunctions.IsReuseScreen)
                    {
                        //Update temp folder manager and get data from the particular folder only
                        WindOINV3.PictureManager.PictureManager.Default.ActiveScreenNumber = component.Number; // update active screen number and screen type for the picture manager to get the right data
                        WindOINV3.PictureManager.PictureManager.Default.ActiveScreenType = component.Type; // update active screen number and screen type for the picture manager to get the right data
                        // Pictures, texts and scripts are registered under the reuse title key,
                        // each with its own duplicate-name or duplicate-ID error key. The picture
                        // manager's active number and type must already be set when this runs.
                        SetPictureManagerData(component.ComponentList,
                                              "WNV_REUSING_SCREENS_50",
                                              "WNV_SAME_PICTURE_NAME_REUSE_SCREEN_ERROR_50");
                        // When the screen uses the text manager, the screen component itself is
                        // also passed along with its component list.
                        if (component.UseTextManager)
                        {
                            SetTextManagerData(component.ComponentList,
                                                "WNV_REUSING_SCREENS_50",
                                                "WNV_SAME_TEXT_ID_REUSE_SCREEN_ERROR_50",
                                                screen: component);
                        }
                        else
                        {
                            SetTextManagerData(component.ComponentList,
                                                "WNV_REUSING_SCREENS_50",
                                                "WNV_SAME_TEXT_ID_REUSE_SCREEN_ERROR_50");
                        }

                        SetScriptManagerData(component,
                                             component.ComponentList,
                                             WNVManager.Default.ReuseScreenScriptListWNV,
                                             "WNV_REUSING_SCREENS_50",
                                             "WNV_SAME_SCRIPT_ID_REUSE_SCREEN_ERROR_50");
                    }

                    // componentList may be null, and then the security and popup updates are
                    // skipped.
                    componentList = component.ComponentList;
                    if (componentList != null)
                    {
                        //only the part that using security screen will call
                        //because RM will not change when security group is changed, 
                        //the part not using security screen will not change RM, and it can not get old security group info
                        foreach (IComponent comp in componentList)
                        {
                            if (comp is PartObjectComponent ||
                                comp is GroupComponent)
                            {
                                UpdateSecurityGroup(comp);
                            }
                            // Every top-level component gets its popup-existence flag refreshed,
                            // not only part and group components.
                            SetIsPopupScreenExist(comp);
                        }
                    }

                    //Update active Screen number and active screen type to get text and pic mgr of active screen exist or not
                    WindOINV3.PictureManager.PictureManager.Default.ActiveScreenNumber = component.Number;
                    // The active number and type are set again because a normal load skips the
                    // reuse block above, and SetDataForTextAndPicMgr reads them.
                    WindOINV3.PictureManager.PictureManager.Default.ActiveScreenType = component.Type;
                    SetDataForTextAndPicMgr(componentList);

                    // In case of a Display Text screen and setting of the screen data is enabled, set appropriate screen title as a first line of the screen data.

                    if (string.Equals(component.Type, eScreenType.DisplayTextScreen.ToString()) && component.UseTextManager)
                    {
                        // The title comes from the display text message group, and TextID is
                        // treated as one-based: TextID 5 reads entry 4.
                        string screenName = WNVManager.Default.MessageBrowserCDC.GetMessageString((int)WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, component.TextID - 1);
                        component.Title = screenName;
                    }

                    if (GlobalFunctions.IsReuseScreen)
                    {

                        // In reuse mode this loop walks component.ComponentList directly, so the
                        // list must be non-null here. Each top-level component has its text ID
                        // bumped and its representation registered.
                        foreach (var comp in component.ComponentList)
                        {
                            IncrementTextIDForDuplicateComponent(comp);

                            RegisterRepresentationForComponent(comp);
                        }

                        if (component.UseTextManager)
                        {
                            // The screen's own text ID gets its usage count incremented once.
                            UpdateTextIdUsedDictionary(component.TextID, 0, UsedIDCntFlg.Increment);
                        }
                    }

                    // The loaded component is marked as internally saved and replaces the entry at
                    // screenIndex. The break stops the search after the first matching file.
                    component.IsScreenInternallySaved = true;
                    ScreenList[screenIndex].SetComponent(component);
                    break;
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Add the popup screen to Popup List of GotoScreenButtonCDC, NumericalInputCDC and CharacterInputCDC, 
        /// when the GotoScreenButtonCDC's screen command is PopupScreen, or NumericalInputCDC's eLocationType is Popup, or CharacterInputCDC's eLocationType is Popup
        /// </summary>
        /// <param name="component"></param>
        private void SetIsPopupScreenExist(IComponent component)
        {
            // Both the button and the command component types hold a GotoScreenButtonCDC. The flag
            // is updated only when the command opens a popup screen; for any other command it
            // keeps its previous value.
            if (component.ComponentType == "GOTOSCREENBUTTON" || component.ComponentType == "GOTOSCREENCOMMAND")
            {
                if (((GotoScreenButtonCDC)((PartObjectComponent)component).partDataCDC).ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN)
                {
                    int screenNo = ((GotoScreenButtonCDC)((PartObjectComponent)component).partDataCDC).ScreenNo;
                    // The flag is true exactly when GetScreen returns a popup screen for that
                    // number. For example, ScreenNo 3 with popup screen 3 present gives true, and
                    // with it absent gives false.
                    if (GetScreen(screenNo, "Popup Screen") != null)
                    {
                        ((GotoScreenButtonCDC)((PartObjectComponent)component).partDataCDC).IsPopupScreenExist = true;
                    }
                    else
                    {
                        ((GotoScreenButtonCDC)((PartObjectComponent)component).partDataCDC).IsPopupScreenExist = false;
                    }
                }
            }
            else if (component.ComponentType == "NUMERICALINPUT")
            {
                // A numerical input touches its flag only when its keypad location is POPUP, and
                // then checks its ScreenNo against the popup screens.
                if (((NumericalInputCDC)((PartObjectComponent)component).partDataCDC).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.POPUP)
                {
                    int screenNo = ((NumericalInputCDC)((PartObjectComponent)component).partDataCDC).ScreenNo;
                    if (GetScreen(screenNo, "Popup Screen") != null)
                    {
                        ((NumericalInputCDC)((PartObjectComponent)component).partDataCDC).IsPopupScreenExist = true;
                    }
                    else
                    {
                        ((NumericalInputCDC)((PartObjectComponent)component).partDataCDC).IsPopupScreenExist = false;
                    }
                }
            }
            else if (component.ComponentType == "CHARACTERINPUT")
            {
                // A character input follows the same rule as the numerical input: only a POPUP
                // keypad location updates the flag from the popup screen lookup.
                if (((CharacterInputCDC)((PartObjectComponent)component).partDataCDC).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.POPUP)
                {
                    int screenNo = ((CharacterInputCDC)((PartObjectComponent)component).partDataCDC).ScreenNo;
                    if (GetScreen(screenNo, "Popup Screen") != null)
                    {
                        ((CharacterInputCDC)((PartObjectComponent)component).partDataCDC).IsPopupScreenExist = true;
                    }
                    else
                    {
                        ((CharacterInputCDC)((PartObjectComponent)component).partDataCDC).IsPopupScreenExist = false;
                    }
                }
            }
        }
        #endregion
    }
}
