/*
 * Sets the enabled state of the ribbon's tabs, bars and buttons from the application state, and
 * holds helpers that refresh a line chart group's stored copy, measure the longest message text
 * for a text ID, and copy popup screen sizes into part data. UpdateMainRibbonControl records the
 * state and, for NONE or LogoDisplaying, calls ToggleWNVControls, which first reloads the
 * communication type from the INI file and then runs the Home, Configuration, Online, View and
 * Format masks in turn. Several masks read that communication type, so it must be loaded before
 * them. Most masks also read WNVManager.Default.ActiveScreen, so their result changes with whether
 * a screen is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;

namespace WindOINV3
{
    using WinForms = System.Windows.Forms;
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Swaps the stored copy of an edited line chart group on the active screen for a fresh
        /// clone. The stored group found by EntityID has RegisterUnregisterImageFromGroup called
        /// with false while it is still in the list. The clone then takes its slot, and the edited
        /// group is passed again with true. Both calls use the EntityType from the group's
        /// ScreenEntityCDC.
        /// </summary>
        public void SetImagePropertiesForComponentForLineChartGroup(GroupComponent lineChartGroup)
        {
            List<Common.IComponent> lstAllComponent =
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection;

            RegisterUnregisterImageFromGroup(FindGroupByEntityID(lstAllComponent, lineChartGroup.EntityID), ((CDC.ScreenEntityCDC)((ShapeComponent)lineChartGroup).partDataCDC).EntityType, false);

            // FindParentGroupbyEntityID sets index by ref. When it returns null, the code uses
            // index as a position in the screen's top-level list; otherwise it is a position in
            // the parent's ComponentList.
            int index = 0;
            GroupComponent group = FindParentGroupbyEntityID(lstAllComponent, lineChartGroup.EntityID, ref index);
            if (group == null)
            {
                lstAllComponent[index] = (GroupComponent)lineChartGroup.Clone();
            }
            else
            {
                group.ComponentList[index] = (GroupComponent)lineChartGroup.Clone();
            }

            RegisterUnregisterImageFromGroup(lineChartGroup, ((CDC.ScreenEntityCDC)((ShapeComponent)lineChartGroup).partDataCDC).EntityType, true);
        }

        /// <summary>
        /// Returns the largest byte count, measured by Helper.GetByteCount, among all message
        /// entries whose keys match textID. It returns 0 when textID is zero or negative or no key
        /// matches.
        /// </summary>
        public int GetLongestLengthFromTextManager(int textID, bool isOnlyOneLine)
        {
            int lenLongestText = 0;

            if (textID > 0)
            {
                foreach (var item in CDC.Helper.GetKeysByTextID(WNVManager.Default.MessageBrowserCDC.MessageRefDic.Keys.ToList(), textID))
                {                    
                    // In one-line mode only the text before the first '\r' and then before the
                    // first '\n' is kept. "AB\r\nCDE" gives "AB", and "AB\nCD" gives "AB". Split
                    // always returns at least one element, so FirstOrDefault gives a string here.
                    string mText = isOnlyOneLine ? WNVManager.Default.MessageBrowserCDC.MessageRefDic[item].Message.Split('\r').FirstOrDefault().Split('\n').FirstOrDefault() : WNVManager.Default.MessageBrowserCDC.MessageRefDic[item].Message;
                    lenLongestText = lenLongestText < CDC.Helper.GetByteCount(mText, null) ? CDC.Helper.GetByteCount(mText, null) : lenLongestText;
                }
            }

            return lenLongestText;
        }

        /// <summary>
        /// Picks the popup size helper by ComponentType. Goto screen buttons and commands pass
        /// their part data as is, while numerical and character inputs pass ScreenNo converted to
        /// an int. Any other component type is left untouched.
        /// </summary>
        public void SetPopupScreenFrame(Common.IComponent component)
        {
            if (component.ComponentType == "GOTOSCREENBUTTON" || component.ComponentType == "GOTOSCREENCOMMAND")
            {
                CDC.GotoScreenButtonCDC cdc = (CDC.GotoScreenButtonCDC)((ShapeComponent)(PartObjectComponent)component).partDataCDC;

                SetPopupScreenFrameForGotoScreen(cdc);
            }
            else if (component.ComponentType == "NUMERICALINPUT")
            {
                CDC.NumericalInputCDC cdc = (CDC.NumericalInputCDC)((ShapeComponent)(PartObjectComponent)component).partDataCDC;

                SetPopupScreenFrameForNumericalInput(cdc, Convert.ToInt32(cdc.ScreenNo));
            }
            else if (component.ComponentType == "CHARACTERINPUT")
            {
                CDC.CharacterInputCDC cdc = (CDC.CharacterInputCDC)((ShapeComponent)(PartObjectComponent)component).partDataCDC;

                SetPopupScreenFrameForCharacterInput(cdc, Convert.ToInt32(cdc.ScreenNo));

            }
        }
        /// <summary>
        /// Acts only when the command opens a popup screen. It scans ScreenList for the first
        /// "Popup Screen" whose Number equals ScreenNo, marks the popup as existing, copies its
        /// height and width, and updates the dot frame coordinates from the active screen's width
        /// and the popup's width. When no screen matches, the flag and sizes keep their earlier
        /// values. The active screen must be open for the coordinate step.
        /// </summary>
        public void SetPopupScreenFrameForGotoScreen(CDC.GotoScreenButtonCDC cdc)
        {
            if (cdc.ScreenCommand == CDC.eScreenCommand.E_OPEN_POPUP_SCREEN)
            {
                foreach (var item in ScreenList.List)
                {
                    if (item.GetComponent().Type == "Popup Screen")
                    {
                        if (item.GetComponent().Number == cdc.ScreenNo)
                        {
                            cdc.IsPopupScreenExist = true;
                            cdc.PopUpScreenHeight = item.GetComponent().Height;
                            cdc.PopUpScreenWidth = item.GetComponent().Width;

                            CDC.Helper.UpdateCoordForDotFrame(cdc, WNVManager.Default.ActiveScreen.GetComponent().Width, item.GetComponent().Width);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as the goto screen version but with the screen number given by the caller.
        /// It copies only the existence flag and size, with no coordinate update, and stops at the
        /// first match.
        /// </summary>
        public void SetPopupScreenFrameForNumericalInput(CDC.NumericalInputCDC cdc, int screenNo)
        {
            foreach (var item in ScreenList.List)
            {
                if (item.GetComponent().Type == "Popup Screen")
                {
                    if (item.GetComponent().Number == screenNo)
                    {
                        cdc.IsPopupScreenExist = true;
                        cdc.PopUpScreenWidth = item.GetComponent().Width;
                        cdc.PopUpScreenHeight = item.GetComponent().Height;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup for character inputs. It stops at the first "Popup Screen" with a matching
        /// number, and when none matches the part data is left unchanged.
        /// </summary>
        public void SetPopupScreenFrameForCharacterInput(CDC.CharacterInputCDC cdc, int screenNo)
        {
            foreach (var item in ScreenList.List)
            {
                if (item.GetComponent().Type == "Popup Screen")
                {
                    if (item.GetComponent().Number == screenNo)
                    {
                        cdc.IsPopupScreenExist = true;
                        cdc.PopUpScreenWidth = item.GetComponent().Width;
                        cdc.PopUpScreenHeight = item.GetComponent().Height;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the new state in Default.applicationState before acting on it, so it is recorded
        /// even if a later step throws. Any exception is sent to the error log and not rethrown.
        /// States other than the three cases only get stored.
        /// </summary>
        public void UpdateMainRibbonControl(CDC.ApplicationState applicationState)
        {
            try
            {
                Default.applicationState = applicationState;

                switch (applicationState)
                {
                    case CDC.ApplicationState.NONE:

                        ToggleWNVControls(true);

                        // Runs after ToggleWNVControls(true), so it overrides the ribbon state
                        // just set. While the application is still starting, the control function
                        // button stays disabled for OI types that support it.
                        if (CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() && !WNVManager.Default.IsWindLDRStartingComplete)
                            mainForm.nvWorkSpace.ButtonControlFunction.Enabled = false;

                        break;

                    case CDC.ApplicationState.Closing:

                        // On closing, only the tabs are hidden and renamed. The ribbon masks keep
                        // their last state.
                        HideAndRenameWLRTabs(false);

                        break;
                    case CDC.ApplicationState.LogoDisplaying:

                        HideAndRenameWLRTabs(false);

                        ToggleWNVControls(false);

                        break;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// Applies one enabled flag across all ribbon tabs, though many buttons also depend on the
        /// active screen or the communication setting. The status bar is shown only in the enabled
        /// state.
        /// </summary>
        private void ToggleWNVControls(bool isEnabled)
        {
            // Falls back to an empty string when the key is missing, so every comparison with "0"
            // in the masks below is then false.
            WNVManager.Default.CommunicationType = ProjectDB.ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Communicate With", string.Empty);
            MaskConditionForHome(isEnabled);
            MaskConditionForConfiguration(isEnabled);
            MaskConditionForOnLine(isEnabled);
            MaskConditionForView(isEnabled);

            MaskConditionForFormat(isEnabled);

            Default.ShowHideDisplayInputControl();

            WnvStatusBar.Visible = isEnabled;

            RefreshReplaceStatus(isEnabled);
        }

        private void MaskConditionForHome(bool isEnabled)
        {
            // The Home panel itself stays enabled; only its bars follow isEnabled.
            RibbonPanelWNVHome.Enabled = true;
            // Each bar's own Enabled is set before its item-level mask runs. The Project mask at
            // the end has no bar toggle here.
            RibbonPanelWNVHome.Controls["ribBarWNVClipboard"].Enabled = isEnabled;
            MaskConditionForHomeClipboard(isEnabled);
            RibbonPanelWNVHome.Controls["ribBarWNVScreen"].Enabled = isEnabled;
            MaskConditionForHomeScreens(isEnabled);
            RibbonPanelWNVHome.Controls["ribBarWNVDrawing"].Enabled = isEnabled;
            MaskConditionForHomeDrawings(isEnabled);
            RibbonPanelWNVHome.Controls["ribBarParts"].Enabled = isEnabled;
            MaskConditionForHomeParts(isEnabled);
            RibbonPanelWNVHome.Controls["ribBarEditing"].Enabled = isEnabled;
            MaskConditionForHomeEditing(isEnabled);
            MaskConditionForHomeProject(isEnabled);
        }

        /// <summary>
        /// Paste depends only on an open screen and EnablePasteMenuitem, not on isEnabled.
        /// </summary>
        private void MaskConditionForHomeClipboard(bool isEnabled)
        {
            if (WNVManager.Default.ActiveScreen == null)
            {
                mainForm.nvClipBoard.ButtonWNVPaste.Enabled = false;
            }
            else
                mainForm.nvClipBoard.ButtonWNVPaste.Enabled = EnablePasteMenuitem();

            // Copy, Cut and Duplicate are always disabled here, whatever isEnabled is.
            mainForm.nvClipBoard.ButtonWNVCopy.Enabled = false;
            mainForm.nvClipBoard.ButtonWNVCut.Enabled = false;
            mainForm.nvClipBoard.ButtonWNVDuplicate.Enabled = false;
        }

        private void MaskConditionForHomeScreens(bool isEnabled)
        {
            mainForm.nvHomeScreens.ButtonWNVNew.Enabled = isEnabled;
            mainForm.nvHomeScreens.ButtonWNVBaseScreen.Enabled = isEnabled;
            mainForm.nvHomeScreens.ButtonWNVPopupScreen.Enabled = isEnabled;
            // The password input screen button needs both isEnabled and the customize password
            // input screen setting.
            mainForm.nvHomeScreens.ButtonWNVPasswordInputScreen.Enabled = 
                isEnabled ? WindOINV3.CDC.Helper.IsUseCustomizePasswordInputScreen() : false;
            mainForm.nvHomeScreens.ButtonWNVOpen.Enabled = isEnabled;
            // The "open" buttons are enabled only when at least one screen of the matching kind
            // exists in ScreenList.
            mainForm.nvHomeScreens.ButtonWNVOpenBaseScreen.Enabled = isEnabled ? Default.ScreenList.List.Any(screen => 
            "Base Screen" == ((DrawScreen)screen).GetComponent().Type) : false;
            mainForm.nvHomeScreens.ButtonWNVOpenPopupScreen.Enabled = isEnabled ? Default.ScreenList.List.Any(screen =>
            WindOINV3.CDC.Helper.IsNormalPopupScreen(((DrawScreen)screen).GetComponent())) : false;
            mainForm.nvHomeScreens.ButtonWNVOpenPasswordInputScreen.Enabled = 
                isEnabled ? Default.ScreenList.List.Any(screen => 
            WindOINV3.CDC.Helper.IsUseCustomizePasswordInputScreen() && WindOINV3.CDC.Helper.IsPasswordInputScreen(((DrawScreen)screen).GetComponent())) : false;
            // Delete needs isEnabled and at least one screen in the list.
            mainForm.nvHomeScreens.ButtonWNVDelete.Enabled = isEnabled ? Default.ScreenList.Count > 0 : false;
            mainForm.nvHomeScreens.ButtonWNVReuse.Enabled = isEnabled;
            bool isPrevious = false;
            bool isNext = false;
            // Previous is enabled when the active screen is not the first screen of its own type
            // in ScreenList, and Next when it is not the last. With base screens [A, B, C], B
            // enables both, A enables only Next and C only Previous. A lone screen of its type
            // enables neither. With no open screen, all four stay false.
            if (isEnabled && WNVManager.Default.ActiveScreen != null)
            {
                isPrevious = Default.ScreenList.List.FirstOrDefault(screen =>
                WNVManager.Default.ActiveScreen.GetComponent().Type == ((DrawScreen)screen).GetComponent().Type)
                    !=
                    WNVManager.Default.ActiveScreen;

                isNext = Default.ScreenList.List.LastOrDefault(screen =>
                WNVManager.Default.ActiveScreen.GetComponent().Type == ((DrawScreen)screen).GetComponent().Type)
                        !=
                        WNVManager.Default.ActiveScreen;
            }
            mainForm.nvHomeScreens.ButtonWNVOpenPreviousScreen.Enabled = isPrevious;
            mainForm.nvHomeScreens.ButtonWNVOpenNextScreen.Enabled = isNext;
            mainForm.nvHomeScreens.ButtonWNVPrevious.Enabled = isPrevious;
            mainForm.nvHomeScreens.ButtonWNVNext.Enabled = isNext;
        }

        private void MaskConditionForHomeDrawings(bool isEnabled)
        {
            // Drawing commands need an open screen, so isEnabled is forced off when there is none.
            if (isEnabled && WNVManager.Default.ActiveScreen == null)
            {
                isEnabled = false;
            }

            // EnableDisableSubItem carries the same flag to the Shapes button's sub items.
            mainForm.nvDrawing.ButtonWNVShapes.Enabled = isEnabled;
            EnableDisableSubItem(mainForm.nvDrawing.ButtonWNVShapes, isEnabled);
            mainForm.nvDrawing.ButtonWNVPicture.Enabled = isEnabled;
            mainForm.nvDrawing.ButtonWNVText.Enabled = isEnabled;
        }

        private void MaskConditionForHomeParts(bool isEnabled)
        {
            // Parts also need an open screen, whatever isEnabled says.
            if (isEnabled && WNVManager.Default.ActiveScreen == null)
            {
                isEnabled = false;
            }

            // The whole Parts bar is set item by item through EnableDisableControlItem, using the
            // possibly forced-off flag.
            EnableDisableControlItem((DevComponents.DotNetBar.RibbonBar)RibbonPanelWNVHome.Controls["ribBarParts"], isEnabled);
        }

        private void MaskConditionForHomeEditing(bool isEnabled)
        {
            // The bar-wide pass must come first. EnableDisableHomeTabEditingControl then overrides
            // single controls, and in the other order its settings would be overwritten.
            EnableDisableControlItem((DevComponents.DotNetBar.RibbonBar)RibbonPanelWNVHome.Controls["ribBarEditing"], isEnabled);

            EnableDisableHomeTabEditingControl(isEnabled);
        }

        private void EnableDisableHomeTabEditingControl(bool isEnabled)
        {
            // With no open screen, the auto-resize, increment and select controls are turned off.
            // With a screen open, each increment spin box and label follows whether its toggle
            // button is checked, and the buttons keep the state from the bar-wide pass.
            if (WNVManager.Default.ActiveScreen == null)
            {
                mainForm.nvEditing.BtnAutoResize.Enabled = false;
                mainForm.nvEditing.BtnIncrementAddress.Enabled = false;
                mainForm.nvEditing.IntegerIncrementAddress.Enabled = false;
                mainForm.nvEditing.lblIncrementAddress.Enabled = false;
                mainForm.nvEditing.btnIncrementBitNumber.Enabled = false;
                mainForm.nvEditing.integerIncrementBitNumber.Enabled = false;
                mainForm.nvEditing.lblIncrementBitNumber.Enabled = false;
                mainForm.nvEditing.BtnSelect.Enabled = false;
            }
            else
            {
                mainForm.nvEditing.IntegerIncrementAddress.Enabled = mainForm.nvEditing.BtnIncrementAddress.Checked;
                mainForm.nvEditing.lblIncrementAddress.Enabled = mainForm.nvEditing.BtnIncrementAddress.Checked;
                mainForm.nvEditing.integerIncrementBitNumber.Enabled = mainForm.nvEditing.btnIncrementBitNumber.Checked;
                mainForm.nvEditing.lblIncrementBitNumber.Enabled = mainForm.nvEditing.btnIncrementBitNumber.Checked;
            }
            // The ribbon host items mirror the Enabled of the spin boxes they hold, after either
            // branch has set them.
            mainForm.nvEditing.ribbonIntegerIncrementAddress.Enabled = mainForm.nvEditing.IntegerIncrementAddress.Enabled;
            mainForm.nvEditing.ribbonIntegerIncrementBitNumber.Enabled = mainForm.nvEditing.integerIncrementBitNumber.Enabled;


            // Arrange, align, spacing, rotate, flip and group commands are always disabled by this
            // method, whatever isEnabled or the active screen is.
            mainForm.nvEditing.BtnArrange.Enabled = false;
            mainForm.nvEditing.BtnAlign.Enabled = false;
            mainForm.nvEditing.BtnAlignLeft.Enabled = false;
            mainForm.nvEditing.BtnAlignCenter.Enabled = false;
            mainForm.nvEditing.BtnAlignRight.Enabled = false;
            mainForm.nvEditing.BtnAlignTop.Enabled = false;
            mainForm.nvEditing.BtnAlignMiddle.Enabled = false;
            mainForm.nvEditing.BtnAlignBottom.Enabled = false;
            mainForm.nvEditing.BtnSendToBack.Enabled = false;
            mainForm.nvEditing.BtnBringToFront.Enabled = false;
            mainForm.nvEditing.BtnHorizontalSpacing.Enabled = false;
            mainForm.nvEditing.BtnVerticalSpacing.Enabled = false;
            mainForm.nvEditing.BtnRotate.Enabled = false;
            mainForm.nvEditing.BtnRotateRight.Enabled = false;
            mainForm.nvEditing.BtnRotateLeft.Enabled = false;
            mainForm.nvEditing.BtnFlipHorizontal.Enabled = false;
            mainForm.nvEditing.BtnFlipVertical.Enabled = false;
            mainForm.nvEditing.BtnUnGroup.Enabled = false;
            mainForm.nvEditing.BtnGroup.Enabled = false;
        }

        private void MaskConditionForHomeProject(bool isEnabled)
        {
            bool conditionTobeTrue = false;
            // The memory-card, target-information and expansion-module commands are enabled only
            // when the communication setting is "0", regardless of isEnabled.
            conditionTobeTrue = WNVManager.Default.CommunicationType == "0" ? true : false;

            mainForm.nvProjects.ButtonWNV3UploadMemoryCard.Enabled = conditionTobeTrue;
            mainForm.nvProjects.ButtonDownloadMemoryCard.Enabled = conditionTobeTrue;
            mainForm.nvProjects.ButtonDownloadMemoryCardRunning.Enabled = conditionTobeTrue;
            mainForm.nvProjects.ButtonTargetInformation.Enabled = conditionTobeTrue;
            mainForm.nvProjects.ButtonDownloadExpansionModule.Enabled = conditionTobeTrue;
            // Project data and Compare, including Compare's sub items, follow isEnabled. Reverify
            // is always off here.
            mainForm.nvProjects.ButtonProjectData.Enabled = isEnabled;
            mainForm.nvProjects.ButtonCompare.Enabled = isEnabled;
            EnableDisableSubItem(mainForm.nvProjects.ButtonCompare, isEnabled);
            mainForm.nvProjects.ButtonReverify.Enabled = false;
        }

        /// <summary>
        /// Sets the Configuration panel, every child control in it and every item of any ribbon bar
        /// among them to isEnabled.
        /// </summary>
        private void MaskConditionForConfiguration(bool isEnabled)
        {
            RibbonPanelWNVConfiguration.Enabled = isEnabled;
            foreach (WinForms.Control control in RibbonPanelWNVConfiguration.Controls)
            {
                if (isEnabled)
                {
                    control.Enabled = isEnabled;
                    if (control is DevComponents.DotNetBar.RibbonBar)
                    {
                        foreach (var item in ((DevComponents.DotNetBar.RibbonBar)control).Items)
                        {
                            ((DevComponents.DotNetBar.BaseItem)item).Enabled = isEnabled;
                        }
                    }
                }
                else
                {
                    control.Enabled = isEnabled;
                    if (control is DevComponents.DotNetBar.RibbonBar)
                    {
                        foreach (var item in ((DevComponents.DotNetBar.RibbonBar)control).Items)
                        {
                            ((DevComponents.DotNetBar.BaseItem)item).Enabled = isEnabled;
                        }
                    }
                }
            }
        }

        private void MaskConditionForOnLine(bool isEnabled)
        {
            // Like Home, the Online panel itself stays enabled, and only its buttons are masked.
            RibbonPanelWNVOnline.Enabled = true;
            MaskConditionForOnlineTransfer(isEnabled);
            MaskConditionForOnlineTouchScreen(isEnabled);
            MaskConditionForOnlineMonitors(isEnabled);
        }

        private void MaskConditionForOnlineTransfer(bool isEnabled)
        {
            bool conditionTobeTrue = false;
            // Memory card and expansion module transfers depend only on the communication setting
            // being "0". Online project data follows isEnabled.
            conditionTobeTrue = WNVManager.Default.CommunicationType == "0" ? true : false;

            mainForm.nvTransfer.ButtonWNV3OnlineUploadMemoryCard.Enabled = conditionTobeTrue;
            mainForm.nvTransfer.ButtonOnlineDownloadMemoryCard.Enabled = conditionTobeTrue;
            mainForm.nvTransfer.ButtonOnlineDownloadMemoryCardRunning.Enabled = conditionTobeTrue;
            mainForm.nvTransfer.ButtonOnlineProjectData.Enabled = isEnabled;
            mainForm.nvTransfer.ButtonDownloadExpansionModule.Enabled = conditionTobeTrue;
        }

        private void MaskConditionForOnlineTouchScreen(bool isEnabled)
        {
            bool conditionTobeTrue = false;
            conditionTobeTrue = WNVManager.Default.CommunicationType == "0" ? true : false;

            // Target and Clear start from the communication setting alone.
            mainForm.nvTouchScreen.ButtonOnlineTarget.Enabled = conditionTobeTrue;
            mainForm.nvTouchScreen.ButtonOnlineClear.Enabled = conditionTobeTrue;
            // Clear is also turned off when isEnabled is false, even if the communication setting is
            // "0".
            if (!isEnabled)
            {
                mainForm.nvTouchScreen.ButtonOnlineClear.Enabled = false;
            }
            // Clear's sub items follow Clear's final state, after the isEnabled override above.
            EnableDisableSubItem(mainForm.nvTouchScreen.ButtonOnlineClear, mainForm.nvTouchScreen.ButtonOnlineClear.Enabled);

            // Formatting the memory card also needs the device communication manager to report the
            // project as not closed.
            mainForm.nvTouchScreen.ButtonFormatMemoryCard.Enabled = conditionTobeTrue && !DeviceCommunication.DeviceCommunicationManager.Default.isProjectClosed;
            (RibbonPanelWNVOnline.Controls["ribbonBarTouchScreen"] as DevComponents.DotNetBar.RibbonBar).Items["itemContainer1"].Enabled = true;
        }

        private void MaskConditionForOnlineMonitors(bool isEnabled)
        {
            (RibbonPanelWNVOnline.Controls["ribbonBarMonitor"] as DevComponents.DotNetBar.RibbonBar).Items["buttonStartMonitor"].Enabled = isEnabled;
        }

        private void MaskConditionForView(bool isEnabled)
        {
            // Each View bar is enabled together with the panel before its own mask runs.
            RibbonPanelWNVView.Enabled = isEnabled;
            RibbonPanelWNVView.Controls["ribbonBarWorkSpace"].Enabled = isEnabled;
            MaskConditionForViewWorkSpace(isEnabled);
            RibbonPanelWNVView.Controls["ribbonBarShowHide"].Enabled = isEnabled;
            MaskConditionForViewShowHide(isEnabled);
            RibbonPanelWNVView.Controls["ribbonBarViewScreens"].Enabled = isEnabled;
            MaskConditionForViewScreens(isEnabled);
            RibbonPanelWNVView.Controls["ribbonBarZoom"].Enabled = isEnabled;
            // Zoom and Window commands depend only on an open screen. With isEnabled false, their bar
            // is disabled anyway.
            MaskConditionForViewZoom();
            RibbonPanelWNVView.Controls["ribbonBarWindow"].Enabled = isEnabled;
            MaskConditionForViewWindow();
        }

        private void MaskConditionForViewWorkSpace(bool isEnabled)
        {
            EnableDisableControlItem((DevComponents.DotNetBar.RibbonBar)RibbonPanelWNVView.Controls["ribbonBarWorkSpace"], isEnabled);
        }

        private void MaskConditionForViewShowHide(bool isEnabled)
        {
            EnableDisableControlItem((DevComponents.DotNetBar.RibbonBar)RibbonPanelWNVView.Controls["ribbonBarShowHide"], isEnabled);
            // When isEnabled is false, nothing beyond the bar-wide pass is done. With no open
            // screen, every show/hide checkbox and the overlay button are turned off.
            if (isEnabled)
            {
                if (WNVManager.Default.ActiveScreen == null)
                {
                    mainForm.nvShowHide.CheckBoxPartName.Enabled = false;
                    mainForm.nvShowHide.CheckBoxDeviceAddress.Enabled = false;
                    mainForm.nvShowHide.CheckBoxTriggerCondition.Enabled = false;
                    mainForm.nvShowHide.CheckBoxCommand.Enabled = false;
                    mainForm.nvShowHide.CheckBoxPopupScreen.Enabled = false;
                    mainForm.nvShowHide.CheckBoxFrontLayer.Enabled = false;
                    mainForm.nvShowHide.ButtonOverlayScreens.Enabled = false;
                    mainForm.nvShowHide.CheckBoxGridLine.Enabled = false;
                    mainForm.nvShowHide.CheckBoxDisplay.Enabled = false;
                    mainForm.nvShowHide.CheckBoxInput.Enabled = false;
                }
                else
                {
                    // Disable Input Display
                    if (WNVManager.Default.MainRACCDC != null)
                    {
                        // The Input and Display checkboxes follow the security functions setting,
                        // but only when MainRACCDC is set. Otherwise they keep the bar-wide state.
                        mainForm.nvShowHide.CheckBoxInput.Enabled = CDC.UserManagerCDC.Instance.UseSecurityFunctions;
                        mainForm.nvShowHide.CheckBoxDisplay.Enabled = CDC.UserManagerCDC.Instance.UseSecurityFunctions;
                    }

                    // The overlay screens button needs at least one overlay screen on the active
                    // screen.
                    mainForm.nvShowHide.ButtonOverlayScreens.Enabled = ((ScreenPropertyComponent)(WNVManager.Default.ActiveScreen).GetComponent()).OverlayScreenList.Count > 0;//B3384352

                }
            }
        }

        private void MaskConditionForViewScreens(bool isEnabled)
        {
            EnableDisableControlItem((DevComponents.DotNetBar.RibbonBar)RibbonPanelWNVView.Controls["ribbonBarViewScreens"], isEnabled);
            if (isEnabled)
            {
                // Screen state buttons are always disabled here when isEnabled is true.
                mainForm.nvScreens.ButtonReset.Enabled = false;
                mainForm.nvScreens.ButtonON.Enabled = false;
                mainForm.nvScreens.TextBoxStateNumber.Enabled = false;
                mainForm.nvScreens.ButtonNextScreen.Enabled = false;
                mainForm.nvScreens.ButtonPreviousScreen.Enabled = false;

                // With no open screen, focus order, text group and active user are turned off as
                // well.
                if (WNVManager.Default.ActiveScreen == null)
                {
                    mainForm.nvScreens.ButtonFocusOrder.Enabled = false;
                    mainForm.nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Enabled = false;
                    mainForm.nvScreens.ComboBoxActiveUser.Enabled = false; //SRP 3308928
                }
                else
                {
                    // The text group combo is disabled when it holds one item or none. Otherwise
                    // it keeps the bar-wide state.
                    if (mainForm.nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Items.Count <= 1)
                    {
                        mainForm.nvScreens.ComboBoxItmWNVRibbonViewTextGroup.Enabled = false;
                    }

                    // The focus order button's state is left to the main form.
                    mainForm.setBtnFocusOrderState();

                    // The active user combo is usable only when security functions are in use.
                    if (!CDC.UserManagerCDC.Instance.UseSecurityFunctions)
                    {
                        mainForm.nvScreens.ComboBoxActiveUser.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Zoom is enabled exactly when a screen is open.
        /// </summary>
        private void MaskConditionForViewZoom()
        {
            if (WNVManager.Default.ActiveScreen == null)
            {
                mainForm.nvZoom.ButtonZoom.Enabled = false;
            }
            else
            {
                mainForm.nvZoom.ButtonZoom.Enabled = true;
            }
        }

        /// <summary>
        /// Close All and Tile are enabled exactly when a screen is open.
        /// </summary>
        private void MaskConditionForViewWindow()
        {
            if (WNVManager.Default.ActiveScreen == null)
            {
                mainForm.nvWindow.ButtonCloseAll.Enabled = false;
                mainForm.nvWindow.BtnTile.Enabled = false;
            }
            else
            {
                mainForm.nvWindow.ButtonCloseAll.Enabled = true;
                mainForm.nvWindow.BtnTile.Enabled = true;
            }
        }
    }
}
