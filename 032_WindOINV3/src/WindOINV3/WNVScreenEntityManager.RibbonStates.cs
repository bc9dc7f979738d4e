/*
 * Opens the properties dialogs for the selected objects and keeps the ribbon and quick-access
 * buttons enabled or disabled to match the active screen's selection. LaunchProperties sends a
 * single object to a fill dialog, a special-group path or EditComponent, and sends several objects
 * to EditMultipleComponents. DrawSite_MouseUp calls RefreshScreenBySelection, which runs a fixed
 * series of ribbon refresh steps and ends with the quick-access tools and the change buttons.
 * Helpers walk the active screen's components, recursing into groups where needed, to find a
 * selected popup screen frame. RefreshChangeState and SetCurrentStateNo keep the state-number box
 * and its Previous/Next buttons in step with the ChangeState of the selected multi-state objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.Common;
using WindOINV3.CDC;

using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects.Screen;

using WindOINV3.DialogEventHandlers;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Global;
using WindOINV3.Common.Collections;
using DevComponents.DotNetBar;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region [ Public Methods ]

        /// <summary>
        /// Returns at once for an empty list or when EnableDisablePropertiesMenuItem rejects the
        /// selection. The same check gates btnProperties in EnableDisableQuickAccessTools, so the
        /// button state and this method agree on when properties can be launched.
        /// </summary>
        public void LaunchProperties(List<IComponent> compList)
        {
            if (compList.Count == 0 || !EnableDisablePropertiesMenuItem(compList))
            {
                return;
            }

            // Several selected objects are copied, in selection order, into a DataComponents
            // wrapper so that they are edited together in one pass.
            if (compList.Count > 1)
            {
                DataComponents<IComponent> data = new DataComponents<IComponent>();

                foreach (IComponent comp in compList)
                {
                    data.List.Add(comp);
                }

                EditMultipleComponents(data);
                return;
            }
            else
            {
                // The single object's ComponentType picks one of three paths: the fill dialog, the
                // group handling below, or EditComponent for every other type.
                IComponent comp = compList[0];

                if (comp.ComponentType == Common.Enums.ComponentTypes.FILL)
                {
                    // The handler's PaintShapeDialog result is read straight after construction.
                    // Only an OK result writes the fill back into the active screen's component
                    // and notifies the observers.
                    PaintDrawingShapesPropertiesDlgHandler dlg =
                        new PaintDrawingShapesPropertiesDlgHandler((FillComponent)comp);

                    if (dlg.PaintShapeDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(comp);
                        Default.NotifyObservers(true, false, null, null, null);
                    }
                }
                else if (comp.ComponentType == Common.Enums.ComponentTypes.GROUP)
                {
                    // This test reads the first selected draw object, not comp. If that object is
                    // in reshape mode, the call only switches reshape mode off and opens no
                    // dialog.
                    if (WNVManager.Default.ActiveScreen.SelectedComponents[0].IsReshapeModeActive)
                    {
                        WNVManager.Default.ActiveScreen.SelectedComponents[0].IsReshapeModeActive = false;
                        return;
                    }

                    // Set to true for groups that are treated as one special component and get its
                    // own properties dialog instead of the generic group editor.
                    bool isLaunchProperties = false;

                    // Selector switch and potentiometer are tested first and take precedence. A
                    // group matching either one is not tested against the six kinds below.
                    if (IsGroupSelectorSwitch(comp))
                    {
                        ((GroupComponent)comp).SpecialGroupComponentType = "SELECTORSWITCH";
                        isLaunchProperties = true;
                    }

                    else if (IsGroupPotentiometer(comp))
                    {
                        ((GroupComponent)comp).SpecialGroupComponentType = Common.Enums.ComponentTypes.POTENTIOMETER;
                        isLaunchProperties = true;
                    }

                    else
                    {
                        // Counts how many of the six special kinds the group matches. Each match
                        // overwrites SpecialGroupComponentType, so only a count of exactly one
                        // leaves a meaningful value. For example, a group matching both
                        // ALARMLOGDISPLAY and LINECHART gives a count of 2 and falls through to
                        // the generic editor.
                        int specialComponentTypes = 0;

                        if (IsGroupComponent(comp, Common.Enums.ComponentTypes.ALARMLOGDISPLAY))
                        {
                            ++specialComponentTypes;
                            ((GroupComponent)comp).SpecialGroupComponentType = Common.Enums.ComponentTypes.ALARMLOGDISPLAY;
                        }
                        if (IsGroupComponent(comp, Common.Enums.ComponentTypes.ALARMLISTDISPLAY))
                        {
                            ++specialComponentTypes;
                            ((GroupComponent)comp).SpecialGroupComponentType = Common.Enums.ComponentTypes.ALARMLISTDISPLAY;
                        }
                        if (IsGroupComponent(comp, Common.Enums.ComponentTypes.VIDEODISPLAY))
                        {
                            ++specialComponentTypes;
                            ((GroupComponent)comp).SpecialGroupComponentType = Common.Enums.ComponentTypes.VIDEODISPLAY;
                        }
                        if (IsGroupComponent(comp, Common.Enums.ComponentTypes.DATALOGDISPLAY))
                        {
                            ++specialComponentTypes;
                            ((GroupComponent)comp).SpecialGroupComponentType = Common.Enums.ComponentTypes.DATALOGDISPLAY;
                        }
                        if (IsGroupKeypad(comp))
                        {
                            ++specialComponentTypes;
                            ((GroupComponent)comp).SpecialGroupComponentType = Common.Enums.ComponentTypes.KEYPAD;
                        }

                        if (IsGroupComponent(comp, Common.Enums.ComponentTypes.LINECHART))
                        {
                            ++specialComponentTypes;
                            ((GroupComponent)comp).SpecialGroupComponentType = Common.Enums.ComponentTypes.LINECHART;
                        }

                        // With zero matches or more than one, the group is ordinary. Its special
                        // type is reset to null and its children are edited together through
                        // EditMultipleComponentsForGroup. The cast on the next lines expects the
                        // active screen's SelectedEntity to be a DrawGroupComponent, and its
                        // selection rectangle is recomputed to fit the edited children.
                        if (specialComponentTypes != 1)
                        {
                            ((GroupComponent)comp).SpecialGroupComponentType = null;

                            DataComponents<IComponent> data = new DataComponents<IComponent>();

                            foreach (IComponent groupComp in ((GroupComponent)comp).ComponentList)
                            {
                                data.List.Add(groupComp);
                            }

                            EditMultipleComponentsForGroup(data, comp);
                            ((DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity).UpdateSelectionRectangle();
                            Default.NotifyObservers(true, false, null, null, null);
                        }
                        else
                        {
                            // With exactly one match, the type holds the one kind set above, so
                            // this test passes whenever this branch is reached.
                            if (((GroupComponent)comp).SpecialGroupComponentType == Common.Enums.ComponentTypes.ALARMLOGDISPLAY ||
                                ((GroupComponent)comp).SpecialGroupComponentType == Common.Enums.ComponentTypes.ALARMLISTDISPLAY ||
                                ((GroupComponent)comp).SpecialGroupComponentType == Common.Enums.ComponentTypes.KEYPAD ||
                                ((GroupComponent)comp).SpecialGroupComponentType == Common.Enums.ComponentTypes.VIDEODISPLAY ||
                                ((GroupComponent)comp).SpecialGroupComponentType == Common.Enums.ComponentTypes.DATALOGDISPLAY ||
                                ((GroupComponent)comp).SpecialGroupComponentType == Common.Enums.ComponentTypes.LINECHART)
                            {
                                isLaunchProperties = true;
                            }
                        }
                    }

                    // Every group reaching here carries a SpecialGroupComponentType, set above.
                    // ShowSpecialGroupProperties is called with null before EditComponent opens
                    // the component itself.
                    if (isLaunchProperties)
                    {
                        ShowSpecialGroupProperties(null);
                        EditComponent(comp);
                    }
                }
                else
                {
                    EditComponent(comp);
                }
            }
        }

        /// <summary>
        /// Scans the top-level components in list order for a GOTO screen button or GOTO screen
        /// command whose popup frame exists and is selected. It stops at the first one and opens
        /// that frame's ScreenNo through OpenOrShowScreen with the "Popup Screen" label, then
        /// returns whether a frame was found. Unlike IsPopupScreenFrameSelected, it does not look
        /// inside groups or at numerical and character inputs.
        /// </summary>
        private bool OpenSelectedPopupScreenFrame()
        {
            bool isFrameSelected = false;
            // ScreenNo stays 0 when nothing matches, but OpenOrShowScreen is then not called, so
            // that 0 is never used.
            int screenNo = 0;

            if (WNVManager.Default.ActiveScreen.Components != null
                && WNVManager.Default.ActiveScreen.Components.Count > 0)
            {
                IDrawComponent component = null;
                for (int count = 0; count < WNVManager.Default.ActiveScreen.Components.Count; count++)
                {
                    component = WNVManager.Default.ActiveScreen.Components.List[count];
                    if (component.GetComponent().ComponentType == Common.Enums.ComponentTypes.GOTOSCREENBUTTON &&
                        ((DrawGOTOScreenButton)component).ObjPopUpScreenFrame != null &&
                        ((DrawGOTOScreenButton)component).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
                    {
                        screenNo = ((DrawGOTOScreenButton)component).ObjPopUpScreenFrame.ScreenNo;
                        isFrameSelected = true;
                        break;
                    }
                    else if (component.GetComponent().ComponentType == Common.Enums.ComponentTypes.GOTOSCREENCOMMAND && 
                            (((DrawGOTOScreenCommand)component).ObjPopUpScreenFrame != null &&
                            ((DrawGOTOScreenCommand)component).ObjPopUpScreenFrame.IsSelectedPopUpFrame))
                    {
                        screenNo = ((DrawGOTOScreenCommand)component).ObjPopUpScreenFrame.ScreenNo;
                        isFrameSelected = true;
                        break;
                    }
                }
            }

            if (isFrameSelected)
            {
                OpenOrShowScreen(screenNo, "Popup Screen");
            }

            return isFrameSelected;
        }

        /// <summary>
        /// Returns true when any component on the active screen, including components nested in
        /// groups at any depth, has a selected popup frame. A null or empty component list gives
        /// false.
        /// </summary>
        private bool IsPopupScreenFrameSelected()
        {
            bool isFrameSelected = false;
            if (WNVManager.Default.ActiveScreen.Components != null
                && WNVManager.Default.ActiveScreen.Components.Count > 0)
            {
                IDrawComponent component = null;
                for (int count = 0; count < WNVManager.Default.ActiveScreen.Components.Count; count++)
                {
                    component = WNVManager.Default.ActiveScreen.Components.List[count];
                    isFrameSelected = IsPopupScreenFrameSelectedForPartObjects(component);
                    if (isFrameSelected)
                    {
                        break;
                    }
                }
            }

            return isFrameSelected;
        }

        /// <summary>
        /// Recursive test for one draw object. The four kinds that carry ObjPopUpScreenFrame count
        /// only when the frame is non-null and IsSelectedPopUpFrame is set. A group is searched
        /// through its children, which may be groups themselves, and any other type gives false.
        /// </summary>
        private bool IsPopupScreenFrameSelectedForPartObjects(IDrawComponent compPartObject)
        {
            bool isFrameSelected = false;
            if (compPartObject.GetComponent().ComponentType == Common.Enums.ComponentTypes.GOTOSCREENBUTTON &&
                ((DrawGOTOScreenButton)compPartObject).ObjPopUpScreenFrame != null &&
                ((DrawGOTOScreenButton)compPartObject).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
            {
                isFrameSelected = true;               
            }

            else if (compPartObject.GetComponent().ComponentType == Common.Enums.ComponentTypes.GOTOSCREENCOMMAND &&
                (((DrawGOTOScreenCommand)compPartObject).ObjPopUpScreenFrame != null &&
                ((DrawGOTOScreenCommand)compPartObject).ObjPopUpScreenFrame.IsSelectedPopUpFrame))
            {
                isFrameSelected = true;               
            }

            else if (compPartObject.GetComponent().ComponentType == Common.Enums.ComponentTypes.NUMERICALINPUT &&
                (((DrawNumericalInput)compPartObject).ObjPopUpScreenFrame != null &&
                ((DrawNumericalInput)compPartObject).ObjPopUpScreenFrame.IsSelectedPopUpFrame))
            {
                isFrameSelected = true;               
            }
            else if (compPartObject.GetComponent().ComponentType == Common.Enums.ComponentTypes.CHARACTERINPUT &&
                (((DrawCharacterInput)compPartObject).ObjPopUpScreenFrame != null &&
                ((DrawCharacterInput)compPartObject).ObjPopUpScreenFrame.IsSelectedPopUpFrame))
            {
                isFrameSelected = true;                
            }
            else if (compPartObject.GetComponent().ComponentType == Common.Enums.ComponentTypes.GROUP)
            {
                // The children are visited from last to first and the search stops at the first
                // hit. The order does not change the boolean result.
                for (int index = (((DrawGroupComponent)compPartObject).DrawComponentList.Count - 1);
                    index >= 0; index--)
                {
                    isFrameSelected = IsPopupScreenFrameSelectedForPartObjects(
                        ((DrawGroupComponent)compPartObject).DrawComponentList[index]);
                    if (isFrameSelected)
                    {
                        break;
                    }
                }
            }

            return isFrameSelected;
        }

        /// <summary>
        /// After a mouse release, the ribbon is first refreshed for the new selection. Then each
        /// screen's SelectedShapeButton is cleared, except when it is POLYLINE or POLYGON, which
        /// keep the drawing tool selected.
        /// </summary>
        void DrawSite_MouseUp(object sender, MouseEventArgs e)
        {           

            RefreshScreenBySelection();

            foreach (IDrawScreen currentDrawScreen in Default.ScreenList.List)
            {
                if (!currentDrawScreen.SelectedShapeButton.Equals(Common.Enums.ComponentTypes.POLYLINE) &&
                    !currentDrawScreen.SelectedShapeButton.Equals(Common.Enums.ComponentTypes.POLYGON))
                {
                    currentDrawScreen.SelectedShapeButton = string.Empty;
                }
            }
        }

        /// <summary>
        /// Call this after any selection change. Each step reads WNVManager.Default.ActiveScreen
        /// itself, so the method takes no arguments.
        /// </summary>
        public void RefreshScreenBySelection()
        {
            EnableDisableOnButtonONRibbone();
            RefreshChangeState();
            EnableDisableHomeTabControl();
            EnableDisableRibbonFormatTabControls();           
            ResizePopUpScreenFrame();
            EnableDisableQuickAccessTools();
        }

        /// <summary>
        /// Properties is judged on the underlying components, while Reshape and the NMF-related
        /// buttons are judged on the draw objects themselves. Copy to picture manager and Export
        /// share the same NMF check, and Import needs only an active screen.
        /// </summary>
        public void EnableDisableQuickAccessTools()
        {
            List<IComponent> compList = WNVManager.Default.ActiveScreen.SelectedComponents.List.Select(
                comp => comp.GetComponent()).ToList();
            
            // With nothing selected, Properties opens the screen's own properties.
            mainForm.nvOption.btnProperties.Enabled =
            (compList.Count == 0 || EnableDisablePropertiesMenuItem(compList)) && WNVManager.Default.ActiveScreen != null;

            mainForm.nvOption.btnReshape.Enabled = EnableDisableReshapeMenuItem(
                WNVManager.Default.ActiveScreen.SelectedComponents.List);

            mainForm.nvOption.btnCopyToPictureManager.Enabled =
                EnableDisableNMFRelatedMenuItems(WNVManager.Default.ActiveScreen.SelectedComponents.List);

            mainForm.nvOption.btnExportToNV.Enabled =
                EnableDisableNMFRelatedMenuItems(WNVManager.Default.ActiveScreen.SelectedComponents.List);

            mainForm.nvOption.btnImportToNV4.Enabled = WNVManager.Default.ActiveScreen != null;

            // The field keeps the selection-based result, even when the button itself is set from
            // other conditions below.
            isChangeSecurityGroupEnabled = EnableDisableChangeSecurityGroup(compList);

            if (compList.Count > 0)
            {
                mainForm.nvOption.btnChangeSecurityGroup.Enabled = isChangeSecurityGroupEnabled;
            }
            else
            {
                //when no object is selected, the button follows whether security functions are in use
                mainForm.nvOption.btnChangeSecurityGroup.Enabled = UserManagerCDC.Instance.UseSecurityFunctions;
            }

            //changing the security group is not allowed on a password input screen
            if (WNVManager.Default.ActiveScreen != null
                && WindOINV3.CDC.Helper.IsPasswordInputScreen(WNVManager.Default.ActiveScreen.GetComponent()))
            {
                // This runs after both branches above, so on a password input screen the button is
                // disabled whatever is selected and whatever the security setting is.
                mainForm.nvOption.btnChangeSecurityGroup.Enabled = false;
            }

            // The change buttons are refreshed last, from the type names returned by
            // GetEnableButtons.
            EnableDisableChangeButtons();
        }

        /// <summary>
        /// This method invokes methods to enable or disable change buttons(action buttons) based on selected object.
        /// </summary>
        /// <param name="isSetAllDisable">if true, will disable all buttons without determination. </param>
        public void EnableDisableChangeButtons(bool isSetAllDisable = false)
        {
            // Each button's text is converted to a type name and looked up in this list. An empty
            // list therefore disables every visible change button.
            List<string> compTypeNameList;

            if (isSetAllDisable)
            {
                compTypeNameList = new List<string>();
            }
            else
            {
                compTypeNameList = GetEnableButtons();
            }

            // All nine change buttons go through the same check, so a new change button needs its
            // own line here to be kept in step with the selection.
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeToBitButton);
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeToWordButton);
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeToGoToScreen);
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeToPrintButton);
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeToKeyButton);
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeTomultiButton);
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeToNumaricalInput);
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeToNumaricalDisplay);
            EnableDisableChangeButton(compTypeNameList, mainForm.nvOption.btnChangeToMultiCommand);
        }

        /// <summary>
        /// Enable Or Disable a visible Change(Action) Button depending on the selected objects.
        /// </summary>
        private void EnableDisableChangeButton(List<string> enableButtons, ButtonItem item)
        {
            // Hidden buttons keep whatever Enabled value they had, and only visible ones are
            // updated. A visible button is enabled when GetComponentTypeName of its text is in the
            // list.
            if (item.Visible)
            {
                item.Enabled = enableButtons.Contains(GetComponentTypeName(item.Text));
            }            
        }

        /// <summary>
        /// Collects the underlying components of the selection. With no active screen the list
        /// stays empty, and the ON button is disabled.
        /// </summary>
        public void EnableDisableOnButtonONRibbone()
        {
            List<IComponent> compList = new List<IComponent>();

            if(WNVManager.Default.ActiveScreen != null)
            {
                foreach (IDrawComponent draw in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                {
                    compList.Add(draw.GetComponent());
                }
            }

            mainForm.NVRibbonScreens.ButtonON.Enabled = IsONButtonEnable(compList);

        }

        /// <summary>
        /// Returns true as soon as a listed component is an ON/OFF kind, or a group contains one,
        /// found recursively. A group holding any potentiometer or any selector switch child is
        /// skipped as a whole, even when other children qualify. For example, [group{pilot lamp,
        /// potentiometer}, bit button] skips the group and returns true on the bit button. An empty
        /// list gives false.
        /// </summary>
        public bool IsONButtonEnable(List<IComponent> componentList)
        {
            foreach (IComponent item in componentList)
            {
                if (IsONOffStateComponent(item))
                {
                    return true;
                }
                else if (item is GroupComponent && (((GroupComponent)item).ComponentList.Where(comp => { return comp is PotentiometerComponent; })).Count() <= 0)
                {
                    if (((GroupComponent)item).ComponentList.Where(comp => {
                        return comp is SelectorSwitchComponent; 
                    })
                        .Count() <= 0)
                    {
                        // A match inside the group is returned at once. Otherwise the objects
                        // that come later in the list are checked.
                        if (IsONButtonEnable(((GroupComponent)item).ComponentList))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Seven types count as having an ON/OFF state. Every other type, GROUP included, gives
        /// false here, and groups are searched by IsONButtonEnable instead.
        /// </summary>
        public bool IsONOffStateComponent(IComponent com)
        {
            switch (com.ComponentType)
            {
                case Common.Enums.ComponentTypes.BITBUTTON:
                case Common.Enums.ComponentTypes.KEYBUTTON:
                case Common.Enums.ComponentTypes.PILOTLAMP:
                case Common.Enums.ComponentTypes.WORDBUTTON:                
                case Common.Enums.ComponentTypes.GOTOSCREENBUTTON:                
                case Common.Enums.ComponentTypes.PRINTBUTTON:
                case Common.Enums.ComponentTypes.MULTIBUTTON:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reset and the state-number box are enabled only when the selection holds at least one
        /// multi-state lamp, picture display, message switching display or QR code display. These
        /// are the same four types that IsObjectMulStaLaOrPicDisOrMesSwiDis accepts. Otherwise all
        /// four state controls are disabled.
        /// </summary>
        public void RefreshChangeState()
        {           
            if ((WNVManager.Default.ActiveScreen != null &&
                WNVManager.Default.ActiveScreen.SelectedComponents.List.Count > 0) &&
                (WNVManager.Default.ActiveScreen.SelectedComponents.List.Where(com => com is DrawMultiStateLamp).Count() > 0 ||
                WNVManager.Default.ActiveScreen.SelectedComponents.List.Where(com => com is DrawPictureDisplay).Count() > 0 ||
                WNVManager.Default.ActiveScreen.SelectedComponents.List.Where(com => com is DrawMessageSwitchingDisplay).Count() > 0 ||
                WNVManager.Default.ActiveScreen.SelectedComponents.List.Where(com => com is DrawQRCodeDisplay).Count() > 0
                ))
            {
                int stateNumber = 0;
                mainForm.NVRibbonScreens.ButtonReset.Enabled = true;
                mainForm.NVRibbonScreens.TextBoxStateNumber.Enabled = true;

                try
                {
                    // Text that cannot be parsed leaves stateNumber at 0. That disables Previous and keeps
                    // Next enabled.
                    int.TryParse(mainForm.NVRibbonScreens.TextBoxStateNumber.Text, out stateNumber);
                    // The valid state range is 0 to 32000. For example, "0" disables Previous,
                    // "32000" disables Next, and "5" enables both.
                    mainForm.NVRibbonScreens.ButtonPreviousScreen.Enabled = stateNumber > 0;
                    mainForm.NVRibbonScreens.ButtonNextScreen.Enabled = stateNumber < 32000; 
                }
                catch
                {
                    // If anything in the try block throws, both buttons are left enabled.
                    mainForm.NVRibbonScreens.ButtonPreviousScreen.Enabled = true;
                    mainForm.NVRibbonScreens.ButtonNextScreen.Enabled = true;
                }
            }
            else
            {
                mainForm.NVRibbonScreens.ButtonReset.Enabled = false;
                mainForm.NVRibbonScreens.ButtonPreviousScreen.Enabled = false;
                mainForm.NVRibbonScreens.ButtonNextScreen.Enabled = false;
                mainForm.NVRibbonScreens.TextBoxStateNumber.Enabled = false;
            }
            // Runs in both branches. It rewrites the box from the selection and, when the box is
            // enabled, sets Previous/Next again from that value, replacing what was set above from
            // the old text.
            SetCurrentStateNo();
        }

        /// <summary>
        /// Shows the ChangeState shared by the selected objects of the four multi-state types. One
        /// object gives its own state, and several objects with equal ChangeState give that state.
        /// A mismatch, or no such objects, leaves an empty string, which TryParse turns into 0. For
        /// example, states 3, 3, 3 show 3, while 3 and 4 show 0. Each matching object's component
        /// is cast to ShapeComponent to reach partDataCDC.
        /// </summary>
        private void SetCurrentStateNo()
        {
            PartDataCDC partFirst, partSecond;
            var changeState = string.Empty;
            bool isSameState = true;
            int number;

            if (WNVManager.Default.ActiveScreen != null
                && WNVManager.Default.ActiveScreen.SelectedComponents != null)
            {
                List<IDrawComponent> compList = WNVManager.Default.ActiveScreen.SelectedComponents.List.Where(com =>
                        IsObjectMulStaLaOrPicDisOrMesSwiDis(com)).ToList();

                if (compList.Count > 0)
                {
                    if (compList.Count == 1)
                    {
                        changeState = ((ShapeComponent)compList[0].GetComponent()).partDataCDC.ChangeState.ToString();
                    }
                    else
                    {
                        // Each later object is compared with the first one only. Equality makes
                        // that enough to detect any mismatch, and the loop stops at the first
                        // difference.
                        partFirst = ((ShapeComponent)compList[0].GetComponent()).partDataCDC;
                        for (int index = 1; index < compList.Count; index++)
                        {
                            partSecond = ((ShapeComponent)compList[index].GetComponent()).partDataCDC;
                            if (partFirst.ChangeState != partSecond.ChangeState)
                            {
                                isSameState = false;
                                break;
                            }
                        }
                        if (isSameState)
                        {
                            changeState = ((ShapeComponent)compList[0].GetComponent()).partDataCDC.ChangeState.ToString();
                        }

                    }
                }

            }

            // to prevent TextChanged event handler be raised because of TextBox.Text change
            mainForm.RemoveStateNumberTextChangedEvent();

            int.TryParse(changeState, out number);
            // The box always receives a plain integer, so it reads 0 both for state 0 and for
            // mixed or absent states.
            mainForm.NVRibbonScreens.TextBoxStateNumber.Text = number.ToString();

            // Previous/Next are only recomputed while the box is enabled. When RefreshChangeState
            // has disabled it, both buttons stay disabled.
            if (mainForm.NVRibbonScreens.TextBoxStateNumber.Enabled)
            {
                mainForm.NVRibbonScreens.ButtonPreviousScreen.Enabled = number > 0;
                mainForm.NVRibbonScreens.ButtonNextScreen.Enabled = number < 32000;

                //revert state changed event handler removed
                mainForm.NVRibbonScreens.TextBoxStateNumber.TextChanged
                += new EventHandler(mainForm.TextBoxStateNumber_TextChanged);
            }
        }

        /// <summary>
        /// Accepts the same four types as the selection test in RefreshChangeState. A new
        /// multi-state type has to be added in both places to keep the state controls and the
        /// displayed state consistent.
        /// </summary>
        private bool IsObjectMulStaLaOrPicDisOrMesSwiDis(IDrawComponent drawcomponent)
        {
            if (drawcomponent is DrawMultiStateLamp ||
                drawcomponent is DrawPictureDisplay ||
                drawcomponent is DrawMessageSwitchingDisplay ||
                drawcomponent is DrawQRCodeDisplay)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
