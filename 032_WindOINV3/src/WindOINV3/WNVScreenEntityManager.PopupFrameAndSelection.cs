/*
 * Keeps the designer's popup screen frames in step with the parts that open popups: go-to-screen
 * buttons and commands, and numerical and character inputs whose keypad is placed on a popup
 * screen. Sizing walks every screen's components, recursing into groups, and looks up each target
 * popup by number. It copies the popup's grid size into the part's CDC and sets the shared popup
 * display flags. Resizing pushes a changed frame size into the matching drawn parts. The
 * visibility methods set or clear IsPopupScreenExist on every part aimed at a popup, using
 * GetAllComponent to flatten groups; the rest covers screen list events, tag usage checks,
 * last-used representation lookup, object list selection and the security group check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.DeviceCommunication;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.FontManager;
using GartaVan;

using WindOINV3.Serialization;

using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.ConfigurationManager;
using System.Linq;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Windows;
using WindOINV4.CommonDialog;
using TCE.Core;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// For a drawn part that targets the screen number of popUpScreenFrame, the part's CDC
        /// takes the new width and height, and its frame's ghost rectangle keeps its X and Y but
        /// takes the new size before ResizeEntity is called. Groups are searched recursively. Parts
        /// of other types, and parts aimed at other screen numbers, are left unchanged.
        /// </summary>
        private void ResizePopUpScreenFrameForComponent(IDrawComponent comp, PopUpScreenFrame popUpScreenFrame)
        {
            // Buttons and commands both expose ObjPopUpScreenFrame and share GotoScreenButtonCDC,
            // so one branch handles both.
            if (comp is DrawGOTOScreenCommand || comp is DrawGOTOScreenButton)
            {
                PopUpScreenFrame PopUpScreenFrameObject = null;
                if (comp is DrawGOTOScreenCommand)
                {
                    PopUpScreenFrameObject = ((DrawGOTOScreenCommand)comp).ObjPopUpScreenFrame;
                }
                else if (comp is DrawGOTOScreenButton)
                {
                    PopUpScreenFrameObject = ((DrawGOTOScreenButton)comp).ObjPopUpScreenFrame;
                }
                else
                    return;
                // Precondition: the drawn part's component is a PartObjectComponent whose CDC is a
                // GotoScreenButtonCDC; any other type throws InvalidCastException here.
                GotoScreenButtonCDC cdc = (GotoScreenButtonCDC)((PartObjectComponent)comp.GetComponent()).partDataCDC;
                // When the part has no frame yet, a new frame is built and held only in this local
                // variable, so the updates below apply to that new object.
                if (PopUpScreenFrameObject == null)
                {
                    PopUpScreenFrameObject = new PopUpScreenFrame();
                }
                // Only a part targeting the resized popup is changed. The return ends just this
                // call, so inside a group the caller's loop still visits the remaining members.
                if (cdc.ScreenNo == popUpScreenFrame.ScreenNo)
                {
                    PopUpScreenFrameObject.ScreenNo = (int)cdc.ScreenNo;
                    cdc.PopUpScreenWidth = popUpScreenFrame.Width;
                    cdc.PopUpScreenHeight = popUpScreenFrame.Height;
                    // Rectangle is a struct, so the ghost rectangle is rebuilt with its old
                    // position and the new size; for example, a frame at (40, 20) resized to 200
                    // by 120 becomes (40, 20, 200, 120).
                    PopUpScreenFrameObject.GhostRect = new Rectangle(PopUpScreenFrameObject.GhostRect.X, PopUpScreenFrameObject.GhostRect.Y, popUpScreenFrame.Width, popUpScreenFrame.Height);
                    // An empty Point, that is (0, 0), is passed as the offset, and the frame is
                    // flagged as resized afterwards.
                    PopUpScreenFrameObject.ResizeEntity(new Point());
                    PopUpScreenFrameObject.IsResized = true;
                    return;
                }
            }
            else if (comp is DrawNumericalInput)
            {
                PopUpScreenFrame PopUpScreenFrameObject = null;
                PopUpScreenFrameObject = ((DrawNumericalInput)comp).ObjPopUpScreenFrame;
                // Same precondition as above, but the CDC must be a NumericalInputCDC; ScreenNo
                // here is the screen holding the keypad.
                NumericalInputCDC cdc = (NumericalInputCDC)((PartObjectComponent)comp.GetComponent()).partDataCDC;
                if (PopUpScreenFrameObject == null)
                {
                    PopUpScreenFrameObject = new PopUpScreenFrame();
                }
                if (cdc.ScreenNo == popUpScreenFrame.ScreenNo)
                {
                    PopUpScreenFrameObject.ScreenNo = (int)cdc.ScreenNo;
                    cdc.PopUpScreenWidth = popUpScreenFrame.Width;
                    cdc.PopUpScreenHeight = popUpScreenFrame.Height;
                    PopUpScreenFrameObject.GhostRect = new Rectangle(PopUpScreenFrameObject.GhostRect.X, PopUpScreenFrameObject.GhostRect.Y, popUpScreenFrame.Width, popUpScreenFrame.Height);
                    PopUpScreenFrameObject.ResizeEntity(new Point());
                    PopUpScreenFrameObject.IsResized = true;
                    return;
                }
            }
            else if (comp is DrawCharacterInput)
            {
                PopUpScreenFrame PopUpScreenFrameObject = null;
                PopUpScreenFrameObject = ((DrawCharacterInput)comp).ObjPopUpScreenFrame;
                // Same handling as numerical inputs, with the CDC required to be a
                // CharacterInputCDC.
                CharacterInputCDC cdc = (CharacterInputCDC)((PartObjectComponent)comp.GetComponent()).partDataCDC;
                if (PopUpScreenFrameObject == null)
                {
                    PopUpScreenFrameObject = new PopUpScreenFrame();
                }
                if (cdc.ScreenNo == popUpScreenFrame.ScreenNo)
                {
                    PopUpScreenFrameObject.ScreenNo = (int)cdc.ScreenNo;
                    cdc.PopUpScreenWidth = popUpScreenFrame.Width;
                    cdc.PopUpScreenHeight = popUpScreenFrame.Height;
                    PopUpScreenFrameObject.GhostRect = new Rectangle(PopUpScreenFrameObject.GhostRect.X, PopUpScreenFrameObject.GhostRect.Y, popUpScreenFrame.Width, popUpScreenFrame.Height);
                    PopUpScreenFrameObject.ResizeEntity(new Point());
                    PopUpScreenFrameObject.IsResized = true;
                    return;
                }
            }
            else if (comp is DrawGroupComponent)
            {
                // A group has no popup target of its own; each member, including nested groups, is
                // checked against the same frame.
                foreach (IDrawComponent dc in ((DrawGroupComponent)comp).DrawComponentList)
                {
                    ResizePopUpScreenFrameForComponent(dc, popUpScreenFrame);
                }
            }
        }

        /// <summary>
        /// Set the size of popup frame
        /// </summary>
        /// <param name="screen">DrawScreen object</param>
        /// <param name="comp">Component can be Groupcomponent or PartObjectComponent</param>
        private void SetPopUpScreenFrameSizeForComponent(DrawScreen screen, IComponent comp)
        {
            if (comp is GroupComponent)
            {
                foreach (IComponent cp in ((GroupComponent)comp).ComponentList)
                {
                    SetPopUpScreenFrameSizeForComponent(screen, cp);
                }
            }
            else
            {
                // Components that are neither groups nor PartObjectComponent are skipped.
                PartObjectComponent component = comp as PartObjectComponent;
                if (component == null)
                    return;
                // The type string decides which CDC type is expected; the as cast below gives null
                // on a mismatch, and the next line then dereferences it.
                if (component.ComponentType == "GOTOSCREENBUTTON" || component.ComponentType == "GOTOSCREENCOMMAND")
                {
                    GotoScreenButtonCDC cdc = component.partDataCDC as GotoScreenButtonCDC;
                    // Only buttons and commands set to open a popup screen get a frame; other
                    // screen commands are left alone.
                    if (cdc.ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN)
                    {
                        // The popup is looked up by number within the "Popup Screen" type, so a
                        // regular screen with the same number is not used.
                        DrawScreen popUpScreen = GetScreen(cdc.ScreenNo, "Popup Screen");
                        if (popUpScreen != null)
                        {
                            // Dot frame coordinates are adjusted from the host screen's width and
                            // the popup's grid width before the new size is stored.
                            Helper.UpdateCoordForDotFrame(cdc, screen.GetComponent().Width, popUpScreen.DrawSite.GridRect.Width);
                            // The popup's grid rectangle gives the stored size; for example, a 320
                            // by 240 grid sets PopUpScreenWidth to 320 and PopUpScreenHeight to
                            // 240.
                            cdc.PopUpScreenWidth = popUpScreen.DrawSite.GridRect.Width;
                            cdc.PopUpScreenHeight = popUpScreen.DrawSite.GridRect.Height;
                            cdc.IsModified = true;
                            // The display flags are shared, not per part. While the checkbox is
                            // checked, each processed part overwrites them, so the last
                            // popup-opening part that SetPopUpScreenFrameSize visits decides
                            // whether they end up on or off.
                            if (mainForm.NVShowHide.CheckBoxPopupScreen.Checked)
                            {
                                FrameVisibleorNot(true);
                            }
                        }
                        else
                        {
                            // When the popup is missing, the stored size stays as it was, but the
                            // CDC is still marked modified.
                            cdc.IsModified = true;
                            if (mainForm.NVShowHide.CheckBoxPopupScreen.Checked)
                            {
                                FrameVisibleorNot(false);
                            }
                        }
                    }
                }
                else if (component.ComponentType == "NUMERICALINPUT")
                {
                    NumericalInputCDC cdc = component.partDataCDC as NumericalInputCDC;
                    // Inputs only get a frame when their keypad location is a popup screen; other
                    // keypad locations are left alone.
                    if (cdc.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.KEY_PAD_POPUP_SCREEN)
                    {
                        DrawScreen popUpScreen = GetScreen(cdc.ScreenNo, "Popup Screen");
                        if (popUpScreen != null)
                        {
                            cdc.PopUpScreenWidth = popUpScreen.DrawSite.GridRect.Width;
                            cdc.PopUpScreenHeight = popUpScreen.DrawSite.GridRect.Height;
                            cdc.IsModified = true;
                            if (mainForm.NVShowHide.CheckBoxPopupScreen.Checked)
                            {
                                FrameVisibleorNot(true);
                            }
                        }
                        else
                        {
                            cdc.IsModified = true;
                            if (mainForm.NVShowHide.CheckBoxPopupScreen.Checked)
                            {
                                FrameVisibleorNot(false);
                            }
                        }
                    }
                }
                else if (component.ComponentType == "CHARACTERINPUT")
                {
                    // Same as numerical inputs, except there is no dot frame coordinate update.
                    CharacterInputCDC cdc = component.partDataCDC as CharacterInputCDC;
                    if (cdc.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.KEY_PAD_POPUP_SCREEN)
                    {
                        DrawScreen popUpScreen = GetScreen(cdc.ScreenNo, "Popup Screen");
                        if (popUpScreen != null)
                        {
                            cdc.PopUpScreenWidth = popUpScreen.DrawSite.GridRect.Width;
                            cdc.PopUpScreenHeight = popUpScreen.DrawSite.GridRect.Height;
                            cdc.IsModified = true;
                            if (mainForm.NVShowHide.CheckBoxPopupScreen.Checked)
                            {
                                FrameVisibleorNot(true);
                            }
                        }
                        else
                        {
                            cdc.IsModified = true;
                            if (mainForm.NVShowHide.CheckBoxPopupScreen.Checked)
                            {
                                FrameVisibleorNot(false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set the Popup Screen frame size based on the width and height of its contents
	    /// 
	    /// </summary>
        public void SetPopUpScreenFrameSize()
        {
            //Set the size of popup frame for each buttons
            foreach (DrawScreen screen in Default.ScreenList.List)
            {
                // Only the top-level components of each screen are passed here; groups are
                // expanded by the recursion in SetPopUpScreenFrameSizeForComponent.
                foreach (IComponent component in ((ScreenPropertyComponent)screen.GetComponent()).ComponentsCollection)
                {
                    SetPopUpScreenFrameSizeForComponent(screen, component);
                }
            }
        }

        /// <summary>
        /// Sets the popup part name, frame and screen number display flags on the shared MainRACCDC
        /// to one value. Every caller therefore affects the whole application, not a single part.
        /// </summary>
        static void FrameVisibleorNot(bool Flage)
        {
            WNVManager.Default.MainRACCDC.ShowPopupScreenPartName = Flage;
            WNVManager.Default.MainRACCDC.ShowPopupScreenFrame = Flage;
            WNVManager.Default.MainRACCDC.ShowPopupScreenNo = Flage;
            WNVManager.Default.MainRACCDC.ShowPopupScreenPartName = Flage;
        }

        /// <summary>
        /// Set the Popup Screen frame to be invisible in designer
        /// </summary>
        /// <param name="screenNumber">Popup screen number</param>
        /// <param name="screenType">Popup Screen</param>
        public void SetPopupFrameInvisible(int screenNumber, string screenType)
        {
            // The screen must exist: its Number is read for every popup-targeting part below, so a
            // null result throws as soon as such a part is met.
            DrawScreen popUpScreen = GetScreen(screenNumber, screenType);
            foreach (IDrawScreen screen in Default.ScreenList.List)
            {
                // The list is flattened with GetAllComponent so that parts inside groups are
                // cleared too; selector switch and potentiometer groups nested in a group
                // contribute only their main component.
                foreach (IComponent component in GetAllComponent(((ScreenPropertyComponent)((DrawScreen)screen).GetComponent()).ComponentsCollection.Cast<IComponent>().ToList()))
                {
                    PartObjectComponent comp = component as PartObjectComponent;
                    if (comp != null)
                    {
                        if (comp.ComponentType == "GOTOSCREENBUTTON" || comp.ComponentType == "GOTOSCREENCOMMAND")
                        {
                            GotoScreenButtonCDC cdc = comp.partDataCDC as GotoScreenButtonCDC;
                            // Only buttons that open a popup are touched; other screen commands
                            // keep their flag.
                            if (cdc.ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN)
                            {
                                if (cdc.ScreenNo == popUpScreen.GetComponent().Number)
                                {
                                    // Only the flag is cleared. The stored popup size and screen
                                    // number stay, so SetPopupFrameVisible can set the flag again
                                    // later.
                                    cdc.IsPopupScreenExist = false;
                                }
                            }
                        }
                        else if (comp.ComponentType == "NUMERICALINPUT")
                        {
                            NumericalInputCDC cdc = comp.partDataCDC as NumericalInputCDC;
                            // Inputs are matched only when their keypad is on a popup screen.
                            if (cdc.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.KEY_PAD_POPUP_SCREEN)
                            {
                                if (cdc.ScreenNo == popUpScreen.GetComponent().Number)
                                {
                                    cdc.IsPopupScreenExist = false;
                                }
                            }
                        }
                        else if (comp.ComponentType == "CHARACTERINPUT")
                        {
                            CharacterInputCDC cdc = comp.partDataCDC as CharacterInputCDC;
                            if (cdc.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.KEY_PAD_POPUP_SCREEN)
                            {
                                if (cdc.ScreenNo == popUpScreen.GetComponent().Number)
                                {
                                    cdc.IsPopupScreenExist = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set the Popup Screen frame to be visible in designer
        /// </summary>
        public void SetPopupFrameVisible()
        {
            // For each popup screen, every screen is scanned again, so the work grows with the
            // number of popups times the total number of components.
            foreach (IDrawScreen screen in Default.ScreenList.List)
            {
                // Screens without a component, and non-popup screens, never act as targets.
                if (screen.GetComponent() != null && screen.GetComponent().Type == "Popup Screen")
                {
                    foreach (IDrawScreen screens in Default.ScreenList.List)
                    {

                        // This walks the drawn component list of each screen, with the members
                        // of groups, as SetPopupFrameInvisible does.
                        foreach (IComponent comp in GetAllComponent(((DrawScreen)screens).Components.List.Select(d => d.GetComponent()).ToList()).Where(c => c != null))
                        {
                            //GoToScreen button
                            if (comp.ComponentType == "GOTOSCREENBUTTON" ||
                                comp.ComponentType == "GOTOSCREENCOMMAND")
                            {
                                // The flag is only ever set to true here. A part whose target
                                // popup is absent keeps whatever value it had;
                                // SetPopupFrameInvisible is what clears it.
                                if (((GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC).ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN
                                    && screen.GetComponent().Number == ((GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC).ScreenNo)
                                {
                                    ((GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC).IsPopupScreenExist = true;
                                }
                            }
                            //NumericalInput
                            else if (comp.ComponentType == "NUMERICALINPUT")
                            {
                                // The same match rule applies to numerical inputs: keypad on a
                                // popup screen, and ScreenNo equal to this popup's number.
                                if (((NumericalInputCDC)((PartObjectComponent)comp).partDataCDC).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.KEY_PAD_POPUP_SCREEN
                                    && screen.GetComponent().Number == ((NumericalInputCDC)((PartObjectComponent)comp).partDataCDC).ScreenNo)
                                {
                                    ((NumericalInputCDC)((PartObjectComponent)comp).partDataCDC).IsPopupScreenExist = true;
                                }

                            }
                            //CharacterInput
                            else if (comp.ComponentType == "CHARACTERINPUT" && ((CharacterInputCDC)((PartObjectComponent)comp).partDataCDC).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.KEY_PAD_POPUP_SCREEN
                              && screen.GetComponent().Number == ((CharacterInputCDC)((PartObjectComponent)comp).partDataCDC).ScreenNo)

                            {
                                ((CharacterInputCDC)((PartObjectComponent)comp).partDataCDC).IsPopupScreenExist = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check whether the ABTAG or ABBTOTALFLOW tag is used in the given screen
        /// </summary>
        /// <param name="screen">Screen to be checked</param>
        /// <returns>return whether the ABTAG or ABBTOTALFLOW tag is used in the given screen</returns>
        public bool IsUseABtagOrDRAVEVIOTotalflowInScreen(IDrawScreen screen)
        {
            // Starts false. It becomes true at the first DRAVEVIO Totalflow address, or at the
            // first address whose key maps to true in the tag table.
            bool isTagUsed = false;

            string strOpAddress;
            string[] iElmentTagAddress;
            var FoundDeviceStruct = new FIND_DEVICE_STRUCT(true);
            // The trigger condition id lists are created empty, so the struct passes non-null
            // lists into GetFoundDeviceDictInScreen, which fills FindDeviceAddressList through the
            // ref parameter.
            FoundDeviceStruct.FoundInputTriggerConditionIdList = new List<ulong>();
            FoundDeviceStruct.FoundVisibleTriggerConditionIdList = new List<ulong>();

            GetFoundDeviceDictInScreen(screen, ref FoundDeviceStruct);
            for (int i = 0; i < FoundDeviceStruct.FindDeviceAddressList.Count; i++)
            {
                // An DRAVEVIO Totalflow address is enough on its own; other addresses are checked
                // against the tag table.
                if (DRAVEVIOTotalFlowHelper.IsDRAVEVIOTotalFlowDevice(FoundDeviceStruct.FindDeviceAddressList[i]))
                {
                    isTagUsed = true;
                }
                else
                {
                    // The address is split at colons, and the trimmed text before the first colon
                    // is the key; for example, "A1 :X" gives "A1". An address with no colon splits
                    // into one element and is skipped.
                    iElmentTagAddress = FoundDeviceStruct.FindDeviceAddressList[i].Split(":".ToCharArray());

                    if (iElmentTagAddress.Length >= 2)
                    {
                        strOpAddress = iElmentTagAddress[0].ToString().Trim();

                        //key is OP address
                        if (SerializationManager.Default.TagInformationBlock.ContainsKey(strOpAddress))
                        {
                            // The stored value, not the key's presence, decides the result, so a
                            // key mapped to false leaves isTagUsed false and the loop goes on.
                            isTagUsed = SerializationManager.Default.TagInformationBlock[strOpAddress];
                        }
                    }
                }

                // The loop stops at the first hit, so later addresses are not examined; a screen
                // with no found addresses returns false.
                if (isTagUsed)
                    break;
            }

            return isTagUsed;
        }
        /// <summary>
        /// Runs when a screen is added to the screen list. Senders that are not screens are
        /// ignored, and an existing dictionary entry is kept, so adding the same screen again does
        /// not rebuild it.
        /// </summary>
        private void OnScreenListItemAdding(object sender, EventArgs e)
        {
            if (sender is IDrawScreen)
            {
                IDrawScreen screen = sender as IDrawScreen;
                if (!DeviceHolderComponentDict.ContainsKey(screen))
                {
                    RefreshDeviceHolderComponentDict(screen);
                }
            }
        }

        /// <summary>
        /// Runs when a screen is removed. It drops the screen's device holder entry and its user
        /// account setting entry, which is keyed by screen type and number.
        /// </summary>
        private void OnScreenListItemDeleting(object sender, EventArgs e)
        {
            if (sender is IDrawScreen)
            {
                IDrawScreen screen = sender as IDrawScreen;
                // The user account setting entry is removed only when the screen had a device
                // holder entry.
                if (DeviceHolderComponentDict.ContainsKey(screen))
                {
                    DeviceHolderComponentDict.Remove(screen);
                    usedOpenUserAccountSettingsDict.Remove(Helper.GetUserAccountSettingScreenKey(screen.GetComponent().Type, screen.GetComponent().Number));
                }
            }
        }

        /// <summary>
        /// Returns the last used representation ids for a component type, taken from the default
        /// properties container. When element 1 is not 1 and the options default flag is on for the
        /// entity type, the options' color or mono object properties are used instead. entityType
        /// ends up as the value from the last GetLastRepresentationID call.
        /// </summary>
        private int[] WNVScreenEntityManager_getLastSelectedRepresentationID(string ComponentType, out eEntityType entityType)
        {
            entityType = Helper.GetEntityTypeByComponentType(ComponentType);
            int[] lastSelectedRepArray = this.m_defaultPropertiesContainerCDC.GetLastRepresentationID(ComponentType, out entityType);
            // Requires the returned array to have at least two elements; a shorter array throws
            // IndexOutOfRangeException.
            if (lastSelectedRepArray[1] != 1)
            {
                if (WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic.ContainsKey(entityType) && WindOINV4OptionsCDC.Instance.IsUseOptionsDefaultFlagDic[entityType])
                {
                    // The current OI type chooses between the color and the mono option sets.
                    if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                    {
                        lastSelectedRepArray = WindOINV4OptionsCDC.Instance.ColorObjectProperties.GetLastRepresentationID(ComponentType, out entityType);
                    }
                    else
                    {
                        lastSelectedRepArray = WindOINV4OptionsCDC.Instance.MonoObjectProperties.GetLastRepresentationID(ComponentType, out entityType);
                    }
                }
            }

            return lastSelectedRepArray;
        }

        //Check the group hetergenous
        private bool CheckGroupHeterogenous(IComponent component)
        {
            // True only for a GroupComponent whose GroupType is HeteroGroup; null, non-group
            // components and other group types give false.
            if (component is GroupComponent && (component as GroupComponent).GroupType == GroupTypePartDrawing.HeteroGroup)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Set selection after clicking on screen populate it in object list
        /// </summary>
        /// <param name="componentList">componentList</param>
        private void SetSelectionOfObjectList(List<IDrawComponent> componentList)
        {
            // Pushes a selection made on the screen into the object list; ObjectListManager does
            // the refresh.
            ObjectListManager.Default.RefreshSelectionByComponentList(componentList);
        }

        private void SetSingleSelectionOfObjectList(IDrawComponent component)
        {
            ObjectListManager.Default.RefreshSelectionFromScreen(component);
        }

        /// <summary>
        /// When the edit window gets focus, the object list view is told to leave focus.
        /// </summary>
        private void EditWindowGetFocus()
        {
            WindOINV3.Windows.ObjectListManager.Default.LeaveFocusFromListView();
        }

        private void OnControlMouseUp(Point? offset = null)
        {
            try
            {
                // Any exception from Duplicate is logged to the error log and swallowed, so the
                // mouse-up handling never propagates it.
                Duplicate(offset);
            }
            catch (Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        public bool EnableDisableChangeSecurityGroup(List<IComponent> list)
        {
            // The result is true only when security functions are on and, after flattening, at
            // least one PartObjectComponent is not a command. An empty list, or one with only
            // groups and commands, gives false.
            bool isSecurityGroupEnable = false;
            if (UserManagerCDC.Instance.UseSecurityFunctions)
            {
                // Flattening first means parts inside groups count as well.
                isSecurityGroupEnable = GetAllComponent(list).Where(comp => comp is PartObjectComponent && !IsPartObjectCommand(comp)).Count() > 0;
            }
            else
            {
                isSecurityGroupEnable = false;
            }
            return isSecurityGroupEnable;
        }
        /// <summary>
        /// 渡されたlistからcomponentListを取得して返します。
        /// </summary>
        /// <param name="list">コンポーネントリスト</param>
        /// <returns></returns>
        public List<IComponent> GetAllComponent(List<IComponent> list)
        {
            // Flattens the list. The members of each group come first, in group order, followed by
            // the non-group items in their original order; groups themselves are not returned. For
            // example, [P, G{A, B}] gives [A, B, P].
            List<IComponent> compList = new List<IComponent>();
            // Top-level groups are found by runtime type here, while GetGroupComponentList finds
            // nested groups by the ComponentType "GROUP".
            List<IComponent> groupList = new List<IComponent>(list.Where(comp => comp is GroupComponent));
            for (int i = 0; i < groupList.Count(); i++)
            {
                // A top-level group is always expanded through GetGroupComponentList, so a
                // selector switch or potentiometer group at the top level contributes all its
                // non-group members, not just its main component.
                GetGroupComponentList(groupList[i], ref compList);
            }
            compList.AddRange(list.Where(comp => !(comp is GroupComponent)));
            return compList;
        }

        /// <summary>
        /// コンポーネントグループからコンポーネントリストを取得する
        /// </summary>
        /// <param name="comp">コンポーネントグループ</param>
        /// <param name="compList">コンポーネントリスト</param>
        public void GetGroupComponentList(IComponent comp, ref List<IComponent> compList)
        {
            // Precondition: comp is a GroupComponent, and every member typed "GROUP" is one too,
            // or the casts throw. Direct non-group members are added before the contents of nested
            // groups; for example, G{A, H{B, C}, D} adds A, D, B, C.
            GroupComponent group = (GroupComponent)comp;
            foreach (IComponent com in group.ComponentList.Where(com => com.ComponentType != "GROUP"))
            {
                compList.Add(com);
            }
            foreach (IComponent com in group.ComponentList.Where(com => com.ComponentType == "GROUP"))
            {
                IComponent obj = com;

                // Selector switch and potentiometer groups are kept as a unit: only their inner
                // component of the matching type is added, not their other members.
                if (((GroupComponent)com).SpecialGroupComponentType == "SELECTORSWITCH" ||
                    ((GroupComponent)com).SpecialGroupComponentType == "POTENTIOMETER")
                {
                    obj = ((GroupComponent)com).ComponentList.Where(con => (con.ComponentType == "SELECTORSWITCH" ||
                                                           con.ComponentType == "POTENTIOMETER")).FirstOrDefault();

                    // If no member matches, FirstOrDefault adds null, so callers must allow for
                    // null entries; SetPopupFrameVisible filters them out.
                    compList.Add(obj);
                }
                else
                {
                    // Ordinary nested groups are expanded recursively to any depth.
                    GetGroupComponentList(obj, ref compList);
                }
            }
        }

    }
}
