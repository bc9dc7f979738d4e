/*
 * Pastes components dragged from the part library onto the active screen, and prepares screen
 * components for saving into the library. CopyObjectsFromPartLibToNVScreen clones the dropped
 * components and positions them at the cursor. It then strips device addresses that the
 * destination project cannot resolve, checks fonts, pictures, texts and scripts, and adds the
 * components with an undo command only if each check succeeds. The device-removal helpers share
 * one pattern: collect addresses into a FIND_DEVICE_STRUCT, turn the ones to drop into a
 * REMOVE_DEVICE_IN_INFO map whose values are empty strings, then walk the component tree and the
 * trigger conditions applying that map. The group search helpers recurse through nested
 * GroupComponent lists, depth first in list order.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using IComponent = WindOINV3.Common.IComponent;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TCE.ICore.Interfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Common.Enums;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Command;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Windows;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;
using GartaVan;
using Constants = GartaVan.Constants;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Copy and Paste
        /// <summary>
        /// Searches depth first for the draw group that directly holds the draw component wrapping
        /// the given component, so the innermost parent is returned rather than an outer ancestor.
        /// Matching compares the references returned by GetComponent. Non-group entries are never
        /// descended into. The result is null when no group at any depth holds the component.
        /// </summary>
        public WindOINV3.Drawing.DrawObjects.DrawGroupComponent FindParentGroupByComponent(List<IDrawComponent> compList, IComponent component)
        {
            DrawGroupComponent foundGroup = null;
            // Only the draw groups at this level take part; leaf draw components are skipped
            // because they cannot contain children.
            List<IDrawComponent> groupList = compList.Where(obj => obj is DrawGroupComponent).ToList();
            if (groupList != null && groupList.Count > 0)
            {
                foreach (DrawGroupComponent group in groupList)
                {
                    // A direct child match wins before recursing, so a group that holds the
                    // component itself is preferred over a deeper nested group further down the
                    // same branch.
                    if (group.DrawComponentList.Any(obj => obj.GetComponent() == component))
                    {
                        foundGroup = group;
                        break;
                    }
                    else
                    {
                        foundGroup = FindParentGroupByComponent(group.DrawComponentList, component);
                        if (foundGroup != null)
                        {
                            break;
                        }
                    }
                }
            }
            return foundGroup;
        }

        /// <summary>
        /// Returns the first group component, depth first, whose EntityID equals the given id.
        /// Non-group components are ignored even when their EntityID matches. The result is null
        /// when no group matches at any depth.
        /// </summary>
        private GroupComponent FindGroupByEntityID(List<IComponent> list, int EntityID)
        {
            GroupComponent foundComp = null;
            foreach (IComponent comp in list)
            {
                // Type is identified by comparing the ComponentType string with the enum name, not
                // by a runtime type test, so the cast below relies on that string being accurate.
                if (comp.ComponentType == WindOINV3.Common.Enums.ComponentTypes.GROUP.ToString())
                {
                    if (comp.EntityID == EntityID)
                    {
                        foundComp = (GroupComponent)comp;
                        break;
                    }
                    else
                    {
                        foundComp = FindGroupByEntityID(((GroupComponent)comp).ComponentList, EntityID);
                        if (foundComp != null)
                        {
                            break;
                        }
                    }
                }
            }
            return foundComp;
        }

        /// <summary>
        /// Locates the group whose EntityID matches and reports the group that contains it,
        /// returning its position in that parent's list through index. A match in the top-level
        /// list returns null with index set to its position there, because a top-level group has no
        /// parent group. A nested match returns the containing group, with index giving the
        /// position inside that group's ComponentList.
        /// </summary>
        private GroupComponent FindParentGroupbyEntityID(List<IComponent> list, int EntityID, ref int index)
        {
            GroupComponent foundComp = null;
            // FindIndex yields -1 when no top-level group has the id, which is what triggers the
            // nested search below.
            index = list.FindIndex(delegate(IComponent g)
            {
                return g.ComponentType == WindOINV3.Common.Enums.ComponentTypes.GROUP.ToString()
                    && g.EntityID == EntityID;
            });
            if (index < 0)
            {
                foreach (IComponent comp in list)
                {
                    if (comp.ComponentType == WindOINV3.Common.Enums.ComponentTypes.GROUP.ToString())
                    {
                        GroupComponent group = (GroupComponent)comp;
                        // Each top-level group is passed as the parent so that a hit one level
                        // down can report it. The recursive call overwrites index, so after a
                        // nested search index only describes the returned parent.
                        foundComp = FindParentGroupbyEntityID(group.ComponentList, group, EntityID, ref index);
                        if (foundComp != null) break;
                    }
                }
            }
            return foundComp;
        }

        /// <summary>
        /// Recursive worker for the parent lookup. It resets index to 0 on entry, and each deeper
        /// call resets it again. The value is therefore meaningful only when a non-null parent
        /// comes back, in which case it is the matching group's position in parent.ComponentList.
        /// Only group entries are compared or descended into.
        /// </summary>
        private GroupComponent FindParentGroupbyEntityID(List<IComponent> list, GroupComponent parent, int EntityID, ref int index)
        {
            GroupComponent foundComp = null;
            index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                IComponent comp = list[i];
                if (comp.ComponentType == WindOINV3.Common.Enums.ComponentTypes.GROUP.ToString())
                {
                    if (comp.EntityID == EntityID)
                    {
                        // A match with no parent is passed over, so the search continues with the
                        // remaining entries instead of returning a group without a container.
                        if (parent != null)
                        {
                            index = i;
                            foundComp = parent;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        GroupComponent group = (GroupComponent)comp;
                        foundComp = FindParentGroupbyEntityID(group.ComponentList, group, EntityID, ref index);
                        if (foundComp != null)
                        {
                            break;
                        }
                    }
                }
            }
            return foundComp;
        }

        /// <summary>
        /// Appends to the given list the devices that an FTP file transfer setting depends on, and
        /// returns that same list instance. The finish alarm device is added only when it is not a
        /// host device. The devices of the linked trigger condition are always gathered afterwards.
        /// </summary>
        public List<DEVICE_STRUCT> GetDeviceList(CDC.FTPFileTransferSettingCDC ftpFileTransferSettingCDC, List<DEVICE_STRUCT> deviceStructDic)
        {
            // The finish alarm address is first resolved through the CDC device-address conversion
            // for all device types before the host check.
            if (!NV3HelperFunctions.CheckForHostDevice(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(ftpFileTransferSettingCDC.FinishAlarmDevice, "ALL", true, false)))
            {
                DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT(true);
                Serialization.SerializationManager.Default.GetDeviceInfo(ftpFileTransferSettingCDC.FinishAlarmDevice, ref deviceStruct);
                // Bit is forced to 0 before the duplicate check, so two bit addresses in the same
                // word compare as one entry and only the first is kept.
                deviceStruct.Bit = 0;
                // Contains uses the struct's equality, so an entry already present from an earlier
                // call is not added twice.
                if (!deviceStructDic.Contains(deviceStruct))
                {
                    deviceStructDic.Add(deviceStruct);
                }
            }
            // The trigger condition is fetched by the ID stored in the FTP trigger settings, and
            // its devices are merged into the same list by reference.
            CDC.TriggerConditionSettingCDC triggerConditionSetting = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(ftpFileTransferSettingCDC.FTPTriggerConditionCDC.DeviceORTriggerCondtnID);
            GetTriggerConditionDevice(triggerConditionSetting, ref deviceStructDic, true);
            return deviceStructDic;
        }

        /// <summary>
        /// Drops library components at the current cursor. mouseStart is the drag origin on the
        /// library screen and is adjusted locally, so the caller's value is unchanged. Every
        /// failure is logged rather than thrown, and a declined font, picture or text check leaves
        /// the screen untouched.
        /// </summary>
        public void CopyObjectsFromPartLibToNVScreen(
            System.Drawing.Point mouseStart,
            List<IComponent> components)
        {
            try
            {
                // Collects trigger-condition data keyed by condition id while the components are
                // walked. SetTriggerConditionData later consumes it.
                Dictionary<ulong, TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData> trgCondSecGroupList = new Dictionary<ulong, TriggerConditionManager.RegCondtnOccuranceData.sRegCondtnOccuranceData>();
                var allSecurityGroups = CDC.UserManagerCDC.Instance.AllSecurityGroupsArry;

                DataComponents<IComponent> compList = new DataComponents<IComponent>();
                IComponent component;

                bool resultDeviceToShow = true;
                // The device search starts with empty address and device lists; it is filled
                // component by component and then from their trigger conditions.
                FIND_DEVICE_STRUCT findDeviceStruct = new FIND_DEVICE_STRUCT(new List<string>(), new List<IDevice>(), true);
                // we need to save found trigger condition of components structure after paste, 
                // because we might find new trigger conditions at any time even in undoing and redoing
                findDeviceStruct.FoundInputTriggerConditionIdList = new List<ulong>();
                findDeviceStruct.FoundVisibleTriggerConditionIdList = new List<ulong>();
                // The drop point comes from the live cursor, not from an argument. It is converted
                // to client coordinates, and the scroll offsets are added so that it is measured
                // from the drawing's origin.
                Point cursorPosition = ((Control)WNVManager.Default.ActiveScreen.DrawSite).PointToClient(Cursor.Position);
                cursorPosition = new Point(cursorPosition.X + ((ScrollableControl)WNVManager.Default.ActiveScreen.DrawSite).HorizontalScroll.Value, cursorPosition.Y + ((ScrollableControl)WNVManager.Default.ActiveScreen.DrawSite).VerticalScroll.Value);
                // Dividing by the zoom percentage turns screen pixels into drawing units; for
                // example client X 300 plus scroll 100 at 200 % zoom gives 400 / 2.0 = 200.
                // Convert.ToInt16 throws for results outside the short range, and the catch below
                // logs that.
                int mousePointX = Convert.ToInt16(cursorPosition.X / (intZoomValue / 100.0));
                int mousePointY = Convert.ToInt16(cursorPosition.Y / (intZoomValue / 100.0));
                cursorPosition = new Point(mousePointX, mousePointY);
                // These two calls refresh the type-to-entity-id map and reset the paste counters
                // before any clone is given new ids by SetInfoForCopyComponent.
                UpdateComponentTypeToEntityIdDictionary();
                ResetValuesForReuseAndPaste();
                List<IComponent> selectedComponentList = new List<IComponent>();
                for (int i = 0; i < components.Count; i++)
                {
                    // Clones are pasted so the library originals stay untouched.
                    component = components[i].Clone() as IComponent;
                    selectedComponentList.Add(component);
                    // The compensation is how far the drag origin lies from this component's
                    // top-left corner. Placing the origin at the cursor must not push any
                    // component left of or above zero.
                    Size placementDistanceCompensation = new Size(mouseStart.X - component.StartPoint.X, mouseStart.Y - component.StartPoint.Y);
                    // When the component would land at a negative X, the origin is moved onto the
                    // component and the cursor is pinned to 0. For example, origin X 100 and start
                    // X 20 give a compensation of 80; a cursor X of 30 gives 30 - 80 < 0, so the
                    // origin X becomes 20 and the cursor X becomes 0. Later components in the loop
                    // see the adjusted values.
                    if (cursorPosition.X - placementDistanceCompensation.Width < 0)
                    {
                        mouseStart.X = mouseStart.X - placementDistanceCompensation.Width;
                        cursorPosition.X = 0;
                    }
                    if (cursorPosition.Y - placementDistanceCompensation.Height < 0)
                    {
                        mouseStart.Y = mouseStart.Y - placementDistanceCompensation.Height;
                        cursorPosition.Y = 0;
                    }
                }
                for (int i = 0; i < selectedComponentList.Count; i++)
                {
                    component = selectedComponentList[i];
                    // Positions are applied only after the first loop has finished adjusting the
                    // origin and the cursor, so every component is shifted by the same offset and
                    // the relative layout is kept.
                    UpdateComponentLocationToOtherScreen(ref component, cursorPosition, mouseStart);
                    // A second pass bounds the component to a size of short.MaxValue in both
                    // directions.
                    UpdateComponentLocationBackToScreen(ref component, new Size(short.MaxValue, short.MaxValue));
                    // Stamping the current process id marks the clone as belonging to this running
                    // instance.
                    component.ProcessID = System.Diagnostics.Process.GetCurrentProcess().Id;

                    CreateRegTrigCondMap(trgCondSecGroupList, component);
                    SetInfoForCopyComponent(component,
                        WNVManager.Default.ActiveScreen);
                    compList.List.Add(component);
                    // Addresses are gathered per component before the trigger conditions are
                    // scanned below, so the validation sees both sources together.
                    GetFoundDeviceDictInComponent(component, ref findDeviceStruct);

                    // added for line chart
                    RemoveReadOnlyDeviceInLineChart(component);

                    //Update download project button
                    if (UpdateAllDownloadKeyButton(component))
                    {
                        // The warning is shown once for each top-level component in which any key
                        // button path was converted, so a multi-part drop can show it several
                        // times.
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_KEYBUTTON_DOWNLOAD_ZNX_WARNING"),
                                XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Trigger conditions referenced by the pasted components contribute their devices
                // before the validation pass below.
                GetFoundDeviceDictInTriggerCondition(ref findDeviceStruct);
                // removes the device address(s) that do not exist in the destination's TCE location
                ValidateAndReplaceDeviceForComponent_LibToNV(ref findDeviceStruct, selectedComponentList);

                // These two calls set the picture manager's confirm flag and take focus away from
                // the object list before the data merges begin.
                PictureManager.PictureManager.Default.confirmStatus = true;
                Windows.ObjectListManager.Default.LostFocus(false, true);

                // set TriggerCondition
                SetTriggerConditionData(compList.List,
                        trgCondSecGroupList, false);

                // compList is always created above, so only an empty drop reaches the else branch,
                // which adds nothing.
                if (compList != null && compList.List.Count > 0)
                {
                    // set PictureManager
                    bool isDifferentNMFFoundInParts = false;
                    bool isDifferentNMFFileDevice = false;
                    // These flags record whether the parts use a different NMF setup, as font data
                    // or as file device. They decide both the extra confirmation below and the NMF
                    // conversion after insertion.
                    JudgeNMFNeedConvertTextOrFillForCompontList(compList.List, out isDifferentNMFFoundInParts, out isDifferentNMFFileDevice);
                    CDC.MessageBrowserCDC foundMessageBrowserInPart = GetMessageBrowserFromPartLibComponents(compList.List);
                    // Each of the following steps returns false when the user declines or a merge
                    // fails. A false result abandons the paste before any component is added to
                    // the screen.
                    resultDeviceToShow = ShowChangeFontMessage(compList.List, foundMessageBrowserInPart, isDifferentNMFFoundInParts);
                    if (resultDeviceToShow)
                    {
                        if (isDifferentNMFFileDevice)
                        {
                            // Only an OK answer lets the paste continue; the message is formatted
                            // with the system default font name.
                            resultDeviceToShow = System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show(
                            String.Format(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_NMFFILE_MESSAGE"), SystemFonts.DefaultFont.Name),
                            "WindO/I-NV4", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        if (resultDeviceToShow)
                        {
                            CDC.PictureBrowserCDC foundPictureBrowserInPartLib = GetPictureBrowserFromPartLibComponents(compList.List);
                            // IsCopyPaste is raised only around the picture and text merges. The
                            // finally block clears it again if one of them throws.
                            GlobalFunctions.IsCopyPaste = true;
                            resultDeviceToShow = SetPictureManagerData(compList.List, "WNV_CONTEXT_MENU_PASTE_ERRORMSG_TITLE_50", "WNV_CONTEXT_MENU_PASTE_PICTUREID_ERRORMSG_50", true, foundPictureBrowserInPartLib);
                            GlobalFunctions.IsCopyPaste = false;

                            if (resultDeviceToShow)
                            {
                                GlobalFunctions.IsCopyPaste = true;
                                resultDeviceToShow = SetTextManagerData(compList.List, "WNV_CONTEXT_MENU_PASTE_ERRORMSG_TITLE_50", "WNV_CONTEXT_MENU_PASTE_TEXTID_ERRORMSG_50", true, foundMessageBrowserInPart);
                                GlobalFunctions.IsCopyPaste = false;

                                if (resultDeviceToShow)
                                {
                                    SortedList<int, IScript> scriptList = GetScriptUsedListFromPartLibComponents(compList.List);

                                    // A fresh structure is used here so that the script scan
                                    // collects only script devices, not the component devices
                                    // found earlier.
                                    findDeviceStruct = new FIND_DEVICE_STRUCT(new List<string>(), new List<IDevice>(), true);
                                    GetFoundDeviceDictInScriptManager(ref findDeviceStruct, null, scriptList);

                                    // call this method to update the used devices of the scripts
                                    ValidateAndReplaceDevicesForLibScript_LibToNV(findDeviceStruct, scriptList);

                                    // SET ScriptManager
                                    SetScriptManagerData(WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent, compList.List, scriptList, "WNV_CONTEXT_MENU_PASTE_ERRORMSG_TITLE_50", "WNV_CONTEXT_MENU_PASTE_SCRIPT_MGR_ERRORMSG_50", true);


                                    // set PartObject
                                    WNVManager.Default.ActiveScreen.isReshapeModeActive = false;
                                    // The outline font line-space table is prepared once, before
                                    // the per-component font updates in the loop rely on it.
                                    WindOINV3.FontManager.Fonts.WNV4OutlineFont.Default.PrepareLineSpaceList();
                                    // Each component is added to the screen model and to the
                                    // object list first, and only then gets its default security,
                                    // ON image and registered representation.
                                    foreach (IComponent comp in compList.List)
                                    {
                                        UpadteFontForComponents(comp);
                                        UpdateNotSupportCDCDataToDefault_LibToNV(comp);
                                        ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponent(comp);
                                        ObjectListManager.Default.AddRow(comp, false, 0, "");
                                        //#205.10 - We have to add proper security control for the new component
                                        SetSecurityToDefault(comp);
                                        Windows.PartLibraryManager.Default.SetOnOffImageToPartObject(comp, CDC.eImage.E_ON_IMAGE);
                                        RegisterRepresentationForComponent(comp);
                                    }
                                    // return selection and add UndoRedo 
                                    SetSelection(ref compList);
                                    ICommand command = new WindOINV3.Command.AddCommand();
                                    command.SetState(compList);
                                    UndoRedoManager.Default.AddCommand(command, WNVManager.Default.GetUndoRedoManagerkey(null));
                                    MainForm.EnableDisableUndoRedoToolstripButtons_WNV(UndoRedoManager.Default.IsUndoStack, UndoRedoManager.Default.IsRedoStack);

                                    //checks if dest TCE has source "text id"
                                    // If not, inserts default text(s)
                                    UpdateComponentTextForTextId();
                                    // NMF conversion runs after insertion, on the components that
                                    // are now part of the screen.
                                    if (isDifferentNMFFileDevice || isDifferentNMFFoundInParts)
                                    {
                                        ChangeNMFFileForComponentList(compList.List);
                                    }
                                    Default.NotifyObservers(true, false, null, null, null);
                                    SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
                                    WNVManager.Default.ActiveScreen.IsPaintScreenForAddObj = true;
                                    // Resizing the drawing panel with IsPaintScreenForAddObj set
                                    // forces a repaint that shows the new objects.
                                    WNVManager.Default.ActiveScreen.DrawingPanel_Resize(null, null);
                                    // Each selected draw component on the library screen is moved
                                    // by (-1, -1) and deselected before that selection list is
                                    // cleared.
                                    foreach (IDrawComponent drawComponent in Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject.SelectedComponents.List)
                                    {
                                        ((IDrawObject)drawComponent).Move(new Point(-1, -1));
                                        drawComponent.SetSelected(false);
                                    }
                                    Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject.SelectedComponents.Clear();
                                    ((Control)WNVManager.Default.ActiveScreen.DrawSite).Focus();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An empty drop counts as success; resultDeviceToShow is only a local flag, so
                    // nothing else follows from it.
                    resultDeviceToShow = true;
                }

                return;
            }
            catch (Exception err)
            {
                // Exceptions are logged and swallowed. Components already added before the failure
                // stay on the screen, and no undo command is recorded for them.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace));
            }
            finally
            {
                GlobalFunctions.IsCopyPaste = false;
            }
        }

        /// <summary>
        /// Removes the Read Only Devices in LinChart .
        /// if the Device is Read Only Device, then removes the device.
        /// </summary>
        private void RemoveReadOnlyDeviceInLineChart(IComponent component)
        {
            // For a line chart, each control device is cleared unless it validates in the
            // destination project for the required access: word read/write for the cursor position
            // device and bit read/write for the X axis display device.
            if (component.ComponentType == Common.Enums.ComponentTypes.LINECHART.ToString())
            {
                // The cast assumes every line chart component is a PartObjectComponent carrying
                // LineChartCDC data.
                Common.CDC.LineChartCDC lineChartCDC = ((PartObjectComponent)component).partDataCDC as Common.CDC.LineChartCDC;
                string err = string.Empty;
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(lineChartCDC.CursorPositionControlDevice, "WORD_RW", out err, true))
                {
                    lineChartCDC.CursorPositionControlDevice = string.Empty;
                }
                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(lineChartCDC.AxisData.XAxisData.ControlDisplayDevice, "BIT_RW", out err, true))
                {
                    lineChartCDC.AxisData.XAxisData.ControlDisplayDevice = string.Empty;
                }


            }
            // Groups are walked recursively so that line charts at any nesting depth are cleaned.
            if (component.ComponentType == Common.Enums.ComponentTypes.GROUP.ToString())
            {
                foreach (IComponent comp in ((GroupComponent)component).ComponentList)
                {
                    RemoveReadOnlyDeviceInLineChart(comp);
                }
            }
        }


        /// <summary>
        /// Walks a component, its multi-function commands and its nested groups, and converts each
        /// key button it finds. It returns true if at least one conversion happened anywhere in the
        /// tree.
        /// </summary>
        private bool UpdateAllDownloadKeyButton(IComponent component)
        {
            bool isConverted = false;
            bool isItemConverted = false;
            if (component.ComponentType == Common.Enums.ComponentTypes.KEYBUTTON.ToString())
            {
                isConverted = UpdateDownloadKeyButton(((PartObjectComponent)component).partDataCDC);
            }
            else if (component.ComponentType == Common.Enums.ComponentTypes.MULTIBUTTON.ToString() ||
                     component.ComponentType == Common.Enums.ComponentTypes.MULTICOMMAND.ToString())
            {
                foreach (CDC.PartDataCDC partData in (((PartObjectComponent)component).partDataCDC as CDC.MultiFunctionButtonCDC).LstCommandType)
                {
                    isItemConverted = UpdateDownloadKeyButton(partData);
                    // The ternary keeps true once it is set, but UpdateDownloadKeyButton is still
                    // called for every remaining command, so all items are converted rather than
                    // stopping at the first hit.
                    isConverted = isConverted ? isConverted : isItemConverted;
                }
            }
            else if (component.ComponentType == Common.Enums.ComponentTypes.GROUP.ToString())
            {
                foreach (IComponent ps in ((GroupComponent)component).ComponentList)
                {
                    isItemConverted = UpdateAllDownloadKeyButton(ps);
                    isConverted = isConverted ? isConverted : isItemConverted;
                }
            }
            return isConverted;
        }

        /// <summary>
        /// Adjusts a key button whose KeyCode is 0xFFC0 for the current OI type; any other data, or
        /// a different key code, is left alone and gives false. Only the path extension change is
        /// reported as a conversion; clearing the parameter bit alone returns false.
        /// </summary>
        public bool UpdateDownloadKeyButton(CDC.PartDataCDC partDataCDC)
        {
            bool isConverted = false;
            CDC.KeyButtonCDC keyButtonCdc = partDataCDC as CDC.KeyButtonCDC;
            if (keyButtonCdc != null)
            {
                if (keyButtonCdc.KeyCode == 0xFFC0)
                {
                    if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    {
                        // ANDing with 0xFB clears only the 0x04 bit and keeps the others; for
                        // example 0x07 becomes 0x03.
                        keyButtonCdc.DownloadProjectParameter &= 0xFB;
                    }

                    // The extension is compared case-insensitively and the rest of the path is
                    // kept; for example "proj.ZNX" becomes "proj.znv".
                    if (!CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() && Path.GetExtension(keyButtonCdc.SourcePath).ToLowerInvariant() == ".znx")
                    {
                        keyButtonCdc.SourcePath = Path.ChangeExtension(keyButtonCdc.SourcePath, ".znv");
                        isConverted = true;
                    }
                }
            }
            return isConverted;
        }

        #region ValidateAndReplaceSecurityGroup
        #region Updation of SecurityGroup when copied from one screen to another screen

        #region Copy and Paste

        /// <summary>
        /// Builds a removal map from the collected addresses: each address that fails validation
        /// against the destination project for all device types is mapped to an empty string. The
        /// changed-device list is always empty. Addresses that validate are left out, so they stay
        /// as they are.
        /// </summary>
        private CDC.ValidateDeviceInformation GetReplaceDeviceInfoByFindDevice(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            Dictionary<String, String> removedDeviceDicInPart = new Dictionary<string, string>();
            List<string> deviceChangedInPart = new List<string>();
            string err = string.Empty;
            foreach (string deviceAddress in findDeviceStruct.FindDeviceAddressList)
            {

                if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceAddress, "ALL", out err, true))
                {
                    ConvertConstant.ConvertDeviceStruct tempStruct = new ConvertConstant.ConvertDeviceStruct();
                    tempStruct.isNeedtoChange = true;
                    tempStruct.newDeviceAddress = string.Empty;
                    tempStruct.oldDeviceAddress = deviceAddress;
                    // Dictionary.Add throws ArgumentException if the same address occurs twice in
                    // the list. Both callers catch and log that, so no replacement is applied in
                    // that case.
                    removedDeviceDicInPart.Add(tempStruct.oldDeviceAddress, tempStruct.newDeviceAddress);
                }
            }
            CDC.ValidateDeviceInformation validateInfo = new CDC.ValidateDeviceInformation(
                GartaVan.Constants.ValidateDeviceMode.REMOVE_DEVICE_IN_INFO, deviceChangedInPart, removedDeviceDicInPart);
            return validateInfo;
        }

        /// <summary>
        /// Runs the library-to-screen device cleanup over the pasted components. Any exception is
        /// logged and the paste continues with the addresses unchanged.
        /// </summary>
        private void ValidateAndReplaceDeviceForComponent_LibToNV(ref FIND_DEVICE_STRUCT findDeviceStruct, List<IComponent> cmpLst)
        {
            try
            {
                CDC.ValidateDeviceInformation validateInfo = GetReplaceDeviceInfoByFindDevice(ref findDeviceStruct);

                // A removal delegate is installed only when none is set, so one supplied elsewhere
                // is kept.
                if (CDC.Helper.CheckAndRemoveDeviceAddress == null)
                {
                    CDC.Helper.CheckAndRemoveDeviceAddress = NV3HelperFunctions.ValidateAndRemoveDeviceAddress;
                }

                RelpaceDeviceForComponent_LibToNV(ref validateInfo, cmpLst);
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace));
            }
        }

        #region ValidateAndReplaceScreenCDC


        /// <summary>
        /// Applies the removal map through the component tree: part data validates its own
        /// addresses, and numeric input and numeric display also check the devices of their
        /// arithmetic operations for their data type. The call on trigger conditions after the loop
        /// runs at every recursion level, so it runs once for the top-level list and again for each
        /// group.
        /// </summary>
        private void RelpaceDeviceForComponent_LibToNV(ref CDC.ValidateDeviceInformation validateInfo, List<IComponent> cmpLst)
        {
            foreach (IComponent component in cmpLst)
            {
                // Groups are recursed with the same map instead of being validated themselves,
                // because only part objects carry device data here.
                if (component is GroupComponent)
                {
                    GroupComponent tempGroup = component as GroupComponent;

                    if (tempGroup != null)
                    {
                        RelpaceDeviceForComponent_LibToNV(ref validateInfo, tempGroup.ComponentList);
                    }
                }
                else if (component is PartObjectComponent)
                {
                    PartObjectComponent curPartObject = component as PartObjectComponent;
                    if (curPartObject != null)
                    {
                        curPartObject.partDataCDC.ValidateDeviceAddress(validateInfo);

                        if (curPartObject.partDataCDC is CDC.NumericalInputCDC)
                        {
                            CDC.NumericalInputCDC numCdc = curPartObject.partDataCDC as CDC.NumericalInputCDC;
                            ValidateAndReplaceDeviceAddressForArithmaticOperation(validateInfo,
                                numCdc, numCdc.DataType);

                        }
                        else if (curPartObject.partDataCDC is Common.CDC.DataDisplayCDC.NumericDisplayCDC)
                        {
                            Common.CDC.DataDisplayCDC.NumericDisplayCDC numCdc = curPartObject.partDataCDC as Common.CDC.DataDisplayCDC.NumericDisplayCDC;
                            ValidateAndReplaceDeviceAddressForArithmaticOperation(validateInfo,
                                numCdc, numCdc.DataType);
                        }
                    }
                }
            }
            ValidateAndReplaceDeviceAddressForTriggerConditions(validateInfo, true);
        }
        #endregion

        /// <summary>
        /// Applies the same kind of removal map, built from the script device scan, to each script
        /// that actually uses devices. Any exception is logged and the remaining scripts are then
        /// skipped.
        /// </summary>
        private void ValidateAndReplaceDevicesForLibScript_LibToNV(FIND_DEVICE_STRUCT findDeviceStruct, SortedList<int, IScript> scriptList)
        {
            try
            {
                CDC.ValidateDeviceInformation validateInfo = GetReplaceDeviceInfoByFindDevice(ref findDeviceStruct);

                foreach (KeyValuePair<int, IScript> script in scriptList)
                {
                    if (script.Value.ArrUsedDevicesInfo.Count > 0)
                    {
                        ValidateAndReplaceDeviceAddressForScript(validateInfo, script.Value);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace));
            }
        }
        #endregion
        #endregion


        #region Copy and Paste
        /// <summary>
        /// Registers the trigger conditions of the given components in the shared map. Top-level
        /// part objects and the direct children of top-level groups are passed in; a group nested
        /// inside a group is passed as a whole, and its members are not visited here.
        /// </summary>
        private void RegisterTriggerConditionAsNew_NVToLib(List<IComponent> cmpLst)
        {
            // register all associated trigcond
            foreach (IComponent component in cmpLst)
            {
                if (component is PartObjectComponent)
                {
                    RegisterUpdatedTriggCondition(TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap, component);
                }
                else if (component is GroupComponent)
                {
                    foreach (IComponent comp in ((GroupComponent)component).ComponentList)
                    {
                        RegisterUpdatedTriggCondition(TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap, comp);
                    }
                }
            }
        }
        #endregion
        #region Save As In DRAVEVIO

        /// <summary>
        /// Removes the DRAVEVIO TotalFlow, AB native tag and AB Micro800 controller tag devices
        /// found in the components and their trigger conditions.
        /// </summary>
        /// <param name="cmpLst"></param>
        private void ReplaceDRAVEVIOAndABTag_NVToLib(List<IComponent> cmpLst)
        {
            // Collects every address used by the components and their trigger conditions, and
            // removes only those for which one of the three device predicates is true. Other
            // addresses are kept even when they are invalid. Any failure, including a duplicate
            // address in the collected list, is logged and leaves the components unchanged.
            try
            {
                FIND_DEVICE_STRUCT findDeviceStruct = new FIND_DEVICE_STRUCT(new List<string>(), new List<IDevice>(), true);
                foreach (IComponent component in cmpLst)
                {
                    GetFoundDeviceDictInComponent(component, ref findDeviceStruct);
                }
                GetFoundDeviceDictInTriggerCondition(ref findDeviceStruct);

                #region ValidateDeviceForDRAVEVIOAndABTag
                Dictionary<String, String> removedDeviceDicInPart = new Dictionary<string, string>();
                List<string> deviceChangedInPart = new List<string>();
                foreach (string deviceAddress in findDeviceStruct.FindDeviceAddressList)
                {
                    // Only DRAVEVIO TotalFlow, AB native tag and AB Micro800 controller tag devices are
                    // removed. Any other address is kept even if it is invalid.
                    if (TCE.Core.DRAVEVIOTotalFlowHelper.IsDRAVEVIOTotalFlowDevice(deviceAddress) || IsABNativeTagDevice(deviceAddress) || IsABMicro800ControllerTagDevice(deviceAddress))
                    {
                        ConvertConstant.ConvertDeviceStruct tempStruct = new ConvertConstant.ConvertDeviceStruct();
                        tempStruct.isNeedtoChange = true;
                        tempStruct.newDeviceAddress = string.Empty;
                        tempStruct.oldDeviceAddress = deviceAddress;
                        removedDeviceDicInPart.Add(tempStruct.oldDeviceAddress, tempStruct.newDeviceAddress);
                    }
                }
                CDC.ValidateDeviceInformation validateInfo = new CDC.ValidateDeviceInformation(
                    GartaVan.Constants.ValidateDeviceMode.REMOVE_DEVICE_IN_INFO, deviceChangedInPart, removedDeviceDicInPart);
                #endregion

                // removes the DRAVEVIO and AB tag devices from the components
                ReplaceDRAVEVIOAndABTag_NVToLib(cmpLst, validateInfo);
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace));
            }
        }
        /// <summary>
        /// Applies the given map to every part object in the tree, recursing into groups, and then
        /// to the trigger conditions with the false flag. A null map is replaced by a
        /// RETURN_DEVICE_IN_INFO map with no lists.
        /// </summary>
        private void ReplaceDRAVEVIOAndABTag_NVToLib(List<IComponent> componentList, CDC.ValidateDeviceInformation validateInfo)
        {
            if (CDC.Helper.CheckAndRemoveDeviceAddress == null)
            {
                CDC.Helper.CheckAndRemoveDeviceAddress = NV3HelperFunctions.ValidateAndRemoveDeviceAddress;
            }
            if (validateInfo == null)
            {
                validateInfo = new CDC.ValidateDeviceInformation(GartaVan.Constants.ValidateDeviceMode.RETURN_DEVICE_IN_INFO, null, null);
            }
            foreach (IComponent component in componentList)
            {
                if (component is GroupComponent)
                {
                    GroupComponent tempGroup = component as GroupComponent;

                    if (tempGroup != null)
                    {
                        ReplaceDRAVEVIOAndABTag_NVToLib(tempGroup.ComponentList, validateInfo);
                    }
                }
                else if (component is PartObjectComponent)
                {
                    PartObjectComponent curPartObject = component as PartObjectComponent;
                    if (curPartObject != null)
                    {
                        curPartObject.partDataCDC.ValidateDeviceAddress(validateInfo);
                    }
                }
            }
            ValidateAndReplaceDeviceAddressForTriggerConditions(validateInfo, false);
        }

        /// <summary>
        /// Decides whether an address belongs to a project document whose program file uses AB
        /// native tags. The text before the first colon is the host number. If it passes
        /// ValidateHostNumber, the document at position host + 1 is checked; otherwise the first
        /// document is used. For example, a prefix of 2 checks documents[3].
        /// </summary>
        private bool IsABNativeTagDevice(string device)
        {
            string[] sArrayList = device.Split(':');
            int iHostNumber = 0;
            if (sArrayList.Length >= 2)
            {
                // get the host number from device
                string sHostNumber = sArrayList[0].ToString().Trim();
                if (TCE.TCEManager.Instance.ValidateHostNumber(sHostNumber))
                {
                    iHostNumber = int.Parse(sHostNumber) + 1;
                }
            }
            global::Data.DocumentManager docMgr = TCE.TCEManager.Instance.DocMgr;
            // Documents are indexed in the document manager's enumeration order, so the position
            // computed above depends on that order.
            List<System.Collections.Generic.KeyValuePair<string, global::Data.Core.Document>> documents = docMgr.Documents.ToList();
            return documents[iHostNumber].Value.PrgFile.IsABNativeTag();
        }
        #endregion 
        #endregion
        #endregion
    }
}
