/*
 * Supports paste and copy of screen components. It resets the per-paste script, picture and text
 * state, selects the pasted components, and gathers the devices, trigger conditions and scripts
 * found in clipboard data. It also loads external communication documents from serialized program
 * files and repositions copied components, including nested groups and polygon points. Security
 * groups come in two steps that share redirectedGroupID and isMaxSecurityGrp:
 * UpdataSecurityGroupArray merges incoming groups into the user manager and records ID remappings,
 * then UpdateSecurityGroup rewrites each part's display and input security bits from those
 * results. The per-screen map from component type name to entity ID can be rebuilt or reset to 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.PictureManager;
using WindOINV3.Data.DataObjects;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using TCE;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindOINV3.DialogEventHandlers;
using WindOINV3.ProjectDB;
using WindLDR.Globals.ResourceManagement;
using GartaVan.Constants;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common.Collections;
using WindOINV3.Common.CDC;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;
using WindOINV3.Data.DataObjects.Screen;
using Data.Core;
using WindOINV4.TagManager;
using WINDLDR;
using WindOINV3.PictureManager.Handlers;


namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// RemoveTriggerFromList
        /// </summary>
        /// <param name="component"></param>
        /// <param name="triggerIDList"></param>
        private void RemoveTriggerFromList(IComponent component, ref List<ulong> triggerIDList)
        {
            // Removes a part's trigger condition ID, read through its PartLabelCDC, from the list,
            // and searches groups recursively through each child. Parts with no part data and
            // components that are neither parts nor groups leave the list unchanged.
            if (component is WindOINV3.Data.DataObjects.PartObjectComponent &&
                ((PartObjectComponent)component).partDataCDC != null)
            {
                ulong tempID = (((PartObjectComponent)component).partDataCDC as PartLabelCDC).TriggerConditionCDC.DeviceORTriggerCondtnID;
                // List.Remove drops only the first match, so a duplicate ID stays in the list for
                // another component to claim.
                if (triggerIDList.Contains(tempID))
                {
                    triggerIDList.Remove(tempID);
                    return;
                }
            }
            else if (component is GroupComponent)
            {
                // A removal inside a child's call returns only from that call, so the remaining
                // siblings are still checked.
                foreach (IComponent temp in ((GroupComponent)component).ComponentList)
                {
                    RemoveTriggerFromList(temp, ref triggerIDList);
                }
            }

            return;
        }

        /// <summary>
        /// Walks the group tree and recomputes default widths only for data log display parts;
        /// every other component type is ignored.
        /// </summary>
        private void UpdateDisplayDataSettings(IComponent temp)
        {
            switch (temp.ComponentType)
            {
                case "GROUP":
                    foreach (IComponent childTemp in ((GroupComponent)temp).ComponentList)
                    {
                        UpdateDisplayDataSettings(childTemp);
                    }
                    break;

                case "DATALOGDISPLAY":
                    WindOINV3.CDC.DataLogDisplayCDC pastedDataLogDisplayCDC = ((PartObjectComponent)temp).partDataCDC as DataLogDisplayCDC;
                    // ChannelNo is one-based: channel 1 reads ChannelDataArray[0] and channel 3
                    // reads index 2.
                    Helper.SetDefatulWidth(
                       (int)pastedDataLogDisplayCDC.ChannelNo,
                       pastedDataLogDisplayCDC.DataSettings,
                       WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray[(pastedDataLogDisplayCDC.ChannelNo) - 1],
                       ((PartDataCDC)pastedDataLogDisplayCDC).FontIndex);
                    break;
            }
        }
        /// <summary>
        /// ResetValuesForReuseAndPaste
        /// </summary>
        public void ResetValuesForReuseAndPaste()
        {
            //Script
            this.oldNewScriptIdDic = new Dictionary<int, int>();
            // Each category gets fresh old-to-new ID maps, fresh handled-answer maps and cleared
            // Yes-to-all and Cancel flags, so answers and mappings recorded during an earlier
            // paste are not applied to the next one. Scripts are keyed by int, pictures by ushort,
            // and text IDs map to ChangingValues; handled pictures are keyed by string rather than
            // by ID.
            this.handledScriptIdDic = new Dictionary<int, ConfirmationDialogBoxResult>();
            this.isYesToAllClickedForScript = false;
            this.isCancelClickedForScript = false;
            //Picture
            this.oldNewPictureIdDic = new Dictionary<ushort, ushort>();
            this.handledPictureIdDic = new Dictionary<string, ConfirmationDialogBoxResult>();
            this.isYesToAllClickedForPicture = false;
            this.isCancelClickedForPicture = false;

            //Text
            this.oldNewTextIdDic = new Dictionary<int, ChangingValues>();
            this.handledTextIdDic = new Dictionary<int, ConfirmationDialogBoxResult>();
            this.isYesToAllClickedForText = false;
            this.isCancelClickedForText = false;

        }

        /// <summary>
        /// SetSelection
        /// </summary>
        /// <param name="componentPastedList"></param>
        private static void SetSelection(ref DataComponents<IComponent> componentPastedList)
        {
            // Set un-selection to active screen
            foreach (IDrawComponent drawComp in WNVManager.Default.ActiveScreen.Components.List)
            {
                // Clears every component's flag on the active screen and pushes that state to its
                // draw component, so earlier selections do not stay highlighted beside the pasted
                // ones.
                drawComp.GetComponent().IsSelected = false;
                drawComp.SetSelected(drawComp.GetComponent().IsSelected);
            }

            // Set selection to pasted list.
            foreach (IComponent comp in componentPastedList.List)
            {
                // Only the IsSelected flag is set for pasted components; SetSelected is not called
                // for them here.
                comp.IsSelected = true;
            }
        }

        /// <summary>
        /// CheckToShowDeviceRemovedError
        /// </summary> 
        private void CheckToShowDeviceRemovedError()
        {
            // Shows the message only when the active screen's property component reports a removed
            // device.
            ScreenPropertyComponent screenProp = (ScreenPropertyComponent)(WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent);

            if (screenProp.IsDeviceRemoved)
            {
                // A stored value of "0", which is also the default when the key is missing, means
                // the message is still shown.
                if (ConfigurationDataBase.Default.GetValueForIniFileAndAddSection("NV4PREFERENCES.INI", "MESSAGE_CHECKBOX", "COPYTOANOTHERINST", "0") == "0")
                {
                    Form ef = (Form)new ExclamationMessageBoxHandler(XMLResourceManager.Default.GetMLString("WNV_PASTE_CONFIRMATION_50")).ExclamationMessageBox;
                    // Confirming with OK stores "1" and saves the profile, so later pastes skip
                    // this message.
                    if (ef.DialogResult == DialogResult.OK)
                    {
                        ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "MESSAGE_CHECKBOX", "COPYTOANOTHERINST", "1");
                        ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                    }
                }
                return;
            }
        }

        /// <summary>
        /// FindAllDevicesInDataForClipboard
        /// </summary>
        /// <param name="dataForClipboard"></param>
        /// <returns></returns>
        private FIND_DEVICE_STRUCT FindAllDevicesInDataForClipboard(DataForClipboard dataForClipboard, bool isForCopy)
        {
            // Save found devices in data for clipboard
            FIND_DEVICE_STRUCT foundDevicesInDataForClipboard =
                new FIND_DEVICE_STRUCT(new List<string>(), new List<IDevice>(), true);

            // Devices found in selected components, registered trigger conditions and scripts all
            // accumulate in this one struct; the two trigger ID lists start empty on every call.
            foundDevicesInDataForClipboard.FoundInputTriggerConditionIdList = new List<ulong>();
            foundDevicesInDataForClipboard.FoundVisibleTriggerConditionIdList = new List<ulong>();

            foreach (IComponent temp in dataForClipboard.LstSelectedComponent)
            {
                // Each top-level selected component is passed with the struct by ref, so findings
                // from all components add up.
                this.GetFoundDeviceDictInComponent(temp, ref foundDevicesInDataForClipboard);
            }

            this.GetFoundDeviceDictInTriggerCondition(ref foundDevicesInDataForClipboard, true, dataForClipboard.RegTrigCondtnMap);

            //find all devices in script
            List<int> existScriptIDs = this.CheckScriptCommandHasExistScriptID(dataForClipboard.LstSelectedComponent, dataForClipboard.ScriptList);

            // Replaced on every call with an empty list and dictionary, in the mode that searches
            // scripts for internal devices needing validation.
            ValidateInfoOfScriptInCopyPaste = new WindOINV3.CDC.ValidateDeviceInformation(
                ValidateDeviceMode.SearchScriptForInternalDeviceNeedToValidate,
                new List<string>(),
                new Dictionary<string, string>());

            // For paste, each script is deep-cloned, so the address conversion below leaves the
            // clipboard scripts untouched. A script with no byte code has its data converted from
            // display device addresses to CDC form before the search. For copy, the clipboard
            // scripts are searched as they are.
            if (!isForCopy)
            {
                SortedList<int, IScript> sortScript = new SortedList<int, IScript>();
                foreach (KeyValuePair<int, IScript> soureScript in dataForClipboard.ScriptList)
                {
                    Script iscript = (Script)soureScript.Value.DeepClone();

                    if (iscript.ArrByteCode.Count == 0)
                    {
                        iscript.ScriptData = NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(iscript.ScriptData);
                    }
                    int scriptID = soureScript.Key;
                    // sortScript keeps the cloned scripts in ascending script ID order under their
                    // original IDs.
                    sortScript.Add(scriptID, iscript);
                }
                this.GetFoundDeviceDictInScriptManager(ref foundDevicesInDataForClipboard, existScriptIDs, sortScript);
            }
            else
            {
                this.GetFoundDeviceDictInScriptManager(ref foundDevicesInDataForClipboard, existScriptIDs, dataForClipboard.ScriptList);
            }

            return foundDevicesInDataForClipboard;
        }

        /// <summary>
        /// Replaces the static document dictionary with a new one, so documents from an earlier
        /// reuse or paste do not remain. Each serialized program file is deserialized, files with a
        /// null or empty host PLC name are skipped, and the rest are wrapped in a TCEDocument keyed
        /// by PrgFileName. Dictionary.Add throws ArgumentException if two files share a
        /// PrgFileName.
        /// </summary>
        public void SetCommunicationDriverInformationForPaste(List<string> oldProgramFilesForAll)
        {
            // Set external communication documents from the old program files to "NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments".
            NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments = new Dictionary<string, Document>();
            for (int docIndex = 0; docIndex < oldProgramFilesForAll.Count; docIndex++)
            {
                ProgramFile oldProgramFile = new ProgramFile();
                oldProgramFile.DeSerialize(oldProgramFilesForAll[docIndex]);

                if (string.IsNullOrEmpty(oldProgramFile.HostPLCName))
                {
                    continue;
                }

                TCEDocument tempDocument = new TCEDocument(oldProgramFile, TCEManager.Instance.DocMgr, true);
                NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments.Add(tempDocument.PrgFileName, tempDocument);
            }

            // Points the helper's symbol table at the NV3 symbol table held by WNVManager.
            NV3HelperFunctions.WNVSymbolTable = WNVManager.Default.NV3SymbolTable;
        }

        /// <summary>
        /// UpdataSecurityGroupArray
        /// </summary>
        /// <param name="securityGroupArray"></param>
        private void UpdataSecurityGroupArray(List<GroupPasswordCDC> securityGroupArray)
        {
            // Matches each incoming group to an existing one by name, copies its authority onto
            // the existing group, and records old-to-existing ID pairs when the IDs differ.
            // Example: incoming "A" with ID 3 matching existing "A" with ID 5 records 3→5. Groups
            // with no name match are added under the next group number and recorded the same way.
            bool isSecurityGroupExist;

            // Cleared first, so the map reflects only this array for the later UpdateSecurityGroup
            // calls.
            this.redirectedGroupID.Clear();
            for (int i = 0; i < securityGroupArray.Count; i++)
            {
                isSecurityGroupExist = false;
                // First Check Security Group is Exits or Not
                for (int j = 0; j < UserManagerCDC.Instance.AllSecurityGroupsArry.Count; j++)
                {
                    if (UserManagerCDC.Instance.AllSecurityGroupsArry[j].GroupName == securityGroupArray[i].GroupName)
                    {
                        UserManagerCDC.Instance.AllSecurityGroupsArry[j].GroupAuthority = securityGroupArray[i].GroupAuthority;
                        if (UserManagerCDC.Instance.AllSecurityGroupsArry[j].GroupID != securityGroupArray[i].GroupID)
                        {
                            this.redirectedGroupID.Add(securityGroupArray[i].GroupID, UserManagerCDC.Instance.AllSecurityGroupsArry[j].GroupID);
                        }
                        isSecurityGroupExist = true;
                        break;
                    }
                }

                //if it is not available, now need to check for max count of the security group.
                if (!isSecurityGroupExist)
                {
                    // When the list already holds 15 groups, a warning appears, isMaxSecurityGrp
                    // is set and the loop stops, so the remaining incoming groups are neither
                    // matched nor added.
                    if (this.CheckMaxCountOfSecurityGroup())
                    {
                        this.isMaxSecurityGrp = true;
                        break;
                    }

                    int nextSecurityGrpId = securityGroupArray[i].GroupID;
                    int maxSecurityGrpId = Helper.GetNextGroupNo(UserManagerCDC.Instance.AllSecurityGroupsArry);
                    // If this incoming ID is already mapped, for example by an earlier entry with
                    // the same ID, the group is not added.
                    if (!this.redirectedGroupID.ContainsKey(nextSecurityGrpId))
                    {
                        // The incoming object's GroupID is overwritten before the copy constructor
                        // runs, so the added copy carries the new number.
                        securityGroupArray[i].GroupID = maxSecurityGrpId;
                        this.redirectedGroupID.Add(nextSecurityGrpId, maxSecurityGrpId);
                        UserManagerCDC.Instance.AllSecurityGroupsArry.Add(new GroupPasswordCDC(securityGroupArray[i]));
                    }
                }
            }
        }

        /// <summary>
        /// UpdateSecurityGroup
        /// </summary>
        /// <param name="component"></param>
        public void UpdateSecurityGroup(IComponent component)
        {
            // Parts inside a group are updated and nested groups are recursed; children of any
            // other type are skipped. A component that is not a group is passed on directly and
            // cast as a part.
            if (component is GroupComponent)
            {
                foreach (IComponent comp in ((GroupComponent)component).ComponentList)
                {
                    if (comp is PartObjectComponent)
                    {
                        this.UpdateSecurityGroupOfPartsObject(comp);
                    }
                    else if (comp is GroupComponent)
                    {
                        this.UpdateSecurityGroup(comp);
                    }
                }
            }
            else
            {
                this.UpdateSecurityGroupOfPartsObject(component);
            }
        }

        /// <summary>
        /// UpdateSecurityGroupOfPartsObject
        /// </summary>
        /// <param name="component"></param>
        public void UpdateSecurityGroupOfPartsObject(IComponent component)
        {
            // 65535 has bits 0–15 set, so the results start with every position set and no bit
            // above 15. For each of positions 0–15 that is cleared in the source, the bit at the
            // redirected ID, or at the same position if unmapped, is cleared in the result.
            // Example: source with only bit 3 cleared and map 3→5 yields 65535 with only bit 5
            // cleared.
            int updatedDisplaySecurity = 65535;
            int updatedInputSecurity = 65535;
            int displaySecurity = ((PartObjectComponent)component).partDataCDC.DisplaySecurity;
            int inputSecurity = ((PartObjectComponent)component).partDataCDC.InputSecurity;

            // When the group limit was reached during the merge, both fields are written back as
            // 65535.
            if (this.isMaxSecurityGrp)
            {
                displaySecurity = updatedDisplaySecurity;
                inputSecurity = updatedInputSecurity;
            }
            else
            {
                // The bound is inclusive, so 16 positions (0 to 15) are examined.
                for (int groupId = 0; groupId <= 15; groupId++)
                {
                    if (!BitOperations.GetBitAtPosition(displaySecurity, groupId))
                    {
                        if (this.redirectedGroupID.ContainsKey(groupId))
                        {
                            BitOperations.SetBitAtPosition(ref updatedDisplaySecurity, this.redirectedGroupID[groupId], false);
                        }
                        else
                        {
                            BitOperations.SetBitAtPosition(ref updatedDisplaySecurity, groupId, false);
                        }
                    }
                    if (!BitOperations.GetBitAtPosition(inputSecurity, groupId))
                    {
                        if (this.redirectedGroupID.ContainsKey(groupId))
                        {
                            BitOperations.SetBitAtPosition(ref updatedInputSecurity, this.redirectedGroupID[groupId], false);
                        }
                        else
                        {
                            BitOperations.SetBitAtPosition(ref updatedInputSecurity, groupId, false);
                        }
                    }
                }
            }

            ((PartObjectComponent)component).partDataCDC.DisplaySecurity = updatedDisplaySecurity;
            ((PartObjectComponent)component).partDataCDC.InputSecurity = updatedInputSecurity;
        }

        /// <summary>
        /// CheckMaxCountOfSecurityGroup
        /// </summary>
        /// <returns></returns>
        private bool CheckMaxCountOfSecurityGroup()
        {
            bool isMax = false;
            // Only a count of exactly 15 triggers the limit, and the warning appears on every call
            // that returns true.
            if (UserManagerCDC.Instance.AllSecurityGroupsArry.Count == 15)
            {
                isMax = true;
                MessageBox.Show(
                    XMLResourceManager.Default.GetMLString("WNV_CONTEXT_MENU_PASTE_ERRORMSG_SECURITYGROUP_50"),
                    XMLResourceManager.Default.GetMLString("WNV_CONTEXT_MENU_PASTE_ERRORMSG_TITLE_50"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            return isMax;
        }

        #region Component Entity Id

        /// <summary>
        /// Rebuilds the active screen's map with the first or next part button ID for each
        /// component type name, as given by the screen property component.
        /// </summary>
        private void UpdateComponentTypeToEntityIdDictionary()
        {
            WNVManager.Default.ActiveScreen.ComponentTypeToEntityId.Clear();
            foreach (string compName in ComponentTypeNames.CompNameArr)
            {
                int entityId = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID(compName);
                WNVManager.Default.ActiveScreen.ComponentTypeToEntityId.Add(compName, entityId);
            }
        }

        /// <summary>
        /// Sets every component type name to 1 on the given screen; a null screen is ignored.
        /// </summary>
        private void InitComponentTypeToEntityIdDictionary(DrawScreen drawScreen)
        {
            if (drawScreen != null)
            {
                drawScreen.ComponentTypeToEntityId.Clear();
                foreach (string compName in ComponentTypeNames.CompNameArr)
                {
                    drawScreen.ComponentTypeToEntityId.Add(compName, 1);
                }
            }
        }

        #endregion Component Entity Id

        #region Copy Paste

        public void SetInfoForCopyComponent(IComponent component, DrawScreen drawScreen, bool isComponentCopy = false
            , bool isDuplicated = false, Point? offset = null)
        {
            int startPointX;

            int startPointY;

            SetStartPointEndPointLineColorBackColor(component, drawScreen, out startPointX, out startPointY, offset);


            // Captured after the first position step and before any coordinate interval shift, so
            // polygon points can be rescaled from this boundary to the final one.
            Rectangle rcOldBoundary = new Rectangle(component.StartPoint.X, component.StartPoint.Y,
                component.Width, component.Height);

            // The shift by the coordinate interval applies only to a copy made in this process and
            // pasted into the screen recorded as copyDrawScreen.
            if (isComponentCopy
                && (component as Data.DataObjects.Component).ProcessID == System.Diagnostics.Process.GetCurrentProcess().Id
                && copyDrawScreen == drawScreen)
            {
                IncrementStartPtEndPtWithCordinateInterval(component, startPointX, startPointY, offset);
                SetArcPieStartAndArcPieEndForComponent(component, offset);
            }

            SetCommonPropertiesForPartObjects(component, component, isComponentCopy, isDuplicated : isDuplicated, drawScreen: drawScreen);

            // Runs before the group recursion, so a group's own points are rescaled before its
            // children are processed.
            SetPolyPointsForPolygons(component, rcOldBoundary);
            if (component.ComponentType == ComponentTypeNames.GROUP)
            {
                this.SetInfoForGroupComponentSubComponents(component, drawScreen, isComponentCopy, rcOldBoundary, offset);
            }
        }

        private void SetInfoForGroupComponentSubComponents(IComponent component, DrawScreen drawScreen, bool isComponentCopy, Rectangle rcOldBoundary
            , Point? offset = null)
        {
            foreach (IComponent temp in ((GroupComponent)component).ComponentList)
            {
                // Children take the group's ProcessID, so they match the process that made the
                // copy.
                temp.ProcessID = component.ProcessID;
                // If it is grouped DrawScreen, then Run Recursively "SetInfoForGroupComponentSubComponents"

                if (temp is GroupComponent)
                {
                    int startPointX;

                    int startPointY;

                    SetStartPointEndPointLineColorBackColor(temp, drawScreen, out startPointX, out startPointY, offset);

                    rcOldBoundary = new Rectangle(temp.StartPoint.X, temp.StartPoint.Y,
                        temp.Width, temp.Height);

                    // Unlike the top-level check, children are shifted without comparing the
                    // process ID.
                    if (isComponentCopy && copyDrawScreen == drawScreen)
                    {
                        IncrementStartPtEndPtWithCordinateInterval(temp, startPointX, startPointY, offset);
                    }

                    // A nested group passes the outer group as the second argument and is never
                    // treated as duplicated.
                    SetCommonPropertiesForPartObjects(temp, component, isComponentCopy, isDuplicated: false, drawScreen: drawScreen);


                    SetPolyPointsForPolygons(temp, rcOldBoundary);

                    // The nested group's own boundary becomes the reference for its children. The
                    // offset is passed on, so they move with their group.
                    this.SetInfoForGroupComponentSubComponents(temp, drawScreen, isComponentCopy, rcOldBoundary, offset);
                }
                else
                {
                    int startPointX;

                    int startPointY;

                    // The offset is passed on, so a fill's paint point moves with its group.
                    SetStartPointEndPointLineColorBackColor(temp, drawScreen, out startPointX, out startPointY, offset);

                    rcOldBoundary = new Rectangle(temp.StartPoint.X, temp.StartPoint.Y,
                        temp.Width, temp.Height);

                    if (isComponentCopy && copyDrawScreen == drawScreen)
                    {
                        IncrementStartPtEndPtWithCordinateInterval(temp, startPointX, startPointY, offset);
                    }

                    // Children of a selector switch group pass true as the fourth argument;
                    // children of other groups use the default.
                    if (((GroupComponent)component).SpecialGroupComponentType == ComponentTypeNames.SELECTORSWITCH)
                    {
                        SetCommonPropertiesForPartObjects(temp, component, isComponentCopy, true, drawScreen: drawScreen);
                    }
                    else
                    {
                        SetCommonPropertiesForPartObjects(temp, component, isComponentCopy, drawScreen: drawScreen);
                    }
                    SetPolyPointsForPolygons(temp, rcOldBoundary);
                }
            }
        }


        void setFocusOrderInfo(IComponent component, DrawScreen drawScreen)
        {
            // Numerical and character inputs each draw the next serial ID from their own counter
            // on the screen property component, which then advances. Example: a counter at 4 gives
            // the part 4 and becomes 5.
            if (component.ComponentType == "NUMERICALINPUT")
            {
                ((NumericalInputCDC)((PartObjectComponent)component).partDataCDC).SerialId = ((ScreenPropertyComponent)drawScreen.GetComponent()).NumericalInputSerialID;
                ((ScreenPropertyComponent)drawScreen.GetComponent()).NumericalInputSerialID++;
            }

            if (component.ComponentType == "CHARACTERINPUT")
            {
                ((CharacterInputCDC)((PartObjectComponent)component).partDataCDC).SerialId = ((ScreenPropertyComponent)drawScreen.GetComponent()).CharacterInputSerialID;
                ((ScreenPropertyComponent)drawScreen.GetComponent()).CharacterInputSerialID++;
            }

            // The focus order button state is refreshed for every component, whatever its type.
            MainForm.setBtnFocusOrderState();
        }
        /// <summary>
        /// For the listed polygon types, rebuilds PolyPoints from the X and Y arrays and maps each
        /// point from the old boundary into the current one. Example: old left 10, new left 50, and
        /// a ratio of 2 move X 15 to 50 + 2 × 5 = 60. PolyPointsY must be at least as long as
        /// PolyPointsX.
        /// </summary>
        private static void SetPolyPointsForPolygons(IComponent temp, Rectangle rcOldBoundary)
        {
            if (temp.ComponentType == ComponentTypeNames.TRIANGLE
                || temp.ComponentType == ComponentTypeNames.DIAMOND
                || temp.ComponentType == ComponentTypeNames.PENTAGON
                || temp.ComponentType == ComponentTypeNames.HEXAGON
                || temp.ComponentType == ComponentTypeNames.OCTAGON
                || temp.ComponentType == ComponentTypeNames.POLYGON
                || temp.ComponentType == ComponentTypeNames.POLYLINE)
            {
                // IsPolyPointPasted is true only while the points are filled in from the X and Y
                // arrays.
                temp.IsPolyPointPasted = true;
                temp.PolyPoints = new Point[temp.PolyPointsX.Length];
                for (int pCntr = 0; pCntr < temp.PolyPointsX.Length; pCntr++)
                {
                    temp.PolyPoints[pCntr] = new Point(temp.PolyPointsX[pCntr], temp.PolyPointsY[pCntr]);
                }

                temp.IsPolyPointPasted = false;

                int oldWidth = rcOldBoundary.Width;
                int oldHeight = rcOldBoundary.Height;

                Rectangle newBoundaryRect = new Rectangle(
                    temp.StartPoint.X,
                    temp.StartPoint.Y,
                    temp.Width,
                    temp.Height);

                float ratioX = Helper.GetRatio(newBoundaryRect.Width, oldWidth);

                float ratioY = Helper.GetRatio(newBoundaryRect.Height, oldHeight);

                for (int pCntr = 0; pCntr < temp.PolyPoints.Length; pCntr++)
                {
                    // Convert.ToInt32 on a float rounds to the nearest integer, with halves going
                    // to the even value.
                    temp.PolyPoints[pCntr].X =
                        Convert.ToInt32(newBoundaryRect.Left + ratioX * (temp.PolyPoints[pCntr].X - rcOldBoundary.Left));
                    temp.PolyPoints[pCntr].Y =
                        Convert.ToInt32(newBoundaryRect.Top + ratioY * (temp.PolyPoints[pCntr].Y - rcOldBoundary.Top));
                }
            }
            else
            {
                // Non-polygon components get an empty array, not null.
                Point[] arrPolyPoints = new Point[0];
                temp.PolyPoints = arrPolyPoints;
            }
        }


        #endregion //Copy Paste
    }
}
